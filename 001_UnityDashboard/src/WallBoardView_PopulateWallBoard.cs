/*
 * Rebuilds the wall board's agent grid and queue grid from the live user and call-centre
 * dictionaries held by WallBoardApp.Instance. PopulateWallBoard first refreshes agent counts and
 * longest waits for every known call centre. Then, while Ispopulate is true, it gathers agents in
 * three stages: members of the view's checked user groups, agents of its checked queues merged per
 * login in TempIncludedAgentDictionary when only call-centre calls count, and the remaining queue
 * agents held in BwUserAgentsHashSet. Each stage adds new BWUser snapshots to
 * TempIncludedUserAgentList, which is sorted and turned into WallBoardViewUserRow objects, while
 * stored copies of the checked queues become WallBoardViewSummaryRow objects. Optional total rows
 * come from two accumulator objects filled while the rows are built, and the view's
 * IsIncludeNonCallCenterCalls and IsIncludeCallCenterCalls flags decide which statistics each
 * snapshot carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;

namespace UnityDashboard
{
    public partial class WallBoardView
    {
        /// <summary>
        /// Refreshes the queue wait times and, on every other call, rebuilds the agent and queue rows of the wall board view
        /// </summary>

        public void PopulateWallBoard()
        {
            // Anything that escapes the inner handlers lands in the outer catch and ends the call.
            // Work done before the failure stays in the lists, later grids are not built, and
            // because the flip of Ispopulate is the last step of the rebuild branch, a failure
            // inside that branch leaves the flag as it was, so the next call tries the full
            // rebuild again.
            try
            {
                // The refresh covers every call centre the app knows about, not only those checked
                // on this view. Each centre has its own try block, so an exception for one centre
                // is logged and the loop carries on with the next, leaving the other centres
                // refreshed.
                foreach (CallCenter item in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                {
                    try
                    {
                        // This runs before the Ispopulate test, so agent counts and the
                        // longest-wait lookups are refreshed on every call, including calls that
                        // only take the misc-update path at the end. Each lookup is keyed by the
                        // centre's LoginId, the same key the queue rows pass to GetLongestWaitTime
                        // later.
                        UpdateAgentCount(item.LoginId);
                        GetLongestWaitTime(item.LoginId);

                        // Five separate lookups, one per media stream type, each given the same
                        // LoginId; the order among them does not matter to anything else in this
                        // method, since they only touch the centre whose ID they receive.
                        GetMediaStreamsLongestWaitTime(item.LoginId, MediaStreamType.WebChat);
                        GetMediaStreamsLongestWaitTime(item.LoginId, MediaStreamType.CallBack);
                        GetMediaStreamsLongestWaitTime(item.LoginId, MediaStreamType.IMAP);
                        GetMediaStreamsLongestWaitTime(item.LoginId, MediaStreamType.Twitter);
                        GetMediaStreamsLongestWaitTime(item.LoginId, MediaStreamType.SMS);
                    }
                    catch (Exception ex)
                    {
                        // The text passed to LogException only names the location; the exception
                        // itself is logged alongside it and the loop moves to the next call
                        // centre.
                        WallBoardApp.LogException("WallBoardView", "PopulateWallBoard - foreach (CallCenter item in WallBoardApp.Instance.BWCallCenterDictionary.Values)", ex); //Logging
                    }
                                      
                }

                // The full rebuild runs only while Ispopulate is true. The flag is inverted as the
                // last step of this branch, which sets it to false, and the else branch never
                // changes it, so within this method every later call takes the misc-update path
                // until Ispopulate is true again.
                if (Ispopulate)
                {
                    //Agent and Non OC callcenter user counts and avg
                    int nonOCACDAgentInboundAvgCounter = 0;
                    // Seven counters for the total rows. The three Agent counters count how many
                    // agents had a positive inbound, overall or outbound average; the four
                    // CallCenter counters count queues with a positive abandoned, inbound,
                    // outbound or overall average. The totals divide summed averages by these
                    // counts rather than by the number of rows, so zero averages do not drag the
                    // total down.
                    int nonOCACDAgentInboundTotalAvgCounter = 0;
                    int nonOCACDAgentOutboundAvgCounter = 0;
                    int nonOCACDCallCenterAvgCallDurationCounter = 0;
                    int nonOCACDCallCenterInboundAvgCallDurationCounter = 0;
                    int nonOCACDCallCenterOutboundAvgCallDurationCounter = 0;
                    int nonOCACDCallCenterTotalAvgCallDurationCounter = 0;

                    // The working collections are replaced with new instances on every rebuild
                    // rather than cleared, so nothing from the previous pass carries over. If no
                    // display template is found below, they simply stay empty and both grids end
                    // up with no rows for this pass.
                    TempIncludedUserAgentList = new List<BWUser>();
                    TempIncludedCallCenterList = new List<CallCenter>();
                    // BwUserLoginIdHashSet records every login met in user groups and in checked
                    // queues. BwUserAgentsHashSet records only the logins reached through checked
                    // queues, and the third-stage loops walk it to build rows for queue agents
                    // outside the checked user groups. Being sets, both keep each login once
                    // however often it is met.
                    BwUserLoginIdHashSet = new HashSet<string>();
                    BwUserAgentsHashSet = new HashSet<string>();
                    // Two accumulators for the total rows: this BWUser sums the figures of
                    // subscribed agents as their rows are built, and the CallCenter below sums the
                    // queue rows through the totalrow alias. Both are created fresh on each
                    // rebuild, so totals never include figures from an earlier pass.
                    BWUser objNonOCAgentCallCenterSummaryCallsAndAvgDuration = new BWUser();
                    CallCenter nonOCCallcenterSummaryCallsAndAvgDuration = new CallCenter();
                    // New SortableBindingList objects are assigned, so code still holding the
                    // previous lists keeps the previous rows; the grids see the new rows only
                    // through these new references.
                    SummaryRowList = new SortableBindingList<WallBoardViewSummaryRow>();
                    UserRowList = new SortableBindingList<WallBoardViewUserRow>();
                    DisplayTemplate objDisplayTemplate = null;

                    // The template decides whether agent and queue grids are built, which columns
                    // they include and how they sort. When GetDisplayTemplateByID returns null for
                    // the view's DisplayTemplateID, every row-building step is skipped and only
                    // the Ispopulate flip runs.
                    objDisplayTemplate = WallBoardApp.Instance.GetDisplayTemplateByID(ViewOfWallBoard.DisplayTemplateID);                  
                    if (objDisplayTemplate != null)
                    {
                        #region Handle User
                        // Dedupes logins across all checked user groups, so an agent who belongs
                        // to two checked groups gets one snapshot. BwUserLoginIdHashSet is added
                        // to before this check, so it records the login whether or not it is a
                        // duplicate.
                        HashSet<string> CheckedID_UserDashMgrUserGroup = new HashSet<string>();
                        // First stage: snapshots for agents of the view's checked user groups. The
                        // later queue stages skip any login for which CheckBwUserInUserGroup
                        // returns true, which keeps these group-based snapshots as the agents'
                        // only rows.
                        foreach (string strUserGroupID in ViewOfWallBoard.CheckedUserGroupList)//checked usergroup             
                        {
                            try
                            {
                                // A null group is skipped without logging; any exception thrown
                                // while reading a group is logged by the catch at the end of this
                                // block and the loop continues with the next checked group ID.
                                UserGroup objCheckedUserGroup = GetUserGroupByID(strUserGroupID);//getusergroup by id
                                if (objCheckedUserGroup != null)
                                {
                                    // An AgentDisplayOption of Donotshow turns off user rows that come
                                    // from user groups. The same value is also tested before
                                    // call-centre agents and before building the agent grid.
                                    if(objDisplayTemplate.DisplayUserStats.AgentDisplayOption != (int)SummaryStats.QueueDisplayOptions.Donotshow)
                                    {
                                        // Group members are stored as login strings and resolved
                                        // one by one through BWUserdictionary; each has its own
                                        // try block, so one faulty member does not stop the rest
                                        // of the group.
                                        foreach (string objIncludedUserdata in objCheckedUserGroup.IncludedUserList)// included bwuser
                                        {
                                            try
                                            {
                                                BwUserLoginIdHashSet.Add(objIncludedUserdata);
                                                if (!CheckedID_UserDashMgrUserGroup.Contains(objIncludedUserdata))
                                                {
                                                    CheckedID_UserDashMgrUserGroup.Add(objIncludedUserdata);                                                  
                                                   
                                                    BWUser objIncludedUser = null;
                                                    // A login listed in a group but missing from
                                                    // BWUserdictionary leaves objIncludedUser null, and
                                                    // the test below then adds no snapshot for it,
                                                    // silently.
                                                    if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(objIncludedUserdata))
                                                    {
                                                        objIncludedUser = WallBoardApp.Instance.BWUserdictionary[objIncludedUserdata];
                                                    }

                                                    if (objIncludedUser != null)
                                                    {
                                                        // A new BWUser is filled instead of adding the
                                                        // dictionary's object, so the subtractions and sums
                                                        // made below for this view change only the snapshot
                                                        // and not the live user shared with the rest of the
                                                        // app.
                                                        BWUser tempIncludedUser = new BWUser();
                                                        tempIncludedUser.Name = objIncludedUser.Name;
                                                        tempIncludedUser.LoginID = objIncludedUser.LoginID;
                                                        tempIncludedUser.HookState = objIncludedUser.HookState;
                                                        // HookStateDuration is filled only while the hook
                                                        // state is exactly the text "Call"; for any other
                                                        // hook state the snapshot keeps the value a new
                                                        // BWUser starts with, and the user row formats that
                                                        // value as the hook duration.
                                                        if (tempIncludedUser.HookState == "Call")
                                                        {
                                                            tempIncludedUser.HookStateDuration = GetTimeDuration(objIncludedUser.HookStateStartTime);
                                                        }
                                                        CopyAgentState(objIncludedUser, tempIncludedUser);
                                                        // The idle start times and durations are copied
                                                        // across for every mode; the statistics that follow
                                                        // depend on the view's call inclusion flags.
                                                        tempIncludedUser.InboundIdleStartTime = objIncludedUser.InboundIdleStartTime;
                                                        tempIncludedUser.OutboundIdleStartTime = objIncludedUser.OutboundIdleStartTime;
                                                        tempIncludedUser.InboundIdleDuration = objIncludedUser.InboundIdleDuration;
                                                        tempIncludedUser.OutboundIdleDuration = objIncludedUser.OutboundIdleDuration;

                                                        // Three statistic modes follow. With both flags set,
                                                        // the user's overall totals are copied and then
                                                        // reduced by each unchecked queue's share, which
                                                        // leaves non-queue calls plus calls from the queues
                                                        // checked on this view.
                                                        if (ViewOfWallBoard.IsIncludeNonCallCenterCalls && ViewOfWallBoard.IsIncludeCallCenterCalls)
                                                        {
                                                            // Starting point for the both-flags mode: the user's
                                                            // overall figures, which include non-queue calls and
                                                            // calls from every queue the user served, checked on
                                                            // this view or not.
                                                            tempIncludedUser.InboundAnsweredCalls = objIncludedUser.InboundAnsweredCalls;
                                                            tempIncludedUser.InboundandOutboundTotalCalls = objIncludedUser.InboundandOutboundTotalCalls;
                                                            tempIncludedUser.InboundandOutboundTotalCallDuration = objIncludedUser.InboundandOutboundTotalCallDuration;
                                                            tempIncludedUser.InboundandOutboundAverageCallDuration = objIncludedUser.InboundandOutboundAverageCallDuration;
                                                            tempIncludedUser.InboundTotalCalls = objIncludedUser.InboundTotalCalls;
                                                            tempIncludedUser.BouncedCalls = objIncludedUser.BouncedCalls;
                                                            tempIncludedUser.InboundTotalCallDuration = objIncludedUser.InboundTotalCallDuration;
                                                            tempIncludedUser.InboundAverageCallDuration = objIncludedUser.InboundAverageCallDuration;
                                                            tempIncludedUser.OutboundTotalCalls = objIncludedUser.OutboundTotalCalls;
                                                            tempIncludedUser.OutboundTotalCallDuration = objIncludedUser.OutboundTotalCallDuration;
                                                            tempIncludedUser.OutboundInternalCallDuration = objIncludedUser.OutboundInternalCallDuration;
                                                            tempIncludedUser.OutboundExternalCallDuration = objIncludedUser.OutboundExternalCallDuration;
                                                            tempIncludedUser.OutboundAverageCallDuration = objIncludedUser.OutboundAverageCallDuration;
                                                            tempIncludedUser.OutboundInternalCalls = objIncludedUser.OutboundInternalCalls;
                                                            tempIncludedUser.OutboundExternalCalls = objIncludedUser.OutboundExternalCalls;
                                                            tempIncludedUser.TransferredCalls = objIncludedUser.TransferredCalls;
                                                            tempIncludedUser.BouncedCallsPercentage = objIncludedUser.BouncedCallsPercentage;
                                                            tempIncludedUser.AnsweredCallsPercentage = objIncludedUser.AnsweredCallsPercentage;
                                                            tempIncludedUser.InboundCallDurationPercentage = objIncludedUser.InboundCallDurationPercentage;
                                                            tempIncludedUser.OutboundCallDurationPercentage = objIncludedUser.OutboundCallDurationPercentage;

                                                            // Dont include call center call stats - only non OC call stats
                                                            foreach (string strUserID in objIncludedUser.CallcenterStatsDictionary.Keys)
                                                            {
                                                                try
                                                                {
                                                                    // Only queues not checked on this view are removed.
                                                                    // Example: 20 total calls of which 5 came from an
                                                                    // unchecked queue leaves 15. When every queue the
                                                                    // user served is checked, nothing is subtracted and
                                                                    // the copied averages and percentages stay as they
                                                                    // were.
                                                                    if (!ViewOfWallBoard.CheckedCallCenterList.Contains(strUserID))
                                                                    {
                                                                        OmniChannelUser objCallCenterUser = objIncludedUser.CallcenterStatsDictionary[strUserID];
                                                                        // Counts and durations are reduced field by field
                                                                        // with the figures of the unchecked queue's entry,
                                                                        // so each field ends as the overall figure minus the
                                                                        // sum over all unchecked queues.
                                                                        tempIncludedUser.InboundandOutboundTotalCalls -= objCallCenterUser.InboundandOutboundTotalCalls;
                                                                        tempIncludedUser.InboundandOutboundTotalCallDuration -= objCallCenterUser.InboundandOutboundTotalCallDuration;
                                                                        tempIncludedUser.InboundAnsweredCalls -= objCallCenterUser.InboundAnsweredCalls;
                                                                        tempIncludedUser.InboundTotalCalls -= objCallCenterUser.InboundTotalCalls;
                                                                        tempIncludedUser.BouncedCalls -= objCallCenterUser.BouncedCalls;
                                                                        tempIncludedUser.InboundTotalCallDuration -= objCallCenterUser.InboundTotalCallDuration;
                                                                        tempIncludedUser.OutboundTotalCalls -= objCallCenterUser.OutboundTotalCalls;
                                                                        tempIncludedUser.OutboundTotalCallDuration -= objCallCenterUser.OutboundTotalCallDuration;
                                                                        tempIncludedUser.OutboundInternalCallDuration -= objCallCenterUser.OutboundInternalCallDuration;
                                                                        tempIncludedUser.OutboundExternalCallDuration -= objCallCenterUser.OutboundExternalCallDuration;
                                                                        // Averages are recomputed after every subtraction,
                                                                        // so after the last one they reflect the final
                                                                        // totals. Each divisor is tested first, so a total
                                                                        // reduced to zero gives an average of 0 instead of a
                                                                        // division by zero. Example: 600000 ms over 4
                                                                        // answered inbound calls gives 150000 ms, two and a
                                                                        // half minutes.
                                                                        tempIncludedUser.InboundAverageCallDuration = tempIncludedUser.InboundAnsweredCalls > 0 ? tempIncludedUser.InboundTotalCallDuration / tempIncludedUser.InboundAnsweredCalls : 0;
                                                                        tempIncludedUser.OutboundAverageCallDuration = tempIncludedUser.OutboundTotalCalls > 0 ? tempIncludedUser.OutboundTotalCallDuration / tempIncludedUser.OutboundTotalCalls : 0;
                                                                        tempIncludedUser.InboundandOutboundAverageCallDuration = tempIncludedUser.InboundandOutboundTotalCalls > 0 ? tempIncludedUser.InboundandOutboundTotalCallDuration / tempIncludedUser.InboundandOutboundTotalCalls : 0;
                                                                        // These three counts are subtracted after the
                                                                        // averages are recomputed; none of the averages
                                                                        // above uses them, so the order does not change the
                                                                        // result.
                                                                        tempIncludedUser.OutboundInternalCalls -= objCallCenterUser.OutboundInternalCalls;
                                                                        tempIncludedUser.OutboundExternalCalls -= objCallCenterUser.OutboundExternalCalls;
                                                                        tempIncludedUser.TransferredCalls -= objCallCenterUser.TransferredCalls;
                                                                        // Percentages are rounded to whole numbers with
                                                                        // midpoints away from zero: 1 bounced call out of 8
                                                                        // inbound is 12.5 and becomes 13; 3 answered out of
                                                                        // 4 is exactly 75.
                                                                        tempIncludedUser.BouncedCallsPercentage = tempIncludedUser.InboundTotalCalls > 0 ? Math.Round((double)tempIncludedUser.BouncedCalls / (double)tempIncludedUser.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                        tempIncludedUser.AnsweredCallsPercentage = tempIncludedUser.InboundTotalCalls > 0 ? Math.Round((double)tempIncludedUser.InboundAnsweredCalls / (double)tempIncludedUser.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                        tempIncludedUser.InboundCallDurationPercentage = tempIncludedUser.InboundandOutboundTotalCallDuration > 0 ? Math.Round((double)tempIncludedUser.InboundTotalCallDuration / (double)tempIncludedUser.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                        tempIncludedUser.OutboundCallDurationPercentage = tempIncludedUser.InboundandOutboundTotalCallDuration > 0 ? Math.Round((double)tempIncludedUser.OutboundTotalCallDuration / (double)tempIncludedUser.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // A failure on one queue entry is logged and the
                                                                    // loop goes on subtracting the user's remaining
                                                                    // entries, so the snapshot may then still contain
                                                                    // that one queue's calls.
                                                                    WallBoardApp.LogException("WallBoardView", "foreach (objIncludedUser.callcenterStatsDictionary.Values)", ex); //Logging
                                                                }
                                                            }
                                                        }
                                                        else if (ViewOfWallBoard.IsIncludeNonCallCenterCalls && !ViewOfWallBoard.IsIncludeCallCenterCalls)
                                                        //only nonCC include
                                                        {
                                                            tempIncludedUser.InboundAnsweredCalls = objIncludedUser.NonCC_InboundAnsweredCalls;
                                                            tempIncludedUser.InboundandOutboundTotalCalls = objIncludedUser.NonCC_InboundandOutboundTotalCalls;
                                                            tempIncludedUser.InboundandOutboundTotalCallDuration = objIncludedUser.NonCC_InboundandOutboundTotalCallDuration;
                                                            tempIncludedUser.InboundandOutboundAverageCallDuration = objIncludedUser.NonCC_InboundandOutboundAverageCallDuration;
                                                            tempIncludedUser.InboundTotalCalls = objIncludedUser.NonCC_InboundTotalCalls;
                                                            // Bounced calls are zeroed in this mode and
                                                            // BouncedCallsPercentage is not assigned here; when
                                                            // inbound calls exist, the row code later recomputes
                                                            // that percentage from this zero, giving "0 %".
                                                            tempIncludedUser.BouncedCalls = 0;
                                                            tempIncludedUser.InboundTotalCallDuration = objIncludedUser.NonCC_InboundTotalCallDuration;
                                                            tempIncludedUser.InboundAverageCallDuration = objIncludedUser.NonCC_InboundAverageCallDuration;
                                                            tempIncludedUser.OutboundTotalCalls = objIncludedUser.NonCC_OutboundTotalCalls;
                                                            tempIncludedUser.OutboundTotalCallDuration = objIncludedUser.NonCC_OutboundTotalCallDuration;
                                                            tempIncludedUser.OutboundInternalCallDuration = objIncludedUser.NonCC_OutboundInternalCallDuration;
                                                            tempIncludedUser.OutboundExternalCallDuration = objIncludedUser.NonCC_OutboundExternalCallDuration;
                                                            tempIncludedUser.OutboundAverageCallDuration = objIncludedUser.NonCC_OutboundAverageCallDuration;

                                                            tempIncludedUser.OutboundInternalCalls = objIncludedUser.NonCC_OutboundInternalCalls;
                                                            tempIncludedUser.OutboundExternalCalls = objIncludedUser.NonCC_OutboundExternalCalls;
                                                            tempIncludedUser.TransferredCalls = objIncludedUser.NonCC_TransferredCalls;
                                                            tempIncludedUser.AnsweredCallsPercentage = objIncludedUser.NonCC_AnsweredCallsPercentage;
                                                            tempIncludedUser.InboundCallDurationPercentage = objIncludedUser.NonCC_InboundCallDurationPercentage;
                                                            tempIncludedUser.OutboundCallDurationPercentage = objIncludedUser.NonCC_OutboundCallDurationPercentage;
                                                        }
                                                        else //only CalCenter included
                                                        {
                                                            OmniChannelUser objCallCenterstats = new OmniChannelUser();
                                                            // Only include call center call stats - presumably in a custom group
                                                            foreach (string strUserID in objIncludedUser.CallcenterStatsDictionary.Keys)
                                                            {
                                                                try
                                                                {
                                                                    // Only queues checked on this view are added. For
                                                                    // example, 4 calls in one checked queue and 6 in
                                                                    // another give 10. Averages and percentages are
                                                                    // recomputed from the summed totals.
                                                                    if (ViewOfWallBoard.CheckedCallCenterList.Contains(strUserID))
                                                                    {
                                                                        // The keys of CallcenterStatsDictionary are matched
                                                                        // against CheckedCallCenterList, so they are the
                                                                        // same kind of ID as the checked queue IDs; each
                                                                        // matching entry is added into the accumulator.
                                                                        OmniChannelUser tempCallCenterUser = objIncludedUser.CallcenterStatsDictionary[strUserID];
                                                                        objCallCenterstats.InboundandOutboundTotalCalls += tempCallCenterUser.InboundandOutboundTotalCalls;
                                                                        objCallCenterstats.InboundandOutboundTotalCallDuration += tempCallCenterUser.InboundandOutboundTotalCallDuration;
                                                                        objCallCenterstats.InboundAnsweredCalls += tempCallCenterUser.InboundAnsweredCalls;
                                                                        objCallCenterstats.BouncedCalls += tempCallCenterUser.BouncedCalls;
                                                                        objCallCenterstats.InboundTotalCalls += tempCallCenterUser.InboundTotalCalls;
                                                                        objCallCenterstats.InboundTotalCallDuration += tempCallCenterUser.InboundTotalCallDuration;
                                                                        objCallCenterstats.OutboundTotalCalls += tempCallCenterUser.OutboundTotalCalls;
                                                                        objCallCenterstats.OutboundTotalCallDuration += tempCallCenterUser.OutboundTotalCallDuration;
                                                                        objCallCenterstats.OutboundInternalCallDuration += tempCallCenterUser.OutboundInternalCallDuration;
                                                                        objCallCenterstats.OutboundExternalCallDuration += tempCallCenterUser.OutboundExternalCallDuration;
                                                                        objCallCenterstats.InboundAverageCallDuration = objCallCenterstats.InboundAnsweredCalls > 0 ? objCallCenterstats.InboundTotalCallDuration / objCallCenterstats.InboundAnsweredCalls : 0;
                                                                        objCallCenterstats.OutboundAverageCallDuration = objCallCenterstats.OutboundTotalCalls > 0 ? objCallCenterstats.OutboundTotalCallDuration / objCallCenterstats.OutboundTotalCalls : 0;
                                                                        objCallCenterstats.InboundandOutboundAverageCallDuration = objCallCenterstats.InboundandOutboundTotalCalls > 0 ? objCallCenterstats.InboundandOutboundTotalCallDuration / objCallCenterstats.InboundandOutboundTotalCalls : 0;
                                                                        // Internal, external and transferred counts are
                                                                        // added after the averages are recomputed; none of
                                                                        // the averages uses them, so their place in the
                                                                        // sequence has no effect.
                                                                        objCallCenterstats.OutboundInternalCalls += tempCallCenterUser.OutboundInternalCalls;
                                                                        objCallCenterstats.OutboundExternalCalls += tempCallCenterUser.OutboundExternalCalls;
                                                                        objCallCenterstats.TransferredCalls += tempCallCenterUser.TransferredCalls;
                                                                        objCallCenterstats.BouncedCallsPercentage = objCallCenterstats.InboundTotalCalls > 0 ? Math.Round((double)objCallCenterstats.BouncedCalls / (double)objCallCenterstats.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                        objCallCenterstats.AnsweredCallsPercentage = objCallCenterstats.InboundTotalCalls > 0 ? Math.Round((double)objCallCenterstats.InboundAnsweredCalls / (double)objCallCenterstats.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                        objCallCenterstats.InboundCallDurationPercentage = objCallCenterstats.InboundandOutboundTotalCallDuration > 0 ? Math.Round((double)objCallCenterstats.InboundTotalCallDuration / (double)objCallCenterstats.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                        objCallCenterstats.OutboundCallDurationPercentage = objCallCenterstats.InboundandOutboundTotalCallDuration > 0 ? Math.Round((double)objCallCenterstats.OutboundTotalCallDuration / (double)objCallCenterstats.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero) : 0;

                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // A failure on one entry is logged and the remaining
                                                                    // checked queues are still added, leaving the sum
                                                                    // short by that one entry.
                                                                    WallBoardApp.LogException("WallBoardView", "foreach (objIncludedUser.callcenterStatsDictionary.Values)", ex); //Logging
                                                                }
                                                            }

                                                            // The summed figures are copied onto the snapshot
                                                            // field by field; every call statistic the other
                                                            // modes set is also set here, so the row code finds
                                                            // the same fields filled whichever mode ran.
                                                            tempIncludedUser.InboundAnsweredCalls = objCallCenterstats.InboundAnsweredCalls;
                                                            tempIncludedUser.InboundandOutboundTotalCalls = objCallCenterstats.InboundandOutboundTotalCalls;
                                                            tempIncludedUser.InboundandOutboundTotalCallDuration = objCallCenterstats.InboundandOutboundTotalCallDuration;
                                                            tempIncludedUser.InboundandOutboundAverageCallDuration = objCallCenterstats.InboundandOutboundAverageCallDuration;
                                                            tempIncludedUser.InboundTotalCalls = objCallCenterstats.InboundTotalCalls;
                                                            tempIncludedUser.BouncedCalls = objCallCenterstats.BouncedCalls;
                                                            tempIncludedUser.InboundTotalCallDuration = objCallCenterstats.InboundTotalCallDuration;
                                                            tempIncludedUser.InboundAverageCallDuration = objCallCenterstats.InboundAverageCallDuration;
                                                            tempIncludedUser.OutboundTotalCalls = objCallCenterstats.OutboundTotalCalls;
                                                            tempIncludedUser.OutboundTotalCallDuration = objCallCenterstats.OutboundTotalCallDuration;
                                                            tempIncludedUser.OutboundInternalCallDuration = objCallCenterstats.OutboundInternalCallDuration;
                                                            tempIncludedUser.OutboundExternalCallDuration = objCallCenterstats.OutboundExternalCallDuration;
                                                            tempIncludedUser.OutboundAverageCallDuration = objCallCenterstats.OutboundAverageCallDuration;
                                                            tempIncludedUser.OutboundInternalCalls = objCallCenterstats.OutboundInternalCalls;
                                                            tempIncludedUser.OutboundExternalCalls = objCallCenterstats.OutboundExternalCalls;
                                                            tempIncludedUser.TransferredCalls = objCallCenterstats.TransferredCalls;
                                                            tempIncludedUser.BouncedCallsPercentage = objCallCenterstats.BouncedCallsPercentage;
                                                            tempIncludedUser.AnsweredCallsPercentage = objCallCenterstats.AnsweredCallsPercentage;
                                                            tempIncludedUser.InboundCallDurationPercentage = objCallCenterstats.InboundCallDurationPercentage;
                                                            tempIncludedUser.OutboundCallDurationPercentage = objCallCenterstats.OutboundCallDurationPercentage;
                                                        }

                                                        // Every mode ends here, so each login found in the
                                                        // checked groups and present in BWUserdictionary
                                                        // adds exactly one snapshot per rebuild.
                                                        TempIncludedUserAgentList.Add(tempIncludedUser);
                                                    }                                                 
                                                }                                
                                            }
                                            catch (Exception ex)
                                            {
                                                // An error for one login is logged and the group's
                                                // other logins are still processed.
                                                WallBoardApp.LogException("WallBoardView", "foreach (string  IncludedUserList)", ex); //Logging
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error for one group is logged and the other checked groups
                                // are still handled.
                                WallBoardApp.LogException("WallBoardView", "foreach (string strUserGroupID in ViewOfWallBoard.CheckedUserGroupList)", ex); //Logging
                            }
                        }

                        // Second stage. TempIncludedAgentDictionary merges one login's per-queue
                        // figures across all checked queues, keyed by LoginID, and it only
                        // receives entries in the call-centre-only mode.
                        Dictionary<string, OmniChannelUser> TempIncludedAgentDictionary = new Dictionary<string, OmniChannelUser>();
                        Dictionary<string, BWUser> dictBWuser = new Dictionary<string, BWUser>();
                        // Called before the queue loop, which then raises joinedQueueCount and
                        // TotalQueueCount on the BWUser objects held in BWUserdictionary, so these
                        // shared counts grow by one for each checked queue the agent is visited
                        // in.
                        ClearAgentsJoinedState();
                        // The loop variable holds call-centre IDs despite its name: it indexes
                        // BWCallCenterDictionary and each user's AgentJoinedStatedictionary and
                        // CallcenterStatsDictionary.
                        foreach (string strUserGroupID in ViewOfWallBoard.CheckedCallCenterList)//checked callCenter
                        {
                            try
                            {
                                // IDs checked on the view but unknown to the app are skipped
                                // without any log entry, so they produce neither a queue row nor
                                // agent snapshots.
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(strUserGroupID))
                                {
                                    CallCenter objCheckedCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[strUserGroupID];
                                    // The result of Copy() is what goes into
                                    // TempIncludedCallCenterList; the queue-row loop later sorts
                                    // these stored entries and writes percentage fields onto them.
                                    TempIncludedCallCenterList.Add(objCheckedCallCenter.Copy());
                                    List<string> IncludedUser = new List<string>();
                                    // Omni-channel queues list agents in two places. Union merges
                                    // both lists and drops duplicate logins, so an agent on both
                                    // lists is visited once for this queue; other queue types use
                                    // IncludedUserList alone.
                                    if (objCheckedCallCenter.CallcenterType == QueueType.OmniChannel)
                                    {
                                        IncludedUser = objCheckedCallCenter.IncludedUserList.Union(objCheckedCallCenter.CCSAgentsList).ToList();
                                    }
                                    else
                                    {
                                        IncludedUser.AddRange(objCheckedCallCenter.IncludedUserList);
                                    }
                                    //included user
                                    if (objDisplayTemplate != null)
                                    {
                                        // The agent loop runs only when the template shows agents
                                        // and has at least one agent column. Otherwise JoinedState
                                        // is not counted for this queue and BwUserAgentsHashSet
                                        // stays empty, so the third-stage loops also add nothing.
                                        if (objDisplayTemplate.DisplayUserStats.AgentDisplayOption != (int)SummaryStats.QueueDisplayOptions.Donotshow && objDisplayTemplate.DisplayUserStats.IncludedColumnsList.Count > 0)
                                        {
                                            foreach (string objIncludedUserdata in IncludedUser)
                                            {
                                                try
                                                {
                                                    // Both sets are filled before the dictionary lookup,
                                                    // so a login missing from BWUserdictionary is still
                                                    // recorded in them.
                                                    BwUserLoginIdHashSet.Add(objIncludedUserdata);
                                                    BwUserAgentsHashSet.Add(objIncludedUserdata);
                                                    BWUser objIncludedUser = null;
                                                    if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(objIncludedUserdata))
                                                    {
                                                        objIncludedUser = WallBoardApp.Instance.BWUserdictionary[objIncludedUserdata];
                                                        // Joined-state counting: every checked queue the
                                                        // agent has an entry for adds one to
                                                        // TotalQueueCount, and one to joinedQueueCount when
                                                        // that entry is true. Example: joined in two of
                                                        // three checked queues gives joinedQueueCount 2 and
                                                        // TotalQueueCount 3.
                                                        if (objIncludedUser.AgentJoinedStatedictionary.ContainsKey(strUserGroupID))
                                                        {
                                                            if (objIncludedUser.AgentJoinedStatedictionary[strUserGroupID])
                                                            {
                                                                objIncludedUser.joinedQueueCount = objIncludedUser.joinedQueueCount + 1;
                                                            }
                                                            objIncludedUser.TotalQueueCount = objIncludedUser.TotalQueueCount + 1;

                                                        }
                                                    }
                                                    // Rebuilt after each queue, so it ends as the
                                                    // "joined/total" text for all checked queues
                                                    // visited, for example "2/3". The later stages read
                                                    // this string from the shared BWUser.
                                                    objIncludedUser.JoinedState = new StringBuilder().Append(objIncludedUser.joinedQueueCount).Append("/").Append(objIncludedUser.TotalQueueCount).ToString();


                                                    // Agents who already have a snapshot from a checked
                                                    // user group are skipped from here on, so their
                                                    // group-based snapshot stays their only one.
                                                    bool isInCheckedUserGroup = CheckBwUserInUserGroup(objIncludedUserdata);
                                                    if (!isInCheckedUserGroup)
                                                    {
                                                        // The reference is cleared and looked up again, so
                                                        // the steps below depend on this second lookup
                                                        // rather than on the one used for the joined counts.
                                                        objIncludedUser = null;
                                                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(objIncludedUserdata))
                                                        {
                                                            objIncludedUser = WallBoardApp.Instance.BWUserdictionary[objIncludedUserdata];
                                                            if (objIncludedUser != null)
                                                            {
                                                                //only OC included
                                                                if (!ViewOfWallBoard.IsIncludeNonCallCenterCalls && ViewOfWallBoard.IsIncludeCallCenterCalls)
                                                                {
                                                                    OmniChannelUser objCallCenterUser = null;
                                                                    // An agent with no statistics entry for this queue
                                                                    // contributes nothing for it, so a login may never
                                                                    // reach TempIncludedAgentDictionary and then gets no
                                                                    // snapshot in this mode.
                                                                    if (objIncludedUser.CallcenterStatsDictionary.ContainsKey(strUserGroupID))
                                                                    {
                                                                        objCallCenterUser = objIncludedUser.CallcenterStatsDictionary[strUserGroupID];
                                                                    }
                                                                    if (objCallCenterUser != null)
                                                                    {
                                                                        //Summing bwusers with the same loginid and different call center
                                                                        OmniChannelUser objCallCenterUserTemp;
                                                                        // When the login already has an entry from an
                                                                        // earlier checked queue, this queue's counts are
                                                                        // added to it. Example: 3 inbound calls in queue A
                                                                        // and 5 in queue B give 8 inbound calls for the
                                                                        // agent.
                                                                        if (TempIncludedAgentDictionary.TryGetValue(objIncludedUser.LoginID, out objCallCenterUserTemp))
                                                                        {                                                                            
                                                                            // Counts and durations are summed field by field
                                                                            // before any percentage or average is derived, so
                                                                            // the derived values below use the merged totals.
                                                                            objCallCenterUserTemp.InboundTotalCalls += objCallCenterUser.InboundTotalCalls;
                                                                            objCallCenterUserTemp.InboundTotalCallDuration += objCallCenterUser.InboundTotalCallDuration;
                                                                            objCallCenterUserTemp.InboundAnsweredCalls += objCallCenterUser.InboundAnsweredCalls;
                                                                            objCallCenterUserTemp.InboundandOutboundTotalCalls += objCallCenterUser.InboundandOutboundTotalCalls;
                                                                            objCallCenterUserTemp.BouncedCalls += objCallCenterUser.BouncedCalls;
                                                                            objCallCenterUserTemp.OutboundTotalCalls += objCallCenterUser.OutboundTotalCalls;
                                                                            objCallCenterUserTemp.InboundandOutboundTotalCallDuration += objCallCenterUser.InboundandOutboundTotalCallDuration;
                                                                            objCallCenterUserTemp.OutboundTotalCallDuration += objCallCenterUser.OutboundTotalCallDuration;
                                                                            objCallCenterUserTemp.OutboundInternalCallDuration += objCallCenterUser.OutboundInternalCallDuration;
                                                                            objCallCenterUserTemp.OutboundExternalCallDuration += objCallCenterUser.OutboundExternalCallDuration;
                                                                            objCallCenterUserTemp.OutboundInternalCalls += objCallCenterUser.OutboundInternalCalls;
                                                                            objCallCenterUserTemp.OutboundExternalCalls += objCallCenterUser.OutboundExternalCalls;
                                                                            objCallCenterUserTemp.TransferredCalls += objCallCenterUser.TransferredCalls;
                                                                            // Percentages are recomputed from the merged totals
                                                                            // after each addition. Example: 6 answered out of 8
                                                                            // merged inbound calls gives 75; an inbound total of
                                                                            // zero gives 0 instead of a division error.
                                                                            objCallCenterUserTemp.BouncedCallsPercentage = objCallCenterUserTemp.InboundTotalCalls > 0 ? Math.Round((double)objCallCenterUserTemp.BouncedCalls / (double)objCallCenterUserTemp.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                            objCallCenterUserTemp.AnsweredCallsPercentage = objCallCenterUserTemp.InboundTotalCalls > 0 ? Math.Round((double)objCallCenterUserTemp.InboundAnsweredCalls / (double)objCallCenterUserTemp.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                            objCallCenterUserTemp.InboundCallDurationPercentage = objCallCenterUserTemp.InboundandOutboundTotalCallDuration > 0 ? Math.Round((double)objCallCenterUserTemp.InboundTotalCallDuration / (double)objCallCenterUserTemp.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero) : 0;
                                                                            objCallCenterUserTemp.OutboundCallDurationPercentage = objCallCenterUserTemp.InboundandOutboundTotalCallDuration > 0 ? Math.Round((double)objCallCenterUserTemp.OutboundTotalCallDuration / (double)objCallCenterUserTemp.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero) : 0;

                                                                            // Averages are recomputed only when their divisor is
                                                                            // positive; otherwise the entry keeps the average it
                                                                            // already had from the earlier queue.
                                                                            if (objCallCenterUserTemp.OutboundTotalCalls > 0)
                                                                            {
                                                                                objCallCenterUserTemp.OutboundAverageCallDuration = objCallCenterUserTemp.OutboundTotalCallDuration / objCallCenterUserTemp.OutboundTotalCalls;
                                                                            }
                                                                            if (objCallCenterUserTemp.InboundAnsweredCalls > 0)
                                                                            {
                                                                                objCallCenterUserTemp.InboundAverageCallDuration = objCallCenterUserTemp.InboundTotalCallDuration / objCallCenterUserTemp.InboundAnsweredCalls;
                                                                            }
                                                                            if (objCallCenterUserTemp.InboundandOutboundTotalCalls > 0)
                                                                            {
                                                                                objCallCenterUserTemp.InboundandOutboundAverageCallDuration = objCallCenterUserTemp.InboundandOutboundTotalCallDuration / objCallCenterUserTemp.InboundandOutboundTotalCalls;
                                                                            }
                                                                            // JoinedState is refreshed from the shared user,
                                                                            // whose string has grown by one queue since this
                                                                            // entry was last touched, so after the loop it
                                                                            // covers every checked queue visited.
                                                                            objCallCenterUserTemp.JoinedState = objIncludedUser.JoinedState;

                                                                            //Summing bwusers with the same loginid and different callcenter and diffeernt media streams
                                                                            objCallCenterUserTemp.WebChatAnswered += objCallCenterUser.WebChatAnswered;
                                                                            objCallCenterUserTemp.WebChatsTotalAnswerDurationInSeconds += objCallCenterUser.WebChatsTotalAnswerDurationInSeconds;
                                                                            // Media answered counts and total seconds are
                                                                            // summed, and the average fields are summed too; the
                                                                            // agent rows, however, derive their averages from
                                                                            // total seconds divided by the answered count.
                                                                            objCallCenterUserTemp.WebChatAverageAnswer += objCallCenterUser.WebChatAverageAnswer;

                                                                            // Callback, email, Twitter and SMS figures follow
                                                                            // the same pattern as web chat: counts and total
                                                                            // seconds add up across queues.
                                                                            objCallCenterUserTemp.CallbackAnswered += objCallCenterUser.CallbackAnswered;
                                                                            objCallCenterUserTemp.CallbackTotalAnswerDurationInSeconds += objCallCenterUser.CallbackTotalAnswerDurationInSeconds;
                                                                            objCallCenterUserTemp.CallbackAverageAnswer += objCallCenterUser.CallbackAverageAnswer;

                                                                            objCallCenterUserTemp.EmailAnswered += objCallCenterUser.EmailAnswered;
                                                                            objCallCenterUserTemp.EmailTotalAnswerDurationInSeconds += objCallCenterUser.EmailTotalAnswerDurationInSeconds;
                                                                            objCallCenterUserTemp.EmailAverageAnswer += objCallCenterUser.EmailAverageAnswer;

                                                                            objCallCenterUserTemp.TweetsAnswered += objCallCenterUser.TweetsAnswered;
                                                                            objCallCenterUserTemp.TwitterTotalAnswerDurationInSeconds += objCallCenterUser.TwitterTotalAnswerDurationInSeconds;
                                                                            objCallCenterUserTemp.TwitterAverageAnswer += objCallCenterUser.TwitterAverageAnswer;

                                                                            objCallCenterUserTemp.SMSAnswered += objCallCenterUser.SMSAnswered;
                                                                            objCallCenterUserTemp.SMSTotalAnswerDurationInSeconds += objCallCenterUser.SMSTotalAnswerDurationInSeconds;
                                                                            objCallCenterUserTemp.SMSAverageAnswer += objCallCenterUser.SMSAverageAnswer;
                                                                        }
                                                                        else
                                                                        {
                                                                            // First checked queue for this login: the result of
                                                                            // Copy() is stored, and later queues for the same
                                                                            // login add into the stored object.
                                                                            TempIncludedAgentDictionary.Add(objIncludedUser.LoginID, objCallCenterUser.Copy());
                                                                            // The stored entry takes the shared user's
                                                                            // JoinedState as it stands after this queue; later
                                                                            // queues refresh it.
                                                                            TempIncludedAgentDictionary[objIncludedUser.LoginID].JoinedState = objIncludedUser.JoinedState;
                                                                        }

                                                                    }
                                                                }                                                                

                                                            }
                                                            else
                                                            {
                                                                // Reached when BWUserdictionary holds the key but
                                                                // maps it to null.
                                                                WallBoardApp.LogInfo("BWUser objIncludedUser = null");
                                                            }
                                                        }
                                                    }                                                    
                                                }
                                                catch (Exception ex)
                                                {
                                                    // An error for one agent is logged and the queue's
                                                    // other agents are still processed.
                                                    WallBoardApp.LogException("WallBoardView", "for.CheckedCallCenterList)", ex); //Logging
                                                }
                                            }

                                        }

                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error for one checked queue is logged; its stored copy may
                                // already be in TempIncludedCallCenterList, and the remaining
                                // queues are still handled.
                                WallBoardApp.LogException("WallBoardView", "foreach (string strUserGroupID in ViewOfWallBoard.CheckedCallCenterList)", ex); //Logging
                            }                          
                        }

                        // Turns the merged per-login figures into snapshots. Only the
                        // call-centre-only mode stores entries in the dictionary, so in the other
                        // modes this loop does nothing.
                        foreach (KeyValuePair<string, OmniChannelUser> objIncludedUserKeyValue in TempIncludedAgentDictionary)
                        {
                            OmniChannelUser objCallCenterUser = null;
                            try
                            {
                                objCallCenterUser = objIncludedUserKeyValue.Value;
                                BWUser objIncludedUser = null;
                                if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(objIncludedUserKeyValue.Key))
                                {
                                    objIncludedUser = WallBoardApp.Instance.BWUserdictionary[objIncludedUserKeyValue.Key];
                                    if (objIncludedUser != null)
                                    {
                                        // Name, login and idle times come from the live user,
                                        // while every call and media statistic comes from the
                                        // merged queue entry.
                                        BWUser objIncludedUser1 = new BWUser();
                                        objIncludedUser1.Name = objIncludedUser.Name;
                                        objIncludedUser1.LoginID = objIncludedUser.LoginID;
                                        objIncludedUser1.InboundIdleStartTime = objIncludedUser.InboundIdleStartTime;
                                        objIncludedUser1.OutboundIdleStartTime = objIncludedUser.OutboundIdleStartTime;
                                        objIncludedUser1.InboundIdleDuration = objIncludedUser.InboundIdleDuration;
                                        objIncludedUser1.OutboundIdleDuration = objIncludedUser.OutboundIdleDuration;

                                        objIncludedUser1.InboundAnsweredCalls = objCallCenterUser.InboundAnsweredCalls;
                                        objIncludedUser1.InboundandOutboundTotalCalls = objCallCenterUser.InboundandOutboundTotalCalls;
                                        objIncludedUser1.InboundTotalCalls = objCallCenterUser.InboundTotalCalls;
                                        objIncludedUser1.BouncedCalls = objCallCenterUser.BouncedCalls;
                                        objIncludedUser1.OutboundTotalCalls = objCallCenterUser.OutboundTotalCalls;
                                        objIncludedUser1.InboundandOutboundTotalCallDuration = objCallCenterUser.InboundandOutboundTotalCallDuration;
                                        objIncludedUser1.InboundTotalCallDuration = objCallCenterUser.InboundTotalCallDuration;
                                        objIncludedUser1.OutboundTotalCallDuration = objCallCenterUser.OutboundTotalCallDuration;
                                        objIncludedUser1.OutboundInternalCallDuration = objCallCenterUser.OutboundInternalCallDuration;
                                        objIncludedUser1.OutboundExternalCallDuration = objCallCenterUser.OutboundExternalCallDuration;
                                        // The averages are the ones left on the merged entry,
                                        // which were recomputed whenever their divisors were
                                        // positive during merging.
                                        objIncludedUser1.InboundAverageCallDuration = objCallCenterUser.InboundAverageCallDuration;
                                        objIncludedUser1.InboundandOutboundAverageCallDuration = objCallCenterUser.InboundandOutboundAverageCallDuration;
                                        objIncludedUser1.OutboundAverageCallDuration = objCallCenterUser.OutboundAverageCallDuration;
                                        objIncludedUser1.OutboundInternalCalls = objCallCenterUser.OutboundInternalCalls;
                                        objIncludedUser1.OutboundExternalCalls = objCallCenterUser.OutboundExternalCalls;
                                        objIncludedUser1.TransferredCalls = objCallCenterUser.TransferredCalls;

                                        objIncludedUser1.ACDState = objIncludedUser.ACDState;
                                        // The ACD start time is converted to local time before it
                                        // is passed to GetTimeDuration, and the converted time is
                                        // also what the row shows later.
                                        objIncludedUser1.ACDStateStartTime = objIncludedUser.ACDStateStartTime.ToLocalTime();
                                        objIncludedUser1.ACDStateDuration = GetTimeDuration(objIncludedUser1.ACDStateStartTime);
                                        objIncludedUser1.HookState = objIncludedUser.HookState;
                                        // Combined state text: the ACD state, a slash and the hook
                                        // state, such as "Available/Call", when the agent is on a
                                        // call and has an ACD state; the bare hook state when the
                                        // ACD state is empty; and just the ACD state when the hook
                                        // state is anything but "Call".
                                        if (objIncludedUser1.HookState == "Call")
                                        {
                                            objIncludedUser1.HookStateDuration = GetTimeDuration(objIncludedUser.HookStateStartTime);
                                            if (!String.IsNullOrEmpty(objIncludedUser.ACDState))
                                            {
                                                objIncludedUser1.ACDAndHookState = objIncludedUser.ACDState.Copy() + "/" + objIncludedUser.HookState;
                                            }
                                            else
                                            {
                                                objIncludedUser1.ACDAndHookState = objIncludedUser.HookState;
                                            }
                                        }
                                        else
                                        {
                                            objIncludedUser1.ACDAndHookState = objIncludedUser.ACDState.Copy();
                                        }

                                        objIncludedUser1.BouncedCallsPercentage = objCallCenterUser.BouncedCallsPercentage;
                                        objIncludedUser1.AnsweredCallsPercentage = objCallCenterUser.AnsweredCallsPercentage;
                                        objIncludedUser1.InboundCallDurationPercentage = objCallCenterUser.InboundCallDurationPercentage;
                                        objIncludedUser1.OutboundCallDurationPercentage = objCallCenterUser.OutboundCallDurationPercentage;
                                        objIncludedUser1.JoinedState = objCallCenterUser.JoinedState;
                                        // Single-queue results become the Joined or NotJoined
                                        // values: "1/1" becomes Joined and "0/1" NotJoined, while
                                        // results over several queues, such as "2/3", are shown as
                                        // they are.
                                        if (objCallCenterUser.JoinedState == "0/1")
                                        {
                                            objIncludedUser1.JoinedState = NotJoined;
                                        }
                                        else if (objCallCenterUser.JoinedState == "1/1")
                                        {
                                            objIncludedUser1.JoinedState = Joined;
                                        }

                                        #region Media Streams
                                        // Media figures come only from the merged entry, since the
                                        // live user's own media figures are not used in this mode.
                                        objIncludedUser1.WebChatAnswered = objCallCenterUser.WebChatAnswered;
                                        objIncludedUser1.WebChatsTotalAnswerDurationInSeconds = objCallCenterUser.WebChatsTotalAnswerDurationInSeconds;
                                        objIncludedUser1.WebChatAverageAnswer = objCallCenterUser.WebChatAverageAnswer;

                                        objIncludedUser1.CallbackAnswered = objCallCenterUser.CallbackAnswered;
                                        objIncludedUser1.CallbackTotalAnswerDurationInSeconds = objCallCenterUser.CallbackTotalAnswerDurationInSeconds;
                                        objIncludedUser1.CallbackAverageAnswer = objCallCenterUser.CallbackAverageAnswer;

                                        objIncludedUser1.EmailAnswered = objCallCenterUser.EmailAnswered;
                                        objIncludedUser1.EmailTotalAnswerDurationInSeconds = objCallCenterUser.EmailTotalAnswerDurationInSeconds;
                                        objIncludedUser1.EmailAverageAnswer = objCallCenterUser.EmailAverageAnswer;

                                        objIncludedUser1.TweetsAnswered = objCallCenterUser.TweetsAnswered;
                                        objIncludedUser1.TwitterTotalAnswerDurationInSeconds = objCallCenterUser.TwitterTotalAnswerDurationInSeconds;
                                        objIncludedUser1.TwitterAverageAnswer = objCallCenterUser.TwitterAverageAnswer;

                                        objIncludedUser1.SMSAnswered = objCallCenterUser.SMSAnswered;
                                        objIncludedUser1.SMSTotalAnswerDurationInSeconds = objCallCenterUser.SMSTotalAnswerDurationInSeconds;
                                        objIncludedUser1.SMSAverageAnswer = objCallCenterUser.SMSAverageAnswer;
                                        #endregion

                                        //UserStats filtering based on DisplayUserStats.IsExcludeSignedOutAgents && DisplayUserStats.IsExcludeSignedInAgents
                                        DisplayTemplate objSelectedDisplayTemplate = null;
                                        // The exclusion filter reads the template of the app's
                                        // SelectedWallBoardView, which may be a different view
                                        // from ViewOfWallBoard; with no selected view, or with
                                        // neither exclusion flag set, no agent is filtered out.
                                        if (WallBoardApp.Instance.SelectedWallBoardView != null)
                                        {
                                            objSelectedDisplayTemplate = WallBoardApp.Instance.GetDisplayTemplateByID(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.DisplayTemplateID);
                                        }
                                        if (objSelectedDisplayTemplate != null && (objSelectedDisplayTemplate.DisplayUserStats.IsExcludeSignedOutAgents || objSelectedDisplayTemplate.DisplayUserStats.IsExcludeSignedInAgents))
                                        {
                                            // An agent is kept if any enabled test passes. With
                                            // only IsExcludeSignedOutAgents set, a "Sign-Out"
                                            // agent is dropped and an "Available" one kept. With
                                            // only IsExcludeSignedInAgents set, "Sign-In",
                                            // "Available", "Wrap-Up" and any state containing
                                            // "Unavailable" are dropped.
                                            if ((objSelectedDisplayTemplate.DisplayUserStats.IsExcludeSignedOutAgents && objIncludedUser1.ACDState != "Sign-Out")
                                                || (objIncludedUser1.ACDState != "Sign-In" && objIncludedUser1.ACDState != "Available" && objIncludedUser1.ACDState != "Wrap-Up" && !objIncludedUser1.ACDState.Contains("Unavailable") && objSelectedDisplayTemplate.DisplayUserStats.IsExcludeSignedInAgents))
                                            {
                                                TempIncludedUserAgentList.Add(objIncludedUser1);
                                            }
                                        }
                                        else
                                        {
                                            // No exclusion flag set on the selected template:
                                            // every merged agent is listed.
                                            TempIncludedUserAgentList.Add(objIncludedUser1);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error for one merged agent is logged and the other entries
                                // are still turned into snapshots.
                                WallBoardApp.LogException("WallBoardView", "KeyValuePair<string, CallCenterUser> objIncludedUserKeyValue in TempIncludedAgentDictionary", ex); //Logging
                            }
                        }

                        //if only NonCC calls selected - search BwUserAgentsHashSet with no duplicates eg.Also in usergroup
                        if (ViewOfWallBoard.IsIncludeNonCallCenterCalls && ViewOfWallBoard.IsIncludeCallCenterCalls)
                        {
                            // Third stage, both-flags mode: each login reached through a checked
                            // queue gets one snapshot, because the hash set holds a login once
                            // even when the agent serves several queues. Agents already listed
                            // through a checked user group are skipped.
                            foreach (string AgentLoginId in BwUserAgentsHashSet)
                            {
                                try
                                {
                                    bool isInCheckedUserGroup = CheckBwUserInUserGroup(AgentLoginId);
                                    if (!isInCheckedUserGroup)
                                    {
                                        BWUser objIncludedUser = null;
                                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(AgentLoginId))
                                        {
                                            objIncludedUser = WallBoardApp.Instance.BWUserdictionary[AgentLoginId];
                                        }
                                        if (objIncludedUser != null)
                                        {
                                            // A new BWUser is filled here too, so the rows never
                                            // point at the live dictionary object.
                                            BWUser objIncludedUser1 = new BWUser();
                                            objIncludedUser1.Name = objIncludedUser.Name;
                                            objIncludedUser1.LoginID = objIncludedUser.LoginID;
                                            objIncludedUser1.HookState = objIncludedUser.HookState;
                                            if (objIncludedUser1.HookState == "Call")
                                            {
                                                objIncludedUser1.HookStateDuration = GetTimeDuration(objIncludedUser.HookStateStartTime);
                                            }
                                            CopyAgentState(objIncludedUser, objIncludedUser1);
                                            objIncludedUser1.InboundIdleStartTime = objIncludedUser.InboundIdleStartTime;
                                            objIncludedUser1.OutboundIdleStartTime = objIncludedUser.OutboundIdleStartTime;
                                            objIncludedUser1.InboundIdleDuration = objIncludedUser.InboundIdleDuration;
                                            objIncludedUser1.OutboundIdleDuration = objIncludedUser.OutboundIdleDuration;
                                            // The user's overall totals are copied as they stand,
                                            // whereas the user-group stage first removes the
                                            // queues not checked on this view.
                                            objIncludedUser1.InboundAnsweredCalls = objIncludedUser.InboundAnsweredCalls;
                                            objIncludedUser1.InboundandOutboundTotalCalls = objIncludedUser.InboundandOutboundTotalCalls;
                                            objIncludedUser1.InboundandOutboundTotalCallDuration = objIncludedUser.InboundandOutboundTotalCallDuration;
                                            objIncludedUser1.InboundandOutboundAverageCallDuration = objIncludedUser.InboundandOutboundAverageCallDuration;
                                            objIncludedUser1.InboundTotalCalls = objIncludedUser.InboundTotalCalls;
                                            objIncludedUser1.BouncedCalls = objIncludedUser.BouncedCalls;
                                            objIncludedUser1.InboundTotalCallDuration = objIncludedUser.InboundTotalCallDuration;
                                            objIncludedUser1.InboundAverageCallDuration = objIncludedUser.InboundAverageCallDuration;
                                            objIncludedUser1.OutboundTotalCalls = objIncludedUser.OutboundTotalCalls;
                                            objIncludedUser1.OutboundTotalCallDuration = objIncludedUser.OutboundTotalCallDuration;
                                            objIncludedUser1.OutboundInternalCallDuration = objIncludedUser.OutboundInternalCallDuration;
                                            objIncludedUser1.OutboundExternalCallDuration = objIncludedUser.OutboundExternalCallDuration;
                                            objIncludedUser1.OutboundAverageCallDuration = objIncludedUser.OutboundAverageCallDuration;
                                            objIncludedUser1.OutboundInternalCalls = objIncludedUser.OutboundInternalCalls;
                                            objIncludedUser1.OutboundExternalCalls = objIncludedUser.OutboundExternalCalls;
                                            objIncludedUser1.TransferredCalls = objIncludedUser.TransferredCalls;

                                            // The stored percentages are copied; the row code
                                            // recomputes the answered, bounced and duration
                                            // percentages from the counts whenever their divisors
                                            // are positive.
                                            objIncludedUser1.BouncedCallsPercentage = objIncludedUser.BouncedCallsPercentage;
                                            objIncludedUser1.AnsweredCallsPercentage = objIncludedUser.AnsweredCallsPercentage;
                                            objIncludedUser1.InboundCallDurationPercentage = objIncludedUser.InboundCallDurationPercentage;
                                            objIncludedUser1.OutboundCallDurationPercentage = objIncludedUser.OutboundCallDurationPercentage;

                                            // JoinedState is the raw "joined/total" text built in
                                            // the queue loop. The Joined and NotJoined replacement
                                            // is applied only in the merged-agent stage, so here
                                            // "1/1" is shown as it is.
                                            objIncludedUser1.JoinedState = objIncludedUser.JoinedState;

                                            //MediaStreams
                                            objIncludedUser1.WebChatAnswered = objIncludedUser.WebChatAnswered;
                                            objIncludedUser1.WebChatsTotalAnswerDurationInSeconds = objIncludedUser.WebChatsTotalAnswerDurationInSeconds;
                                            objIncludedUser1.WebChatAverageAnswer = objIncludedUser.WebChatAverageAnswer;

                                            objIncludedUser1.CallbackAnswered = objIncludedUser.CallbackAnswered;
                                            objIncludedUser1.CallbackTotalAnswerDurationInSeconds = objIncludedUser.CallbackTotalAnswerDurationInSeconds;
                                            objIncludedUser1.CallbackAverageAnswer = objIncludedUser.CallbackAverageAnswer;

                                            objIncludedUser1.EmailAnswered = objIncludedUser.EmailAnswered;
                                            objIncludedUser1.EmailTotalAnswerDurationInSeconds = objIncludedUser.EmailTotalAnswerDurationInSeconds;
                                            objIncludedUser1.EmailAverageAnswer = objIncludedUser.EmailAverageAnswer;

                                            objIncludedUser1.TweetsAnswered = objIncludedUser.TweetsAnswered;
                                            objIncludedUser1.TwitterTotalAnswerDurationInSeconds = objIncludedUser.TwitterTotalAnswerDurationInSeconds;
                                            objIncludedUser1.TwitterAverageAnswer = objIncludedUser.TwitterAverageAnswer;

                                            objIncludedUser1.SMSAnswered = objIncludedUser.SMSAnswered;
                                            objIncludedUser1.SMSTotalAnswerDurationInSeconds = objIncludedUser.SMSTotalAnswerDurationInSeconds;
                                            objIncludedUser1.SMSAverageAnswer = objIncludedUser.SMSAverageAnswer;

                                            // The exclusion filter of the merged-agent stage is
                                            // not applied on this path; every qualifying login is
                                            // added.
                                            TempIncludedUserAgentList.Add(objIncludedUser1);
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error for one login is logged and the hash-set loop
                                    // continues.
                                    WallBoardApp.LogException("WallBoardView", "if ((ViewOfWallBoard.IsIncludeNonCallCenterCalls) && (ViewOfWallBoard.IsIncludeCallCenterCalls))" +
                                        "foreach (string AgentLoginId in BwUserAgentsHashSet)", ex); //Logging
                                }
                            }                                                                                 
                        }
                        else if (ViewOfWallBoard.IsIncludeNonCallCenterCalls && !ViewOfWallBoard.IsIncludeCallCenterCalls)
                        {
                            // Third stage, non-call-centre-only mode: the same set of queue agents
                            // outside the checked groups, but carrying NonCC_ statistics with
                            // bounced calls and all media figures set to zero.
                            foreach (string AgentLoginId in BwUserAgentsHashSet)
                            {
                                try
                                {
                                    bool isInCheckedUserGroup = CheckBwUserInUserGroup(AgentLoginId);
                                    if (!isInCheckedUserGroup)
                                    {
                                        BWUser objIncludedUser = null;
                                        if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(AgentLoginId))
                                        {
                                            objIncludedUser = WallBoardApp.Instance.BWUserdictionary[AgentLoginId];
                                        }
                                        if (objIncludedUser != null)
                                        {
                                            BWUser objIncludedUser1 = new BWUser();
                                            objIncludedUser1.Name = objIncludedUser.Name;
                                            objIncludedUser1.LoginID = objIncludedUser.LoginID;
                                            objIncludedUser1.HookState = objIncludedUser.HookState;
                                            if (objIncludedUser1.HookState == "Call")
                                            {
                                                objIncludedUser1.HookStateDuration = GetTimeDuration(objIncludedUser.HookStateStartTime);
                                            }
                                            CopyAgentState(objIncludedUser, objIncludedUser1);
                                            objIncludedUser1.InboundIdleStartTime = objIncludedUser.InboundIdleStartTime;
                                            objIncludedUser1.OutboundIdleStartTime = objIncludedUser.OutboundIdleStartTime;
                                            objIncludedUser1.InboundIdleDuration = objIncludedUser.InboundIdleDuration;
                                            objIncludedUser1.OutboundIdleDuration = objIncludedUser.OutboundIdleDuration;
                                            // NonCC_ fields are copied as they stand, so no
                                            // per-queue adjustment happens in this mode.
                                            objIncludedUser1.InboundAnsweredCalls = objIncludedUser.NonCC_InboundAnsweredCalls;
                                            objIncludedUser1.InboundandOutboundTotalCalls = objIncludedUser.NonCC_InboundandOutboundTotalCalls;
                                            objIncludedUser1.InboundandOutboundTotalCallDuration = objIncludedUser.NonCC_InboundandOutboundTotalCallDuration;
                                            objIncludedUser1.InboundandOutboundAverageCallDuration = objIncludedUser.NonCC_InboundandOutboundAverageCallDuration;
                                            objIncludedUser1.InboundTotalCalls = objIncludedUser.NonCC_InboundTotalCalls;
                                            objIncludedUser1.BouncedCalls = 0;
                                            objIncludedUser1.InboundTotalCallDuration = objIncludedUser.NonCC_InboundTotalCallDuration;
                                            objIncludedUser1.InboundAverageCallDuration = objIncludedUser.NonCC_InboundAverageCallDuration;
                                            objIncludedUser1.OutboundTotalCalls = objIncludedUser.NonCC_OutboundTotalCalls;
                                            objIncludedUser1.OutboundTotalCallDuration = objIncludedUser.NonCC_OutboundTotalCallDuration;
                                            objIncludedUser1.OutboundInternalCallDuration = objIncludedUser.NonCC_OutboundInternalCallDuration;
                                            objIncludedUser1.OutboundExternalCallDuration = objIncludedUser.NonCC_OutboundExternalCallDuration;
                                            objIncludedUser1.OutboundAverageCallDuration = objIncludedUser.NonCC_OutboundAverageCallDuration;
                                            objIncludedUser1.OutboundInternalCalls = objIncludedUser.NonCC_OutboundInternalCalls;
                                            objIncludedUser1.OutboundExternalCalls = objIncludedUser.NonCC_OutboundExternalCalls;
                                            objIncludedUser1.TransferredCalls = objIncludedUser.NonCC_TransferredCalls;

                                            // BouncedCallsPercentage is not set here; since
                                            // BouncedCalls is zero, the row code recomputes it as
                                            // "0 %" whenever inbound calls exist.
                                            objIncludedUser1.AnsweredCallsPercentage = objIncludedUser.NonCC_AnsweredCallsPercentage;
                                            objIncludedUser1.InboundCallDurationPercentage = objIncludedUser.NonCC_InboundCallDurationPercentage;
                                            objIncludedUser1.OutboundCallDurationPercentage = objIncludedUser.NonCC_OutboundCallDurationPercentage;

                                            // The raw "joined/total" text is copied here too,
                                            // without the Joined and NotJoined replacement.
                                            objIncludedUser1.JoinedState = objIncludedUser.JoinedState;

                                            //MediaStreams are 0 as Only NonCC calls
                                            objIncludedUser1.WebChatAnswered = 0;
                                            objIncludedUser1.WebChatsTotalAnswerDurationInSeconds = 0;
                                            objIncludedUser1.WebChatAverageAnswer = 0;

                                            objIncludedUser1.CallbackAnswered = 0;
                                            objIncludedUser1.CallbackTotalAnswerDurationInSeconds = 0;
                                            objIncludedUser1.CallbackAverageAnswer = 0;

                                            objIncludedUser1.EmailAnswered = 0;
                                            objIncludedUser1.EmailTotalAnswerDurationInSeconds = 0;
                                            objIncludedUser1.EmailAverageAnswer = 0;

                                            objIncludedUser1.TweetsAnswered = 0;
                                            objIncludedUser1.TwitterTotalAnswerDurationInSeconds = 0;
                                            objIncludedUser1.TwitterAverageAnswer = 0;

                                            objIncludedUser1.SMSAnswered = 0;
                                            objIncludedUser1.SMSTotalAnswerDurationInSeconds = 0;
                                            objIncludedUser1.SMSAverageAnswer = 0;

                                            // Each login in BwUserAgentsHashSet adds at most one
                                            // snapshot, so agents serving several checked queues
                                            // appear once.
                                            TempIncludedUserAgentList.Add(objIncludedUser1);
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error for one login is logged and the loop continues.
                                    WallBoardApp.LogException("WallBoardView", "if ((ViewOfWallBoard.IsIncludeNonCallCenterCalls) && !(ViewOfWallBoard.IsIncludeCallCenterCalls))" +
                                        "foreach (string AgentLoginId in BwUserAgentsHashSet)", ex); //Logging
                                }
                            }
                          
                        }
                        #endregion


                        #region UserStats
                        // Populate Agent stats
                        if (WallBoardApp.Instance.GetDisplayTemplateByID(ViewOfWallBoard.DisplayTemplateID).DisplayUserStats.AgentDisplayOption != (int)SummaryStats.QueueDisplayOptions.Donotshow && WallBoardApp.Instance.GetDisplayTemplateByID(ViewOfWallBoard.DisplayTemplateID).DisplayUserStats.IncludedColumnsList.Count > 0)
                        {
                            // With an empty sort key the list keeps the order the stages added
                            // snapshots: user-group agents first, then merged queue agents, then
                            // hash-set agents, whose order follows the set's enumeration.
                            string SelectedAgentBasedOnValue = objDisplayTemplate.DisplayUserStats.AgentBasedOnSelectedValue;

                            if (!string.IsNullOrEmpty(SelectedAgentBasedOnValue))
                            {
                                // Sorting also needs a selected wall board view;
                                // SortDirectionAgent supplies the direction.
                                if (WallBoardApp.Instance.SelectedWallBoardView != null)
                                {
                                    SortingbasedonAgentBasedOnValue(SelectedAgentBasedOnValue, objDisplayTemplate, SortDirectionAgent);
                                }
                            }

                            // Every snapshot becomes one row. An agent without a subscription
                            // still gets a row carrying only name and login, and its figures are
                            // left out of the total accumulator.
                            foreach (BWUser objIncludedUser in TempIncludedUserAgentList)
                            {
                                try
                                {

                                    // The row is built from name and login, so even a row whose
                                    // stat columns stay empty still identifies the agent.
                                    WallBoardViewUserRow row = new WallBoardViewUserRow(objIncludedUser.Name, objIncludedUser.LoginID);
                                    row.Name = objIncludedUser.Name;
                                    // GetUserSubscriptionState gates every statistic column; when
                                    // it returns false, nothing inside this block runs for the
                                    // agent.
                                    if (GetUserSubscriptionState(objIncludedUser.LoginID))
                                    {
                                        row.InboundAnsweredCalls = objIncludedUser.InboundAnsweredCalls.ToString();
                                        row.InboundandOutboundTotalCalls = objIncludedUser.InboundandOutboundTotalCalls.ToString();
                                        row.InboundTotalCalls = objIncludedUser.InboundTotalCalls.ToString();
                                        row.BouncedCalls = objIncludedUser.BouncedCalls.ToString();
                                        row.OutboundTotalCalls = objIncludedUser.OutboundTotalCalls.ToString();
                                        // OutboundACDCalls and TotalACDCalls take the outbound and
                                        // overall call counts; both are assigned again further
                                        // down with the same values.
                                        row.OutboundACDCalls = objIncludedUser.OutboundTotalCalls.ToString();
                                        row.TotalACDCalls = objIncludedUser.InboundandOutboundTotalCalls.ToString();

                                        row.OutboundInternalCalls = objIncludedUser.OutboundInternalCalls.ToString();
                                        row.OutboundExternalCalls = objIncludedUser.OutboundExternalCalls.ToString();
                                        row.TransferredCalls = objIncludedUser.TransferredCalls.ToString();

                                        // For merged agents this is Joined, NotJoined or a count
                                        // such as "2/3"; for the other stages it is the raw count
                                        // text or whatever the snapshot was given.
                                        row.JoinedState = objIncludedUser.JoinedState;

                                        #region Media Streams
                                        row.WebChatAnswered = objIncludedUser.WebChatAnswered.ToString();
                                        // Media average answer time is total answer seconds
                                        // divided by answered count; for example, 300 seconds over
                                        // 4 chats gives 75 seconds. With no answers, the total
                                        // seconds are shown instead of dividing by zero.
                                        TimeSpan WebChatAverageAnswer;
                                        if (objIncludedUser.WebChatAnswered > 0)
                                        {
                                            WebChatAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.WebChatsTotalAnswerDurationInSeconds / objIncludedUser.WebChatAnswered);
                                        }
                                        else
                                        {
                                            WebChatAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.WebChatsTotalAnswerDurationInSeconds);
                                        }
                                        // StringFormatter receives the same TimeSpan it is used to
                                        // format, so it chooses the format string from the value
                                        // itself.
                                        row.WebChatAverageAnswer = WebChatAverageAnswer.ToString(StringFormatter(WebChatAverageAnswer));

                                        // Callback, email, Twitter and SMS averages follow the web
                                        // chat rule: total seconds over answered count, or the
                                        // total itself when nothing was answered.
                                        row.CallbackAnswered = objIncludedUser.CallbackAnswered.ToString();
                                        TimeSpan CallbackAverageAnswer;
                                        if (objIncludedUser.CallbackAnswered > 0)
                                        {
                                            CallbackAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.CallbackTotalAnswerDurationInSeconds / objIncludedUser.CallbackAnswered);
                                        }
                                        else
                                        {
                                            CallbackAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.CallbackTotalAnswerDurationInSeconds);
                                        }
                                        row.CallbackAverageAnswer = CallbackAverageAnswer.ToString(StringFormatter(CallbackAverageAnswer));

                                        row.EmailAnswered = objIncludedUser.EmailAnswered.ToString();
                                        TimeSpan EmailAverageAnswer;
                                        if (objIncludedUser.EmailAnswered > 0)
                                        {
                                            EmailAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.EmailTotalAnswerDurationInSeconds / objIncludedUser.EmailAnswered);
                                        }
                                        else
                                        {
                                            EmailAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.EmailTotalAnswerDurationInSeconds);
                                        }
                                        row.EmailAverageAnswer = EmailAverageAnswer.ToString(StringFormatter(EmailAverageAnswer));

                                        row.TweetsAnswered = objIncludedUser.TweetsAnswered.ToString();
                                        TimeSpan TweetsAverageAnswer;
                                        if (objIncludedUser.TweetsAnswered > 0)
                                        {
                                            TweetsAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.TwitterTotalAnswerDurationInSeconds / objIncludedUser.TweetsAnswered);
                                        }
                                        else
                                        {
                                            TweetsAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.TwitterTotalAnswerDurationInSeconds);
                                        }
                                        row.TwitterAverageAnswer = TweetsAverageAnswer.ToString(StringFormatter(TweetsAverageAnswer));

                                        row.SMSAnswered = objIncludedUser.SMSAnswered.ToString();
                                        TimeSpan SMSAverageAnswer;
                                        if (objIncludedUser.SMSAnswered > 0)
                                        {
                                            SMSAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.SMSTotalAnswerDurationInSeconds / objIncludedUser.SMSAnswered);
                                        }
                                        else
                                        {
                                            SMSAverageAnswer = TimeSpan.FromSeconds(objIncludedUser.SMSTotalAnswerDurationInSeconds);
                                        }
                                        row.SMSAverageAnswer = SMSAverageAnswer.ToString(StringFormatter(SMSAverageAnswer));
                                        #endregion

                                        // Call durations are stored in milliseconds, hence
                                        // FromMilliseconds; for example, 90000 becomes one minute
                                        // thirty seconds before formatting.
                                        TimeSpan OutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.OutboundTotalCallDuration);
                                        row.OutboundTotalCallDuration = OutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundTotalCallDurationAsTimeSpan));

                                        TimeSpan OutboundInternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.OutboundInternalCallDuration);
                                        row.OutboundInternalCallDuration = OutboundInternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundInternalCallDurationAsTimeSpan));

                                        TimeSpan OutboundExternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.OutboundExternalCallDuration);
                                        row.OutboundExternalCallDuration = OutboundExternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundExternalCallDurationAsTimeSpan));

                                        TimeSpan OutboundAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.OutboundAverageCallDuration);
                                        row.OutboundAverageCallDuration = OutboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(OutboundAverageCallDurationAsTimeSpan));

                                        // Inbound total and average durations use the same
                                        // millisecond conversion as the outbound ones above.
                                        TimeSpan InboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundTotalCallDuration);
                                        row.InboundTotalCallDuration = InboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundTotalCallDurationAsTimeSpan));

                                        TimeSpan InboundAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundAverageCallDuration);
                                        row.InboundAverageCallDuration = InboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(InboundAverageCallDurationAsTimeSpan));

                                        // The overall duration and its average cover both
                                        // directions, as set by whichever stage built the
                                        // snapshot.
                                        TimeSpan InboundandOutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundandOutboundTotalCallDuration);
                                        row.InboundandOutboundTotalCallDuration = InboundandOutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundandOutboundTotalCallDurationAsTimeSpan));
                                        TimeSpan InboundandOutboundAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundandOutboundAverageCallDuration);
                                        row.InboundandOutboundAverageCallDuration = InboundandOutboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(InboundandOutboundAverageCallDurationAsTimeSpan));

                                        row.ACDState = objIncludedUser.ACDState;
                                        // With an empty ACD state the start time and duration
                                        // columns are blanked instead of formatting
                                        // ACDStateStartTime.
                                        if (row.ACDState != string.Empty)
                                        {
                                            // The start time is shown as the short date followed
                                            // by the long time, both in the current culture's
                                            // formats.
                                            row.ACDStateStartTime = objIncludedUser.ACDStateStartTime.ToShortDateString() + " " + objIncludedUser.ACDStateStartTime.ToLongTimeString();
                                            row.ACDStateDuration = objIncludedUser.ACDStateDuration.ToString(StringFormatter(objIncludedUser.ACDStateDuration));
                                        }
                                        else
                                        {
                                            row.ACDStateStartTime = string.Empty;
                                            row.ACDStateDuration = string.Empty;
                                        }


                                        long OutboundIdleDuration = 0;
                                        OutboundIdleDuration = GetOutboundIdleDuration(objIncludedUser.LoginID);
                                        // GetOutboundIdleDuration and GetInboundIdleDuration
                                        // return ticks, hence FromTicks here rather than the
                                        // millisecond conversion used for call durations.
                                        TimeSpan OutboundIdleDurationAsTimeSpan = TimeSpan.FromTicks(OutboundIdleDuration);
                                        row.OutboundIdleDuration = OutboundIdleDurationAsTimeSpan.ToString(StringFormatter(OutboundIdleDurationAsTimeSpan));

                                        long InboundIdleDuration = 0;
                                        InboundIdleDuration = GetInboundIdleDuration(objIncludedUser.LoginID);
                                        TimeSpan InboundIdleDurationAsTimeSpan = TimeSpan.FromTicks(InboundIdleDuration);
                                        row.InboundIdleDuration = InboundIdleDurationAsTimeSpan.ToString(StringFormatter(InboundIdleDurationAsTimeSpan));

                                        row.HookState = objIncludedUser.HookState;
                                        // The hook duration is formatted for every row; it was
                                        // only measured for agents whose hook state was "Call", so
                                        // other rows show the value the snapshot started with.
                                        row.HookStateDuration = objIncludedUser.HookStateDuration.ToString(StringFormatter(objIncludedUser.HookStateDuration));


                                        // The combined ACD and hook text is set only in the
                                        // merged-agent stage; snapshots from the other stages show
                                        // whatever the new BWUser started with.
                                        row.ACDAndHookState = objIncludedUser.ACDAndHookState;

                                        // Percentages are recomputed from the snapshot's counts
                                        // whenever inbound calls exist; with none, the percentages
                                        // copied by the building stage are shown. Example: 7
                                        // answered of 9 inbound is 77.8, shown as "78 %".
                                        if (objIncludedUser.InboundTotalCalls > 0)
                                        {
                                            objIncludedUser.AnsweredCallsPercentage = Math.Round((double)objIncludedUser.InboundAnsweredCalls / (double)objIncludedUser.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                            objIncludedUser.BouncedCallsPercentage = Math.Round((double)objIncludedUser.BouncedCalls / (double)objIncludedUser.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        }
                                        row.AnsweredCallsPercentage = new StringBuilder().Append(objIncludedUser.AnsweredCallsPercentage).Append(" %").ToString();
                                        row.BouncedCallsPercentage = new StringBuilder().Append(objIncludedUser.BouncedCallsPercentage).Append(" %").ToString();

                                        // Duration split of both directions: 120000 ms outbound
                                        // out of 480000 ms in total gives 25 % outbound, and
                                        // inbound gets its own share of the same total.
                                        if(objIncludedUser.InboundandOutboundTotalCallDuration > 0)
                                        {
                                            objIncludedUser.OutboundCallDurationPercentage = Math.Round((double)objIncludedUser.OutboundTotalCallDuration / (double)objIncludedUser.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero);
                                            objIncludedUser.InboundCallDurationPercentage = Math.Round((double)objIncludedUser.InboundTotalCallDuration / (double)objIncludedUser.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero);
                                        }
                                        row.OutboundCallDurationPercentage = new StringBuilder().Append(objIncludedUser.OutboundCallDurationPercentage).Append(" %").ToString();
                                        row.InboundCallDurationPercentage = new StringBuilder().Append(objIncludedUser.InboundCallDurationPercentage).Append(" %").ToString();

                                        // The inbound ACD average shows the same
                                        // InboundAverageCallDuration value as the inbound average
                                        // column above.
                                        TimeSpan InboundACDAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundAverageCallDuration);
                                        row.InboundACDAverageCallDuration = InboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(InboundACDAverageCallDurationAsTimeSpan));

                                        row.OutboundACDCalls = objIncludedUser.OutboundTotalCalls.ToString();
                                        row.TotalACDCalls = objIncludedUser.InboundandOutboundTotalCalls.ToString();
                                        // Total ACD duration and its average come from the overall
                                        // figures, in milliseconds like the other call durations.
                                        TimeSpan TotalACDCallDuration = TimeSpan.FromMilliseconds(objIncludedUser.InboundandOutboundTotalCallDuration);
                                        row.TotalACDCallDuration = TotalACDCallDuration.ToString(StringFormatter(TotalACDCallDuration));
                                        TimeSpan TotalACDAverageCallDuration = TimeSpan.FromMilliseconds(objIncludedUser.InboundandOutboundAverageCallDuration);
                                        row.TotalACDAverageCallDuration = TotalACDAverageCallDuration.ToString(StringFormatter(TotalACDAverageCallDuration));

                                        row.WebChatAnswered = objIncludedUser.WebChatAnswered.ToString();
                                        TimeSpan WebChatAverageAnswer2;
                                        if (objIncludedUser.WebChatAnswered > 0)
                                        {
                                            WebChatAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.WebChatsTotalAnswerDurationInSeconds / objIncludedUser.WebChatAnswered);
                                        }
                                        else
                                        {
                                            WebChatAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.WebChatsTotalAnswerDurationInSeconds);
                                        }
                                        row.WebChatAverageAnswer = WebChatAverageAnswer2.ToString(StringFormatter(WebChatAverageAnswer2));

                                        row.CallbackAnswered = objIncludedUser.CallbackAnswered.ToString();
                                        TimeSpan CallbackAverageAnswer2;
                                        if (objIncludedUser.CallbackAnswered > 0)
                                        {
                                            CallbackAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.CallbackTotalAnswerDurationInSeconds / objIncludedUser.CallbackAnswered);
                                        }
                                        else
                                        {
                                            CallbackAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.CallbackTotalAnswerDurationInSeconds);
                                        }
                                        row.CallbackAverageAnswer = CallbackAverageAnswer2.ToString(StringFormatter(CallbackAverageAnswer2));

                                        row.EmailAnswered = objIncludedUser.EmailAnswered.ToString();
                                        TimeSpan EmailAverageAnswer2;
                                        if (objIncludedUser.EmailAnswered > 0)
                                        {
                                            EmailAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.EmailTotalAnswerDurationInSeconds / objIncludedUser.EmailAnswered);
                                        }
                                        else
                                        {
                                            EmailAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.EmailTotalAnswerDurationInSeconds);
                                        }
                                        row.EmailAverageAnswer = EmailAverageAnswer2.ToString(StringFormatter(EmailAverageAnswer2));

                                        row.TweetsAnswered = objIncludedUser.TweetsAnswered.ToString();
                                        TimeSpan TweetAverageAnswer2;
                                        if (objIncludedUser.TweetsAnswered > 0)
                                        {
                                            TweetAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.TwitterTotalAnswerDurationInSeconds / objIncludedUser.TweetsAnswered);
                                        }
                                        else
                                        {
                                            TweetAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.TwitterTotalAnswerDurationInSeconds);
                                        }
                                        row.TwitterAverageAnswer = TweetAverageAnswer2.ToString(StringFormatter(TweetAverageAnswer2));

                                        row.SMSAnswered = objIncludedUser.SMSAnswered.ToString();
                                        TimeSpan SMSAverageAnswer2;
                                        if (objIncludedUser.SMSAnswered > 0)
                                        {
                                            SMSAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.SMSTotalAnswerDurationInSeconds / objIncludedUser.SMSAnswered);
                                        }
                                        else
                                        {
                                            SMSAverageAnswer2 = TimeSpan.FromSeconds(objIncludedUser.SMSTotalAnswerDurationInSeconds);
                                        }
                                        row.SMSAverageAnswer = SMSAverageAnswer2.ToString(StringFormatter(SMSAverageAnswer2));

                                        // Only subscribed agents reach the total accumulator;
                                        // counts and durations add up directly across agents.
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAnsweredCalls += objIncludedUser.InboundAnsweredCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls += objIncludedUser.InboundandOutboundTotalCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCalls += objIncludedUser.InboundTotalCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.BouncedCalls += objIncludedUser.BouncedCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundTotalCalls += objIncludedUser.OutboundTotalCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration += objIncludedUser.InboundandOutboundTotalCallDuration;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCallDuration += objIncludedUser.InboundTotalCallDuration;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundTotalCallDuration += objIncludedUser.OutboundTotalCallDuration;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundInternalCallDuration += objIncludedUser.OutboundInternalCallDuration;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundExternalCallDuration += objIncludedUser.OutboundExternalCallDuration;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundInternalCalls += objIncludedUser.OutboundInternalCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundExternalCalls += objIncludedUser.OutboundExternalCalls;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TransferredCalls += objIncludedUser.TransferredCalls;

                                        // Averages are totalled differently from counts: only
                                        // agents with a positive average add to the sum and to a
                                        // counter, so the total row shows the mean of agent
                                        // averages. Example: agents at 60000 ms, 120000 ms and 0
                                        // give (60000 + 120000) / 2 = 90000 ms, not 60000.
                                        TimeSpan AverageHandleTimeAvgDurationInboundOutboundasTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundandOutboundAverageCallDuration);
                                        if (AverageHandleTimeAvgDurationInboundOutboundasTimeSpan.TotalSeconds > 0)
                                        {
                                            nonOCACDAgentInboundTotalAvgCounter++;
                                            objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration += objIncludedUser.InboundandOutboundAverageCallDuration;
                                        }
                                        TimeSpan AverageHandleTimeAvgDurationInboundasTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.InboundAverageCallDuration);
                                        if (AverageHandleTimeAvgDurationInboundasTimeSpan.TotalSeconds > 0)
                                        {
                                            nonOCACDAgentInboundAvgCounter++;
                                            objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAverageCallDuration += objIncludedUser.InboundAverageCallDuration;
                                        }
                                        TimeSpan AverageHandleTimeAvgDurationOutboundasTimeSpan = TimeSpan.FromMilliseconds(objIncludedUser.OutboundAverageCallDuration);
                                        if (AverageHandleTimeAvgDurationOutboundasTimeSpan.TotalSeconds > 0)
                                        {
                                            nonOCACDAgentOutboundAvgCounter++;
                                            objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundAverageCallDuration += objIncludedUser.OutboundAverageCallDuration;
                                        }

                                        #region Medial Streams
                                        // Media counts and seconds are summed rather than
                                        // averaged, so the total row divides total seconds by
                                        // total answers and weights each agent by how many items
                                        // it answered.
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatAnswered += objIncludedUser.WebChatAnswered;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatsTotalAnswerDurationInSeconds += objIncludedUser.WebChatsTotalAnswerDurationInSeconds;

                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackAnswered += objIncludedUser.CallbackAnswered;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackTotalAnswerDurationInSeconds += objIncludedUser.CallbackTotalAnswerDurationInSeconds;

                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailAnswered += objIncludedUser.EmailAnswered;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailTotalAnswerDurationInSeconds += objIncludedUser.EmailTotalAnswerDurationInSeconds;

                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TweetsAnswered += objIncludedUser.TweetsAnswered;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TwitterTotalAnswerDurationInSeconds += objIncludedUser.TwitterTotalAnswerDurationInSeconds;

                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSAnswered += objIncludedUser.SMSAnswered;
                                        objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSTotalAnswerDurationInSeconds += objIncludedUser.SMSTotalAnswerDurationInSeconds;
                                        #endregion


                                    }


                                    // Added whether or not the agent is subscribed, so the grid
                                    // lists every snapshot in sorted order.
                                    UserRowList.Add(row);

                                }
                                catch (Exception ex)
                                {
                                    // An error while building one row is logged; that row is not
                                    // added and the loop continues with the next agent.
                                    WallBoardApp.LogException("WallBoardView", "foreach (BWUser objIncludedUser in TempIncludedUserAgentList)", ex);
                                }
                            }
                        }

                        // The agent total row depends only on IsDisplayTotal, not on the
                        // agent-display test above. When no agent rows were built,
                        // TempIncludedUserAgentList can still hold user-group snapshots, and the
                        // total row is then filled from an accumulator nothing was added to.
                        if (ViewOfWallBoard.IsDisplayTotal)
                        {
                            //add total row
                            int totalAgentCount = TempIncludedUserAgentList.Count;
                            WallBoardViewUserRow row = null;
                            // The label comes from the language tag "Wallboard.Total"; the empty
                            // login keeps the total row apart from real agents.
                            row = new WallBoardViewUserRow(WallBoardApp.Instance.GetLanguageTagValue("Wallboard.Total"), string.Empty);

                            // The count covers every snapshot, subscribed or not; when it is zero
                            // the row carries only the label and its stat columns stay unset.
                            if (totalAgentCount > 0)
                            {
                                // Count columns show the plain sums built while the agent rows
                                // were made.
                                row.InboundAnsweredCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAnsweredCalls.ToString();
                                row.InboundandOutboundTotalCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls.ToString();
                                row.InboundTotalCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCalls.ToString();
                                row.BouncedCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.BouncedCalls.ToString();
                                row.OutboundTotalCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundTotalCalls.ToString();
                                
                                row.OutboundInternalCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundInternalCalls.ToString();
                                row.OutboundExternalCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundExternalCalls.ToString();
                                row.TransferredCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TransferredCalls.ToString();

                                // Total durations use the same millisecond conversion as the agent
                                // rows.
                                TimeSpan OutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundTotalCallDuration);
                                row.OutboundTotalCallDuration = OutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundTotalCallDurationAsTimeSpan));

                                TimeSpan OutboundInternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundInternalCallDuration);
                                row.OutboundInternalCallDuration = OutboundInternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundInternalCallDurationAsTimeSpan));

                                TimeSpan OutboundExternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundExternalCallDuration);
                                row.OutboundExternalCallDuration = OutboundExternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundExternalCallDurationAsTimeSpan));

                                TimeSpan InboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCallDuration);
                                row.InboundTotalCallDuration = InboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundTotalCallDurationAsTimeSpan));

                                TimeSpan InboundandOutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration);
                                row.InboundandOutboundTotalCallDuration = InboundandOutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundandOutboundTotalCallDurationAsTimeSpan));

                                // Averages divide the sum of positive agent averages by the number
                                // of such agents; a zero counter means nothing was added to the
                                // sum, so it is formatted as it stands.
                                TimeSpan OutboundAverageCallDuration;
                                if (nonOCACDAgentOutboundAvgCounter > 0)
                                {
                                    OutboundAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundAverageCallDuration / nonOCACDAgentOutboundAvgCounter);
                                }
                                else
                                {
                                    OutboundAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundAverageCallDuration);
                                }
                                row.OutboundAverageCallDuration = OutboundAverageCallDuration.ToString(StringFormatter(OutboundAverageCallDuration));

                                TimeSpan InboundAverageCallDuration;
                                if (nonOCACDAgentInboundAvgCounter > 0)
                                {
                                    InboundAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAverageCallDuration / nonOCACDAgentInboundAvgCounter);
                                }
                                else
                                {
                                    InboundAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAverageCallDuration);
                                }
                                row.InboundAverageCallDuration = InboundAverageCallDuration.ToString(StringFormatter(InboundAverageCallDuration));

                                TimeSpan InboundandOutboundAverageCallDuration;
                                if (nonOCACDAgentInboundTotalAvgCounter > 0)
                                {
                                    InboundandOutboundAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration / nonOCACDAgentInboundTotalAvgCounter);
                                }
                                else
                                {
                                    InboundandOutboundAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration);
                                }
                                row.InboundandOutboundAverageCallDuration = InboundandOutboundAverageCallDuration.ToString(StringFormatter(InboundandOutboundAverageCallDuration));

                                // Total percentages come from the summed counts, not from
                                // averaging the agent percentages: 10 answered out of 40 inbound
                                // across all agents gives 25 %.
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCalls > 0)
                                {
                                    objNonOCAgentCallCenterSummaryCallsAndAvgDuration.AnsweredCallsPercentage = Math.Round((double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAnsweredCalls / (double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                    objNonOCAgentCallCenterSummaryCallsAndAvgDuration.BouncedCallsPercentage = Math.Round((double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.BouncedCalls / (double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                }
                                row.AnsweredCallsPercentage = new StringBuilder().Append(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.AnsweredCallsPercentage).Append(" %").ToString();
                                row.BouncedCallsPercentage = new StringBuilder().Append(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.BouncedCallsPercentage).Append(" %").ToString();

                                // The duration split uses the summed durations, so agents with
                                // more talk time weigh more.
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration > 0)
                                {
                                    objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundCallDurationPercentage = Math.Round((double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundTotalCallDuration / (double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero);
                                    objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundCallDurationPercentage = Math.Round((double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundTotalCallDuration / (double)objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration * 100, 0, MidpointRounding.AwayFromZero);
                                }
                                row.OutboundCallDurationPercentage = new StringBuilder().Append(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundCallDurationPercentage).Append(" %").ToString();
                                row.InboundCallDurationPercentage = new StringBuilder().Append(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundCallDurationPercentage).Append(" %").ToString();

                                // Same figure as the inbound average total above, computed by the
                                // same rule.
                                TimeSpan InboundACDAverageCallDuration;
                                if (nonOCACDAgentInboundAvgCounter > 0)
                                {
                                    InboundACDAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAverageCallDuration / nonOCACDAgentInboundAvgCounter);
                                }
                                else
                                {
                                    InboundACDAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundAverageCallDuration);
                                }
                                row.InboundACDAverageCallDuration = InboundACDAverageCallDuration.ToString(StringFormatter(InboundACDAverageCallDuration));

                                row.OutboundACDCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.OutboundTotalCalls.ToString();
                                row.TotalACDCalls = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls.ToString();
                                // Overall ACD duration is the summed overall duration across
                                // subscribed agents.
                                TimeSpan TotalACDCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration);
                                row.TotalACDCallDuration = TotalACDCallDuration.ToString(StringFormatter(TotalACDCallDuration));
                                // Total ACD average uses the overall-average counter, so it
                                // matches the overall average column.
                                TimeSpan TotalACDAverageCallDuration;
                                if (nonOCACDAgentInboundTotalAvgCounter > 0)
                                {
                                    TotalACDAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration / nonOCACDAgentInboundTotalAvgCounter);
                                }
                                else
                                {
                                    TotalACDAverageCallDuration = TimeSpan.FromMilliseconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration);
                                }
                                row.TotalACDAverageCallDuration = TotalACDAverageCallDuration.ToString(StringFormatter(TotalACDAverageCallDuration));

                                #region Medial Stream total row
                                // Media averages here are weighted by answers: agents with 600 s
                                // over 10 chats and 150 s over 5 chats give 750 / 15 = 50 s.
                                row.WebChatAnswered = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatAnswered.ToString();
                                TimeSpan WebChatAverageAnswer2;
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatAnswered > 0)
                                {
                                    WebChatAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatsTotalAnswerDurationInSeconds / objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatAnswered);
                                }
                                else
                                {
                                    WebChatAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.WebChatsTotalAnswerDurationInSeconds);
                                }
                                row.WebChatAverageAnswer = WebChatAverageAnswer2.ToString(StringFormatter(WebChatAverageAnswer2));

                                // Callback, email, Twitter and SMS totals follow the same weighted
                                // rule.
                                row.CallbackAnswered = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackAnswered.ToString();
                                TimeSpan CallbackAverageAnswer2;
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackAnswered > 0)
                                {
                                    CallbackAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackTotalAnswerDurationInSeconds / objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackAnswered);
                                }
                                else
                                {
                                    CallbackAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.CallbackTotalAnswerDurationInSeconds);
                                }
                                row.CallbackAverageAnswer = CallbackAverageAnswer2.ToString(StringFormatter(CallbackAverageAnswer2));

                                row.EmailAnswered = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailAnswered.ToString();
                                TimeSpan EmailAverageAnswer2;
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailAnswered > 0)
                                {
                                    EmailAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailTotalAnswerDurationInSeconds / objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailAnswered);
                                }
                                else
                                {
                                    EmailAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.EmailTotalAnswerDurationInSeconds);
                                }
                                row.EmailAverageAnswer = EmailAverageAnswer2.ToString(StringFormatter(EmailAverageAnswer2));

                                row.TweetsAnswered = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TweetsAnswered.ToString();
                                TimeSpan TweetAverageAnswer2;
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TweetsAnswered > 0)
                                {
                                    TweetAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TwitterTotalAnswerDurationInSeconds / objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TweetsAnswered);
                                }
                                else
                                {
                                    TweetAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.TwitterTotalAnswerDurationInSeconds);
                                }
                                row.TwitterAverageAnswer = TweetAverageAnswer2.ToString(StringFormatter(TweetAverageAnswer2));

                                row.SMSAnswered = objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSAnswered.ToString();
                                TimeSpan SMSAverageAnswer2;
                                if (objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSAnswered > 0)
                                {
                                    SMSAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSTotalAnswerDurationInSeconds / objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSAnswered);
                                }
                                else
                                {
                                    SMSAverageAnswer2 = TimeSpan.FromSeconds(objNonOCAgentCallCenterSummaryCallsAndAvgDuration.SMSTotalAnswerDurationInSeconds);
                                }
                                row.SMSAverageAnswer = SMSAverageAnswer2.ToString(StringFormatter(SMSAverageAnswer2));
                                #endregion

                            }

                            // Added after all agent rows, whether or not it carries figures.
                            UserRowList.Add(row);

                        }
                        #endregion


                        #region Handle Callcenter
                        //Populate Queue Stats
                        if (objDisplayTemplate.DisplaySummaryStats.QueueDisplayOption != (int)SummaryStats.QueueDisplayOptions.Donotshow && objDisplayTemplate.DisplaySummaryStats.IncludedColumnsList.Count > 0)
                        {
                            // Queue rows are built only when the template shows queues and
                            // includes at least one queue column; the template is looked up once
                            // more by the same ID to read the sort key.
                            DisplayTemplate newDisplayTemplate = null;
                            newDisplayTemplate = WallBoardApp.Instance.GetDisplayTemplateByID(ViewOfWallBoard.DisplayTemplateID);
                            string SelectedQueueBasedOnValue = newDisplayTemplate.DisplaySummaryStats.QueueBasedOnSelectedValue;
                            // An empty sort key keeps the queues in CheckedCallCenterList order,
                            // the order they were stored; otherwise SortDirectionCallcenter
                            // supplies the direction.
                            if (!string.IsNullOrEmpty(SelectedQueueBasedOnValue))
                            {
                                SortingofCallcenterbasedonValue(SelectedQueueBasedOnValue, newDisplayTemplate, SortDirectionCallcenter);
                            }

                            // Each stored queue becomes one summary row while its figures are
                            // added into the total accumulator through the totalrow alias; a
                            // failing queue is logged and adds no row.
                            foreach (CallCenter objCallCenter in TempIncludedCallCenterList)
                            {
                                try
                                {
                                    // The row is built from the queue's name and login ID, so it
                                    // stays identifiable even if formatting fails part-way.
                                    WallBoardViewSummaryRow row = new WallBoardViewSummaryRow(objCallCenter.Name, objCallCenter.LoginId);
                                    row.Name = objCallCenter.Name;
                                    //Queue Stats
                                    
                                    StringBuilder strNoOfAgentsJoined;
                                    // The joined count is capped at the agent count: 7 joined out
                                    // of 5 agents shows "5/5", while 3 out of 5 shows "3/5".
                                    if (objCallCenter.NumberOfAgentsJoined > objCallCenter.NumberOfAgents)
                                    {
                                        strNoOfAgentsJoined = new StringBuilder(objCallCenter.NumberOfAgents.ToString());
                                    }
                                    else
                                    {
                                        strNoOfAgentsJoined = new StringBuilder(objCallCenter.NumberOfAgentsJoined.ToString());
                                    }
                                    strNoOfAgentsJoined.Append("/");
                                    strNoOfAgentsJoined.Append(objCallCenter.NumberOfAgents.ToString());

                                    row.StaffedRatio = strNoOfAgentsJoined.ToString();
                                    // Cumulative service levels are shown per queue only; the
                                    // total row has no cumulative columns.
                                    row.AvgServiceLevel1 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel).Append(" %").ToString();
                                    row.AvgServiceLevel2 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel).Append(" %").ToString();
                                    row.AvgServiceLevel3 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel).Append(" %").ToString();
                                    row.AvgServiceLevel4 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel).Append(" %").ToString();
                                    row.AvgServiceLevel5 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel).Append(" %").ToString();
                                    row.ServiceLevel1 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel).Append(" %").ToString();
                                    // totalrow is another name for
                                    // nonOCCallcenterSummaryCallsAndAvgDuration, so every addition
                                    // made through it builds the queue totals shown in the total
                                    // row.
                                    CallCenter totalrow = null;
                                    totalrow = nonOCCallcenterSummaryCallsAndAvgDuration;
                                    // Calls answered within each service level during the
                                    // interval, and the interval's call total, are summed so the
                                    // total row can compute each level as summed answers over
                                    // summed calls.
                                    totalrow.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel += objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel;
                                    row.ServiceLevel2 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel).Append(" %").ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel += objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel;
                                    row.ServiceLevel3 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel).Append(" %").ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel += objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel;
                                    row.ServiceLevel4 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel).Append(" %").ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel += objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel;
                                    row.ServiceLevel5 = new StringBuilder().Append(objCallCenter.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel).Append(" %").ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel += objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel;
                                    totalrow.objSettingsServiceLevel.TotalCallsInlastIntervel += objCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel;
                                    // Calls answered per service level are shown per queue and
                                    // summed for the total row.
                                    row.CallsAnseweredSL1 = objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel.ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel += objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel;
                                    row.CallsAnseweredSL2 = objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel.ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel += objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel;
                                    row.CallsAnseweredSL3 = objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel.ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel += objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel;
                                    row.CallsAnseweredSL4 = objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel.ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel += objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel;
                                    row.CallsAnseweredSL5 = objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel.ToString();
                                    totalrow.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel += objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel;

                                    //calls
                                    if (objCallCenter.InboundandOutboundTotalCalls > 0)
                                    {
                                        // Inbound and outbound shares of all calls: 30 inbound and
                                        // 10 outbound out of 40 give 75 % and 25 %. With no calls,
                                        // the percentages already on the queue object are shown.
                                        objCallCenter.InboundCallsPercentage = Math.Round((double)objCallCenter.InboundTotalCalls / (double)objCallCenter.InboundandOutboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.OutboundCallsPercentage = Math.Round((double)objCallCenter.OutboundTotalCalls / (double)objCallCenter.InboundandOutboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                    }
                                    row.InboundCallsPercentage = new StringBuilder().Append(objCallCenter.InboundCallsPercentage).Append(" %").ToString();
                                    row.OutboundCallsPercentage = new StringBuilder().Append(objCallCenter.OutboundCallsPercentage).Append(" %").ToString();
                                    if (objCallCenter.InboundTotalCalls > 0)
                                    {
                                        // Each outcome is a share of inbound calls, rounded half
                                        // away from zero; 3 abandoned out of 40 inbound is 7.5 and
                                        // shows as 8 %.
                                        objCallCenter.AnsweredCallsPercentage = Math.Round((double)objCallCenter.InboundAnsweredCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.MissedCallsPercentage = Math.Round((double)objCallCenter.InboundMissedCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.BouncedCallsPercentage = Math.Round((double)objCallCenter.InboundBouncedCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.EscapedCallsPercentage = Math.Round((double)objCallCenter.InboundEscapedCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.TransferredCallsPercentage = Math.Round((double)objCallCenter.InboundTransferredCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.OverflowedCallsPercentage = Math.Round((double)objCallCenter.InboundOverflowedCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        objCallCenter.AbandonedCallsPercentage = Math.Round((double)objCallCenter.InboundAbandonedCalls / (double)objCallCenter.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                    }
                                    row.AnsweredCallsPercentage = new StringBuilder().Append(objCallCenter.AnsweredCallsPercentage).Append(" %").ToString();
                                    row.MissedCallsPercentage = new StringBuilder().Append(objCallCenter.MissedCallsPercentage).Append(" %").ToString();
                                    row.BouncedCallsPercentage = new StringBuilder().Append(objCallCenter.BouncedCallsPercentage).Append(" %").ToString();
                                    row.EscapedCallsPercentage = new StringBuilder().Append(objCallCenter.EscapedCallsPercentage).Append(" %").ToString();
                                    row.TransferredCallsPercentage = new StringBuilder().Append(objCallCenter.TransferredCallsPercentage).Append(" %").ToString();
                                    row.OverflowedCallsPercentage = new StringBuilder().Append(objCallCenter.OverflowedCallsPercentage).Append(" %").ToString();
                                    row.AbandonedCallsPercentage = new StringBuilder().Append(objCallCenter.AbandonedCallsPercentage).Append(" %").ToString();

                                    // Each count column is shown for the queue and added to the
                                    // running total in the same step, so the total always matches
                                    // the rows built so far.
                                    row.InboundAbandonedCalls = objCallCenter.InboundAbandonedCalls.ToString();
                                    totalrow.InboundAbandonedCalls += objCallCenter.InboundAbandonedCalls;
                                    row.InboundTransferredCalls = objCallCenter.InboundTransferredCalls.ToString();
                                    totalrow.InboundTransferredCalls += objCallCenter.InboundTransferredCalls;
                                    row.InboundAnsweredCalls = objCallCenter.InboundAnsweredCalls.ToString();
                                    totalrow.InboundAnsweredCalls += objCallCenter.InboundAnsweredCalls;
                                    row.InboundandOutboundTotalCalls = objCallCenter.InboundandOutboundTotalCalls.ToString();
                                    totalrow.InboundandOutboundTotalCalls += objCallCenter.InboundandOutboundTotalCalls;
                                    row.InboundTotalCalls = objCallCenter.InboundTotalCalls.ToString();
                                    totalrow.InboundTotalCalls += objCallCenter.InboundTotalCalls;
                                    row.InboundMissedCalls = objCallCenter.InboundMissedCalls.ToString();
                                    totalrow.InboundMissedCalls += objCallCenter.InboundMissedCalls;
                                    row.InboundQueuedCalls = objCallCenter.InboundQueuedCalls.ToString();
                                    totalrow.InboundQueuedCalls += objCallCenter.InboundQueuedCalls;

                                    // Live figures such as active ACD calls, available agents,
                                    // agents awaiting a call and the queue status are shown per
                                    // queue but never added to the total row.
                                    row.ActiveACDInboundCalls = objCallCenter.ActiveACDInboundCalls.ToString();
                                    row.OutboundTotalCalls = objCallCenter.OutboundTotalCalls.ToString();
                                    totalrow.OutboundTotalCalls += objCallCenter.OutboundTotalCalls;
                                    row.InboundOverflowedCalls = objCallCenter.InboundOverflowedCalls.ToString();
                                    totalrow.InboundOverflowedCalls += objCallCenter.InboundOverflowedCalls;
                                    // Overflow size and overflow time counts are summed like the
                                    // other counts.
                                    row.InboundOverflowedCallsSize = objCallCenter.InboundOverflowedCallsSize.ToString();
                                    totalrow.InboundOverflowedCallsSize += objCallCenter.InboundOverflowedCallsSize;
                                    row.InboundOverflowedCallsTime = objCallCenter.InboundOverflowedCallsTime.ToString();
                                    totalrow.InboundOverflowedCallsTime += objCallCenter.InboundOverflowedCallsTime;
                                    row.InboundStrandedCalls = objCallCenter.InboundStrandedCalls.ToString();
                                    totalrow.InboundStrandedCalls += objCallCenter.InboundStrandedCalls;
                                    row.InboundEscapedCalls = objCallCenter.InboundEscapedCalls.ToString();
                                    totalrow.InboundEscapedCalls += objCallCenter.InboundEscapedCalls;
                                    row.InboundBouncedCalls = objCallCenter.InboundBouncedCalls.ToString();
                                    totalrow.InboundBouncedCalls += objCallCenter.InboundBouncedCalls;
                                    row.AgentsAvailable = objCallCenter.AgentsAvailable.ToString();

                                    row.AgentsAwaitingCall = objCallCenter.AgentsAwaitingCall.ToString();
                                    row.CallcenterStatus = objCallCenter.Status.ToString();

                                    // Durations are in milliseconds; the totals keep the raw sums
                                    // and convert them only when the total row is built.
                                    TimeSpan OutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.OutboundTotalCallDuration);
                                    row.OutboundTotalCallDuration = OutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundTotalCallDurationAsTimeSpan));
                                    totalrow.OutboundTotalCallDuration += objCallCenter.OutboundTotalCallDuration;

                                    TimeSpan OutboundInternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.OutboundInternalCallDuration);
                                    row.OutboundInternalCallDuration = OutboundInternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundInternalCallDurationAsTimeSpan));
                                    totalrow.OutboundInternalCallDuration += objCallCenter.OutboundInternalCallDuration;

                                    TimeSpan OutboundExternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.OutboundExternalCallDuration);
                                    row.OutboundExternalCallDuration = OutboundExternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundExternalCallDurationAsTimeSpan));
                                    totalrow.OutboundExternalCallDuration += objCallCenter.OutboundExternalCallDuration;

                                    // The longest inbound wait is fetched through
                                    // GetLongestWaitTime for this row rather than read from the
                                    // stored queue object, and it is not totalled.
                                    TimeSpan InboundLongestWaitTimeAsTimeSpan = GetLongestWaitTime(objCallCenter.LoginId);
                                    row.InboundLongestWaitTime = InboundLongestWaitTimeAsTimeSpan.ToString(StringFormatter(InboundLongestWaitTimeAsTimeSpan));

                                    // Average handle time, average wait and average speed of
                                    // answer are per-queue figures and are not carried into the
                                    // total row.
                                    TimeSpan AverageHandleTimeAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.AverageHandleTime);
                                    row.AverageHandleTime = AverageHandleTimeAsTimeSpan.ToString(StringFormatter(AverageHandleTimeAsTimeSpan));

                                    TimeSpan InboundAverageWaitTimeAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.InboundAverageWaitTime);
                                    row.InboundAverageWaitTime = InboundAverageWaitTimeAsTimeSpan.ToString(StringFormatter(InboundAverageWaitTimeAsTimeSpan));

                                    TimeSpan AverageSpeedofAnswerAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.AverageSpeedofAnswer);
                                    row.AverageSpeedofAnswer = AverageSpeedofAnswerAsTimeSpan.ToString(StringFormatter(AverageSpeedofAnswerAsTimeSpan));

                                    TimeSpan InboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.InboundTotalCallDuration);
                                    row.InboundTotalCallDuration = InboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundTotalCallDurationAsTimeSpan));
                                    totalrow.InboundTotalCallDuration += objCallCenter.InboundTotalCallDuration;

                                    TimeSpan InboundandOutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.InboundandOutboundTotalCallDuration);
                                    row.InboundandOutboundTotalCallDuration = InboundandOutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundandOutboundTotalCallDurationAsTimeSpan));
                                    totalrow.InboundandOutboundTotalCallDuration += objCallCenter.InboundandOutboundTotalCallDuration;

                                    TimeSpan InboundAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.InboundAverageCallDuration);
                                    row.InboundAverageCallDuration = InboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(InboundAverageCallDurationAsTimeSpan));

                                    TimeSpan OutboundAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.OutboundAverageCallDuration);
                                    row.OutboundAverageCallDuration = OutboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(OutboundAverageCallDurationAsTimeSpan));

                                    TimeSpan InboundandOutboundAverageCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.InboundandOutboundAverageCallDuration);
                                    row.InboundandOutboundAverageCallDuration = InboundandOutboundAverageCallDurationAsTimeSpan.ToString(StringFormatter(InboundandOutboundAverageCallDurationAsTimeSpan));

                                    TimeSpan AverageAbandonedTimeAsTimeSpan = TimeSpan.FromMilliseconds(objCallCenter.AverageAbandonedTime);
                                    row.AverageAbandonedTime = AverageAbandonedTimeAsTimeSpan.ToString(StringFormatter(AverageAbandonedTimeAsTimeSpan));

                                    // Queue averages feed the total the same way agent averages
                                    // do: only queues with a positive average are summed and
                                    // counted, so two queues at 40000 ms and 0 give a total of
                                    // 40000 ms.
                                    if (TimeSpan.FromMilliseconds(objCallCenter.InboundAverageCallDuration).TotalSeconds > 0)
                                    {
                                        nonOCACDCallCenterInboundAvgCallDurationCounter++;
                                        totalrow.InboundAverageCallDuration += objCallCenter.InboundAverageCallDuration;
                                    }
                                    if (TimeSpan.FromMilliseconds(objCallCenter.OutboundAverageCallDuration).TotalSeconds > 0)
                                    {
                                        nonOCACDCallCenterOutboundAvgCallDurationCounter++;
                                        totalrow.OutboundAverageCallDuration += objCallCenter.OutboundAverageCallDuration;
                                    }
                                    if (TimeSpan.FromMilliseconds(objCallCenter.InboundandOutboundAverageCallDuration).TotalSeconds > 0)
                                    {
                                        nonOCACDCallCenterTotalAvgCallDurationCounter++;
                                        totalrow.InboundandOutboundAverageCallDuration += objCallCenter.InboundandOutboundAverageCallDuration;
                                    }
                                    // Average abandoned time is totalled by the same positive-only
                                    // rule, using its own counter.
                                    if (TimeSpan.FromMilliseconds(objCallCenter.AverageAbandonedTime).TotalSeconds > 0)
                                    {
                                        nonOCACDCallCenterAvgCallDurationCounter++;
                                        totalrow.AverageAbandonedTime += objCallCenter.AverageAbandonedTime;
                                    }

                                    #region MediaStream
                                    //WebChat
                                    row.WebChatQueued = objCallCenter.WebChatsQueued.ToString();
                                    // Media queued, live and received counts add into the totals;
                                    // longest waits are shown per queue and never totalled.
                                    totalrow.WebChatsQueued += objCallCenter.WebChatsQueued;

                                    row.WebChatLiveNow = objCallCenter.WebChatsLiveNow.ToString();
                                    totalrow.WebChatsLiveNow += objCallCenter.WebChatsLiveNow;

                                    // The longest waits are already TimeSpans on the queue object,
                                    // so no unit conversion is needed.
                                    TimeSpan WebChatLongestWaitTimeAsTimeSpan = objCallCenter.WebChatLongestWaitTime;
                                    row.WebChatLongestWait = WebChatLongestWaitTimeAsTimeSpan.ToString(StringFormatter(WebChatLongestWaitTimeAsTimeSpan));

                                    row.WebChatReceived = objCallCenter.WebChatsReceived.ToString();
                                    totalrow.WebChatsReceived += objCallCenter.WebChatsReceived;

                                    row.WebChatAnswered = objCallCenter.WebChatsAnswered.ToString();
                                    totalrow.WebChatsAnswered += objCallCenter.WebChatsAnswered;

                                    row.WebChatMissed = objCallCenter.WebChatsMissed.ToString();
                                    totalrow.WebChatsMissed += objCallCenter.WebChatsMissed;

                                    row.WebChatUnstaffed = objCallCenter.WebChatsUnstaffed.ToString();
                                    totalrow.WebChatsUnstaffed += objCallCenter.WebChatsUnstaffed;

                                    // Per-queue media averages are in seconds; the total row
                                    // instead divides the summed answer seconds by the summed
                                    // answered count.
                                    TimeSpan WebChatAverageAnswerAsTimeSpan = TimeSpan.FromSeconds(objCallCenter.WebChatAverageAnswer);
                                    row.WebChatAverageAnswer = WebChatAverageAnswerAsTimeSpan.ToString(StringFormatter(WebChatAverageAnswerAsTimeSpan));
                                    totalrow.WebChatsTotalAnswerDurationInSeconds += objCallCenter.WebChatsTotalAnswerDurationInSeconds;

                                    TimeSpan WebChatAverageMissedAsTimeSpan = TimeSpan.FromSeconds(objCallCenter.WebChatAverageMissed);
                                    row.WebChatAverageMissed = WebChatAverageMissedAsTimeSpan.ToString(StringFormatter(WebChatAverageMissedAsTimeSpan));
                                    // Abandoned chat seconds are summed so the total row can
                                    // average them over missed chats.
                                    totalrow.WebChatsTotalAbandonedDurationInSeconds += objCallCenter.WebChatsTotalAbandonedDurationInSeconds;

                                    //Callback
                                    row.CallbackQueued = objCallCenter.CallbacksQueued.ToString();
                                    totalrow.CallbacksQueued += objCallCenter.CallbacksQueued;

                                    row.CallbackLiveNow = objCallCenter.CallbacksLiveNow.ToString();
                                    totalrow.CallbacksLiveNow += objCallCenter.CallbacksLiveNow;

                                    TimeSpan CallbackLongestWaitTimeAsTimeSpan = objCallCenter.CallbackLongestWaitTime;
                                    row.CallbackLongestWait = CallbackLongestWaitTimeAsTimeSpan.ToString(StringFormatter(CallbackLongestWaitTimeAsTimeSpan));

                                    row.CallbackReceived = objCallCenter.CallbacksReceived.ToString();
                                    totalrow.CallbacksReceived += objCallCenter.CallbacksReceived;

                                    // The shown Answered count includes supervisor-closed
                                    // callbacks: 8 answered plus 2 closed shows 10. The total
                                    // keeps the two apart and adds them only when the total row is
                                    // built, so the total average divides by answered callbacks
                                    // alone.
                                    row.CallbackAnswered = (objCallCenter.CallbacksAnswered + objCallCenter.CallbackClosedBySupervisor).ToString();
                                    totalrow.CallbacksAnswered += objCallCenter.CallbacksAnswered;

                                    row.CallbackUnAnswered = objCallCenter.CallbackUnAnswered.ToString();
                                    totalrow.CallbackUnAnswered += objCallCenter.CallbackUnAnswered;

                                    row.CallbackClosedBySupervisor = objCallCenter.CallbackClosedBySupervisor.ToString();
                                    totalrow.CallbackClosedBySupervisor += objCallCenter.CallbackClosedBySupervisor;

                                    TimeSpan CallbackAverageAnswerAsTimeSpan = TimeSpan.FromSeconds(objCallCenter.CallbackAverageAnswer);
                                    row.CallbackAverageAnswer = CallbackAverageAnswerAsTimeSpan.ToString(StringFormatter(CallbackAverageAnswerAsTimeSpan));
                                    totalrow.CallbackTotalAnswerDurationInSeconds += objCallCenter.CallbackTotalAnswerDurationInSeconds;

                                    //Email
                                    row.EmailQueued = objCallCenter.EmailsQueued.ToString();
                                    totalrow.EmailsQueued += objCallCenter.EmailsQueued;

                                    row.EmailRouting = objCallCenter.EmailRouting.ToString();
                                    totalrow.EmailRouting += objCallCenter.EmailRouting;

                                    row.EmailLiveNow = objCallCenter.EmailsLiveNow.ToString();
                                    totalrow.EmailsLiveNow += objCallCenter.EmailsLiveNow;

                                    TimeSpan EmailLongestWaitTimeAsTimeSpan = objCallCenter.EmailLongestWaitTime;
                                    row.EmailLongestWait = EmailLongestWaitTimeAsTimeSpan.ToString(StringFormatter(EmailLongestWaitTimeAsTimeSpan));

                                    row.EmailReceived = objCallCenter.EmailsReceived.ToString();
                                    totalrow.EmailsReceived += objCallCenter.EmailsReceived;

                                    // Same rule as callbacks: supervisor-closed emails are part of
                                    // the shown answered count but summed separately.
                                    row.EmailAnswered = (objCallCenter.EmailsAnswered + objCallCenter.EmailClosedBySupervisor).ToString();
                                    totalrow.EmailsAnswered += objCallCenter.EmailsAnswered;

                                    row.EmailUnAnswered = objCallCenter.EmailUnanswered.ToString();
                                    totalrow.EmailUnanswered += objCallCenter.EmailUnanswered;

                                    row.EmailClosedBySupervisor = objCallCenter.EmailClosedBySupervisor.ToString();
                                    totalrow.EmailClosedBySupervisor += objCallCenter.EmailClosedBySupervisor;

                                    TimeSpan EmailAverageAnswerAsTimeSpan = TimeSpan.FromSeconds(objCallCenter.EmailsAverageAnswer);
                                    row.EmailAverageAnswer = EmailAverageAnswerAsTimeSpan.ToString(StringFormatter(EmailAverageAnswerAsTimeSpan));
                                    totalrow.EmailTotalAnswerDurationInSeconds += objCallCenter.EmailTotalAnswerDurationInSeconds;

                                    //Tweet
                                    row.TweetQueued = objCallCenter.TweetsQueued.ToString();
                                    totalrow.TweetsQueued += objCallCenter.TweetsQueued;

                                    row.TweetRouting = objCallCenter.TwitterRouting.ToString();
                                    totalrow.TwitterRouting += objCallCenter.TwitterRouting;

                                    row.TweetLiveNow = objCallCenter.TweetsLiveNow.ToString();
                                    totalrow.TweetsLiveNow += objCallCenter.TweetsLiveNow;

                                    TimeSpan TweetLongestWaitTimeAsTimeSpan = objCallCenter.TwitterLongestWaitTime;
                                    row.TweetLongestWait = TweetLongestWaitTimeAsTimeSpan.ToString(StringFormatter(TweetLongestWaitTimeAsTimeSpan));

                                    row.TweetReceived = objCallCenter.TweetsReceived.ToString();
                                    totalrow.TweetsReceived += objCallCenter.TweetsReceived;

                                    // Same rule for tweets: supervisor-closed tweets are added
                                    // only for display.
                                    row.TweetAnswered = (objCallCenter.TweetsAnswered + objCallCenter.TweetClosedBySupervisor).ToString();
                                    totalrow.TweetsAnswered += objCallCenter.TweetsAnswered;

                                    row.TweetUnAnswered = objCallCenter.TwitterUnanswered.ToString();
                                    totalrow.TwitterUnanswered += objCallCenter.TwitterUnanswered;

                                    row.TweetClosedBySupervisor = objCallCenter.TweetClosedBySupervisor.ToString();
                                    totalrow.TweetClosedBySupervisor += objCallCenter.TweetClosedBySupervisor;

                                    TimeSpan TweetAverageAnswerAsTimeSpan = TimeSpan.FromSeconds(objCallCenter.TwitterAverageAnswer);
                                    row.TweetAverageAnswer = TweetAverageAnswerAsTimeSpan.ToString(StringFormatter(TweetAverageAnswerAsTimeSpan));
                                    totalrow.TweetsTotalAnswerDurationInSeconds += objCallCenter.TweetsTotalAnswerDurationInSeconds;

                                    //SMS
                                    row.SMSQueued = objCallCenter.SMSQueued.ToString();
                                    totalrow.SMSQueued += objCallCenter.SMSQueued;

                                    row.SMSRouting = objCallCenter.SMSRouting.ToString();
                                    totalrow.SMSRouting += objCallCenter.SMSRouting;

                                    row.SMSLiveNow = objCallCenter.SMSLiveNow.ToString();
                                    totalrow.SMSLiveNow += objCallCenter.SMSLiveNow;

                                    TimeSpan SMSLongestWaitTimeAsTimeSpan = objCallCenter.SMSLongestWaitTime;
                                    row.SMSLongestWait = SMSLongestWaitTimeAsTimeSpan.ToString(StringFormatter(SMSLongestWaitTimeAsTimeSpan));

                                    row.SMSReceived = objCallCenter.SMSReceived.ToString();
                                    totalrow.SMSReceived += objCallCenter.SMSReceived;

                                    // Same rule for SMS: supervisor-closed messages are added only
                                    // for display.
                                    row.SMSAnswered = (objCallCenter.SMSAnswered + objCallCenter.SMSClosedBySupervisor).ToString();
                                    totalrow.SMSAnswered += objCallCenter.SMSAnswered;

                                    row.SMSUnAnswered = objCallCenter.SMSUnAnswered.ToString();
                                    totalrow.SMSUnAnswered += objCallCenter.SMSUnAnswered;

                                    row.SMSClosedBySupervisor = objCallCenter.SMSClosedBySupervisor.ToString();
                                    totalrow.SMSClosedBySupervisor += objCallCenter.SMSClosedBySupervisor;

                                    TimeSpan SMSAverageAnswerAsTimeSpan = TimeSpan.FromSeconds(objCallCenter.SMSAverageAnswer);
                                    row.SMSAverageAnswer = SMSAverageAnswerAsTimeSpan.ToString(StringFormatter(SMSAverageAnswerAsTimeSpan));
                                    totalrow.SMSTotalAnswerDurationInSeconds += objCallCenter.SMSTotalAnswerDurationInSeconds;

                                    //Total Conversations
                                    row.TotalConversationsQueued = objCallCenter.TotalConversationsQueued.ToString();
                                    // Queued conversations are summed across queues.
                                    totalrow.TotalConversationsQueued += objCallCenter.TotalConversationsQueued;
                                    #endregion

                                    // DisplayHyphen adjusts the row according to the queue's
                                    // CallcenterType just before it is added.
                                    DisplayHyphen(row, objCallCenter.CallcenterType);
                                    SummaryRowList.Add(row);
                                }
                                catch (Exception ex)
                                {
                                    // An error on one queue is logged; that row is not added,
                                    // though any figures already added to the total stay there.
                                    WallBoardApp.LogException("WallBoardView", "PopulateWallBoard-  foreach (CallCenter objCallCenter in TempIncludedCallCenterList)", ex); //Logging
                                }
                            }

                            // Inside the queue-display test, so the queue total row needs both
                            // queue display and IsDisplayTotal.
                            if (ViewOfWallBoard.IsDisplayTotal)
                            { 
                                WallBoardViewSummaryRow rowtotal = new WallBoardViewSummaryRow(WallBoardApp.Instance.GetLanguageTagValue("Wallboard.Total"), string.Empty);
                                // Counted before the total row is added, so it is the number of
                                // queue rows built; with none, the total row carries only its
                                // label.
                                int CallCenterListCount = SummaryRowList.Count;
                                
                                if (CallCenterListCount > 0)
                                {
                                    double ServiceLevel1;
                                    double ServiceLevel2;
                                    double ServiceLevel3;
                                    double ServiceLevel4;
                                    double ServiceLevel5;
                                    // Total service levels are summed interval answers over summed
                                    // interval calls: 45 answered within the first level out of 60
                                    // calls gives 75 %. With no calls in the interval, all five
                                    // levels are 0.
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.TotalCallsInlastIntervel > 0)
                                    {
                                        ServiceLevel1 = (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel / (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.TotalCallsInlastIntervel * 100;
                                        ServiceLevel2 = (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel / (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.TotalCallsInlastIntervel * 100;
                                        ServiceLevel3 = (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel / (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.TotalCallsInlastIntervel * 100;
                                        ServiceLevel4 = (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel / (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.TotalCallsInlastIntervel * 100;
                                        ServiceLevel5 = (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel / (double)nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.TotalCallsInlastIntervel * 100;
                                    }
                                    else
                                    {
                                        ServiceLevel1 = 0;
                                        ServiceLevel2 = 0;
                                        ServiceLevel3 = 0;
                                        ServiceLevel4 = 0;
                                        ServiceLevel5 = 0;                                       
                                    }

                                    // Rounded only at display, half away from zero, so 62.5 shows
                                    // as 63 %.
                                    rowtotal.ServiceLevel1 = new StringBuilder().Append(Math.Round(ServiceLevel1, 0, MidpointRounding.AwayFromZero)).Append(" %").ToString();
                                    rowtotal.ServiceLevel2 = new StringBuilder().Append(Math.Round(ServiceLevel2, 0, MidpointRounding.AwayFromZero)).Append(" %").ToString();
                                    rowtotal.ServiceLevel3 = new StringBuilder().Append(Math.Round(ServiceLevel3, 0, MidpointRounding.AwayFromZero)).Append(" %").ToString();
                                    rowtotal.ServiceLevel4 = new StringBuilder().Append(Math.Round(ServiceLevel4, 0, MidpointRounding.AwayFromZero)).Append(" %").ToString();
                                    rowtotal.ServiceLevel5 = new StringBuilder().Append(Math.Round(ServiceLevel5, 0, MidpointRounding.AwayFromZero)).Append(" %").ToString();
                                    // Calls answered per service level show the plain sums across
                                    // queues.
                                    rowtotal.CallsAnseweredSL1 = nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel.ToString();
                                    rowtotal.CallsAnseweredSL2 = nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel.ToString();
                                    rowtotal.CallsAnseweredSL3 = nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel.ToString();
                                    rowtotal.CallsAnseweredSL4 = nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel.ToString();
                                    rowtotal.CallsAnseweredSL5 = nonOCCallcenterSummaryCallsAndAvgDuration.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel.ToString();
                                    rowtotal.InboundAbandonedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundAbandonedCalls.ToString();
                                    rowtotal.InboundTransferredCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundTransferredCalls.ToString();
                                    rowtotal.InboundAnsweredCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundAnsweredCalls.ToString();
                                    rowtotal.InboundandOutboundTotalCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls.ToString();
                                    rowtotal.InboundTotalCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls.ToString();
                                    rowtotal.InboundMissedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundMissedCalls.ToString();
                                    rowtotal.InboundQueuedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundQueuedCalls.ToString();
                                    rowtotal.OutboundTotalCalls = nonOCCallcenterSummaryCallsAndAvgDuration.OutboundTotalCalls.ToString();
                                    rowtotal.InboundOverflowedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundOverflowedCalls.ToString();
                                    rowtotal.InboundOverflowedCallsSize = nonOCCallcenterSummaryCallsAndAvgDuration.InboundOverflowedCallsSize.ToString();
                                    rowtotal.InboundOverflowedCallsTime = nonOCCallcenterSummaryCallsAndAvgDuration.InboundOverflowedCallsTime.ToString();
                                    rowtotal.InboundBouncedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundBouncedCalls.ToString();
                                    rowtotal.InboundEscapedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundEscapedCalls.ToString();
                                    rowtotal.InboundStrandedCalls = nonOCCallcenterSummaryCallsAndAvgDuration.InboundStrandedCalls.ToString();

                                    // Total durations are converted from the summed milliseconds
                                    // only now.
                                    TimeSpan OutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.OutboundTotalCallDuration);
                                    rowtotal.OutboundTotalCallDuration = OutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundTotalCallDurationAsTimeSpan));

                                    TimeSpan OutboundInternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.OutboundInternalCallDuration);
                                    rowtotal.OutboundInternalCallDuration = OutboundInternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundInternalCallDurationAsTimeSpan));

                                    TimeSpan OutboundExternalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.OutboundExternalCallDuration);
                                    rowtotal.OutboundExternalCallDuration = OutboundExternalCallDurationAsTimeSpan.ToString(StringFormatter(OutboundExternalCallDurationAsTimeSpan));

                                    TimeSpan InboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCallDuration);
                                    rowtotal.InboundTotalCallDuration = InboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundTotalCallDurationAsTimeSpan));

                                    TimeSpan InboundandOutboundTotalCallDurationAsTimeSpan = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCallDuration);
                                    rowtotal.InboundandOutboundTotalCallDuration = InboundandOutboundTotalCallDurationAsTimeSpan.ToString(StringFormatter(InboundandOutboundTotalCallDurationAsTimeSpan));

                                    // Divides summed queue averages by the number of queues whose
                                    // average was positive.
                                    TimeSpan InboundAverageCallDuration;
                                    if (nonOCACDCallCenterInboundAvgCallDurationCounter > 0)
                                    {
                                        InboundAverageCallDuration = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.InboundAverageCallDuration / nonOCACDCallCenterInboundAvgCallDurationCounter);
                                    }
                                    else
                                    {
                                        InboundAverageCallDuration = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.InboundAverageCallDuration);
                                    }
                                    rowtotal.InboundAverageCallDuration = InboundAverageCallDuration.ToString(StringFormatter(InboundAverageCallDuration));

                                    TimeSpan OutboundAverageCallDuration;
                                    if (nonOCACDCallCenterOutboundAvgCallDurationCounter > 0)
                                    {
                                        OutboundAverageCallDuration = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.OutboundAverageCallDuration / nonOCACDCallCenterOutboundAvgCallDurationCounter);
                                    }
                                    else
                                    {
                                        OutboundAverageCallDuration = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.OutboundAverageCallDuration);
                                    }
                                    rowtotal.OutboundAverageCallDuration = OutboundAverageCallDuration.ToString(StringFormatter(OutboundAverageCallDuration));

                                    TimeSpan InboundandOutboundAverageCallDuration;
                                    if (nonOCACDCallCenterTotalAvgCallDurationCounter > 0)
                                    {
                                        InboundandOutboundAverageCallDuration = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration / nonOCACDCallCenterTotalAvgCallDurationCounter);
                                    }
                                    else
                                    {
                                        InboundandOutboundAverageCallDuration = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundAverageCallDuration);
                                    }
                                    rowtotal.InboundandOutboundAverageCallDuration = InboundandOutboundAverageCallDuration.ToString(StringFormatter(InboundandOutboundAverageCallDuration));

                                    // Average abandoned time uses its own counter of queues with a
                                    // positive abandoned average.
                                    TimeSpan AverageAbandonedTime;
                                    if (nonOCACDCallCenterAvgCallDurationCounter > 0)
                                    {
                                        AverageAbandonedTime = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.AverageAbandonedTime / nonOCACDCallCenterAvgCallDurationCounter);
                                    }
                                    else
                                    {
                                        AverageAbandonedTime = TimeSpan.FromMilliseconds(nonOCCallcenterSummaryCallsAndAvgDuration.AverageAbandonedTime);
                                    }
                                    rowtotal.AverageAbandonedTime = AverageAbandonedTime.ToString(StringFormatter(AverageAbandonedTime));

                                    #region MediaStreams
                                    // Weighted by answered chats across queues: 600 s over 10 and
                                    // 150 s over 5 give 50 s.
                                    TimeSpan WebChatAverageAnswer;
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsAnswered > 0)
                                    {
                                        WebChatAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsTotalAnswerDurationInSeconds / nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsAnswered);
                                    }
                                    else
                                    {
                                        WebChatAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsTotalAnswerDurationInSeconds);
                                    }
                                    rowtotal.WebChatAverageAnswer = WebChatAverageAnswer.ToString(StringFormatter(WebChatAverageAnswer));

                                    // The missed-chat average divides the summed abandoned seconds
                                    // by the summed missed chats.
                                    TimeSpan WebChatAverageMissed;
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsMissed > 0)
                                    {
                                        WebChatAverageMissed = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsTotalAbandonedDurationInSeconds / nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsMissed);
                                    }
                                    else
                                    {
                                        WebChatAverageMissed = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsTotalAbandonedDurationInSeconds);
                                    }
                                    rowtotal.WebChatAverageMissed = WebChatAverageMissed.ToString(StringFormatter(WebChatAverageMissed));

                                    TimeSpan CallbackAverageAnswer;
                                    // Divides by answered callbacks only; supervisor-closed
                                    // callbacks are not in the divisor.
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.CallbacksAnswered > 0)
                                    {
                                        CallbackAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.CallbackTotalAnswerDurationInSeconds / nonOCCallcenterSummaryCallsAndAvgDuration.CallbacksAnswered);
                                    }
                                    else
                                    {
                                        CallbackAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.CallbackTotalAnswerDurationInSeconds);
                                    }
                                    rowtotal.CallbackAverageAnswer = CallbackAverageAnswer.ToString(StringFormatter(CallbackAverageAnswer));

                                    TimeSpan EmailAverageAnswer;
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.EmailsAnswered > 0)
                                    {
                                        EmailAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.EmailTotalAnswerDurationInSeconds / nonOCCallcenterSummaryCallsAndAvgDuration.EmailsAnswered);
                                    }
                                    else
                                    {
                                        EmailAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.EmailTotalAnswerDurationInSeconds);
                                    }
                                    rowtotal.EmailAverageAnswer = EmailAverageAnswer.ToString(StringFormatter(EmailAverageAnswer));

                                    TimeSpan TweetAverageAnswer;
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.TweetsAnswered > 0)
                                    {
                                        TweetAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.TweetsTotalAnswerDurationInSeconds / nonOCCallcenterSummaryCallsAndAvgDuration.TweetsAnswered);
                                    }
                                    else
                                    {
                                        TweetAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.TweetsTotalAnswerDurationInSeconds);
                                    }
                                    rowtotal.TweetAverageAnswer = TweetAverageAnswer.ToString(StringFormatter(TweetAverageAnswer));

                                    TimeSpan SMSAverageAnswer;
                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.SMSAnswered > 0)
                                    {
                                        SMSAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.SMSTotalAnswerDurationInSeconds / nonOCCallcenterSummaryCallsAndAvgDuration.SMSAnswered);
                                    }
                                    else
                                    {
                                        SMSAverageAnswer = TimeSpan.FromSeconds(nonOCCallcenterSummaryCallsAndAvgDuration.SMSTotalAnswerDurationInSeconds);
                                    }
                                    rowtotal.SMSAverageAnswer = SMSAverageAnswer.ToString(StringFormatter(SMSAverageAnswer));

                                    // Media count totals are shown as plain sums.
                                    rowtotal.WebChatQueued = nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsQueued.ToString();
                                    rowtotal.WebChatLiveNow = nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsLiveNow.ToString();
                                    rowtotal.WebChatReceived = nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsReceived.ToString();
                                    rowtotal.WebChatAnswered = nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsAnswered.ToString();
                                    rowtotal.WebChatMissed = nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsMissed.ToString();
                                    rowtotal.WebChatUnstaffed = nonOCCallcenterSummaryCallsAndAvgDuration.WebChatsUnstaffed.ToString();

                                    rowtotal.CallbackQueued = nonOCCallcenterSummaryCallsAndAvgDuration.CallbacksQueued.ToString();
                                    rowtotal.CallbackLiveNow = nonOCCallcenterSummaryCallsAndAvgDuration.CallbacksLiveNow.ToString();
                                    rowtotal.CallbackReceived = nonOCCallcenterSummaryCallsAndAvgDuration.CallbacksReceived.ToString();
                                    // Answered totals add supervisor-closed items back in,
                                    // matching the per-queue rows.
                                    rowtotal.CallbackAnswered = (nonOCCallcenterSummaryCallsAndAvgDuration.CallbacksAnswered + nonOCCallcenterSummaryCallsAndAvgDuration.CallbackClosedBySupervisor).ToString();
                                    rowtotal.CallbackUnAnswered = nonOCCallcenterSummaryCallsAndAvgDuration.CallbackUnAnswered.ToString();
                                    rowtotal.CallbackClosedBySupervisor = nonOCCallcenterSummaryCallsAndAvgDuration.CallbackClosedBySupervisor.ToString();

                                    rowtotal.EmailQueued = nonOCCallcenterSummaryCallsAndAvgDuration.EmailsQueued.ToString();
                                    rowtotal.EmailRouting = nonOCCallcenterSummaryCallsAndAvgDuration.EmailRouting.ToString();
                                    rowtotal.EmailLiveNow = nonOCCallcenterSummaryCallsAndAvgDuration.EmailsLiveNow.ToString();
                                    rowtotal.EmailReceived = nonOCCallcenterSummaryCallsAndAvgDuration.EmailsReceived.ToString();
                                    rowtotal.EmailAnswered = (nonOCCallcenterSummaryCallsAndAvgDuration.EmailsAnswered + nonOCCallcenterSummaryCallsAndAvgDuration.EmailClosedBySupervisor).ToString();
                                    rowtotal.EmailUnAnswered = nonOCCallcenterSummaryCallsAndAvgDuration.EmailUnanswered.ToString();
                                    rowtotal.EmailClosedBySupervisor = nonOCCallcenterSummaryCallsAndAvgDuration.EmailClosedBySupervisor.ToString();

                                    rowtotal.TweetQueued = nonOCCallcenterSummaryCallsAndAvgDuration.TweetsQueued.ToString();
                                    rowtotal.TweetRouting = nonOCCallcenterSummaryCallsAndAvgDuration.TwitterRouting.ToString();
                                    rowtotal.TweetLiveNow = nonOCCallcenterSummaryCallsAndAvgDuration.TweetsLiveNow.ToString();
                                    rowtotal.TweetReceived = nonOCCallcenterSummaryCallsAndAvgDuration.TweetsReceived.ToString();
                                    rowtotal.TweetAnswered = (nonOCCallcenterSummaryCallsAndAvgDuration.TweetsAnswered + nonOCCallcenterSummaryCallsAndAvgDuration.TweetClosedBySupervisor).ToString();
                                    rowtotal.TweetUnAnswered = nonOCCallcenterSummaryCallsAndAvgDuration.TwitterUnanswered.ToString();
                                    rowtotal.TweetClosedBySupervisor = nonOCCallcenterSummaryCallsAndAvgDuration.TweetClosedBySupervisor.ToString();

                                    rowtotal.SMSQueued = nonOCCallcenterSummaryCallsAndAvgDuration.SMSQueued.ToString();
                                    rowtotal.SMSRouting = nonOCCallcenterSummaryCallsAndAvgDuration.SMSRouting.ToString();
                                    rowtotal.SMSLiveNow = nonOCCallcenterSummaryCallsAndAvgDuration.SMSLiveNow.ToString();
                                    rowtotal.SMSReceived = nonOCCallcenterSummaryCallsAndAvgDuration.SMSReceived.ToString();
                                    rowtotal.SMSAnswered = (nonOCCallcenterSummaryCallsAndAvgDuration.SMSAnswered + nonOCCallcenterSummaryCallsAndAvgDuration.SMSClosedBySupervisor).ToString();
                                    rowtotal.SMSUnAnswered = nonOCCallcenterSummaryCallsAndAvgDuration.SMSUnAnswered.ToString();
                                    rowtotal.SMSClosedBySupervisor = nonOCCallcenterSummaryCallsAndAvgDuration.SMSClosedBySupervisor.ToString();

                                    rowtotal.TotalConversationsQueued = nonOCCallcenterSummaryCallsAndAvgDuration.TotalConversationsQueued.ToString();
                                    #endregion

                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls > 0)
                                    {
                                        // Total percentages come from summed counts, so busier
                                        // queues weigh more: 30 of 40 inbound answered in one
                                        // queue and 0 of 10 in another give 30 of 50, which is 60
                                        // %.
                                        nonOCCallcenterSummaryCallsAndAvgDuration.InboundCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.OutboundCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.OutboundTotalCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundandOutboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                    }
                                    rowtotal.InboundCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.InboundCallsPercentage).Append(" %").ToString();
                                    rowtotal.OutboundCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.OutboundCallsPercentage).Append(" %").ToString();

                                    if (nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls > 0)
                                    {
                                        // Inbound outcome shares for the total use the summed
                                        // inbound calls as their common divisor.
                                        nonOCCallcenterSummaryCallsAndAvgDuration.AnsweredCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundAnsweredCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.MissedCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundMissedCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.BouncedCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundBouncedCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.EscapedCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundEscapedCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.TransferredCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTransferredCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.OverflowedCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundOverflowedCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                        nonOCCallcenterSummaryCallsAndAvgDuration.AbandonedCallsPercentage = Math.Round((double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundAbandonedCalls / (double)nonOCCallcenterSummaryCallsAndAvgDuration.InboundTotalCalls * 100, 0, MidpointRounding.AwayFromZero);
                                    }
                                    rowtotal.AnsweredCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.AnsweredCallsPercentage).Append(" %").ToString();
                                    rowtotal.MissedCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.MissedCallsPercentage).Append(" %").ToString();
                                    rowtotal.BouncedCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.BouncedCallsPercentage).Append(" %").ToString();
                                    rowtotal.EscapedCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.EscapedCallsPercentage).Append(" %").ToString();
                                    rowtotal.TransferredCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.TransferredCallsPercentage).Append(" %").ToString();
                                    rowtotal.OverflowedCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.OverflowedCallsPercentage).Append(" %").ToString();
                                    rowtotal.AbandonedCallsPercentage = new StringBuilder().Append(nonOCCallcenterSummaryCallsAndAvgDuration.AbandonedCallsPercentage).Append(" %").ToString();
                                }

                                // Added after the queue rows.
                                SummaryRowList.Add(rowtotal);
                            }
                        }
                        #endregion


                    }

                    // Changed only here and only after the rebuild branch has run; a missing
                    // template still reaches this line.
                    Ispopulate = !Ispopulate;
                }
                else
                {
                    //misc updates
                    UpadateQueueandUserAgentList();
                }
            }
            catch (Exception ex)
            {
                // Catches anything the inner handlers did not, such as a failure while building a
                // total row or sorting.
                WallBoardApp.LogException("WallBoardView", "PopulateWallBoard", ex); //Logging
            }
        }

    }
}
