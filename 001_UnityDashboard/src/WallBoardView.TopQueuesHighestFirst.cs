/*
 * Trims the view's shared TempIncludedCallCenterList down to the queues that score highest on one
 * chosen statistic. A selector string picks the statistic through one large switch, and most
 * statistics answer to two spellings: one starting with "queue" and one plain. Each matching
 * branch sorts the current list in descending order of that statistic, keeps the first
 * NumberOfQueues entries and writes the new list back to the same field. The field must be filled
 * before the call, and because it is overwritten, a second call works on the already-trimmed
 * result rather than the full set. Unknown selectors and any exception are logged through
 * WallBoardApp, and in both cases the field keeps the list it had before.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class WallBoardView 
    {
        #region Method(Private)
        /// <summary>
        /// Ranks queues by the statistic named in QueueBasedOnValue and keeps the top
        /// NumberOfQueues. Matching is an exact, case-sensitive string comparison, so
        /// "inboundabandonedcalls" falls to the default branch. NumberOfQueues caps the result:
        /// with 10 queues and a value of 4 the field ends with 4; with 15, all 10 remain, only
        /// reordered; with 0 or a negative value, Take yields nothing and the field becomes an
        /// empty list. Nothing is returned; the only output is the reassigned
        /// TempIncludedCallCenterList.
        /// </summary>
        private void TakeTopQueuesHighestFirst(string QueueBasedOnValue, int NumberOfQueues)
        {
            // Every branch builds the complete new list with ToList before assigning it. If a key
            // selector or the sort throws part way through, the assignment never runs, so
            // TempIncludedCallCenterList still holds its earlier contents when the catch below
            // runs.
            try
            {
                // A null QueueBasedOnValue matches no case label and lands in the default branch,
                // which logs and leaves the list untouched instead of throwing. Each group of
                // labels below shares one body, so either spelling gives the same ordering.
                switch (QueueBasedOnValue)
                {
                    // Descending order with the default string comparer gives reverse alphabetical
                    // order, so "Zeta" comes before "Alpha". The cut therefore keeps the names
                    // that sort last, not first.
                    case "Name":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.Name).Take(NumberOfQueues).ToList();
                        break;
                    // The "queue"-prefixed label and the plain label both map to
                    // InboundAbandonedCalls, so callers may pass either naming scheme. Example:
                    // abandoned counts 3, 9, 0, 9, 4 across five queues, with NumberOfQueues 3,
                    // give the queues holding 9 (second), 9 (fourth) and 4, in that order. The
                    // tied 9s keep their original order because OrderByDescending is a stable
                    // sort.
                    case "queueAbandonedCalls":
                    case "InboundAbandonedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAbandonedCalls).Take(NumberOfQueues).ToList();
                        break;
                    // Label text and property names do not always match:
                    // "queueSupervisorTransferred" selects InboundTransferredCalls. A new selector
                    // must be added here as a label, because a property name on its own is never
                    // matched.
                    case "queueSupervisorTransferred":
                    case "InboundTransferredCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundTransferredCalls).Take(NumberOfQueues).ToList();
                        break;
                    // "AnsweredCalls" has no "queue" prefix yet still selects
                    // InboundAnsweredCalls. This switch has no "queueAnsweredCalls" label, so that
                    // spelling reaches the default branch.
                    case "AnsweredCalls":
                    case "InboundAnsweredCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAnsweredCalls).Take(NumberOfQueues).ToList();
                        break;
                    // Time-valued keys such as InboundLongestWaitTime are ordered with the default
                    // comparer for their type, so the queue with the largest stored value comes
                    // first.
                    case "queueLongestWaitTime":
                    case "InboundLongestWaitTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAverageWaitTime":
                    case "InboundAverageWaitTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAverageWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCurrentHandleTime":
                    case "AverageHandleTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AverageHandleTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCurrentAnswerSpeed":
                    case "AverageSpeedofAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AverageSpeedofAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // "InboundCallDuration" is an alias of InboundTotalCallDuration. The average
                    // variant in the next branch has only one spelling and no "queue" form.
                    case "InboundCallDuration":
                    case "InboundTotalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundTotalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "InboundAverageCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAverageCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    // Outbound duration is split into total, internal and external, each with its
                    // own property and selector. Only the total has a short alias,
                    // "OutboundCallDuration".
                    case "OutboundCallDuration":
                    case "OutboundTotalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundTotalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundInternalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundInternalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundExternalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundExternalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                       case "OutboundCalls":
                    case "OutboundTotalCalls":
                           TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundTotalCalls).Take(NumberOfQueues).ToList();
                        break;
                    // The combined inbound-plus-outbound figures use the short aliases
                    // "TotalCalls", "TotalCallDuration" and "AverageCallDuration". This method
                    // only reads the stored combined properties and adds nothing up itself.
                    case "TotalCalls":
                    case "InboundandOutboundTotalCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundandOutboundTotalCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "TotalCallDuration":
                    case "InboundandOutboundTotalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundandOutboundTotalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "AverageCallDuration":
                    case "InboundandOutboundAverageCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundandOutboundAverageCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "InboundCalls":
                    case "InboundTotalCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundTotalCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTotalMissedCalls":
                    case "InboundMissedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundMissedCalls).Take(NumberOfQueues).ToList();
                        break;
                    // "queueCallsInQueue" ranks by the InboundQueuedCalls value stored on each
                    // queue object, read as it is when this runs.
                    case "queueCallsInQueue":
                    case "InboundQueuedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundQueuedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueLiveCalls":
                    case "ActiveACDInboundCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.ActiveACDInboundCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundAverageCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundAverageCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    // The three overflow selectors rank by separate properties: a count, a size
                    // and a time. A queue can rank high on one and low on another.
                    case "queueOverflowedCalls":
                    case "InboundOverflowedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundOverflowedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOverflowedCallsQueueSize":
                    case "InboundOverflowedCallsSize":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundOverflowedCallsSize).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOverflowedCallsWaitTime":
                    case "InboundOverflowedCallsTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundOverflowedCallsTime).Take(NumberOfQueues).ToList();
                        break;
                    case "BouncedCalls":
                    case "InboundBouncedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundBouncedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueStrandedCalls":
                    case "InboundStrandedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundStrandedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEscapedCalls":
                    case "InboundEscapedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundEscapedCalls).Take(NumberOfQueues).ToList();
                        break;
                    // Both staffed-ratio labels rank by NumberOfAgentsJoined. This method computes
                    // no ratio, so queues are ordered by that count alone.
                    case "queueStaffedRatio":
                    case "StaffedRatio":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.NumberOfAgentsJoined).Take(NumberOfQueues).ToList();
                        break;
                    // The agent selectors rank by stored agent counts, so the queues with the
                    // largest AgentsAvailable or AgentsAwaitingCall values come first.
                    case "queueAgentsAvailable":
                    case "AgentsAvailable":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AgentsAvailable).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAgentsAwaitingCall":
                    case "AgentsAwaitingCall":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AgentsAwaitingCall).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAverageAbandonedTime":
                    case "AverageAbandonedTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AverageAbandonedTime).Take(NumberOfQueues).ToList();
                        break;
                    // The status labels rank by the Status property using its type's default
                    // comparison. The order follows that comparison, not any ranking chosen in
                    // this method.
                    case "queueCallcenterStatus":
                    case "CallcenterStatus":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.Status).Take(NumberOfQueues).ToList();
                        break;
                    // Service-level keys reach through objSettingsServiceLevel to one of five
                    // numbered levels. If objSettingsServiceLevel or the numbered level is null on
                    // any queue, the lambda throws NullReferenceException during ToList. The catch
                    // logs it, and TempIncludedCallCenterList is left as it was.
                    case "queueServiceLevel1":
                    case "ServiceLevel1":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel2":
                    case "ServiceLevel2":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel3":
                    case "ServiceLevel3":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel4":
                    case "ServiceLevel4":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel5":
                    case "ServiceLevel5":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    // The "CallsAnsewered" spelling is matched literally, so a caller passing
                    // "CallsAnsweredSL1" reaches the default branch. These labels rank by the
                    // CallsAnsweredServiceLevel of the numbered level rather than by its
                    // percentage.
                    case "queueCallsAnsweredSL1":
                    case "CallsAnseweredSL1":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL2":
                    case "CallsAnseweredSL2":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL3":
                    case "CallsAnseweredSL3":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL4":
                    case "CallsAnseweredSL4":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL5":
                    case "CallsAnseweredSL5":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    // The "AvgServiceLevel" labels read the CumilativeServiceLevel objects, not
                    // the per-level ones used above. "AvgServiceLevel1" and "ServiceLevel1"
                    // therefore rank by different values.
                    case "queueAvgServiceLevel1":
                    case "AvgServiceLevel1":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel2":
                    case "AvgServiceLevel2":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel3":
                    case "AvgServiceLevel3":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel4":
                    case "AvgServiceLevel4":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel5":
                    case "AvgServiceLevel5":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    // "BouncedCallsPercentage" and "AnsweredCallsPercentage" accept only the plain
                    // spelling; neither has a "queue"-prefixed form.
                    case "BouncedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.BouncedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    // Percentage selectors rank by stored percentage properties and do no division
                    // here, so a queue with no calls is ranked by whatever value is stored for it.
                    case "queueSupervisorTransferredPercentage":
                    case "TransferredCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TransferredCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEscapedCallsPercentage":
                    case "EscapedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EscapedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOverflowedCallsPercentage":
                    case "OverflowedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OverflowedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "AnsweredCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AnsweredCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTotalMissedCallsPercentage":
                    case "MissedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.MissedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueInboundCallsPercentage":
                    case "InboundCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOutboundCallsPercentage":
                    case "OutboundCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAbandonedCallsPercentage":
                    case "AbandonedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AbandonedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    // From here the selectors cover web chat, callback, email, tweet and SMS. They
                    // follow a similar pattern of queued, live, longest-wait, received, answered
                    // and average figures held on the same queue objects.
                    case "queueWebChatQueued":
                    case "WebChatQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatLiveNow":
                    case "WebChatLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    // The label "WebChatLongestWait" selects WebChatLongestWaitTime; the property
                    // name carries a "Time" suffix that the label lacks.
                    case "queueWebChatLongestWait":
                    case "WebChatLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatReceived":
                    case "WebChatReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatAnswered":
                    case "WebChatAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatMissed":
                    case "WebChatMissed":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsMissed).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatUnstaffed":
                    case "WebChatUnstaffed":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsUnstaffed).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatAverageAnswer":
                    case "WebChatAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatAverageMissed":
                    case "WebChatAverageMissed":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatAverageMissed).Take(NumberOfQueues).ToList();
                        break;
                    // Callback keys use plural property names such as CallbacksQueued, while the
                    // labels are singular. Only the labels are matched, so the singular spelling
                    // is the one callers pass.
                    case "queueCallbackQueued":
                    case "CallbackQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackLiveNow":
                    case "CallbackLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackLongestWait":
                    case "CallbackLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackReceived":
                    case "CallbackReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackAnswered":
                    case "CallbackAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackUnAnswered":
                    case "CallbackUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackUnAnswered).Take(NumberOfQueues).ToList();
                        break;
                    // "CallbackClosedBySupervisor" has no "queue"-prefixed spelling, and neither
                    // do the email, tweet and SMS "ClosedBySupervisor" selectors further down.
                    case "CallbackClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackAverageAnswer":
                    case "CallbackAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailQueued":
                    case "EmailQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsQueued).Take(NumberOfQueues).ToList();
                        break;
                    // Email has a routing selector that callback and web chat lack; tweet and SMS
                    // have one too, keyed by TwitterRouting and SMSRouting.
                    case "queueEmailRouting":
                    case "EmailRouting":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailRouting).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailLiveNow":
                    case "EmailLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailLongestWait":
                    case "EmailLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailReceived":
                    case "EmailReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailAnswered":
                    case "EmailAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailUnAnswered":
                    case "EmailUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailUnanswered).Take(NumberOfQueues).ToList();
                        break;
                    case "EmailClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailAverageAnswer":
                    case "EmailAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // Tweet labels map to properties with two stems. Counts use "Tweets"
                    // (TweetsQueued, TweetsReceived), while routing, longest wait, unanswered and
                    // average use "Twitter" (TwitterRouting, TwitterAverageAnswer), so the label
                    // text does not predict the property name.
                    case "queueTweetQueued":
                    case "TweetQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetRouting":
                    case "TweetRouting":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterRouting).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetLiveNow":
                    case "TweetLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetLongestWait":
                    case "TweetLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetReceived":
                    case "TweetReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetAnswered":
                    case "TweetAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetUnAnswered":
                    case "TweetUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterUnanswered).Take(NumberOfQueues).ToList();
                        break;
                    case "TweetClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetAverageAnswer":
                    case "TweetAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // The SMS selectors cover much the same set as email: queued, live, longest
                    // wait, received, answered, routing, unanswered, closed by supervisor and
                    // average answer.
                    case "queueSMSQueued":
                    case "SMSQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSLiveNow":
                    case "SMSLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSLongestWait":
                    case "SMSLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSReceived":
                    case "SMSReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSAnswered":
                    case "SMSAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSRouting":
                    case "SMSRouting":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSRouting).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSUnAnswered":
                    case "SMSUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSUnAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "SMSClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSAverageAnswer":
                    case "SMSAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // The last selector ranks by TotalConversationsQueued, one figure stored on
                    // the queue object. This method does not add up the separate channels' queued
                    // counts to get it.
                    case "queueTotalConversationsQueued":
                    case "TotalConversationsQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TotalConversationsQueued).Take(NumberOfQueues).ToList();
                        break;

                    // For an unmatched selector only a message is logged and no trimming happens.
                    // TempIncludedCallCenterList keeps its full length and current order, so a
                    // caller that needs at most NumberOfQueues entries has to allow for that.
                    default:
                        WallBoardApp.LogInfo("QueueBasedOnValue does not exist in current context");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the sort is logged here and then swallowed, such as a null
                // list, a null queue entry or a key that cannot be compared. The caller gets no
                // signal, and the field holds the list from before the call.
                WallBoardApp.LogException("WallBoardView", "SortAgentbasedOnOrderByDAscending", ex);
            }
        }
        #endregion
    }
}
