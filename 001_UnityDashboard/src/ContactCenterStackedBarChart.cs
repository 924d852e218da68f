/*
 * Builds the stacked bar chart control for a ContactCenterStackedBarChart and subscribes its
 * CallCenterStatsValue handler to one interval event per selected queue, found by name in
 * WallBoardApp.Instance.BWCallCenterDictionary. The interval flags pick the event in priority
 * order: 15 minutes, then 30 minutes, then 1 hour, so only one interval is wired even if several
 * flags are set. UnRegisterVisualComponent applies the same priority to detach it and also unhooks
 * the chart's axis-label drawing handler. Errors are logged through WallBoardApp.LogException, and
 * the control is returned regardless.
 */
using System;
using System.Data;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class ContactCenterStackedBarChart : MultiValueComponent, TimeBasedComponent
    {
        /// <summary>
        /// Marked XmlIgnore, so XmlSerializer neither writes nor reads this table.
        /// </summary>
        [XmlIgnore]
        public DataTable HistoricalData;
        /// <summary>
        /// Public fields, so XmlSerializer persists them. Which interval flag is true decides the
        /// event wired below.
        /// </summary>
        public bool Is15Minute, Is30Minute, Is1hr, IsShowValue;
        public string valueStat, startTime, endTime;
        /// <summary>
        /// ReturnVisualComponent
        /// </summary>
        /// <param name="objVisualComponent"></param>
        /// <returns></returns>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            UCContactCenterStackedBarChart objUCContactCenterStackedBarChart = new UCContactCenterStackedBarChart((ContactCenterStackedBarChart)objVisualComponent);

            try
            {
                objUCContactCenterStackedBarChart.Visible = true;
                // With no interval chosen, the model itself is switched to 30 minutes. The change
                // stays on this object, so UnRegisterVisualComponent later sees Is30Minute and
                // detaches the 30-minute event.
                if (!Is15Minute && !Is30Minute && !Is1hr)
                {
                    Is30Minute = true;
                }
                if (IsEnableListner)
                {
                    SetCheckedQueueList();
                    foreach (String Queue in CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                                // Else-if chain: with both Is15Minute and Is1hr true, only the
                                // 15-minute event is wired. This method makes no initial
                                // CallCenterStatsValue call.
                                if (Is15Minute)
                                {
                                    objCallCenter.ContactCenterData15minHandlerChanged += objUCContactCenterStackedBarChart.CallCenterStatsValue;
                                }
                                else if (Is30Minute)
                                {
                                    objCallCenter.ContactCenterData30minHandlerChanged += objUCContactCenterStackedBarChart.CallCenterStatsValue;
                                }
                                else if (Is1hr)
                                {
                                    objCallCenter.ContactCenterData1HrHandlerChanged += objUCContactCenterStackedBarChart.CallCenterStatsValue;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("ContactCenterStackedBarChart", "ReturnVisualComponent-foreach", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterStackedBarChart", "ReturnVisualComponent", ex);
            }
            return objUCContactCenterStackedBarChart;
        }


        /// <summary>
        /// UnRegisterVisualComponent
        /// </summary>
        /// <param name="objUCVisualComponent"></param>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            UCContactCenterStackedBarChart objUCContactCenterStackedBarChart = (UCContactCenterStackedBarChart)objUCVisualComponent;
            try
            {
                // Uses the current flags and CheckedQueueList. If either changed since
                // registration, the -= targets a different event or queue and the original
                // subscription stays.
                foreach (String Queue in CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                            if (Is15Minute)
                            {
                                objCallCenter.ContactCenterData15minHandlerChanged -= objUCContactCenterStackedBarChart.CallCenterStatsValue;
                            }
                            else if (Is30Minute)
                            {
                                objCallCenter.ContactCenterData30minHandlerChanged -= objUCContactCenterStackedBarChart.CallCenterStatsValue;
                            }
                            else if (Is1hr)
                            {
                                objCallCenter.ContactCenterData1HrHandlerChanged -= objUCContactCenterStackedBarChart.CallCenterStatsValue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("ContactCenterStackedBarChart", "UnRegisterVisualComponent-foreach", ex);
                    }
                }
                // A new delegate over the same instance and method compares equal to one added
                // earlier, so this removes a matching CustomDrawAxisLabel subscription. It still
                // runs when the queue loop only logged per-queue errors.
                objUCContactCenterStackedBarChart.GetChartControl().CustomDrawAxisLabel -= new CustomDrawAxisLabelEventHandler(objUCVisualComponent.CustomDrawAxisXLabel);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ContactCenterStackedBarChart", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
