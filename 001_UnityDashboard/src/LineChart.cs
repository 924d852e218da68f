/*
 * Builds a UCLineChart and subscribes it to one historical-data event per queue, chosen by the
 * interval flags, then detaches it later. When no flag is set, registration first defaults the
 * interval to 30 minutes. The same flag state then drives both subscription and removal.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class LineChart : SingleValueComponent, TimeBasedComponent
    {
        public Alignment LegendAlignment;

        /// <summary>
        /// Runtime-only table, skipped by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public System.Data.DataTable HistoricalData;

        public bool Is15Minute;
        public bool Is30Minute;
        public bool Is1hr;
        public bool IsShowValue;

        public LineChart()
        {
        }

        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // The cast is before the try, so an argument that is not a LineChart throws to the
            // caller.
            UCLineChart objLineChart = new UCLineChart((LineChart)objVisualComponent);
            try
            {
                objLineChart.Visible = true;

                //Default value for time interval is 30 when nothing is selected
                if (!this.Is15Minute && !this.Is30Minute && !this.Is1hr)
                    this.Is30Minute = true;

                // The interval default above is written back into this component even when
                // listening is disabled.
                if (this.IsEnableListner)
                {
                    SetCheckedQueueList();

                    foreach (string queueName in this.CheckedQueueList)
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];
                            // Flags are tested in the order 15 minutes, 30 minutes, one hour. For
                            // example, with Is15Minute and Is1hr both true, only the 15-minute
                            // event is attached. Unregistering uses the same order, so it removes
                            // that same subscription.
                            if (this.Is15Minute)
                            {
                                objCallCenter.HistoricalData15minHandlerChanged += objLineChart.CallCenterStatsValue;
                            }
                            else if (this.Is30Minute)
                            {
                                objCallCenter.HistoricalData30minHandlerChanged += objLineChart.CallCenterStatsValue;
                            }
                            else if (this.Is1hr)
                            {
                                objCallCenter.HistoricalData1HourHandlerChanged += objLineChart.CallCenterStatsValue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChart", "ReturnVisualComponent", ex);
            }
            return objLineChart;
        }


        /// <summary>
        /// Recomputes which event to detach from the interval flags and CheckedQueueList, so both
        /// must be unchanged since registration.
        /// </summary>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            UCLineChart objBarLineChart = (UCLineChart)objUCVisualComponent;
            try
            {
                foreach (string queueName in this.CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                    {
                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                        if (this.Is15Minute)
                        {
                            objCallCenter.HistoricalData15minHandlerChanged -= objBarLineChart.CallCenterStatsValue;
                        }
                        else if (this.Is30Minute)
                        {
                            objCallCenter.HistoricalData30minHandlerChanged -= objBarLineChart.CallCenterStatsValue;
                        }
                        else if (this.Is1hr)
                        {
                            objCallCenter.HistoricalData1HourHandlerChanged -= objBarLineChart.CallCenterStatsValue;
                        }
                    }
                }
                // Removes the chart control's axis-label drawing handler, matched by target and
                // method. It runs after the queue loop, so an exception there skips it.
                objBarLineChart.GetChartControl().CustomDrawAxisLabel -= new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(objUCVisualComponent.CustomDrawAxisXLabel);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller cannot tell whether detaching finished.
                WallBoardApp.LogException("LineChart", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
