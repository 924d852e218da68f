/*
 * Dialog that edits the settings of one donut chart control and then redraws the chart. The
 * constructor fills the legend list, localizes the controls, loads the data sources and
 * statistics, and then copies the chart's stored settings into the controls. That order matters
 * because the stat and legend selections can only match items that are already loaded. The default
 * data source check box swaps the source list for the parent form's default list and locks it. On
 * OK the checked sources, name, statistic, group and legend position are written back to the
 * chart's ObjDoughnut object, and the chart then recomputes its values and redraws; Cancel closes
 * without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// Settings form for one UCDonut; it reads and writes that control's ObjDoughnut object
    /// directly, so nothing on the chart changes until OK gets past its checks.
    /// </summary>
    public class DonutChartThreshold : BaseThreshold
    {
        #region "Decalarations"

        /// <summary>
        /// The chart control being edited; its ObjDoughnut holds the stored settings that
        /// SetThresholdValues reads and btnsave_Click overwrites.
        /// </summary>
        private UCDonut ObjUCDonut;
        private Panel DonutChartThresholdPanel;
        private Label lbl_Datasource;
        /// <summary>
        /// Checked list of CallCenterData items; on save, the Id of each checked item becomes the
        /// chart's queue list.
        /// </summary>
        private CustomCheckedListBox list_datasource;      
        private Label lbl_Name;
        private TextBox txt_Name;
        private Button btncancel;
        private Button btnsave;
        private ComboBox cmb_stat;
        private Label lbl_stst;        
        private string BadgeStat = string.Empty;
        private GroupBox grpbx_donut;
        private ComboBox Cmb_legend;
        private Label lbl_Legend;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// When checked, the source list is replaced with the parent form's default list and
        /// disabled.
        /// </summary>
        private CheckBox chk_defaultdatasource;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region " Constructor "
        public DonutChartThreshold(UCDonut ObjUCDonut)
        {
            try
            {
                InitializeComponent();
                
                this.ObjUCDonut = ObjUCDonut;

                // Eight legend positions are added in a fixed order. btnsave_Click passes the
                // selected index to SetLegendPosition, so this order must stay in step with it,
                // and SetThresholdValues matches the item text against ReturnAlignment.
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom"));
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left"));
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right"));
                // Combined positions are built by joining two localized words with a single space.
                Cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" "+ WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
                Cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
                Cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
                Cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.NoLegend"));

                btnsave.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btncancel.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btnsave.Size = new Size(90, 30);
                btncancel.Size = new Size(90, 30);

                ChangeFont();              
                 // Fills the source list and passes in the chart's saved queue ids.
                 LoadCallCenters(list_datasource, ObjUCDonut.ObjDoughnut.CheckedQueueList);
                txt_Name.Focus();
                // Must run before SetThresholdValues, which selects a stat from among the items
                // bound here.
                LoadQueueStats();
                // The handler is attached before SetThresholdValues, so restoring a saved true
                // value there raises it and swaps in the default list. The box starts unchecked,
                // so restoring a saved false raises nothing.
                chk_defaultdatasource.CheckStateChanged += chk_defaultdatasource_CheckStateChanged;
                SetThresholdValues();
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged, so the form can open partly filled.
                WallBoardApp.LogException("DonutChartThreshold", "DonutChartThreshold(UCDonut ObjUCDonut)", ex);
            }
        }

        private void chk_defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The parent is looked up when the event fires. If the donut is not hosted on a
                // ChartingTemplateForm, no default list is loaded, but the list is still locked.
                ChartingTemplateForm parentform = ObjUCDonut.ParentForm as ChartingTemplateForm;

                if (parentform != null && chk_defaultdatasource.Checked)
                {
                    LoadCallCenters(list_datasource, parentform.DefaultDatasourceLocalList);
                }
                // Unchecking does not reload the chart's own sources; it only unlocks whatever
                // list is showing. ClearSelected drops the highlight, not the check marks.
                list_datasource.ClearSelected();
                list_datasource.Enabled = !chk_defaultdatasource.Checked;

            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DonutChartThreshold", "chk_defaultdatasource_CheckStateChanged", ex);
            }
        }

        #endregion

        #region "Events"

        private void btnsave_Click(object sender, EventArgs e)
        {
            // Controls whether the finally block closes the form; it stays true unless the source
            // check below fails.
            bool isSelectionValid = true;
            try
            {
                // At least one source must be checked. Returning here leaves isSelectionValid
                // false, so the finally block keeps the form open for correction.
                if (list_datasource.CheckedItems.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SelectOneDatasource"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isSelectionValid = false;
                    return;
                }

                // The saved list is cleared first, so the checked ids replace the old ones rather
                // than add to them.
                ObjUCDonut.ObjDoughnut.CheckedQueueList.Clear();
                foreach (CallCenterData call_center in list_datasource.CheckedItems)
                {
                    ObjUCDonut.ObjDoughnut.CheckedQueueList.Add(call_center.Id);
                }
                ObjUCDonut.ObjDoughnut.Header = txt_Name.Text.Trim();
                // SelectedValue is the GroupstatDictionary key bound by LoadQueueStats, not the
                // localized display text.
                ObjUCDonut.ObjDoughnut.ValueStat = cmb_stat.SelectedValue.ToString();
                ObjUCDonut.ObjDoughnut.IsUseDefaultDataSource = chk_defaultdatasource.Checked;
                // The legend index is converted to an alignment, stored, and applied to the chart
                // control right away.
                ObjUCDonut.ObjDoughnut.LegendAlignment = SetLegendPosition(Cmb_legend.SelectedIndex);
                (ObjUCDonut).SetLegendAlignment((ObjUCDonut).ObjDoughnut.LegendAlignment, (ObjUCDonut).GetChartControl());

                // SelectedGroup is updated only when the key exists; otherwise the previous group
                // stays.
                if (WallBoardApp.Instance.GroupstatDictionary.ContainsKey(cmb_stat.SelectedValue.ToString()))
                {
                    (ObjUCDonut).ObjDoughnut.SelectedGroup = WallBoardApp.Instance.GroupstatDictionary[cmb_stat.SelectedValue.ToString()];
                }
                // A blank or whitespace-only name falls back to the shown stat text. For example,
                // a name of "  " with stat text "Answered" draws the title "Answered", while
                // Header is stored as an empty string.
                string title = txt_Name.Text.Trim() == "" ? cmb_stat.Text : txt_Name.Text.Trim();

                (ObjUCDonut).CallCenterStatsValue();
                (ObjUCDonut).DrawChart(title);

                string pos = Cmb_legend.SelectedItem.ToString();
                SetLegendPosition(Cmb_legend.SelectedIndex);
                Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DonutChartThreshold", "btnsave_Click", ex);
            }
            finally
            {
                // The flag is still true after an exception, so a failed save is logged and the
                // form closes anyway.
                if (isSelectionValid)
                {
                    Close();
                }
            }

        }

        /// <summary>
        /// Closes without touching ObjDoughnut, so any edits made in the controls are dropped.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DonutChartThreshold", "btncancel_Click", ex);
            }
        }


        #endregion

        #region " Private Methods "

        /// <summary>
        /// This ChangeFont method will use to change the font property of the controls as per user inputs
        /// </summary>

        private void ChangeFont()
        {
            try
            {

                // Every control gets the application font family at 9.75 pt, except the source
                // list and the form itself, which get 9 pt.
                lbl_Name.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_stst.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_Datasource.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_Legend.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);

                grpbx_donut.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btncancel.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btnsave.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                chk_defaultdatasource.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                Cmb_legend.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                cmb_stat.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);

                list_datasource.Font = new Font(WallBoardApp.ApplicationFont, 9.0F, FontStyle.Regular);
                txt_Name.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.Font = new Font(WallBoardApp.ApplicationFont, 9.0F, FontStyle.Regular);

                // The designer captions are overwritten with localized text.
                lbl_Name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                lbl_stst.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.StatisticGroup");
                lbl_Legend.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.LegendPosition");
                grpbx_donut.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.Donut");
                lbl_Datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DonutChartThreshold", "ChangeFont", ex);
            }

        }      

        /// <summary>
        /// Builds the statistic list from the GroupstatDictionary keys; each entry shows a
        /// localized description and carries the key as its value.
        /// </summary>
        private void LoadQueueStats()
        {
            try
            {
                List<string> keylist = WallBoardApp.Instance.GroupstatDictionary.Keys.ToList<string>();

                if(!WallBoardApp.Instance.IsContactCenterAssigned)
                {                 
                    // Runs only when no contact center is assigned, and drops two statistics;
                    // Remove does nothing for a key that is absent.
                    keylist.Remove("queueConversationLiveNow");
                    keylist.Remove("queueTotalConversationOutcome");
                }

                List<KeyValuePair<string, string>> datasourcelist = new List<KeyValuePair<string, string>>();

                for (int i = 0; i < keylist.Count; i++)
                {
                    // Each key must be a StatisticsEnum member name, because Enum.Parse throws
                    // otherwise. That sends the whole load to the catch and leaves the combo
                    // unbound.
                    datasourcelist.Add(new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), keylist[i]))), keylist[i]));
                }

                cmb_stat.DisplayMember = "Key";
                cmb_stat.ValueMember = "Value";
                cmb_stat.DataSource = new BindingSource(datasourcelist, null);
                // Selecting index 0 gives a default stat; with an empty key list this throws and
                // is logged.
                cmb_stat.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DonutChartThreshold", "LoadQueueStats", ex);
            }

        }

        /// <summary>
        /// Copies the chart's stored settings into the controls. It runs last in the constructor
        /// because it relies on both combos already being filled.
        /// </summary>
        private void SetThresholdValues()
        {
            try
            {
                if (ObjUCDonut.ObjDoughnut != null)
                {
                    txt_Name.Text = ObjUCDonut.ObjDoughnut.Header;
                    chk_defaultdatasource.Checked = ObjUCDonut.ObjDoughnut.IsUseDefaultDataSource;

                    if (ObjUCDonut.ObjDoughnut.ValueStat != null && ObjUCDonut.ObjDoughnut.ValueStat != string.Empty)
                    {
                        // KeyValuePair is a struct compared by its key and value, so a freshly
                        // built pair equal to a bound item selects that item. The display text
                        // must be built exactly as LoadQueueStats builds it.
                        cmb_stat.SelectedItem = new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), ObjUCDonut.ObjDoughnut.ValueStat))), ObjUCDonut.ObjDoughnut.ValueStat);
                    }
                    // A null ValueStat, which a save here never writes, gets the top-right legend
                    // by default. An empty string takes the else branch and uses the stored
                    // alignment.
                    if (ObjUCDonut.ObjDoughnut.ValueStat == null)
                    {
                        Cmb_legend.SelectedItem = ReturnAlignment(Alignment.TopRight);
                    }
                    else
                    {
                        Cmb_legend.SelectedItem = ReturnAlignment((ObjUCDonut).ObjDoughnut.LegendAlignment);
                    }

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("DonutChartThreshold", "SetThresholdValues", ex);
            }
        }

        #endregion        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here; base.Dispose handles the form
            // itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DonutChartThreshold));
            DonutChartThresholdPanel = new Panel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnsave = new Button();
            btncancel = new Button();
            grpbx_donut = new GroupBox();
            cmb_stat = new ComboBox();
            lbl_stst = new Label();
            txt_Name = new TextBox();
            lbl_Name = new Label();
            list_datasource = new CustomCheckedListBox();
            lbl_Datasource = new Label();
            Cmb_legend = new ComboBox();
            lbl_Legend = new Label();
            chk_defaultdatasource = new CheckBox();
            DonutChartThresholdPanel.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            grpbx_donut.SuspendLayout();
            SuspendLayout();
            // 
            // DonutChartThresholdPanel
            // 
            DonutChartThresholdPanel.Controls.Add(flowLayoutPanel1);
            DonutChartThresholdPanel.Controls.Add(grpbx_donut);
            DonutChartThresholdPanel.Dock = DockStyle.Fill;
            DonutChartThresholdPanel.Location = new Point(0, 0);
            DonutChartThresholdPanel.Name = "DonutChartThresholdPanel";
            DonutChartThresholdPanel.Size = new Size(525, 466);
            DonutChartThresholdPanel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(btnsave);
            flowLayoutPanel1.Controls.Add(btncancel);
            flowLayoutPanel1.Dock = DockStyle.Bottom;
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(0, 426);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(525, 40);
            flowLayoutPanel1.TabIndex = 22;
            // 
            // btnsave
            // 
            btnsave.Location = new Point(432, 3);
            btnsave.Name = "btnsave";
            btnsave.Size = new Size(90, 30);
            btnsave.TabIndex = 15;
            btnsave.Text = "OK";
            btnsave.UseVisualStyleBackColor = true;
            btnsave.Click += btnsave_Click;
            // 
            // btncancel
            // 
            btncancel.Font = new Font("Segoe UI", 9F);
            btncancel.Location = new Point(336, 3);
            btncancel.Name = "btncancel";
            btncancel.RightToLeft = RightToLeft.No;
            btncancel.Size = new Size(90, 30);
            btncancel.TabIndex = 16;
            btncancel.Text = "Cancel";
            btncancel.UseVisualStyleBackColor = true;
            btncancel.Click += btncancel_Click;
            // 
            // grpbx_donut
            // 
            grpbx_donut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpbx_donut.Controls.Add(chk_defaultdatasource);
            grpbx_donut.Controls.Add(cmb_stat);
            grpbx_donut.Controls.Add(lbl_stst);
            grpbx_donut.Controls.Add(txt_Name);
            grpbx_donut.Controls.Add(lbl_Name);
            grpbx_donut.Controls.Add(list_datasource);
            grpbx_donut.Controls.Add(lbl_Datasource);
            grpbx_donut.Controls.Add(Cmb_legend);
            grpbx_donut.Controls.Add(lbl_Legend);
            grpbx_donut.Font = new Font("Segoe UI", 9.75f);
            grpbx_donut.Location = new Point(3, 3);
            grpbx_donut.Name = "grpbx_donut";
            grpbx_donut.Size = new Size(510, 417);
            grpbx_donut.TabIndex = 21;
            grpbx_donut.TabStop = false;
            grpbx_donut.Text = "Donut";
            // 
            // cmb_stat
            // 
            cmb_stat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmb_stat.DropDownHeight = 156;
            cmb_stat.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_stat.Font = new Font("Segoe UI", 9.75F);
            cmb_stat.FormattingEnabled = true;
            cmb_stat.IntegralHeight = false;
            cmb_stat.Location = new Point(105, 58);
            cmb_stat.Name = "cmb_stat";
            cmb_stat.Size = new Size(398, 25);
            cmb_stat.TabIndex = 14;
            // 
            // lbl_stst
            // 
            lbl_stst.AutoSize = true;
            lbl_stst.Font = new Font("Segoe UI", 9.75f);
            lbl_stst.Location = new Point(20, 59);
            lbl_stst.Name = "lbl_stst";
            lbl_stst.Size = new Size(93, 17);
            lbl_stst.TabIndex = 13;
            lbl_stst.Text = "Statistic Group";
            // 
            // txt_Name
            // 
            txt_Name.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt_Name.Font = new Font("Segoe UI", 9.75f);
            txt_Name.Location = new Point(105, 25);
            txt_Name.MaxLength = 35;
            txt_Name.Name = "txt_Name";
            txt_Name.Size = new Size(398, 25);
            txt_Name.TabIndex = 17;
            // 
            // lbl_Name
            // 
            lbl_Name.AutoSize = true;
            lbl_Name.Font = new Font("Segoe UI", 9.75f);
            lbl_Name.Location = new Point(65, 27);
            lbl_Name.Name = "lbl_Name";
            lbl_Name.Size = new Size(43, 17);
            lbl_Name.TabIndex = 18;
            lbl_Name.Text = "Name";
            // 
            // list_datasource
            // 
            list_datasource.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            list_datasource.FormattingEnabled = true;
            list_datasource.Location = new Point(105, 142);
            list_datasource.Name = "list_datasource";
            list_datasource.Size = new Size(398, 264);
            list_datasource.TabIndex = 19;
            // 
            // lbl_Datasource
            // 
            lbl_Datasource.AutoSize = true;
            lbl_Datasource.Font = new Font("Segoe UI", 9.75F);
            lbl_Datasource.Location = new Point(30, 142);
            lbl_Datasource.Name = "lbl_Datasource";
            lbl_Datasource.Size = new Size(79, 17);
            lbl_Datasource.TabIndex = 20;
            lbl_Datasource.Text = "Data Source";
            // 
            // Cmb_legend
            // 
            Cmb_legend.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Cmb_legend.DropDownHeight = 156;
            Cmb_legend.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_legend.FormattingEnabled = true;
            Cmb_legend.IntegralHeight = false;
            Cmb_legend.Location = new Point(105, 90);
            Cmb_legend.Name = "Cmb_legend";
            Cmb_legend.Size = new Size(398, 25);
            Cmb_legend.TabIndex = 5;
            // 
            // lbl_Legend
            // 
            lbl_Legend.AutoSize = true;
            lbl_Legend.Font = new Font("Segoe UI", 9.75f);
            lbl_Legend.Location = new Point(12, 91);
            lbl_Legend.Name = "lbl_Legend";
            lbl_Legend.Size = new Size(101, 17);
            lbl_Legend.TabIndex = 4;
            lbl_Legend.Text = "Legend Position";
            // 
            // chk_defaultdatasource
            // 
            chk_defaultdatasource.AutoSize = true;
            chk_defaultdatasource.Location = new Point(105, 118);
            chk_defaultdatasource.Name = "chk_defaultdatasource";
            chk_defaultdatasource.Size = new Size(141, 21);
            chk_defaultdatasource.TabIndex = 33;
            chk_defaultdatasource.Text = "Default data source";
            chk_defaultdatasource.UseVisualStyleBackColor = true;
            // 
            // DonutChartThreshold
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(525, 466);
            Controls.Add(DonutChartThresholdPanel);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(541, 493);
            Name = "DonutChartThreshold";
            Text = "Configuration";
            DonutChartThresholdPanel.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            grpbx_donut.ResumeLayout(false);
            grpbx_donut.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
