/*
 * Builds the half-gauge control for a PercentageHalfGauge and wires its CallCenterStatsValue
 * handler to the CallCenter events behind the chosen percentage stat, for every selected queue
 * found in WallBoardApp.Instance.BWCallCenterDictionary. Most stat keys attach two events: a
 * specific count plus a total. The total is InboundTotalCallsValueChanged, or
 * TotalCallsValueChanged for the inbound and outbound percentages, so the gauge recomputes when
 * either side changes. The ten service-level keys instead attach one event on the queue's
 * objSettingsServiceLevel object. UnRegisterVisualComponent detaches the same events using the
 * current valueStat and CheckedQueueList, so both must be unchanged since registration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class PercentageHalfGauge : SingleValueComponent
    {
        /// <summary>
        /// Public field, so XmlSerializer includes its Threshold items. The constructor creates it,
        /// so it is non-null on a new instance.
        /// </summary>
        public List<Threshold> ThresholdsList;
        public PercentageHalfGauge()
        {
            ThresholdsList = new List<Threshold>();
        }

        /// <summary>
        /// GetThresholdsList
        /// </summary>
        /// <returns></returns>
        public Threshold GetThresholdsList()
        {
            throw new System.Exception("Not implemented");
        }

        /// <summary>
        /// override ReturnVisualComponent
        /// </summary>
        /// <param name="objVisualComponent"></param>
        /// <returns></returns>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // Cast outside the try, so a model of another type throws to the caller rather than
            // being logged.
            UCPercentageHalfGauge objUCPercentageHalfGauge = new UCPercentageHalfGauge((PercentageHalfGauge)objVisualComponent);
            try
            {
                objUCPercentageHalfGauge.Visible = true;
                // With listening off, the gauge is returned visible and unsubscribed.
                if (this.IsEnableListner)
                {
                    // Rebuilds CheckedQueueList. UnRegisterVisualComponent iterates it again
                    // without rebuilding, which is how each -= reaches the same CallCenter
                    // objects.
                    this.SetCheckedQueueList();
                    // This loop has no per-queue catch, only the outer one. An exception on one
                    // queue, such as a null objSettingsServiceLevel, ends the loop, so later
                    // queues stay unwired while the control is still returned.
                    foreach (String Queue in CheckedQueueList)
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                            // Keys match exactly and case-sensitively, and a key outside every
                            // case wires nothing. This method makes no initial
                            // CallCenterStatsValue call, so the first refresh it causes comes from
                            // the first subscribed event.
                            switch (this.valueStat)
                            {
                                // Two events share one handler. With queues A and B both found,
                                // this case adds four subscriptions, and a change to either count
                                // on either queue triggers one recompute.
                                case "queueTotalMissedCallsPercentage":
                                    objCallCenter.InboundMissedCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                // The inbound percentage here, and the outbound percentage below,
                                // pair with TotalCallsValueChanged rather than the inbound total.
                                case "queueInboundCallsPercentage":
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.TotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                // BouncedCallsPercentage and AnsweredCallsPercentage start with a
                                // capital letter, unlike the other keys. Stored values must use
                                // that exact spelling, or the case is missed.
                                case "BouncedCallsPercentage":
                                    objCallCenter.BouncedCallsChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueSupervisorTransferredPercentage":
                                    objCallCenter.TransferredCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueEscapedCallsPercentage":
                                    objCallCenter.InboundEscapedCallsChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueOverflowedCallsPercentage":
                                    objCallCenter.OverflowedCallsChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueOutboundCallsPercentage":
                                    objCallCenter.OutboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.TotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                case "AnsweredCallsPercentage":
                                    objCallCenter.AnsweredCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                case "queueAbandonedCallsPercentage":
                                    objCallCenter.AbandonedCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    objCallCenter.InboundTotalCallsValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;
                                // All ten service-level keys share one subscription to the
                                // cumulative-calls event on objSettingsServiceLevel. This switch
                                // does not tell the levels apart, so the choice among them is not
                                // made here.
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
                                    objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged += objUCPercentageHalfGauge.CallCenterStatsValue;
                                    break;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the loop lands here once and is logged. The control is still
                // returned with whatever subscriptions were made before the failure.
                WallBoardApp.LogException("PercentageHalfGauge", "ReturnVisualComponent", ex);
            }
            return objUCPercentageHalfGauge;
        }

        /// <summary>
        /// override UnRegisterVisualComponent
        /// </summary>
        /// <param name="objUCVisualComponent"></param>
        public override void UnRegisterVisualComponent(UCVisualComponent objUCVisualComponent)
        {
            // Cast outside the try, so another control type throws to the caller.
            UCPercentageHalfGauge objUCPercentageHalfGauge = (UCPercentageHalfGauge)objUCVisualComponent;
            try
            {
                // No per-queue catch here either: a failure on one queue stops detaching, so
                // handlers on later queues stay attached.
                foreach (String Queue in CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(Queue))
                    {
                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[Queue];
                        // Reads valueStat at unregister time. If it changed since registration,
                        // the events removed differ from those added, and the old ones keep
                        // calling this control.
                        switch (valueStat)
                        {
                            case "queueTotalMissedCallsPercentage":
                                objCallCenter.InboundMissedCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueInboundCallsPercentage":
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.TotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "BouncedCallsPercentage":
                                objCallCenter.BouncedCallsChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueSupervisorTransferredPercentage":
                                objCallCenter.TransferredCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueEscapedCallsPercentage":
                                objCallCenter.InboundEscapedCallsChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueOverflowedCallsPercentage":
                                objCallCenter.OverflowedCallsChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueOutboundCallsPercentage":
                                objCallCenter.OutboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.TotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "AnsweredCallsPercentage":
                                objCallCenter.AnsweredCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                            case "queueAbandonedCallsPercentage":
                                objCallCenter.AbandonedCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                objCallCenter.InboundTotalCallsValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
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
                                // Matching removal for the ten service-level keys. It needs
                                // objSettingsServiceLevel to be the same object that received the
                                // +=; otherwise the original subscription remains.
                                objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged -= objUCPercentageHalfGauge.CallCenterStatsValue;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("PercentageHalfGauge", "UnRegisterVisualComponent", ex);
            }
        }
    }
}
