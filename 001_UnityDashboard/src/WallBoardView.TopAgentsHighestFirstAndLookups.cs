/*
 * Ranks and looks up wallboard agent and call-center data held in the shared WallBoardApp.Instance
 * collections. TakeTopAgentsHighestFirst maps a column key to one agent property and trims
 * TempIncludedUserAgentList to the top entries by that property. The remaining helpers resolve
 * user groups and group membership, measure idle, elapsed and queue-wait times from tick values,
 * and recount a call center's available and waiting agents. Each method catches its own
 * exceptions, logs them through WallBoardApp and returns a neutral value (false, null, zero or an
 * unchanged list), so callers never see an exception from here.
 */
using System;
using System.Linq;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        /// <summary>
        /// Replaces TempIncludedUserAgentList with at most NumberOfAgents agents, sorted highest
        /// first by the property that AgentBasedOnValue names. Take returns every agent when
        /// NumberOfAgents is larger than the list, and none when it is zero or negative.
        /// OrderByDescending is a stable sort, so agents with equal values keep the order they had
        /// before the call.
        /// </summary>
        private void TakeTopAgentsHighestFirst(string AgentBasedOnValue, int NumberOfAgents)
        {
            try
            {
                // Most metrics accept two keys, a short display key and an "agent"-prefixed key.
                // Both run the same sort, so a new metric needs both labels if both forms can
                // arrive.
                switch (AgentBasedOnValue)
                {
                    // Sorting by Name descending uses the default string comparer, so names come
                    // out in reverse alphabetical order, for example "Zoe" before "Adam".
                    case "Name":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.Name).Take(NumberOfAgents)
                                                       .ToList();
                        break;
                    case "AnsweredCalls":
                    case "InboundAnsweredCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundAnsweredCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "TotalCalls":
                    case "InboundandOutboundTotalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundandOutboundTotalCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "TotalCallDuration":
                    case "InboundandOutboundTotalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundandOutboundTotalCallDuration).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "AverageCallDuration":
                    case "InboundandOutboundAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundandOutboundAverageCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "InboundCalls":
                    case "InboundTotalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundTotalCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "BouncedCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.BouncedCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "InboundCallDuration":
                    case "InboundTotalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundTotalCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "InboundAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundAverageCallDuration)
                                                       .Take(NumberOfAgents)
                                                       .ToList();
                        break;
                    case "OutboundCalls":
                    case "OutboundTotalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundTotalCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "OutboundCallDuration":
                    case "OutboundTotalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundTotalCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "OutboundInternalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundInternalCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "OutboundExternalCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundExternalCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "OutboundAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundAverageCallDuration)
                                                       .Take(NumberOfAgents)
                                                       .ToList();
                        break;
                    // Descending order on the state start time puts the agents whose current ACD
                    // state began most recently first.
                    case "agentAcdStateStartDateTime":
                    case "ACDStateStartTime":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.ACDStateStartTime).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentAcdStateDuration":
                    case "ACDStateDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.ACDStateDuration).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentOutboundInternalCalls":
                    case "OutboundInternalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundInternalCalls)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentOutboundExternalCalls":
                    case "OutboundExternalCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundExternalCalls)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentTransferredCalls":
                    case "TransferredCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.TransferredCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentOutboundCallDurationPercentage":
                    case "OutboundCallDurationPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundCallDurationPercentage)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentInboundCallDurationPercentage":
                    case "InboundCallDurationPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundCallDurationPercentage)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "AnsweredCallsPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.AnsweredCallsPercentage)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "BouncedCallsPercentage":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.BouncedCallsPercentage)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentHookStateDuration":
                    case "HookStateDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.HookStateDuration).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentHookState":
                    case "HookState":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.HookState).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    // The combined ACD-and-hook key and the plain ACD key below both go to
                    // SortACDstate, which does its own trimming to NumberOfAgents and takes no
                    // direction argument.
                    case "agentAcdHookState":
                    case "ACDAndHookState":
                        TempIncludedUserAgentList = SortACDstate(TempIncludedUserAgentList, NumberOfAgents);
                        break;
                    // The ACD-specific keys from here on reuse the general properties:
                    // InboundAverageCallDuration here, OutboundTotalCalls for outbound ACD calls,
                    // and the InboundandOutbound totals for the total ACD keys.
                    case "agentInboundAcdAverageCallDuration":
                    case "InboundACDAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundAverageCallDuration).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentOutboundAcdCalls":
                    case "OutboundACDCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.OutboundTotalCalls).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentTotalAcdCalls":
                    case "TotalACDCalls":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundandOutboundTotalCalls)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentTotalAcdCallDuration":
                    case "TotalACDCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundandOutboundTotalCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentTotalAcdAverageCallDuration":
                    case "TotalACDAverageCallDuration":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.InboundandOutboundAverageCallDuration)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentAcdState":
                    case "ACDState":
                        TempIncludedUserAgentList = SortACDstate(TempIncludedUserAgentList, NumberOfAgents);
                        break;
                    // Idle and joined-state ordering is delegated to helpers, with
                    // SortDirection.Descending passed explicitly. They also take the count, so
                    // they do the trimming themselves.
                    case "agentInboundIdle":
                    case "InboundIdleDuration":
                        TempIncludedUserAgentList = SortInboundIdle(TempIncludedUserAgentList, NumberOfAgents, SortDirection.Descending);
                        break;
                    case "agentOutboundIdle":
                    case "OutboundIdleDuration":
                        TempIncludedUserAgentList = SortOutboundIdle(TempIncludedUserAgentList, NumberOfAgents, SortDirection.Descending);
                        break;
                    case "agentWebchatAnswered":
                    case "WebChatAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.WebChatAnswered).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentWebchatAverageAnswer":
                    case "WebChatAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.WebChatAverageAnswer)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentCallbackAnswered":
                    case "CallbackAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.CallbackAnswered).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentCallbackAverageAnswer":
                    case "CallbackAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.CallbackAverageAnswer)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentEmailAnswered":
                    case "EmailAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.EmailAnswered).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentEmailAverageAnswer":
                    case "EmailAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.EmailAverageAnswer)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentTweetsAnswered":
                    case "TweetsAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.TweetsAnswered).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentTwitterAverageAnswer":
                    case "TwitterAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.TwitterAverageAnswer)
                                                        .Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentSMSAnswered":
                    case "SMSAnswered":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.SMSAnswered).Take(NumberOfAgents).ToList();
                        break;
                    case "agentSMSAverageAnswer":
                    case "SMSAverageAnswer":
                        TempIncludedUserAgentList = TempIncludedUserAgentList.OrderByDescending(i => i.SMSAverageAnswer).Take(NumberOfAgents)
                                                        .ToList();
                        break;
                    case "agentJoinedState":
                    case "JoinedState":
                        TempIncludedUserAgentList = SortJoinedState(TempIncludedUserAgentList, NumberOfAgents, SortDirection.Descending);
                        break;
                    // An unknown key leaves TempIncludedUserAgentList untrimmed and unsorted. The
                    // key is only logged, so the board still shows every included agent.
                    default:
                        WallBoardApp.LogInfo(AgentBasedOnValue + "AgentBasedOnValue does not exist in current context");
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure here, for example a null list reaching OrderByDescending, is logged,
                // and the list keeps whatever value it had before the failing assignment.
                WallBoardApp.LogException("WallBoardView", "SortAgentbasedOnOrderByDAscending", ex);
            }
        }

        /// <summary>
        /// Linear search of BWUserGroupList for the first group whose UsergroupID matches exactly.
        /// The match is case-sensitive and ordinal. The method returns null when nothing matches,
        /// when userGroupID is null, or when the outer loop fails.
        /// </summary>
        private UserGroup GetUserGroupByID(string userGroupID)
        {
            UserGroup IncludedUserGroup = null;

            try
            {
                foreach (UserGroup userGroup in WallBoardApp.Instance.BWUserGroupList)
                {
                    // The per-group try means a group whose UsergroupID is null throws, gets
                    // logged and is skipped, and the search continues with the next group instead
                    // of stopping.
                    try
                    {
                        if (userGroup.UsergroupID.Equals(userGroupID))
                        {
                            IncludedUserGroup = userGroup;
                            // Stopping at the first match means that if two groups share an ID,
                            // only the earlier one in the list is ever returned.
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("WallBoardView", "GetUserGroupByID", ex);
                    }
                }
                return IncludedUserGroup;
            }
            catch (Exception outerEx)
            {
                WallBoardApp.LogException("WallBoardView", "GetUserGroupByID", outerEx);
                return IncludedUserGroup;
            }
        }

        /// <summary>
        /// Returns true as soon as bwuserid appears in the member list of any group checked on this
        /// wallboard, and false otherwise. Each checked ID triggers a full scan of all user groups,
        /// so the cost grows with checked groups times total groups times group size.
        /// </summary>
        private bool CheckBwUserInUserGroup(string bwuserid)
        {
            try
            {
                foreach (string userGroupID in ViewOfWallBoard.CheckedUserGroupList)
                {
                    try
                    {
                        // IDs checked on the view that no longer match a loaded group resolve to
                        // null and are skipped silently.
                        UserGroup userGroup = GetUserGroupByID(userGroupID);
                        if (userGroup != null)
                        {
                            foreach (string userInGroupbwUserId in userGroup.IncludedUserList)
                            {
                                if (userInGroupbwUserId == bwuserid)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading one group is logged and the next checked group
                        // is still searched, so one bad group cannot hide members of the others.
                        WallBoardApp.LogException("WallBoardView", "PopulateWallBoard_inner loop 2", ex);
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "CheckBWUserInUserGroup", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns how long, in ticks of 100 ns, the agent has been outbound idle, measured from
        /// OutboundIdleStartTime to the local current time. The result is 0 when the login ID is
        /// not in BWUserdictionary or when the stored duration is negative.
        /// </summary>
        private long GetOutboundIdleDuration(string LoginId)
        {
            try
            {
                long OutboundIdleDuration = 0;
                BWUser currentbwuser = null;

                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(LoginId))
                    currentbwuser = WallBoardApp.Instance.BWUserdictionary[LoginId];

                if (currentbwuser != null)
                {
                    // A negative stored duration disables the measurement, so such agents always
                    // report 0. Once a value is computed it is written back and is non-negative
                    // whenever the start time lies in the past, which keeps the next call
                    // measuring too.
                    if (currentbwuser.OutboundIdleDuration > -1)
                    {
                        // Clearing the cached time-zone data makes DateTime.Now use current zone
                        // and daylight-saving rules rather than ones cached at startup.
                        TimeZoneInfo.ClearCachedData();
                        long tick = DateTime.Now.Ticks;
                        long iddletick = currentbwuser.OutboundIdleStartTime.Ticks;
                        // The subtraction assumes OutboundIdleStartTime is local time, like
                        // DateTime.Now. For example, a start 30 seconds ago gives 300,000,000
                        // ticks.
                        OutboundIdleDuration = tick - iddletick;
                        // The fresh value is stored on the shared BWUser so that other readers of
                        // OutboundIdleDuration see the live figure, not the one from the last
                        // update.
                        currentbwuser.OutboundIdleDuration = OutboundIdleDuration;
                    }
                }
                return OutboundIdleDuration;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "GetOutboundIdleDuration()", ex);
                return 0;
            }
        }

        /// <summary>
        /// Inbound counterpart of GetOutboundIdleDuration, with the same rules. It looks the agent
        /// up by login ID, returns ticks since InboundIdleStartTime, gives 0 for unknown agents or
        /// negative stored durations, and writes the result back to the BWUser.
        /// </summary>
        private long GetInboundIdleDuration(string loginId)
        {
            try
            {
                long InboundIdleDuration = 0;
                BWUser currentbwuser = null;
                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(loginId))
                    currentbwuser = WallBoardApp.Instance.BWUserdictionary[loginId];

                if (currentbwuser != null)
                {
                    if (currentbwuser.InboundIdleDuration > -1)
                    {
                        TimeZoneInfo.ClearCachedData();
                        long tick = DateTime.Now.Ticks;
                        long iddletick = currentbwuser.InboundIdleStartTime.Ticks;
                        InboundIdleDuration = tick - iddletick;
                        currentbwuser.InboundIdleDuration = InboundIdleDuration;
                    }
                }
                return InboundIdleDuration;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "GetInboundIdleDuration()", ex);
                return 0;
            }
        }

        /// <summary>
        /// Time elapsed from dateValue to the local current time. The Kind of dateValue is ignored
        /// and only raw ticks are compared, so a UTC value would be off by the zone offset, and a
        /// future date yields a negative TimeSpan.
        /// </summary>
        private TimeSpan GetTimeDuration(DateTime dateValue)
        {
            try
            {
                TimeZoneInfo.ClearCachedData();
                long currentTicks = DateTime.Now.Ticks;
                return TimeSpan.FromTicks(currentTicks - dateValue.Ticks);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "GetAcdStateDuration", ex);
                return new TimeSpan(0, 0, 0);
            }
        }

        /// <summary>
        /// Formats a second count as hours:minutes:seconds with at least two digits per field. For
        /// example, 3725 gives 1 hour, 2 minutes and 5 seconds, shown as "01:02:05". Hours do not
        /// wrap at 24, so 360000 seconds prints as "100:00:00".
        /// </summary>
        private string FormatDate(long totalSeconds)
        {
            try
            {
                long totalSecondsLocal = totalSeconds;

                long hours = totalSecondsLocal / 3600;
                // The remainder after whole hours, divided by 60, gives the minutes within the
                // hour. For 3725, that is 125 / 60 = 2.
                long minutes = (totalSecondsLocal % 3600) / 60;
                long seconds = totalSecondsLocal % 60;
                totalSecondsLocal++;
                return string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "FormatDate", ex);
                return "00:00:00";
            }
        }

        /// <summary>
        /// Recounts one call center's available agents and agents free to take a call, and rebuilds
        /// the two matching ID lists on the shared CallCenter object. An unknown CallcenterId
        /// changes nothing.
        /// </summary>
        private void UpdateAgentCount(string CallcenterId)
        {
            try
            {
                CallCenter callCenter = null;

                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(CallcenterId))
                {
                    callCenter = WallBoardApp.Instance.BWCallCenterDictionary[CallcenterId];
                    int agentsAwaitingCall = 0;
                    int agentsAvailable = 0;

                    // Call centers of type ContactCenter skip the recount. Their lists are left as
                    // they were, but both counters below are still set to 0.
                    if (!(callCenter.CallcenterType == QueueType.ContactCenter))
                    {
                        // The lists are cleared before the loop so that each call rebuilds them
                        // from scratch, not by adding to the previous result.
                        callCenter.AvailableAgentList.Clear();
                        callCenter.CallAwaitingAgentList.Clear();

                        foreach (string userId in callCenter.IncludedUserList)
                        {
                            try
                            {
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(userId))
                                {
                                    // IDs in IncludedUserList without a loaded BWUser are skipped.
                                    // An ID listed twice is counted and added twice.
                                    BWUser user = WallBoardApp.Instance.BWUserdictionary[userId];

                                    // An agent counts as available only if its ACD state is
                                    // exactly "Available" and its joined flag for this call center
                                    // is true. Being Available while unjoined, or having no entry
                                    // for this center, does not count. A null ACDState throws, and
                                    // that single user is logged and skipped.
                                    if (user.ACDState.Equals("Available") &&
                                        user.AgentJoinedStatedictionary.ContainsKey(CallcenterId) &&
                                        user.AgentJoinedStatedictionary[CallcenterId])
                                    {
                                        agentsAvailable++;
                                        callCenter.AvailableAgentList.Add(userId);
                                        // An available agent with an empty hook state also counts
                                        // as awaiting a call. For example, among three members
                                        // where two are Available and joined and only one of those
                                        // two is on hook, the results are AgentsAvailable = 2 and
                                        // AgentsAwaitingCall = 1.
                                        if (user.HookState.Equals(String.Empty))
                                        {
                                            callCenter.CallAwaitingAgentList.Add(userId);
                                            agentsAwaitingCall++;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("WallBoardView", "UpdateAgentCount-foreach", ex);
                            }
                        }
                    }
                    // The counters are written after the loop, so a user skipped by the per-user
                    // catch is simply left out of the totals instead of aborting the recount.
                    callCenter.AgentsAwaitingCall = agentsAwaitingCall;
                    callCenter.AgentsAvailable = agentsAvailable;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "UpdateAgentCount", ex);
            }
        }

        /// <summary>
        /// Returns the TimeSpan format string, leaving out the day part if the day count is 0
        /// </summary>
        private string StringFormatter(TimeSpan Time)
        {
            try
            {
                // Formats the value with a day field first, then reads the text before the first
                // 'd', which is the day count. For example, 1 day 2:03:04 gives "1d 02:03:04" and
                // day count "1", while 5 minutes gives "0d 00:05:00" and day count "0".
                string str = Time.ToString(@"d\d\ hh\:mm\:ss");
                string dayCount = str.Split('d').First();
                // The method returns a format pattern, not formatted text: with no whole days the
                // shorter hours:minutes:seconds pattern is returned, otherwise the pattern that
                // includes days.
                if (dayCount.Equals("0"))
                {
                    return @"hh\:mm\:ss";
                }
                return @"d\d\ hh\:mm\:ss";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "StringFormatter", ex);
                return @"hh\:mm\:ss";
            }
        }

        /// <summary>
        /// Returns how long the oldest queued call in the given call center has waited, and stores
        /// that value on the call center's InboundLongestWaitTime. An unknown ID returns zero and
        /// stores nothing. An empty queue stores and returns zero.
        /// </summary>
        private TimeSpan GetLongestWaitTime(string CallcenterId)
        {
            TimeSpan CurrentLongestWaitTime = new TimeSpan(0, 0, 0);
            try
            {
                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(CallcenterId))
                {
                    CallCenter callCenter = WallBoardApp.Instance.BWCallCenterDictionary[CallcenterId];
                    if (callCenter.CallsInQueueDictionary.Values.Count > 0)
                    {
                        // The values of CallsInQueueDictionary are tick counts for when each call
                        // entered the queue, so the smallest value belongs to the call that has
                        // waited longest.
                        long OldestCallTicks = callCenter.CallsInQueueDictionary.Values.Min();
                        TimeZoneInfo.ClearCachedData();
                        // The wait is measured against UtcNow, unlike the idle helpers that use
                        // local Now, so the queued tick values must be UTC ticks. For example, a
                        // call queued 90 seconds ago gives 900,000,000 ticks, which is 00:01:30.
                        long currentTicks = DateTime.UtcNow.Ticks;
                        long CurrentWaitTicks = currentTicks - OldestCallTicks;
                        TimeSpan time = TimeSpan.FromTicks(CurrentWaitTicks);
                        callCenter.InboundLongestWaitTime = time;
                        return time;
                    }

                    // Resetting to zero when the queue is empty stops the previous longest wait
                    // from lingering on the call center after its last call leaves.
                    callCenter.InboundLongestWaitTime = CurrentLongestWaitTime;
                }
                return CurrentLongestWaitTime;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("WallBoardView", "GetAgentCallcenterCount", ex);
                return CurrentLongestWaitTime;
            }
        }
    }
}
