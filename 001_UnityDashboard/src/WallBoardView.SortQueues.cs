/*
 * Ranks the call-center entries held in the shared field TempIncludedCallCenterList by one
 * statistic chosen through a string key, with the largest value first, so any later reader of that
 * field sees the new order. The key is matched against a fixed set of case labels. Each matching
 * branch builds a fresh sorted list with LINQ OrderByDescending and ToList and assigns it back to
 * the field. Keys that match nothing are logged and leave the field untouched. Any exception
 * raised while sorting is caught and logged, and because the assignment happens only after ToList
 * finishes, the field then still holds its earlier list.
 */
using System;
using System.Linq;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        /// <summary>
        /// Reorders TempIncludedCallCenterList in place by the statistic named in
        /// QueueBasedOnValue, always highest value first. Each
        /// statistic can arrive under two keys, a "queue"-prefixed one and a plain one, and both
        /// map to the same property. Matching is exact and case-sensitive, so "servicelevel1" falls
        /// through to the default branch. A null key also reaches the default branch, because a
        /// switch on a null string matches no case label and throws nothing. The sort never adds or
        /// drops entries. It only replaces the list reference with a new, reordered list.
        /// </summary>
        private void SortQueuesHighestFirst(string QueueBasedOnValue)
        {
            // The try block covers every branch. A null field, a null entry or a null nested
            // settings object therefore ends in the catch below instead of propagating to the
            // caller, and the caller gets no signal beyond the log entry.
            try
            {

                // C# rejects duplicate case labels at compile time, so each key string can map to
                // only one property. An alias that already appears elsewhere in this switch will
                // not build. Keys must match character for character, including spellings such as
                // CallsAnseweredSL1 further down.
                switch (QueueBasedOnValue)
                {
                    // Name also sorts descending, so names come out in reverse order, with Z
                    // before A, under the default string comparer that OrderByDescending uses.
                    // Entries with equal names keep their previous relative order because LINQ
                    // ordering is stable.
                    case "Name":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.Name).ToList();
                        break;
                    // Worked example for a stacked pair: entries A, B and C hold 5, 9 and 5
                    // abandoned calls. Either key yields B, A, C. A stays ahead of C because
                    // OrderByDescending is stable and A came before C before the sort.
                    case "queueAbandonedCalls":
                    case "InboundAbandonedCalls":
                        // Each branch assigns a new List built by ToList, and the old list object
                        // is not modified. Any other holder of the old reference therefore keeps
                        // the previous order.
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAbandonedCalls).ToList();
                        break;
                    case "queueSupervisorTransferred":
                    case "InboundTransferredCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundTransferredCalls).ToList();
                        break;
                    case "AnsweredCalls":
                    case "InboundAnsweredCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAnsweredCalls).ToList();
                        break;
                    case "queueLongestWaitTime":
                    case "InboundLongestWaitTime":
                        // Larger values come first, so the wait-time keys put the entry with the
                        // longest stored wait at the top of the list.
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundLongestWaitTime).ToList();
                        break;
                    case "queueAverageWaitTime":
                    case "InboundAverageWaitTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAverageWaitTime).ToList();
                        break;
                    case "queueCurrentHandleTime":
                    case "AverageHandleTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AverageHandleTime).ToList();
                        break;
                    case "queueCurrentAnswerSpeed":
                    case "AverageSpeedofAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AverageSpeedofAnswer).ToList();
                        break;
                    // Not every alias carries the queue prefix. Here the short form
                    // InboundCallDuration and the full form InboundTotalCallDuration both select
                    // InboundTotalCallDuration. The same short-and-full pattern recurs for
                    // OutboundCalls, TotalCalls, AverageCallDuration, InboundCalls and
                    // AnsweredCalls.
                    case "InboundCallDuration":
                    case "InboundTotalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundTotalCallDuration).ToList();
                        break;
                    // InboundAverageCallDuration has a single key with no alias. A queue-prefixed
                    // or shortened variant of it reaches the default branch and leaves the order
                    // unchanged. The same holds for the other single-label cases, such as
                    // OutboundInternalCallDuration and OutboundExternalCallDuration.
                    case "InboundAverageCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundAverageCallDuration).ToList();
                        break;
                    case "OutboundCallDuration":
                    case "OutboundTotalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundTotalCallDuration).ToList();
                        break;
                    case "OutboundInternalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundInternalCallDuration).ToList();
                        break;
                    case "OutboundExternalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundExternalCallDuration).ToList();
                        break;
                    case "OutboundCalls":
                    case "OutboundTotalCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundTotalCalls).ToList();
                        break;
                    // TotalCalls ranks by the combined inbound-and-outbound property, not by
                    // InboundTotalCalls, which has its own keys further down.
                    case "TotalCalls":
                    case "InboundandOutboundTotalCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundandOutboundTotalCalls).ToList();
                        break;
                    case "TotalCallDuration":
                    case "InboundandOutboundTotalCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundandOutboundTotalCallDuration).ToList();
                        break;
                    case "AverageCallDuration":
                    case "InboundandOutboundAverageCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundandOutboundAverageCallDuration).ToList();
                        break;
                    case "InboundCalls":
                    case "InboundTotalCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundTotalCalls).ToList();
                        break;
                    case "queueTotalMissedCalls":
                    case "InboundMissedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundMissedCalls).ToList();
                        break;
                    case "queueCallsInQueue":
                    case "InboundQueuedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundQueuedCalls).ToList();
                        break;
                    // Here the key wording differs from the selected property: queueLiveCalls
                    // sorts by ActiveACDInboundCalls. When adding or changing keys, check the
                    // lambda rather than the label, because the two need not share words.
                    case "queueLiveCalls":
                    case "ActiveACDInboundCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.ActiveACDInboundCalls).ToList();
                        break;

                    // This outbound case sits apart from the other outbound duration cases.
                    // Position inside the switch has no effect on matching, so cases can be
                    // regrouped freely.
                    case "OutboundAverageCallDuration":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundAverageCallDuration).ToList();
                        break;
                    case "queueOverflowedCalls":
                    case "InboundOverflowedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundOverflowedCalls).ToList();
                        break;
                    // The three overflow keys select three different properties: the count, the
                    // Size value and the Time value. Similar labels therefore do not mean the same
                    // ranking.
                    case "queueOverflowedCallsQueueSize":
                    case "InboundOverflowedCallsSize":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundOverflowedCallsSize).ToList();
                        break;
                    case "queueOverflowedCallsWaitTime":
                    case "InboundOverflowedCallsTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundOverflowedCallsTime).ToList();
                        break;
                    case "BouncedCalls":
                    case "InboundBouncedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundBouncedCalls).ToList();
                        break;
                    case "queueStrandedCalls":
                    case "InboundStrandedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundStrandedCalls).ToList();
                        break;
                    case "queueEscapedCalls":
                    case "InboundEscapedCalls":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundEscapedCalls).ToList();
                        break;
                    case "queueStaffedRatio":
                    case "StaffedRatio":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.NumberOfAgentsJoined).ToList();
                        break;
                    case "queueAgentsAvailable":
                    case "AgentsAvailable":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AgentsAvailable).ToList();
                        break;
                    case "queueAgentsAwaitingCall":
                    case "AgentsAwaitingCall":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AgentsAwaitingCall).ToList();
                        break;
                    case "queueAverageAbandonedTime":
                    case "AverageAbandonedTime":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AverageAbandonedTime).ToList();
                        break;
                    // CallcenterStatus orders by the Status property through its type's default
                    // comparison. The resulting order depends entirely on how that type compares,
                    // with the greatest value placed first.
                    case "queueCallcenterStatus":
                    case "CallcenterStatus":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.Status).ToList();
                        break;
                    // The service-level keys reach two levels down, through
                    // objSettingsServiceLevel and then ServiceLevel1 to 5. If either object is
                    // null for any entry, the key selector throws a NullReferenceException while
                    // ToList runs. The catch logs it, and the field keeps its pre-sort list.
                    case "queueServiceLevel1":
                    case "ServiceLevel1":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel).ToList();
                        break;
                    case "queueServiceLevel2":
                    case "ServiceLevel2":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel).ToList();
                        break;
                    case "queueServiceLevel3":
                    case "ServiceLevel3":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel).ToList();
                        break;
                    case "queueServiceLevel4":
                    case "ServiceLevel4":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel).ToList();
                        break;
                    case "queueServiceLevel5":
                    case "ServiceLevel5":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel).ToList();
                        break;
                    // These keys read CallsAnsweredServiceLevel from the same nested objects as
                    // the percentage keys above. They carry the same requirement that every entry
                    // hold non-null nested settings.
                    case "queueCallsAnsweredSL1":
                    case "CallsAnseweredSL1":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel).ToList();
                        break;
                    case "queueCallsAnsweredSL2":
                    case "CallsAnseweredSL2":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel).ToList();
                        break;
                    case "queueCallsAnsweredSL3":
                    case "CallsAnseweredSL3":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel).ToList();
                        break;
                    case "queueCallsAnsweredSL4":
                    case "CallsAnseweredSL4":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel).ToList();
                        break;
                    case "queueCallsAnsweredSL5":
                    case "CallsAnseweredSL5":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel).ToList();
                        break;
                    // The AvgServiceLevel keys switch to the CumilativeServiceLevel1 to 5 objects
                    // but still sort on PercentServiceLevel. They rank the cumulative percentage,
                    // not the current one.
                    case "queueAvgServiceLevel1":
                    case "AvgServiceLevel1":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel).ToList();
                        break;
                    case "queueAvgServiceLevel2":
                    case "AvgServiceLevel2":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel).ToList();
                        break;
                    case "queueAvgServiceLevel3":
                    case "AvgServiceLevel3":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel).ToList();
                        break;
                    case "queueAvgServiceLevel4":
                    case "AvgServiceLevel4":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel).ToList();
                        break;
                    case "queueAvgServiceLevel5":
                    case "AvgServiceLevel5":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel).ToList();
                        break;
                    // The percentage keys sort on stored properties, and nothing in this method
                    // computes a percentage. The order reflects whatever values were on the
                    // entries before this method ran. BouncedCallsPercentage and
                    // AnsweredCallsPercentage accept only their plain key.
                    case "BouncedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.BouncedCallsPercentage).ToList();
                        break;
                    case "queueSupervisorTransferredPercentage":
                    case "TransferredCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TransferredCallsPercentage).ToList();
                        break;
                    case "queueEscapedCallsPercentage":
                    case "EscapedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EscapedCallsPercentage).ToList();
                        break;
                    case "queueOverflowedCallsPercentage":
                    case "OverflowedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OverflowedCallsPercentage).ToList();
                        break;
                    case "AnsweredCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AnsweredCallsPercentage).ToList();
                        break;
                    case "queueTotalMissedCallsPercentage":
                    case "MissedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.MissedCallsPercentage).ToList();
                        break;
                    case "queueInboundCallsPercentage":
                    case "InboundCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.InboundCallsPercentage).ToList();
                        break;
                    case "queueOutboundCallsPercentage":
                    case "OutboundCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.OutboundCallsPercentage).ToList();
                        break;
                    case "queueAbandonedCallsPercentage":
                    case "AbandonedCallsPercentage":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.AbandonedCallsPercentage).ToList();
                        break;
                    // From here the channel blocks for web chat, callback, email, tweet and SMS
                    // follow one pattern: a queue-prefixed key and a plain key per statistic. The
                    // property names often add an s, as in WebChatsQueued, so the lambda cannot be
                    // derived from the key text.
                    case "queueWebChatQueued":
                    case "WebChatQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsQueued).ToList();
                        break;
                    case "queueWebChatLiveNow":
                    case "WebChatLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsLiveNow).ToList();
                        break;
                    case "queueWebChatLongestWait":
                    case "WebChatLongestWait":
                        // Each channel's longest-wait key puts the entry with the largest stored
                        // wait first, the same as the inbound wait keys above.
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatLongestWaitTime).ToList();
                        break;
                    case "queueWebchatReceived":
                    case "WebChatReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsReceived).ToList();
                        break;
                    case "queueWebchatAnswered":
                    case "WebChatAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsAnswered).ToList();
                        break;
                    case "queueWebchatMissed":
                    case "WebChatMissed":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsMissed).ToList();
                        break;
                    case "queueWebchatUnstaffed":
                    case "WebChatUnstaffed":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatsUnstaffed).ToList();
                        break;
                    case "queueWebChatAverageAnswer":
                    case "WebChatAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatAverageAnswer).ToList();
                        break;
                    case "queueWebChatAverageMissed":
                    case "WebChatAverageMissed":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.WebChatAverageMissed).ToList();
                        break;
                    // The callback block mirrors web chat but adds CallbackClosedBySupervisor.
                    // CallbackUnAnswered keeps the same spelling in key and property, unlike
                    // several email and tweet cases below.
                    case "queueCallbackQueued":
                    case "CallbackQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksQueued).ToList();
                        break;
                    case "queueCallbackLiveNow":
                    case "CallbackLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksLiveNow).ToList();
                        break;
                    case "queueCallbackLongestWait":
                    case "CallbackLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackLongestWaitTime).ToList();
                        break;
                    case "queueCallbackReceived":
                    case "CallbackReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksReceived).ToList();
                        break;
                    case "queueCallbackAnswered":
                    case "CallbackAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbacksAnswered).ToList();
                        break;
                    case "queueCallbackUnAnswered":
                    case "CallbackUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackUnAnswered).ToList();
                        break;
                    // CallbackClosedBySupervisor has no queue-prefixed alias, like the
                    // EmailClosedBySupervisor, TweetClosedBySupervisor and SMSClosedBySupervisor
                    // cases below. A prefixed form of any of them goes to default.
                    case "CallbackClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackClosedBySupervisor).ToList();
                        break;
                    case "queueCallbackAverageAnswer":
                    case "CallbackAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.CallbackAverageAnswer).ToList();
                        break;
                    // The email keys map mostly to plural properties such as EmailsQueued.
                    // EmailRouting, EmailLongestWaitTime, EmailUnanswered and
                    // EmailClosedBySupervisor are singular, and EmailUnanswered uses a lower-case
                    // a where the key has UnAnswered.
                    case "queueEmailQueued":
                    case "EmailQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsQueued).ToList();
                        break;
                    case "queueEmailRouting":
                    case "EmailRouting":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailRouting).ToList();
                        break;
                    case "queueEmailLiveNow":
                    case "EmailLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsLiveNow).ToList();
                        break;
                    case "queueEmailLongestWait":
                    case "EmailLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailLongestWaitTime).ToList();
                        break;
                    case "queueEmailReceived":
                    case "EmailReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsReceived).ToList();
                        break;
                    case "queueEmailAnswered":
                    case "EmailAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsAnswered).ToList();
                        break;
                    case "queueEmailUnAnswered":
                    case "EmailUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailUnanswered).ToList();
                        break;
                    case "EmailClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailClosedBySupervisor).ToList();
                        break;
                    case "queueEmailAverageAnswer":
                    case "EmailAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.EmailsAverageAnswer).ToList();
                        break;
                    // The tweet keys map partly to Twitter-named properties. For example,
                    // TweetRouting selects TwitterRouting, TweetLongestWait selects
                    // TwitterLongestWaitTime and TweetAverageAnswer selects TwitterAverageAnswer.
                    // Renaming a property on one side requires editing the matching lambda here.
                    case "queueTweetQueued":
                    case "TweetQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsQueued).ToList();
                        break;
                    case "queueTweetRouting":
                    case "TweetRouting":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterRouting).ToList();
                        break;
                    case "queueTweetLiveNow":
                    case "TweetLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsLiveNow).ToList();
                        break;
                    case "queueTweetLongestWait":
                    case "TweetLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterLongestWaitTime).ToList();
                        break;
                    case "queueTweetReceived":
                    case "TweetReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsReceived).ToList();
                        break;
                    case "queueTweetAnswered":
                    case "TweetAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetsAnswered).ToList();
                        break;
                    case "queueTweetUnAnswered":
                    case "TweetUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterUnanswered).ToList();
                        break;
                    case "TweetClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TweetClosedBySupervisor).ToList();
                        break;
                    case "queueTweetAverageAnswer":
                    case "TweetAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TwitterAverageAnswer).ToList();
                        break;
                    // The SMS block uses key and property names that match apart from the prefix.
                    // The one exception is SMSLongestWait, which selects SMSLongestWaitTime.
                    case "queueSMSQueued":
                    case "SMSQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSQueued).ToList();
                        break;
                    case "queueSMSRouting":
                    case "SMSRouting":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSRouting).ToList();
                        break;
                    case "queueSMSLiveNow":
                    case "SMSLiveNow":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSLiveNow).ToList();
                        break;
                    case "queueSMSLongestWait":
                    case "SMSLongestWait":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSLongestWaitTime).ToList();
                        break;
                    case "queueSMSReceived":
                    case "SMSReceived":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSReceived).ToList();
                        break;
                    case "queueSMSAnswered":
                    case "SMSAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSAnswered).ToList();
                        break;
                    case "queueSMSUnAnswered":
                    case "SMSUnAnswered":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSUnAnswered).ToList();
                        break;
                    case "SMSClosedBySupervisor":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSClosedBySupervisor).ToList();
                        break;
                    case "queueSMSAverageAnswer":
                    case "SMSAverageAnswer":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.SMSAverageAnswer).ToList();
                        break;
                    // TotalConversationsQueued is the last matched key. Any string not listed
                    // above, including one with different letter case or trailing spaces, drops to
                    // default.
                    case "queueTotalConversationsQueued":
                    case "TotalConversationsQueued":
                        TempIncludedCallCenterList = TempIncludedCallCenterList.OrderByDescending(i => i.TotalConversationsQueued).ToList();
                        break;
                    // The default branch does not sort. TempIncludedCallCenterList keeps the same
                    // reference and order it had on entry, and no exception is raised, so the
                    // caller cannot tell an unknown key from a completed sort except through the
                    // log.
                    default:
                        // The message is a fixed string logged at info level through
                        // WallBoardApp.LogInfo, separate from the exception logging in the catch
                        // below.
                        WallBoardApp.LogInfo("QueueBasedOnValue does not exist in current context");
                        break;
                }

            }
            catch (Exception ex)
            {
                // The exception is logged with WallBoardView and SortAgentbasedOnOrderByDAscending
                // as its context strings. When tracing a failed sort, search the log for that
                // second string, not for this method's name.
                WallBoardApp.LogException("WallBoardView", "SortAgentbasedOnOrderByDAscending", ex);
            }

        }

    }
}
