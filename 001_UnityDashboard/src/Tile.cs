/*
 * Builds the control for a single-statistic tile and keeps it fed by queue events.
 * ReturnVisualComponent creates a UCTileComponent. When listening is enabled, it refreshes
 * CheckedQueueList and subscribes the control's CallCenterStatsValue handler.
 * UnRegisterVisualComponent removes those handlers again. Both go through WireQueues, which looks
 * up each checked queue id in WallBoardApp's call-centre dictionary, and then through Wire, whose
 * switch on valueStat picks the single event the statistic depends on. Averages, percentages and
 * times are wired to the event of a related count, not to an event of their own.
 */
using System;
using System.Collections.Generic;

namespace UnityDashboard
{
    /// <summary>
    /// Tile is a single-statistic display with an icon and a background colour. Like Badge it
    /// creates its control (UCTileComponent) and wires it to the call-centre event that changes
    /// valueStat on every checked queue; a time statistic follows the count it is computed from.
    /// </summary>
    public class Tile : SingleValueComponent
    {
        /// <summary>
        /// Name of the tile's background colour (a key of the visual colours), or null.
        /// </summary>
        public string Colour { get; set; }

        /// <summary>
        /// The constructor creates this list empty, so callers can add bands without a null check.
        /// </summary>
        public List<IconThreshold> IconThresholdList { get; set; }

        public Tile()
        {
            IconThresholdList = new List<IconThreshold>();
        }

        /// <summary>
        /// Builds the tile control and subscribes it for valueStat on the checked queues; each call
        /// needs a matching UnRegisterVisualComponent.
        /// </summary>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // The control is built from objVisualComponent, but the events chosen below come from
            // this object's valueStat and queues. The cast sits outside the try, so an argument
            // that is not a Tile throws InvalidCastException to the caller.
            UCTileComponent objTileComponent = new UCTileComponent((Tile)objVisualComponent);
            try
            {
                objTileComponent.Visible = true;
                // When listening is off, the control is returned without any queue handlers
                // attached.
                if (IsEnableListner)
                {
                    // The checked list is rebuilt before wiring, so the subscription covers the
                    // current queue selection.
                    SetCheckedQueueList();
                    WireQueues(objTileComponent, true);
                }
            }
            catch (Exception e)
            {
                // This catch only sees failures outside the per-queue loop, such as
                // SetCheckedQueueList throwing. The control is still returned, possibly without
                // handlers.
                WallBoardApp.LogException("Tile", "ReturnVisualComponent", e);
            }
            return objTileComponent;
        }

        public override void UnRegisterVisualComponent(UCVisualComponent objVisualComponent)
        {
            try
            {
                // Any other control type gives null here and is ignored without logging.
                UCTileComponent objTileComponent = objVisualComponent as UCTileComponent;
                if (objTileComponent != null)
                {
                    // Removal uses CheckedQueueList and valueStat as they are now, not as they
                    // were at registration. If either has changed since, the handlers added
                    // earlier stay attached and keep the control referenced by those queues.
                    // Removing a handler that was never added leaves a standard event unchanged,
                    // so unregistering a tile built with listening off does no harm.
                    WireQueues(objTileComponent, false);
                }
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("Tile", "UnRegisterVisualComponent", e);
            }
        }

