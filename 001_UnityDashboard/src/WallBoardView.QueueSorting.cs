/*
 * Sorts the wallboard's list of included call centers by a chosen statistic, replacing
 * TempIncludedCallCenterList with each new ordering. The one method reads the template's queue
 * display option first. Donotshow leaves the list untouched, and the two top-N options pass the
 * key and NumberOfQueues to the take helpers, with an optional second pass keyed by the selected
 * view's SortOrderofCallcenter. Any other option lets SortDirectionQueue choose between the
 * highest-first sort helper and an inline ascending switch. That switch maps each accepted
 * statistic key, usually a queue-prefixed form and a plain form, to one property of the list
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{    
    public partial class WallBoardView 
        {
            #region Callcenter Queue Sorting

            /// <summary>
            /// Reorders TempIncludedCallCenterList by the statistic named in QueueBasedOnValue. The
            /// display option is checked first. SortDirectionQueue is consulted only when neither
            /// top-N option is set. If SortDirectionQueue is neither "Ascending" nor "Descending",
            /// the final else uses the highest-first helper, so null or an unexpected direction still
            /// produces a sort. Every step replaces the list rather than editing it in place. Any
            /// exception is logged and swallowed, so callers always get back whatever list was last
            /// assigned.
            /// </summary>
            private void SortingofCallcenterbasedonValue(string QueueBasedOnValue, DisplayTemplate objDispTemplate, string SortDirectionQueue)
            { 

                // The try covers the whole method, so a failure at any step stops the later steps,
                // while earlier reassignments of TempIncludedCallCenterList stay in effect. Inside
                // the ascending switch, a key selector that throws does so during ToList, before
                // the assignment runs. In that case the list keeps the order it had before that
                // case.
                try
                {
                    // objDispTemplate.DisplaySummaryStats is read before anything else. A null
                    // template or null DisplaySummaryStats therefore throws here and is logged by
                    // the catch, and no sort is done. With Donotshow, none of the inner branches
                    // runs, so the list keeps its incoming order whatever SortDirectionQueue
                    // holds.
                    if (objDispTemplate.DisplaySummaryStats.QueueDisplayOption != (int) SummaryStats.QueueDisplayOptions.Donotshow) 
                    {
                        // This branch sorts by QueueBasedOnValue through the highest-first take helper
                        // with NumberOfQueues. It then runs an optional second pass.
                        if (objDispTemplate.DisplaySummaryStats.QueueDisplayOption == (int)SummaryStats.QueueDisplayOptions.TopNinDescending)
                        {
                            // The key is QueueBasedOnValue, the same string the ascending switch
                            // below matches on. NumberOfQueues is passed exactly as read from the
                            // template, and this method does no range check, so zero or a negative
                            // count reaches the helper unchanged. Example: option
                            // TopNinDescending, key "InboundQueuedCalls" and NumberOfQueues 5 give
                            // TakeTopQueuesHighestFirst("InboundQueuedCalls", 5).
                            this.TakeTopQueuesHighestFirst(QueueBasedOnValue, objDispTemplate.DisplaySummaryStats.NumberOfQueues); 
                            // The second call works on whatever the first left in place, with a
                            // different key (the selected view's SortOrderofCallcenter) but the
                            // same count. The null check comes first, so the flag is never read
                            // from a missing view, and the pass is skipped when no view is
                            // selected. Continuing the example, a selected view with the flag set
                            // and SortOrderofCallcenter "Name" adds
                            // TakeTopQueuesLowestFirst("Name", 5).
                            if (WallBoardApp.Instance.SelectedWallBoardView != null && WallBoardApp.Instance.SelectedWallBoardView.EnableSortOrderofCallcenter == true)
                                this.TakeTopQueuesLowestFirst(WallBoardApp.Instance.SelectedWallBoardView.SortOrderofCallcenter, objDispTemplate.DisplaySummaryStats.NumberOfQueues);
                        }
                        else if (objDispTemplate.DisplaySummaryStats.QueueDisplayOption == (int)SummaryStats.QueueDisplayOptions.TopNinAscending)
                        {
                            // This branch mirrors the one above with the helpers swapped. The
                            // lowest-first take helper runs first with QueueBasedOnValue. The
                            // highest-first take helper then runs with the view's
                            // SortOrderofCallcenter, under the same selected-view and flag
                            // conditions.
                            this.TakeTopQueuesLowestFirst(QueueBasedOnValue, objDispTemplate.DisplaySummaryStats.NumberOfQueues);
                            // Only QueueDisplayOption picks between the two top-N branches, and
                            // SortDirectionQueue is not read in either. A TopNinAscending template
                            // with SortDirectionQueue "Descending" still calls the lowest-first
                            // helper first.
                            if (WallBoardApp.Instance.SelectedWallBoardView != null && WallBoardApp.Instance.SelectedWallBoardView.EnableSortOrderofCallcenter == true)
                                this.TakeTopQueuesHighestFirst(WallBoardApp.Instance.SelectedWallBoardView.SortOrderofCallcenter, objDispTemplate.DisplaySummaryStats.NumberOfQueues);
                        }
                        else if (SortDirectionQueue == "Descending")
                        { this.SortQueuesHighestFirst(QueueBasedOnValue); }
                        else if (SortDirectionQueue == "Ascending")
                        {
                            // The == test on SortDirectionQueue above is ordinal and
                            // case-sensitive, so only the exact text "Ascending" reaches this
                            // switch. For example, "ascending" falls through to the last else and
                            // sorts highest-first. Matching on QueueBasedOnValue is also ordinal
                            // and case-sensitive. A null key matches no case and goes to default,
                            // where it is logged and the list is left as it was rather than
                            // throwing.
                            switch (QueueBasedOnValue)
                            {
                                // Every case sorts ascending with OrderBy, which is stable, so
                                // items with equal keys keep their current relative order.
                                // Example: abandoned counts A=5, B=2, C=5, in that order, give B,
                                // A, C. Under the default comparer, null keys, where the
                                // property's type allows them, come before every other value.
                                case "Name":
                                    // Name has a single label. Ordering uses the default comparer
                                    // for Name's type. For string values, Comparer<string>.Default
                                    // compares using the current culture, so the same names can
                                    // sort differently under different culture settings.
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.Name).ToList();
                                    break;
                                // Most statistics accept two stacked fall-through labels, usually
                                // one with the queue prefix and one without. Both labels sort by
                                // the same property, so either form from a caller yields the same
                                // order.
                                case "queueAbandonedCalls":
                                case "InboundAbandonedCalls":
                                    // ToList runs the sort at once and builds a new list, and only
                                    // then is TempIncludedCallCenterList pointed at it. Code still
                                    // holding the previous list object sees that object unchanged.
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAbandonedCalls).ToList();
                                    break;
                                // queueSupervisorTransferred sorts by InboundTransferredCalls. The
                                // order is set by the property in the lambda, not by the wording
                                // of the label, so a label can be renamed without changing the
                                // order.
                                case "queueSupervisorTransferred":
                                case "InboundTransferredCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundTransferredCalls).ToList();
                                    break;
                                // Here the plain AnsweredCalls, not a queue-prefixed form, pairs
                                // with InboundAnsweredCalls, so "queueAnsweredCalls" would reach
                                // default.
                                case "AnsweredCalls":
                                case "InboundAnsweredCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAnsweredCalls).ToList();
                                    break;
                                // Ascending puts the call center whose InboundLongestWaitTime
                                // compares lowest under its type's default comparer at the top of
                                // the list.
                                case "queueLongestWaitTime":
                                case "InboundLongestWaitTime":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundLongestWaitTime).ToList();
                                    break;
                                case "queueAverageWaitTime":
                                case "InboundAverageWaitTime":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAverageWaitTime).ToList();
                                    break;
                                // queueCurrentHandleTime and queueCurrentAnswerSpeed sort by
                                // AverageHandleTime and AverageSpeedofAnswer. No separate
                                // current-value property is used by this switch.
                                case "queueCurrentHandleTime":
                                case "AverageHandleTime":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AverageHandleTime).ToList();
                                    break;
                                case "queueCurrentAnswerSpeed":
                                case "AverageSpeedofAnswer":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AverageSpeedofAnswer).ToList();
                                    break;
                                // InboundCallDuration is an alias of InboundTotalCallDuration.
                                // InboundAverageCallDuration, next, accepts only its own label.
                                case "InboundCallDuration":
                                case "InboundTotalCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundTotalCallDuration).ToList();
                                    break;
                                // InboundAverageCallDuration, OutboundInternalCallDuration,
                                // OutboundExternalCallDuration and OutboundAverageCallDuration
                                // each have one label only. A queue-prefixed form of any of them
                                // reaches default and leaves the list as it was.
                                case "InboundAverageCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundAverageCallDuration).ToList();
                                    break;
                                case "OutboundCallDuration":
                                case "OutboundTotalCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundTotalCallDuration).ToList();
                                    break;
                                case "OutboundInternalCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundInternalCallDuration).ToList();
                                    break;
                                case "OutboundExternalCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundExternalCallDuration).ToList();
                                    break;
                                // OutboundCalls, TotalCalls, TotalCallDuration and
                                // AverageCallDuration are short aliases with no queue form. The
                                // last three sort by the combined InboundandOutbound properties.
                                case "OutboundCalls":
                                case "OutboundTotalCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundTotalCalls).ToList();
                                    break;
                                case "TotalCalls":
                                case "InboundandOutboundTotalCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundandOutboundTotalCalls).ToList();
                                    break;
                                case "TotalCallDuration":
                                case "InboundandOutboundTotalCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundandOutboundTotalCallDuration).ToList();
                                    break;                                
                                case "AverageCallDuration":
                                case "InboundandOutboundAverageCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundandOutboundAverageCallDuration).ToList();
                                    break;
                                // Case order has no effect on matching, because C# allows each
                                // label only once in a switch. Adding a label that already appears
                                // elsewhere in this switch is a compile error rather than a silent
                                // override.
                                case "InboundCalls":
                                case "InboundTotalCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundTotalCalls).ToList();
                                    break;
                                case "queueTotalMissedCalls":
                                case "InboundMissedCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundMissedCalls).ToList();
                                    break;
                                case "queueCallsInQueue":
                                case "InboundQueuedCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundQueuedCalls).ToList();
                                    break;
                                // queueLiveCalls and ActiveACDInboundCalls share this case. The
                                // property sorted is ActiveACDInboundCalls.
                                case "queueLiveCalls":
                                case "ActiveACDInboundCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.ActiveACDInboundCalls).ToList();
                                    break;
                                case "OutboundAverageCallDuration":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundAverageCallDuration).ToList();
                                    break;
                                case "queueOverflowedCalls":
                                case "InboundOverflowedCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundOverflowedCalls).ToList();
                                    break;
                                // The queue labels end in QueueSize and WaitTime, while the
                                // properties end in Size and Time: InboundOverflowedCallsSize and
                                // InboundOverflowedCallsTime.
                                case "queueOverflowedCallsQueueSize":
                                case "InboundOverflowedCallsSize":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundOverflowedCallsSize).ToList();
                                    break;
                                case "queueOverflowedCallsWaitTime":
                                case "InboundOverflowedCallsTime":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundOverflowedCallsTime).ToList();
                                    break;
                                // BouncedCalls, like AnsweredCalls, is paired with its Inbound
                                // form rather than a queue-prefixed one.
                                case "BouncedCalls":
                                case "InboundBouncedCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundBouncedCalls).ToList();
                                    break;
                                case "queueStrandedCalls":
                                case "InboundStrandedCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundStrandedCalls).ToList();
                                    break;

                                case "queueEscapedCalls":
                                case "InboundEscapedCalls":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundEscapedCalls).ToList();
                                    break;
                                // Both staffed-ratio labels sort by NumberOfAgentsJoined directly,
                                // and no ratio is computed here. Two call centers with equal
                                // joined counts keep their prior relative order.
                                case "queueStaffedRatio":
                                case "StaffedRatio":       
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.NumberOfAgentsJoined).ToList();
                                    break;
                                case "queueAgentsAvailable":
                                case "AgentsAvailable":                       
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AgentsAvailable).ToList();
                                    break;
                                case "queueAgentsAwaitingCall":
                                case "AgentsAwaitingCall":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AgentsAwaitingCall).ToList();
                                    break;
                                case "queueAverageAbandonedTime":
                                case "AverageAbandonedTime":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AverageAbandonedTime).ToList();
                                    break;
                                // Status is compared with its type's default comparer. If that
                                // type is an enum, the order follows the members' underlying
                                // numeric values, not their names.
                                case "queueCallcenterStatus":
                                case "CallcenterStatus":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.Status).ToList();
                                    break;
                                // Service-level keys reach through objSettingsServiceLevel into
                                // one of five per-level objects. A null objSettingsServiceLevel or
                                // a null level on any item throws inside ToList. The catch logs
                                // it, and the list keeps its previous order.
                                case "queueServiceLevel1":
                                case "ServiceLevel1":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel).ToList();
                                    break;
                                case "queueServiceLevel2":
                                case "ServiceLevel2":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel).ToList();
                                    break;
                                case "queueServiceLevel3":
                                case "ServiceLevel3":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel).ToList();
                                    break;
                                case "queueServiceLevel4":
                                case "ServiceLevel4":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel).ToList();
                                    break;
                                case "queueServiceLevel5":
                                case "ServiceLevel5":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel).ToList();
                                    break;
                                // The plain labels here are spelled CallsAnseweredSL1 to
                                // CallsAnseweredSL5 exactly as written, while the prefixed ones
                                // read queueCallsAnsweredSL1 to 5. A caller must send one of these
                                // exact strings, or the key reaches default.
                                case "queueCallsAnsweredSL1":
                                case "CallsAnseweredSL1":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel).ToList();
                                    break;
                                case "queueCallsAnsweredSL2":
                                case "CallsAnseweredSL2":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel).ToList();
                                    break;
                                case "queueCallsAnsweredSL3":
                                case "CallsAnseweredSL3":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel).ToList();
                                    break;
                                case "queueCallsAnsweredSL4":
                                case "CallsAnseweredSL4":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel).ToList();
                                    break;
                                case "queueCallsAnsweredSL5":
                                case "CallsAnseweredSL5":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel).ToList();
                                    break;
                                // AvgServiceLevel keys read the CumilativeServiceLevel objects,
                                // not the ServiceLevel objects used above. Keys such as
                                // AvgServiceLevel1 and ServiceLevel1 can therefore produce
                                // different orders from the same data.
                                case "queueAvgServiceLevel1":
                                case "AvgServiceLevel1":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel).ToList();
                                    break;
                                case "queueAvgServiceLevel2":
                                case "AvgServiceLevel2":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel).ToList();
                                    break;
                                case "queueAvgServiceLevel3":
                                case "AvgServiceLevel3":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel).ToList();
                                    break;
                                case "queueAvgServiceLevel4":
                                case "AvgServiceLevel4":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel).ToList();
                                    break;
                                case "queueAvgServiceLevel5":
                                case "AvgServiceLevel5":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel).ToList();
                                    break;
                                // BouncedCallsPercentage has no queue-prefixed label, unlike the
                                // transferred, escaped, overflowed, missed, inbound, outbound and
                                // abandoned percentage keys.
                                case "BouncedCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.BouncedCallsPercentage).ToList();
                                    break;
                                case "queueSupervisorTransferredPercentage":
                                case "TransferredCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TransferredCallsPercentage).ToList();
                                    break;
                                case "queueEscapedCallsPercentage":
                                case "EscapedCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EscapedCallsPercentage).ToList();
                                    break;
                                case "queueOverflowedCallsPercentage":
                                case "OverflowedCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OverflowedCallsPercentage).ToList();
                                    break;
                                // AnsweredCallsPercentage also has only its plain label.
                                case "AnsweredCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AnsweredCallsPercentage).ToList();
                                    break;
                                case "queueTotalMissedCallsPercentage":
                                case "MissedCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.MissedCallsPercentage).ToList();
                                    break;
                                case "queueInboundCallsPercentage":
                                case "InboundCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.InboundCallsPercentage).ToList();
                                    break;
                                case "queueOutboundCallsPercentage":
                                case "OutboundCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.OutboundCallsPercentage).ToList();
                                    break;
                                case "queueAbandonedCallsPercentage":
                                case "AbandonedCallsPercentage":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.AbandonedCallsPercentage).ToList();
                                    break;
                                // The web chat labels mix casing. queueWebChatQueued,
                                // queueWebChatLiveNow, queueWebChatLongestWait and the two average
                                // keys use WebChat, while the received, answered, missed and
                                // unstaffed prefixed keys use Webchat. Because matching is
                                // case-sensitive, each works only in the casing shown.
                                case "queueWebChatQueued":
                                case "WebChatQueued":
                                    // The count keys sort by plural WebChats properties, and the
                                    // longest-wait key sorts by WebChatLongestWaitTime.
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsQueued).ToList();
                                    break;
                                case "queueWebChatLiveNow":
                                case "WebChatLiveNow":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsLiveNow).ToList();
                                    break;
                                case "queueWebChatLongestWait":
                                case "WebChatLongestWait":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatLongestWaitTime).ToList();
                                    break;
                                case "queueWebchatReceived":
                                case "WebChatReceived":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsReceived).ToList();
                                    break;
                                case "queueWebchatAnswered":
                                case "WebChatAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsAnswered).ToList();
                                    break;
                                case "queueWebchatMissed":
                                case "WebChatMissed":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsMissed).ToList();
                                    break;
                                case "queueWebchatUnstaffed":
                                case "WebChatUnstaffed":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatsUnstaffed).ToList();
                                    break;
                                case "queueWebChatAverageAnswer":
                                case "WebChatAverageAnswer":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatAverageAnswer).ToList();
                                    break;
                                case "queueWebChatAverageMissed":
                                case "WebChatAverageMissed":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.WebChatAverageMissed).ToList();
                                    break;
                                case "queueCallbackQueued":
                                case "CallbackQueued":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksQueued).ToList();
                                    break;
                                case "queueCallbackLiveNow":
                                case "CallbackLiveNow":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksLiveNow).ToList();
                                    break;
                                case "queueCallbackLongestWait":
                                case "CallbackLongestWait":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackLongestWaitTime).ToList();
                                    break;
                                case "queueCallbackReceived":
                                case "CallbackReceived":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksReceived).ToList();
                                    break;
                                case "queueCallbackAnswered":
                                case "CallbackAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbacksAnswered).ToList();
                                    break;
                                case "queueCallbackUnAnswered":
                                case "CallbackUnAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackUnAnswered).ToList();
                                    break;
                                // CallbackClosedBySupervisor has no queue-prefixed label. The same
                                // holds for TweetClosedBySupervisor and SMSClosedBySupervisor
                                // further down.
                                case "CallbackClosedBySupervisor":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackClosedBySupervisor).ToList();
                                    break;
                                case "queueCallbackAverageAnswer":
                                case "CallbackAverageAnswer":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.CallbackAverageAnswer).ToList();
                                    break;
                                // The email counts sort by plural Emails properties. EmailRouting
                                // and EmailUnanswered are singular, and the unanswered property
                                // differs in casing from its UnAnswered labels. Only the label
                                // text matters for matching.
                                case "queueEmailQueued":
                                case "EmailQueued":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsQueued).ToList();
                                    break;
                                case "queueEmailRouting":
                                case "EmailRouting":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailRouting).ToList();
                                    break;
                                case "queueEmailLiveNow":
                                case "EmailLiveNow":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsLiveNow).ToList();
                                    break;
                                case "queueEmailLongestWait":
                                case "EmailLongestWait":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailLongestWaitTime).ToList();
                                    break;
                                case "queueEmailReceived":
                                case "EmailReceived":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsReceived).ToList();
                                    break;
                                case "queueEmailAnswered":
                                case "EmailAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsAnswered).ToList();
                                    break;
                                case "queueEmailUnAnswered":
                                case "EmailUnAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailUnanswered).ToList();
                                    break;
                                case "queueEmailAverageAnswer":
                                case "EmailAverageAnswer":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.EmailsAverageAnswer).ToList();
                                    break;
                                // The Tweet count keys sort by Tweets properties. Routing, longest
                                // wait, unanswered and average answer sort by properties named
                                // Twitter: TwitterRouting, TwitterLongestWaitTime,
                                // TwitterUnanswered and TwitterAverageAnswer.
                                case "queueTweetQueued":
                                case "TweetQueued":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsQueued).ToList();
                                    break;
                                case "queueTweetRouting":
                                case "TweetRouting":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterRouting).ToList();
                                    break;
                                case "queueTweetLiveNow":
                                case "TweetLiveNow":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsLiveNow).ToList();
                                    break;
                                case "queueTweetLongestWait":
                                case "TweetLongestWait":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterLongestWaitTime).ToList();
                                    break;
                                case "queueTweetReceived":
                                case "TweetReceived":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsReceived).ToList();
                                    break;
                                case "queueTweetAnswered":
                                case "TweetAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetsAnswered).ToList();
                                    break;
                                case "queueTweetUnAnswered":
                                case "TweetUnAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterUnanswered).ToList();
                                    break;
                                case "TweetClosedBySupervisor":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TweetClosedBySupervisor).ToList();
                                    break;
                                case "queueTweetAverageAnswer":
                                case "TweetAverageAnswer":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TwitterAverageAnswer).ToList();
                                    break;
                                // The SMS labels share their names with the properties they sort
                                // by, apart from the prefix.
                                case "queueSMSQueued":
                                case "SMSQueued":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSQueued).ToList();
                                    break;
                                case "queueSMSRouting":
                                case "SMSRouting":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSRouting).ToList();
                                    break;
                                case "queueSMSLiveNow":
                                case "SMSLiveNow":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSLiveNow).ToList();
                                    break;
                                case "queueSMSLongestWait":
                                case "SMSLongestWait":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSLongestWaitTime).ToList();
                                    break;
                                case "queueSMSReceived":
                                case "SMSReceived":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSReceived).ToList();
                                    break;
                                case "queueSMSAnswered":
                                case "SMSAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSAnswered).ToList();
                                    break;
                                case "queueSMSUnAnswered":
                                case "SMSUnAnswered":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSUnAnswered).ToList();
                                    break;
                                case "SMSClosedBySupervisor":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSClosedBySupervisor).ToList();
                                    break;
                                case "queueSMSAverageAnswer":
                                case "SMSAverageAnswer":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.SMSAverageAnswer).ToList();
                                    break;
                                // TotalConversationsQueued is the last accepted key. Any key not
                                // listed here, or listed but sent in different casing, ends at
                                // default.
                                case "queueTotalConversationsQueued":
                                case "TotalConversationsQueued":
                                    this.TempIncludedCallCenterList = this.TempIncludedCallCenterList.OrderBy(i => i.TotalConversationsQueued).ToList();
                                    break;
                                default:
                                    // Default leaves TempIncludedCallCenterList exactly as it
                                    // arrived and logs a fixed message that does not include the
                                    // key. Tracing a rejected key therefore needs the caller's
                                    // value. Nothing is thrown, so the catch does not run for an
                                    // unknown key.
                                    WallBoardApp.LogInfo("QueueBasedOnValue does not exist in current context");
                                    break;
                            }
                        }
                        else
                        { this.SortQueuesHighestFirst(QueueBasedOnValue); }
                    }
                }
                catch (Exception ex)
                { WallBoardApp.LogException("UCWallboard", "SortingofCallcenterbasedonOValue", ex); }
            }
            #endregion
        }
}
