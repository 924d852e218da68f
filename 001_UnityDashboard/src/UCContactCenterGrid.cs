/*
 * Shows one of three contact-centre statistics tables in a DevExpress grid, chosen by the
 * ValueStat string of the given ContactCenterGrid: results per media stream, results per agent, or
 * totals per channel across the checked queues. SetValues drives each refresh. GetDataTable reads
 * the shared WallBoardApp call-centre and user dictionaries into a new DataTable, and as side
 * effects it records rowcount and answeredSum. BindGrid then binds that table, sizes the rows from
 * those fields and sorts by the answered column. Row labels carry encoded suffixes that the
 * custom-draw handlers turn into channel icons or status dots, and the header painter indents the
 * first caption to line up with them.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Dashboard.Properties;
using DevExpress.Utils.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class UCContactCenterGrid : UnityDashboard.UCVisualComponent
    {
        /// <summary>
        /// Configuration for this tile. ValueStat picks which of the three tables is built and how
        /// it is drawn, and CheckedQueueList names the call centres whose figures are read.
        /// </summary>
        public ContactCenterGrid contactCenterGrid;
        /// <summary>
        /// Caption source: the description of the StatisticsEnum member named by ValueStat.
        /// BindGrid later passes it through GetLanguageTagValue.
        /// </summary>
        string ComponentHeader = string.Empty;
        /// <summary>
        /// True only until the first SetValues call; it decides whether binding runs inline or
        /// through Invoke.
        /// </summary>
        bool IsFirstTime;
        /// <summary>
        /// Row count of the last table built by GetDataTable. BindGrid divides the parent height by
        /// this count plus two to size the rows, the header and the caption.
        /// </summary>
        int rowcount = 0;
        /// <summary>
        /// Height available to the tile. Zero, the value left by the default constructor, keeps the
        /// designer's fixed row heights.
        /// </summary>
        int parentHeight = 0;
        /// <summary>
        /// Sum of the answered column from the last GetDataTable call. BindGrid applies a
        /// descending sort only when it is above zero, so an all-zero table keeps the order in
        /// which its rows were added.
        /// </summary>
        int answeredSum = 0;

        /// <summary>
        /// Parameterless delegate that wraps the BindGrid lambda so it can be passed to
        /// Control.Invoke.
        /// </summary>
        private delegate void ToDoDelegate();

        /// <summary>
        /// Builds the designer controls and an empty ContactCenterGrid. A failure is logged instead
        /// of thrown, so the control can still be created.
        /// </summary>
        public UCContactCenterGrid()
        {
            try
            {
                InitializeComponent();
                contactCenterGrid = new ContactCenterGrid();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "UCContactCenterGrid", ex);
            }
        }

        /// <summary>
        /// Main constructor. It chains to the default one, replaces that placeholder configuration
        /// with the given one, and performs the first refresh.
        /// </summary>
        public UCContactCenterGrid(ContactCenterGrid contactcentergrid, int height)
            : this()
        {
            try
            {
                this.contactCenterGrid = contactcentergrid;
                // Set before SetValues so that the first bind runs directly on the constructing
                // thread, before any window handle exists.
                this.IsFirstTime = true;
                parentHeight = height;
                // Enum.Parse throws if ValueStat is not the name of a StatisticsEnum member. The
                // catch below then logs the error, SetValues is not reached, and the grid stays
                // unbound.
                this.ComponentHeader = EnumHelper.GetEnumDescription(((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), contactCenterGrid.ValueStat)));
                SetValues();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "UCContactCenterGrid", ex);
            }
        }

        /// <summary>
        /// Refresh entry point that can be called repeatedly. The table is always rebuilt on the
        /// calling thread; only the binding step touches the grid.
        /// </summary>
        public void SetValues()
        {
            try
            {
                // GetDataTable must run first, because it sets rowcount and answeredSum, which
                // BindGrid reads.
                DataTable dt = GetDataTable(contactCenterGrid.ValueStat);
                if (IsFirstTime)
                {
                    BindGrid(dt, ComponentHeader);
                    IsFirstTime = false;
                }
                else
                {
                    // Later refreshes may come from another thread, so binding goes through
                    // Invoke. Without a window handle the update is skipped until a later call
                    // finds one.
                    if (this.IsHandleCreated)
                    {
                        try
                        {
                            // Invoke blocks until the UI thread has finished binding the table.
                            // Any exception it raises is caught here and discarded without
                            // logging.
                            this.Invoke(new ToDoDelegate(() => BindGrid(dt, ComponentHeader)));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "SetValues", ex);
            }
        }

        /// <summary>
        /// Builds a new DataTable for one of three ValueStat keys; any other key yields a table
        /// with no columns and no rows. Column names are the translated text of language tags (see
        /// AddColumn), so every later column lookup must translate the same tag. Each queue, stream
        /// and agent is read inside its own try block: a failing entry is logged and skipped while
        /// the rest still fill the table.
        /// </summary>
        private DataTable GetDataTable(string valueStat)
        {
            DataTable dt = new DataTable();

            try
            {
                // One row per media stream of every checked call centre. A stream reached through
                // two checked queues therefore produces two rows.
                if (valueStat == "queueTopPerformingMediaStream")
                {
                    dt.Columns.Add(AddColumn(typeof(string), "Misc.MediaStream"));
                    dt.Columns.Add(AddColumn(Type.GetType("System.Int32"), "List.Statistics.Column.Answered"));
                    dt.Columns.Add(AddColumn(Type.GetType("System.Int32"), "Misc.Unanswered"));
                    // Column order matters: BindGrid and the draw handlers address these columns
                    // both by index and by translated name.
                    dt.Columns.Add(AddColumn(typeof(string), "Misc.Agents+List.Statistics.Column.JoinedState.Joined"));

                    foreach (string callCenterLoginId in contactCenterGrid.CheckedQueueList)
                    {
                        try
                        {
                            // Queue ids that are not in the shared call-centre dictionary are
                            // skipped without a log entry.
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(callCenterLoginId))
                            {
                                CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[callCenterLoginId];

                                // Walks every stream of this queue; a null stream entry adds no
                                // row.
                                foreach (string streamLoginId in objCallCenter.MediaStreamsDictionary.Keys)
                                {
                                    try
                                    {
                                        QueueMediaStreams objMediaStream = objCallCenter.MediaStreamsDictionary[streamLoginId];
                                        if (objMediaStream != null)
                                        {
                                            int agentsOnline = 0;
                                            int agentSum = 0;
                                            string MsName = objMediaStream.Name;

                                            // Appends the marker MS_Type followed by a digit from
                                            // 1 to 5. gridView1_CustomDrawCell splits on this
                                            // marker to pick the channel icon and shows only the
                                            // text before it. A stream type outside these five
                                            // cases gets no marker and is drawn as plain text.
                                            switch (objMediaStream.MediaStreamType)
                                            {
                                                case MediaStreamType.WebChat:
                                                    MsName += "MS_Type1";
                                                    break;
                                                case MediaStreamType.CallBack:
                                                    MsName += "MS_Type2";
                                                    break;
                                                case MediaStreamType.IMAP:
                                                    MsName += "MS_Type3";
                                                    break;
                                                case MediaStreamType.Twitter:
                                                    MsName += "MS_Type4";
                                                    break;
                                                case MediaStreamType.SMS:
                                                    MsName += "MS_Type5";
                                                    break;
                                            }

                                            // agentSum counts every staff entry, including ids
                                            // that are missing from the user dictionary, so it is
                                            // the denominator of the "online/total" text.
                                            agentSum = objMediaStream.StaffList.Count();
                                            foreach (string loginId in objMediaStream.StaffList)
                                            {
                                                try
                                                {

                                                    // An agent counts as online only if it is known,
                                                    // joined to this call centre, and currently online.
                                                    // The counter is capped at agentSum.
                                                    if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(loginId))
                                                    {
                                                        BWUser user = WallBoardApp.Instance.BWUserdictionary[loginId];
                                                        if (user != null)
                                                        {
                                                            if (user.AgentJoinedStatedictionary.ContainsKey(objCallCenter.LoginId))
                                                            {
                                                                if (user.AgentJoinedStatedictionary[objCallCenter.LoginId])
                                                                {
                                                                    if (user.IsOnline)
                                                                    {
                                                                        if (agentsOnline < agentSum)
                                                                        {
                                                                            agentsOnline++;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception ex9)
                                                {
                                                    WallBoardApp.LogException("UCContactCenterGrid", "UCContactCenterGrid-foreach-objMediaStream.StaffList", ex9);
                                                }
                                            }

                                            // Answered includes items closed by a supervisor, and
                                            // unanswered merges missed, unstaffed and unanswered.
                                            // Example: Answered 7, ClosedBySupervisor 1, Missed 2,
                                            // Unstaffed 0, Unanswered 1, with 2 of 3 staff online,
                                            // gives a row of the marked name, 8, 3 and "2/3".
                                            dt.Rows.Add(MsName, Convert.ToInt32(objMediaStream.Answered + objMediaStream.ClosedBySupervisor), objMediaStream.Missed + objMediaStream.Unstaffed + objMediaStream.Unanswered, agentsOnline + "/" + agentSum);
                                        }
                                    }
                                    catch (Exception ex3)
                                    {
                                        WallBoardApp.LogException("UCContactCenterGrid", "UCContactCenterGrid-foreach-objCallCenter.MediaStreamsDictionary.Keys", ex3);
                                    }
                                }
                            }
                        }
                        catch (Exception ex8)
                        {
                            WallBoardApp.LogException("UCContactCenterGrid", "UCContactCenterGrid-foreach-contactCenterGrid.CheckedQueueList", ex8);
                        }
                    }

                    // With no data, five zero rows are shown. Each carries a marker so that its
                    // icon still draws.
                    if (dt.Rows.Count == 0)
                    {
                        dt.Rows.Add("Media Stream 1MS_Type1", 0, 0, "0/0");
                        dt.Rows.Add("Media Stream 2MS_Type2", 0, 0, "0/0");
                        dt.Rows.Add("Media Stream 3MS_Type3", 0, 0, "0/0");
                        dt.Rows.Add("Media Stream 4MS_Type4", 0, 0, "0/0");
                        dt.Rows.Add("Media Stream 5MS_Type5", 0, 0, "0/0");
                    }

                    // Summed through the translated column name, matching how AddColumn named the
                    // column. Field<int> fits this column because it was created as Int32.
                    answeredSum = dt.AsEnumerable().Sum(x => x.Field<int>(WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.Answered")));
                }
                else if (valueStat == "queueTopPerformingAgent")
                {
                    // One row per distinct agent name across all checked queues. For an agent in
                    // several queues, the answered counts are added and the joined/total pair is
                    // extended on a single row.
                    dt.Columns.Add(AddColumn(typeof(string), "Misc.Agents"));
                    dt.Columns.Add(AddColumn(Type.GetType("System.Int32"), "Misc.Conversations+List.Statistics.Column.Answered"));
                    // The last column stores "joined/total" as text. That text is parsed back and
                    // rewritten whenever the same agent appears in another queue.
                    dt.Columns.Add(AddColumn(typeof(string), "Misc.Agents+List.Statistics.Column.JoinedState.Joined"));

                    foreach (string callCenterLoginId in contactCenterGrid.CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(callCenterLoginId))
                            {
                                CallCenter objCallcenter = WallBoardApp.Instance.BWCallCenterDictionary[callCenterLoginId];

                                List<string> allAgentsList = new List<string>();
                                if (objCallcenter != null)
                                {
                                    // Omni-channel queues also draw agents from CCSAgentsList.
                                    // Union removes ids present in both lists, so such an agent
                                    // counts once for this queue.
                                    if (objCallcenter.CallcenterType == QueueType.OmniChannel)
                                    {
                                        allAgentsList = objCallcenter.IncludedUserList.Union(objCallcenter.CCSAgentsList).ToList();
                                    }
                                    else
                                    {
                                        allAgentsList.AddRange(objCallcenter.IncludedUserList);
                                    }

                                    foreach (string loginId in allAgentsList)
                                    {
                                        try
                                        {
                                            int answeredCount = 0;
                                            if (WallBoardApp.Instance.BWUserdictionary.ContainsKey(loginId))
                                            {
                                                BWUser user = WallBoardApp.Instance.BWUserdictionary[loginId];
                                                if (user != null)
                                                {
                                                    // _obj stays null when the user has no statistics
                                                    // for this call centre, leaving answeredCount at
                                                    // zero.
                                                    OmniChannelUser _obj = null;
                                                    if (user.CallcenterStatsDictionary.ContainsKey(objCallcenter.LoginId))
                                                    {
                                                        _obj = user.CallcenterStatsDictionary[objCallcenter.LoginId];
                                                    }
                                                    if (_obj != null)
                                                    {
                                                        // Sum of the five per-channel answered counts this
                                                        // user has for this call centre.
                                                        answeredCount = _obj.WebChatAnswered + _obj.CallbackAnswered + _obj.EmailAnswered + _obj.TweetsAnswered + _obj.SMSAnswered;
                                                    }

                                                    // The two flags become a two-character suffix,
                                                    // joined digit first and online digit second,
                                                    // appended to the name; SetImageForAgent maps this
                                                    // suffix to status dots.
                                                    int isOnlineStatus;
                                                    int isJoined;

                                                    if (user.IsOnline)
                                                    {
                                                        isOnlineStatus = 1;
                                                    }
                                                    else
                                                    {
                                                        isOnlineStatus = 0;
                                                    }

                                                    if (user.AgentJoinedStatedictionary.ContainsKey(objCallcenter.LoginId) && user.AgentJoinedStatedictionary[objCallcenter.LoginId])
                                                    {
                                                        isJoined = 1;
                                                    }
                                                    else
                                                    {
                                                        isJoined = 0;
                                                    }

                                                    bool isDataTableUpdated = false;
                                                    // Finds an existing row for this agent by comparing
                                                    // the user name with the cell text minus its
                                                    // two-character suffix. The first match ends the
                                                    // search.
                                                    foreach (DataRow row in dt.Rows)
                                                    {
                                                        try
                                                        {
                                                            if (user.Name == row[0].ToString().Substring(0, row[0].ToString().Length - 2))
                                                            {
                                                                isDataTableUpdated = true;

                                                                // Worked case: a first queue gave a row of the
                                                                // agent's name followed by "11", 3 answered and
                                                                // "1/1". If the same agent is in a second queue, not
                                                                // joined there, with 2 answered, the row becomes 5
                                                                // and "1/2".
                                                                string[] joinedStatus = row[2].ToString().Split(new string[] { "/" }, StringSplitOptions.None);
                                                                int onlineAgents = Convert.ToInt32(joinedStatus[0]);
                                                                int totalAgents = Convert.ToInt32(joinedStatus[1]);
                                                                if (isJoined == 1)
                                                                {
                                                                    onlineAgents++;
                                                                }

                                                                row[1] = Convert.ToInt32(row[1]) + answeredCount;
                                                                totalAgents++;
                                                                row[2] = onlineAgents + "/" + totalAgents;

                                                                // Once any queue counts the agent as joined, the
                                                                // joined digit stays 1. The online digit is always
                                                                // taken from the current user.
                                                                if (onlineAgents > 0)
                                                                {
                                                                    isJoined = 1;
                                                                }

                                                                row[0] = row[0].ToString().Substring(0, row[0].ToString().Length - 2) + isJoined + isOnlineStatus;
                                                                break;
                                                            }
                                                        }
                                                        catch (Exception ex4)
                                                        {
                                                            WallBoardApp.LogException("UCContactCenterGrid", "GetDataTable-CCQueueTopPerformingAgents-foreach-allAgentsList-dt.row", ex4);
                                                        }
                                                    }
                                                    if (!isDataTableUpdated)
                                                    {
                                                        // First time this name is seen: the name gets the
                                                        // flag suffix, and the joined/total text is "1/1" or
                                                        // "0/1".
                                                        dt.Rows.Add(new StringBuilder(user.Name).Append(isJoined).Append(isOnlineStatus).ToString(), answeredCount, isJoined + "/1");
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex3)
                                        {
                                            WallBoardApp.LogException("UCContactCenterGrid", "GetDataTable-CCQueueTopPerformingAgents-foreach-allAgentsList", ex3);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex2)
                        {
                            WallBoardApp.LogException("UCContactCenterGrid", "GetDataTable-CCQueueTopPerformingAgents-foreach", ex2);
                        }
                    }

                    // Placeholder agents. The draw handler strips their suffix 11 and shows a
                    // green dot and a blue dot.
                    if (dt.Rows.Count == 0)
                    {
                        dt.Rows.Add("Agent 111", 0, "0/0");
                        dt.Rows.Add("Agent 211", 0, "0/0");
                        dt.Rows.Add("Agent 311", 0, "0/0");
                        dt.Rows.Add("Agent 411", 0, "0/0");
                        dt.Rows.Add("Agent 511", 0, "0/0");
                    }

                    // This layout's answered column uses a different tag from the other two
                    // layouts, so the sum is taken through that tag.
                    answeredSum = dt.AsEnumerable().Sum(x => x.Field<int>(WallBoardApp.Instance.GetLanguageTagValue("Misc.Conversations+List.Statistics.Column.Answered")));
                }
                else if (valueStat == "queueMediaStreams")
                {
                    // Totals per channel: the figures of all checked call centres are summed into
                    // one scratch CallCenter, then reported as five rows.
                    dt.Columns.Add(AddColumn(typeof(string), "Misc.MediaStream"));
                    dt.Columns.Add(AddColumn(typeof(string), "Misc.Average+CallButtonShowing.Answer"));
                    dt.Columns.Add(AddColumn(Type.GetType("System.Int32"), "Misc.Routing"));
                    dt.Columns.Add(AddColumn(Type.GetType("System.Int32"), "List.Statistics.Column.Answered"));
                    dt.Columns.Add(AddColumn(Type.GetType("System.Int32"), "Misc.Unanswered"));

                    // Local accumulator; every counter starts from the CallCenter defaults.
                    CallCenter cc = new CallCenter();
                    foreach (string callCenterLoginId in contactCenterGrid.CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(callCenterLoginId))
                            {
                                CallCenter callCenter;
                                callCenter = WallBoardApp.Instance.BWCallCenterDictionary[callCenterLoginId];
                                if (callCenter != null)
                                {
                                    // Both counts and total answer durations are summed across
                                    // queues. The averages below are therefore weighted by the
                                    // answers in every queue, not averaged queue by queue.
                                    cc.WebChatsAnswered = cc.WebChatsAnswered + callCenter.WebChatsAnswered;
                                    cc.WebChatsMissed = cc.WebChatsMissed + callCenter.WebChatsMissed;
                                    cc.WebchatRouting = cc.WebchatRouting + callCenter.WebchatRouting;
                                    cc.WebChatsUnstaffed = cc.WebChatsUnstaffed + callCenter.WebChatsUnstaffed;

                                    cc.CallbacksAnswered = cc.CallbacksAnswered + callCenter.CallbacksAnswered;
                                    cc.CallbackUnAnswered = cc.CallbackUnAnswered + callCenter.CallbackUnAnswered;
                                    cc.CallbackClosedBySupervisor = cc.CallbackClosedBySupervisor + callCenter.CallbackClosedBySupervisor;

                                    cc.EmailsAnswered = cc.EmailsAnswered + callCenter.EmailsAnswered;
                                    cc.EmailRouting = cc.EmailRouting + callCenter.EmailRouting;
                                    cc.EmailUnanswered = cc.EmailUnanswered + callCenter.EmailUnanswered;
                                    cc.EmailClosedBySupervisor = cc.EmailClosedBySupervisor + callCenter.EmailClosedBySupervisor;

                                    cc.TweetsAnswered = cc.TweetsAnswered + callCenter.TweetsAnswered;
                                    cc.TwitterRouting = cc.TwitterRouting + callCenter.TwitterRouting;
                                    cc.TwitterUnanswered = cc.TwitterUnanswered + callCenter.TwitterUnanswered;
                                    cc.TweetClosedBySupervisor = cc.TweetClosedBySupervisor + callCenter.TweetClosedBySupervisor;

                                    cc.SMSAnswered = cc.SMSAnswered + callCenter.SMSAnswered;
                                    cc.SMSRouting = cc.SMSRouting + callCenter.SMSRouting;
                                    cc.SMSUnAnswered = cc.SMSUnAnswered + callCenter.SMSUnAnswered;
                                    cc.SMSClosedBySupervisor = cc.SMSClosedBySupervisor + callCenter.SMSClosedBySupervisor;

                                    cc.WebChatsTotalAnswerDurationInSeconds = cc.WebChatsTotalAnswerDurationInSeconds + callCenter.WebChatsTotalAnswerDurationInSeconds;
                                    cc.CallbackTotalAnswerDurationInSeconds = cc.CallbackTotalAnswerDurationInSeconds + callCenter.CallbackTotalAnswerDurationInSeconds;
                                    cc.EmailTotalAnswerDurationInSeconds = cc.EmailTotalAnswerDurationInSeconds + callCenter.EmailTotalAnswerDurationInSeconds;
                                    cc.TweetsTotalAnswerDurationInSeconds = cc.TweetsTotalAnswerDurationInSeconds + callCenter.TweetsTotalAnswerDurationInSeconds;
                                    cc.SMSTotalAnswerDurationInSeconds = cc.SMSTotalAnswerDurationInSeconds + callCenter.SMSTotalAnswerDurationInSeconds;
                                }
                            }
                        }
                        catch (Exception ex4)
                        {
                            WallBoardApp.LogException("UCContactCenterGrid", "GetDataTable-CCQueueMediaStreams-foreach", ex4);
                        }
                    }
                    // With no queues checked, the fixed zero rows below are used instead. With
                    // queues checked but none found, the computed rows show the accumulator's
                    // starting values.
                    if (contactCenterGrid.CheckedQueueList.Count > 0)
                    {
                        TimeSpan webChatAverageHandlingTimeTimeSpan;
                        TimeSpan callbackAverageHandlingTimeTimeSpan;
                        TimeSpan emailAverageHandlingTimeTimeSpan;
                        TimeSpan tweetAverageHandlingTimeTimeSpan;
                        TimeSpan SMSAverageHandlingTimeTimeSpan;

                        // Average time is total duration divided by answered count. With nothing
                        // answered, the raw total is shown instead, which avoids a division by
                        // zero. Example: 300 seconds over 4 answers gives 75 seconds, shown as
                        // 00:01:15.
                        if (cc.WebChatsAnswered > 0)
                        {
                            webChatAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.WebChatsTotalAnswerDurationInSeconds / cc.WebChatsAnswered);
                        }
                        else
                        {
                            webChatAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.WebChatsTotalAnswerDurationInSeconds);
                        }

                        if (cc.CallbacksAnswered > 0)
                        {
                            callbackAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.CallbackTotalAnswerDurationInSeconds / cc.CallbacksAnswered);
                        }
                        else
                        {
                            callbackAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.CallbackTotalAnswerDurationInSeconds);
                        }

                        if (cc.EmailsAnswered > 0)
                        {
                            emailAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.EmailTotalAnswerDurationInSeconds / cc.EmailsAnswered);
                        }
                        else
                        {
                            emailAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.EmailTotalAnswerDurationInSeconds);
                        }
                        if (cc.TweetsAnswered > 0)
                        {
                            tweetAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.TweetsTotalAnswerDurationInSeconds / cc.TweetsAnswered);
                        }
                        else
                        {
                            tweetAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.TweetsTotalAnswerDurationInSeconds);
                        }
                        if (cc.SMSAnswered > 0)
                        {
                            SMSAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.SMSTotalAnswerDurationInSeconds / cc.SMSAnswered);
                        }
                        else
                        {
                            SMSAverageHandlingTimeTimeSpan = TimeSpan.FromSeconds(cc.SMSTotalAnswerDurationInSeconds);
                        }

                        // These row labels are translated names without an MS_Type marker, so the
                        // cells draw as plain text and the header drawer indents the caption by
                        // only 3 pixels. Callback has no routing figure and gets a literal 0.
                        dt.Rows.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat"), webChatAverageHandlingTimeTimeSpan.ToString(StringFormatter(webChatAverageHandlingTimeTimeSpan)), cc.WebchatRouting, cc.WebChatsAnswered, cc.WebChatsMissed + cc.WebChatsUnstaffed);
                        dt.Rows.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback"), callbackAverageHandlingTimeTimeSpan.ToString(StringFormatter(callbackAverageHandlingTimeTimeSpan)), 0, cc.CallbacksAnswered + cc.CallbackClosedBySupervisor, cc.CallbackUnAnswered);
                        dt.Rows.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email"), emailAverageHandlingTimeTimeSpan.ToString(StringFormatter(emailAverageHandlingTimeTimeSpan)), cc.EmailRouting, cc.EmailsAnswered + cc.EmailClosedBySupervisor, cc.EmailUnanswered);
                        dt.Rows.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet"), tweetAverageHandlingTimeTimeSpan.ToString(StringFormatter(tweetAverageHandlingTimeTimeSpan)), cc.TwitterRouting, cc.TweetsAnswered + cc.TweetClosedBySupervisor, cc.TwitterUnanswered);
                        dt.Rows.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS"), SMSAverageHandlingTimeTimeSpan.ToString(StringFormatter(SMSAverageHandlingTimeTimeSpan)), cc.SMSRouting, cc.SMSAnswered + cc.SMSClosedBySupervisor, cc.SMSUnAnswered);
                    }
                    else
                    {
                        // Fallback rows use fixed English labels and a zero time string.
                        dt.Rows.Add("Webchat", "00:00:00", 0, 0, 0);
                        dt.Rows.Add("CallBack", "00:00:00", 0, 0, 0);
                        dt.Rows.Add("Email", "00:00:00", 0, 0, 0);
                        dt.Rows.Add("Twitter", "00:00:00", 0, 0, 0);
                        dt.Rows.Add("SMS", "00:00:00", 0, 0, 0);
                    }
                    answeredSum = dt.AsEnumerable().Sum(x => x.Field<int>(WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.Answered")));
                }
                // Recorded for BindGrid's row-height calculation. An exception above skips this
                // line and leaves the previous count in place.
                rowcount = dt.Rows.Count;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "GetDataTable", ex);
            }

            // The table is returned even after a logged exception, so it may be only partly
            // filled.
            return dt;
        }

        /// <summary>
        /// Creates a column named with the translated text of the tag, so column names follow the
        /// current display language.
        /// </summary>
        private DataColumn AddColumn(Type DataType, string ColumnName)
        {
            DataColumn dataColumn = null;
            try
            {
                dataColumn = new DataColumn();
                dataColumn.DataType = DataType;
                dataColumn.ColumnName = WallBoardApp.Instance.GetLanguageTagValue(ColumnName);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "StringFormatter", ex);
            }
            return dataColumn;
        }

        /// <summary>
        /// Returns a format string, not formatted text. With zero whole days it returns hh:mm:ss,
        /// otherwise a pattern with a leading day count. Example: 1 day 2 hours first formats as
        /// "1d 02:00:00"; the part before 'd' is "1", so the day pattern is returned. A span of 75
        /// seconds gives "0" and the hh:mm:ss pattern.
        /// </summary>
        private string StringFormatter(TimeSpan Time)
        {
            try
            {
                string s = Time.ToString(@"d\d\ hh\:mm\:ss");
                string day = s.Split('d').First();
                if (day.Equals("0"))
                {
                    return @"hh\:mm\:ss";
                }
                else
                {
                    return @"d\d\ hh\:mm\:ss";
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "StringFormatter", ex);
                return @"hh\:mm\:ss";
            }
        }

        /// <summary>
        /// Binds a table from GetDataTable and applies the layout that depends on it. It must run
        /// on the UI thread, which SetValues arranges, and after GetDataTable, because it reads
        /// rowcount and answeredSum.
        /// </summary>
        public void BindGrid(DataTable dt, string Header)
        {
            try
            {
                this.gridControl1.DataSource = dt;

                // The first column header is left-aligned to match the left-aligned name cells set
                // in gridView1_RowCellStyle.
                this.gridView1.Columns[0].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridView1.Columns[0].AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                this.gridView1.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
                this.gridView1.ViewCaption = WallBoardApp.Instance.GetLanguageTagValue(Header);
                RepositoryItemMemoEdit repItemMemo = new RepositoryItemMemoEdit();
                // Outside visual templates, the header, row and caption fonts all take the
                // wallboard's configured font size. float.Parse throws on a non-numeric value, and
                // the catch below logs it.
                if (!WallBoardApp.Instance.IsDisplayVisualTemplate)
                {
                    this.gridView1.Appearance.HeaderPanel.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize));
                    this.gridView1.Appearance.Row.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize));
                    this.gridView1.Appearance.ViewCaption.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize));
                }

                // Splits the parent height over the data rows plus the header and the caption.
                // Example: parentHeight 422 and rowcount 5 give 422 / 7 = 60 by integer division;
                // 0.97 × 60 = 58.2, rounded to 58 pixels for rows, header and caption alike.
                if (parentHeight != 0)
                {
                    double data = 0.97 * (parentHeight / (rowcount + 2));
                    int value = Convert.ToInt32(data);
                    this.gridView1.RowHeight = value;
                    this.gridView1.ColumnPanelRowHeight = value;
                    this.gridView1.ViewCaptionHeight = value;
                }

                if ("queueTopPerformingAgent" == contactCenterGrid.ValueStat)
                {
                    // With a single queue checked, the joined/total column is hidden.
                    if (contactCenterGrid.CheckedQueueList.Count == 1)
                    {
                        this.gridView1.Columns[2].Visible = false;
                    }
                    // Sorts agents by answered count, highest first, but only when some answers
                    // exist.
                    if (answeredSum > 0)
                        this.gridView1.Columns[WallBoardApp.Instance.GetLanguageTagValue("Misc.Conversations+List.Statistics.Column.Answered")].SortOrder = ColumnSortOrder.Descending;
                }

                // Both media-stream layouts share the same answered tag and sort the same way.
                if (("queueTopPerformingMediaStream" == contactCenterGrid.ValueStat || "queueMediaStreams" == contactCenterGrid.ValueStat) && answeredSum > 0)
                {
                    this.gridView1.Columns[WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.Answered")].SortOrder = ColumnSortOrder.Descending;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "BindGrid", ex);
            }
        }

        /// <summary>
        /// Draws the first-column cells of the two layouts whose labels carry encoded suffixes;
        /// other cells keep the default drawing. imageWidth is 16 for visual templates, otherwise
        /// the configured font size converted to an integer. It is used both as the icon size and
        /// to pick the image bucket.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            int imageWidth = 16;

            if (!WallBoardApp.Instance.IsDisplayVisualTemplate)
                imageWidth = Convert.ToInt32(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize);

            // Compared against the translated tag, because AddColumn named the columns with
            // translated text.
            if (e.Column.FieldName == WallBoardApp.Instance.GetLanguageTagValue("Misc.MediaStream"))
            {
                if (e.CellValue == null)
                {
                    return;
                }
                string FullMediaStreamName = e.CellValue.ToString();

                // Only labels with the marker get an icon. The totals-per-channel layout has no
                // marker and falls through to the default drawing.
                if (FullMediaStreamName.Contains("MS_Type"))
                {
                    string[] MediaStreamNameArray = FullMediaStreamName.Split(new string[] { "MS_Type" }, StringSplitOptions.None);
                    string MediaStreamName = MediaStreamNameArray[0];
                    int MediaStreamType = 0;
                    // Empty text after the marker leaves the type at 0. No case matches 0, so the
                    // cell keeps the default drawing.
                    if (!string.IsNullOrEmpty(MediaStreamNameArray[1]))
                    {
                        MediaStreamType = Convert.ToInt32(MediaStreamNameArray[1]);
                    }

                    // Size buckets shared by every channel: 12 to 16 picks the small image, 17 to
                    // 36 the large one, and any other value, including values below 12, the
                    // extra-large one. The chosen image is always drawn scaled to an imageWidth
                    // square.
                    switch (MediaStreamType)
                    {
                        case 1:
                            if (imageWidth >= 12 && imageWidth <= 16)
                            {
                                SetImage(e, Dashboard.Properties.Resources.webchatsmall, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else if (imageWidth >= 17 && imageWidth <= 36)
                            {
                                SetImage(e, Dashboard.Properties.Resources.webchatlarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else
                            {
                                SetImage(e, Dashboard.Properties.Resources.webchatextralarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            break;
                        case 2:
                            if (imageWidth >= 12 && imageWidth <= 16)
                            {
                                SetImage(e, Dashboard.Properties.Resources.callbacksmall, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else if (imageWidth >= 17 && imageWidth <= 36)
                            {
                                SetImage(e, Dashboard.Properties.Resources.callbacklarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else
                            {
                                SetImage(e, Dashboard.Properties.Resources.callbackextralarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            break;
                        case 3:
                            if (imageWidth >= 12 && imageWidth <= 16)
                            {
                                SetImage(e, Dashboard.Properties.Resources.emailsmall, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else if (imageWidth >= 17 && imageWidth <= 36)
                            {
                                SetImage(e, Dashboard.Properties.Resources.emaillarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else
                            {
                                SetImage(e, Dashboard.Properties.Resources.emailextralarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            break;
                        case 4:
                            if (imageWidth >= 12 && imageWidth <= 16)
                            {
                                SetImage(e, Dashboard.Properties.Resources.tweetsmall, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else if (imageWidth >= 17 && imageWidth <= 36)
                            {
                                SetImage(e, Dashboard.Properties.Resources.tweetlarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else
                            {
                                SetImage(e, Dashboard.Properties.Resources.tweetextralarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            break;
                        case 5:
                            if (imageWidth >= 12 && imageWidth <= 16)
                            {
                                SetImage(e, Dashboard.Properties.Resources.smssmall, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else if (imageWidth >= 17 && imageWidth <= 36)
                            {
                                SetImage(e, Dashboard.Properties.Resources.smslarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            else
                            {
                                SetImage(e, Dashboard.Properties.Resources.smsextralarge, MediaStreamName, imageWidth, imageWidth, 0);
                            }
                            break;
                    }
                }
            }

            // Agent labels end in two flag characters, joined then online. They are cut off for
            // display and passed on as the status code.
            if (e.Column.FieldName == WallBoardApp.Instance.GetLanguageTagValue("Misc.Agents"))
            {
                if (e.CellValue == null)
                {
                    return;
                }
                string FullAgentName = e.CellValue.ToString();
                string activityType = FullAgentName.Substring(FullAgentName.Length - 2);
                string agName = FullAgentName.Remove(FullAgentName.Length - 2);

                SetImageForAgent(e, agName, imageWidth, imageWidth, activityType);
            }
        }

        /// <summary>
        /// Draws an icon at the left of the cell, centred vertically, then the text to its right,
        /// and marks the cell as handled so the default drawing is replaced.
        /// </summary>
        void SetImage(RowCellCustomDrawEventArgs e, Image image, string displayText, int width, int height, int isAgent)
        {
            try
            {
                e.Handled = true;
                // The icon sits 6 pixels in. Vertical centring uses the width, which matches the
                // height because every caller passes imageWidth for both.
                Rectangle imageBounds = new Rectangle(e.Bounds.X + 6, e.Bounds.Y + e.Bounds.Height / 2 - width / 2, width, height);
                e.Graphics.DrawImage(image, imageBounds);

                Rectangle textBounds = e.Bounds;
                textBounds.Width -= (imageBounds.Width + 3);
                // Example: a 20-pixel icon in a cell at X 100 puts the text at X 135, with the
                // text width reduced by 23.
                textBounds.X += imageBounds.Width + 15;

                e.Appearance.DrawString(e.Cache, displayText, textBounds);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "SetImage", ex);
            }
        }

        /// <summary>
        /// Draws up to two status dots followed by the agent name. The joined digit picks the first
        /// dot, green for 1 and red for 0, and an online digit of 1 adds a blue second dot. Dot
        /// sizes use the same 12–16, 17–36 and other buckets as the channel icons.
        /// </summary>
        void SetImageForAgent(RowCellCustomDrawEventArgs e, string displayText, int width, int height, string type)
        {
            try
            {
                Image agentImage = null;
                Image imageColor = null;

                switch (type)
                {
                    case "00":
                        if (width >= 12 && width <= 16)
                        {
                            imageColor = Dashboard.Properties.Resources.reddotsmall;
                        }
                        else if (width >= 17 && width <= 36)
                        {
                            imageColor = Dashboard.Properties.Resources.reddotlarge;
                        }
                        else
                        {
                            imageColor = Dashboard.Properties.Resources.reddotextralarge;
                        }
                        break;
                    case "01":
                        if (width >= 12 && width <= 16)
                        {
                            imageColor = Dashboard.Properties.Resources.reddotsmall;
                            agentImage = Dashboard.Properties.Resources.bluedotsmall;
                        }
                        else if (width >= 17 && width <= 36)
                        {
                            imageColor = Dashboard.Properties.Resources.reddotlarge;
                            agentImage = Dashboard.Properties.Resources.bluedotlarge;
                        }
                        else
                        {
                            imageColor = Dashboard.Properties.Resources.reddotextralarge;
                            agentImage = Dashboard.Properties.Resources.bluedotextralarge;
                        }
                        break;
                    case "10":
                        if (width >= 12 && width <= 16)
                        {
                            imageColor = Dashboard.Properties.Resources.greendotsmall;
                        }
                        else if (width >= 17 && width <= 36)
                        {
                            imageColor = Dashboard.Properties.Resources.greendotlarge;
                        }
                        else
                        {
                            imageColor = Dashboard.Properties.Resources.greendotextralarge;
                        }
                        break;
                    case "11":
                        if (width >= 12 && width <= 16)
                        {
                            imageColor = Dashboard.Properties.Resources.greendotsmall;
                            agentImage = Dashboard.Properties.Resources.bluedotsmall;
                        }
                        else if (width >= 17 && width <= 36)
                        {
                            imageColor = Dashboard.Properties.Resources.greendotlarge;
                            agentImage = Dashboard.Properties.Resources.bluedotlarge;
                        }
                        else
                        {
                            imageColor = Dashboard.Properties.Resources.greendotextralarge;
                            agentImage = Dashboard.Properties.Resources.bluedotextralarge;
                        }
                        break;
                }

                e.Handled = true;
                Rectangle imageBounds = new Rectangle(e.Bounds.X + 6, e.Bounds.Y + e.Bounds.Height / 2 - width / 2, width, height);
                e.Graphics.DrawImage(imageColor, imageBounds);
                // The second dot's slot starts 10 pixels to the right of the cell's left edge,
                // past the first dot's width.
                Rectangle agentImageBounds = new Rectangle(e.Bounds.X + 10 + width, e.Bounds.Y + e.Bounds.Height / 2 - width / 2, width, height);
                if (agentImage != null)
                    e.Graphics.DrawImage(agentImage, agentImageBounds);

                Rectangle textBounds = e.Bounds;
                textBounds.Width -= (agentImageBounds.Width + 3);

                // Text always starts after room for two dots plus 20 pixels, whether or not the
                // blue dot was drawn, so names line up. The header drawer uses the same imageWidth
                // * 2 + 20 offset for this column's caption.
                textBounds.X += imageBounds.Width + agentImageBounds.Width + 20;

                e.Appearance.DrawString(e.Cache, displayText, textBounds);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "SetImage", ex);
            }
        }

        /// <summary>
        /// Left-aligns the name columns of every layout and centres all other columns.
        /// </summary>
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == WallBoardApp.Instance.GetLanguageTagValue("Misc.Agents") || e.Column.FieldName == WallBoardApp.Instance.GetLanguageTagValue("Misc.MediaStream"))
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                }
                else
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "gridView1_RowCellStyle", ex);
            }
        }

        /// <summary>
        /// Paints every column header itself: first the header background from the skin, then the
        /// header's visible inner elements, then the caption. The background rectangle is grown by
        /// 2 pixels on each side.
        /// </summary>
        private void gridView1_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // The background comes from the grid skin of the default look and feel.
                Skin skin = GridSkins.GetSkin(UserLookAndFeel.Default);
                SkinElement skElement = skin[GridSkins.SkinHeader];

                SkinElementInfo skinInfo = new SkinElementInfo(skElement, new Rectangle(e.Bounds.X - 2, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4));
                skinInfo.State = e.Info.State;
                skinInfo.ImageIndex = -1;
                ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, skinInfo);

                if (e.Info != null)
                {
                    foreach (DrawElementInfo ei in e.Info.InnerElements)
                    {
                        try
                        {
                            // Hidden inner elements are skipped. Each element's failure is logged
                            // on its own, so the remaining elements still draw.
                            if (!ei.Visible)
                                continue;
                            ObjectPainter.DrawObject(e.Cache, ei.ElementPainter, ei.ElementInfo);
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCContactCenterGrid", "gridView1_CustomDrawColumnHeader-foreach", ex);
                        }
                    }
                }

                // The first column's caption is shifted right to line up with the cell text, which
                // starts after the drawn icons or dots.
                if (e.Column != null && e.Column.AbsoluteIndex == 0)
                {
                    int imageWidth = 16;
                    if (!WallBoardApp.Instance.IsDisplayVisualTemplate)
                        imageWidth = Convert.ToInt32(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize);

                    if (e.Column.FieldName == WallBoardApp.Instance.GetLanguageTagValue("Misc.Agents"))
                    {
                        e.Appearance.DrawString(e.Cache, e.Info.Caption, new Rectangle(e.Bounds.X + imageWidth * 2 + 20, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4));
                    }
                    else if (e.Column.FieldName == WallBoardApp.Instance.GetLanguageTagValue("Misc.MediaStream"))
                    {
                        // Only the media-stream layout with icons needs the icon offset; the
                        // totals-per-channel layout draws no icons and gets a 3-pixel inset.
                        if (contactCenterGrid.ValueStat == "queueTopPerformingMediaStream")
                        {
                            e.Appearance.DrawString(e.Cache, e.Info.Caption, new Rectangle(e.Bounds.X + imageWidth + 16, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4));
                        }
                        else
                        {
                            e.Appearance.DrawString(e.Cache, e.Info.Caption, new Rectangle(e.Bounds.X + 3, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4));
                        }
                    }
                }
                else
                {
                    // Every other header draws its caption with the painter, using the view's
                    // font, brush and string format.
                    e.Painter.DrawCaption(e.Info, e.Info.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), e.Bounds, e.Appearance.GetStringFormat());
                }
                // Marks the header as drawn, so the grid does not paint its default header over
                // it.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterGrid", "gridView1_CustomDrawColumnHeader", ex);
            }
        }
    }

}
