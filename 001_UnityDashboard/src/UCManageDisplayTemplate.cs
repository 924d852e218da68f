/*
 * Maintains the app-wide lists of tabular DisplayTemplates and graphical VisualTemplates held on
 * WallBoardApp.Instance. The constructor localizes the labels, hides the graphical side for
 * Tabular licence types and binds both list boxes. Add and edit open a modal editor form, passing
 * this control, and then rebind the matching list from the shared collection. Delete first passes
 * through RemoveViewsUsing, which may drop and save the ViewMaps that use the template, and only
 * then removes and saves the template. Each handler logs its exceptions instead of letting them
 * escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Lists the tabular (DisplayTemplate) and graphical (VisualTemplate) templates and opens their
    /// editors to add, edit or delete one.
    /// </summary>
    public partial class UCManageDisplayTemplate : UserControl
    {
        public UCManageDisplayTemplate()
        {
            InitializeComponent();
            // With OwnerDrawVariable the list boxes paint and size their items through DrawItem
            // and MeasureItem events instead of their default drawing.
            this.lstbx_tabular.DrawMode = DrawMode.OwnerDrawVariable;
            this.lstbx_charting.DrawMode = DrawMode.OwnerDrawVariable;
            // Both lists share one handler that repaints the whole list on each selection change,
            // so every owner-drawn item reflects the new selection.
            this.lstbx_tabular.SelectedIndexChanged += new EventHandler(this.lstbx_SelectedIndexChanged);
            this.lstbx_charting.SelectedIndexChanged += new EventHandler(this.lstbx_SelectedIndexChanged);
            // A failure anywhere in this block is logged and the rest is skipped, so a bad
            // language tag or font can leave the lists unbound.
            try
            {
                this.lbl_tabular.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.TabularHeading");
                this.lbl_charting.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.ChartingHeading");
                this.lbl_tabular.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75f, System.Drawing.FontStyle.Regular);
                this.lbl_charting.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75f, System.Drawing.FontStyle.Regular);
                this.lstbx_tabular.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75f, System.Drawing.FontStyle.Regular);
                this.lstbx_charting.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75f, System.Drawing.FontStyle.Regular);
                // Tabular licences keep no graphical views (WallBoardApp.LoadViewMaps), so their
                // graphical templates are not offered.
                if (WallBoardApp.Instance.ObjLicensing.LicenseType.ToString().Contains("Tabular"))
                {
                    // Zero width for columns 2 and 3 collapses the graphical side of the layout,
                    // together with hiding its two panels.
                    this.TemplatetableLayoutPanel.ColumnStyles[2].Width = 0;
                    this.TemplatetableLayoutPanel.ColumnStyles[3].Width = 0;
                    this.ChartingPanel.Visible = false;
                    this.ChartingflowLayoutPanel.Visible = false;
                }
                BindDisplayTemplate();
                // This still runs for Tabular licences, so the hidden graphical list is bound as
                // well.
                BindChartingTemplate();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(UCManageDisplayTemplate), ex);
            }
        }

        private void lstbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ListBox)sender).Invalidate();
        }

        /// <summary>
        /// Rebinds the tabular list from WallBoardApp.Instance.DisplayTemplateList, sorted by name.
        /// </summary>
        public void BindDisplayTemplate()
        {
            try
            {
                // The list box gets a sorted copy of the list, so later changes to
                // DisplayTemplateList show only after another Bind call. For example, templates
                // named "Zeta" and "Alpha" are listed Alpha first.
                lstbx_tabular.DataSource = new BindingSource(WallBoardApp.Instance.DisplayTemplateList.OrderBy(i => i.Name).ToList(), null);
                lstbx_tabular.DisplayMember = "Name";
                lstbx_tabular.ValueMember = "Id";
                // With zero templates, edit and delete are disabled and only add stays usable.
                btn_edittabular.Enabled = btn_deletetabular.Enabled = WallBoardApp.Instance.DisplayTemplateList.Count > 0;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(BindDisplayTemplate), ex);
            }
        }

        /// <summary>
        /// Rebinds the graphical list from WallBoardApp.Instance.VisualTemplateList, sorted by title.
        /// </summary>
        public void BindChartingTemplate()
        {
            try
            {
                // This uses the same snapshot approach as the tabular list, but ordered by Title
                // rather than Name.
                lstbx_charting.DataSource = new BindingSource(WallBoardApp.Instance.VisualTemplateList.OrderBy(i => i.Title).ToList(), null);
                lstbx_charting.DisplayMember = "Title";
                lstbx_charting.ValueMember = "Id";
                btn_editcharting.Enabled = btn_deletecharting.Enabled = WallBoardApp.Instance.VisualTemplateList.Count > 0;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(BindChartingTemplate), ex);
            }
        }

        private void btn_addtabular_Click(object sender, EventArgs e)
        {
            try
            {
                // The form adds the template to the list and saves it on OK.
                using (DisplayTemplateForm objDisplayTemplateForm = new DisplayTemplateForm(this, new DisplayTemplate(string.Empty, true)))
                {
                    objDisplayTemplateForm.ShowDialog();
                }
                // The list is rebound whether the dialog was confirmed or cancelled, because the
                // result of ShowDialog is not checked.
                BindDisplayTemplate();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(btn_addtabular_Click), ex);
            }
        }

        private void btn_edittabular_Click(object sender, EventArgs e)
        {
            try
            {
                // The as cast gives null when nothing is selected. The handler then does nothing,
                // which also covers a double-click on an empty list.
                DisplayTemplate objDisplayTemplate = lstbx_tabular.SelectedItem as DisplayTemplate;
                if (objDisplayTemplate != null)
                {
                    // A listed template is already in DisplayTemplateList, so OK must not add it again.
                    objDisplayTemplate.IsAdd = false;
                    using (DisplayTemplateForm objDisplayTemplateForm = new DisplayTemplateForm(this, objDisplayTemplate))
                    {
                        objDisplayTemplateForm.ShowDialog();
                    }
                    BindDisplayTemplate();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(btn_edittabular_Click), ex);
            }
        }

        private void btn_deletetabular_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayTemplate objDisplayTemplate = lstbx_tabular.SelectedItem as DisplayTemplate;
                // Because of the short-circuit, the views check and its prompt run only for a
                // selected template. The template is kept when the user declines.
                if (objDisplayTemplate != null && RemoveViewsUsing(objDisplayTemplate.Id, false))
                {
                    WallBoardApp.Instance.DisplayTemplateList.Remove(objDisplayTemplate);
                    // The removal is saved before rebinding, so the stored templates and the shown
                    // list agree.
                    WallBoardApp.Instance.SaveDisplayTemplates();
                    BindDisplayTemplate();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(btn_deletetabular_Click), ex);
            }
        }

        private void btn_addcharting_Click(object sender, EventArgs e)
        {
            try
            {
                using (ChartingTemplateForm objChartingTemplateForm = new ChartingTemplateForm(this, new VisualTemplate(string.Empty, string.Empty, true)))
                {
                    objChartingTemplateForm.ShowDialog();
                }
                BindChartingTemplate();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(btn_addcharting_Click), ex);
            }
        }

        private void btn_editcharting_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same object held in VisualTemplateList, because the bound list is a
                // ToList copy of its references. Edits made by the form therefore act on the
                // shared entry.
                VisualTemplate objVisualTemplate = lstbx_charting.SelectedItem as VisualTemplate;
                if (objVisualTemplate != null)
                {
                    using (ChartingTemplateForm objChartingTemplateForm = new ChartingTemplateForm(this, objVisualTemplate))
                    {
                        objChartingTemplateForm.ShowDialog();
                    }
                    BindChartingTemplate();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(btn_editcharting_Click), ex);
            }
        }

        private void btn_deletecharting_Click(object sender, EventArgs e)
        {
            try
            {
                VisualTemplate objVisualTemplate = lstbx_charting.SelectedItem as VisualTemplate;
                // Passing true limits the check to graphical views, so tabular views that use the
                // same Id are left alone.
                if (objVisualTemplate != null && RemoveViewsUsing(objVisualTemplate.Id, true))
                {
                    WallBoardApp.Instance.VisualTemplateList.Remove(objVisualTemplate);
                    WallBoardApp.Instance.SaveVisualDisplayTemplates();
                    BindChartingTemplate();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(nameof(UCManageDisplayTemplate), nameof(btn_deletecharting_Click), ex);
            }
        }

        /// <summary>
        /// A template used by views may go only after the user agrees to delete those views too
        /// (DisplayTemplate.DeleteValidation). Returns false when the user declines.
        /// </summary>
        private bool RemoveViewsUsing(string templateId, bool isCharting)
        {
            // A view counts only if both its kind and its template Id match. A tabular view with
            // Id "7" is unaffected when a graphical template "7" is deleted.
            List<ViewMap> usingViews = WallBoardApp.Instance.ViewMapList.FindAll(view => view.IsCharting == isCharting && view.DisplayTemplateID == templateId);
            // If no view uses the template, deletion goes ahead with no prompt and nothing is
            // saved to the view maps.
            if (usingViews.Count == 0)
            {
                return true;
            }
            // Any answer other than Yes, including closing the box, keeps the template and its
            // views.
            if (MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.DeleteValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }
            // Views are removed by matching against the list found above, so only the views that
            // use this template go.
            WallBoardApp.Instance.ViewMapList.RemoveAll(view => usingViews.Contains(view));
            // ViewsToShowInDashboard is rebuilt from the remaining views before saving, so the
            // dashboard no longer holds the removed views.
            WallBoardApp.Instance.ViewsToShowInDashboard = WallBoardApp.Instance.ViewMapList.FindAll(view => view.IsShowViewinDashboard);
            WallBoardApp.Instance.SaveViewMaps();
            return true;
        }

        private void lstbx_tabular_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the edit handler, which reads the selection itself and ignores
            // sender.
            btn_edittabular_Click(sender, e);
        }

        private void lstbx_charting_DoubleClick(object sender, EventArgs e)
        {
            btn_editcharting_Click(sender, e);
        }
    }
}
