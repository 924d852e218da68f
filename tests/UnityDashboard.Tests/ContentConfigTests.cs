/*
 * Drives the dashboard's configuration screens through their own handlers. Home builds a HomePage
 * over a fixed licence, two directory users and one queue. Page reaches a management screen, and
 * Open reaches a modal editor from a background thread. Saving tests fill controls, press OK or
 * save, then empty the in-memory list and load it again from its file, so only written data is
 * checked. Refusal tests compare the exact messages shown with language tags and check that list
 * counts stayed the same. All tests share WallBoardApp.Instance, so most first remove or reuse the
 * names they need.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Xunit;

namespace UnityDashboard.Tests
{
    // User groups, tabular and graphical templates and views, each made on its screen
    // from HomePage's buttons behind the licence and saved to its file.
    public class ContentConfigTests
    {
        /// <summary>
        /// Only Home reads this, setting it as LastLoginUser before each HomePage is built.
        /// </summary>
        const string User = "contenttests@example.test";

        /// <summary>Saved settings, the licence state set by the test itself, a directory of two users and a queue, then HomePage.</summary>
        static HomePage Home()
        {
            return Ui.Run(() =>
            {
                WallBoardApp app = WallBoardApp.Instance;
                app.LastLoginUser = User;
                // Settings already loaded are kept, and a new Setting is made only when there are
                // none.
                app.ObjSettings = app.ObjSettings ?? new Setting();
                app.ObjLicensing.LicenseType = LicenseType.Graphical100;
                app.ObjLicensing.LicensingResponseSuccess = true;
                // The entries are assigned by key rather than added, so calling Home in every test
                // sets the same two users again without a duplicate.
                foreach (string name in new[] { "Ann", "Bob" })
                    app.BWUserdictionary[name + "@content"] = new BWUser { LoginID = name + "@content", Name = name, IsSubscribedAdvancedCall = true };
                // The one queue, sales@content, is checked later as a chart data source and as a
                // view's queue.
                app.BWCallCenterDictionary["sales@content"] = new CallCenter { LoginId = "sales@content", Name = "Sales Content" };
                HomePage home = new HomePage("StartUpComplete");
                home.Show();
                return home;
            });
        }

        /// <summary>
        /// The handler runs in one Ui.Run and the field is read in another. For example,
        /// btnUserGroup_Click followed by uCManageUserGroupUerCtrl gives the user group page.
        /// </summary>
        static T Page<T>(HomePage home, string button, string field)
        {
            Ui.Run(() => Ui.Call(home, button, null, EventArgs.Empty));
            return Ui.Run(() => Ui.Field<T>(home, field));
        }

        /// <summary>Clicks a button that opens a modal form and returns the form once it shows.</summary>
        static T Open<T>(object owner, string handler) where T : Form
        {
            // The handler opens a modal form and does not return until that form closes, so it
            // runs on its own background thread, and the test looks for the form instead of
            // waiting for the call.
            new Thread(() => Ui.Run(() => Ui.Call(owner, handler, null, EventArgs.Empty))) { IsBackground = true }.Start();
            T form = null;
            // This polls until a visible form of type T is open, takes the first one, and fails
            // the test if none appears.
            Assert.True(Ui.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null));
            return form;
        }

        static string Tag(string tag)
        {
            // Expected messages and texts are looked up through the same language tags, so the
            // asserts hold in any language.
            return Ui.Run(() => WallBoardApp.Instance.GetLanguageTagValue(tag));
        }

        static void Close(Form form)
        {
            // A modal editor that closed itself on OK is already disposed, so Close is only called
            // on forms that are still alive.
            Ui.Run(() => { if (!form.IsDisposed) form.Close(); });
        }

        /// <summary>Runs the action and returns the messages it showed.</summary>
        static List<string> Messages(Action action)
        {
            // The count is taken before the action, and only the entries past it are returned.
            // With 5 messages before and one shown by the action, Skip(5) gives a list of one, and
            // an accepted input gives an empty list.
            int from;
            lock (Ui.Messages)
                from = Ui.Messages.Count;
            Ui.Run(action);
            lock (Ui.Messages)
                return Ui.Messages.Skip(from).ToList();
        }

        [Fact]
        public void UserGroupFormSavesTheGroupToUserGroupsXml()
        {
            HomePage home = Home();
            // A group left by an earlier run would make the name count as taken.
            Ui.Run(() => WallBoardApp.Instance.BWUserGroupList.RemoveAll(g => g.Name == "Team Content"));
            UCManageUserGroup page = Page<UCManageUserGroup>(home, "btnUserGroup_Click", "uCManageUserGroupUerCtrl");
            UserGroupForm form = Open<UserGroupForm>(page, "btn_addusergroup_Click");
            Ui.Run(() =>
            {
                // The padded name has to come back as "Team Content", as the Single lookup below
                // expects, so the form must store it trimmed.
                Ui.Field<TextBox>(form, "txt_name").Text = " Team Content ";
                ListBox available = Ui.Field<ListBox>(form, "lst_available");
                // Ann is picked by LoginID, then moved to the included list before OK saves.
                available.SelectedItem = available.Items.Cast<BWUser>().First(u => u.LoginID == "Ann@content");
                Ui.Call(form, "btn_add_Click", null, EventArgs.Empty);
                Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty);
            });
            // The test waits for the editor to go away, either disposed or only hidden.
            Assert.True(Ui.WaitFor(() => form.IsDisposed || !form.Visible));

            List<UserGroup> loaded = Ui.Run(() =>
            {
                // A fresh empty list before LoadUserGroups means the group below can only come
                // from the saved file, not from the list the form changed.
                WallBoardApp.Instance.BWUserGroupList = new List<UserGroup>();
                WallBoardApp.Instance.LoadUserGroups();
                return WallBoardApp.Instance.BWUserGroupList;
            });
            UserGroup group = loaded.Single(g => g.Name == "Team Content");
            // Only Ann was added, so the saved group holds exactly her login.
            Assert.Equal(new[] { "Ann@content" }, group.IncludedUserList);
            Close(home);
        }

        [Fact]
        public void TabularTemplateIsSavedToDisplayTemplatesXml()
        {
            HomePage home = Home();
            Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList.RemoveAll(t => t.Name == "Tab Content"));
            UCManageDisplayTemplate page = Page<UCManageDisplayTemplate>(home, "btnDisplayTemplate_Click", "uCManageDisplayTemplateUerCtrl");
            DisplayTemplateForm form = Open<DisplayTemplateForm>(page, "btn_addtabular_Click");
            string summaryColumn = null;
            string[] userColumns = null;
            Ui.Run(() =>
            {
                UCDTMain main = Ui.Field<UCDTMain>(form, "ucdtMain1");
                main.DisplayTemplateTextbox.Text = "Tab Content";
                ListBox available = Ui.Field<ListBox>(main.ucdtSummaryStatistics, "lst_available");
                // The column name is read while the item is still selected, because btn_add_Click
                // moves it out of lst_available.
                available.SelectedIndex = 0;
                summaryColumn = ((SummaryStatsColumn)available.SelectedItem).Column;
                Ui.Call(main.ucdtSummaryStatistics, "btn_add_Click", null, EventArgs.Empty);
                available = Ui.Field<ListBox>(main.ucdtAgentUserStatistics, "lst_available");
                available.SelectedIndex = 0;
                // The assert on userColumns.Length expects both of the first two items to be
                // selected, so this list has to take more than one selection.
                available.SelectedIndex = 1;
                // The columns are captured in the order they are selected, and the saved template
                // must keep that order.
                userColumns = available.SelectedItems.Cast<UserStatsColumn>().Select(c => c.Column).ToArray();
                Ui.Call(main.ucdtAgentUserStatistics, "btn_add_Click", null, EventArgs.Empty);
                Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty);
            });
            Assert.True(Ui.WaitFor(() => form.IsDisposed));

            // Each call reloads from the file, so the same check runs once before the template is
            // reopened and once after.
            Func<DisplayTemplate> saved = () => Ui.Run(() =>
            {
                WallBoardApp.Instance.DisplayTemplateList = new List<DisplayTemplate>();
                WallBoardApp.Instance.LoadDisplayTemplates();
                return WallBoardApp.Instance.DisplayTemplateList.Single(t => t.Name == "Tab Content");
            });
            DisplayTemplate template = saved();
            Assert.Equal(new[] { summaryColumn }, template.DisplaySummaryStats.IncludedColumnsList.Select(c => c.Column));
            Assert.Equal(2, userColumns.Length);
            Assert.Equal(userColumns, template.DisplayUserStats.IncludedColumnsList.Select(c => c.Column));
            string[] headers = template.DisplayUserStats.IncludedColumnsList.Select(c => c.Header).ToArray();

            // Reopened: each agent column selected in turn, the header box entered and left, then OK.
            ListBox templates = Ui.Run(() => { page.BindDisplayTemplate(); return Ui.Field<ListBox>(page, "lstbx_tabular"); });
            Ui.Run(() => templates.SelectedItem = template);
            form = Open<DisplayTemplateForm>(page, "btn_edittabular_Click");
            List<string> shown = new List<string>();
            Ui.Run(() =>
            {
                UCDTMain main = Ui.Field<UCDTMain>(form, "ucdtMain1");
                // The tab at index 1 is shown before the loop works on ucdtAgentUserStatistics.
                Ui.Field<TabControl>(main, "tabControlStatistics").SelectedIndex = 1;
                ListBox included = Ui.Field<ListBox>(main.ucdtAgentUserStatistics, "lst_included");
                TextBox header = Ui.Field<TextBox>(main.ucdtAgentUserStatistics, "txt_header");
                for (int i = 0; i < included.Items.Count; i++)
                {
                    included.Focus();
                    // Cleared twice, as the editor does: under Mono the first clear selects the first item again.
                    included.ClearSelected();
                    included.ClearSelected();
                    included.SelectedIndex = i;
                    // This records what the header box shows for each included column while it is
                    // selected.
                    shown.Add(header.Text);
                    header.Focus();
                }
                // Focus moves to OK so the header box is left one last time before saving.
                Ui.Field<Button>(form, "btn_ok").Focus();
                Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty);
            });
            Assert.True(Ui.WaitFor(() => form.IsDisposed));
            // Each header shown in the box is the language text of its saved tag. A tag T shows as
            // GetLanguageTagValue(T).
            Assert.Equal(headers.Select(Tag), shown);
            // The template the wallboard shows, then the file.
            Assert.Equal(headers, Ui.Run(() => template.DisplayUserStats.IncludedColumnsList.Select(c => c.Header).ToArray()));
            Assert.Equal(headers, saved().DisplayUserStats.IncludedColumnsList.Select(c => c.Header));
            Close(home);
        }

        /// <summary>Types a text into a grid cell and commits it with a key, as the keyboard does.</summary>
        static void Type(DataGridView grid, int row, int column, string text, Keys commit)
        {
            // BeginEdit(true) selects the cell's current text, and EditingControl exists only once
            // editing has begun.
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // The commit key (Enter or Tab) goes through the grid's dialog-key handling, so
            // validation runs as it would for a real keystroke.
            Ui.Call(grid, "ProcessDialogKey", commit);
        }

        /// <summary>Opens the tabular template editor, includes the column on the tab and returns its threshold grid.</summary>
        static DataGridView ThresholdGrid(DisplayTemplateForm form, Func<UCDTMain, Control> tab, string column)
        {
            return Ui.Run(() =>
            {
                UCDTMain main = Ui.Field<UCDTMain>(form, "ucdtMain1");
                main.DisplayTemplateTextbox.Text = "Thresholds Content";
                ListBox available = Ui.Field<ListBox>(tab(main), "lst_available");
                // Single fails if the column is not offered or is offered twice.
                available.SelectedItem = available.Items.Cast<StatsColumn>().Single(c => c.Column == column);
                Ui.Call(tab(main), "btn_add_Click", null, EventArgs.Empty);
                // tab is called again for each control, so the same statistics control is used for
                // the list, the add button and the grid.
                return Ui.Field<DataGridView>(tab(main), "Grd_columnProperties");
            });
        }

        static List<Threshold> SavedThresholds(Func<DisplayTemplate, IEnumerable<StatsColumn>> columns, string column)
        {
            return Ui.Run(() =>
            {
                WallBoardApp.Instance.DisplayTemplateList = new List<DisplayTemplate>();
                WallBoardApp.Instance.LoadDisplayTemplates();
                // The template is reloaded from the file first, then the one named column in it is
                // found and its Thresholds list is returned.
                return columns(WallBoardApp.Instance.DisplayTemplateList.Single(t => t.Name == "Thresholds Content")).Single(c => c.Column == column).Thresholds;
            });
        }

        [Fact]
        public void QueueColumnThresholdTypedIntoTheGridIsSavedAndAWrongOneRefusedOnce()
        {
            HomePage home = Home();
            // A template left by an earlier run would make "Thresholds Content" a taken name.
            Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList.RemoveAll(t => t.Name == "Thresholds Content"));
            UCManageDisplayTemplate page = Page<UCManageDisplayTemplate>(home, "btnDisplayTemplate_Click", "uCManageDisplayTemplateUerCtrl");
            DisplayTemplateForm form = Open<DisplayTemplateForm>(page, "btn_addtabular_Click");
            DataGridView grid = ThresholdGrid(form, main => main.ucdtSummaryStatistics, "queueCallsInQueue");
            Assert.Empty(Messages(() =>
            {
                // Row 0 gets start 2 committed with Enter and end 5 committed with Tab. Because no
                // message is expected, each value is accepted.
                Type(grid, 0, 0, "2", Keys.Enter);
                Type(grid, 0, 1, "5", Keys.Tab);
                grid.CurrentCell = grid.Rows[0].Cells[2];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = WallBoardApp.Instance.GetLanguageTagValue("Color.Red");
                Ui.Call(grid, "ProcessDialogKey", Keys.Tab);
            }));
            // A non-numeric start in a new row brings exactly one ThresholdValidation message, not
            // one per event.
            Assert.Equal(new[] { Tag("DisplayTemplate.ThresholdValidation") }, Messages(() => Type(grid, 1, 0, "x", Keys.Enter)));
            Ui.Run(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty));
            Assert.True(Ui.WaitFor(() => form.IsDisposed));

            // Only the accepted row is saved. The refused row 1 leaves no second threshold.
            Threshold threshold = Assert.Single(SavedThresholds(t => t.DisplaySummaryStats.IncludedColumnsList, "queueCallsInQueue"));
            Assert.Equal(new[] { "2", "5", Tag("Color.Red") }, new[] { threshold.Start, threshold.End, threshold.Colour });
            Close(home);
        }

        [Fact]
        public void AgentColumnThresholdTypedIntoTheGridIsSavedAndAWrongOneRefusedOnce()
        {
            HomePage home = Home();
            Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList.RemoveAll(t => t.Name == "Thresholds Content"));
            UCManageDisplayTemplate page = Page<UCManageDisplayTemplate>(home, "btnDisplayTemplate_Click", "uCManageDisplayTemplateUerCtrl");
            DisplayTemplateForm form = Open<DisplayTemplateForm>(page, "btn_addtabular_Click");
            DataGridView grid = ThresholdGrid(form, main => main.ucdtAgentUserStatistics, "InboundCalls");
            Assert.Empty(Messages(() =>
            {
                // Unlike the queue test, both values are committed with Tab.
                Type(grid, 0, 0, "1", Keys.Tab);
                Type(grid, 0, 1, "4", Keys.Tab);
                // The colour here comes from cmbx_color outside the grid, and Tab then commits the
                // row.
                ComboBox colours = Ui.Field<ComboBox>(Ui.Field<UCDTMain>(form, "ucdtMain1").ucdtAgentUserStatistics, "cmbx_color");
                colours.SelectedItem = WallBoardApp.Instance.GetLanguageTagValue("Color.Green");
                Ui.Call(grid, "ProcessDialogKey", Keys.Tab);
            }));
            // Here too the wrong start brings a single ThresholdValidation message and nothing
            // more.
            Assert.Equal(new[] { Tag("DisplayTemplate.ThresholdValidation") }, Messages(() => Type(grid, 1, 0, "x", Keys.Tab)));
            Ui.Run(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty));
            Assert.True(Ui.WaitFor(() => form.IsDisposed));

            Threshold threshold = Assert.Single(SavedThresholds(t => t.DisplayUserStats.IncludedColumnsList, "InboundCalls"));
            // The saved colour is the language text of Color.Green, not the tag.
            Assert.Equal(new[] { "1", "4", Tag("Color.Green") }, new[] { threshold.Start, threshold.End, threshold.Colour });
            Close(home);
        }

        [Fact]
        public void GraphicalTemplateIsSavedToVisualTemplateXml()
        {
            HomePage home = Home();
            Ui.Run(() => WallBoardApp.Instance.VisualTemplateList.RemoveAll(t => t.Title == "Chart Content"));
            UCManageDisplayTemplate page = Page<UCManageDisplayTemplate>(home, "btnDisplayTemplate_Click", "uCManageDisplayTemplateUerCtrl");
            ChartingTemplateForm form = Open<ChartingTemplateForm>(page, "btn_addcharting_Click");
            string layout = null;
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(form, "txtbx_Name").Text = "Chart Content";
                // The last layout is chosen, and its text is kept so it can be matched against
                // SelectedLayout.
                form.cmb_template.SelectedIndex = form.cmb_template.Items.Count - 1;
                layout = form.cmb_template.Text;
                DevExpress.XtraEditors.CheckedComboBoxEdit sources = Ui.Field<DevExpress.XtraEditors.CheckedComboBoxEdit>(form, "DefaultDataSource");
                sources.Properties.Items["sales@content"].CheckState = CheckState.Checked;
                // The handler gets the close event that ending the popup would raise, with Normal
                // mode.
                Ui.Call(form, "Properties_Closed", sources, new ClosedEventArgs(PopupCloseMode.Normal));
                Ui.Call(form, "btn_save_Click", null, EventArgs.Empty);
            });
            Assert.True(Ui.WaitFor(() => form.IsDisposed));
            // The form closes before it is disposed, so the modal loop gives HomePage back.
            Assert.True(Ui.Run(() => home.Enabled));

            VisualTemplate template = Ui.Run(() =>
            {
                WallBoardApp.Instance.VisualTemplateList = new List<VisualTemplate>();
                WallBoardApp.Instance.LoadVisualDisplayTemplates();
                return WallBoardApp.Instance.VisualTemplateList.Single(t => t.Title == "Chart Content");
            });
            Assert.Equal(layout, template.SelectedLayout);
            Assert.Equal(new[] { "sales@content" }, template.DefaultDatasourceList);
            // At least one band is saved together with the layout.
            Assert.NotEmpty(template.BandList);
            Close(home);
        }

        [Fact]
        public void ViewIsSavedToViewMapsXmlAndJoinsTheRotation()
        {
            HomePage home = Home();
            Ui.Run(() =>
            {
                WallBoardApp.Instance.ViewMapList.RemoveAll(v => v.Name == "View Content");
                // cmb_template needs an item at index 0, so a tabular template is added when none
                // is loaded.
                if (WallBoardApp.Instance.DisplayTemplateList.Count == 0)
                    WallBoardApp.Instance.DisplayTemplateList.Add(new DisplayTemplate("Base Content", false));
            });
            UCManageView page = Page<UCManageView>(home, "btnView_Click", "uCManageViewUerCtrl");
            string templateId = null;
            Ui.Run(() =>
            {
                // The add handler starts a new view before the fields are filled in.
                Ui.Call(page, "btn_addview_Click", null, EventArgs.Empty);
                Ui.Field<TextBox>(page, "txt_name").Text = "View Content";
                Ui.Field<RadioButton>(page, "rdb_tabular").Checked = true;
                ComboBox template = Ui.Field<ComboBox>(page, "cmb_template");
                template.SelectedIndex = 0;
                // SelectedValue is the template's id, which the saved view must reference.
                templateId = (string)template.SelectedValue;
                Ui.Field<NumericUpDown>(page, "num_duration").Value = 45;
                CheckedListBox queues = Ui.Field<CheckedListBox>(page, "chklst_queues");
                // Queues are listed as id and name pairs. If sales@content were missing, FindIndex
                // would give -1 and SetItemChecked would throw.
                queues.SetItemChecked(queues.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(q => q.Key == "sales@content"), true);
                Ui.Call(page, "btn_ok_Click", null, EventArgs.Empty);
            });
            // The save is confirmed by the message rather than by the page closing.
            Assert.True(Ui.SawMessage(Tag("View.SavedSuccessfully")));

            ViewMap view = Ui.Run(() =>
            {
                WallBoardApp.Instance.ViewMapList = new List<ViewMap>();
                WallBoardApp.Instance.LoadViewMaps();
                return WallBoardApp.Instance.ViewMapList.Single(v => v.Name == "View Content");
            });
            Assert.Equal(templateId, view.DisplayTemplateID);
            Assert.False(view.IsCharting);
            Assert.Equal(45, view.DisplayDuration);
            Assert.Equal(new[] { "sales@content" }, view.CheckedCallCenterList);
            // Saving also adds the view to the set the dashboard rotates through.
            Assert.True(Ui.Run(() => WallBoardApp.Instance.ViewsToShowInDashboard.Any(v => v.Name == "View Content")));
            Close(home);
        }
        [Fact]
        public void UserGroupFormRefusesAnEmptyOrRepeatedName()
        {
            HomePage home = Home();
            Ui.Run(() =>
            {
                // The group is added only if missing, so repeated runs keep a single "Taken
                // Content". Its id UG_@taken is also used by the view in
                // ATemplateInUseKeepsItsViewsUnlessTheDeleteIsAgreed.
                if (!WallBoardApp.Instance.BWUserGroupList.Exists(g => g.Name == "Taken Content"))
                    WallBoardApp.Instance.BWUserGroupList.Add(new UserGroup { Name = "Taken Content", UsergroupID = "UG_@taken", IncludedUserList = new List<string> { "Bob@content" } });
            });
            // The count is kept to prove afterwards that no refused save added a group.
            int count = Ui.Run(() => WallBoardApp.Instance.BWUserGroupList.Count);
            UCManageUserGroup page = Page<UCManageUserGroup>(home, "btnUserGroup_Click", "uCManageUserGroupUerCtrl");
            UserGroupForm form = Open<UserGroupForm>(page, "btn_addusergroup_Click");
            TextBox name = Ui.Run(() => Ui.Field<TextBox>(form, "txt_name"));
            Ui.Run(() =>
            {
                ListBox available = Ui.Field<ListBox>(form, "lst_available");
                available.SelectedIndex = 0;
                // A user is included so that only the name check can fail.
                Ui.Call(form, "btn_add_Click", null, EventArgs.Empty);
                // A name of spaces alone counts as empty and gets SaveValidationMessage.
                name.Text = "  ";
            });
            Assert.Equal(new[] { Tag("UserGroup.Users.SaveValidationMessage") }, Messages(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty)));
            Ui.Run(() => name.Text = "Taken Content");
            Assert.Equal(new[] { Tag("UserGroup.AlreadyExsist") }, Messages(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty)));
            // A refused save leaves the form open, so the test closes it itself below.
            Assert.True(Ui.Run(() => form.Visible));
            Assert.Equal(count, Ui.Run(() => WallBoardApp.Instance.BWUserGroupList.Count));
            Close(form);
            Close(home);
        }

        [Fact]
        public void TemplateEditorsRefuseAnEmptyOrRepeatedNameAndAGraphicalOneWithoutDataSource()
        {
            HomePage home = Home();
            UCManageDisplayTemplate page = Page<UCManageDisplayTemplate>(home, "btnDisplayTemplate_Click", "uCManageDisplayTemplateUerCtrl");
            Ui.Run(() =>
            {
                if (!WallBoardApp.Instance.DisplayTemplateList.Exists(t => t.Name == "Taken Content"))
                    WallBoardApp.Instance.DisplayTemplateList.Add(new DisplayTemplate("Taken Content", false));
                if (!WallBoardApp.Instance.VisualTemplateList.Exists(t => t.Title == "Taken Content"))
                    WallBoardApp.Instance.VisualTemplateList.Add(new VisualTemplate("Taken Content", string.Empty, false));
            });
            int tabular = Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList.Count);
            int graphical = Ui.Run(() => WallBoardApp.Instance.VisualTemplateList.Count);

            DisplayTemplateForm form = Open<DisplayTemplateForm>(page, "btn_addtabular_Click");
            TextBox name = Ui.Run(() => Ui.Field<UCDTMain>(form, "ucdtMain1").DisplayTemplateTextbox);
            Ui.Run(() => name.Text = " ");
            // The checks come in order: a blank name first, then a taken name, and only with a new
            // name does the empty included list get refused.
            Assert.Equal(new[] { Tag("UserGroup.Users.SaveValidationMessage") }, Messages(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty)));
            Ui.Run(() => name.Text = "Taken Content");
            Assert.Equal(new[] { Tag("DisplayTemplate.AlreadyExsist") }, Messages(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty)));
            Ui.Run(() => name.Text = "Empty Content");
            Assert.Equal(new[] { Tag("DisplayTemplate.Prompt.AtleastOneItemInIncludedList") }, Messages(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty)));
            Assert.True(Ui.Run(() => form.Visible));
            Ui.Run(() => Ui.Call(form, "btn_cancel_Click", null, EventArgs.Empty));
            // Cancel has to both dispose the editor and give HomePage back.
            Assert.True(Ui.WaitFor(() => form.IsDisposed && home.Enabled));

            ChartingTemplateForm chart = Open<ChartingTemplateForm>(page, "btn_addcharting_Click");
            TextBox title = Ui.Run(() => Ui.Field<TextBox>(chart, "txtbx_Name"));
            // An empty title brings the same message that the tabular and user group editors use.
            Assert.Equal(new[] { Tag("UserGroup.Users.SaveValidationMessage") }, Messages(() => Ui.Call(chart, "btn_save_Click", null, EventArgs.Empty)));
            Ui.Run(() => title.Text = "Chart Content without source");
            Assert.Equal(new[] { Tag("ChartingTemplate.DefaultDatasource.SaveValidationMessage") }, Messages(() => Ui.Call(chart, "btn_save_Click", null, EventArgs.Empty)));
            Ui.Run(() =>
            {
                title.Text = "Taken Content";
                DevExpress.XtraEditors.CheckedComboBoxEdit sources = Ui.Field<DevExpress.XtraEditors.CheckedComboBoxEdit>(chart, "DefaultDataSource");
                sources.Properties.Items["sales@content"].CheckState = CheckState.Checked;
                Ui.Call(chart, "Properties_Closed", sources, new ClosedEventArgs(PopupCloseMode.Normal));
            });
            // A taken title, even with a source checked, brings the tabular editor's AlreadyExsist
            // tag.
            Assert.Equal(new[] { Tag("DisplayTemplate.AlreadyExsist") }, Messages(() => Ui.Call(chart, "btn_save_Click", null, EventArgs.Empty)));
            Assert.True(Ui.Run(() => chart.Visible));
            Ui.Run(() => Ui.Call(chart, "btn_close_Click", null, EventArgs.Empty));
            Assert.True(Ui.WaitFor(() => chart.IsDisposed && home.Enabled));

            // None of the refused saves changed either template list.
            Assert.Equal(tabular, Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList.Count));
            Assert.Equal(graphical, Ui.Run(() => WallBoardApp.Instance.VisualTemplateList.Count));
            Close(home);
        }

        [Fact]
        public void ATemplateInUseKeepsItsViewsUnlessTheDeleteIsAgreed()
        {
            HomePage home = Home();
            DisplayTemplate template = null;
            ViewMap view = null;
            Ui.Run(() =>
            {
                template = new DisplayTemplate("InUse Content", false);
                WallBoardApp.Instance.DisplayTemplateList.Add(template);
                // The view uses the template and the user group UG_@taken, and it is shown in the
                // dashboard.
                view = new ViewMap { Id = "VM_@inuse", Name = "InUse view Content", DisplayTemplateID = template.Id, FontSize = "12", IsShowViewinDashboard = true };
                view.CheckedUserGroupList.Add("UG_@taken");
                WallBoardApp.Instance.ViewMapList.Add(view);
            });
            UCManageDisplayTemplate page = Page<UCManageDisplayTemplate>(home, "btnDisplayTemplate_Click", "uCManageDisplayTemplateUerCtrl");
            ListBox list = Ui.Run(() => { page.BindDisplayTemplate(); return Ui.Field<ListBox>(page, "lstbx_tabular"); });

            // Queue columns in a template that a view of user groups shows are refused.
            Ui.Run(() => list.SelectedItem = template);
            DisplayTemplateForm form = Open<DisplayTemplateForm>(page, "btn_edittabular_Click");
            Ui.Run(() =>
            {
                UCDTMain main = Ui.Field<UCDTMain>(form, "ucdtMain1");
                // Adding the first summary column is what makes the save refused.
                Ui.Field<ListBox>(main.ucdtSummaryStatistics, "lst_available").SelectedIndex = 0;
                Ui.Call(main.ucdtSummaryStatistics, "btn_add_Click", null, EventArgs.Empty);
            });
            Assert.Equal(new[] { Tag("DisplayTemplate.Validation") }, Messages(() => Ui.Call(form, "btn_ok_Click", null, EventArgs.Empty)));
            Close(form);
            // The refused edit left the template's summary columns empty.
            Assert.Empty(Ui.Run(() => template.DisplaySummaryStats.IncludedColumnsList));

            string question = Tag("DisplayTemplate.DeleteValidation");
            try
            {
                // Only the delete question is answered No; any other message gets OK.
                Ui.Answer = text => text == question ? DialogResult.No : DialogResult.OK;
                Ui.Run(() => list.SelectedItem = template);
                Assert.Equal(new[] { question }, Messages(() => Ui.Call(page, "btn_deletetabular_Click", null, EventArgs.Empty)));
                // Answering No keeps both the template and its view.
                Assert.True(Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList.Contains(template) && WallBoardApp.Instance.ViewMapList.Contains(view)));

                Ui.Answer = text => text == question ? DialogResult.Yes : DialogResult.OK;
                Ui.Run(() => list.SelectedItem = template);
                Assert.Equal(new[] { question }, Messages(() => Ui.Call(page, "btn_deletetabular_Click", null, EventArgs.Empty)));
            }
            finally
            {
                // Later tests get OK for every message again.
                Ui.Answer = text => DialogResult.OK;
            }
            Ui.Run(() =>
            {
                WallBoardApp.Instance.DisplayTemplateList = new List<DisplayTemplate>();
                WallBoardApp.Instance.LoadDisplayTemplates();
                WallBoardApp.Instance.ViewMapList = new List<ViewMap>();
                WallBoardApp.Instance.LoadViewMaps();
            });
            // After Yes and a reload from both files, the template is gone and so is the view that
            // used it, including from the dashboard rotation.
            Assert.DoesNotContain(Ui.Run(() => WallBoardApp.Instance.DisplayTemplateList), t => t.Id == template.Id);
            Assert.DoesNotContain(Ui.Run(() => WallBoardApp.Instance.ViewMapList), v => v.Id == view.Id);
            Assert.DoesNotContain(Ui.Run(() => WallBoardApp.Instance.ViewsToShowInDashboard), v => v.Id == view.Id);
            Close(home);
        }

        [Fact]
        public void ViewRefusesAnEmptyOrRepeatedNameAndNoTemplate()
        {
            HomePage home = Home();
            Ui.Run(() =>
            {
                // A template must exist so that only the name and template checks are tested.
                if (WallBoardApp.Instance.DisplayTemplateList.Count == 0)
                    WallBoardApp.Instance.DisplayTemplateList.Add(new DisplayTemplate("Base Content", false));
                if (!WallBoardApp.Instance.ViewMapList.Exists(v => v.Name == "Taken Content"))
                    WallBoardApp.Instance.ViewMapList.Add(new ViewMap { Id = "VM_@taken", Name = "Taken Content", DisplayTemplateID = WallBoardApp.Instance.DisplayTemplateList[0].Id, FontSize = "12" });
            });
            int count = Ui.Run(() => WallBoardApp.Instance.ViewMapList.Count);
            UCManageView page = Page<UCManageView>(home, "btnView_Click", "uCManageViewUerCtrl");
            // A new view starts with an empty name, which OK refuses first.
            TextBox name = Ui.Run(() => { Ui.Call(page, "btn_addview_Click", null, EventArgs.Empty); return Ui.Field<TextBox>(page, "txt_name"); });
            Assert.Equal(new[] { Tag("View.NameCannotEmpty") }, Messages(() => Ui.Call(page, "btn_ok_Click", null, EventArgs.Empty)));
            Ui.Run(() => name.Text = "Taken Content");
            Assert.Equal(new[] { Tag("View.NameAlreadyExist") }, Messages(() => Ui.Call(page, "btn_ok_Click", null, EventArgs.Empty)));
            // With a fresh name, clearing the template selection brings OneDisplayTemplate.
            Ui.Run(() => { name.Text = "No template Content"; Ui.Field<ComboBox>(page, "cmb_template").SelectedIndex = -1; });
            Assert.Equal(new[] { Tag("View.OneDisplayTemplate") }, Messages(() => Ui.Call(page, "btn_ok_Click", null, EventArgs.Empty)));
            // No refused save added a view.
            Assert.Equal(count, Ui.Run(() => WallBoardApp.Instance.ViewMapList.Count));
            Close(home);
        }
    }
}