        /// <summary>
        /// Runs Wire in one direction for every checked queue. Registration and removal both call
        /// this method, so they visit the same queues through the same switch.
        /// </summary>
        private void WireQueues(UCTileComponent tile, bool subscribe)
        {
            // A queue id listed twice gets the handler twice, so the tile reacts twice to each
            // change. Unregistering with the same list removes both copies.
            foreach (string queueId in CheckedQueueList)
            {
                // Each queue has its own try, so one failing queue does not stop the others from
                // being wired.
                try
                {
                    // Ids missing from BWCallCenterDictionary are skipped without logging.
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueId))
                    {
                        // The handler is stored on the queue's CallCenter object. That object
                        // therefore holds a reference to the tile control until the matching
                        // removal runs.
                        Wire(WallBoardApp.Instance.BWCallCenterDictionary[queueId], tile, subscribe);
                    }
                }
                catch (Exception e)
                {
                    WallBoardApp.LogException("Tile", "WireQueues-foreach", e);
                }
            }
        }

        /// <summary>
        /// Adds or removes the tile's handler on the queue event(s) of valueStat; both directions
        /// go through this one switch so they always match.
        /// </summary>
        private void Wire(CallCenter c, UCTileComponent tile, bool subscribe)
        {
            // valueStat is matched case-sensitively against these exact texts, and their casing is
            // not uniform: compare queueWebchatReceived with queueWebChatQueued. A new statistic
            // must use the spelling its case label has, or it falls through to default and gets no
            // updates.
            switch (valueStat)
            {
                // Inbound totals, durations, averages and these percentages all refresh on the
                // inbound-total event. For example, queueTotalMissedCallsPercentage is recomputed
                // when InboundTotalCallsValueChanged fires, not on InboundMissedCallsValueChanged.
                case "InboundCalls":
                case "InboundCallDuration":
                case "InboundAverageCallDuration":
                case "queueTotalMissedCallsPercentage":
                case "AnsweredCallsPercentage":
                case "queueSupervisorTransferredPercentage":
                case "queueOverflowedCallsPercentage":
                case "queueEscapedCallsPercentage":
                case "queueAbandonedCallsPercentage":
                    if (subscribe) c.InboundTotalCallsValueChanged += tile.CallCenterStatsValue; else c.InboundTotalCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // Only the missed count itself listens to the missed-calls event.
                case "queueTotalMissedCalls":
                    if (subscribe) c.InboundMissedCallsValueChanged += tile.CallCenterStatsValue; else c.InboundMissedCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // Live calls follow the active ACD inbound count.
                case "queueLiveCalls":
                    if (subscribe) c.ActiveACDInboundCallsValueChanged += tile.CallCenterStatsValue; else c.ActiveACDInboundCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // queueAverageWaitTime has no wait-time event here. It refreshes whenever the
                // answered count changes.
                case "AnsweredCalls":
                case "queueAverageWaitTime":
                    if (subscribe) c.AnsweredCallsValueChanged += tile.CallCenterStatsValue; else c.AnsweredCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // The bounced count and its percentage share one event.
                case "BouncedCalls":
                case "BouncedCallsPercentage":
                    if (subscribe) c.BouncedCallsChanged += tile.CallCenterStatsValue; else c.BouncedCallsChanged -= tile.CallCenterStatsValue;
                    break;
                // Every outbound count and duration statistic hangs on the outbound total event.
                case "OutboundCalls":
                case "OutboundCallDuration":
                case "OutboundInternalCallDuration":
                case "OutboundExternalCallDuration":
                case "OutboundAverageCallDuration":
                    if (subscribe) c.OutboundTotalCallsValueChanged += tile.CallCenterStatsValue; else c.OutboundTotalCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // The average abandoned time refreshes together with the abandoned count.
                case "queueAbandonedCalls":
                case "queueAverageAbandonedTime":
                    if (subscribe) c.AbandonedCallsValueChanged += tile.CallCenterStatsValue; else c.AbandonedCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSupervisorTransferred":
                    if (subscribe) c.TransferredCallsValueChanged += tile.CallCenterStatsValue; else c.TransferredCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // Both the combined totals and the inbound and outbound shares of them follow
                // TotalCallsValueChanged.
                case "TotalCalls":
                case "TotalCallDuration":
                case "AverageCallDuration":
                case "queueInboundCallsPercentage":
                case "queueOutboundCallsPercentage":
                    if (subscribe) c.TotalCallsValueChanged += tile.CallCenterStatsValue; else c.TotalCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                // The current handle time and answer speed use the queued-calls event, so they
                // update only when the queued count changes.
                case "queueCallsInQueue":
                case "queueCurrentHandleTime":
                case "queueCurrentAnswerSpeed":
                    if (subscribe) c.QueuedCallsValueChanged += tile.CallCenterStatsValue; else c.QueuedCallsValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueLongestWaitTime":
                    if (subscribe) c.LongestWaitTimeValueChanged += tile.CallCenterStatsValue; else c.LongestWaitTimeValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueOverflowedCalls":
                    if (subscribe) c.OverflowedCallsChanged += tile.CallCenterStatsValue; else c.OverflowedCallsChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueOverflowedCallsQueueSize":
                    if (subscribe) c.InboundOverflowedCallsSizeChanged += tile.CallCenterStatsValue; else c.InboundOverflowedCallsSizeChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueOverflowedCallsWaitTime":
                    if (subscribe) c.InboundOverflowedCallsTimeChanged += tile.CallCenterStatsValue; else c.InboundOverflowedCallsTimeChanged -= tile.CallCenterStatsValue;
                    break;
                // Stranded and escaped calls each have a dedicated event.
                // queueEscapedCallsPercentage, however, is wired above to the inbound total.
                case "queueStrandedCalls":
                    if (subscribe) c.InboundStrandedCallsChanged += tile.CallCenterStatsValue; else c.InboundStrandedCallsChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEscapedCalls":
                    if (subscribe) c.InboundEscapedCallsChanged += tile.CallCenterStatsValue; else c.InboundEscapedCallsChanged -= tile.CallCenterStatsValue;
                    break;
                // Available and awaiting agents each have their own event.
                case "queueAgentsAvailable":
                    if (subscribe) c.AgentsAvailableChanged += tile.CallCenterStatsValue; else c.AgentsAvailableChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueAgentsAwaitingCall":
                    if (subscribe) c.AgentsAwaitingCallChanged += tile.CallCenterStatsValue; else c.AgentsAwaitingCallChanged -= tile.CallCenterStatsValue;
                    break;
                // The staffed ratio is recomputed when the number of joined agents changes.
                case "queueStaffedRatio":
                    if (subscribe) c.NumberOfAgentsJoinedChanged += tile.CallCenterStatsValue; else c.NumberOfAgentsJoinedChanged -= tile.CallCenterStatsValue;
                    break;
                // Each SLn answered count subscribes on that level's own object under
                // objSettingsServiceLevel. If objSettingsServiceLevel or the level object is null,
                // the resulting NullReferenceException is caught and logged for that queue by
                // WireQueues.
                case "queueCallsAnsweredSL1":
                    if (subscribe) c.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervelChanged += tile.CallCenterStatsValue; else c.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervelChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallsAnsweredSL2":
                    if (subscribe) c.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervelChanged += tile.CallCenterStatsValue; else c.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervelChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallsAnsweredSL3":
                    if (subscribe) c.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervelChanged += tile.CallCenterStatsValue; else c.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervelChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallsAnsweredSL4":
                    if (subscribe) c.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervelChanged += tile.CallCenterStatsValue; else c.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervelChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallsAnsweredSL5":
                    if (subscribe) c.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervelChanged += tile.CallCenterStatsValue; else c.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervelChanged -= tile.CallCenterStatsValue;
                    break;
                // All ten service-level and average service-level statistics share the cumulative
                // interval-total event. Every one of them therefore refreshes when that total
                // changes, whatever level it shows.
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
                    if (subscribe) c.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged += tile.CallCenterStatsValue; else c.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged -= tile.CallCenterStatsValue;
                    break;
                // For each media type (web chat, callback, email, tweet, SMS), the longest wait
                // rides on the queued event and the average answer time on the answered event.
                case "queueWebChatQueued":
                case "queueWebChatLongestWait":
                    if (subscribe) c.WebChatsQueuedChanged += tile.CallCenterStatsValue; else c.WebChatsQueuedChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueWebChatLiveNow":
                    if (subscribe) c.WebChatsLiveNowChanged += tile.CallCenterStatsValue; else c.WebChatsLiveNowChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueWebchatReceived":
                    if (subscribe) c.WebChatsReceivedChanged += tile.CallCenterStatsValue; else c.WebChatsReceivedChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueWebchatAnswered":
                case "queueWebChatAverageAnswer":
                    if (subscribe) c.WebChatsAnsweredChanged += tile.CallCenterStatsValue; else c.WebChatsAnsweredChanged -= tile.CallCenterStatsValue;
                    break;
                // The web-chat average missed time follows the missed count.
                case "queueWebchatMissed":
                case "queueWebChatAverageMissed":
                    if (subscribe) c.WebChatsMissedValueChanged += tile.CallCenterStatsValue; else c.WebChatsMissedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueWebchatUnstaffed":
                    if (subscribe) c.WebChatsUnstaffedValueChanged += tile.CallCenterStatsValue; else c.WebChatsUnstaffedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallbackQueued":
                case "queueCallbackLongestWait":
                    if (subscribe) c.CallbacksQueuedValueChanged += tile.CallCenterStatsValue; else c.CallbacksQueuedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallbackLiveNow":
                    if (subscribe) c.CallbacksLiveNowValueChanged += tile.CallCenterStatsValue; else c.CallbacksLiveNowValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallbackReceived":
                    if (subscribe) c.CallbacksReceivedValueChanged += tile.CallCenterStatsValue; else c.CallbacksReceivedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallbackAnswered":
                case "queueCallbackAverageAnswer":
                    if (subscribe) c.CallbacksAnsweredValueChanged += tile.CallCenterStatsValue; else c.CallbacksAnsweredValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallbackUnAnswered":
                    if (subscribe) c.CallbackUnAnsweredChanged += tile.CallCenterStatsValue; else c.CallbackUnAnsweredChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueCallbackClosedBySupervisor":
                    if (subscribe) c.CallbackClosedBySupervisorValueChanged += tile.CallCenterStatsValue; else c.CallbackClosedBySupervisorValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEmailQueued":
                case "queueEmailLongestWait":
                    if (subscribe) c.EmailsQueuedValueChanged += tile.CallCenterStatsValue; else c.EmailsQueuedValueChanged -= tile.CallCenterStatsValue;
                    break;
                // Routing counts exist for email, tweet and SMS, each on its own routing event.
                // Web chat and callback have none here.
                case "queueEmailRouting":
                    if (subscribe) c.EmailRoutingChanged += tile.CallCenterStatsValue; else c.EmailRoutingChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEmailLiveNow":
                    if (subscribe) c.EmailsLiveNowValueChanged += tile.CallCenterStatsValue; else c.EmailsLiveNowValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEmailReceived":
                    if (subscribe) c.EmailsReceivedValueChanged += tile.CallCenterStatsValue; else c.EmailsReceivedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEmailAnswered":
                case "queueEmailAverageAnswer":
                    if (subscribe) c.EmailsAnsweredValueChanged += tile.CallCenterStatsValue; else c.EmailsAnsweredValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEmailUnAnswered":
                    if (subscribe) c.EmailUnansweredChanged += tile.CallCenterStatsValue; else c.EmailUnansweredChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueEmailClosedBySupervisor":
                    if (subscribe) c.EmailClosedBySupervisorValueChanged += tile.CallCenterStatsValue; else c.EmailClosedBySupervisorValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetQueued":
                case "queueTweetLongestWait":
                    if (subscribe) c.TweetsQueuedValueChanged += tile.CallCenterStatsValue; else c.TweetsQueuedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetRouting":
                    if (subscribe) c.TwitterRoutingChanged += tile.CallCenterStatsValue; else c.TwitterRoutingChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetLiveNow":
                    if (subscribe) c.TweetsLiveNowValueChanged += tile.CallCenterStatsValue; else c.TweetsLiveNowValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetReceived":
                    if (subscribe) c.TweetsReceivedValueChanged += tile.CallCenterStatsValue; else c.TweetsReceivedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetAnswered":
                case "queueTweetAverageAnswer":
                    if (subscribe) c.TweetsAnsweredValueChanged += tile.CallCenterStatsValue; else c.TweetsAnsweredValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetUnAnswered":
                    if (subscribe) c.TwitterUnansweredChanged += tile.CallCenterStatsValue; else c.TwitterUnansweredChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueTweetClosedBySupervisor":
                    if (subscribe) c.TweetClosedBySupervisorValueChanged += tile.CallCenterStatsValue; else c.TweetClosedBySupervisorValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSQueued":
                case "queueSMSLongestWait":
                    if (subscribe) c.SMSQueuedValueChanged += tile.CallCenterStatsValue; else c.SMSQueuedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSRouting":
                    if (subscribe) c.SMSRoutingChanged += tile.CallCenterStatsValue; else c.SMSRoutingChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSLiveNow":
                    if (subscribe) c.SMSLiveNowValueChanged += tile.CallCenterStatsValue; else c.SMSLiveNowValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSReceived":
                    if (subscribe) c.SMSReceivedValueChanged += tile.CallCenterStatsValue; else c.SMSReceivedValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSAnswered":
                case "queueSMSAverageAnswer":
                    if (subscribe) c.SMSAnsweredValueChanged += tile.CallCenterStatsValue; else c.SMSAnsweredValueChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSUnAnswered":
                    if (subscribe) c.SMSUnAnsweredChanged += tile.CallCenterStatsValue; else c.SMSUnAnsweredChanged -= tile.CallCenterStatsValue;
                    break;
                case "queueSMSClosedBySupervisor":
                    if (subscribe) c.SMSClosedBySupervisorValueChanged += tile.CallCenterStatsValue; else c.SMSClosedBySupervisorValueChanged -= tile.CallCenterStatsValue;
                    break;
                // Total conversations queued has its own event and is not built from the per-media
                // queued events.
                case "queueTotalConversationsQueued":
                    if (subscribe) c.TotalConversationsQueuedChanged += tile.CallCenterStatsValue; else c.TotalConversationsQueuedChanged -= tile.CallCenterStatsValue;
                    break;
                // An unknown valueStat wires nothing. It is logged only when subscribing, which
                // gives one log line per existing queue at registration; unregistering stays
                // silent.
                default:
                    if (subscribe)
                    {
                        WallBoardApp.LogInfo("Un expected scenario:" + valueStat);
                    }
                    break;
            }
        }
    }
}
