/*
 * Builds a UCPieChart, subscribes it to one call-centre event per queue according to valueStat,
 * and detaches it again on unregister. Each queue is handled in its own try block, so a failure on
 * one queue is logged and the loop moves on. Registration also calls CallCenterStatsValue once for
 * each queue it finds, so the chart has a value before any event fires.
 */
using System;

namespace UnityDashboard
{
    public class PieChart : MultiValueComponent
    {
        /// <summary>
        /// Stat key that picks the event in both switches; declared here because the multi-value
        /// base class has none.
        /// </summary>
        public string valueStat;

        public PieChart()
        {
        }
        public string GetValueStatList()
        {
            throw new Exception("Not implemented");
        }

        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // The cast is outside both try blocks, so an argument that is not a PieChart throws to
            // the caller.
            UCPieChart objPieChart = new UCPieChart((PieChart)objVisualComponent);
            try
            {
                objPieChart.Visible = true;
                if (this.IsEnableListner)
                {
                    SetCheckedQueueList();


                    foreach (string queueName in this.CheckedQueueList)
                    {
                        // Per-queue guard: an exception for one queue is logged with the -foreach
                        // tag and the remaining queues are still processed.
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                                // Each key maps to exactly one event; an unknown or null key
                                // attaches nothing but still reaches the refresh call below.
                                switch (valueStat)
                                {
                                    case "TotalCalls":
                                        objCallCenter.TotalCallsValueChanged += objPieChart.CallCenterStatsValue;
                                        break;
                                    case "InboundCalls":
                                        objCallCenter.InboundTotalCallsValueChanged += objPieChart.CallCenterStatsValue;
                                        break;
                                    case "queueTotalMissedCalls":
                                        objCallCenter.InboundMissedCallsValueChanged += objPieChart.CallCenterStatsValue;
                                        break;
                                    case "queueConversationLiveNow":
                                        objCallCenter.QueueLiveNowConversationsValueChanged += objPieChart.CallCenterStatsValue;
                                        break;
                                    case "queueTotalConversationOutcome":
                                        objCallCenter.QueueConversationOutcomeValueChanged += objPieChart.CallCenterStatsValue;
                                        break;
                                    default:
                                        break;
                                }
                                // Called inside the loop for each queue found in the dictionary:
                                // with three matching queues the chart refreshes three times, and
                                // with none it is not refreshed here at all.
                                objPieChart.CallCenterStatsValue();
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("PieChart", "ReturnVisualComponent-foreach", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-queue blocks, such as from SetCheckedQueueList;
                // the control is returned either way.
                WallBoardApp.LogException("PieChart", "ReturnVisualComponent", ex);
            }
            return objPieChart;
        }

        /// <summary>
        /// Mirror of registration. It relies on valueStat and CheckedQueueList being unchanged, and
        /// it neither refreshes the list nor checks IsEnableListner.
        /// </summary>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            UCPieChart objPieChart = (UCPieChart)objUCVisualComponent;
            try
            {
                foreach (string queueName in this.CheckedQueueList)
                {
                    // Per-queue guard, so one failing detach does not leave the remaining queues
                    // subscribed.
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                            // Must list the same keys and events as the registration switch.
                            switch (valueStat)
                            {
                                case "TotalCalls":
                                    objCallCenter.TotalCallsValueChanged -= objPieChart.CallCenterStatsValue;
                                    break;
                                case "InboundCalls":
                                    objCallCenter.InboundTotalCallsValueChanged -= objPieChart.CallCenterStatsValue;
                                    break;
                                case "queueTotalMissedCalls":
                                    objCallCenter.InboundMissedCallsValueChanged -= objPieChart.CallCenterStatsValue;
                                    break;
                                case "queueConversationLiveNow":
                                    objCallCenter.QueueLiveNowConversationsValueChanged -= objPieChart.CallCenterStatsValue;
                                    break;
                                case "queueTotalConversationOutcome":
                                    objCallCenter.QueueConversationOutcomeValueChanged -= objPieChart.CallCenterStatsValue;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("PieChart", "UnRegisterVisualComponent-foreach", ex);
                    }
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("PieChart", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
