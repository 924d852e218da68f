using System;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
namespace UnityDashboard
{
    /// <summary>
    /// Event Listener to receive Events from Broadworks Server via ApplicationServer
    /// </summary>
    public class EventListener
    {
        /// <summary>
        /// OnEventReceived calls Enter at the start of its outer try and Exit in its finally block,
        /// so the whole read, dispatch and CSV sequence for one event runs between the two calls,
        /// and Exit is reached even when an exception escapes the cases.
        /// </summary>
        private readonly QueuedLock queueLock = new QueuedLock();
        /// <summary>
        /// Namespace of the type attribute on eventData; combined with the local name type it
        /// selects the attribute whose text names the event, such as xsi:CallReleasedEvent.
        /// </summary>
        readonly XNamespace xsi1Namespace = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Namespace of every element the handlers look up. An element in any other namespace is
        /// not found by these Descendants and Element queries, which then fall back to their
        /// defaults or throw from First().
        /// </summary>
        readonly XNamespace xsiNamespace = "http://schema.broadsoft.com/xsi";
        /// <summary>
        /// Event Handler to Handle recived CTI event
        /// </summary>
        public void OnEventReceived(XDocument eventXML)
        {
            // Works in three stages. It pulls eventType, TargetId and callId from the document,
            // then runs the switch case for eventType. Each case has its own try, so a failure is
            // logged under the event name and the method carries on. Finally, for queue events, it
            // appends a CSV row of the target queue's statistics. The outer catch only sees
            // failures outside those inner blocks.
            try
            {
                // Taken before anything is read and paired with queueLock.Exit in the finally
                // block, so every path out of this method, including a parsing exception, passes
                // through Exit.
                queueLock.Enter();
                // These start empty, so an event whose fields cannot be read, or a case that never
                // sets remoteParty, sees empty strings rather than stale values. subscriptionId is
                // filled only by the SubscriptionTerminatedEvent case.
                string eventType = string.Empty;
                string remoteParty = string.Empty;
                string TargetId = string.Empty;
                string subscriptionId = string.Empty;
                string callId = string.Empty;
                try
                {
                    // The xsi:type attribute of the first eventData element names the event.
                    // Without eventData, FirstOrDefault yields null and reading Attribute throws;
                    // without the attribute, reading Value throws. Either way the catch below
                    // empties eventType. The switch compares the raw text, so the value must carry
                    // the literal xsi: prefix to match a case.
                    eventType = eventXML.Descendants(xsiNamespace + "eventData").FirstOrDefault().Attribute(xsi1Namespace + "type").Value;
                    // The first targetId element anywhere in the event decides which user or call
                    // center the event concerns. When the event has none, the logged-in profile's
                    // LoginId is used instead.
                    TargetId = eventXML.Descendants(xsiNamespace + "targetId").Any() ? eventXML.Descendants(xsiNamespace + "targetId").First().Value : WallBoardApp.Instance.ObjUserProfile.LoginId;
                    // Ids without an '@' are passed through AppendInstantMessageDomain, and the
                    // result is the key for every BWUserdictionary and BWCallCenterDictionary
                    // lookup below. Ids that already contain '@', and empty ids, are kept as they
                    // are.
                    if (!string.IsNullOrEmpty(TargetId) && !TargetId.Contains("@"))
                    {
                        TargetId = WallBoardApp.Instance.AppendInstantMessageDomain(TargetId);
                    }
                    // The call id is the first callId under the first eventData, or empty when
                    // eventData has none. Queue cases use it as the key into
                    // CallsInQueueDictionary, AverageWaitCallsDictionary and ActiveCallsSet, so an
                    // event without a call id makes those lookups use the empty string.
                    callId = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "callId").Any() ? eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "callId").First().Value : string.Empty;
                }
                catch (Exception exp)
                {
                    // A failure while reading the header fields is logged and eventType is
                    // cleared. The rest of the method then does nothing except release the lock in
                    // the finally block.
                    WallBoardApp.LogException("EventListener", "readevent", exp);
                    eventType = string.Empty;
                }


