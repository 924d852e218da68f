/*
 * Trims the view's TempIncludedCallCenterList down to the NumberOfQueues entries that have the
 * smallest value of one chosen metric, with the lowest value first. A string label picks the
 * metric. Most metrics accept two labels that share one body: one starts with "queue" and one is
 * spelled like the property it reads. Each branch sorts ascending with LINQ OrderBy, keeps the
 * first NumberOfQueues items and writes the new list back over the same field, so later code reads
 * the shortened, reordered list from that field. An unknown label leaves the list as it was and
 * logs a note, and any exception is logged and swallowed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using System.Data;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        /// <summary>
        /// Reorders and truncates TempIncludedCallCenterList in place rather than returning a
        /// result, so the field must be filled before the call and read from afterwards. Calling it
        /// twice narrows the list again: the second call works only on the entries the first call
        /// kept, re-sorted by whatever metric is passed then. If NumberOfQueues is larger than the
        /// list, every entry is kept, only reordered. Zero or a negative count empties the field,
        /// because Take returns no elements for those values.
        /// </summary>
        private void TakeTopQueuesLowestFirst(string QueueBasedOnValue, int NumberOfQueues)
        {
            // The whole sort-and-take is guarded. Some keys go through nested objects, and the
            // list field itself may be null. In either case OrderBy or ToList throws before the
            // assignment runs, so the field keeps its previous contents instead of being
            // half-updated.
            try
            {
                // Labels are matched exactly and case-sensitively. A null label matches no case
                // constant and goes to default, which logs and returns without touching the list.
                // Because each branch ends in break, exactly one sort runs per call.
                switch (QueueBasedOnValue)
                {
                    // Name is the only key here that is certainly compared as text.
                    // Comparer<string>.Default orders names culture-sensitively and puts a null
                    // name before any other name.
                    case "Name":
                        // Worked example: names Zeta, Alpha and Mid with NumberOfQueues 2 sort to
                        // Alpha, Mid, Zeta. The field then holds Alpha and Mid, and Zeta is gone
                        // from it for the rest of this pass.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.Name).Take(NumberOfQueues).ToList();
                        break;

                    // From here on, two labels usually fall through to one body. If a property is
                    // renamed or a body is split, both labels must stay attached, or one of them
                    // will drop to default and leave the list untrimmed.
                    case "queueAbandonedCalls":
                    case "InboundAbandonedCalls":
                        // Ascending order keeps the smallest values. Example with NumberOfQueues 3
                        // and abandoned counts 5, 2, 9, 2: the sorted counts are 2, 2, 5, 9, and
                        // the kept counts are 2, 2, 5. OrderBy is a stable sort, so the two queues
                        // with 2 stay in the order they had before this call.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAbandonedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSupervisorTransferred":
                    case "InboundTransferredCalls":
                        // The supervisor-transferred label reads InboundTransferredCalls, so the
                        // label and the property have different names.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundTransferredCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "AnsweredCalls":
                    case "InboundAnsweredCalls":
                        // Bodies differ only in the property the lambda reads. Each one uses the
                        // default comparer of that property's type, so the value that compares
                        // lowest comes first.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAnsweredCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueLongestWaitTime":
                    case "InboundLongestWaitTime":
                        // Longest wait and average wait, below, read separate properties. Choosing
                        // one ordering tells you nothing about the queue's rank under the other.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAverageWaitTime":
                    case "InboundAverageWaitTime":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAverageWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCurrentHandleTime":
                    case "AverageHandleTime":
                        // queueCurrentHandleTime and AverageHandleTime both sort by
                        // AverageHandleTime, and the answer-speed pair below both sort by
                        // AverageSpeedofAnswer.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AverageHandleTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCurrentAnswerSpeed":
                    case "AverageSpeedofAnswer":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AverageSpeedofAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // InboundCallDuration and InboundTotalCallDuration share one body.
                    // InboundAverageCallDuration, just below, answers only to its own label.
                    case "InboundCallDuration":
                    case "InboundTotalCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundTotalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "InboundAverageCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAverageCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    // The outbound duration keys split into total, internal, external and average.
                    // Only the total has a short alias, OutboundCallDuration. The internal,
                    // external and average keys each have a single label.
                    case "OutboundCallDuration":
                    case "OutboundTotalCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundTotalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundInternalCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundInternalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundExternalCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundExternalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundCalls":
                    case "OutboundTotalCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundTotalCalls).Take(NumberOfQueues).ToList();
                        break;
                    // The short labels TotalCalls, TotalCallDuration and AverageCallDuration are
                    // aliases for the combined inbound-and-outbound properties, not for the
                    // inbound-only ones.
                    case "TotalCalls":
                    case "InboundandOutboundTotalCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundandOutboundTotalCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "TotalCallDuration":
                    case "InboundandOutboundTotalCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundandOutboundTotalCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "AverageCallDuration":
                    case "InboundandOutboundAverageCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundandOutboundAverageCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    case "InboundCalls":
                    case "InboundTotalCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundTotalCalls).Take(NumberOfQueues).ToList();
                        break;
                    // queueTotalMissedCalls sorts by InboundMissedCalls, and queueCallsInQueue
                    // sorts by InboundQueuedCalls. Keep both spellings in place when editing these
                    // lines.
                    case "queueTotalMissedCalls":
                    case "InboundMissedCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundMissedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsInQueue":
                    case "InboundQueuedCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundQueuedCalls).Take(NumberOfQueues).ToList();
                        break;
                    // queueLiveCalls sorts by ActiveACDInboundCalls, so a caller using either
                    // spelling gets the same ordering.
                    case "queueLiveCalls":
                    case "ActiveACDInboundCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.ActiveACDInboundCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "OutboundAverageCallDuration":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundAverageCallDuration).Take(NumberOfQueues).ToList();
                        break;
                    // The three overflow metrics are a count, a size and a time, each read from
                    // its own property. Their queue-prefixed labels (…QueueSize, …WaitTime) do not
                    // match the property suffixes (Size, Time).
                    case "queueOverflowedCalls":
                    case "InboundOverflowedCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundOverflowedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOverflowedCallsQueueSize":
                    case "InboundOverflowedCallsSize":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundOverflowedCallsSize).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOverflowedCallsWaitTime":
                    case "InboundOverflowedCallsTime":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundOverflowedCallsTime).Take(NumberOfQueues).ToList();
                        break;
                    // The bounced, stranded and escaped pairs below follow the same pattern: one
                    // body per metric, ascending order, the first NumberOfQueues kept.
                    case "BouncedCalls":
                    case "InboundBouncedCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundBouncedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueStrandedCalls":
                    case "InboundStrandedCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundStrandedCalls).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEscapedCalls":
                    case "InboundEscapedCalls":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundEscapedCalls).Take(NumberOfQueues).ToList();
                        break;
                    // Both staffing labels sort by NumberOfAgentsJoined. No ratio is computed in
                    // this method.
                    case "queueStaffedRatio":
                    case "StaffedRatio":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.NumberOfAgentsJoined).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAgentsAvailable":
                    case "AgentsAvailable":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AgentsAvailable).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAgentsAwaitingCall":
                    case "AgentsAwaitingCall":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AgentsAwaitingCall).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAverageAbandonedTime":
                    case "AverageAbandonedTime":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AverageAbandonedTime).Take(NumberOfQueues).ToList();
                        break;
                    // The status labels sort by the Status property with its type's default
                    // comparer.
                    case "queueCallcenterStatus":
                    case "CallcenterStatus":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.Status).Take(NumberOfQueues).ToList();
                        break;
                    // The service-level keys reach through objSettingsServiceLevel into one of
                    // five numbered slots. If any entry has a null objSettingsServiceLevel or a
                    // null slot, ToList throws a NullReferenceException partway through. The catch
                    // logs it, and the assignment never happens, so the list stays as it was.
                    case "queueServiceLevel1":
                    case "ServiceLevel1":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel2":
                    case "ServiceLevel2":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel3":
                    case "ServiceLevel3":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel4":
                    case "ServiceLevel4":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueServiceLevel5":
                    case "ServiceLevel5":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    // The CallsAnsewered labels are matched exactly as spelled. A caller sending a
                    // different spelling reaches default instead of this body.
                    case "queueCallsAnsweredSL1":
                    case "CallsAnseweredSL1":
                        // The slot is the same as for the ServiceLevel keys, but the key here is
                        // the answered-within-level count, not the percentage. The two can rank
                        // the same queues differently.
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL2":
                    case "CallsAnseweredSL2":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL3":
                    case "CallsAnseweredSL3":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL4":
                    case "CallsAnseweredSL4":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallsAnsweredSL5":
                    case "CallsAnseweredSL5":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    // The Avg labels read the CumilativeServiceLevel slots, not the ServiceLevel
                    // ones. The same slot number can therefore give a different top list under
                    // ServiceLevelN and AvgServiceLevelN.
                    case "queueAvgServiceLevel1":
                    case "AvgServiceLevel1":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel2":
                    case "AvgServiceLevel2":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel3":
                    case "AvgServiceLevel3":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel4":
                    case "AvgServiceLevel4":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAvgServiceLevel5":
                    case "AvgServiceLevel5":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel).Take(NumberOfQueues).ToList();
                        break;
                    // The percentage keys sort by properties the list entries already carry; this
                    // method computes none of them. BouncedCallsPercentage and
                    // AnsweredCallsPercentage have no queue-prefixed alias.
                    case "BouncedCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.BouncedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSupervisorTransferredPercentage":
                    case "TransferredCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TransferredCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEscapedCallsPercentage":
                    case "EscapedCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EscapedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOverflowedCallsPercentage":
                    case "OverflowedCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OverflowedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "AnsweredCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AnsweredCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTotalMissedCallsPercentage":
                    case "MissedCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.MissedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueInboundCallsPercentage":
                    case "InboundCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueOutboundCallsPercentage":
                    case "OutboundCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    case "queueAbandonedCallsPercentage":
                    case "AbandonedCallsPercentage":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AbandonedCallsPercentage).Take(NumberOfQueues).ToList();
                        break;
                    // The WebChat labels are singular. Most of the properties they read are plural
                    // (WebChatsQueued, WebChatsLiveNow and so on), except WebChatLongestWaitTime,
                    // WebChatAverageAnswer and WebChatAverageMissed.
                    case "queueWebChatQueued":
                    case "WebChatQueued":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatLiveNow":
                    case "WebChatLiveNow":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatLongestWait":
                    case "WebChatLongestWait":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    // In these labels the "chat" is lowercase (queueWebchatReceived), and matching
                    // is case-sensitive, so a caller must send this exact form.
                    case "queueWebchatReceived":
                    case "WebChatReceived":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatAnswered":
                    case "WebChatAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatMissed":
                    case "WebChatMissed":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsMissed).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebchatUnstaffed":
                    case "WebChatUnstaffed":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsUnstaffed).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatAverageAnswer":
                    case "WebChatAverageAnswer":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    case "queueWebChatAverageMissed":
                    case "WebChatAverageMissed":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatAverageMissed).Take(NumberOfQueues).ToList();
                        break;
                    // Callback keys mix plural properties (CallbacksQueued) with singular ones
                    // (CallbackUnAnswered, CallbackAverageAnswer). Check the property name before
                    // adding a new callback key.
                    case "queueCallbackQueued":
                    case "CallbackQueued":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackLiveNow":
                    case "CallbackLiveNow":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackLongestWait":
                    case "CallbackLongestWait":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackReceived":
                    case "CallbackReceived":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackAnswered":
                    case "CallbackAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackUnAnswered":
                    case "CallbackUnAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackUnAnswered).Take(NumberOfQueues).ToList();
                        break;
                    // CallbackClosedBySupervisor answers only to this label. So do the Email,
                    // Tweet and SMS closed-by-supervisor keys further down.
                    case "CallbackClosedBySupervisor":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueCallbackAverageAnswer":
                    case "CallbackAverageAnswer":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // The email keys follow the callback layout. EmailUnAnswered reads
                    // EmailUnanswered, with a lowercase "a", and EmailAverageAnswer reads
                    // EmailsAverageAnswer.
                    case "queueEmailQueued":
                    case "EmailQueued":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailRouting":
                    case "EmailRouting":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailRouting).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailLiveNow":
                    case "EmailLiveNow":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailLongestWait":
                    case "EmailLongestWait":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailReceived":
                    case "EmailReceived":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailAnswered":
                    case "EmailAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailUnAnswered":
                    case "EmailUnAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailUnanswered).Take(NumberOfQueues).ToList();
                        break;
                    case "EmailClosedBySupervisor":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueEmailAverageAnswer":
                    case "EmailAverageAnswer":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // The Tweet labels map partly to Tweets… properties and partly to Twitter…
                    // properties: routing, longest wait, unanswered and average answer all read
                    // the Twitter names.
                    case "queueTweetQueued":
                    case "TweetQueued":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetRouting":
                    case "TweetRouting":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterRouting).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetLiveNow":
                    case "TweetLiveNow":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetLongestWait":
                    case "TweetLongestWait":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetReceived":
                    case "TweetReceived":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetAnswered":
                    case "TweetAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetUnAnswered":
                    case "TweetUnAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterUnanswered).Take(NumberOfQueues).ToList();
                        break;
                    case "TweetClosedBySupervisor":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueTweetAverageAnswer":
                    case "TweetAverageAnswer":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // In the SMS keys the label and the property share the same name, apart from
                    // the optional queue prefix.
                    case "queueSMSQueued":
                    case "SMSQueued":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSQueued).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSRouting":
                    case "SMSRouting":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSRouting).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSLiveNow":
                    case "SMSLiveNow":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSLiveNow).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSLongestWait":
                    case "SMSLongestWait":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSLongestWaitTime).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSReceived":
                    case "SMSReceived":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSReceived).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSAnswered":
                    case "SMSAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSUnAnswered":
                    case "SMSUnAnswered":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSUnAnswered).Take(NumberOfQueues).ToList();
                        break;
                    case "SMSClosedBySupervisor":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSClosedBySupervisor).Take(NumberOfQueues).ToList();
                        break;
                    case "queueSMSAverageAnswer":
                    case "SMSAverageAnswer":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSAverageAnswer).Take(NumberOfQueues).ToList();
                        break;
                    // The total-conversations key is the last one recognised. Any other label,
                    // however close, reaches default.
                    case "queueTotalConversationsQueued":
                    case "TotalConversationsQueued":
                        this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TotalConversationsQueued).Take(NumberOfQueues).ToList();
                        break;

                    // Unrecognised labels, including null, leave TempIncludedCallCenterList
                    // neither sorted nor trimmed. Code that reads the field afterwards sees the
                    // full list in its earlier order, with more entries than NumberOfQueues.
                    default:
                        WallBoardApp.LogInfo("QueueBasedOnValue does not exist in current context");
                        break;
                }

            }
            catch (Exception ex)
            {
                // The exception is logged with a class name and a label string, and then the
                // method returns normally. Callers cannot tell a failed sort from a successful
                // one, and the field keeps whatever it held before the failing statement.
                WallBoardApp.LogException("WallBoardView", "SortAgentbasedOnOrderByDAscending", ex);
            }




        }
    }
}
