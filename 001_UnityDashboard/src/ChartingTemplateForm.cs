/*
 * Lets the user create or edit a charting template. The user gives it a name, picks a layout from
 * the combo box, and checks one or more call centers as default data sources. The first
 * constructor fills the data-source list. The edit constructor loads an existing template and
 * binds the layout combo. SelectionChange redraws a UCVisualDisplayTemplate preview in
 * Containerpanel, both when the layout changes and when the panel is resized. Checked data sources
 * are held in defaultDatasourceLocalList. That list is updated only when the popup closes
 * normally, and it is what OK saves. OK saves the template and Cancel reverts it. Closing the form
 * any other way also reverts the template, because shouldSave stays false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using Dashboard.View.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;

namespace UnityDashboard
{
    public partial class ChartingTemplateForm : FormBase
    {
        /// <summary>
        /// Preview control that draws the template's first band. SelectionChange creates it lazily
        /// and recreates it on every layout change in add mode.
        /// </summary>
        public UCVisualDisplayTemplate ObjUCVisualDisplayTemplate;
        /// <summary>
        /// Parent management control. OK and Cancel call its BindChartingTemplate so its list is
        /// refreshed after this form changes a template.
        /// </summary>
        private readonly UCManageDisplayTemplate uCManageDisplayTemplate;
        /// <summary>
        /// Template being added or edited. Its IsAdd flag decides whether the layout can be changed
        /// and how duplicate names are checked.
        /// </summary>
        public VisualTemplate objVisualTemplate = null;
        /// <summary>
        /// Set by Containerpanel_Resize to the current first band, so a redraw at the new size
        /// keeps it. Cleared when the layout selection changes, so a new layout starts from its own
        /// bands.
        /// </summary>
        private Band TempBand;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        public CustomCombobox cmb_template;
        private System.Windows.Forms.Label lbllayout;
        private System.Windows.Forms.Panel Containerpanel;
        private System.Windows.Forms.TextBox txtbx_Name;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit DefaultDataSource;
        private System.Windows.Forms.Label lbldefaultdataSource;
        /// <summary>
        /// Set to true by OK and Cancel so that FormClosing does not revert the template a second
        /// time. It stays false when the window is closed some other way.
        /// </summary>
        private bool shouldSave = false;
        /// <summary>
        /// LoginId values of the checked call centers, stored as strings. Only a normal popup close
        /// changes this list, and a cancelled popup is reset from it.
        /// </summary>
        private List<string> defaultDatasourceLocalList = new List<string>();
        public List<string> DefaultDatasourceLocalList
        {
            // Returns the result of Copy() on the backing list rather than the field itself.
            get { return defaultDatasourceLocalList.Copy(); }
        }
        #region Constructors
        /// <summary>
        /// Default form load
        /// </summary>
        /// <param name="uCManageDisplayTemplate"></param>
        public ChartingTemplateForm(UCManageDisplayTemplate uCManageDisplayTemplate)
        {
            // Any exception during setup is logged and not rethrown, so the form can still open
            // partly initialised.
            try
            {
                InitializeComponent();
                // Sets an application-wide flag saying that the visual template editor is open.
                WallBoardApp.Instance.IsDisplayVisualTemplate = true;
                // Subscribes to the popup's Closed event, where the checked items are committed or
                // rolled back depending on how the popup closed.
                DefaultDataSource.Properties.Closed += Properties_Closed;
                cmb_template.DrawMode = DrawMode.OwnerDrawVariable;
                ChangeFont();
                this.uCManageDisplayTemplate = uCManageDisplayTemplate;
                CenterAlignmentOfForm();
                cmb_template.SelectedIndexChanged += new EventHandler(Cmb_template_SelectedIndexChanged);
                Containerpanel.Resize += new EventHandler(Containerpanel_Resize);
                // Adds one checked-list item for each call center in the dictionary. The item
                // value is the LoginId and the caption is the name followed by a localized type
                // suffix in parentheses. Every item starts unchecked.
                foreach (CallCenter QueueName in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                {
                    if (QueueName.CallcenterType == QueueType.ContactCenter)
                    {
                        DefaultDataSource.Properties.Items.Add(QueueName.LoginId, new StringBuilder(QueueName.Name).Append(" (").Append(WallBoardApp.Instance.GetLanguageTagValue("Misc.ContactCenter")).Append(")").ToString(), CheckState.Unchecked, true);
                    }
                    else if (QueueName.CallcenterType == QueueType.OmniChannel)
                    {
                        DefaultDataSource.Properties.Items.Add(QueueName.LoginId, new StringBuilder(QueueName.Name).Append(" (").Append(WallBoardApp.Instance.GetLanguageTagValue("Misc.OmniChannel")).Append(")").ToString(), CheckState.Unchecked, true);
                    }
                    else
                    {
                        DefaultDataSource.Properties.Items.Add(QueueName.LoginId, new StringBuilder(QueueName.Name).Append(" (").Append(WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.CallCenter")).Append(")").ToString(), CheckState.Unchecked, true);
                    }
                }
                // Before each popup opens, the handler resizes the popup and re-checks the items
                // stored in the local list.
                DefaultDataSource.QueryPopUp += DefaultDataSource_QueryPopUp;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "ChartingTemplateFrom(UCManageDisplayTemplate uCManageDisplayTemplate)", ex);
            }
        }
        /// <summary>
        ///  EDIT form load
        /// </summary>
        /// <param name="uCManageDisplayTemplate"></param>
        /// <param name="visualTemplate"></param>
        public ChartingTemplateForm(UCManageDisplayTemplate uCManageDisplayTemplate, VisualTemplate visualTemplate)
            : this(uCManageDisplayTemplate)
        {
            // Runs after the first constructor has finished, so the data-source items and event
            // handlers already exist here.
            try
            {
                objVisualTemplate = visualTemplate;
                this.txtbx_Name.Text = objVisualTemplate.Title;
                // Binds the layout combo and, for an existing template, selects its saved layout.
                // The selection change drives SelectionChange.
                BindCombobox();
                // Keeps a copy of the band list as it was before any editing in this form.
                ObjUCVisualDisplayTemplate.OldBandList = objVisualTemplate.BandList.Copy();
                if (objVisualTemplate != null)
                {
                    // Seeds the working data-source list from the template, so the saved checks
                    // reappear and can be saved again unchanged.
                    defaultDatasourceLocalList.AddRange(objVisualTemplate.DefaultDatasourceList);
                }
                // Called directly with null arguments so the saved items are checked and the
                // editor text is filled in before the user opens the popup.
                DefaultDataSource_QueryPopUp(null, null);
                // An existing template keeps its layout: the combo box is locked unless the
                // template is new.
                if (!objVisualTemplate.IsAdd)
                    cmb_template.Enabled = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "ChartingTemplateFrom", ex);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Redraws the preview at the new panel size and refits the data-source editor's width.
        /// </summary>
        private void Containerpanel_Resize(object sender, EventArgs e)
        {
            if (ObjUCVisualDisplayTemplate != null && ObjUCVisualDisplayTemplate.rootTemplateBand != null)
            {

                // Keeps the first band so that SelectionChange, in add mode, writes it back over
                // the layout's fresh copy rather than losing the edits.
                TempBand = objVisualTemplate.BandList[0];
            }
            SelectionChange();
            ComboBoxResize();
        }

        /// <summary>
        /// Changing tempate for new record only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_template_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new layout choice discards any band kept from a resize, so the preview starts from
            // the chosen layout's first band.
            TempBand = null;
            SelectionChange();
        }

        private void SelectionChange()
        {
            try
            {
                // Creates the preview control on first use, which may be the first resize or
                // selection event.
                if (ObjUCVisualDisplayTemplate == null) ObjUCVisualDisplayTemplate = new UCVisualDisplayTemplate();
                VisualTemplate selectedLayout = (VisualTemplate)cmb_template.SelectedItem;
                // Records the selected layout's title in the application-wide state.
                WallBoardApp.Instance.IsSelectedTemplate = selectedLayout.Title;
                if (objVisualTemplate.IsAdd)
                {
                    // In add mode the old preview is thrown away. The template's bands are
                    // replaced by a copy of the selected layout's bands.
                    ObjUCVisualDisplayTemplate.Dispose();
                    ObjUCVisualDisplayTemplate = new UCVisualDisplayTemplate();
                    objVisualTemplate.BandList = (from s in selectedLayout.BandList select s).ToList().Copy();

                    // After a resize, TempBand is drawn and stored as the first band, so edits
                    // survive the redraw.
                    if (TempBand != null)
                    {

                        ObjUCVisualDisplayTemplate.DrawTemplate(TempBand, Containerpanel.Size, this);
                        objVisualTemplate.BandList[0] = TempBand;
                    }
                    else
                        ObjUCVisualDisplayTemplate.DrawTemplate(objVisualTemplate.BandList[0], Containerpanel.Size, this);
                }
                else
                {
                    // In edit mode the template's own bands are drawn unchanged, and only when at
                    // least one band exists.
                    if (objVisualTemplate.BandList != null && objVisualTemplate.BandList.Count > 0)
                        ObjUCVisualDisplayTemplate.DrawTemplate(objVisualTemplate.BandList[0], Containerpanel.Size, this);
                }

                if (Containerpanel.Controls.Count > 0)
                {
                    // Removes the previous preview so the container only ever holds the current
                    // one.
                    Containerpanel.Controls.Clear();
                }
                Containerpanel.Controls.Add(ObjUCVisualDisplayTemplate);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "SelectionChange", ex);
            }
        }
        /// <summary>
        /// save 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Trims the name in the box itself, so the duplicate check and the saved title
                // both use the trimmed text.
                txtbx_Name.Text = txtbx_Name.Text.Trim();
                // Saving needs a non-empty name and at least one checked data source. Otherwise
                // the else branch shows a message.
                if ((txtbx_Name.Text != string.Empty && txtbx_Name.Text.Length > 0) && defaultDatasourceLocalList.Count > 0)
                {
                    #region Duplicate template name check
                    // A new template's name must not match any existing title. An edited template
                    // is compared only against templates with a different Id, so keeping its own
                    // name passes.
                    if (objVisualTemplate.IsAdd)
                    {
                        foreach (VisualTemplate template in WallBoardApp.Instance.VisualTemplateList)
                        {
                            try
                            {
                                if (template.Title == txtbx_Name.Text)
                                {
                                    ShowNameValidation(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AlreadyExsist"));
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                // An exception on one template is logged and the loop moves on to
                                // the next template.
                                WallBoardApp.LogException("ChartingTemplateFrom", "btn_save_Click_first_loop", ex);
                            }
                        }
                    }
                    else
                    {
                        foreach (VisualTemplate template in WallBoardApp.Instance.VisualTemplateList)
                        {
                            try
                            {
                                if (template.Title == txtbx_Name.Text && template.Id != objVisualTemplate.Id)
                                {
                                    ShowNameValidation(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AlreadyExsist"));
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ChartingTemplateFrom", "btn_save_Click_first_loop", ex);
                            }
                        }
                    }
                    #endregion

                    objVisualTemplate.Title = txtbx_Name.Text;
                    objVisualTemplate.SelectedLayout = cmb_template.Text;
                    // Replaces the template's data-source list with the committed local selection.
                    objVisualTemplate.DefaultDatasourceList.Clear();
                    objVisualTemplate.DefaultDatasourceList.AddRange(defaultDatasourceLocalList);
                    ObjUCVisualDisplayTemplate.SaveVisualDisplayTemplate(objVisualTemplate);
                    // Marks the close as handled so that FormClosing does not revert what was just
                    // saved.
                    shouldSave = true;
                    // Refreshes the parent's template list, which now includes the saved changes.
                    uCManageDisplayTemplate.BindChartingTemplate();
                    if (Containerpanel.Controls.Count > 0)
                    {
                        ObjUCVisualDisplayTemplate.ClearControls();
                        Containerpanel.Controls.Clear();
                    }
                    // Clears the preview and the form's controls before Close and Dispose, so the
                    // drawn bands are detached from this form.
                    this.Controls.Clear();
                    this.Close();
                    Dispose();
                }
                else
                    ShowNameValidation(WallBoardApp.Instance.GetLanguageTagValue(txtbx_Name.Text == string.Empty ? "UserGroup.Users.SaveValidationMessage" : "ChartingTemplate.DefaultDatasource.SaveValidationMessage"));

            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "btn_save_Click()", Ex);
            }
        }

        /// <summary>
        /// cancel button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            try
            {
                // Reverts the template before the parent is rebound. shouldSave is then set so
                // that FormClosing does not revert a second time.
                ObjUCVisualDisplayTemplate.RevertVisualTemplate(objVisualTemplate);
                uCManageDisplayTemplate.BindChartingTemplate();
                shouldSave = true;
                if (Containerpanel.Controls.Count > 0)
                {
                    ObjUCVisualDisplayTemplate.ClearControls();
                    Containerpanel.Controls.Clear();
                }
                this.Controls.Clear();
                this.Close();
                Dispose();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "btn_close_Click()", ex);
            }
        }

        #endregion

        /// <summary>
        /// combox data bind
        /// </summary>
        private void BindCombobox()
        {
            try
            {
                // The combo lists every layout template in the application's dictionary. The
                // BindingSource disallows adding rows through the binding.
                BindingList<VisualTemplate> customList = new BindingList<VisualTemplate>(WallBoardApp.Instance.LayoutTemplateDictionary.Values.ToList());
                BindingSource bs = new BindingSource(customList, null)
                {
                    AllowNew = false
                };
                cmb_template.DataSource = bs;
                cmb_template.DisplayMember = "Title";
                cmb_template.ValueMember = "Id";
                if (objVisualTemplate != null)
                {
                    if (!objVisualTemplate.IsAdd)
                    {
                        // In edit mode, the first layout whose Title equals the template's
                        // SelectedLayout is selected. If none matches, the binding's default
                        // selection is kept.
                        for (int i = 0; i < customList.Count; i++)
                        {
                            try
                            {
                                if (customList[i].Title == objVisualTemplate.SelectedLayout)
                                {
                                    cmb_template.SelectedItem = customList[i];
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ChartingTemplateFrom", "BindCombobox_loop", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "BindCombobox", ex);
            }
        }


        /// <summary>
        /// name validation
        /// </summary>
        private void ShowNameValidation(string message)
        {
            try
            {
                // Shows the message with an information icon, then returns focus to the name box
                // so it can be corrected.
                MessageBox.Show(message, WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtbx_Name.Focus();
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "ShowNameValidation", Ex);
            }
        }

        /// <summary>
        /// Change font
        /// </summary>
        private void ChangeFont()
        {
            // Replaces the designer text with localized strings and sets each control to the
            // application font at 9.75 points.
            try
            {
                lbl_name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                lbl_name.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                lbllayout.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Layout");
                lbllayout.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                lbldefaultdataSource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
                lbldefaultdataSource.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                txtbx_Name.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                btn_ok.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btn_ok.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                btn_cancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                btn_cancel.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.GraphicalTemplate.ChartingTemplate");
                // Wraps the localized "select all" caption in parentheses.
                DefaultDataSource.Properties.SelectAllItemCaption = "(" + WallBoardApp.Instance.GetLanguageTagValue("Misc.SelectAll") + ")";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "changeFont()", ex);
            }
        }

        /// <summary>
        /// Also runs when OK or Cancel call Close. In those cases shouldSave is already true, so
        /// only a close by other means reverts the template here.
        /// </summary>
        private void ChartingTemplateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (shouldSave == false)
                {
                    ObjUCVisualDisplayTemplate.RevertVisualTemplate(objVisualTemplate);
                    shouldSave = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "DisplayTemplateForm_FormClosing", ex);
            }
            // Outside the try block, so the preview is removed even if the revert threw.
            if (Containerpanel.Controls.Count > 0)
            {
                Containerpanel.Controls.Clear();
            }

        }
        /// <summary>
        /// Fits the data-source editor to its text and returns the resulting width, which the popup
        /// also uses. Text wider than 260 pixels gives the measured width plus 50. Narrower text
        /// gives 260, and exactly 260 leaves the width unchanged. For example, text measuring 300
        /// gives a width of 350. At X = 861 in a 1111-pixel form the right edge is 1211, so it
        /// overshoots by 100. The width then becomes 350 - 100 - 23 = 227.
        /// </summary>
        private int ComboBoxResize()
        {
            int width = 0;
            try
            {
                const int minWidth = 260;
                // Measures with a font built from only the editor's font name and size.
                Font font = new Font(DefaultDataSource.Font.Name, DefaultDataSource.Font.Size);
                Size CurrenySize = TextRenderer.MeasureText(DefaultDataSource.Text, font);

                if (CurrenySize.Width > minWidth)
                    DefaultDataSource.Width = CurrenySize.Width + 50;
                if (CurrenySize.Width < 260)
                    DefaultDataSource.Width = 260;
                // keep the combobox within the form bounds
                int formWidth = this.Width;
                int i_ExtraSpace = 0;

                int comboControlWidth = DefaultDataSource.Location.X + DefaultDataSource.Width;
                if (comboControlWidth > formWidth)
                {
                    i_ExtraSpace = comboControlWidth - formWidth;
                    // Shrinks the editor only when the result stays positive. Otherwise it keeps
                    // its width even though it overshoots the form.
                    if ((DefaultDataSource.Width - i_ExtraSpace - 23) > 0)
                    {
                        DefaultDataSource.Width = DefaultDataSource.Width - i_ExtraSpace - 23;
                    }
                }
                width = DefaultDataSource.Width;

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "ComboBoxResize", ex);
            }
            // Returns 0 if an exception occurred before the width was read.
            return width;
        }

        void DefaultDataSource_QueryPopUp(object sender, CancelEventArgs e)
        {
            try
            {
                // The popup is as wide as the editor after resizing and 150 pixels tall.
                DefaultDataSource.Properties.PopupFormSize = new Size(ComboBoxResize(), 150); ;
                // Checks each stored key that the item collection reports it contains. This
                // restores the committed selection, and anything else is left as it was.
                foreach (string item in defaultDatasourceLocalList)
                {
                    if (DefaultDataSource.Properties.Items.Contains(item))
                    {
                        DefaultDataSource.Properties.Items[item].CheckState = CheckState.Checked;
                    }
                }
                // Shows the checked items as the editor's text. ComboBoxResize measures this text.
                DefaultDataSource.Text = DefaultDataSource.Properties.GetCheckedItems().ToString();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "DefaultDataSource_QueryPopUp", ex);
            }
        }

        void Properties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            try
            {
                // A normal close, through OK, commits the selection: the local list is rebuilt
                // from the checked items in item order.
                if (e.CloseMode == PopupCloseMode.Normal)
                {
                    defaultDatasourceLocalList.Clear();
                    foreach (CheckedListBoxItem item in DefaultDataSource.Properties.Items)//total number of items in dr,
                    {
                        if (item.CheckState == CheckState.Checked)
                        {
                            defaultDatasourceLocalList.Add(item.Value.ToString());
                        }
                        // Recomputes the editor width on each pass through the items.
                        ComboBoxResize();
                    }
                }
                else if (e.CloseMode == PopupCloseMode.Cancel)
                {
                    // A cancelled popup resets every item's check state to match the local list,
                    // discarding changes made in the popup.
                    foreach (CheckedListBoxItem item in DefaultDataSource.Properties.Items)//total number of items in dr,
                    {
                        if (IsValueExists(item.Value.ToString()) == false)
                        {
                            item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        else
                        {
                            item.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                    ComboBoxResize();
                }
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("ChartingTemplateFrom", "Properties_Closed", Ex);
            }
        }

        /// <summary>
        /// Linear scan with exact string comparison. It returns true if any stored key equals the
        /// given key. An empty list gives false.
        /// </summary>
        bool IsValueExists(string key)
        {
            bool IsExists = false;
            foreach (string item in defaultDatasourceLocalList)
            {
                if (item == key)
                {
                    IsExists = true;
                }
            }
            return IsExists;
        }

        /// <summary>
        /// Replaces the popup's OK and Cancel button captions with localized text. This relies on
        /// the popup window being a CheckedPopupContainerForm.
        /// </summary>
        private void DefaultDataSource_BeforePopup(object sender, EventArgs e)
        {
            CheckedPopupContainerForm form = (CheckedPopupContainerForm)(((DefaultDataSource as IPopupControl)).PopupWindow);
            form.OkButton.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
            form.CloseButton.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
        }

       

    }
}