                if (eventType != string.Empty)
                {
                    switch (eventType)
                    {
                        #region xsi:CallSubscriptionEvent
                        // Confirms the user's call subscription. TargetId must be a key of
                        // BWUserdictionary; otherwise the case changes nothing.
                        case "xsi:CallSubscriptionEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // The first subscription event flips
                                        // IsCallsSubscriptionSuccess. Later events of this type
                                        // skip the block, so they do not reset the idle start
                                        // times set here.
                                        if (!objBWUser.IsCallsSubscriptionSuccess)
                                        {
                                            objBWUser.IsCallsSubscriptionSuccess = true;
                                            // Users not subscribed as call center agents start
                                            // their inbound and outbound idle clocks here. For
                                            // agents, the same clocks are started by their first
                                            // AgentSubscriptionEvent instead.
                                            if (!objBWUser.SubscribeCallcenterAgent)
                                            {
                                                objBWUser.OutboundIdleStartTime = DateTime.Now;
                                                objBWUser.InboundIdleStartTime = DateTime.Now;
                                            }
                                        }
                                        // Subscription id Keep Track of Recived Subscribtion ids to avoid dispalying terminated events of other subscribtions
                                        SaveSubscriptionId(TargetId, eventXML);
                                        // The subscription event carries a calls list, so the
                                        // multi-call update is used to seed or refresh
                                        // CallDictionary and the hook state from every listed
                                        // call.
                                        UpdateMutileCallDataCollection(TargetId, eventXML);
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallSubscriptionEvent", exp);
                            }
                            break;
                        #endregion xsi:CallSubscriptionEvent
                        #region xsi:CallReceivedEvent
                        // Counts an incoming call for a known target user. The call counts as a
                        // call center call when eventData contains an acdCallInfo element, and the
                        // queue id inside it then selects the per-queue statistics to update as
                        // well.
                        case "xsi:CallReceivedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    bool IscallCenterCall = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdCallInfo").Any();
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // Inbound and combined totals grow on every received event
                                        // for a known user, before any answer. UpdateBwUser, when
                                        // it next runs, rebuilds InboundandOutboundTotalCalls from
                                        // the inbound and outbound totals.
                                        objBWUser.InboundTotalCalls++;
                                        objBWUser.InboundandOutboundTotalCalls++;
                                        if (!IscallCenterCall)
                                        {
                                            // The NonCC_ counters repeat the user counters for
                                            // calls without acdCallInfo only, so they hold the
                                            // user's direct-call statistics apart from queue
                                            // traffic.
                                            objBWUser.NonCC_InboundTotalCalls++;
                                            objBWUser.NonCC_InboundandOutboundTotalCalls++;
                                        }
                                        // Subscription id Keep Track of Recived Subscribtion ids to avoid dispalying terminated events of other subscribtions
                                        SaveSubscriptionId(TargetId, eventXML);
                                        // A new terminating call is stored in CallDictionary only
                                        // when its state is Active, Held or RemoteHeld. An
                                        // incoming call in any other state, such as Alerting, is
                                        // not stored here and does not change the hook state.
                                        UpdateSingleCallDataCollection(TargetId, eventXML);
                                    }
                                    if (IscallCenterCall)
                                    {
                                        // acdUserId inside acdCallInfo identifies the queue that
                                        // delivered the call. First() throws if acdCallInfo lacks
                                        // it; the case's catch logs that after the user counters
                                        // above were already raised.
                                        remoteParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                        if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                        {
                                            remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                        }
                                        OmniChannelUser objCallCenterUser = null;
                                        // CallcenterStatsDictionary holds this user's statistics
                                        // per queue, keyed by queue id. When the user has no entry
                                        // for this queue, only the user-level counters change.
                                        if (objBWUser.CallcenterStatsDictionary.ContainsKey(remoteParty))
                                        {
                                            objCallCenterUser = objBWUser.CallcenterStatsDictionary[remoteParty];
                                        }
                                        if (objCallCenterUser != null)
                                        {
                                            objCallCenterUser.InboundTotalCalls++;
                                            objCallCenterUser.InboundandOutboundTotalCalls++;
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallRecivedEvent", exp);
                            }
                            break;
                        #endregion xsi:CallReceivedEvent
                        #region xsi:CallAnsweredEvent
                        // Records an answered call. Answered counters move only when the
                        // personality is Terminator, so answering an outgoing call does not raise
                        // the inbound answered counts. The subscription id is saved for any known
                        // user.
                        case "xsi:CallAnsweredEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    bool IscallCenterCall = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdCallInfo").Any();
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // Subscription id Keep Track of Recived Subscribtion ids to avoid dispalying terminated events of other subscribtions
                                        SaveSubscriptionId(TargetId, eventXML);
                                        // Taken from the first personality element under the first
                                        // eventData. An event without one gives an empty string,
                                        // which matches neither Terminator nor Originator in the
                                        // checks below.
                                        string personality = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "personality").Any() ? eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "personality").First().Value : string.Empty;
                                        if (personality.Equals("Terminator"))
                                        {
                                            objBWUser.InboundAnsweredCalls++;
                                            if (objBWUser.InboundAnsweredCalls > 0)
                                            {
                                                // The average is the duration total gathered so far
                                                // over the new answered count, before this call's
                                                // own duration exists; CallReleasedEvent adds that
                                                // duration later. Example: 300000 ms over 3 answered
                                                // calls is 100000; the fourth answer makes it 300000
                                                // / 4 = 75000 until the release adds its duration.
                                                objBWUser.InboundAverageCallDuration = objBWUser.InboundTotalCallDuration / (objBWUser.InboundAnsweredCalls);
                                            }
                                            // Stores the answered call in CallDictionary when it
                                            // is connected or held and refreshes the hook state.
                                            // UpdateBwUser then lifts InboundTotalCalls to at
                                            // least the answered count and refreshes the
                                            // percentages.
                                            UpdateSingleCallDataCollection(TargetId, eventXML);
                                            UpdateBwUser(objBWUser);
                                            if (!IscallCenterCall)
                                            {
                                                // The non-queue answered count and its average
                                                // follow the same pattern as the user totals.
                                                // UpdateNonCallCenterUser then rebuilds the NonCC_
                                                // combined total and answered share.
                                                objBWUser.NonCC_InboundAnsweredCalls++;
                                                if (objBWUser.NonCC_InboundAnsweredCalls > 0)
                                                {
                                                    objBWUser.NonCC_InboundAverageCallDuration = objBWUser.NonCC_InboundTotalCallDuration / (objBWUser.NonCC_InboundAnsweredCalls);
                                                }
                                                UpdateNonCallCenterUser(objBWUser);
                                            }
                                        }
                                        if (IscallCenterCall)
                                        {
                                            // The queue id is read again from acdCallInfo and
                                            // normalised the same way, because an answered queue
                                            // call is charged both to the user's per-queue record
                                            // and to the queue itself.
                                            remoteParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                            if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                            {
                                                remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                            }
                                            //Update Call CenterUser dictionary
                                            if (objBWUser.CallcenterStatsDictionary.ContainsKey(remoteParty))
                                            {
                                                OmniChannelUser objcallCenterUser = objBWUser.CallcenterStatsDictionary[remoteParty];
                                                if (objcallCenterUser != null)
                                                {
                                                    // Per-queue answered counts follow the same
                                                    // Terminator rule and averaging as the user
                                                    // counters. UpdateCallcenterUser then lifts the
                                                    // per-queue inbound total to the answered count and
                                                    // refreshes its percentages.
                                                    if (personality.Equals("Terminator"))
                                                    {
                                                        objcallCenterUser.InboundAnsweredCalls++;
                                                        if (objcallCenterUser.InboundAnsweredCalls > 0)
                                                        {
                                                            objcallCenterUser.InboundAverageCallDuration = objcallCenterUser.InboundTotalCallDuration / (objcallCenterUser.InboundAnsweredCalls);
                                                        }
                                                        UpdateCallcenterUser(objcallCenterUser);
                                                    }
                                                }
                                            }
                                            //CallCenter/Queue Stats Processing
                                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(remoteParty))
                                            {
                                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[remoteParty];
                                                if (objCallCenter != null)
                                                {
                                                    // ActiveCallsSet holds answered queue calls still in
                                                    // progress. The Contains check means an id already
                                                    // added by UpdateMutileCallDataCollection is not
                                                    // added twice, and ActiveACDInboundCalls is then set
                                                    // to the set's size.
                                                    if (!objCallCenter.ActiveCallsSet.Contains(callId))
                                                    {
                                                        objCallCenter.ActiveCallsSet.Add(callId);
                                                        objCallCenter.ActiveACDInboundCalls = objCallCenter.ActiveCallsSet.Count();
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallAnsweredEvent", exp);
                            }
                            break;
                        #endregion xsi:CallAnsweredEvent
                        #region xsi:CallOriginatedEvent
                        // Counts an outgoing call for a known target user. An acdOutgoingCallInfo
                        // element marks a call placed for a queue, and the remote party's callType
                        // decides whether it counts as internal or external.
                        case "xsi:CallOriginatedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    bool IscallCenterCall = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdOutgoingCallInfo").Any();
                                    // callType is taken from the first remoteParty under a call in
                                    // eventData, and is empty when absent.
                                    string calltype = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "remoteParty").Descendants(xsiNamespace + "callType").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "remoteParty").Descendants(xsiNamespace + "callType").First().Value : string.Empty;
                                    string personality = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "personality").Any() ? eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "personality").First().Value : string.Empty;
                                    if (objBWUser != null)
                                    {
                                        // Subscription id Keep Track of Recived Subscribtion ids to avoid dispalying terminated events of other subscribtions
                                        SaveSubscriptionId(TargetId, eventXML);
                                        objBWUser.OutboundTotalCalls++;
                                        objBWUser.InboundandOutboundTotalCalls++;
                                        UpdateSingleCallDataCollection(TargetId, eventXML);
                                        // Group and Enterprise calls count as internal; every
                                        // other callType, including an empty one, counts as
                                        // external. Example: an event with no callType adds one to
                                        // OutboundExternalCalls.
                                        if (calltype.Equals(CallType.Group.ToString()) || calltype.Equals(CallType.Enterprise.ToString()))
                                        {
                                            objBWUser.OutboundInternalCalls++;
                                        }
                                        else
                                        {
                                            objBWUser.OutboundExternalCalls++;
                                        }
                                        // Calls without acdOutgoingCallInfo also update the NonCC_
                                        // internal or external split and the NonCC_ totals,
                                        // mirroring the user-level counters above.
                                        if (!IscallCenterCall)
                                        {
                                            if (calltype.Equals(CallType.Group.ToString()) || calltype.Equals(CallType.Enterprise.ToString()))
                                            {
                                                objBWUser.NonCC_OutboundInternalCalls++;
                                            }
                                            else
                                            {
                                                objBWUser.NonCC_OutboundExternalCalls++;
                                            }
                                            objBWUser.NonCC_OutboundTotalCalls++;
                                            objBWUser.NonCC_InboundandOutboundTotalCalls++;
                                        }
                                    }
                                    // For outbound queue calls, the queue id comes from
                                    // acdOutgoingCallInfo. Both the user's per-queue record and
                                    // the queue are looked up, and each is updated only if found.
                                    if (IscallCenterCall)
                                    {
                                        remoteParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdOutgoingCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                        if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                        {
                                            remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                        }
                                        CallCenter objCallCenter = null;
                                        OmniChannelUser objCallCenterUser = null;
                                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(remoteParty))
                                        {
                                            objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[remoteParty];
                                        }
                                        if (objBWUser.CallcenterStatsDictionary.ContainsKey(remoteParty))
                                        {
                                            objCallCenterUser = objBWUser.CallcenterStatsDictionary[remoteParty];
                                        }
                                        if (objCallCenterUser != null)
                                        {
                                            if (calltype.Equals(CallType.Group.ToString()) || calltype.Equals(CallType.Enterprise.ToString()))
                                            {
                                                objCallCenterUser.OutboundInternalCalls++;
                                            }
                                            else
                                            {
                                                objCallCenterUser.OutboundExternalCalls++;
                                            }
                                            objCallCenterUser.OutboundTotalCalls++;
                                            objCallCenterUser.InboundandOutboundTotalCalls++;
                                        }
                                        if (objCallCenter != null)
                                        {
                                            // The queue keeps its outbound count here.
                                            // UpdateCallcenterFileds later adds OutboundTotalCalls
                                            // to the rebuilt inbound total to form
                                            // InboundandOutboundTotalCalls.
                                            objCallCenter.OutboundTotalCalls++;
                                            objCallCenter.InboundandOutboundTotalCalls++;
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallOriginatedEvent", exp);
                            }
                            break;

                        #endregion xsi:CallOriginatedEvent
                        #region xsi:CallRedirectedEvent
                        // Records a redirect as a transfer. Queue membership is taken from
                        // acdCallInfo inside the calls list, and the call leaves the queue's
                        // active set.
                        case "xsi:CallRedirectedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    // This event keeps its call details under calls/call, unlike
                                    // the received and answered events, so acdCallInfo is searched
                                    // there.
                                    bool IscallCenterCall = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "calls").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "acdCallInfo").Any();
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // Subscription id Keep Track of Recived Subscribtion ids to avoid dispalying terminated events of other subscribtions
                                        SaveSubscriptionId(TargetId, eventXML);
                                        if (IscallCenterCall)
                                        {
                                            remoteParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "calls").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "acdCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                            if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                            {
                                                remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                            }
                                            //CallCenter/Queue Stats Processing
                                            if (objBWUser.CallcenterStatsDictionary.ContainsKey(remoteParty))
                                            {
                                                OmniChannelUser objCallCenterUser = objBWUser.CallcenterStatsDictionary[remoteParty];
                                                if (objCallCenterUser != null)
                                                {
                                                    // Both the per-queue record and the user total rise
                                                    // only when the user has a record for this queue. A
                                                    // queue call for a queue the user has no record of
                                                    // adds to neither transfer count.
                                                    objCallCenterUser.TransferredCalls++;
                                                    objBWUser.TransferredCalls++;
                                                }
                                            }
                                            CallCenter objCallCenter = null;
                                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(remoteParty))
                                            {
                                                objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[remoteParty];
                                            }
                                            if (objCallCenter != null)
                                            {
                                                // The redirect ends the call's active life at the
                                                // queue, so its id leaves ActiveCallsSet and the
                                                // active count is recomputed. An id not in the set
                                                // changes nothing. The id is the header callId, the
                                                // first callId under eventData.
                                                if (objCallCenter.ActiveCallsSet.Contains(callId))
                                                {
                                                    objCallCenter.ActiveCallsSet.Remove(callId);
                                                    objCallCenter.ActiveACDInboundCalls = objCallCenter.ActiveCallsSet.Count();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Direct calls raise both the non-queue and the
                                            // overall transfer counts.
                                            objBWUser.NonCC_TransferredCalls++;
                                            objBWUser.TransferredCalls++;
                                        }
                                        // Every call in the event's calls list is refreshed in
                                        // CallDictionary. Calls now Released, Detached or Idle are
                                        // removed, and the hook state is recomputed.
                                        UpdateMutileCallDataCollection(TargetId, eventXML);
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallRedirectedEvent", exp);
                            }
                            break;

                        #endregion xsi:CallRedirectedEvent
                        #region xsi:CallReleasedEvent
                        // Closes out a call for a known target user. It works out how long the
                        // call was connected and charges that to the queue, the user's per-queue
                        // record and the user. Unanswered calls count as missed or bounced. All
                        // recalculation helpers and the single-call update then run.
                        case "xsi:CallReleasedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // Subscription id Keep Track of Recived Subscribtion ids to avoid dispalying terminated events of other subscribtions
                                        SaveSubscriptionId(TargetId, eventXML);
                                        // acdCallInfo marks an inbound queue call and
                                        // acdOutgoingCallInfo an outbound one made for a queue.
                                        // When neither is present, only the user-level and NonCC_
                                        // figures below change.
                                        bool IscallCenterCall = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdCallInfo").Any();
                                        bool IscCCOutboundCall = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdOutgoingCallInfo").Any();
                                        // The times are kept as text and parsed later with
                                        // long.Parse, so they must be whole numbers. A missing
                                        // answerTime is what marks the call as unanswered in the
                                        // branches below.
                                        string RealseTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "releaseTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "releaseTime").First().Value : null;
                                        string AnswerTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "answerTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "answerTime").First().Value : null;
                                        string personality = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "personality").Any() ? eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "personality").First().Value : string.Empty;
                                        string releasingParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "releasingParty").Any() ? eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "releasingParty").First().Value : string.Empty;
                                        string calltype = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "remoteParty").Descendants(xsiNamespace + "callType").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "remoteParty").Descendants(xsiNamespace + "callType").First().Value : string.Empty;
                                        string detachedTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "detachedTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "detachedTime").First().Value : null;
                                        // When the call was detached rather than released,
                                        // detachedTime is used as the end of the call in place of
                                        // releaseTime, and the substitution is logged.
                                        if (detachedTime != null)
                                        {
                                            RealseTime = detachedTime;
                                            WallBoardApp.LogInfo(callId + "contains <xsi:detachedTime> so ignoring <xsi:releaseTime>");
                                        }
                                        // Durations below are release time minus answer time in
                                        // milliseconds, as the CSV formatting treats them.
                                        // Example: answerTime 1000000 and releaseTime 1095000 give
                                        // 95000, and a total of 95000 is written to the CSV as
                                        // 00:01:35.
                                        long totalDuration = 0;
                                        long OhterPartyDuration = 0;
                                        CallCenter objCallCenter = null;
                                        OmniChannelUser objCallCenterUser = null;
                                        // Both kinds of queue call resolve the queue id the same
                                        // way, only from a different element. The queue and the
                                        // user's per-queue record are looked up once here and
                                        // shared by the two branches that follow.
                                        if (IscallCenterCall || IscCCOutboundCall)
                                        {
                                            if (IscallCenterCall)
                                            {
                                                remoteParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                            }
                                            else
                                            {
                                                remoteParty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "acdOutgoingCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                            }
                                            if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                            {
                                                remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                            }
                                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(remoteParty))
                                            {
                                                objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[remoteParty];
                                            }
                                            if (objBWUser.CallcenterStatsDictionary.ContainsKey(remoteParty))
                                            {
                                                objCallCenterUser = objBWUser.CallcenterStatsDictionary[remoteParty];
                                            }
                                        }
                                        // Inbound queue statistics change only when both the queue
                                        // and the user's per-queue record are known. An answered
                                        // call leaves ActiveCallsSet and its duration is added; an
                                        // unanswered one is counted as missed.
                                        if (IscallCenterCall)
                                        {
                                            // Call Duration Processing
                                            if (objCallCenter != null && objCallCenterUser != null)
                                            {
                                                if (AnswerTime != null)
                                                {
                                                    if (objCallCenter.ActiveCallsSet.Contains(callId))
                                                    {
                                                        objCallCenter.ActiveCallsSet.Remove(callId);
                                                        objCallCenter.ActiveACDInboundCalls = objCallCenter.ActiveCallsSet.Count();
                                                    }
                                                    // If answerTime is present but neither releaseTime
                                                    // nor detachedTime is, long.Parse(null) throws. The
                                                    // case's catch logs it, and none of the later
                                                    // updates for this event run.
                                                    totalDuration = long.Parse(RealseTime) - long.Parse(AnswerTime);
                                                    // Each total grows only while its matching count is
                                                    // positive, and each average is that total over its
                                                    // count. The queue's inbound average uses its
                                                    // answered calls, the per-queue user average uses
                                                    // the user's answered calls for that queue, and the
                                                    // combined averages use the combined totals.
                                                    if (objCallCenter.InboundTotalCalls > 0)
                                                    {
                                                        objCallCenter.InboundTotalCallDuration += totalDuration;
                                                    }
                                                    if (objCallCenter.InboundAnsweredCalls > 0)
                                                    {
                                                        objCallCenterUser.InboundTotalCallDuration += totalDuration;
                                                        objCallCenter.InboundAverageCallDuration = objCallCenter.InboundTotalCallDuration / objCallCenter.InboundAnsweredCalls;
                                                        if (objCallCenterUser.InboundAnsweredCalls > 0)
                                                        {
                                                            objCallCenterUser.InboundAverageCallDuration = objCallCenterUser.InboundTotalCallDuration / (objCallCenterUser.InboundAnsweredCalls);
                                                        }
                                                    }
                                                    if (objCallCenterUser.InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objCallCenterUser.InboundandOutboundTotalCallDuration += totalDuration;
                                                        objCallCenterUser.InboundandOutboundAverageCallDuration = objCallCenterUser.InboundandOutboundTotalCallDuration / objCallCenterUser.InboundandOutboundTotalCalls;
                                                    }
                                                    if (objCallCenter.InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objCallCenter.InboundandOutboundTotalCallDuration += totalDuration;
                                                        objCallCenter.InboundandOutboundAverageCallDuration = objCallCenter.InboundandOutboundTotalCallDuration / objCallCenter.InboundandOutboundTotalCalls;
                                                    }

                                                }
                                                else
                                                {
                                                    // InboundMissedCalls on the per-queue record grows
                                                    // for every unanswered inbound queue call. A
                                                    // terminating one is also counted as bounced at the
                                                    // queue, the per-queue record and the user.
                                                    if (personality.Equals(Personality.Terminator.ToString()))
                                                    {
                                                        objCallCenter.InboundBouncedCalls++;
                                                        objCallCenterUser.BouncedCalls++;
                                                        objBWUser.BouncedCalls++;
                                                    }
                                                    objCallCenterUser.InboundMissedCalls++;
                                                }
                                            }
                                        }
                                        else if (IscCCOutboundCall)
                                        {
                                            // Outbound queue durations go to the outbound,
                                            // combined and internal or external totals of both the
                                            // per-queue record and the queue. The split uses the
                                            // same Group and Enterprise rule as at origination.
                                            if (objCallCenter != null && objCallCenterUser != null)
                                            {
                                                if (AnswerTime != null)
                                                {
                                                    OhterPartyDuration = long.Parse(RealseTime) - long.Parse(AnswerTime);
                                                    objCallCenterUser.OutboundTotalCallDuration += OhterPartyDuration;
                                                    objCallCenter.OutboundTotalCallDuration += OhterPartyDuration;
                                                    objCallCenterUser.InboundandOutboundTotalCallDuration += OhterPartyDuration;
                                                    objCallCenter.InboundandOutboundTotalCallDuration += OhterPartyDuration;
                                                    if (calltype.Equals(CallType.Group.ToString()) || calltype.Equals(CallType.Enterprise.ToString()))
                                                    {
                                                        objCallCenterUser.OutboundInternalCallDuration += OhterPartyDuration;
                                                        objCallCenter.OutboundInternalCallDuration += OhterPartyDuration;
                                                    }
                                                    else
                                                    {
                                                        objCallCenterUser.OutboundExternalCallDuration += OhterPartyDuration;
                                                        objCallCenter.OutboundExternalCallDuration += OhterPartyDuration;
                                                    }
                                                    // Averages are recomputed only where the divisor
                                                    // count is positive. These counts are raised by
                                                    // CallOriginatedEvent, so a release with no earlier
                                                    // origination leaves them unchanged.
                                                    if (objCallCenterUser.OutboundTotalCalls > 0)
                                                    {
                                                        objCallCenterUser.OutboundAverageCallDuration = objCallCenterUser.OutboundTotalCallDuration / objCallCenterUser.OutboundTotalCalls;
                                                    }
                                                    if (objCallCenter.OutboundTotalCalls > 0)
                                                    {
                                                        objCallCenter.OutboundAverageCallDuration = objCallCenter.OutboundTotalCallDuration / objCallCenter.OutboundTotalCalls;
                                                    }
                                                    if (objBWUser.OutboundTotalCalls > 0)
                                                    {
                                                        objBWUser.OutboundAverageCallDuration = objBWUser.OutboundTotalCallDuration / objBWUser.OutboundTotalCalls;
                                                    }
                                                    if (objCallCenterUser.InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objCallCenterUser.InboundandOutboundAverageCallDuration = objCallCenterUser.InboundandOutboundTotalCallDuration / objCallCenterUser.InboundandOutboundTotalCalls;
                                                    }
                                                    if (objCallCenter.InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objCallCenter.InboundandOutboundAverageCallDuration = objCallCenter.InboundandOutboundTotalCallDuration / objCallCenter.InboundandOutboundTotalCalls;
                                                    }
                                                }
                                            }
                                        }
                                        // Non Call Center User
                                        if (personality.Equals(Personality.Terminator.ToString()))
                                        {
                                            // User-level figures depend on personality alone. An
                                            // unanswered terminating call that has an end time is
                                            // a missed inbound call, and also a NonCC_ miss when
                                            // it is not a queue call. UpdateBwUser runs at once to
                                            // refresh the percentages.
                                            if (AnswerTime == null)
                                            {
                                                if (RealseTime != null)
                                                {
                                                    objBWUser.InboundMissedCalls++;
                                                    UpdateBwUser(objBWUser);
                                                    if (!IscallCenterCall && !IscCCOutboundCall)
                                                    {
                                                        objBWUser.NonCC_InboundMissedCalls++;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // An answered terminating call adds its duration to
                                                // the combined total and, for direct calls, to the
                                                // NonCC_ inbound and combined totals. Each total
                                                // grows only while its matching count is positive.
                                                totalDuration = long.Parse(RealseTime) - long.Parse(AnswerTime);
                                                if (objBWUser.InboundandOutboundTotalCalls > 0)
                                                {
                                                    objBWUser.InboundandOutboundTotalCallDuration += totalDuration;
                                                }
                                                if (!IscallCenterCall && !IscCCOutboundCall)
                                                {
                                                    if (objBWUser.NonCC_InboundTotalCalls > 0)
                                                    {
                                                        objBWUser.NonCC_InboundTotalCallDuration += totalDuration;
                                                    }
                                                    if (objBWUser.NonCC_InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objBWUser.NonCC_InboundandOutboundTotalCallDuration += totalDuration;
                                                    }
                                                }
                                                // InboundTotalCallDuration and the inbound averages
                                                // change only once the user has an answered call.
                                                // Example: a 95000 ms call on top of 300000 ms with
                                                // 4 answered calls gives 395000 / 4 = 98750.
                                                if (objBWUser.InboundAnsweredCalls > 0)
                                                {
                                                    objBWUser.InboundTotalCallDuration += totalDuration;
                                                    objBWUser.InboundAverageCallDuration = objBWUser.InboundTotalCallDuration / objBWUser.InboundAnsweredCalls;
                                                    if (!IscallCenterCall && !IscCCOutboundCall)
                                                    {
                                                        if (objBWUser.NonCC_InboundAnsweredCalls > 0)
                                                        {
                                                            objBWUser.NonCC_InboundAverageCallDuration = objBWUser.NonCC_InboundTotalCallDuration / objBWUser.NonCC_InboundAnsweredCalls;
                                                        }
                                                    }
                                                }
                                            }
                                            // The combined averages are refreshed for every
                                            // terminating call that reaches this point, answered
                                            // or not, using whatever totals the branches above
                                            // left.
                                            if (objBWUser.InboundandOutboundTotalCalls > 0)
                                            {
                                                objBWUser.InboundandOutboundAverageCallDuration = objBWUser.InboundandOutboundTotalCallDuration / objBWUser.InboundandOutboundTotalCalls;
                                                if (!IscallCenterCall && !IscCCOutboundCall)
                                                {
                                                    if (objBWUser.NonCC_InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objBWUser.NonCC_InboundandOutboundAverageCallDuration = objBWUser.NonCC_InboundandOutboundTotalCallDuration / objBWUser.NonCC_InboundandOutboundTotalCalls;
                                                    }
                                                }
                                            }
                                        }
                                        else if (personality.Equals(Personality.Originator.ToString()))
                                        {
                                            // An answered originating call adds its duration to
                                            // the combined and outbound totals and to the internal
                                            // or external split chosen by callType. Unanswered
                                            // outgoing calls change no durations, and only the
                                            // combined averages below are refreshed.
                                            if (AnswerTime != null)
                                            {
                                                totalDuration = long.Parse(RealseTime) - long.Parse(AnswerTime);
                                                if (objBWUser.InboundandOutboundTotalCalls > 0)
                                                {
                                                    objBWUser.InboundandOutboundTotalCallDuration += totalDuration;
                                                }
                                                if (!IscallCenterCall && !IscCCOutboundCall)
                                                {
                                                    if (objBWUser.NonCC_OutboundTotalCalls > 0)
                                                    {
                                                        objBWUser.NonCC_OutboundTotalCallDuration += totalDuration;
                                                    }
                                                    if (objBWUser.NonCC_InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objBWUser.NonCC_InboundandOutboundTotalCallDuration += totalDuration;
                                                    }
                                                    if (calltype.Equals(CallType.Group.ToString()) || calltype.Equals(CallType.Enterprise.ToString()))
                                                    {
                                                        objBWUser.NonCC_OutboundInternalCallDuration += totalDuration;
                                                    }
                                                    else
                                                    {
                                                        objBWUser.NonCC_OutboundExternalCallDuration += totalDuration;
                                                    }
                                                }
                                                // The outbound total and its split are fed only once
                                                // OutboundTotalCalls is positive, which
                                                // CallOriginatedEvent provides. The average is the
                                                // outbound total over the outbound count.
                                                if (objBWUser.OutboundTotalCalls > 0)
                                                {
                                                    objBWUser.OutboundTotalCallDuration += totalDuration;
                                                    if (calltype.Equals(CallType.Group.ToString()) || calltype.Equals(CallType.Enterprise.ToString()))
                                                    {
                                                        objBWUser.OutboundInternalCallDuration += totalDuration;
                                                    }
                                                    else
                                                    {
                                                        objBWUser.OutboundExternalCallDuration += totalDuration;
                                                    }
                                                    objBWUser.OutboundAverageCallDuration = objBWUser.OutboundTotalCallDuration / objBWUser.OutboundTotalCalls;
                                                    if (!IscallCenterCall && !IscCCOutboundCall)
                                                    {
                                                        if (objBWUser.NonCC_OutboundTotalCalls > 0)
                                                        {
                                                            objBWUser.NonCC_OutboundAverageCallDuration = objBWUser.NonCC_OutboundTotalCallDuration / objBWUser.NonCC_OutboundTotalCalls;
                                                        }

                                                    }
                                                }
                                            }
                                            if (objBWUser.InboundandOutboundTotalCalls > 0)
                                            {
                                                objBWUser.InboundandOutboundAverageCallDuration = objBWUser.InboundandOutboundTotalCallDuration / objBWUser.InboundandOutboundTotalCalls;
                                                if (!IscallCenterCall && !IscCCOutboundCall)
                                                {
                                                    if (objBWUser.NonCC_InboundandOutboundTotalCalls > 0)
                                                    {
                                                        objBWUser.NonCC_InboundandOutboundAverageCallDuration = objBWUser.NonCC_InboundandOutboundTotalCallDuration / objBWUser.NonCC_InboundandOutboundTotalCalls;
                                                    }
                                                }
                                            }
                                        }
                                        // These helpers run in this order for every known user
                                        // reaching this point, whichever branch was taken.
                                        // UpdateCallcenterUser skips a null record, and
                                        // UpdateNonCallCenterUser and UpdateBwUser rebuild totals
                                        // and percentages. The single-call update drops the call
                                        // from CallDictionary when its state is Released, Detached
                                        // or Idle, and resets the hook state and idle clocks.
                                        UpdateCallcenterUser(objCallCenterUser);
                                        UpdateNonCallCenterUser(objBWUser);
                                        UpdateBwUser(objBWUser);
                                        UpdateSingleCallDataCollection(TargetId, eventXML);
                                    }

                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallReleasedEvent", exp);
                            }
                            break;
                        #endregion xsi:CallReleasedEvent
                        #region xsi:CallUpdatedEvent
                        // Refreshes the stored call for the target from the event's call element
                        // and records the subscription id. No counters change.
                        case "xsi:CallUpdatedEvent":
                            try
                            {
                                UpdateSingleCallDataCollection(TargetId, eventXML);
                                SaveSubscriptionId(TargetId, eventXML);
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallUpdatedEvent", exp);
                            }
                            break;
                        #endregion xsi:CallUpdatedEvent
                        #region xsi:HookStatusEvent
                        // Sets the target user's hook state straight from the hookStatus text.
                        // Off-Hook shows Call and starts the hook timer now; any other text,
                        // including an absent element, clears it. Later call events overwrite
                        // HookState through SetHookState.
                        case "xsi:HookStatusEvent":
                            try
                            {
                                string hookStatus = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "hookStatus").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "hookStatus").First().Value : string.Empty;
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // The comparison is exact and case-sensitive, so only the
                                        // text Off-Hook counts as off the hook.
                                        if (hookStatus.Equals("Off-Hook"))
                                        {
                                            objBWUser.HookState = "Call";
                                            objBWUser.HookStateStartTime = DateTime.Now;
                                        }
                                        else
                                        {
                                            objBWUser.HookState = string.Empty;
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:HookStatusEvent", exp);
                            }
                            break;
                        #endregion xsi:HookStatusEvent
                        #region xsi:CallCenterMonitoringEvent
                        // Applies a queue's monitoring snapshot to a known call center target. It
                        // copies the queue count, average handling time and average speed of
                        // answer, and uses the longest wait time to keep CallsInQueueDictionary
                        // aligned with the oldest waiting call.
                        case "xsi:CallCenterMonitoringEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    // remoteParty is the first targetId again, normalised as in
                                    // the header, so it resolves to the same queue as TargetId.
                                    remoteParty = eventXML.Descendants(xsiNamespace + "targetId").First().Value;
                                    if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                    {
                                        remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(remoteParty))
                                    {
                                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[remoteParty];
                                        // Each statistic is read from the value child of its
                                        // element. First() throws when one is absent, and the
                                        // case's catch logs that before the queue changes.
                                        // numCallsInQueue is parsed as an int and the two averages
                                        // as doubles in the current culture.
                                        string longestWaitTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "monitoringStatus").Descendants(xsiNamespace + "longestWaitTime").Descendants(xsiNamespace + "value").First().Value;
                                        string AverageHandlingTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "monitoringStatus").Descendants(xsiNamespace + "averageHandlingTime").Descendants(xsiNamespace + "value").First().Value;
                                        string numCallsInQueue = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "monitoringStatus").Descendants(xsiNamespace + "numCallsInQueue").Descendants(xsiNamespace + "value").First().Value;
                                        string AverageSpeedOfAnswer = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "monitoringStatus").Descendants(xsiNamespace + "averageSpeedOfAnswer").Descendants(xsiNamespace + "value").First().Value;
                                        string numAgentsStaffed = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "monitoringStatus").Descendants(xsiNamespace + "numAgentsStaffed").First().Value;
                                        if (objCallCenter != null)
                                        {
                                            objCallCenter.InboundQueuedCalls = int.Parse(numCallsInQueue);
                                            double handleTime = double.Parse(AverageHandlingTime);
                                            double speedOfAnswer = double.Parse(AverageSpeedOfAnswer);
                                            // With IsIgnoreCurrentHandleTime set, a new average
                                            // handling time is stored only when the seconds
                                            // component of the span is above zero. That component
                                            // runs 0 to 59: 1500 ms gives 1 and is stored, 400 ms
                                            // gives 0 and keeps the old value, and 60000 ms also
                                            // gives 0.
                                            if (WallBoardApp.Instance.ObjSettings.IsIgnoreCurrentHandleTime)
                                            {
                                                if (TimeSpan.FromMilliseconds(handleTime).Seconds > 0)
                                                {
                                                    objCallCenter.AverageHandleTime = handleTime;
                                                }
                                            }
                                            else
                                            {
                                                objCallCenter.AverageHandleTime = handleTime;
                                            }
                                            // The speed of answer setting works the same way on
                                            // averageSpeedOfAnswer. Without the setting, the
                                            // reported value is stored as is.
                                            if (WallBoardApp.Instance.ObjSettings.IsIgnoreCurrentSpeedofAnswer)
                                            {
                                                if (TimeSpan.FromMilliseconds(speedOfAnswer).Seconds > 0)
                                                {
                                                    objCallCenter.AverageSpeedofAnswer = speedOfAnswer;
                                                }
                                            }
                                            else
                                            {
                                                objCallCenter.AverageSpeedofAnswer = double.Parse(AverageSpeedOfAnswer);
                                            }

                                            // While calls are queued, the longest wait becomes the
                                            // start time of the oldest waiting call, and
                                            // EditTimeCollection drops tracked entries that began
                                            // before it. An empty queue clears the tracking
                                            // dictionary instead.
                                            if (objCallCenter.InboundQueuedCalls > 0)
                                            {
                                                long durationInQueue = GetStartTime(longestWaitTime);
                                                if (durationInQueue > 0)
                                                {
                                                    EditTimeCollection(objCallCenter, durationInQueue);
                                                }
                                            }
                                            else
                                            {
                                                objCallCenter.CallsInQueueDictionary.Clear();
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:CallCenterMonitoringEvent", exp);
                            }
                            break;
                        #endregion xsi:CallCenterMonitoringEvent
                        #region xsi:ACDCallAddedEvent
                        // Registers a call joining a known queue. It raises the queued, inbound
                        // and combined counts, records when the call was added in
                        // CallsInQueueDictionary, and creates the AverageWaitTimeCall that
                        // ACDCallAnsweredByAgentEvent later reads to measure the wait.
                        case "xsi:ACDCallAddedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    string AddTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "addTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "addTime").First().Value : null;
                                    if (objCallCenter != null)
                                    {
                                        // InboundQueuedCalls grows before addTime is parsed. An
                                        // event without addTime therefore still raises the queued
                                        // count, then long.Parse(null) throws before the
                                        // dictionaries and totals change.
                                        objCallCenter.InboundQueuedCalls++;
                                        // Clears the cached time zone data before the timestamp is
                                        // built.
                                        TimeZoneInfo.ClearCachedData();
                                        // addTime is milliseconds since the Unix epoch. The
                                        // epoch's ticks plus addTime times 10000 ticks per
                                        // millisecond give the UTC moment; for example, addTime
                                        // 1500 becomes 15000000 ticks after the epoch. The result
                                        // is comparable with DateTime.UtcNow.Ticks as used by
                                        // GetStartTime.
                                        long t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
                                        DateTime timestamp = new DateTime(t + ((long.Parse(AddTime)) * TimeSpan.TicksPerMillisecond));
                                        long queuedAtTicks = timestamp.Ticks;
                                        // Keyed by call id, so the answered, abandoned, overflowed
                                        // and other queue-exit events can remove the same entry.
                                        objCallCenter.CallsInQueueDictionary.Add(callId, queuedAtTicks);
                                        objCallCenter.InboundTotalCalls++;
                                        objCallCenter.InboundandOutboundTotalCalls++;
                                        // The combined count was raised on the previous line, so
                                        // the divisor here is positive.
                                        objCallCenter.InboundandOutboundAverageCallDuration = objCallCenter.InboundandOutboundTotalCallDuration / objCallCenter.InboundandOutboundTotalCalls;
                                        // The wait record keeps the queue-entry ticks under the
                                        // same call id. It is removed again when an agent answers.
                                        AverageWaitTimeCall objAverageWaitTimeCall = new AverageWaitTimeCall(queuedAtTicks);
                                        objCallCenter.AverageWaitCallsDictionary.Add(callId, objAverageWaitTimeCall);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallAddedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallAddedEvent
                        #region xsi:ACDCallAnsweredByAgentEvent
                        // Moves a call from queued to answered at a known queue. It measures the
                        // queue time from addTime and removeTime for service-level counting and
                        // adds the waiting seconds to the running wait average. It then removes
                        // the call from the tracking dictionaries and rebuilds the queue's totals
                        // and percentages.
                        case "xsi:ACDCallAnsweredByAgentEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    string startTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "addTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "addTime").First().Value : null;
                                    string endTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "removeTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "removeTime").First().Value : null;
                                    // Both times are epoch milliseconds, and the difference
                                    // becomes whole seconds by integer division. Example: addTime
                                    // 1000000 and removeTime 1012345 give 12345 ms, then 12
                                    // seconds for IncrementCallAnswered. If either time is
                                    // missing, long.Parse throws before the queue is touched.
                                    long duration = (long.Parse(endTime)) - (long.Parse(startTime));
                                    int timeDIfferenceInSeconds = (int)(duration / 1000);
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        AverageWaitTimeCall objAverageWaitTimeCall = null;
                                        // Only calls registered by ACDCallAddedEvent have a wait
                                        // record. A call answered without one still changes the
                                        // counts below, but not the wait average.
                                        if (objCallCenter.AverageWaitCallsDictionary.ContainsKey(callId))
                                        {
                                            objAverageWaitTimeCall = objCallCenter.AverageWaitCallsDictionary[callId];
                                            // The stored wait record gives the waiting seconds
                                            // measured against the current UTC time. Those seconds
                                            // are added to the running totals behind the average.
                                            int calltotalSecondsWaiting = objAverageWaitTimeCall.GetTotalSecondsWaiting(DateTime.UtcNow);
                                            objCallCenter.TotalCallsForAverageTime++;
                                            objCallCenter.TotalSecondsForAverageTime = objCallCenter.TotalSecondsForAverageTime + calltotalSecondsWaiting;
                                            if (objCallCenter.TotalCallsForAverageTime > 0)
                                            {
                                                // The average is computed in seconds as a double and
                                                // stored in milliseconds. Example: 90 total seconds
                                                // over 4 calls is 22.5 seconds, stored as 22500. The
                                                // record is removed only here, after it has been
                                                // counted.
                                                double averageSeconds = (double)objCallCenter.TotalSecondsForAverageTime / (double)objCallCenter.TotalCallsForAverageTime;
                                                objCallCenter.InboundAverageWaitTime = TimeSpan.FromSeconds(averageSeconds).TotalMilliseconds;
                                                objCallCenter.AverageWaitCallsDictionary.Remove(callId);
                                            }
                                        }
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        // One fewer call waits and one more is answered.
                                        // InboundAverageCallDuration is refreshed over the new
                                        // answered count using the duration total gathered so far.
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundAnsweredCalls++;
                                        if (objCallCenter.InboundAnsweredCalls > 0)
                                        {
                                            objCallCenter.InboundAverageCallDuration = objCallCenter.InboundTotalCallDuration / objCallCenter.InboundAnsweredCalls;
                                        }
                                        // The whole-second queue time goes to the service level
                                        // tracker. UpdateCallcenterFileds then recomputes
                                        // InboundMissedCalls, InboundTotalCalls and
                                        // InboundandOutboundTotalCalls from the component counters
                                        // and refreshes the percentages.
                                        objCallCenter.objSettingsServiceLevel.IncrementCallAnswered(timeDIfferenceInSeconds);
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallAnsweredByAgentEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallAnsweredByAgentEvent
                        #region xsi:ACDCallAbandonedEvent
                        // Records a caller who left a known queue before an answer. The first
                        // addTime and removeTime under eventData are parsed as doubles, and their
                        // difference in milliseconds is added to TotalAbandonedTime.
                        case "xsi:ACDCallAbandonedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    string addTime = eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "addTime").First().Value;
                                    string removeTime = eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "removeTime").First().Value;
                                    double startTime = double.Parse(addTime);
                                    double endTime = double.Parse(removeTime);
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundAbandonedCalls++;
                                        objCallCenter.InboundMissedCalls++;
                                        objCallCenter.objSettingsServiceLevel.incrementTotalCalls(null);
                                        // AverageAbandonedTime is the total abandoned time over
                                        // the abandoned count. Example: waits of 20000 and 40000
                                        // give 60000 / 2 = 30000, written to the CSV as 00:00:30.
                                        objCallCenter.TotalAbandonedTime += (endTime - startTime);
                                        if (objCallCenter.InboundAbandonedCalls > 0)
                                        {
                                            objCallCenter.AverageAbandonedTime = objCallCenter.TotalAbandonedTime / objCallCenter.InboundAbandonedCalls;
                                        }
                                        // The missed count raised above is replaced here by the
                                        // sum of the exit counters, one of which is
                                        // InboundAbandonedCalls.
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallAbandonedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallAbandonedEvent
                        #region xsi:ACDNightPolicyAppliedEvent-xsi:ACDHolidayPolicyAppliedEvent
                        // Night and holiday policies take the call out of the queue. It leaves
                        // CallsInQueueDictionary and the queued count, the inbound, missed and
                        // combined counts grow, and then the queue is recalculated.
                        case "xsi:ACDNightPolicyAppliedEvent":
                        case "xsi:ACDHolidayPolicyAppliedEvent":
                            //Holiday Services - This policy is triggered when holiday service is active.This event will be received each time a CallCenter handles a call while in holiday status, even if the same/other call was triggered at a previous incoming call.
                            //Night Services - This policy is triggered when night service is active. This event will be received each time a CallCenter handles a call while in night status, even if the same/other call was triggered at a previous incoming call.
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundTotalCalls++;
                                        objCallCenter.InboundMissedCalls++;
                                        objCallCenter.InboundandOutboundTotalCalls++;
                                        // The combined count was raised on the previous line, so
                                        // the divisor is positive.
                                        objCallCenter.InboundandOutboundAverageCallDuration = objCallCenter.InboundandOutboundTotalCallDuration / objCallCenter.InboundandOutboundTotalCalls;
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDNightPolicyAppliedEvent-ACDHolidayPolicyAppliedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDNightPolicyAppliedEvent-xsi:ACDHolidayPolicyAppliedEvent
                        #region xsi:ACDCallOverflowedEvent
                        // Records a call overflowing out of a known queue and splits the count by
                        // reason. size and time each have their own counter; any other reason is
                        // only logged, but still adds to the overall overflowed figure.
                        case "xsi:ACDCallOverflowedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    // The first overflowReason under the first eventData. First()
                                    // throws when it is absent, and the catch logs that before the
                                    // queue changes.
                                    string overflowReason = eventXML.Descendants(xsiNamespace + "eventData").First().Descendants(xsiNamespace + "overflowReason").First().Value;
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        if (overflowReason.Equals("size"))
                                        {
                                            objCallCenter.InboundOverflowedCallsSize++;
                                        }
                                        else if (overflowReason.Equals("time"))
                                        {
                                            objCallCenter.InboundOverflowedCallsTime++;
                                        }
                                        else
                                        {
                                            WallBoardApp.LogInfo("CallOverflowedEvent-OverflowReason unexpected");
                                        }
                                        // InboundOverflowedCalls counts every overflow, but
                                        // UpdateCallcenterFileds builds missed calls from the size
                                        // and time counters only. An overflow with another reason
                                        // is therefore not part of the recomputed missed count.
                                        objCallCenter.InboundOverflowedCalls++;
                                        objCallCenter.InboundMissedCalls++;
                                        objCallCenter.InboundTotalCalls++;
                                        // Overflowed, abandoned and transferred calls are reported
                                        // to the service level tracker through
                                        // incrementTotalCalls(null), whereas answered calls use
                                        // IncrementCallAnswered with their queue time.
                                        objCallCenter.objSettingsServiceLevel.incrementTotalCalls(null);
                                        objCallCenter.InboundandOutboundTotalCalls++;
                                        objCallCenter.InboundandOutboundAverageCallDuration = objCallCenter.InboundandOutboundTotalCallDuration / objCallCenter.InboundandOutboundTotalCalls;
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallOverflowedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallOverflowedEvent
                        #region xsi:ACDCallReleasedEvent
                        // The release of a queue call is handled by ProceesACDMissedCall, which
                        // raises the missed count and recalculates the queue.
                        case "xsi:ACDCallReleasedEvent":
                            try
                            {
                                ProceesACDMissedCall(TargetId, eventXML);
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallReleasedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallReleasedEvent
                        #region xsi:ACDCallEscapedEvent
                        // An escaped call leaves the queue like the other exits and adds to
                        // InboundEscapedCalls, one of the components of the recomputed missed
                        // count.
                        case "xsi:ACDCallEscapedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundEscapedCalls++;
                                        objCallCenter.InboundMissedCalls++;
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallEscapedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallEscapedEvent
                        #region  xsi:ACDCallStrandedEvent
                        // A stranded call leaves the queue and adds to InboundStrandedCalls,
                        // another component of the recomputed missed count.
                        case "xsi:ACDCallStrandedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundMissedCalls++;
                                        objCallCenter.InboundStrandedCalls++;
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallStrandedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallStrandedEvent
                        #region xsi:ACDCallTransferredEvent
                        // A call transferred out of the queue leaves the queued tracking, counts
                        // as transferred, and is reported to the service level tracker through
                        // incrementTotalCalls(null).
                        case "xsi:ACDCallTransferredEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundMissedCalls++;
                                        objCallCenter.InboundTransferredCalls++;
                                        objCallCenter.objSettingsServiceLevel.incrementTotalCalls(null);
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallTransferredEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallTransferredEvent
                        #region xsi:ACDSubscriptionEvent
                        // A queue subscription confirmation only records the subscription id.
                        case "xsi:ACDSubscriptionEvent":
                            try
                            {
                                SaveSubscriptionId(TargetId, eventXML);
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDSubscriptionEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDSubscriptionEvent
                        #region xsi:ACDForcedForwardingEvent
                        // Stores the queue's forced forwarding flag and recomputes the displayed
                        // status. bool.Parse accepts true or false in any letter case and throws
                        // on other text, which the case's catch logs.
                        case "xsi:ACDForcedForwardingEvent":
                            try
                            {
                                // The flag is set from the text of the active element. A missing
                                // element reads as false.
                                bool forcedForwarding = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "active").Any() ? bool.Parse(eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "active").First().Value) : false;
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    objCallCenter.ForcedForwarding = forcedForwarding;
                                    SaveSubscriptionId(TargetId, eventXML);
                                    SetCallCenterStatus(objCallCenter);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDForcedForwardingEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDForcedForwardingEvent
                        #region xsi:ACDNightServiceEvent
                        // Night service works like forced forwarding: NightService is stored
                        // first, then SetCallCenterStatus picks the status.
                        case "xsi:ACDNightServiceEvent":
                            try
                            {
                                bool nightService = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "active").Any() ? bool.Parse(eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "active").First().Value) : false;
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    objCallCenter.NightService = nightService;
                                    SaveSubscriptionId(TargetId, eventXML);
                                    SetCallCenterStatus(objCallCenter);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDNightServiceEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDNightServiceEvent
                        #region xsi:ACDConfigurationSubscriptionEvent
                        // The configuration snapshot sets both flags at once. Each flag is false
                        // when its element is absent and otherwise comes from the active child
                        // inside it, so a single event is enough to compute the status.
                        case "xsi:ACDConfigurationSubscriptionEvent":
                            try
                            {
                                bool forcedForwarding = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "forcedForwarding").Any() ? bool.Parse(eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "forcedForwarding").Descendants(xsiNamespace + "active").First().Value) : false;
                                bool nightService = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "nightService").Any() ? bool.Parse(eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "nightService").Descendants(xsiNamespace + "active").First().Value) : false;
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    objCallCenter.ForcedForwarding = forcedForwarding;
                                    objCallCenter.NightService = nightService;
                                    SaveSubscriptionId(TargetId, eventXML);
                                    SetCallCenterStatus(objCallCenter);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDConfigurationSubscriptionEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDConfigurationSubscriptionEvent
                        #region ACDAgentJoinUpdateEvent
                        // Updates one agent's joined state for one queue. The queue id comes from
                        // joinInfo's acdUserId with no domain handling. Only a known queue and a
                        // known agent that already has a join entry for that queue are changed.
                        case "xsi:ACDAgentJoinUpdateEvent":
                            try
                            {
                                string StaffedQueueId = string.Empty;
                                bool joinstate = false;
                                StaffedQueueId = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "ccAgentJoinUpdateData").Descendants(xsiNamespace + "joinInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                // joinstate is true when joinInfo contains a joined element at
                                // all, whatever its text, and false otherwise.
                                joinstate = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "ccAgentJoinUpdateData").Descendants(xsiNamespace + "joinInfo").Descendants(xsiNamespace + "joined").Any() ? true : false;
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(StaffedQueueId))
                                {
                                    CallCenter objcallcenter = WallBoardApp.Instance.BWCallCenterDictionary[StaffedQueueId];
                                    if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                    {
                                        BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                        // Join entries are created by AgentSubscriptionEvent; this
                                        // event only overwrites an existing entry. An update for a
                                        // queue the agent was never listed under is ignored.
                                        if (objBWUser.AgentJoinedStatedictionary.ContainsKey(objcallcenter.LoginId))
                                        {
                                            objBWUser.AgentJoinedStatedictionary[objcallcenter.LoginId] = joinstate;
                                            #region Set User Online or Offline
                                            if (objBWUser != null)
                                            {
                                                // Online rule shared by the agent events: a contact
                                                // center agent's IsOnline is left as it is while
                                                // IsOnlineInContactCenter is set. Otherwise the
                                                // agent is offline exactly when ACDState is
                                                // Sign-Out.
                                                if (objBWUser.IsContactcenterAgent && WallBoardApp.Instance.IsOnlineInContactCenter)
                                                {

                                                }
                                                else
                                                {
                                                    if (objBWUser.ACDState == "Sign-Out")
                                                    {
                                                        objBWUser.IsOnline = false;
                                                    }
                                                    else
                                                    {
                                                        objBWUser.IsOnline = true;
                                                    }
                                                    WallBoardApp.LogAgents("ACDAgentJoinUpdateEvent Recived for AgentId : " + objBWUser.LoginID + " -- Current ACDState: " + objBWUser.ACDState + " -- Set IsOnline: " + objBWUser.IsOnline);
                                                }
                                                WallBoardApp.LogAgents("ACDAgentJoinUpdateEvent Recived for QueueId : " + objcallcenter.LoginId + " -- AgentId: " + objBWUser.LoginID + " -- joinstate: " + joinstate + " -- IsOnline: " + objBWUser.IsOnline);
                                                // The queue's staffed ratio is recalculated after
                                                // its join flag and online status change.
                                                WallBoardApp.Instance.CalculateStaffedRatio(objcallcenter.LoginId);
                                            }
                                            #endregion
                                        }
                                    }
                                }
                                // The subscription id is saved even when the queue or agent was
                                // not found, as long as reading the event did not throw.
                                SaveSubscriptionId(TargetId, eventXML);
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDAgentJoinUpdateEvent", exp);
                            }
                            break;
                        #endregion ACDAgentJoinUpdateEvent 
                        #region xsi:AgentSubscriptionEvent
                        // Takes the agent's full state at subscription time: the current ACD
                        // state, its start time, and the queues with the agent's joined flag for
                        // each. This creates the AgentJoinedStatedictionary entries that the later
                        // join updates rely on.
                        case "xsi:AgentSubscriptionEvent":
                            try
                            {
                                // The state and its timestamp are required. First() throws when
                                // stateInfo lacks either, so the whole event is logged and
                                // skipped.
                                string AgentState = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "stateInfo").Descendants(xsiNamespace + "state").First().Value;//AgentState
                                long timeinMilliSeconds = long.Parse(eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "stateInfo").Descendants(xsiNamespace + "stateTimestamp").Descendants(xsiNamespace + "value").First().Value);
                                // ToList takes the join infos once, so they can be walked after
                                // the user has been updated.
                                IEnumerable<XElement> JoinStateInfoList = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "joinData").Descendants(xsiNamespace + "joinInfos").Descendants(xsiNamespace + "joinInfo").ToList();
                                string StaffedQueueId = string.Empty;
                                string queueAgentId = string.Empty;
                                bool joinstate = false;
                                //unavailableCode
                                if (AgentState.Equals(AgentStates.Unavailable.ToString()))
                                {
                                    // For an Unavailable agent, the description of the
                                    // unavailableCode is appended in brackets. Example: a code
                                    // described as Meeting turns the state into Unavailable
                                    // (Meeting); a code with no description leaves the plain
                                    // state. A failure here is logged on its own, so the rest of
                                    // the event still runs.
                                    try
                                    {
                                        string unavailablecode = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "stateInfo").Descendants(xsiNamespace + "unavailableCode").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "stateInfo").Descendants(xsiNamespace + "unavailableCode").First().Value : string.Empty;
                                        string unavailableCodeDescription = GetUnavailableCode(unavailablecode);
                                        if (unavailableCodeDescription != string.Empty)
                                        {
                                            AgentState = AgentState + " (" + unavailableCodeDescription + ")";
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        WallBoardApp.LogException("EventListener", "AgentSubscriptionEvent-readUnavailablecode", exp);
                                    }
                                }

                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        // The first agent subscription starts the idle clocks for
                                        // users subscribed as call center agents. It is the
                                        // counterpart of the CallSubscriptionEvent case, which
                                        // starts them for all other users.
                                        if (!objBWUser.IsAgentStateSubscriptionSuccess)
                                        {
                                            objBWUser.IsAgentStateSubscriptionSuccess = true;
                                            if (objBWUser.SubscribeCallcenterAgent)
                                            {
                                                objBWUser.OutboundIdleStartTime = DateTime.Now;
                                                objBWUser.InboundIdleStartTime = DateTime.Now;
                                            }
                                        }
                                        // Previous and current state are set equal, so the
                                        // subscription gives a fresh baseline. AgentStateEvent
                                        // later moves the current state into PreviousACDState
                                        // before replacing it.
                                        objBWUser.ACDState = AgentState;
                                        objBWUser.PreviousACDState = AgentState;
                                        // stateTimestamp is in epoch milliseconds and is converted
                                        // to ticks as in ACDCallAddedEvent. The DateTime built
                                        // this way has Kind Unspecified but holds the UTC moment.
                                        long t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
                                        objBWUser.ACDStateStartTime = new DateTime(t + ((timeinMilliSeconds) * TimeSpan.TicksPerMillisecond));
                                        #region Set User Online or Offline
                                        if (objBWUser != null)
                                        {
                                            if (objBWUser.IsContactcenterAgent && WallBoardApp.Instance.IsOnlineInContactCenter)
                                            {

                                            }
                                            else
                                            {
                                                if (objBWUser.ACDState == "Sign-Out")
                                                {
                                                    objBWUser.IsOnline = false;
                                                }
                                                else
                                                {
                                                    objBWUser.IsOnline = true;
                                                }
                                                WallBoardApp.LogAgents("AgentSubscriptionEvent Recived for AgentId : " + objBWUser.LoginID + " -- Current ACDState: " + objBWUser.ACDState + " -- Set IsOnline: " + objBWUser.IsOnline);
                                            }
                                        }
                                        #endregion
                                    }
                                }
                                SaveSubscriptionId(TargetId, eventXML);
                                // Each joinInfo names a queue by acdUserId. A known queue gets the
                                // agent's join flag added or overwritten and its staffed ratio
                                // recalculated. The temporaries are reset at the end of each pass.
                                foreach (XElement xelement in JoinStateInfoList)
                                {
                                    queueAgentId = xelement.Descendants(xsiNamespace + "acdUserId").First().Value;
                                    joinstate = xelement.Descendants(xsiNamespace + "joined").Any() ? true : false;
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queueAgentId))
                                    {
                                        CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[queueAgentId];
                                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                        {
                                            BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                            if (!objBWUser.AgentJoinedStatedictionary.ContainsKey(objCallCenter.LoginId))
                                            {
                                                objBWUser.AgentJoinedStatedictionary.Add(objCallCenter.LoginId, joinstate);
                                            }
                                            else if (objBWUser.AgentJoinedStatedictionary.ContainsKey(objCallCenter.LoginId))
                                            {
                                                objBWUser.AgentJoinedStatedictionary[objCallCenter.LoginId] = joinstate;
                                            }
                                            WallBoardApp.LogAgents("AgentSubscriptionEvent Recived QueueId : " + objCallCenter.LoginId + "-- AgentId: " + objBWUser.LoginID + "-- joinstate: " + joinstate + "-- IsOnline: " + objBWUser.IsOnline);
                                            WallBoardApp.Instance.CalculateStaffedRatio(objCallCenter.LoginId);
                                        }
                                    }
                                    queueAgentId = string.Empty;
                                    joinstate = false;
                                }

                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:AgentSubscriptionEvent", exp);
                            }
                            break;
                        #endregion xsi:AgentSubscriptionEvent
                        #region xsi:AgentStateEvent
                        // Applies a change of ACD state for a known user. The unavailable code is
                        // appended as in the subscription case, the old state is kept as
                        // PreviousACDState, and the timestamp becomes ACDStateStartTime. Online
                        // status and staffed ratios are then refreshed.
                        case "xsi:AgentStateEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    string AgentState = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "agentStateInfo").Descendants(xsiNamespace + "state").First().Value;//AgentState
                                    long timeinMilliSeconds = long.Parse(eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "agentStateInfo").Descendants(xsiNamespace + "stateTimestamp").Descendants(xsiNamespace + "value").First().Value);
                                    if (AgentState.Equals(AgentStates.Unavailable.ToString()))
                                    {
                                        try
                                        {
                                            string unavailablecode = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "agentStateInfo").Descendants(xsiNamespace + "unavailableCode").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "agentStateInfo").Descendants(xsiNamespace + "unavailableCode").First().Value : string.Empty;
                                            string unavailableCodeDescription = GetUnavailableCode(unavailablecode);
                                            if (unavailableCodeDescription != string.Empty)
                                            {
                                                AgentState = AgentState + " (" + unavailableCodeDescription + ")";
                                            }
                                        }
                                        catch (Exception exp)
                                        {
                                            WallBoardApp.LogException("EventListener", "xsi:AgentStateEvent-readUnavailablecode", exp);
                                        }

                                    }
                                    if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                    {
                                        BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                        if (objBWUser != null)
                                        {
                                            // The outgoing state is copied to PreviousACDState
                                            // before ACDState is overwritten; swapping these two
                                            // lines would leave both holding the new state.
                                            objBWUser.PreviousACDState = objBWUser.ACDState.Copy();
                                            objBWUser.ACDState = AgentState;
                                            long t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
                                            objBWUser.ACDStateStartTime = new DateTime(t + ((timeinMilliSeconds) * TimeSpan.TicksPerMillisecond));
                                            #region Set User Online or Offline
                                            if (objBWUser != null)
                                            {
                                                if (objBWUser.IsContactcenterAgent && WallBoardApp.Instance.IsOnlineInContactCenter)
                                                {

                                                }
                                                else
                                                {
                                                    if (objBWUser.ACDState == "Sign-Out")
                                                    {
                                                        objBWUser.IsOnline = false;
                                                    }
                                                    else
                                                    {
                                                        objBWUser.IsOnline = true;
                                                    }
                                                    WallBoardApp.LogAgents("AgentStateEvent Recived for AgentId : " + objBWUser.LoginID + " -- Current ACDState: " + objBWUser.ACDState + " -- Set IsOnline: " + objBWUser.IsOnline);
                                                    // The keys of AgentJoinedStatedictionary are queue
                                                    // LoginIds, as added in AgentSubscriptionEvent, so
                                                    // every queue the agent has a join entry for gets
                                                    // its staffed ratio recalculated. This happens only
                                                    // in the branch where IsOnline is set here.
                                                    foreach (string SupervisorId in objBWUser.AgentJoinedStatedictionary.Keys)
                                                    {
                                                        WallBoardApp.Instance.CalculateStaffedRatio(SupervisorId.ToString());
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:AgentStateEvent", exp);
                            }
                            break;
                        #endregion xsi:AgentStateEvent
                        #region xsi:SubscriptionTerminatedEvent
                        // Handles the server ending one of a user's subscriptions. Only ids
                        // recorded earlier by SaveSubscriptionId trigger anything. A recognised id
                        // is removed from the set, the remaining ids go to RemoveSubscription, and
                        // the user is subscribed again.
                        case "xsi:SubscriptionTerminatedEvent":
                            try
                            {
                                // The id is the first subscriptionId element anywhere in the
                                // event. When it is absent or empty, the case does nothing.
                                subscriptionId = eventXML.Descendants(xsiNamespace + "subscriptionId").Any() ? eventXML.Descendants(xsiNamespace + "subscriptionId").First().Value : string.Empty;
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                                {
                                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                                    if (objBWUser != null)
                                    {
                                        if (!string.IsNullOrEmpty(subscriptionId))
                                        {
                                            if (objBWUser.SubscriptionIdSet.Contains(subscriptionId))
                                            {
                                                objBWUser.SubscriptionIdSet.Remove(subscriptionId);
                                                WallBoardApp.LogSubscription(objBWUser.LoginID + "--- SubscriptionTerminatedEvent Recived");
                                                WallBoardApp.LogSubscription("SubscriptionIdSet Count Before RemoveSubscription-------------->." + objBWUser.SubscriptionIdSet.Count + objBWUser.IsCallcenter);
                                                // RemoveSubscription receives the user's remaining
                                                // ids after the ended one was taken out. The counts
                                                // logged before and after the call show what it left
                                                // in the set.
                                                WallBoardApp.Instance.App.RemoveSubscription(objBWUser.SubscriptionIdSet);
                                                WallBoardApp.LogSubscription("SubscriptionIdSet Count After RemoveSubscription-------------->." + objBWUser.SubscriptionIdSet.Count);
                                                // A user not flagged IsCallcenter is resubscribed
                                                // for advanced call events, and for agent state too
                                                // when SubscribeCallcenterAgent is set. A user
                                                // flagged IsCallcenter is resubscribed as a single
                                                // call center.
                                                if (!objBWUser.IsCallcenter)
                                                {
                                                    WallBoardApp.Instance.App.SubscribeAdvanceCallUser(objBWUser.LoginID);
                                                    objBWUser.IsSubscribedAdvancedCall = true;
                                                    WallBoardApp.LogSubscription("Subscribed AdvancedCall for BWUser SubscriptionCounter value :" + objBWUser.GetSubscriptionCounter() + "  :  LoginId " + objBWUser.LoginID + "  : Name " + objBWUser.Name);
                                                    if (objBWUser.SubscribeCallcenterAgent)
                                                    {
                                                        WallBoardApp.Instance.App.SubscribeAgentState(objBWUser.LoginID);
                                                        WallBoardApp.LogSubscription("Subscribed AgentState for Agent LoginID :" + objBWUser.LoginID + "  : Name " + objBWUser.Name);
                                                    }
                                                }
                                                else
                                                {
                                                    WallBoardApp.Instance.App.SubscribeSingleCallCenter(objBWUser.LoginID);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:SubscriptionTerminatedEvent", exp);
                            }
                            break;
                        #endregion xsi:SubscriptionTerminatedEvent
                        #region xsi:ACDCallBouncedEvent
                        // A bounced call counts as transferred out of the queue only when
                        // eventData contains a redirect element. Without one, the queue's counters
                        // stay as they are, but the subscription id is still saved.
                        case "xsi:ACDCallBouncedEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    bool calltransferredTK = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "redirect").Any();
                                    if (objCallCenter != null & calltransferredTK)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundMissedCalls++;
                                        objCallCenter.InboundTransferredCalls++;
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallBouncedEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallBouncedEvent
                        #region xsi:ACDCallStrandedUnavailableEvent
                        // A call stranded with no agent available leaves the queue and adds to
                        // InboundStrandedCalls. Unlike ACDCallStrandedEvent, it does not raise the
                        // missed count directly; UpdateCallcenterFileds recomputes it.
                        case "xsi:ACDCallStrandedUnavailableEvent":
                            try
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                                {
                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                    if (objCallCenter != null)
                                    {
                                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(callId))
                                        {
                                            objCallCenter.CallsInQueueDictionary.Remove(callId);
                                        }
                                        objCallCenter.InboundQueuedCalls--;
                                        objCallCenter.InboundStrandedCalls++;
                                        UpdateCallcenterFileds(objCallCenter);
                                    }
                                    SaveSubscriptionId(TargetId, eventXML);
                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "xsi:ACDCallStrandedUnavailableEvent", exp);
                            }
                            break;
                        #endregion xsi:ACDCallStrandedUnavailableEvent
                        // Event types without a case are logged as not processed. Queue event
                        // types among them still reach the CSV step below.
                        default:
                            WallBoardApp.LogCti(false, "CTI event not processed");
                            WallBoardApp.LogCti(false, eventType);
                            break;
                    }
                    // After the switch, a fixed list of queue event types, several of them with no
                    // case above, is written to the ACD events CSV. The row holds the queue's
                    // statistics as they stand after this event was applied. It runs in its own
                    // try, so a CSV failure is logged without undoing the statistics already
                    // changed.
                    try
                    {
                        // SAVE Acd events to CSV File
                        bool proceessAcdEvents = eventType == "xsi:ACDSubscriptionEvent" ||
                                                         eventType == "xsi:ACDCallAddedEvent" ||
                                                         eventType == "xsi:ACDCallOfferedToAgentEvent" ||
                                                         eventType == "xsi:ACDCallAnsweredByAgentEvent" ||
                                                         eventType == "xsi:ACDCallAbandonedEvent" ||
                                                         eventType == "xsi:ACDCallBouncedEvent" ||
                                                         eventType == "xsi:ACDCallOverflowedEvent" ||
                                                         eventType == "xsi:ACDCallEscapedEvent" ||
                                                         eventType == "xsi:ACDWhisperStartedEvent" ||
                                                         eventType == "xsi:ACDCallOverflowedTreatmentCompletedEvent" ||
                                                         eventType == "xsi:ACDCallTransferredEvent" ||
                                                         eventType == "xsi:ACDCallUpdatedEvent" ||
                                                         eventType == "xsi:ACDCallForwardedEvent" ||
                                                         eventType == "xsi:ACDCallForwardedTreatmentCompletedEvent" ||
                                                         eventType == "xsi:ACDCallReleasedEvent" ||
                                                         eventType == "xsi:ACDCallReorderedEvent" ||
                                                         eventType == "xsi:ACDCallPromotedEvent" ||
                                                         eventType == "xsi:ACDCallStrandedEvent" ||
                                                         eventType == "xsi:ACDCallStrandedTreatmentCompletedEvent" ||
                                                         eventType == "xsi:ACDCallStrandedUnavailableEvent" ||
                                                         eventType == "xsi:ACDCallStrandedUnavailableTreatmentCompletedEvent" ||
                                                         eventType == "xsi:ACDCallEscapedEvent" ||
                                                         eventType == "xsi:ACDHolidayPolicyAppliedEvent" ||
                                                         eventType == "xsi:ACDHolidayPolicyTreatmentCompletedEvent" ||
                                                         eventType == "xsi:ACDNightPolicyAppliedEvent" ||
                                                         eventType == "xsi:ACDNightPolicyTreatmentCompletedEvent" ||
                                                         eventType == "xsi:CallCenterMonitoringEvent";
                        if (proceessAcdEvents)
                        {
                            string overflowreason = string.Empty;
                            string extid = string.Empty;
                            string queueid = string.Empty;
                            string numbers = string.Empty;
                            string StaffedInfo = string.Empty;
                            string uniqueId = string.Empty;
                            string remoteparty = string.Empty;
                            string answeredbyqueue = string.Empty;
                            string addTime = string.Empty;
                            // Optional queueEntry fields become null when absent. Concatenated
                            // into the row, null adds nothing, so the column stays empty and the
                            // comma count is unchanged.
                            overflowreason = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "overflowReason").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "overflowReason").First().Value : null;
                            queueid = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "acdNumber").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "acdNumber").First().Value : null;
                            extid = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "extTrackingId").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "extTrackingId").First().Value : null;
                            remoteparty = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "remoteParty").Descendants(xsiNamespace + "address").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "remoteParty").Descendants(xsiNamespace + "address").First().Value : null;
                            answeredbyqueue = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "answeringUserId").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "answeringUserId").First().Value : null;
                            addTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "addTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "addTime").First().Value : null;
                            uniqueId = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "answeringCallId").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "queueEntry").Descendants(xsiNamespace + "answeringCallId").First().Value : null;
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                            {
                                CallCenter c = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                                // The staffed column shows joined over total agents, for example 3
                                // \ 5. It stays empty unless both numbers are positive.
                                if (c.NumberOfAgentsJoined > 0 && c.NumberOfAgents > 0)
                                {
                                    StaffedInfo = c.NumberOfAgentsJoined + " \\ " + c.NumberOfAgents;
                                }
                                // One row per event: local time with milliseconds, the event
                                // identifiers, then the queue's counters and percentages.
                                // Millisecond values go through TimeSpan.FromMilliseconds, so
                                // 22500 is written as 00:00:22.5000000. In the timestamp pattern,
                                // the slash and colon are replaced by the current culture's
                                // separators.
                                string Acdeventcsvdata = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + "," + TargetId + "," + queueid + "," + eventType + "," + overflowreason + "," + callId + "," + extid + "," + remoteparty + "," + addTime + "," + answeredbyqueue
                                    + "," + uniqueId + "," + c.InboundTotalCalls + "," + c.InboundCallsPercentage + "," + c.InboundAnsweredCalls + "," + c.AnsweredCallsPercentage + "," + c.InboundQueuedCalls + "," + c.InboundLongestWaitTime +
                                    "," + TimeSpan.FromMilliseconds(c.InboundAverageWaitTime) + "," + TimeSpan.FromMilliseconds(c.AverageHandleTime) + "," + TimeSpan.FromMilliseconds(c.AverageSpeedofAnswer) + "," +
                                    c.InboundAbandonedCalls + "," + c.AbandonedCallsPercentage + "," + c.InboundMissedCalls + "," + c.MissedCallsPercentage + "," + c.InboundBouncedCalls + "," + c.BouncedCallsPercentage + "," +
                                    c.InboundEscapedCalls + "," + c.EscapedCallsPercentage + "," + c.InboundTransferredCalls + "," + c.TransferredCallsPercentage + "," + c.InboundOverflowedCalls + "," + c.OverflowedCallsPercentage + "," +
                                    TimeSpan.FromMilliseconds(c.InboundOverflowedCallsTime) + "," + c.InboundOverflowedCallsSize + "," + StaffedInfo + "," + TimeSpan.FromMilliseconds(c.InboundTotalCallDuration) + "," + TimeSpan.FromMilliseconds(c.InboundAverageCallDuration) + ","
                                    + c.OutboundTotalCalls + "," + c.OutboundCallsPercentage + "," + TimeSpan.FromMilliseconds(c.OutboundTotalCallDuration) + "," + TimeSpan.FromMilliseconds(c.OutboundInternalCallDuration) + "," + TimeSpan.FromMilliseconds(c.OutboundExternalCallDuration) + "," + c.InboundandOutboundTotalCalls +
                                    "," + TimeSpan.FromMilliseconds(c.InboundandOutboundTotalCallDuration) + "," + TimeSpan.FromMilliseconds(c.InboundandOutboundAverageCallDuration) + "," + c.InboundStrandedCalls + "," + c.AgentsAvailable + "," + TimeSpan.FromMilliseconds(c.AverageAbandonedTime) + "," +
                                    c.Status + "," + c.AgentsAwaitingCall + "," + c.ActiveACDInboundCalls;
                                // Only targets present in BWCallCenterDictionary produce a row; an
                                // event whose target is a user writes nothing.
                                WallBoardApp.LogACDEventsCSV(Acdeventcsvdata);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        WallBoardApp.LogException("EventListener", "Events save to csv file, onEventReceived()", exp);

                    }
                }



            }
            catch (Exception exp)
            {
                // Reached only by failures outside the per-case and CSV blocks; the finally clause
                // still calls Exit on the lock.
                WallBoardApp.LogException("EventListener", "onEventReceived()", exp);
            }
            finally
            {
                queueLock.Exit();
            }
        }
        private string StringFormatter(TimeSpan Time)
        {
            try
            {
                string t = Time.ToString("d\\d\\ hh\\:mm\\:ss");
                string separator = t.Split(new[] { 'd' }).First();
                if (separator.Equals("0"))
                {
                    return "hh\\:mm\\:ss";
                }
                else
                {
                    return "d\\d\\ hh\\:mm\\:ss";
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("WallBoardView", "StringFormatter", exp);
                return "hh\\:mm\\:ss";
            }
        }
        /// <summary>
        /// Handles ACDCallReleasedEvent for a known queue: it raises InboundMissedCalls,
        /// recalculates the queue and records the subscription id. UpdateCallcenterFileds sets
        /// InboundMissedCalls from its component counters, so the value left afterwards is that
        /// sum.
        /// </summary>
        private void ProceesACDMissedCall(string TargetId, XDocument eventXML)
        {
            try
            {
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(TargetId))
                {
                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[TargetId];
                    if (objCallCenter != null)
                    {
                        objCallCenter.InboundMissedCalls++;
                        UpdateCallcenterFileds(objCallCenter);
                    }
                    SaveSubscriptionId(TargetId, eventXML);
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "ProceesACDMissedCall()", exp);
            }
        }
        /// <summary>
        /// Rebuilds a queue's derived totals from its counters and then its percentages. The queue
        /// answer and queue exit cases call it after changing their counters, so the CSV row
        /// reflects the rebuilt values.
        /// </summary>
        private void UpdateCallcenterFileds(CallCenter objCallCenter)
        {
            try
            {
                // Missed calls are the sum of the six exit counters, replacing whatever
                // InboundMissedCalls held before, including direct increments by the calling case.
                // Example: overflow by size 1, by time 0, abandoned 2, escaped 0, transferred 1
                // and stranded 0 give 4 missed.
                objCallCenter.InboundMissedCalls = objCallCenter.InboundOverflowedCallsSize + objCallCenter.InboundOverflowedCallsTime
                                                + objCallCenter.InboundAbandonedCalls + objCallCenter.InboundEscapedCalls
                                                + objCallCenter.InboundTransferredCalls + objCallCenter.InboundStrandedCalls;
                // The inbound total is missed plus answered plus still queued, so 4 missed, 10
                // answered and 2 queued give 16. Adding 4 outbound calls makes the combined total
                // 20.
                objCallCenter.InboundTotalCalls = objCallCenter.InboundMissedCalls + objCallCenter.InboundAnsweredCalls + objCallCenter.InboundQueuedCalls;
                objCallCenter.InboundandOutboundTotalCalls = objCallCenter.InboundTotalCalls + objCallCenter.OutboundTotalCalls;
                if (objCallCenter.InboundandOutboundTotalCalls > 0)
                {
                    objCallCenter.InboundandOutboundAverageCallDuration = objCallCenter.InboundandOutboundTotalCallDuration / objCallCenter.InboundandOutboundTotalCalls;
                }
                UpdateCallcenterPercentagevalues(objCallCenter);
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "UpdateCallcenterFileds()", exp);
            }
        }
        /// <summary>
        /// Turns the queue's counters into whole percentages, rounded half away from zero. Shares
        /// of all calls use the combined total, and outcome shares use the inbound total. Each
        /// group is skipped while its divisor is zero, which keeps the previous values.
        /// </summary>
        private void UpdateCallcenterPercentagevalues(CallCenter objCallCenter)
        {
            try
            {
                if (objCallCenter.InboundandOutboundTotalCalls > 0)
                {
                    objCallCenter.InboundCallsPercentage = Math.Round(((double)objCallCenter.InboundTotalCalls / (double)objCallCenter.InboundandOutboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.OutboundCallsPercentage = Math.Round(((double)objCallCenter.OutboundTotalCalls / (double)objCallCenter.InboundandOutboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                }
                if (objCallCenter.InboundTotalCalls > 0)
                {
                    // Example with 16 inbound and 10 answered: 10 / 16 × 100 = 62.5, which rounds
                    // to 63 with AwayFromZero, where the default banker's rounding would give 62.
                    objCallCenter.AnsweredCallsPercentage = Math.Round(((double)objCallCenter.InboundAnsweredCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.MissedCallsPercentage = Math.Round(((double)objCallCenter.InboundMissedCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.BouncedCallsPercentage = Math.Round(((double)objCallCenter.InboundBouncedCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.EscapedCallsPercentage = Math.Round(((double)objCallCenter.InboundEscapedCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.TransferredCallsPercentage = Math.Round(((double)objCallCenter.InboundTransferredCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.OverflowedCallsPercentage = Math.Round(((double)objCallCenter.InboundOverflowedCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    objCallCenter.AbandonedCallsPercentage = Math.Round(((double)objCallCenter.InboundAbandonedCalls / (double)objCallCenter.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);

                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "UpdateCallcenterPercentagevalues()", exp);
            }
        }
        /// <summary>
        /// Records the event's subscriptionId against the target user, so
        /// SubscriptionTerminatedEvent can tell the user's own subscriptions from others. Targets
        /// not in BWUserdictionary, and events without a non-empty id, record nothing. Failures are
        /// logged here and not passed on to the caller.
        /// </summary>
        private void SaveSubscriptionId(string TargetId, XDocument eventXML)
        {
            try
            {
                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                {
                    string Id = eventXML.Descendants(xsiNamespace + "subscriptionId").Any() ? eventXML.Descendants(xsiNamespace + "subscriptionId").First().Value : string.Empty;
                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                    if (objBWUser != null)
                    {
                        if (!string.IsNullOrEmpty(Id))
                        {
                            objBWUser.SubscriptionIdSet.Add(Id);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "SaveSubscriptionId()", exp);
            }
        }
        /// <summary>
        /// Scans UnavailableCodeList for the first entry whose Code equals the given text and
        /// returns its Description. It returns empty when nothing matches or the scan fails; an
        /// entry that throws is logged and skipped.
        /// </summary>
        private string GetUnavailableCode(string code)
        {
            try
            {
                foreach (UnavailableCodes obj in WallBoardApp.Instance.UnavailableCodeList)
                {
                    try
                    {
                        if (obj.Code.Equals(code))
                        {
                            return obj.Description;
                        }
                    }
                    catch (Exception exp)
                    {
                        WallBoardApp.LogException("WallBoardView", "GetUnavailableCode()-WallBoardApp.Instance.UnavailableCodeList", exp);
                    }
                }
                return string.Empty;
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("WallBoardView", "GetUnavailableCode()", exp);
                return string.Empty;
            }
        }
        /// <summary>
        /// Rebuilds a user's derived figures after counter changes. InboundTotalCalls is lifted to
        /// InboundAnsweredCalls when lower, so 3 received but 4 answered becomes 4. The combined
        /// total is then reset to inbound plus outbound, replacing the running increments made by
        /// the event cases.
        /// </summary>
        private void UpdateBwUser(BWUser objBWUser)
        {
            try
            {
                if (objBWUser != null)
                {
                    if (objBWUser.InboundAnsweredCalls > objBWUser.InboundTotalCalls)
                    {
                        objBWUser.InboundTotalCalls = objBWUser.InboundAnsweredCalls;
                    }
                    objBWUser.InboundandOutboundTotalCalls = objBWUser.InboundTotalCalls + objBWUser.OutboundTotalCalls;
                    // Answered and bounced shares are taken over inbound calls and rounded half
                    // away from zero, so 3 answered of 4 gives 75.
                    if (objBWUser.InboundTotalCalls > 0)
                    {
                        objBWUser.AnsweredCallsPercentage = Math.Round(((double)objBWUser.InboundAnsweredCalls / (double)objBWUser.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                        objBWUser.BouncedCallsPercentage = Math.Round(((double)objBWUser.BouncedCalls / (double)objBWUser.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    }
                    if (objBWUser.InboundandOutboundTotalCalls > 0)
                    {
                        objBWUser.InboundandOutboundAverageCallDuration = objBWUser.InboundandOutboundTotalCallDuration / objBWUser.InboundandOutboundTotalCalls;
                    }

                    // Duration shares are split over the combined call time, so 30000 ms outbound
                    // of 120000 ms in total gives an outbound share of 25.
                    if (objBWUser.InboundandOutboundTotalCallDuration > 0)
                    {
                        objBWUser.OutboundCallDurationPercentage = Math.Round(((double)objBWUser.OutboundTotalCallDuration / (double)objBWUser.InboundandOutboundTotalCallDuration) * 100, 0, MidpointRounding.AwayFromZero);
                        objBWUser.InboundCallDurationPercentage = Math.Round(((double)objBWUser.InboundTotalCallDuration / (double)objBWUser.InboundandOutboundTotalCallDuration) * 100, 0, MidpointRounding.AwayFromZero);
                    }
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "UpdateBwUser()", exp);
            }
        }
        /// <summary>
        /// Same rebuild as UpdateBwUser for the NonCC_ figures, which cover calls without queue
        /// information. The inbound total is lifted to the answered count, the combined total is
        /// recomputed, and the answered share and combined average are refreshed.
        /// </summary>
        private void UpdateNonCallCenterUser(BWUser objBWUser)
        {
            try
            {
                if (objBWUser != null)
                {
                    if (objBWUser.NonCC_InboundAnsweredCalls > objBWUser.NonCC_InboundTotalCalls)
                    {
                        objBWUser.NonCC_InboundTotalCalls = objBWUser.NonCC_InboundAnsweredCalls;
                    }
                    objBWUser.NonCC_InboundandOutboundTotalCalls = objBWUser.NonCC_InboundTotalCalls + objBWUser.NonCC_OutboundTotalCalls;
                    if (objBWUser.NonCC_InboundTotalCalls > 0)
                    {
                        objBWUser.NonCC_AnsweredCallsPercentage = Math.Round(((double)objBWUser.NonCC_InboundAnsweredCalls / (double)objBWUser.NonCC_InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    }
                    if (objBWUser.NonCC_InboundandOutboundTotalCalls > 0)
                    {
                        objBWUser.NonCC_InboundandOutboundAverageCallDuration = objBWUser.NonCC_InboundandOutboundTotalCallDuration / objBWUser.NonCC_InboundandOutboundTotalCalls;
                    }
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "UpdateNonCallCenterUser()", exp);
            }
        }
        /// <summary>
        /// Same rebuild as UpdateBwUser for one user's statistics for one queue. A null record, as
        /// the release case passes when none was found, is skipped.
        /// </summary>
        private void UpdateCallcenterUser(OmniChannelUser objCallCenterUser)
        {
            try
            {
                if (objCallCenterUser != null)
                {
                    if (objCallCenterUser.InboundAnsweredCalls > objCallCenterUser.InboundTotalCalls)
                    {
                        objCallCenterUser.InboundTotalCalls = objCallCenterUser.InboundAnsweredCalls;
                    }
                    objCallCenterUser.InboundandOutboundTotalCalls = objCallCenterUser.InboundTotalCalls + objCallCenterUser.OutboundTotalCalls;
                    if (objCallCenterUser.InboundTotalCalls > 0)
                    {
                        objCallCenterUser.AnsweredCallsPercentage = Math.Round(((double)objCallCenterUser.InboundAnsweredCalls / (double)objCallCenterUser.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                        objCallCenterUser.BouncedCallsPercentage = Math.Round(((double)objCallCenterUser.BouncedCalls / (double)objCallCenterUser.InboundTotalCalls) * 100, 0, MidpointRounding.AwayFromZero);
                    }
                    if (objCallCenterUser.InboundandOutboundTotalCalls > 0)
                    {
                        objCallCenterUser.InboundandOutboundAverageCallDuration = objCallCenterUser.InboundandOutboundTotalCallDuration / objCallCenterUser.InboundandOutboundTotalCalls;
                    }
                    if (objCallCenterUser.InboundandOutboundTotalCallDuration > 0)
                    {
                        objCallCenterUser.OutboundCallDurationPercentage = Math.Round(((double)objCallCenterUser.OutboundTotalCallDuration / (double)objCallCenterUser.InboundandOutboundTotalCallDuration) * 100, 0, MidpointRounding.AwayFromZero);
                        objCallCenterUser.InboundCallDurationPercentage = Math.Round(((double)objCallCenterUser.InboundTotalCallDuration / (double)objCallCenterUser.InboundandOutboundTotalCallDuration) * 100, 0, MidpointRounding.AwayFromZero);
                    }
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "UpdateCallcenterUser()", exp);
            }
        }
        /// <summary>
        /// Derives a queue's displayed status. Premium queues show NightService first, then
        /// ForcedForwarding, then Open, so with both flags on the status is NightService. Queues of
        /// any other Type show a dash.
        /// </summary>
        private void SetCallCenterStatus(CallCenter objCallCenter)
        {
            try
            {
                if (objCallCenter.Type.Equals(CallCenterType.Premium.ToString()))
                {
                    if (objCallCenter.NightService == true)
                    {
                        objCallCenter.Status = CallCenterStatus.NightService;
                    }
                    else if (objCallCenter.ForcedForwarding == true)
                    {
                        objCallCenter.Status = CallCenterStatus.ForcedForwarding;
                    }
                    else
                    {
                        objCallCenter.Status = CallCenterStatus.Open;
                    }
                }
                else
                {
                    objCallCenter.Status = "-";
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "SetCallCenterStatus()", exp);
            }
        }
        /// <summary>
        /// Converts the monitoring event's longest wait, in milliseconds, into the UTC tick count
        /// at which that call joined the queue. Example: 30000 ms is 300000000 ticks, subtracted
        /// from DateTime.UtcNow.Ticks. Zero, negative or unparsable input returns 0, which the
        /// caller treats as nothing to record.
        /// </summary>
        private long GetStartTime(string LongestWaitTime)
        {
            long startTicks = 0;
            try
            {
                double longestWaitMs = double.Parse(LongestWaitTime);
                if (longestWaitMs > 0)
                {
                    TimeSpan span = TimeSpan.FromMilliseconds(longestWaitMs);
                    startTicks = DateTime.UtcNow.Ticks - span.Ticks;
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "GetStartTime()", exp);
            }
            return startTicks;
        }
        /// <summary>
        /// Aligns the queued-call tracking with the oldest call the server reports. The start ticks
        /// are stored under a new random key, then every entry that started earlier is removed.
        /// Entries older than the longest-waiting call disappear, while the new entry, equal rather
        /// than earlier, stays.
        /// </summary>
        private void EditTimeCollection(CallCenter objCallCenter, long LongestWaitTime)
        {
            try
            {
                objCallCenter.CallsInQueueDictionary.Add(Guid.NewGuid().ToString(), LongestWaitTime);
                if (objCallCenter.CallsInQueueDictionary.Values.Where(p => p < LongestWaitTime).ToList().Count > 0)
                {
                    // The loop walks a ToList snapshot, which lets entries be removed from the
                    // dictionary while iterating.
                    foreach (var kvp in objCallCenter.CallsInQueueDictionary.Where(kvp => kvp.Value < LongestWaitTime).ToList())
                    {
                        if (objCallCenter.CallsInQueueDictionary.ContainsKey(kvp.Key))
                        {
                            objCallCenter.CallsInQueueDictionary.Remove(kvp.Key);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "EditTimeCollection(CallCenter objCallCenter,long LongestWaitTime)", exp);
            }
        }
        /// <summary>
        /// Keeps CallDictionary in step with an event's single call element. A known call is
        /// updated, then dropped if it is now Detached, Released or Idle. A new call is stored only
        /// when connected or held, with Alerting also accepted for outgoing calls. SetHookState
        /// runs afterwards even if reading the call failed.
        /// </summary>
        private void UpdateSingleCallDataCollection(string TargetId, XDocument eventXML)
        {
            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
            {
                BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];
                if (objBWUser != null)
                {
                    #region getfromEvent
                    Call objCall = new Call();
                    try
                    {
                        // callId, personality, state and startTime are required, and First()
                        // throws without them. The catch below logs that, and CallDictionary is
                        // left unchanged.
                        objCall.CallId = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "callId").First().Value;
                        objCall.Personality = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "personality").First().Value;
                        objCall.State = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "state").First().Value;
                        objCall.StartTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "startTime").First().Value;
                        // answerTime is optional and kept as an empty string when absent;
                        // SetHookState relies on that to skip unanswered incoming calls.
                        objCall.AnswerTime = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "answerTime").Any() ? eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "call").Descendants(xsiNamespace + "answerTime").First().Value : string.Empty;
                        //Check Call alreay Exists
                        if (objBWUser.CallDictionary.ContainsKey(objCall.CallId))
                        {
                            Call existingCall = objBWUser.CallDictionary[objCall.CallId];
                            if (existingCall != null)
                            {
                                existingCall.Personality = objCall.Personality;
                                existingCall.State = objCall.State;
                                existingCall.StartTime = objCall.StartTime;
                                existingCall.AnswerTime = objCall.AnswerTime;
                            }
                            //Remove Call in case it is detached or released or Idle
                            if (existingCall.State == CallState.Detached || existingCall.State == CallState.Released || existingCall.State == CallState.Idle)
                            {
                                // Removal follows the update, so a call reported as Released
                                // leaves the dictionary and no longer affects the hook state or
                                // the idle clocks.
                                objBWUser.CallDictionary.Remove(objCall.CallId);
                            }
                        }
                        else
                        {
                            //If Originator add call for following states
                            if (objCall.Personality.Equals(Personality.Originator.ToString()))
                            {
                                // A new outgoing call is kept while Alerting as well as when
                                // connected or held. A new incoming call must already be connected
                                // or held to be stored.
                                if (objCall.State == CallState.Active || objCall.State == CallState.Held || objCall.State == CallState.RemoteHeld || objCall.State == CallState.Alerting)
                                {
                                    objBWUser.CallDictionary.Add(objCall.CallId, objCall);
                                }
                            }
                            else if (objCall.Personality.Equals(Personality.Terminator.ToString()))
                            {
                                if (objCall.State == CallState.Active || objCall.State == CallState.Held || objCall.State == CallState.RemoteHeld)
                                {
                                    objBWUser.CallDictionary.Add(objCall.CallId, objCall);
                                }
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        WallBoardApp.LogException("EventListener", "UpdateSingleCallDataCollection foreach (XElement xelement in CallsList)", exp);
                    }
                    #endregion getfromEvent
                    //SetHookState to get HookStatus and StartTime
                    SetHookState(objBWUser);
                }
            }
        }
        /// <summary>
        /// Applies every call under calls in the event the same way as
        /// UpdateSingleCallDataCollection. In addition, a new incoming queue call that is connected
        /// and already answered goes into the queue's ActiveCallsSet. Each call element has its own
        /// try, so one bad element does not stop the rest, and SetHookState runs once at the end.
        /// </summary>
        private void UpdateMutileCallDataCollection(string TargetId, XDocument eventXML)
        {
            try
            {
                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(TargetId))
                {
                    BWUser objBWUser = WallBoardApp.Instance.BWUserdictionary[TargetId];

                    if (objBWUser != null)
                    {
                        IEnumerable<XElement> CallsList = null;
                        try
                        {
                            // The calls come from every eventData/calls/call element. An event
                            // with no calls gives an empty list, and only the hook state is
                            // recomputed.
                            CallsList = eventXML.Descendants(xsiNamespace + "eventData").Descendants(xsiNamespace + "calls").Descendants(xsiNamespace + "call").ToList();
                        }
                        catch (Exception exp)
                        {
                            WallBoardApp.LogException("EventListener", "IEnumerable<XElement> CallsList is empty  ", exp);
                        }

                        foreach (XElement xelement in CallsList)
                        {
                            //call Id                 
                            string eachCallId = xelement.Element(xsiNamespace + "callId").Value;
                            Call objCall = new Call();
                            #region getfromEvent
                            try
                            {

                                objCall.CallId = eachCallId;
                                objCall.Personality = xelement.Element(xsiNamespace + "personality").Value;
                                objCall.State = xelement.Element(xsiNamespace + "state").Value;
                                objCall.StartTime = xelement.Element(xsiNamespace + "startTime").Value;
                                objCall.AnswerTime = xelement.Elements(xsiNamespace + "answerTime").Any() ? xelement.Element(xsiNamespace + "answerTime").Value : string.Empty;
                                // AcdCallInfo is true when this call element has a direct
                                // acdCallInfo child, which marks it as a queue call.
                                objCall.AcdCallInfo = xelement.Elements(xsiNamespace + "acdCallInfo").Any() ? true : false;
                                //Check Call alreay Exists
                                if (objBWUser.CallDictionary.ContainsKey(objCall.CallId))
                                {
                                    Call existingCall = objBWUser.CallDictionary[objCall.CallId];
                                    if (existingCall != null)
                                    {
                                        existingCall.Personality = objCall.Personality;
                                        existingCall.State = objCall.State;
                                        existingCall.StartTime = objCall.StartTime;
                                        existingCall.AnswerTime = objCall.AnswerTime;
                                    }
                                    //Remove Call in case it is detached or released or Idle
                                    if (existingCall.State == CallState.Detached || existingCall.State == CallState.Released || existingCall.State == CallState.Idle)
                                    {
                                        objBWUser.CallDictionary.Remove(objCall.CallId);
                                    }
                                }
                                else
                                {
                                    //If Originator add call for following states
                                    if (objCall.Personality.Equals(Personality.Originator.ToString()))
                                    {
                                        if (objCall.State == CallState.Active || objCall.State == CallState.Held || objCall.State == CallState.RemoteHeld || objCall.State == CallState.Alerting)
                                        {
                                            objBWUser.CallDictionary.Add(objCall.CallId, objCall);
                                        }
                                    }
                                    else if (objCall.Personality.Equals(Personality.Terminator.ToString()))
                                    {
                                        if (objCall.State == CallState.Active || objCall.State == CallState.Held || objCall.State == CallState.RemoteHeld)
                                        {
                                            objBWUser.CallDictionary.Add(objCall.CallId, objCall);
                                            //Terminator Processing
                                            if (objCall.AcdCallInfo && (objCall.AnswerTime != string.Empty))
                                            {
                                                // Answered incoming queue calls found in a calls
                                                // list, such as a subscription snapshot, are added
                                                // to the queue's ActiveCallsSet by call id.
                                                // CallAnsweredEvent fills the same set and the
                                                // redirect and release events empty it, so the
                                                // active count also covers calls already in
                                                // progress.
                                                string remoteParty = xelement.Element(xsiNamespace + "acdCallInfo").Descendants(xsiNamespace + "acdUserId").First().Value;
                                                if (!string.IsNullOrEmpty(remoteParty) && !remoteParty.Contains("@"))
                                                {
                                                    remoteParty = WallBoardApp.Instance.AppendInstantMessageDomain(remoteParty);
                                                }
                                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(remoteParty))
                                                {
                                                    CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[remoteParty];
                                                    if (objCallCenter != null)
                                                    {
                                                        if (!objCallCenter.ActiveCallsSet.Contains(eachCallId))
                                                        {
                                                            objCallCenter.ActiveCallsSet.Add(eachCallId);
                                                            objCallCenter.ActiveACDInboundCalls = objCallCenter.ActiveCallsSet.Count();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                            catch (Exception exp)
                            {
                                WallBoardApp.LogException("EventListener", "UpdateMutileCallDataCollection foreach (XElement xelement in CallsList)", exp);
                            }
                            #endregion getfromEvent
                        }
                        //SetHookState to get HookStatus and StartTime
                        SetHookState(objBWUser);
                    }
                }
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "UpdateMutileCallDataCollection()", exp);
            }
        }
        /// <summary>
        /// Derives the hook state and the idle clocks from the calls now in CallDictionary.
        /// HookState is Call when any call is present and empty otherwise. The hook start time is
        /// the earliest relevant time among the calls, and the inbound and outbound idle clocks use
        /// -5000 as a marker for having calls.
        /// </summary>
        private void SetHookState(BWUser bwuser)
        {
            try
            {
                List<long> lstTimes = new List<long>();
                foreach (Call call in bwuser.CallDictionary.Values)
                {
                    // Outgoing calls contribute their start time, and incoming ones their answer
                    // time once answered. Both are epoch milliseconds parsed as long.
                    if (call.Personality == Personality.Originator.ToString())
                    {
                        lstTimes.Add(long.Parse(call.StartTime));
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(call.AnswerTime))
                        {
                            lstTimes.Add(long.Parse(call.AnswerTime));
                        }
                    }
                }
                if (bwuser.CallDictionary.Values.Count == 0)
                {
                    bwuser.HookState = "";
                }
                else
                {
                    bwuser.HookState = "Call";
                    // The earliest time wins, so calls started at 1000000 and answered at 1004000
                    // give 1000000. It is converted to a DateTime like the other timestamps, and
                    // ToLocalTime treats that Unspecified value as UTC. When no call contributes a
                    // time, 0 gives the Unix epoch.
                    long minTime = lstTimes.Count > 0 ? lstTimes.Min() : 0;
                    long t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
                    DateTime timestamp = new DateTime(t + ((minTime) * TimeSpan.TicksPerMillisecond));
                    bwuser.HookStateStartTime = timestamp.ToLocalTime();
                }
                //Handling Idel for InBound Outbound User
                int incomingCalls = bwuser.CallDictionary.Values.Where(q => q.Personality == Personality.Terminator.ToString()).ToList().Count;
                // Calls are counted by personality: Terminator for incoming, Originator for
                // outgoing.
                int outgoingCalls = bwuser.CallDictionary.Values.Where(q => q.Personality == Personality.Originator.ToString()).ToList().Count;

                if (incomingCalls > 0)
                {
                    // While the user has an incoming call, InboundIdleDuration is held at the
                    // -5000 marker, and the idle start moves to now on each update.
                    bwuser.InboundIdleDuration = -5000;
                    bwuser.InboundIdleStartTime = DateTime.Now;
                }
                else
                {
                    // The first update after the last incoming call finds the marker, sets the
                    // duration to 0 and starts the idle clock from now. Later updates without
                    // incoming calls leave both alone, so the clock keeps counting.
                    if (bwuser.InboundIdleDuration == -5000)
                    {
                        bwuser.InboundIdleDuration = 0;
                        bwuser.InboundIdleStartTime = DateTime.Now;
                    }
                }
                // The outbound idle clock follows the same marker rule for outgoing calls.
                if (outgoingCalls > 0)
                {
                    bwuser.OutboundIdleDuration = -5000;
                    bwuser.OutboundIdleStartTime = DateTime.Now;
                }
                else
                {
                    if (bwuser.OutboundIdleDuration == -5000)
                    {
                        bwuser.OutboundIdleDuration = 0;
                        bwuser.OutboundIdleStartTime = DateTime.Now;
                    }
                }

            }
            catch (Exception exp)
            {
                WallBoardApp.LogException("EventListener", "SetHookState()", exp);
            }
        }
    }
}
