using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        /// <summary>
        /// ACD states in the order SortACDstate lists them; an "Unavailable (reason)" state counts
        /// as Unavailable and any other text comes last.
        /// </summary>
        private static readonly string[] ACDStateOrder = { "Available", "Wrap-Up", "Unavailable", "Sign-In", "Sign-Out" };

        /// <summary>
        /// Name beginnings of the media-stream columns of a queue row.
        /// </summary>
        private static readonly string[] MediaStreamColumnPrefixes = { "WebChat", "Callback", "Email", "Tweet", "SMS", "TotalConversations" };

        /// <summary>
        /// Agent twin of SortingofCallcenterbasedonValue: top N (option 0) and bottom N (option 1)
        /// take NumberOfAgents after ranking by AgentBasedOnValue, then re-sort by the selected
        /// view's SortOrderofAgent when that is enabled; all agents (option 2) are sorted in
        /// SortDirectionAgent.
        /// </summary>
        private void SortingbasedonAgentBasedOnValue(string AgentBasedOnValue, DisplayTemplate objDispTemplate, string SortDirectionAgent)
        {
            try
            {
                int numberOfAgents = objDispTemplate.DisplayUserStats.NumberOfAgents;
                WallBoardView selectedView = WallBoardApp.Instance.SelectedWallBoardView;
                bool isSortOrderEnabled = selectedView != null && selectedView.EnableSortOrderofAgent;
                switch (objDispTemplate.DisplayUserStats.AgentDisplayOption)
                {
                    case (int)SummaryStats.QueueDisplayOptions.TopNinDescending:
                        TakeTopAgentsHighestFirst(AgentBasedOnValue, numberOfAgents);
                        if (isSortOrderEnabled)
                        {
                            TakeTopAgentsLowestFirst(selectedView.SortOrderofAgent, numberOfAgents);
                        }
                        break;
                    case (int)SummaryStats.QueueDisplayOptions.TopNinAscending:
                        TakeTopAgentsLowestFirst(AgentBasedOnValue, numberOfAgents);
                        if (isSortOrderEnabled)
                        {
                            TakeTopAgentsHighestFirst(selectedView.SortOrderofAgent, numberOfAgents);
                        }
                        break;
                    case (int)SummaryStats.QueueDisplayOptions.Donotshow:
                        break;
                    default:
                        if (SortDirectionAgent == "Ascending")
                        {
                            TakeTopAgentsLowestFirst(AgentBasedOnValue, TempIncludedUserAgentList.Count);
                        }
                        else
                        {
                            TakeTopAgentsHighestFirst(AgentBasedOnValue, TempIncludedUserAgentList.Count);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "SortingbasedonAgentBasedOnValue", ex);
            }
        }

        /// <summary>
        /// Orders the agents by ACD state (see ACDStateOrder), longest in that state first, and
        /// keeps the first NumberOfAgents.
        /// </summary>
        private List<BWUser> SortACDstate(List<BWUser> agents, int NumberOfAgents)
        {
            try
            {
                return agents.OrderBy(agent => GetACDStateRank(agent.ACDState)).ThenBy(agent => agent.ACDStateStartTime).Take(NumberOfAgents).ToList();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "SortACDstate", ex);
                return agents;
            }
        }

        private int GetACDStateRank(string acdState)
        {
            int rank = string.IsNullOrEmpty(acdState) ? -1 : Array.FindIndex(ACDStateOrder, state => acdState.StartsWith(state));
            return rank < 0 ? ACDStateOrder.Length : rank;
        }

        /// <summary>
        /// Orders the agents by their current inbound idle time and keeps the first NumberOfAgents.
        /// </summary>
        private List<BWUser> SortInboundIdle(List<BWUser> agents, int NumberOfAgents, SortDirection direction)
        {
            return SortAgents(agents, NumberOfAgents, direction, agent => GetInboundIdleDuration(agent.LoginID), "SortInboundIdle");
        }

        private List<BWUser> SortOutboundIdle(List<BWUser> agents, int NumberOfAgents, SortDirection direction)
        {
            return SortAgents(agents, NumberOfAgents, direction, agent => GetOutboundIdleDuration(agent.LoginID), "SortOutboundIdle");
        }

        /// <summary>
        /// Orders the agents by the share of their queues they are joined to ("2/3", Joined = all,
        /// NotJoined = none; no joined state ranks lowest) and keeps the first NumberOfAgents.
        /// </summary>
        private List<BWUser> SortJoinedState(List<BWUser> agents, int NumberOfAgents, SortDirection direction)
        {
            return SortAgents(agents, NumberOfAgents, direction, agent => GetJoinedShare(agent.JoinedState), "SortJoinedState");
        }

        private double GetJoinedShare(string joinedState)
        {
            if (joinedState == Joined)
            {
                return 1;
            }
            if (joinedState == NotJoined)
            {
                return 0;
            }
            string[] parts = (joinedState ?? string.Empty).Split('/');
            double joinedCount;
            double totalCount;
            if (parts.Length == 2 && double.TryParse(parts[0], out joinedCount) && double.TryParse(parts[1], out totalCount) && totalCount > 0)
            {
                return joinedCount / totalCount;
            }
            return -1;
        }

        private List<BWUser> SortAgents<TKey>(List<BWUser> agents, int NumberOfAgents, SortDirection direction, Func<BWUser, TKey> key, string methodName)
        {
            try
            {
                IEnumerable<BWUser> sorted = direction == SortDirection.Descending ? agents.OrderByDescending(key) : agents.OrderBy(key);
                return sorted.Take(NumberOfAgents).ToList();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", methodName, ex);
                return agents;
            }
        }

        /// <summary>
        /// Puts "-" in the columns that do not apply to the queue's type: the media-stream columns
        /// of a plain call centre and the call columns of a contact centre. An OmniChannel queue
        /// has both and keeps every value.
        /// </summary>
        private void DisplayHyphen(WallBoardViewSummaryRow row, QueueType queueType)
        {
            try
            {
                if (queueType == QueueType.OmniChannel)
                {
                    return;
                }
                foreach (PropertyInfo property in typeof(WallBoardViewSummaryRow).GetProperties())
                {
                    if (property.PropertyType != typeof(string) || property.DeclaringType != typeof(WallBoardViewSummaryRow) || property.Name == "StaffedRatio")
                    {
                        continue;
                    }
                    bool isMediaStreamColumn = MediaStreamColumnPrefixes.Any(prefix => property.Name.StartsWith(prefix));
                    if (isMediaStreamColumn == (queueType == QueueType.CallCenter))
                    {
                        property.SetValue(row, "-");
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "DisplayHyphen", ex);
            }
        }

        /// <summary>
        /// The light refresh between two rebuilds: only the running times of the rows already built
        /// (longest waits of the queues; idle, ACD-state and hook-state durations of the agents)
        /// are brought up to date. These properties notify the bound grid. The next call rebuilds.
        /// </summary>
        private void UpadateQueueandUserAgentList()
        {
            Ispopulate = true;
            try
            {
                foreach (WallBoardViewSummaryRow row in SummaryRowList)
                {
                    if (string.IsNullOrEmpty(row.LoginId) || !WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(row.LoginId))
                    {
                        continue;
                    }
                    // The columns DisplayHyphen blanked for the queue's type keep their "-".
                    CallCenter callCenter = WallBoardApp.Instance.BWCallCenterDictionary[row.LoginId];
                    if (callCenter.CallcenterType != QueueType.ContactCenter)
                    {
                        row.InboundLongestWaitTime = FormatDuration(callCenter.InboundLongestWaitTime);
                    }
                    if (callCenter.CallcenterType != QueueType.CallCenter)
                    {
                        row.WebChatLongestWait = FormatDuration(callCenter.WebChatLongestWaitTime);
                        row.CallbackLongestWait = FormatDuration(callCenter.CallbackLongestWaitTime);
                        row.EmailLongestWait = FormatDuration(callCenter.EmailLongestWaitTime);
                        row.TweetLongestWait = FormatDuration(callCenter.TwitterLongestWaitTime);
                        row.SMSLongestWait = FormatDuration(callCenter.SMSLongestWaitTime);
                    }
                }
                foreach (WallBoardViewUserRow row in UserRowList)
                {
                    if (string.IsNullOrEmpty(row.LoginId) || !GetUserSubscriptionState(row.LoginId))
                    {
                        continue;
                    }
                    BWUser user = WallBoardApp.Instance.BWUserdictionary[row.LoginId];
                    row.OutboundIdleDuration = FormatDuration(TimeSpan.FromTicks(GetOutboundIdleDuration(row.LoginId)));
                    row.InboundIdleDuration = FormatDuration(TimeSpan.FromTicks(GetInboundIdleDuration(row.LoginId)));
                    if (!string.IsNullOrEmpty(row.ACDState))
                    {
                        row.ACDStateDuration = FormatDuration(GetTimeDuration(user.ACDStateStartTime.ToLocalTime()));
                    }
                    row.HookStateDuration = FormatDuration(user.HookState == "Call" ? GetTimeDuration(user.HookStateStartTime) : TimeSpan.Zero);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "UpadateQueueandUserAgentList", ex);
            }
        }

        private string FormatDuration(TimeSpan duration)
        {
            return duration.ToString(StringFormatter(duration));
        }

        /// <summary>
        /// The agent state of a row's copy of a user, as the call-centre-only path copies it inline.
        /// </summary>
        private void CopyAgentState(BWUser user, BWUser copy)
        {
            copy.ACDState = user.ACDState;
            copy.ACDStateStartTime = user.ACDStateStartTime.ToLocalTime();
            copy.ACDStateDuration = GetTimeDuration(copy.ACDStateStartTime);
            copy.ACDAndHookState = user.HookState != "Call" ? user.ACDState : string.IsNullOrEmpty(user.ACDState) ? user.HookState : user.ACDState + "/" + user.HookState;
        }

        /// <summary>
        /// Sets the joined-queue counts of every user back to 0 before a rebuild counts them again.
        /// </summary>
        private void ClearAgentsJoinedState()
        {
            try
            {
                foreach (BWUser user in WallBoardApp.Instance.BWUserdictionary.Values)
                {
                    user.joinedQueueCount = 0;
                    user.TotalQueueCount = 0;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "ClearAgentsJoinedState", ex);
            }
        }

        /// <summary>
        /// Media-stream twin of GetLongestWaitTime: how long the oldest conversation of this type
        /// still queued in the queue has been waiting (start times are UTC ticks). The result is
        /// also stored in the queue's longest-wait figure of that stream.
        /// </summary>
        private TimeSpan GetMediaStreamsLongestWaitTime(string CallcenterId, MediaStreamType mediaStreamType)
        {
            TimeSpan longestWaitTime = TimeSpan.Zero;
            try
            {
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(CallcenterId))
                {
                    CallCenter callCenter = WallBoardApp.Instance.BWCallCenterDictionary[CallcenterId];
                    List<long> startTimes = callCenter.MediaStreamsInQueueDictionary.Values.Where(media => media.MSType == mediaStreamType).Select(media => media.StartTime).ToList();
                    if (startTimes.Count > 0)
                    {
                        longestWaitTime = TimeSpan.FromTicks(DateTime.UtcNow.Ticks - startTimes.Min());
                    }
                    switch (mediaStreamType)
                    {
                        case MediaStreamType.WebChat:
                            callCenter.WebChatLongestWaitTime = longestWaitTime;
                            break;
                        case MediaStreamType.CallBack:
                            callCenter.CallbackLongestWaitTime = longestWaitTime;
                            break;
                        case MediaStreamType.IMAP:
                            callCenter.EmailLongestWaitTime = longestWaitTime;
                            break;
                        case MediaStreamType.Twitter:
                            callCenter.TwitterLongestWaitTime = longestWaitTime;
                            break;
                        case MediaStreamType.SMS:
                            callCenter.SMSLongestWaitTime = longestWaitTime;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "GetMediaStreamsLongestWaitTime", ex);
            }
            return longestWaitTime;
        }

        /// <summary>
        /// True when the user's CTI subscriptions have come through: its calls, and its agent
        /// state too when it is subscribed as an agent. Until then its row shows no figures.
        /// </summary>
        private bool GetUserSubscriptionState(string loginId)
        {
            try
            {
                if (!WallBoardApp.Instance.BWUserdictionary.ContainsKey(loginId))
                {
                    return false;
                }
                BWUser user = WallBoardApp.Instance.BWUserdictionary[loginId];
                return user.IsCallsSubscriptionSuccess && (!user.SubscribeCallcenterAgent || user.IsAgentStateSubscriptionSuccess);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "GetUserSubscriptionState", ex);
                return false;
            }
        }
    }
}
