/*
 * Builds a UCStackedBarChart and attaches it to one historical-data event per queue, picked by the
 * interval flags, then detaches it on unregister. If no flag is set, registration sets Is30Minute
 * before subscribing. Both methods test the flags in the same order, so the event detached is the
 * one that was attached.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class StackedBarChart : MultiValueComponent, TimeBasedComponent
    {
        /// <summary>
        /// Runtime-only data, skipped by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public System.Data.DataTable HistoricalData;

        public bool Is15Minute;
        public bool Is30Minute;
        public bool Is1hr;
        public bool IsShowValue;

        /// <summary>
        /// Declared here because MultiValueComponent has no stat key; neither method in this class
        /// reads it.
        /// </summary>
        public string valueStat;

        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // The cast runs before the try, so a wrong argument type throws to the caller.
            UCStackedBarChart objStackedBarChart = new UCStackedBarChart((StackedBarChart)objVisualComponent);
            try
            {
                objStackedBarChart.Visible = true;

                //Default value for time interval is 30 when nothing is selected
                if (!this.Is15Minute && !this.Is30Minute && !this.Is1hr)
                    this.Is30Minute = true;

                // The 30-minute default above stays set on this component whether or not listening
                // is enabled.
                if (this.IsEnableListner)
                {
                    SetCheckedQueueList();


                    foreach (string queueName in this.CheckedQueueList)
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];
                            // Only the first set flag counts. For example, Is30Minute and Is1hr
                            // both true subscribes to the 30-minute event alone.
                            if (this.Is15Minute)
                            {
                                objCallCenter.HistoricalData15minHandlerChanged += objStackedBarChart.CallCenterStatsValue;
                            }
                            else if (this.Is30Minute)
                            {
                                objCallCenter.HistoricalData30minHandlerChanged += objStackedBarChart.CallCenterStatsValue;
                            }
                            else if (this.Is1hr)
                            {
                                objCallCenter.HistoricalData1HourHandlerChanged += objStackedBarChart.CallCenterStatsValue;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChart", "ReturnVisualComponent", ex);
            }
            return objStackedBarChart;
        }

        /// <summary>
        /// Relies on the interval flags and CheckedQueueList being the same as at registration,
        /// because the event to detach is recomputed from them.
        /// </summary>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            UCStackedBarChart objStackedBarChart = (UCStackedBarChart)objUCVisualComponent;
            try
            {
                foreach (string queueName in this.CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                    {
                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                        if (this.Is15Minute)
                        {
                            objCallCenter.HistoricalData15minHandlerChanged -= objStackedBarChart.CallCenterStatsValue;
                        }
                        else if (this.Is30Minute)
                        {
                            objCallCenter.HistoricalData30minHandlerChanged -= objStackedBarChart.CallCenterStatsValue;
                        }
                        else if (this.Is1hr)
                        {
                            objCallCenter.HistoricalData1HourHandlerChanged -= objStackedBarChart.CallCenterStatsValue;
                        }
                    }
                }
                // Runs after the queue loop and removes the chart control's axis-label drawing
                // handler; an exception in the loop skips this step.
                objStackedBarChart.GetChartControl().CustomDrawAxisLabel -= new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(objUCVisualComponent.CustomDrawAxisXLabel);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so detaching may be left incomplete without
                // the caller knowing.
                WallBoardApp.LogException("LineChart", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
