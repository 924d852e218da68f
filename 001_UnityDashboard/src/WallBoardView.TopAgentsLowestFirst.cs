/*
 * Cuts the wallboard's working agent list down to the agents with the lowest values of one chosen
 * statistic. A string key picks the statistic. Most keys map to a LINQ ascending sort on one agent
 * property followed by Take. The ACD state, idle and joined state keys instead pass the list to
 * separate sort helpers along with the count. The result is assigned back to
 * TempIncludedUserAgentList, so anything that reads that field afterwards sees only the trimmed,
 * reordered list, while unknown keys and exceptions are logged and leave the field as it was.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using UnityDashboard;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        #region Methods        
        /// <summary>
        /// Most statistics accept both a short key and a longer or "agent"-prefixed key, so either
        /// spelling selects the same sort. NumberOfAgents caps the result. With values 5, 2, 9, 2
        /// and a count of 3, the list becomes 2, 2, 5. A count larger than the list keeps every
        /// agent, and a count of zero or less leaves an empty list.
        /// </summary>
        private void TakeTopAgentsLowestFirst(string AgentBasedOnValue, int NumberOfAgents)
        {
            // Every branch ends in ToList, so the sort runs inside this try. If the list is null
            // or a comparison throws, the exception is caught below before the assignment happens,
            // and TempIncludedUserAgentList keeps its previous contents.
            try
            {
                // String matching is exact and case-sensitive, so "name" does not reach the "Name"
                // case. A null key matches no case and falls through to default.
                switch (AgentBasedOnValue)
                {
                    case "Name":
                        // OrderBy is a stable sort, so agents with equal names keep the relative
                        // order they already had in the list. When the cap cuts through a group of
                        // ties, the earlier ones are kept.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.Name).Take(NumberOfAgents).ToList();
                        break;
                    case "AnsweredCalls":
                    case "InboundAnsweredCalls":
                        // Both answered-call keys sort on the inbound answered count only, not on
                        // a combined inbound and outbound figure.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundAnsweredCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "TotalCalls":
                    case "InboundandOutboundTotalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundandOutboundTotalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "TotalCallDuration":
                    case "InboundandOutboundTotalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundandOutboundTotalCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "AverageCallDuration":
                    case "InboundandOutboundAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundandOutboundAverageCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "InboundCalls":
                    case "InboundTotalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundTotalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "BouncedCalls":
                        // Agents with the fewest bounced calls come first. With a cap of 2 and
                        // bounced counts 4, 0, 1, the kept agents have 0 and 1.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.BouncedCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "InboundCallDuration":
                    case "InboundTotalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundTotalCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "InboundAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundAverageCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "OutboundCalls":
                    case "OutboundTotalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundTotalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "OutboundCallDuration":
                    case "OutboundTotalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundTotalCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "OutboundInternalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundInternalCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "OutboundExternalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundExternalCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "OutboundAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundAverageCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "agentAcdStateStartDateTime":
                    case "ACDStateStartTime":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.ACDStateStartTime).Take(NumberOfAgents).ToList();
                        break;
                    case "agentAcdStateDuration":
                    case "ACDStateDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.ACDStateDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "agentOutboundInternalCalls":
                    case "OutboundInternalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundInternalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "agentOutboundExternalCalls":
                    case "OutboundExternalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundExternalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "agentTransferredCalls":
                    case "TransferredCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.TransferredCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "agentOutboundCallDurationPercentage":
                    case "OutboundCallDurationPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundCallDurationPercentage).Take(NumberOfAgents).ToList();
                        break;
                    case "agentInboundCallDurationPercentage":
                    case "InboundCallDurationPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundCallDurationPercentage).Take(NumberOfAgents).ToList();
                        break;
                    case "AnsweredCallsPercentage":
                        // Percentage fields sort the same way as the counts, with the lowest share
                        // first. Their values are read as stored and are not recalculated here.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.AnsweredCallsPercentage).Take(NumberOfAgents).ToList();
                        break;
                    case "BouncedCallsPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.BouncedCallsPercentage).Take(NumberOfAgents).ToList();
                        break;
                    case "agentHookStateDuration":
                    case "HookStateDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.HookStateDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "agentHookState":
                    case "HookState":
                        // The order follows the default comparison of the HookState property's
                        // type, not any display order used elsewhere on the board.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.HookState).Take(NumberOfAgents).ToList();
                        break;
                    case "agentAcdHookState":
                    case "ACDAndHookState":
                        // This key and the plain ACD state key further down both use SortACDstate.
                        // Unlike the idle and joined-state helpers, it gets no sort direction, so
                        // the order it returns is decided inside that helper.
                        TempIncludedUserAgentList = SortACDstate(TempIncludedUserAgentList, NumberOfAgents);
                        break;
                    case "agentInboundAcdAverageCallDuration":
                    case "InboundACDAverageCallDuration":
                        // This key and the ACD keys that follow, down to
                        // TotalACDAverageCallDuration, sort on the same properties as earlier
                        // non-ACD keys. For example, this one uses InboundAverageCallDuration, and
                        // TotalACDCalls uses InboundandOutboundTotalCalls. Each ACD key therefore
                        // gives the same result as its general counterpart.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundAverageCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "agentOutboundAcdCalls":
                    case "OutboundACDCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.OutboundTotalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "agentTotalAcdCalls":
                    case "TotalACDCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundandOutboundTotalCalls).Take(NumberOfAgents).ToList();
                        break;
                    case "agentTotalAcdCallDuration":
                    case "TotalACDCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundandOutboundTotalCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "agentTotalAcdAverageCallDuration":
                    case "TotalACDAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.InboundandOutboundAverageCallDuration).Take(NumberOfAgents).ToList();
                        break;
                    case "agentAcdState":
                    case "ACDState":
                        TempIncludedUserAgentList = SortACDstate(TempIncludedUserAgentList, NumberOfAgents);
                        break;
                    case "agentInboundIdle":
                    case "InboundIdleDuration":
                        // The idle helpers and the joined-state helper take an explicit direction.
                        // Ascending keeps them in line with the lowest-first OrderBy cases. The
                        // cap is passed to them rather than applied here with Take.
                        TempIncludedUserAgentList = SortInboundIdle(TempIncludedUserAgentList, NumberOfAgents, SortDirection.Ascending);
                        break;
                    case "agentOutboundIdle":
                    case "OutboundIdleDuration":
                        TempIncludedUserAgentList = SortOutboundIdle(TempIncludedUserAgentList, NumberOfAgents, SortDirection.Ascending);
                        break;
                    case "agentWebchatAnswered":
                    case "WebChatAnswered":
                        // The channel counters and averages for web chat, callback, email, tweets
                        // and SMS follow the same ascending-then-Take pattern, with one property
                        // for each key pair.
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.WebChatAnswered).Take(NumberOfAgents).ToList();
                        break;
                    case "agentWebchatAverageAnswer":
                    case "WebChatAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.WebChatAverageAnswer).Take(NumberOfAgents).ToList();
                        break;
                    case "agentCallbackAnswered":
                    case "CallbackAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.CallbackAnswered).Take(NumberOfAgents).ToList();
                        break;
                    case "agentCallbackAverageAnswer":
                    case "CallbackAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.CallbackAverageAnswer).Take(NumberOfAgents).ToList();
                        break;
                    case "agentEmailAnswered":
                    case "EmailAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.EmailAnswered).Take(NumberOfAgents).ToList();
                        break;
                    case "agentEmailAverageAnswer":
                    case "EmailAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.EmailAverageAnswer).Take(NumberOfAgents).ToList();
                        break;
                    case "agentTweetsAnswered":
                    case "TweetsAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.TweetsAnswered).Take(NumberOfAgents).ToList();
                        break;
                    case "agentTwitterAverageAnswer":
                    case "TwitterAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.TwitterAverageAnswer).Take(NumberOfAgents).ToList();
                        break;
                    case "agentSMSAnswered":
                    case "SMSAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.SMSAnswered).Take(NumberOfAgents).ToList();
                        break;
                    case "agentSMSAverageAnswer":
                    case "SMSAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderBy(i => i.SMSAverageAnswer).Take(NumberOfAgents).ToList();
                        break;
                    case "agentJoinedState":
                    case "JoinedState":
                        // Joined state is the one non-ACD state sorted by a helper. Like the idle
                        // helpers, it gets the ascending direction and the cap.
                        TempIncludedUserAgentList = SortJoinedState(TempIncludedUserAgentList, NumberOfAgents, SortDirection.Ascending);
                        break;
                    default:
                        // An unrecognised key is only logged. The list is neither sorted nor
                        // trimmed, so the field keeps every agent in its existing order. The key
                        // is joined straight onto the message text with no separator, and a null
                        // key produces just the message text.
                        WallBoardApp.LogInfo(AgentBasedOnValue + "AgentBasedOnValue does not exist in current context");
                        break;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged under the label "SortAgentbasedOnOrderByDAscending", which
                // is the name to search the log for when this method fails. The exception is not
                // rethrown, so callers continue with the list unchanged.
                WallBoardApp.LogException("WallBoardView", "SortAgentbasedOnOrderByDAscending", ex);
            }
        }
        #endregion
    }
}
