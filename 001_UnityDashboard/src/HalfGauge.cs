/*
 * Builds a UCHalfGauge and feeds it call-centre events for one of four count statistics, then
 * detaches it on unregister. Registration refreshes the checked queues and attaches
 * CallCenterStatsValue to one event per known queue, chosen by valueStat. It then calls the
 * handler once so the control shows a value before any event fires. Unregistration repeats the
 * queue walk with a mirrored switch to remove the handlers.
 */
using System;
using System.Collections.Generic;

namespace UnityDashboard
{
    public class HalfGauge : SingleValueComponent
    {
        public List<Threshold> ThresholdsList;

        /// <summary>
        /// Two colour strings stored with the component; no method in this class reads them.
        /// </summary>
        public string Color1;
        public string Color2;

        public HalfGauge()
        {
            ThresholdsList = new List<Threshold>();
        }
        public Threshold GetThresholdsList()
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Any exception is logged and the control is still returned, so a failed subscription
        /// leaves a visible gauge that may not update.
        /// </summary>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            UCHalfGauge objHalfGauge = new UCHalfGauge((HalfGauge)objVisualComponent);

            try
            {
                objHalfGauge.Visible = true;
                if (this.IsEnableListner)
                {
                    SetCheckedQueueList();


                    foreach (string queueName in this.CheckedQueueList)
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                            // Each stat listens to a single event; any other key, including null,
                            // attaches nothing.
                            switch (valueStat)
                            {
                                case "queueStaffedRatio":
                                    objCallCenter.NumberOfAgentsJoinedChanged += objHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueAgentsAwaitingCall":
                                    objCallCenter.AgentsAwaitingCallChanged += objHalfGauge.CallCenterStatsValue;
                                    break;
                                case "InboundCalls":
                                    objCallCenter.InboundTotalCallsValueChanged += objHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueTotalMissedCalls":
                                    objCallCenter.InboundMissedCallsValueChanged += objHalfGauge.CallCenterStatsValue;
                                    break;
                                default:
                                    break;
                            }

                        }
                    }

                    // Runs once after the loop, even when no queue matched or the key was
                    // unrecognised, so the control is filled at once instead of waiting for the
                    // first event.
                    objHalfGauge.CallCenterStatsValue();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGauge", "ReturnVisualComponent", ex);
            }
            return objHalfGauge;
        }

        /// <summary>
        /// Assumes CheckedQueueList and valueStat are unchanged since registration; the list is not
        /// refreshed here, so the same queues are detached.
        /// </summary>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            UCHalfGauge objHalfGauge = (UCHalfGauge)objUCVisualComponent;

            try
            {
                foreach (string queueName in this.CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                    {
                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                        // Must match the registration switch case for case, or handlers stay
                        // attached after the control is removed.
                        switch (valueStat)
                        {
                            case "queueStaffedRatio":
                                objCallCenter.NumberOfAgentsJoinedChanged -= objHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueAgentsAwaitingCall":
                                objCallCenter.AgentsAwaitingCallChanged -= objHalfGauge.CallCenterStatsValue;
                                break;
                            case "InboundCalls":
                                objCallCenter.InboundTotalCallsValueChanged -= objHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueTotalMissedCalls":
                                objCallCenter.InboundMissedCallsValueChanged -= objHalfGauge.CallCenterStatsValue;
                                break;
                            default:
                                break;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGauge", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
