/*
 * Builds a UCFullGauge for the configured statistic, wires it to live call-centre events, and
 * detaches it again on unregister. ReturnVisualComponent refreshes the checked queue list and
 * looks up each queue's CallCenter in the shared WallBoardApp dictionary. It then attaches the
 * control's CallCenterStatsValue handler to the events that feed valueStat.
 * UnRegisterVisualComponent walks the same list with a mirrored switch and removes those handlers.
 * The two switches must stay in step, or a control keeps receiving events after it is
 * unregistered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// Single-value component that keeps a list of thresholds next to the stat key it inherits.
    /// </summary>
    public class Gauge : SingleValueComponent
    {
        /// <summary>
        /// Set to an empty list by the constructor, so a freshly built gauge has a non-null list to
        /// add thresholds to.
        /// </summary>
        public List<Threshold> ThresholdsList;

        public Gauge()
        {
            ThresholdsList = new List<Threshold>();
        }

        public Threshold GetThresholdsList()
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Hands back the control even when subscribing fails: any exception inside the try is
        /// logged and the partly wired control is still returned. The control is built from the
        /// argument, but whether and where it subscribes is decided by this instance's
        /// IsEnableListner, valueStat and queue list.
        /// </summary>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // The cast runs before the try block, so an argument that is not a Gauge throws to the
            // caller instead of being logged.
            UCFullGauge objGuage = new UCFullGauge((Gauge)objVisualComponent);

            try
            {
                objGuage.Visible = true;
                // With listening off, no event is attached and the gauge is returned without live
                // updates.
                if (this.IsEnableListner)
                {
                    // Refreshes CheckedQueueList before it is read below;
                    // UnRegisterVisualComponent reuses the list exactly as left here, so both
                    // methods see the same queues.
                    SetCheckedQueueList();

                    // A queue name listed twice subscribes the handler twice, so it fires twice
                    // per change; the unregister loop removes one subscription per occurrence,
                    // which keeps the counts matched.
                    foreach (string queueName in this.CheckedQueueList)
                    {
                        // Queue names with no CallCenter entry are skipped without error and
                        // simply contribute no updates.
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                            // Each percentage stat attaches the same handler to two count events,
                            // so a change to either one triggers CallCenterStatsValue. For
                            // example, queueTotalMissedCallsPercentage listens to missed inbound
                            // calls and to inbound totals. Most cases pair with
                            // InboundTotalCallsValueChanged, while the inbound and outbound
                            // percentages pair with TotalCallsValueChanged.
                            switch (valueStat)
                            {
                                case "queueTotalMissedCallsPercentage":
                                    objCallCenter.InboundMissedCallsValueChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "queueInboundCallsPercentage":
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.TotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "BouncedCallsPercentage":
                                    objCallCenter.BouncedCallsChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "queueSupervisorTransferredPercentage":
                                    objCallCenter.TransferredCallsValueChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "queueEscapedCallsPercentage":
                                    objCallCenter.InboundEscapedCallsChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "queueOverflowedCallsPercentage":
                                    objCallCenter.OverflowedCallsChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "queueOutboundCallsPercentage":
                                    objCallCenter.OutboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.TotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "AnsweredCallsPercentage":
                                    objCallCenter.AnsweredCallsValueChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                case "queueAbandonedCallsPercentage":
                                    objCallCenter.AbandonedCallsValueChanged += objGuage.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                // All ten service-level keys, plain and averaged, share one event
                                // on the queue's service-level settings object, so that event does
                                // not tell which of the ten is shown.
                                case "queueServiceLevel1":
                                case "queueServiceLevel2":
                                case "queueServiceLevel3":
                                case "queueServiceLevel4":
                                case "queueServiceLevel5":
                                case "queueAvgServiceLevel1":
                                case "queueAvgServiceLevel2":
                                case "queueAvgServiceLevel3":
                                case "queueAvgServiceLevel4":
                                case "queueAvgServiceLevel5":
                                    objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged += objGuage.CallCenterStatsValue;
                                    break;
                                // An unrecognised or null stat key attaches nothing; the gauge is
                                // still returned visible but gets no event updates.
                                default:
                                    break;
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The failure is swallowed here; handlers attached for earlier queues before the
                // exception stay attached.
                WallBoardApp.LogException("Gauge", "ReturnVisualComponent", ex);
            }
            return objGuage;
        }

        /// <summary>
        /// Detaches what ReturnVisualComponent attached. It does not check IsEnableListner, and it
        /// relies on CheckedQueueList and valueStat being unchanged since registration. With a
        /// different key or list, handlers would be removed from the wrong events and the original
        /// ones left in place.
        /// </summary>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            // The cast happens outside the try, so a control that is not a UCFullGauge throws to
            // the caller.
            UCFullGauge objGuage = (UCFullGauge)objUCVisualComponent;

            try
            {
                // The list is not refreshed here, so removal targets exactly the queues that were
                // subscribed at registration.
                foreach (string queueName in this.CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueName))
                    {
                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueName];

                        // Must match the registration switch case for case, including the pairing
                        // of each percentage stat with its total-calls event.
                        switch (valueStat)
                        {
                            case "queueTotalMissedCallsPercentage":
                                objCallCenter.InboundMissedCallsValueChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueInboundCallsPercentage":
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.TotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "BouncedCallsPercentage":
                                objCallCenter.BouncedCallsChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueSupervisorTransferredPercentage":
                                objCallCenter.TransferredCallsValueChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueEscapedCallsPercentage":
                                objCallCenter.InboundEscapedCallsChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueOverflowedCallsPercentage":
                                objCallCenter.OverflowedCallsChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueOutboundCallsPercentage":
                                objCallCenter.OutboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.TotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "AnsweredCallsPercentage":
                                objCallCenter.AnsweredCallsValueChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueAbandonedCallsPercentage":
                                objCallCenter.AbandonedCallsValueChanged -= objGuage.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            case "queueServiceLevel1":
                            case "queueServiceLevel2":
                            case "queueServiceLevel3":
                            case "queueServiceLevel4":
                            case "queueServiceLevel5":
                            case "queueAvgServiceLevel1":
                            case "queueAvgServiceLevel2":
                            case "queueAvgServiceLevel3":
                            case "queueAvgServiceLevel4":
                            case "queueAvgServiceLevel5":
                                // One removal per queue matches the single subscription made for
                                // any of the service-level keys.
                                objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged -= objGuage.CallCenterStatsValue;
                                break;
                            default:
                                break;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // After a logged failure the remaining queues are not processed, so some handlers
                // may stay attached.
                WallBoardApp.LogException("Gauge", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
