/*
 * Master-detail editor over the application's shared list of views. A name-sorted copy of that
 * list is bound to the list box, and selecting, adding, editing or cancelling all go through
 * ShowView. ShowView fills the properties panel and records which view is being edited and whether
 * it is new; that state stays in place until OK or the next ShowView. The template combo follows
 * the tabular/graphical radio through BindTemplates. OK validates the panel, copies it back onto
 * the view and appends a new view to the shared list; then it and Delete both call SaveViews and
 * PopulateList to persist and rebind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Lists the views (ViewMapList) and edits the selected or a new one: name, tabular or
    /// graphical template, display duration, font size, queues or user groups and the display
    /// options. OK saves the views to ViewMaps.xml.
    /// </summary>
    public partial class UCManageView : UserControl
    {
        /// <summary>
        /// Name-sorted copy of WallBoardApp.Instance.ViewMapList, rebuilt by each PopulateList.
        /// ViewMap is a reference type, so its items are the same objects as the shared list's and
        /// edits to them reach that list, but adds and removes must go to the shared list itself.
        /// </summary>
        List<ViewMap> viewMapList;
        /// <summary>
        /// The view shown in the properties panel; a new view is added to ViewMapList on OK.
        /// </summary>
        ViewMap objEditViewMap;
        /// <summary>
        /// Set together with objEditViewMap by ShowView, and true only for the view built by Add,
        /// so OK appends that view to the shared list once while an existing view is changed in
        /// place.
        /// </summary>
        bool isNewView;

        public UCManageView()
        {
            InitializeComponent();
            this.lstbx_views.DrawMode = DrawMode.OwnerDrawVariable;
            // Any failure while setting up is logged and the constructor still returns, leaving
            // the control only partly labelled.
            try
            {
                lbl_views.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.View");
                lbl_heading.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.View.Heading");
                lbl_name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                lbl_type.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Type");
                rdb_tabular.Text = WallBoardApp.Instance.GetLanguageTagValue("View.Tabular");
                rdb_graphical.Text = WallBoardApp.Instance.GetLanguageTagValue("View.Graphical");
                lbl_template.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate");
                lbl_duration.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DisplayDuration");
                lbl_seconds.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Seconds");
                lbl_fontsize.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Wallboard.Display.FontSize");
                chk_includename.Text = WallBoardApp.Instance.GetLanguageTagValue("View.IncludeName");
                chk_showinwallboard.Text = WallBoardApp.Instance.GetLanguageTagValue("View.ShowViewInWallboard");
                chk_totalrow.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DisplayrowTotal");
                lbl_datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                lbl_queues.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Authentication.CallCenters");
                lbl_usergroups.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.UserGroups");
                chk_includecc.Text = WallBoardApp.Instance.GetLanguageTagValue("View.IncludeCallCenterCalls");
                chk_includenoncc.Text = WallBoardApp.Instance.GetLanguageTagValue("View.IncludeNonCallCenterCalls");
                btn_ok.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btn_cancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                foreach (Control control in new Control[] { lbl_views, lstbx_views, lbl_name, txt_name, lbl_type, rdb_tabular, rdb_graphical, lbl_template, cmb_template,
                    lbl_duration, num_duration, lbl_seconds, lbl_fontsize, num_fontsize, chk_includename, chk_showinwallboard, chk_totalrow, lbl_queues,
                    chklst_queues, lbl_usergroups, chklst_usergroups, chk_includecc, chk_includenoncc, btn_ok, btn_cancel })
                {
                    control.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                }
                lbl_heading.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Bold);
                lbl_datasource.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Bold);
                // Tabular licences keep no graphical views (WallBoardApp.LoadViewMaps).
                rdb_graphical.Enabled = !WallBoardApp.Instance.ObjLicensing.LicenseType.ToString().Contains("Tabular");
                // Handlers are wired before PopulateList so that the selection made by data
                // binding also fills the panel.
                lstbx_views.SelectedIndexChanged += new EventHandler(this.lstbx_views_SelectedIndexChanged);
                rdb_tabular.CheckedChanged += new EventHandler(this.rdb_tabular_CheckedChanged);
                this.VisibleChanged += new EventHandler(this.UCManageView_VisibleChanged);
                PopulateList();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(UCManageView), ex);
            }
        }

        /// <summary>
        /// Templates, queues and groups may change on the other pages, so the panel is reloaded
        /// each time the page is shown.
        /// </summary>
        private void UCManageView_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the page is hidden, so the reload runs only on
            // showing; it drops any unsaved edits in the panel.
            if (this.Visible)
            {
                PopulateList();
            }
        }

        public void PopulateList()
        {
            try
            {
                viewMapList = WallBoardApp.Instance.ViewMapList.OrderBy(i => i.Name).ToList();
                // Binding selects the first view when there is one; with an empty list
                // SelectedItem stays null and the call at the end disables the panel.
                lstbx_views.DataSource = new BindingSource(viewMapList, null);
                lstbx_views.DisplayMember = "Name";
                btn_editview.Enabled = btn_deleteview.Enabled = viewMapList.Count > 0;
                chklst_queues.Items.Clear();
                // Items are KeyValuePair(id, name): SetChecked and GetChecked work on the Key, and
                // the list shows the Value through DisplayMember.
                foreach (CallCenter objCallCenter in WallBoardApp.Instance.BWCallCenterDictionary.Values.OrderBy(i => i.Name))
                {
                    chklst_queues.Items.Add(new KeyValuePair<string, string>(objCallCenter.LoginId, objCallCenter.Name));
                }
                chklst_usergroups.Items.Clear();
                foreach (UserGroup objUserGroup in WallBoardApp.Instance.BWUserGroupList.OrderBy(i => i.Name))
                {
                    chklst_usergroups.Items.Add(new KeyValuePair<string, string>(objUserGroup.UsergroupID, objUserGroup.Name));
                }
                chklst_queues.DisplayMember = chklst_usergroups.DisplayMember = "Value";
                // Called directly as well, because rebinding to the same selection may raise no
                // change event.
                ShowView(lstbx_views.SelectedItem as ViewMap, false);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(PopulateList), ex);
            }
        }

        private void lstbx_views_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the owner-drawn list so the new selection is drawn.
            lstbx_views.Invalidate();
            ShowView(lstbx_views.SelectedItem as ViewMap, false);
        }

        /// <summary>
        /// Fills the properties panel from a view; a null view empties and disables it.
        /// </summary>
        private void ShowView(ViewMap objViewMap, bool isNew)
        {
            try
            {
                // Recorded before the radios change, because the CheckedChanged they raise calls
                // BindTemplates, which reads objEditViewMap.
                objEditViewMap = objViewMap;
                isNewView = isNew;
                PropertiestableLayoutPanel.Enabled = btn_ok.Enabled = btn_cancel.Enabled = objViewMap != null;
                if (objViewMap == null)
                {
                    txt_name.Text = string.Empty;
                    cmb_template.DataSource = null;
                    return;
                }
                txt_name.Text = objViewMap.Name;
                // Changing the radios fires rdb_tabular_CheckedChanged, which rebinds the
                // templates and toggles the data-source panel. BindTemplates is still called below
                // because no event fires when the type stays the same.
                rdb_graphical.Checked = objViewMap.IsCharting;
                rdb_tabular.Checked = !objViewMap.IsCharting;
                BindTemplates();
                // NumericUpDown throws if Value is outside Minimum..Maximum, so the stored
                // duration is clamped; for example, with a Maximum of 600, a stored 900 shows as
                // 600.
                num_duration.Value = Math.Min(num_duration.Maximum, Math.Max(num_duration.Minimum, objViewMap.DisplayDuration));
                float fontSize;
                // Parsed with the invariant culture to match how OK writes it. "14.5" gives 14.5,
                // while "14,5" or a null string fails the parse and falls back to 12.
                num_fontsize.Value = float.TryParse(objViewMap.FontSize, NumberStyles.Float, CultureInfo.InvariantCulture, out fontSize)
                    ? Math.Min(num_fontsize.Maximum, Math.Max(num_fontsize.Minimum, (decimal)fontSize)) : 12;
                chk_includename.Checked = objViewMap.IsIncludeNameinDisplay;
                chk_showinwallboard.Checked = objViewMap.IsShowViewinDashboard;
                chk_totalrow.Checked = objViewMap.IsDisplayTotal;
                chk_includecc.Checked = objViewMap.IsIncludeCallCenterCalls;
                chk_includenoncc.Checked = objViewMap.IsIncludeNonCallCenterCalls;
                SetChecked(chklst_queues, objViewMap.CheckedCallCenterList);
                SetChecked(chklst_usergroups, objViewMap.CheckedUserGroupList);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(ShowView), ex);
            }
        }

        /// <summary>
        /// Checks an item exactly when its Key is in checkedIds, and a null list unchecks
        /// everything. Ids with no matching item are ignored, so they are lost the next time OK
        /// saves the view.
        /// </summary>
        private static void SetChecked(CheckedListBox list, List<string> checkedIds)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, checkedIds != null && checkedIds.Contains(((KeyValuePair<string, string>)list.Items[i]).Key));
            }
        }

        /// <summary>
        /// Returns the keys of the checked items in list order, which is name order.
        /// </summary>
        private static List<string> GetChecked(CheckedListBox list)
        {
            return list.CheckedItems.Cast<KeyValuePair<string, string>>().Select(item => item.Key).ToList();
        }

        /// <summary>
        /// Lists the tabular or the graphical templates and selects the view's one.
        /// </summary>
        private void BindTemplates()
        {
            if (rdb_graphical.Checked)
            {
                cmb_template.DataSource = new BindingSource(WallBoardApp.Instance.VisualTemplateList.OrderBy(i => i.Title).ToList(), null);
                cmb_template.DisplayMember = "Title";
            }
            else
            {
                cmb_template.DataSource = new BindingSource(WallBoardApp.Instance.DisplayTemplateList.OrderBy(i => i.Name).ToList(), null);
                cmb_template.DisplayMember = "Name";
            }
            cmb_template.ValueMember = "Id";
            // The stored template is reselected only when the view's type matches the radio. After
            // a type flip the combo keeps binding's default, the first template, or null if that
            // list is empty, and OK then rejects the null.
            if (objEditViewMap != null && objEditViewMap.DisplayTemplateID != null && objEditViewMap.IsCharting == rdb_graphical.Checked)
            {
                cmb_template.SelectedValue = objEditViewMap.DisplayTemplateID;
            }
        }

        private void rdb_tabular_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Queues, user groups and the totals row belong to tabular views; a graphical view
                // takes its data sources from its template.
                DataSourcePanel.Enabled = chk_totalrow.Enabled = rdb_tabular.Checked;
                // Without a view in the panel there is no selection to restore, so the combo is
                // not rebound.
                if (objEditViewMap != null)
                {
                    BindTemplates();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(rdb_tabular_CheckedChanged), ex);
            }
        }

        private void btn_addview_Click(object sender, EventArgs e)
        {
            try
            {
                // A view needs a template of either kind, so Add stops when neither list has one.
                if (WallBoardApp.Instance.DisplayTemplateList.Count == 0 && WallBoardApp.Instance.VisualTemplateList.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.OneDisplayTemplate"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ViewMap objViewMap = new ViewMap();
                objViewMap.Id = "VM_@" + WallBoardApp.Instance.GenerateUUID();
                // The view is tabular unless there are no tabular templates; for example, 0
                // tabular and 3 graphical templates give a graphical view.
                objViewMap.IsCharting = WallBoardApp.Instance.DisplayTemplateList.Count == 0;
                objViewMap.DisplayDuration = 30;
                objViewMap.FontSize = "12";
                objViewMap.IsIncludeNameinDisplay = true;
                objViewMap.IsShowViewinDashboard = true;
                objViewMap.IsIncludeCallCenterCalls = true;
                objViewMap.IsIncludeNonCallCenterCalls = true;
                // Clearing raises SelectedIndexChanged, which calls ShowView(null); doing it first
                // keeps the new view in the panel afterwards.
                lstbx_views.ClearSelected();
                ShowView(objViewMap, true);
                txt_name.Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(btn_addview_Click), ex);
            }
        }

        private void btn_editview_Click(object sender, EventArgs e)
        {
            // Reloads the selected view from its stored values, discarding unsaved panel edits.
            ShowView(lstbx_views.SelectedItem as ViewMap, false);
            txt_name.Focus();
        }

        private void btn_deleteview_Click(object sender, EventArgs e)
        {
            try
            {
                ViewMap objViewMap = lstbx_views.SelectedItem as ViewMap;
                // Removed from the shared list; the sorted copy is rebuilt by PopulateList.
                // Deletion is saved at once, without OK.
                if (objViewMap != null && MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.RemoveViewConfirmation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    WallBoardApp.Instance.ViewMapList.Remove(objViewMap);
                    SaveViews();
                    PopulateList();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(btn_deleteview_Click), ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (objEditViewMap == null)
                {
                    return;
                }
                // The trimmed name is written back so the box shows the name that will be stored.
                txt_name.Text = txt_name.Text.Trim();
                string message = null;
                if (txt_name.Text.Length == 0)
                {
                    message = "View.NameCannotEmpty";
                }
                else if (WallBoardApp.Instance.ViewMapList.Exists(view => view != objEditViewMap && view.Name == txt_name.Text))
                {
                    message = "View.NameAlreadyExist";
                }
                else if (cmb_template.SelectedValue == null)
                {
                    message = "View.OneDisplayTemplate";
                }
                else if (rdb_tabular.Checked && chklst_usergroups.CheckedItems.Count > 0 && !chk_includecc.Checked && !chk_includenoncc.Checked)
                {
                    message = "View.CheckOneOptionForUsergroup";
                }
                if (message != null)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue(message), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                objEditViewMap.Name = txt_name.Text;
                objEditViewMap.IsCharting = rdb_graphical.Checked;
                objEditViewMap.DisplayTemplateID = cmb_template.SelectedValue.ToString();
                // The cast drops any fraction of the duration.
                objEditViewMap.DisplayDuration = (int)num_duration.Value;
                // Invariant formatting keeps the decimal point readable by the parse in ShowView.
                objEditViewMap.FontSize = num_fontsize.Value.ToString(CultureInfo.InvariantCulture);
                objEditViewMap.IsIncludeNameinDisplay = chk_includename.Checked;
                objEditViewMap.IsShowViewinDashboard = chk_showinwallboard.Checked;
                objEditViewMap.IsDisplayTotal = chk_totalrow.Checked;
                objEditViewMap.IsIncludeCallCenterCalls = chk_includecc.Checked;
                objEditViewMap.IsIncludeNonCallCenterCalls = chk_includenoncc.Checked;
                // Graphical views store empty queue and group lists, since their data comes from
                // the template.
                objEditViewMap.CheckedCallCenterList = rdb_tabular.Checked ? GetChecked(chklst_queues) : new List<string>();
                objEditViewMap.CheckedUserGroupList = rdb_tabular.Checked ? GetChecked(chklst_usergroups) : new List<string>();
                if (isNewView)
                {
                    WallBoardApp.Instance.ViewMapList.Add(objEditViewMap);
                }
                // Kept in a local because PopulateList calls ShowView, which replaces
                // objEditViewMap with the first listed view.
                ViewMap objSavedViewMap = objEditViewMap;
                SaveViews();
                PopulateList();
                // Reselecting raises SelectedIndexChanged, so the panel shows the saved view; this
                // works because the sorted copy holds the same object.
                lstbx_views.SelectedItem = objSavedViewMap;
                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SavedSuccessfully"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageView), nameof(btn_ok_Click), ex);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Drops the unsaved edits, and a new view that was never saved.
            ShowView(lstbx_views.SelectedItem as ViewMap, false);
        }

        /// <summary>
        /// Saves ViewMaps.xml and refreshes the views the wallboard rotates through.
        /// </summary>
        private static void SaveViews()
        {
            // Recomputed from the shared list before saving. FindAll keeps that list's order, not
            // the name order shown here.
            WallBoardApp.Instance.ViewsToShowInDashboard = WallBoardApp.Instance.ViewMapList.FindAll(view => view.IsShowViewinDashboard);
            WallBoardApp.Instance.SaveViewMaps();
        }

        private void lstbx_views_DoubleClick(object sender, EventArgs e)
        {
            // A double-click behaves like Edit.
            btn_editview_Click(sender, e);
        }
    }
}
