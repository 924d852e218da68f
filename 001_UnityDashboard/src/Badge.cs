/*
 * Builds the badge control for one call-center statistic and keeps it updated from CallCenter
 * events. ReturnVisualComponent creates either a UCPercentageBadge or a UCBadge. When listening is
 * enabled, it looks up each listed queue in WallBoardApp.Instance.BWCallCenterDictionary and
 * attaches the control's CallCenterStatsValue to the one event that the valueStat key selects.
 * UnRegisterVisualComponent walks the queue list again and removes those handlers through a second
 * switch that maps each key to the same event. Exceptions raised while wiring are logged through
 * WallBoardApp rather than passed on, both per queue and for the call as a whole.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// Adds two things to SingleValueComponent: the choice of badge control, and the mapping from
    /// each valueStat key to the CallCenter or service-level event that drives it. valueStat,
    /// IsEnableListner, CheckedQueueList and SetCheckedQueueList are not declared in this class and
    /// come from its base class chain.
    /// </summary>
    public class Badge : SingleValueComponent
    {
        /// <summary>
        /// Thresholds kept with the badge's settings. The constructor creates the list, so a new
        /// Badge starts with an empty list rather than null.
        /// </summary>
        public List<Threshold> ThresholdsList;
        /// <summary>
        /// Selects UCPercentageBadge over UCBadge in ReturnVisualComponent. It is read from this
        /// instance, not from the component passed in, and its false default gives a plain UCBadge.
        /// </summary>
        public bool IsPercentageBadge = false;

        public Badge()
        {
            ThresholdsList = new List<Threshold>();
        }

        public Threshold GetThresholdsList()
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Creates the control for objVisualComponent, subscribes it to live statistics and returns
        /// it. The control is built from the argument, but the percentage flag, listener switch,
        /// valueStat and queue list are all read from this instance. Both casts to Badge run before
        /// the try, so an argument of another type throws to the caller instead of being logged.
        /// The control is returned even when some or all subscriptions fail; it then gets no
        /// updates from the queues that failed.
        /// </summary>
        public override UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            // Typed as the shared base so that one subscription block below serves both variants
            // through CallCenterStatsValue.
            UCBaseBadge objBadge= null;
            if (IsPercentageBadge)
            {
                objBadge = new UCPercentageBadge((Badge)objVisualComponent);
            }
            else
            {
                objBadge = new UCBadge((Badge)objVisualComponent);
            }
            // Catches anything thrown outside the per-queue loop, for example from
            // SetCheckedQueueList, logs it, and still lets the method return the control.
            try
            {
                
                    // Visibility is set before any wiring, so the control is shown even if no
                    // event ends up attached.
                    objBadge.Visible = true;

                    // With listening off, no handler is attached and the control keeps whatever
                    // value it was constructed with.
                    if (IsEnableListner)
                    {
                        // Rebuilds CheckedQueueList before the loop. UnRegisterVisualComponent
                        // later iterates the list as this call leaves it, which is how it reaches
                        // the same queues.
                        SetCheckedQueueList();
                        // One subscription is made per listed queue, so a badge over three queues
                        // has CallCenterStatsValue called by three CallCenter objects. A queue
                        // name listed twice attaches the handler twice, and the unregister loop
                        // then removes it twice.
                        foreach (String v in CheckedQueueList)
                        {
                            // The per-queue try means that a failure on one queue is logged and
                            // the loop moves on to the next one. A null service-level object is
                            // one example of such a failure.
                            try
                            {
                                // Queue names with no entry in the dictionary are skipped without
                                // any log entry.
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(v))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[v];

                                    // Every case hooks the same CallCenterStatsValue method to a
                                    // different event, wrapped in that event's own delegate type.
                                    // A key added here needs the matching removal in
                                    // UnRegisterVisualComponent; otherwise the CallCenter keeps
                                    // calling the handler after the control is unregistered.
                                    switch (valueStat)
                                    {
                                        // Keys are matched exactly and case-sensitively, so a key
                                        // must be spelled as it is written in these case labels.
                                        case "queueLongestWaitTime":
                                            objCallCenter.LongestWaitTimeValueChanged += new CallCenter.LongestWaitTimeHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // InboundCalls uses InboundTotalCallsValueChanged, the
                                        // same event that the six inbound percentage keys further
                                        // down rely on.
                                        case "InboundCalls":
                                            objCallCenter.InboundTotalCallsValueChanged += new CallCenter.InboundTotalCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTotalMissedCalls":
                                            objCallCenter.InboundMissedCallsValueChanged += new CallCenter.InboundMissedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // The event and delegate names differ here:
                                        // AnsweredCallsValueChanged takes a
                                        // CallCenter.InboundAnsweredCallsHandler. Pair events with
                                        // delegate types by the code, not by their names.
                                        case "AnsweredCalls":
                                            objCallCenter.AnsweredCallsValueChanged += new CallCenter.InboundAnsweredCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "BouncedCalls":
                                            objCallCenter.BouncedCallsChanged += new CallCenter.BouncedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "OutboundCalls":
                                            objCallCenter.OutboundTotalCallsValueChanged += new CallCenter.OutboundTotalCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueAbandonedCalls":
                                            objCallCenter.AbandonedCallsValueChanged += new CallCenter.AbandonedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSupervisorTransferred":
                                            objCallCenter.TransferredCallsValueChanged += new CallCenter.TransferredCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallsInQueue":
                                            objCallCenter.QueuedCallsValueChanged += new CallCenter.QueuedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueOverflowedCalls":
                                            objCallCenter.OverflowedCallsChanged += new CallCenter.OverflowedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Overflow queue size and overflow wait time each have
                                        // their own event, separate from OverflowedCallsChanged
                                        // used by queueOverflowedCalls.
                                        case "queueOverflowedCallsQueueSize":
                                            objCallCenter.InboundOverflowedCallsSizeChanged += new CallCenter.InboundOverflowedCallsSizeHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueOverflowedCallsWaitTime":
                                            objCallCenter.InboundOverflowedCallsTimeChanged += new CallCenter.InboundOverflowedCallsTimeHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueStrandedCalls":
                                            objCallCenter.InboundStrandedCallsChanged += new CallCenter.InboundStrandedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEscapedCalls":
                                            objCallCenter.InboundEscapedCallsChanged += new CallCenter.InboundEscapedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // TotalCallsValueChanged serves TotalCalls here and also
                                        // the two direction percentages in the next case.
                                        case "TotalCalls":
                                            objCallCenter.TotalCallsValueChanged += new CallCenter.TotalCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Both direction percentages attach to the total-calls
                                        // event, the same one TotalCalls uses, rather than to the
                                        // inbound or outbound count events. Their badges are
                                        // notified only through that event.
                                        case "queueOutboundCallsPercentage":
                                        case "queueInboundCallsPercentage":
                                            objCallCenter.TotalCallsValueChanged += new CallCenter.TotalCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Shares BouncedCallsChanged with the plain BouncedCalls
                                        // key, so a count badge and a percentage badge on the same
                                        // queue are notified by the same event.
                                        case "BouncedCallsPercentage":
                                            objCallCenter.BouncedCallsChanged += new CallCenter.BouncedCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // All six of these percentage keys attach to
                                        // InboundTotalCallsValueChanged, not to the event for
                                        // their own count. For example, a
                                        // queueAbandonedCallsPercentage badge is not attached to
                                        // AbandonedCallsValueChanged.
                                        case "queueTotalMissedCallsPercentage":
                                        case "AnsweredCallsPercentage":
                                        case "queueSupervisorTransferredPercentage":
                                        case "queueOverflowedCallsPercentage":
                                        case "queueEscapedCallsPercentage":
                                        case "queueAbandonedCallsPercentage":
                                            objCallCenter.InboundTotalCallsValueChanged += new CallCenter.InboundTotalCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Each SLn key reaches through objSettingsServiceLevel to
                                        // the ServiceLevel object with the same number. If either
                                        // object is null the access throws, and the inner catch
                                        // logs it for this queue only.
                                        case "queueCallsAnsweredSL1":
                                            objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervelChanged += new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallsAnsweredSL2":
                                            objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervelChanged += new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallsAnsweredSL3":
                                            objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervelChanged += new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallsAnsweredSL4":
                                            objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervelChanged += new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallsAnsweredSL5":
                                            objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervelChanged += new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // The ten level and average-level keys share one
                                        // cumulative event on objSettingsServiceLevel. A badge for
                                        // level 1 is therefore notified exactly as often as one
                                        // for level 5.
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
                                            objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged += new SettingsServiceLevel.CumilativeTotalCallsInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Agent counts each map to their own CallCenter event.
                                        case "queueAgentsAvailable":
                                            objCallCenter.AgentsAvailableChanged += new CallCenter.AgentsAvailableHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueAgentsAwaitingCall":
                                            objCallCenter.AgentsAwaitingCallChanged += new CallCenter.AgentsAwaitingCallHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // queueLiveCalls maps to
                                        // ActiveACDInboundCallsValueChanged.
                                        case "queueLiveCalls":
                                            objCallCenter.ActiveACDInboundCallsValueChanged += new CallCenter.ActiveACDInboundCallsHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // The web chat keys mix Webchat and WebChat spellings.
                                        // Because matching is exact, each must be written as it
                                        // appears in these labels.
                                        case "queueWebchatAnswered":
                                            objCallCenter.WebChatsAnsweredChanged += new CallCenter.WebChatsAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // WebChatsLiveNowChanged is used for the live-now web chat
                                        // key.
                                        case "queueWebChatLiveNow":
                                            objCallCenter.WebChatsLiveNowChanged += new CallCenter.WebChatsLiveNowHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueWebchatMissed":
                                            objCallCenter.WebChatsMissedValueChanged += new CallCenter.WebChatsMissedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueWebChatQueued":
                                            objCallCenter.WebChatsQueuedChanged += new CallCenter.WebChatsQueuedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueWebchatReceived":
                                            objCallCenter.WebChatsReceivedChanged += new CallCenter.WebChatsReceivedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueWebchatUnstaffed":
                                            objCallCenter.WebChatsUnstaffedValueChanged += new CallCenter.WebChatsUnstaffedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Callback keys, one event each. The unanswered key uses
                                        // CallbackUnAnsweredChanged, while the others use events
                                        // ending in ValueChanged.
                                        case "queueCallbackAnswered":
                                            objCallCenter.CallbacksAnsweredValueChanged += new CallCenter.CallbacksAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallbackUnAnswered":
                                            objCallCenter.CallbackUnAnsweredChanged += new CallCenter.CallbackUnAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallbackLiveNow":
                                            objCallCenter.CallbacksLiveNowValueChanged += new CallCenter.CallbacksLiveNowHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallbackQueued":
                                            objCallCenter.CallbacksQueuedValueChanged += new CallCenter.CallbacksQueuedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallbackReceived":
                                            objCallCenter.CallbacksReceivedValueChanged += new CallCenter.CallbacksReceivedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueCallbackClosedBySupervisor":
                                            objCallCenter.CallbackClosedBySupervisorValueChanged += new CallCenter.CallbackClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Email keys, one event each. Unanswered and routing use
                                        // EmailUnansweredChanged and EmailRoutingChanged, which
                                        // lack the ValueChanged suffix.
                                        case "queueEmailAnswered":
                                            objCallCenter.EmailsAnsweredValueChanged += new CallCenter.EmailsAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEmailUnAnswered":
                                            objCallCenter.EmailUnansweredChanged += new CallCenter.EmailUnansweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEmailReceived":
                                            objCallCenter.EmailsReceivedValueChanged += new CallCenter.EmailsReceivedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEmailLiveNow":
                                            objCallCenter.EmailsLiveNowValueChanged += new CallCenter.EmailsLiveNowHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEmailQueued":
                                            objCallCenter.EmailsQueuedValueChanged += new CallCenter.EmailsQueuedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEmailRouting":
                                            objCallCenter.EmailRoutingChanged += new CallCenter.EmailRoutingHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueEmailClosedBySupervisor":
                                            objCallCenter.EmailClosedBySupervisorValueChanged += new CallCenter.EmailClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Tweet keys, one event each. Unanswered and routing
                                        // attach to events named Twitter..., while the rest use
                                        // Tweets... or Tweet....
                                        case "queueTweetAnswered":
                                            objCallCenter.TweetsAnsweredValueChanged += new CallCenter.TweetsAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTweetUnAnswered":
                                            objCallCenter.TwitterUnansweredChanged += new CallCenter.TwitterUnansweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTweetLiveNow":
                                            objCallCenter.TweetsLiveNowValueChanged += new CallCenter.TweetsLiveNowHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTweetQueued":
                                            objCallCenter.TweetsQueuedValueChanged += new CallCenter.TweetsQueuedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTweetRouting":
                                            objCallCenter.TwitterRoutingChanged += new CallCenter.TwitterRoutingHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTweetReceived":
                                            objCallCenter.TweetsReceivedValueChanged += new CallCenter.TweetsReceivedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueTweetClosedBySupervisor":
                                            objCallCenter.TweetClosedBySupervisorValueChanged += new CallCenter.TweetClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // SMS keys, one event each, following the same pattern as
                                        // email and tweets.
                                        case "queueSMSAnswered":
                                            objCallCenter.SMSAnsweredValueChanged += new CallCenter.SMSAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSMSUnAnswered":
                                            objCallCenter.SMSUnAnsweredChanged += new CallCenter.SMSUnAnsweredHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSMSLiveNow":
                                            objCallCenter.SMSLiveNowValueChanged += new CallCenter.SMSLiveNowHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSMSQueued":
                                            objCallCenter.SMSQueuedValueChanged += new CallCenter.SMSQueuedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSMSRouting":
                                            objCallCenter.SMSRoutingChanged += new CallCenter.SMSRoutingHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSMSReceived":
                                            objCallCenter.SMSReceivedValueChanged += new CallCenter.SMSReceivedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        case "queueSMSClosedBySupervisor":
                                            objCallCenter.SMSClosedBySupervisorValueChanged += new CallCenter.SMSClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // Queued conversations count as a single statistic with
                                        // its own event.
                                        case "queueTotalConversationsQueued":
                                            objCallCenter.TotalConversationsQueuedChanged += new CallCenter.TotalConversationsQueuedHandler(objBadge.CallCenterStatsValue);
                                            break;
                                        // An unknown key is logged and nothing is attached, so the
                                        // badge receives no updates from that queue. The message
                                        // is written once for each listed queue found in the
                                        // dictionary.
                                        default:
                                            WallBoardApp.LogInfo("Un expected scenario:" + valueStat);
                                            break;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Tagged ReturnVisualComponent-foreach so a per-queue failure can
                                // be told apart from one in the outer block.
                                WallBoardApp.LogException("Badge", "ReturnVisualComponent-foreach", e);
                            }
                        }
                    }
                
            }
            catch (Exception e)
            {
                // Reached only for failures outside the loop, such as from SetCheckedQueueList.
                WallBoardApp.LogException("Badge", "ReturnVisualComponent", e);
            }
            // Returned whether or not any subscription succeeded, so the caller always gets a
            // control it can place.
            return objBadge;
        }

        /// <summary>
        /// Detaches the handlers that ReturnVisualComponent attached for this control. The control
        /// is recognised by its runtime type name; any other control leaves objBadge null and the
        /// method does nothing. It does not check IsEnableListner, so removal is attempted for
        /// every listed queue even if nothing was attached.
        /// </summary>
        public override void UnRegisterVisualComponent(UCVisualComponent objVisualComponent)
        {
            UCBaseBadge objBadge= null;
            // The comparison is on the exact type name, so a type derived from UCBadge under its
            // own name would not match and its handlers would stay attached.
            if(objVisualComponent.GetType().Name == "UCBadge")
            {
                objBadge = (UCBadge)objVisualComponent;
            }
            else if(objVisualComponent.GetType().Name == "UCPercentageBadge")
            {
                objBadge = (UCPercentageBadge)objVisualComponent;
            }

            try
            {
                // A null objBadge means the control was neither badge type, so there is nothing to
                // remove.
                if (objBadge != null)
                {
                    // Uses the list left by the last SetCheckedQueueList call without rebuilding
                    // it. Queues dropped from the list since registration keep their handlers.
                    foreach (String v in CheckedQueueList)
                    {
                        try
                        {
                            // Queues no longer present in the dictionary are skipped, and any
                            // handler on their CallCenter object is left in place.
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(v))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[v];



                                // Each case builds a new delegate on
                                // objBadge.CallCenterStatsValue. Delegate equality compares target
                                // and method, so removing it detaches the handler this control
                                // added. The cases cover the same keys and events as the
                                // registration switch, listed in a different order. Because
                                // valueStat is read now, it must still hold the key used at
                                // registration.
                                switch (valueStat)
                                {
                                    // Removes from InboundTotalCallsValueChanged for the plain
                                    // InboundCalls key; the inbound percentage keys remove from
                                    // the same event further down.
                                    case "InboundCalls":
                                        objCallCenter.InboundTotalCallsValueChanged -= new CallCenter.InboundTotalCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTotalMissedCalls":
                                        objCallCenter.InboundMissedCallsValueChanged -= new CallCenter.InboundMissedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // queueLiveCalls comes early in this switch, but the order of
                                    // case labels has no effect on which one runs.
                                    case "queueLiveCalls":
                                        objCallCenter.ActiveACDInboundCallsValueChanged -= new CallCenter.ActiveACDInboundCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "AnsweredCalls":
                                        // The delegate type here must match the one used at
                                        // registration, CallCenter.InboundAnsweredCallsHandler,
                                        // for the removal to find the handler.
                                        objCallCenter.AnsweredCallsValueChanged -= new CallCenter.InboundAnsweredCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "BouncedCalls":
                                        objCallCenter.BouncedCallsChanged -= new CallCenter.BouncedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "OutboundCalls":
                                        objCallCenter.OutboundTotalCallsValueChanged -= new CallCenter.OutboundTotalCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueAbandonedCalls":
                                        objCallCenter.AbandonedCallsValueChanged -= new CallCenter.AbandonedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSupervisorTransferred":
                                        objCallCenter.TransferredCallsValueChanged -= new CallCenter.TransferredCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallsInQueue":
                                        objCallCenter.QueuedCallsValueChanged -= new CallCenter.QueuedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueOverflowedCalls":
                                        objCallCenter.OverflowedCallsChanged -= new CallCenter.OverflowedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueOverflowedCallsQueueSize":
                                        objCallCenter.InboundOverflowedCallsSizeChanged -= new CallCenter.InboundOverflowedCallsSizeHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueOverflowedCallsWaitTime":
                                        objCallCenter.InboundOverflowedCallsTimeChanged -= new CallCenter.InboundOverflowedCallsTimeHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueStrandedCalls":
                                        objCallCenter.InboundStrandedCallsChanged -= new CallCenter.InboundStrandedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEscapedCalls":
                                        objCallCenter.InboundEscapedCallsChanged -= new CallCenter.InboundEscapedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "TotalCalls":
                                        objCallCenter.TotalCallsValueChanged -= new CallCenter.TotalCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // Web chat removals, each matching its registration case
                                    // exactly, including the mixed Webchat and WebChat spellings.
                                    case "queueWebchatAnswered":
                                        objCallCenter.WebChatsAnsweredChanged -= new CallCenter.WebChatsAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueWebChatLiveNow":
                                        objCallCenter.WebChatsLiveNowChanged -= new CallCenter.WebChatsLiveNowHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueWebchatMissed":
                                        objCallCenter.WebChatsMissedValueChanged -= new CallCenter.WebChatsMissedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueWebChatQueued":
                                        objCallCenter.WebChatsQueuedChanged -= new CallCenter.WebChatsQueuedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueWebchatReceived":
                                        objCallCenter.WebChatsReceivedChanged -= new CallCenter.WebChatsReceivedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueWebchatUnstaffed":
                                        objCallCenter.WebChatsUnstaffedValueChanged -= new CallCenter.WebChatsUnstaffedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // Callback removals, one event each.
                                    case "queueCallbackAnswered":
                                        objCallCenter.CallbacksAnsweredValueChanged -= new CallCenter.CallbacksAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallbackUnAnswered":
                                        objCallCenter.CallbackUnAnsweredChanged -= new CallCenter.CallbackUnAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallbackLiveNow":
                                        objCallCenter.CallbacksLiveNowValueChanged -= new CallCenter.CallbacksLiveNowHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallbackQueued":
                                        objCallCenter.CallbacksQueuedValueChanged -= new CallCenter.CallbacksQueuedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallbackReceived":
                                        objCallCenter.CallbacksReceivedValueChanged -= new CallCenter.CallbacksReceivedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallbackClosedBySupervisor":
                                        objCallCenter.CallbackClosedBySupervisorValueChanged -= new CallCenter.CallbackClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // Email removals, one event each.
                                    case "queueEmailAnswered":
                                        objCallCenter.EmailsAnsweredValueChanged -= new CallCenter.EmailsAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEmailUnAnswered":
                                        objCallCenter.EmailUnansweredChanged -= new CallCenter.EmailUnansweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEmailReceived":
                                        objCallCenter.EmailsReceivedValueChanged -= new CallCenter.EmailsReceivedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEmailLiveNow":
                                        objCallCenter.EmailsLiveNowValueChanged -= new CallCenter.EmailsLiveNowHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEmailQueued":
                                        objCallCenter.EmailsQueuedValueChanged -= new CallCenter.EmailsQueuedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEmailRouting":
                                        objCallCenter.EmailRoutingChanged -= new CallCenter.EmailRoutingHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueEmailClosedBySupervisor":
                                        objCallCenter.EmailClosedBySupervisorValueChanged -= new CallCenter.EmailClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // Tweet removals; unanswered and routing again use the
                                    // Twitter... events.
                                    case "queueTweetAnswered":
                                        objCallCenter.TweetsAnsweredValueChanged -= new CallCenter.TweetsAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTweetUnAnswered":
                                        objCallCenter.TwitterUnansweredChanged -= new CallCenter.TwitterUnansweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTweetLiveNow":
                                        objCallCenter.TweetsLiveNowValueChanged -= new CallCenter.TweetsLiveNowHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTweetQueued":
                                        objCallCenter.TweetsQueuedValueChanged -= new CallCenter.TweetsQueuedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTweetRouting":
                                        objCallCenter.TwitterRoutingChanged -= new CallCenter.TwitterRoutingHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTweetReceived":
                                        objCallCenter.TweetsReceivedValueChanged -= new CallCenter.TweetsReceivedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTweetClosedBySupervisor":
                                        objCallCenter.TweetClosedBySupervisorValueChanged -= new CallCenter.TweetClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // SMS removals, one event each.
                                    case "queueSMSAnswered":
                                        objCallCenter.SMSAnsweredValueChanged -= new CallCenter.SMSAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSMSUnAnswered":
                                        objCallCenter.SMSUnAnsweredChanged -= new CallCenter.SMSUnAnsweredHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSMSLiveNow":
                                        objCallCenter.SMSLiveNowValueChanged -= new CallCenter.SMSLiveNowHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSMSQueued":
                                        objCallCenter.SMSQueuedValueChanged -= new CallCenter.SMSQueuedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSMSRouting":
                                        objCallCenter.SMSRoutingChanged -= new CallCenter.SMSRoutingHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSMSReceived":
                                        objCallCenter.SMSReceivedValueChanged -= new CallCenter.SMSReceivedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueSMSClosedBySupervisor":
                                        objCallCenter.SMSClosedBySupervisorValueChanged -= new CallCenter.SMSClosedBySupervisorHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueTotalConversationsQueued":
                                        objCallCenter.TotalConversationsQueuedChanged -= new CallCenter.TotalConversationsQueuedHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // The direction percentages detach from
                                    // TotalCallsValueChanged, the event they were attached to, not
                                    // from any inbound or outbound event.
                                    case "queueOutboundCallsPercentage":
                                    case "queueInboundCallsPercentage":
                                        objCallCenter.TotalCallsValueChanged -= new CallCenter.TotalCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "BouncedCallsPercentage":
                                        objCallCenter.BouncedCallsChanged -= new CallCenter.BouncedCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // The six inbound percentage keys detach from
                                    // InboundTotalCallsValueChanged, matching the shared event
                                    // used at registration.
                                    case "queueTotalMissedCallsPercentage":
                                    case "AnsweredCallsPercentage":
                                    case "queueSupervisorTransferredPercentage":
                                    case "queueOverflowedCallsPercentage":
                                    case "queueEscapedCallsPercentage":
                                    case "queueAbandonedCallsPercentage":
                                        objCallCenter.InboundTotalCallsValueChanged -= new CallCenter.InboundTotalCallsHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // Same path through objSettingsServiceLevel as at
                                    // registration; a null object throws and is logged for this
                                    // queue only.
                                    case "queueCallsAnsweredSL1":
                                        objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervelChanged -= new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallsAnsweredSL2":
                                        objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervelChanged -= new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallsAnsweredSL3":
                                        objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervelChanged -= new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallsAnsweredSL4":
                                        objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervelChanged -= new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueCallsAnsweredSL5":
                                        objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervelChanged -= new ServiceLevelModel.CallsAnsweredInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // All ten level keys detach from the one cumulative event on
                                    // objSettingsServiceLevel.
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
                                        objCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervelValueChanged -= new SettingsServiceLevel.CumilativeTotalCallsInlastIntervelHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueAgentsAvailable":
                                        objCallCenter.AgentsAvailableChanged -= new CallCenter.AgentsAvailableHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    case "queueAgentsAwaitingCall":
                                        objCallCenter.AgentsAwaitingCallChanged -= new CallCenter.AgentsAwaitingCallHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // Longest wait time comes last here but is removed from the
                                    // same event it was added to.
                                    case "queueLongestWaitTime":
                                        objCallCenter.LongestWaitTimeValueChanged -= new CallCenter.LongestWaitTimeHandler(objBadge.CallCenterStatsValue);
                                        break;
                                    // An unknown key is ignored here without logging. Registration
                                    // already logged it and attached nothing.
                                    default:
                                        break;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A per-queue failure is logged, and the loop continues with the
                            // remaining queues.
                            WallBoardApp.LogException("Badge", "UnRegisterVisualComponent-foreach", e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catches failures outside the per-queue loop.
                WallBoardApp.LogException("Badge", "UnRegisterVisualComponent", e);
            }
        }
    }
}
