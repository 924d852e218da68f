using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UnityDashboard.Tests
{
    // Tabular wallboard, rotation / menu / full screen, banner; behind the licence,
    // whose state the tests set themselves.
    public class WallboardTests
    {
        /// <summary>
        /// Shared by every test in the class: created by the first OpenWallboard call and reused
        /// until disposed, so a test must call OpenWallboard before touching it.
        /// </summary>
        static HomePage home;

        /// <summary>HomePage("StartUpComplete") with a licence set here, showing the wallboard page.</summary>
        static UCDashboard OpenWallboard()
        {
            // All form and singleton access happens inside Ui.Run; the dashboard control is
            // returned from it to the caller.
            return Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                // The licence is set directly, with the Tabular100 type, so the wallboard opens
                // without any licensing exchange.
                app.ObjLicensing.LicensingResponseSuccess = true;
                app.ObjLicensing.LicenseType = LicenseType.Tabular100;
                // Settings are only created when absent, so a login stored earlier by Connect is
                // kept.
                if (app.ObjSettings == null)
                    app.ObjSettings = new Setting();
                // The page is built and the wallboard button clicked only once per HomePage; later
                // calls just return its dashboard, whatever page it was left on.
                if (home == null || home.IsDisposed)
                {
                    home = new HomePage("StartUpComplete");
                    home.Show();
                    Ui.Call(home, "btnWallBoard_Click", null, EventArgs.Empty);
                }
                // Reassigned on every call so MainForm points at the current HomePage even after a
                // rebuild.
                app.MainForm = home;
                return home.ucDashboardusercontrol;
            });
        }

        /// <summary>
        /// The columns are split by runtime type: summary columns go to the queue grid, user
        /// columns to the agent grid, and a column of neither subtype is dropped. The queue display
        /// option is fixed to All; agentOption, agents and agentSort apply to the agent list only.
        /// The id also serves as the name.
        /// </summary>
        static DisplayTemplate Template(string id, int agentOption, int agents, string agentSort, params StatsColumn[] columns)
        {
            DisplayTemplate template = new DisplayTemplate { Id = id, Name = id, DisplayUserStats = new UserStats(), DisplaySummaryStats = new SummaryStats() };
            template.DisplaySummaryStats.IncludedColumnsList = columns.OfType<SummaryStatsColumn>().ToList();
            template.DisplaySummaryStats.QueueDisplayOption = (int)SummaryStats.QueueDisplayOptions.All;
            template.DisplayUserStats.IncludedColumnsList = columns.OfType<UserStatsColumn>().ToList();
            template.DisplayUserStats.AgentDisplayOption = agentOption;
            template.DisplayUserStats.NumberOfAgents = agents;
            template.DisplayUserStats.AgentBasedOnSelectedValue = agentSort;
            return template;
        }

        /// <summary>
        /// The view's id is "VM_" plus its name, so "First" gets "VM_First". It is given a duration
        /// of 30, which the rotation test sees as a 30000 ms timer interval. It includes both kinds
        /// of call, shows its name and the given queues, and starts with no user groups.
        /// </summary>
        static ViewMap View(string name, string templateId, params string[] queues)
        {
            return new ViewMap { Id = "VM_" + name, Name = name, DisplayTemplateID = templateId, CheckedCallCenterList = queues.ToList(), CheckedUserGroupList = new List<string>(),
                DisplayDuration = 30, FontSize = "12", IsIncludeCallCenterCalls = true, IsIncludeNonCallCenterCalls = true, IsIncludeNameinDisplay = true, IsShowViewinDashboard = true };
        }

        /// <summary>
        /// Any template with the same id is removed before adding, so repeated runs do not
        /// duplicate it. Both view lists are replaced outright, dropping the views of earlier
        /// tests.
        /// </summary>
        static void Use(DisplayTemplate template, params ViewMap[] views)
        {
            Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                app.DisplayTemplateList.RemoveAll(t => t.Id == template.Id);
                app.DisplayTemplateList.Add(template);
                app.ViewMapList = views.ToList();
                app.ViewsToShowInDashboard = views.ToList();
            });
        }

        /// <summary>The texts of a grid's cells (call on the UI thread).</summary>
        static string[][] Rows(UCDashboard dashboard, string grid)
        {
            // The grid is found by field name on the wallboard control. Each cell becomes its
            // FormattedValue as a string, a null value becoming an empty string, so a row reads
            // like {"Empty","0","-"}.
            return Ui.Field<DataGridView>(dashboard.ucWallboardUserCtrl, grid).Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.FormattedValue)).ToArray()).ToArray();
        }

        /// <summary>The live stand-ins: OCI login and directory, then the CTI subscriptions, once.</summary>
        static bool connected;
        /// <summary>
        /// StandIns.Start runs on every call, but the login runs once per process. The flag is only
        /// set after both asserts pass, so a failed login is retried by the next test that calls
        /// Connect.
        /// </summary>
        static void Connect()
        {
            StandIns.Start();
            if (connected)
                return;
            Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                // A channel another test left open would deliver every event twice.
                app.App.Stop();
                // UseFor is given these settings before the login reads them, and LastLoginUser is
                // set to the same id.
                app.ObjSettings = new Setting { LoginID = "super1@example.test", Password = "super1pass" };
                StandIns.UseFor(app.ObjSettings);
                app.LastLoginUser = app.ObjSettings.LoginID;
                // Queue logins another test stored would be used for the queues' subscriptions.
                app.CcListFromFile = new List<Cls>();
                // The directory must be loaded before ConnectCti subscribes; each step returns a
                // status string that the test checks.
                Assert.Equal("Success", app.App.LoginAndLoadDirectory());
                Assert.Equal("StartUpComplete", app.App.ConnectCti());
            });
            connected = true;
        }

        [Fact]
        public void TheRowsOfAViewComeFromTheLiveQueueAndAgentFiguresWithThresholdSortAndTopN()
        {
            Connect();
            // A queue-length threshold from 1 to 100 coloured Red, so the single queued call later
            // colours its cell.
            SummaryStatsColumn inQueue = new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER,
                Thresholds = new List<Threshold> { new Threshold { Start = "1", End = "100", Colour = "Red" } } };
            // The agent's ACD state column, whose text is checked with StartsWith.
            UserStatsColumn state = new UserStatsColumn { Column = "agentAcdState", Header = "", ValueType = StatsColumn.DataType.OTHERS };
            // Top 1 agent by name, largest first: of Bob Baker and Carol Clark, Carol.
            DisplayTemplate template = Template("DT_live", (int)SummaryStats.QueueDisplayOptions.TopNinDescending, 1, "Name", inQueue, state);
            // The view covers one queue only, and with IsDisplayTotal off the queue grid holds
            // just that queue's row.
            ViewMap view = View("Support only", template.Id, "support@example.test");
            view.IsDisplayTotal = false;
            Use(template, view);
            UCDashboard dashboard = OpenWallboard();
            // The agent is first set Available so the later Unavailable is a real change that
            // raises an event.
            StandIns.Control("/control/agent/state?agent=agent3@example.test&state=Available");

            // The right-click menu's handler shows the view; the call and the agent's new state
            // reach its rows at a later refresh.
            Ui.Run(() => Ui.Call(dashboard, "ContextMenuItemClickHandler", new MenuItem(view.Name), EventArgs.Empty));
            // Baseline queued count, read before the call is added so the wait can tell the new
            // call has arrived.
            int before = Ui.Run(() => WallBoardApp.Instance.BWCallCenterDictionary["support@example.test"].InboundQueuedCalls);
            // Filled in by the wait condition with the count seen in the grid, then reused as the
            // formatted value.
            string queued = null;
            StandIns.Control("/control/agent/state?agent=agent3@example.test&state=Unavailable");
            string call = StandIns.Control("/control/call/add?queue=support@example.test").Trim();
            try
            {
                // Polls for up to 15000 ms until every clause holds at once: the queue count rose,
                // the queue grid has one row whose count cell equals the current count, and the
                // agent grid has one row reading Unavailable. Because && short-circuits, queued is
                // only assigned once the earlier clauses hold.
                Assert.True(Ui.WaitFor(() => WallBoardApp.Instance.BWCallCenterDictionary["support@example.test"].InboundQueuedCalls > before
                    && Rows(dashboard, "grd_queues").Length == 1 && Rows(dashboard, "grd_queues")[0][1] == (queued = WallBoardApp.Instance.BWCallCenterDictionary["support@example.test"].InboundQueuedCalls.ToString())
                    && Rows(dashboard, "grd_agents").Length == 1 && Rows(dashboard, "grd_agents")[0][1].StartsWith("Unavailable"), 15000));
                // The queue row shows the queue's display name, not its login id.
                Assert.Equal("Support", Ui.Run(() => Rows(dashboard, "grd_queues")[0][0]));
                Assert.Equal("Carol Clark", Ui.Run(() => Rows(dashboard, "grd_agents")[0][0]));
                Assert.Equal("Support only", Ui.Run(() => WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.Name));
                // The formatting handler is called with hand-built arguments for column 1, row 0
                // and the queued value, so the threshold colour it picks is read from the returned
                // style.
                Color back = Ui.Run(() =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(dashboard.ucWallboardUserCtrl, "grd_queues");
                    DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(1, 0, queued, typeof(string), new DataGridViewCellStyle());
                    Ui.Call(dashboard.ucWallboardUserCtrl, "Grid_CellFormatting", grid, e);
                    return e.CellStyle.BackColor;
                });
                // Compared through ToArgb because Color equality also compares how a colour was
                // named, and a named colour is not equal to the same FromArgb colour.
                Assert.Equal(Color.FromArgb(252, 106, 99).ToArgb(), back.ToArgb());
            }
            finally
            {
                // The stand-ins are shared: the next tests find the agent and the queue as they were.
                StandIns.Control("/control/call/release?id=" + call);
                // Restored to Available, the state the test set before the change.
                StandIns.Control("/control/agent/state?agent=agent3@example.test&state=Available");
                // Stops the channel opened by Connect, as the comment in Connect warns that an
                // open channel would double every event.
                Ui.Run(() => WallBoardApp.Instance.App.Stop());
            }
        }

        /// <summary>
        /// Injects a queue directly, with no login, to see how an empty view renders.
        /// </summary>
        [Fact]
        public void AViewWithoutDataShowsHyphensForColumnsNotOfItsQueueTypeAndNoAgentRows()
        {
            const string queue = "empty@example.test";
            // The queue is a CallCenter type, so the web chat column is not of its type.
            Ui.Run(() => WallBoardApp.Instance.BWCallCenterDictionary[queue] = new CallCenter { LoginId = queue, Name = "Empty", CallcenterType = QueueType.CallCenter });
            try
            {
                // Zero agents, no agent sort, and an InboundCalls agent column; with no users in
                // the view, the agent grid stays empty.
                DisplayTemplate template = Template("DT_empty", (int)SummaryStats.QueueDisplayOptions.All, 0, null,
                    new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER },
                    new SummaryStatsColumn { Column = "queueWebChatQueued", Header = "", ValueType = StatsColumn.DataType.INTEGER },
                    new UserStatsColumn { Column = "InboundCalls", Header = "", ValueType = StatsColumn.DataType.INTEGER });
                ViewMap view = View("Empty", template.Id, queue);
                Use(template, view);
                UCDashboard dashboard = OpenWallboard();
                // Shows the view directly instead of through the context menu.
                Ui.Run(() => dashboard.ucWallboardUserCtrl.ShowTabularViewInDashboard(view));

                string[][] queues = Ui.Run(() => Rows(dashboard, "grd_queues"));
                // Name, queue count 0, and a hyphen for the web chat column, in template column
                // order.
                Assert.Equal(new[] { "Empty", "0", "-" }, queues.Single());
                Assert.Empty(Ui.Run(() => Rows(dashboard, "grd_agents")));
            }
            finally
            {
                Ui.Run(() => WallBoardApp.Instance.BWCallCenterDictionary.Remove(queue));
            }
        }

        /// <summary>
        /// Two queues and two users whose names sort the same way as their logins, so the expected
        /// order is the same for both grids.
        /// </summary>
        [Fact]
        public void AHeaderClickOrdersTheQueuesAndAgentsTheWayItsArrowPoints()
        {
            string[] queues = { "alpha@example.test", "beta@example.test" };
            BWUser[] users = { new BWUser { LoginID = "avery@example.test", Name = "Avery", IsCallsSubscriptionSuccess = true },
                new BWUser { LoginID = "blake@example.test", Name = "Blake", IsCallsSubscriptionSuccess = true } };
            // Each user gets per-queue stats for both queues, so both appear as agent rows for the
            // view.
            foreach (BWUser user in users)
                foreach (string queue in queues)
                    user.CallcenterStatsDictionary[queue] = new OmniChannelUser();
            UserGroup group = new UserGroup { UsergroupID = "UG_sort", Name = "Sorted", IncludedUserList = users.Select(user => user.LoginID).ToList() };
            DisplayTemplate template = Template("DT_sort", (int)SummaryStats.QueueDisplayOptions.All, 0, "Name",
                new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER },
                new UserStatsColumn { Column = "InboundCalls", Header = "", ValueType = StatsColumn.DataType.INTEGER });
            // Both grids start sorted by name, so the first header click reverses nothing and the
            // arrow's direction decides the order.
            template.DisplaySummaryStats.QueueBasedOnSelectedValue = "Name";
            ViewMap view = View("Sorted", template.Id, queues);
            view.CheckedUserGroupList.Add(group.UsergroupID);
            // Non call-centre calls are excluded, and total rows are off, so each grid holds only
            // the named rows.
            view.IsIncludeNonCallCenterCalls = false;
            view.IsDisplayTotal = false;
            Use(template, view);
            UCDashboard dashboard = OpenWallboard();
            // The data is injected after OpenWallboard so the page already exists when the view is
            // shown.
            Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                foreach (string queue in queues)
                    app.BWCallCenterDictionary[queue] = new CallCenter { LoginId = queue, Name = queue == queues[0] ? "Alpha" : "Beta", CallcenterType = QueueType.CallCenter };
                foreach (BWUser user in users)
                    app.BWUserdictionary[user.LoginID] = user;
                app.BWUserGroupList.Add(group);
            });
            try
            {
                UCWallboard wallboard = dashboard.ucWallboardUserCtrl;
                Ui.Run(() => wallboard.ShowTabularViewInDashboard(view));
                // The first click on a header points its arrow up (lowest first), the second down.
                foreach (string[] expected in new[] { new[] { "Alpha", "Beta", "Avery", "Blake" }, new[] { "Beta", "Alpha", "Blake", "Avery" } })
                {
                    string[] names = Ui.Run(() =>
                    {
                        foreach (string grid in new[] { "grd_queues", "grd_agents" })
                            Ui.Call(wallboard, "Grid_ColumnHeaderMouseClick", Ui.Field<DataGridView>(wallboard, grid), new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                        // Every other refresh rebuilds the rows in the new order.
                        Ui.Call(wallboard, "RefreshTimer_Tick", null, EventArgs.Empty);
                        // Two ticks in a row, per the rule above, so exactly one of them rebuilds
                        // the rows.
                        Ui.Call(wallboard, "RefreshTimer_Tick", null, EventArgs.Empty);
                        // First cells of the queue rows, followed by those of the agent rows.
                        return Rows(dashboard, "grd_queues").Concat(Rows(dashboard, "grd_agents")).Select(row => row[0]).ToArray();
                    });
                    Assert.Equal(expected, names);
                }
            }
            finally
            {
                // Removes every queue, user and group this test injected.
                Ui.Run(() =>
                {
                    WallBoardApp app = WallBoardApp.Instance;
                    foreach (string queue in queues)
                        app.BWCallCenterDictionary.Remove(queue);
                    foreach (BWUser user in users)
                        app.BWUserdictionary.Remove(user.LoginID);
                    app.BWUserGroupList.Remove(group);
                });
            }
        }

        /// <summary>
        /// Two queues' stats for one user, shown through a group, to check how the row combines
        /// them.
        /// </summary>
        [Fact]
        public void AGroupMembersRowAveragesItsCallsOverTheViewsQueues()
        {
            const string login = "avg@example.test";
            BWUser user = new BWUser { LoginID = login, Name = "Avery Avg", IsCallsSubscriptionSuccess = true };
            // Queue 1: 1 call, 1 answered, 60000 ms in total.
            user.CallcenterStatsDictionary["q1@example.test"] = new OmniChannelUser { InboundTotalCalls = 1, InboundAnsweredCalls = 1, InboundTotalCallDuration = 60000, InboundAverageCallDuration = 60000, AnsweredCallsPercentage = 100 };
            // Queue 2: 4 calls, 3 answered, 120000 ms in total. Combined: 180000 ms over 4
            // answered calls gives 45000 ms, and 4 of 5 answered gives 80 %. Averaging the
            // per-queue figures instead would give 50000 ms and 87.5 %.
            user.CallcenterStatsDictionary["q2@example.test"] = new OmniChannelUser { InboundTotalCalls = 4, InboundAnsweredCalls = 3, InboundTotalCallDuration = 120000, InboundAverageCallDuration = 40000, AnsweredCallsPercentage = 75 };
            UserGroup group = new UserGroup { UsergroupID = "UG_avg", Name = "Averages", IncludedUserList = new List<string> { login } };
            DisplayTemplate template = Template("DT_avg", (int)SummaryStats.QueueDisplayOptions.All, 0, null,
                new UserStatsColumn { Column = "InboundAverageCallDuration", Header = "", ValueType = StatsColumn.DataType.OTHERS },
                new UserStatsColumn { Column = "AnsweredCallsPercentage", Header = "", ValueType = StatsColumn.DataType.PERCENTAGE });
            ViewMap view = View("Averages", template.Id, "q1@example.test", "q2@example.test");
            view.CheckedUserGroupList.Add(group.UsergroupID);
            view.IsIncludeNonCallCenterCalls = false;
            Use(template, view);
            UCDashboard dashboard = OpenWallboard();
            Ui.Run(() => { WallBoardApp.Instance.BWUserdictionary[login] = user; WallBoardApp.Instance.BWUserGroupList.Add(group); });
            try
            {
                // 3 minutes over 4 answered calls, and 4 of 5 calls answered, not the two queues' figures added up.
                string[] row = Ui.Run(() => { dashboard.ucWallboardUserCtrl.ShowTabularViewInDashboard(view); return Rows(dashboard, "grd_agents").Single(); });
                // 45000 ms formatted as hh:mm:ss, and the percentage with a spaced percent sign.
                Assert.Equal(new[] { "Avery Avg", "00:00:45", "80 %" }, row);
            }
            finally
            {
                Ui.Run(() => { WallBoardApp.Instance.BWUserdictionary.Remove(login); WallBoardApp.Instance.BWUserGroupList.Remove(group); });
            }
        }

        [Fact]
        public void RotationMovesToTheNextViewAndFullScreenGoesOnAndOff()
        {
            // Two views sharing one template, each with no queues.
            DisplayTemplate template = Template("DT_rotate", (int)SummaryStats.QueueDisplayOptions.All, 0, null,
                new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER });
            ViewMap first = View("First", template.Id), second = View("Second", template.Id);
            // A different duration for the second view, so the interval change can be seen.
            second.DisplayDuration = 20;
            Use(template, first, second);
            UCDashboard dashboard = OpenWallboard();
            Ui.Run(() => dashboard.ucWallboardUserCtrl.ShowTabularViewInDashboard(first));
            // The dashboard's rotation timer; its Enabled and Interval are read on the UI thread.
            Timer timer = Ui.Field<Timer>(dashboard, "timer");
            // Showing the first view starts rotation at its 30 second duration.
            Assert.True(Ui.Run(() => timer.Enabled && timer.Interval == 30000));

            // One tick moves to Second and sets the interval to its 20 second duration.
            Ui.Run(() => Ui.Call(dashboard, "timer_Tick", timer, EventArgs.Empty));
            Assert.Equal("Second", Ui.Run(() => WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.Name));
            Assert.Equal(20000, Ui.Run(() => timer.Interval));
            // The next tick wraps around from the last view back to the first.
            Ui.Run(() => Ui.Call(dashboard, "timer_Tick", timer, EventArgs.Empty));
            Assert.Equal("First", Ui.Run(() => WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.Name));
            // The context menu lists the views in the order they were installed by Use.
            ContextMenu menu = Ui.Run(() => { ContextMenu m = new ContextMenu(); dashboard.BindContextMenu(m); return m; });
            Assert.Equal(new[] { "First", "Second" }, menu.MenuItems.Cast<MenuItem>().Select(item => item.Text));

            // Full screen hides the menu and shows the dashboard's own buttons; Escape leaves it
            // and saves that the wallboard is not in full screen.
            Ui.Run(() => { home.ShowHeaderPanel(); Ui.Call(home, "resizeBtn_Click", null, EventArgs.Empty); });
            Assert.False(Ui.Run(() => Ui.Field<Control>(home, "mainBtnpanel").Visible));
            Assert.True(Ui.Run(() => Ui.Field<Button>(dashboard, "btn_Minimize").Visible));
            // The state is set on by hand so the test can see Escape clear it.
            Ui.Run(() => WallBoardApp.Instance.ObjSettings.IsFullScreenState = true);
            Message escape = new Message();
            // ProcessCmdKey is called with an empty message, as only the key matters here.
            Ui.Run(() => Ui.Call(dashboard, "ProcessCmdKey", escape, Keys.Escape));
            Assert.True(Ui.Run(() => Ui.Field<Control>(home, "mainBtnpanel").Visible));
            Assert.False(Ui.Run(() => Ui.Field<Button>(dashboard, "btn_Minimize").Visible || WallBoardApp.Instance.ObjSettings.IsFullScreenState));
        }

        /// <summary>
        /// Views added through the View page must join the rotation when the wallboard button is
        /// pressed again.
        /// </summary>
        [Fact]
        public void ViewsSavedOnTheViewPageRotateWhenTheDashboardIsShownAgain()
        {
            DisplayTemplate template = Template("DT_saved", (int)SummaryStats.QueueDisplayOptions.All, 0, null,
                new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER });
            ViewMap first = View("Only", template.Id);
            // Five seconds, so the switch to an added view should not come before about that long.
            first.DisplayDuration = 5;
            Use(template, first);
            UCDashboard dashboard = OpenWallboard();
            // One view: the dashboard shows it and does not rotate.
            Ui.Run(() => dashboard.ucWallboardUserCtrl.ShowTabularViewInDashboard(first));

            // Two views added and saved on the View page, then the left menu's Dashboard.
            UCManageView page = Ui.Run(() => { Ui.Call(home, "btnView_Click", null, EventArgs.Empty); return Ui.Field<UCManageView>(home, "uCManageViewUerCtrl"); });
            foreach (string name in new[] { "Added one", "Added two" })
                Ui.Run(() =>
                {
                    // A new view is started, then filled in and saved with OK: name, this test's
                    // template, and a 10 second duration.
                    Ui.Call(page, "btn_addview_Click", null, EventArgs.Empty);
                    Ui.Field<TextBox>(page, "txt_name").Text = name;
                    Ui.Field<ComboBox>(page, "cmb_template").SelectedValue = template.Id;
                    Ui.Field<NumericUpDown>(page, "num_duration").Value = 10;
                    Ui.Call(page, "btn_ok_Click", null, EventArgs.Empty);
                });
            Ui.Run(() => Ui.Call(home, "btnWallBoard_Click", null, EventArgs.Empty));

            try
            {
                // The dashboard first shows the view it had before the page change.
                Assert.Equal("Only", Ui.Run(() => WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.Name));
                // Timing starts when the dashboard is shown again.
                System.Diagnostics.Stopwatch shown = System.Diagnostics.Stopwatch.StartNew();
                Assert.True(Ui.WaitFor(() => WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.Name == "Added one", 10000));
                // Allows 1 second of slack under the 5 second duration; the wait itself gives up
                // after 10 seconds.
                Assert.True(shown.ElapsedMilliseconds >= 4000);
            }
            finally
            {
                // The next tests find the wallboard not rotating.
                Ui.Run(() => Ui.Field<Timer>(dashboard, "timer").Stop());
            }
        }

        /// <summary>
        /// The View and Display Template pages must follow lists changed elsewhere, and the
        /// dashboard must drop a view whose template is deleted.
        /// </summary>
        [Fact]
        public void TheViewPageAndTheDashboardFollowWhatOtherPagesChanged()
        {
            DisplayTemplate template = Template("DT_lists", (int)SummaryStats.QueueDisplayOptions.All, 0, null,
                new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER });
            ViewMap view = View("Listed", template.Id);
            Use(template, view);
            UCDashboard dashboard = OpenWallboard();
            UserGroup group = new UserGroup { UsergroupID = "UG_night", Name = "Night Shift" };
            // A template with no columns, only needed as an entry in the combo box.
            DisplayTemplate added = Template("DT_added", (int)SummaryStats.QueueDisplayOptions.All, 0, null);
            try
            {
                // A group and a template made while away from the View page are listed when it is shown again.
                UCManageView page = Ui.Run(() => { Ui.Call(home, "btnView_Click", null, EventArgs.Empty); return Ui.Field<UCManageView>(home, "uCManageViewUerCtrl"); });
                // The User Group page is shown, and the lists are changed while the View page is
                // hidden.
                Ui.Run(() => Ui.Call(home, "btnUserGroup_Click", null, EventArgs.Empty));
                Ui.Run(() => { WallBoardApp.Instance.BWUserGroupList.Add(group); WallBoardApp.Instance.DisplayTemplateList.Add(added); });
                Ui.Run(() => Ui.Call(home, "btnView_Click", null, EventArgs.Empty));
                // The group list holds pairs whose value is the group's name.
                Assert.Contains("Night Shift", Ui.Run(() => Ui.Field<CheckedListBox>(page, "chklst_usergroups").Items.Cast<KeyValuePair<string, string>>().Select(item => item.Value).ToList()));
                // The combo box holds the template objects themselves.
                Assert.Contains(added, Ui.Run(() => Ui.Field<ComboBox>(page, "cmb_template").Items.Cast<DisplayTemplate>().ToList()));

                // Deleting the shown view's template on the Display Template page takes the view off the dashboard.
                Ui.Answer = text => DialogResult.Yes;
                Ui.Run(() =>
                {
                    Ui.Call(home, "btnWallBoard_Click", null, EventArgs.Empty);
                    // The view is shown before the delete, so its removal can be seen.
                    dashboard.ucWallboardUserCtrl.ShowTabularViewInDashboard(view);
                    Ui.Call(home, "btnDisplayTemplate_Click", null, EventArgs.Empty);
                    UCManageDisplayTemplate templates = Ui.Field<UCManageDisplayTemplate>(home, "uCManageDisplayTemplateUerCtrl");
                    // Binding first fills the list box with the current templates, so DT_lists can
                    // be selected.
                    templates.BindDisplayTemplate();
                    Ui.Field<ListBox>(templates, "lstbx_tabular").SelectedItem = template;
                    Ui.Call(templates, "btn_deletetabular_Click", null, EventArgs.Empty);
                    Ui.Call(home, "btnWallBoard_Click", null, EventArgs.Empty);
                });
                // With its template gone, the view's panel is hidden on the dashboard.
                Assert.False(Ui.Run(() => Ui.Field<Control>(dashboard, "Outer").Visible));
            }
            finally
            {
                // Prompts go back to OK for later tests. DT_lists is not re-added here, because
                // the deletion removed it.
                Ui.Answer = text => DialogResult.OK;
                Ui.Run(() => { WallBoardApp.Instance.BWUserGroupList.Remove(group); WallBoardApp.Instance.DisplayTemplateList.Remove(added); });
            }
        }

        /// <summary>
        /// The banner labels are read as fields: the view name, a clock, and a server message.
        /// </summary>
        [Fact]
        public void TheBannerFollowsTheConnectionStateAndTheClock()
        {
            DisplayTemplate template = Template("DT_banner", (int)SummaryStats.QueueDisplayOptions.All, 0, null,
                new SummaryStatsColumn { Column = "queueCallsInQueue", Header = "", ValueType = StatsColumn.DataType.INTEGER });
            ViewMap view = View("Banner view", template.Id);
            Use(template, view);
            UCDashboard dashboard = OpenWallboard();
            Ui.Run(() => dashboard.ucWallboardUserCtrl.ShowTabularViewInDashboard(view));
            // The clock is read from lbl_networkLost, and the server message from lbl_CCMessage.
            Label name = Ui.Field<Label>(dashboard, "lbl_summarystatistics"), clock = Ui.Field<Label>(dashboard, "lbl_networkLost"), server = Ui.Field<Label>(dashboard, "lbl_CCMessage");
            // The dropped-connection text is read through the same language lookup that the page
            // uses.
            string dropped = Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue("Prompt.ConnectionDropped"));
            try
            {
                Assert.Equal("Banner view", Ui.Run(() => name.Text));
                string time = Ui.Run(() => clock.Text);
                // The clock must change within 3 seconds, showing that it ticks.
                Assert.True(Ui.WaitFor(() => clock.Text != time, 3000));

                // Losing the connection replaces the view name with the dropped text.
                Ui.Run(() => WallBoardApp.Instance.IsInternetAvailable = false);
                Assert.True(Ui.WaitFor(() => name.Text == dropped, 3000));
                // With the connection back and the override flag set, the name returns and the
                // server message is shown.
                Ui.Run(() => { WallBoardApp.Instance.IsInternetAvailable = true; WallBoardApp.Instance.IMOverRiddenReceived = true; });
                Assert.True(Ui.WaitFor(() => name.Text == "Banner view" && server.Visible
                    && server.Text == WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.NotConnectedToServer"), 3000));
            }
            finally
            {
                // Both flags go back to their normal values, so later tests see a connected, not
                // overridden, app.
                Ui.Run(() => { WallBoardApp.Instance.IsInternetAvailable = true; WallBoardApp.Instance.IMOverRiddenReceived = false; });
            }
        }
    }
}
