/*
 * Builds a UCBarLineChart and subscribes it to one historical-data event per queue that is listed
 * and found in the call-center dictionary. The interval flags pick the event, and 30 minutes is
 * used when none is set. UnRegisterVisualComponent removes that handler using the current flags,
 * then detaches the chart's axis-label drawing handler. The string stat properties are saved with
 * the chart; the XmlIgnore fields are not.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using System.Data;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class BarLineChart : MultiValueComponent, TimeBasedComponent
    {
        /// <summary>
        /// Runtime-only: XmlSerializer skips these fields, so they are never saved with the layout.
        /// </summary>
        [XmlIgnore]
        public DateTime sampleSize1Min;

        [XmlIgnore]
        public DateTime sampleSize5Min;

        public String BarStat
        {
            get;
            set;
        }

        public String BarStatDescription
        {
            get;
            set;
        }

        public String LineStat
        {
            get;
            set;
        }

        public String LineStatDescription
        {
            get;
            set;
        }

        [XmlIgnore]
        public DataTable BarHistoricalData;

        [XmlIgnore]
        public DataTable LineHistoricalData;

        /// <summary>
        /// The flags are tested in the order 15 minutes, 30 minutes, 1 hour, and only the first
        /// true one is used. With both Is15Minute and Is1hr set, only the 15-minute event is
        /// subscribed.
        /// </summary>
        public bool Is15Minute;
        public bool Is30Minute;
        public bool Is1hr;
        public bool IsShowValue;

        public BarLineChart()
        {
        }

        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            UCBarLineChart objUCVisualComponent = new UCBarLineChart((BarLineChart)objVisualComponent);
            objUCVisualComponent.Visible = true;
            // Setting Is30Minute on this instance means UnRegisterVisualComponent later takes the
            // same 30-minute branch.
            if (!Is15Minute && !Is30Minute && !Is1hr)
            {
                Is30Minute = true;
            }
            try
            {
                
                    // There is no per-queue try here, so an exception on one queue stops the
                    // remaining queues and is logged once.
                    if (IsEnableListner)
                    {
                        SetCheckedQueueList();
                        foreach (String v in CheckedQueueList)
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(v))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[v];

                                if (Is15Minute)
                                {
                                    objCallCenter.HistoricalData15minHandlerChanged += new CallCenter.HistoricalData15minHandler(objUCVisualComponent.CallCenterStatsValue);
                                }
                                else if (Is30Minute)
                                {
                                    objCallCenter.HistoricalData30minHandlerChanged += new CallCenter.HistoricalData30minHandler(objUCVisualComponent.CallCenterStatsValue);
                                }
                                else if (Is1hr)
                                {
                                    objCallCenter.HistoricalData1HourHandlerChanged += new CallCenter.HistoricalData1HourHandler(objUCVisualComponent.CallCenterStatsValue);
                                }
                               
                            }
                        }
                    }
                
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("BarLineChart", "ReturnVisualComponent", e);
            }

            return objUCVisualComponent;
        }

        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            // The cast runs before the try, so a control that is not a UCBarLineChart throws to
            // the caller.
            UCBarLineChart objBadge = (UCBarLineChart)objUCVisualComponent;
            try
            {
                foreach (String v in CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(v))
                    {
                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[v];
                        // Uses the flags as they are now; if they changed after registration, this
                        // removes from a different event than the one subscribed.
                        if (Is15Minute)
                        {
                            objCallCenter.HistoricalData15minHandlerChanged -= new CallCenter.HistoricalData15minHandler(objBadge.CallCenterStatsValue);
                        }
                        else if (Is30Minute)
                        {
                            objCallCenter.HistoricalData30minHandlerChanged -= new CallCenter.HistoricalData30minHandler(objBadge.CallCenterStatsValue);
                        }
                        else if (Is1hr)
                        {
                            objCallCenter.HistoricalData1HourHandlerChanged -= new CallCenter.HistoricalData1HourHandler(objBadge.CallCenterStatsValue);
                        }
                    }
                }
                // Runs after the queue loop, so an exception in the loop skips this detach.
                objBadge.GetChartControl().CustomDrawAxisLabel -= new CustomDrawAxisLabelEventHandler(objUCVisualComponent.CustomDrawAxisXLabel);
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("BarLineChart", "UnRegisterVisualComponent", e);
            }
        }
    }
}
