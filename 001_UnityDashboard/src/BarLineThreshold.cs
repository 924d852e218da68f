/*
 * A configuration dialog for one bar-and-line chart: it fills its controls from the chart's
 * settings object, lets the user edit them, and writes them back on OK. The constructor localises
 * the captions, fills the data-source list and the three combo boxes, and only then copies the
 * stored settings in, because that copy step selects from those items. The data-source checkbox
 * handler is attached before the stored settings are copied, so a stored "use default" value
 * triggers it straight away. Saving pushes every field into the chart's settings object, applies
 * the legend and interval, redraws the chart, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace UnityDashboard
{
    public class BarLineThreshold : BaseThreshold
    {
        /// <summary>
        /// The chart whose settings object the form reads on open and overwrites on save.
        /// </summary>
        private UCBarLineChart ObjUCBarLineChart;
        /// <summary>
        /// Starts empty and collects the ids checked at save time; the chart's settings object is
        /// then pointed at this same list instance.
        /// </summary>
        private List<string> CheckedQueueList;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Label lbl_datasource;
        private CustomCheckedListBox list_datasource;
        private System.Windows.Forms.Label lbl_Barstat;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.ComboBox cmb_Barstatistic;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.GroupBox grpbx_barline;
        private System.Windows.Forms.Panel BarLineThresholdPanel;
        private System.Windows.Forms.ComboBox cmb_Linestat;
        private System.Windows.Forms.Label lbl_linestat;
        private System.Windows.Forms.Label lbl_legend;
        private System.Windows.Forms.ComboBox cmb_legend;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbl_Intervel;
        private System.Windows.Forms.RadioButton rdb_15min;
        private System.Windows.Forms.RadioButton rdb_30min;
        private System.Windows.Forms.CheckBox chk_defaultdatasource;
        private System.Windows.Forms.RadioButton rdb_1hr;
        private System.Windows.Forms.CheckBox Chk_ShowLabel;
        DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The order matters here: the combo items and the data-source list must exist before
        /// SetThresholdValues selects among them, and the checkbox handler must be attached before
        /// it sets the checkbox.
        /// </summary>
        public BarLineThreshold(UCBarLineChart ObjUCBarLineChart)
        {
            InitializeComponent();
            this.CheckedQueueList = new List<string>();
            this.ObjUCBarLineChart = ObjUCBarLineChart;
            this.ChangeFont();
            // Eight legend entries are added, indexed 0 to 7: Bottom, Left, Right, Top Right, Top
            // Left, Bottom Right, Bottom Left, No Legend. SetLegendPosition turns the chosen index
            // back into an alignment on save, so this order must match it.
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom"));
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left"));
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right"));
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());  
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.NoLegend"));
            cmb_legend.SelectedIndex = 3;   //TO SET THE DEFAULT LEGEND POSITION TO "TOP RIGHT"
            // Fills the checklist from the call centres and checks the ones in the chart's saved
            // queue list.
            this.LoadCallCenters(this.list_datasource, this.ObjUCBarLineChart.objBarLineChart.CheckedQueueList);
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            this.LoadQueueStatsForChart(this.cmb_Barstatistic);
            this.LoadQueueStatsForChart(this.cmb_Linestat);
            this.chk_defaultdatasource.CheckStateChanged += chk_defaultdatasource_CheckStateChanged;
            // Set here rather than in SetThresholdValues, so it applies even if that method finds
            // no settings object.
            this.Chk_ShowLabel.Checked = this.ObjUCBarLineChart.objBarLineChart.IsShowValue;
            this.SetThresholdValues();
            this.txt_Name.Focus();
        }

        /// <summary>
        /// Checking the box reloads the list from the parent template's default data sources, but
        /// only when the chart sits on a ChartingTemplateForm. Unchecking does not restore the
        /// earlier list. In both cases the highlight is cleared, and the list is locked while
        /// defaults are in use.
        /// </summary>
        void chk_defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                var ParentForm = this.ObjUCBarLineChart.ParentForm as ChartingTemplateForm;

                if (ParentForm != null)
                {
                    if(this.chk_defaultdatasource.Checked)
                    LoadCallCenters(list_datasource, ParentForm.DefaultDatasourceLocalList);
                }
                this.list_datasource.ClearSelected();
                this.list_datasource.Enabled = !chk_defaultdatasource.Checked;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BarLineThreshold", "chk_defaultdatasource_CheckStateChanged", ex);
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies stored settings into the controls and leaves the defaults from the constructor in
        /// place when there is no settings object. When the stored value is unset, the bar and line
        /// statistic combos keep their loaded state.
        /// </summary>
        private void SetThresholdValues()
        {
            try
            {
                if (this.ObjUCBarLineChart.objBarLineChart != null)
                {
                    this.txt_Name.Text = this.ObjUCBarLineChart.objBarLineChart.Header;
                    // When no interval flag is set, 30 minutes is chosen. Otherwise each radio
                    // button takes its flag; the three buttons share a group box, so at most one
                    // ends up checked.
                    if (this.ObjUCBarLineChart.objBarLineChart.Is15Minute == false && this.ObjUCBarLineChart.objBarLineChart.Is30Minute == false && this.ObjUCBarLineChart.objBarLineChart.Is1hr == false)
                    {
                        this.rdb_30min.Checked = true;
                    }
                    else
                    {
                        this.rdb_15min.Checked = this.ObjUCBarLineChart.objBarLineChart.Is15Minute;
                        this.rdb_30min.Checked = this.ObjUCBarLineChart.objBarLineChart.Is30Minute;
                        this.rdb_1hr.Checked = this.ObjUCBarLineChart.objBarLineChart.Is1hr;
                    }
                    // If this changes the checked state, it fires
                    // chk_defaultdatasource_CheckStateChanged, which swaps in the default list and
                    // disables it.
                    chk_defaultdatasource.Checked = this.ObjUCBarLineChart.objBarLineChart.IsUseDefaultDataSource;

                    if (this.ObjUCBarLineChart.objBarLineChart.BarStat != null && this.ObjUCBarLineChart.objBarLineChart.BarStat != string.Empty)
                    {
                        // The bar combo is matched by the item's display text, while the line
                        // combo below is matched by the item object itself.
                        this.cmb_Barstatistic.Text = this.ReturnStringEnumItem(this.ObjUCBarLineChart.objBarLineChart.BarStat).value;
                    }
                    if (this.ObjUCBarLineChart.objBarLineChart.LineStat != null && this.ObjUCBarLineChart.objBarLineChart.LineStat != string.Empty)
                    {
                        this.cmb_Linestat.SelectedItem = this.ReturnStringEnumItem(this.ObjUCBarLineChart.objBarLineChart.LineStat);
                    }
                    // Replaces the Top Right default set in the constructor with the saved
                    // alignment, mapped to a caption by ReturnAlignment.
                    this.cmb_legend.SelectedItem = this.ReturnAlignment(ObjUCBarLineChart.objBarLineChart.LegendAlignment);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BarLineThreshold", "SetThresholdValues", ex);
            }
        }

        /// <summary>
        /// Applies the application font and the localised captions. Any exception stops the
        /// remaining assignments and is only logged, so later controls keep their designer text and
        /// size.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                this.Font = new Font(WallBoardApp.ApplicationFont, 9f, FontStyle.Regular);
                this.list_datasource.Font = new Font(WallBoardApp.ApplicationFont, 9f, FontStyle.Regular);
                this.lbl_Name.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.lbl_Barstat.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.lbl_datasource.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.cmb_legend.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.txt_Name.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.lbl_linestat.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.cmb_Barstatistic.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.cmb_Linestat.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.lbl_Intervel.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.rdb_30min.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.rdb_15min.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.btnsave.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.btnsave.Size = new Size(90, 30);
                this.btncancel.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.btncancel.Size = new Size(90, 30);
                this.chk_defaultdatasource.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);

                this.Chk_ShowLabel.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                this.chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");

                this.lbl_Name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                this.lbl_Barstat.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.BarStatistic");
                this.lbl_linestat.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.LineStatistic");
                this.lbl_legend.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.LegendPosition");
                this.lbl_datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                this.lbl_Intervel.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.Interval");
                this.btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                this.btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                // Capitalises only the first letter of the localised word; for example, "minutes"
                // gives "15 Minutes". An empty tag value makes First() throw, which the catch
                // block logs.
                this.rdb_15min.Text = new StringBuilder("15").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").First().ToString().ToUpper() + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").Substring(1)).ToString();
                this.rdb_30min.Text = new StringBuilder("30").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").First().ToString().ToUpper() + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").Substring(1)).ToString();
                this.rdb_1hr.Text = new StringBuilder("1").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Hour")).ToString();

                this.grpbx_barline.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.BarLine");
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                this.Chk_ShowLabel.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.ShowNumbers");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BarLineThreshold", "ChangeFont", ex);
            }
        }

        /// <summary>
        /// At least one data source must be checked, or the form shows a message and stays open.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            try
            {
                if (list_datasource.CheckedItems.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SelectOneDatasource"),
                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The header is trimmed but the title test below uses the raw text. For example, a
                // name of two spaces stores an empty header, yet the title is the two spaces.
                this.ObjUCBarLineChart.objBarLineChart.Header = this.txt_Name.Text.Trim();
                // Clearing empties the chart's current list before the reference is replaced with
                // this form's list.
                this.ObjUCBarLineChart.objBarLineChart.CheckedQueueList.Clear();
                foreach (CallCenterData checkedItem in this.list_datasource.CheckedItems)
                {
                    this.CheckedQueueList.Add(checkedItem.Id);                
                }
                this.ObjUCBarLineChart.objBarLineChart.CheckedQueueList = this.CheckedQueueList;
                this.ObjUCBarLineChart.objBarLineChart.LegendAlignment = SetLegendPosition(this.cmb_legend.SelectedIndex);
                this.ObjUCBarLineChart.objBarLineChart.IsUseDefaultDataSource = chk_defaultdatasource.Checked;
                // If a statistic combo has no selection, the cast gives null and reading .type
                // throws. The catch then logs it with the form still open and the earlier fields
                // already written.
                this.ObjUCBarLineChart.objBarLineChart.BarStat = ((StringEnumItem)this.cmb_Barstatistic.SelectedItem).type;
                // The description fields receive the same type value as the statistic fields.
                this.ObjUCBarLineChart.objBarLineChart.BarStatDescription = ((StringEnumItem)this.cmb_Barstatistic.SelectedItem).type;
                this.ObjUCBarLineChart.objBarLineChart.LineStat = ((StringEnumItem)this.cmb_Linestat.SelectedItem).type;
                this.ObjUCBarLineChart.objBarLineChart.LineStatDescription = ((StringEnumItem)this.cmb_Linestat.SelectedItem).type;
                // The legend is applied to the live chart control now, not left for DrawChart.
                this.ObjUCBarLineChart.SetLegendAlignment(this.ObjUCBarLineChart.objBarLineChart.LegendAlignment, this.ObjUCBarLineChart.GetChartControl());              
                this.ObjUCBarLineChart.objBarLineChart.IsShowValue = Chk_ShowLabel.Checked;
                this.ObjUCBarLineChart.objBarLineChart.Is15Minute = rdb_15min.Checked;
                this.ObjUCBarLineChart.objBarLineChart.Is30Minute = rdb_30min.Checked;
                this.ObjUCBarLineChart.objBarLineChart.Is1hr = rdb_1hr.Checked;
                // Called only after all three interval flags have been written.
                this.ObjUCBarLineChart.SetHistoricalColumn();
                // An empty name produces a title joining the two statistic captions; for example,
                // bar "A" and line "B" give "A && B".
                string Title = this.txt_Name.Text == "" ? new StringBuilder().Append(this.cmb_Barstatistic.Text).Append(" && ").Append(this.cmb_Linestat.Text).ToString() : this.txt_Name.Text;
                this.ObjUCBarLineChart.DrawChart(Title, ((StringEnumItem)this.cmb_Barstatistic.SelectedItem).type, ((StringEnumItem)this.cmb_Linestat.SelectedItem).type);
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("BarLineThreshold", "btnsave_Click", ex);
            }
        }
        /// <summary>
        /// Disposes designer-created components when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The captions set here are overwritten by ChangeFont. The OK handler is
        /// wired here, while Cancel is wired in the constructor. The name box is limited to 35
        /// characters. The list and group box are anchored on all sides, so they grow with the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarLineThreshold));
            this.BarLineThresholdPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnsave = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.grpbx_barline = new System.Windows.Forms.GroupBox();
            this.rdb_1hr = new System.Windows.Forms.RadioButton();
            this.chk_defaultdatasource = new System.Windows.Forms.CheckBox();
            this.rdb_15min = new System.Windows.Forms.RadioButton();
            this.list_datasource = new UnityDashboard.CustomCheckedListBox();
            this.cmb_Barstatistic = new System.Windows.Forms.ComboBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_datasource = new System.Windows.Forms.Label();
            this.lbl_Barstat = new System.Windows.Forms.Label();
            this.cmb_legend = new System.Windows.Forms.ComboBox();
            this.lbl_Intervel = new System.Windows.Forms.Label();
            this.rdb_30min = new System.Windows.Forms.RadioButton();
            this.cmb_Linestat = new System.Windows.Forms.ComboBox();
            this.lbl_linestat = new System.Windows.Forms.Label();
            this.lbl_legend = new System.Windows.Forms.Label();
            this.Chk_ShowLabel = new System.Windows.Forms.CheckBox();
            this.BarLineThresholdPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grpbx_barline.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarLineThresholdPanel
            // 
            this.BarLineThresholdPanel.BackColor = System.Drawing.Color.Transparent;
            this.BarLineThresholdPanel.Controls.Add(this.flowLayoutPanel1);
            this.BarLineThresholdPanel.Controls.Add(this.grpbx_barline);
            this.BarLineThresholdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BarLineThresholdPanel.Location = new System.Drawing.Point(0, 0);
            this.BarLineThresholdPanel.Name = "BarLineThresholdPanel";
            this.BarLineThresholdPanel.Size = new System.Drawing.Size(519, 520);
            this.BarLineThresholdPanel.TabIndex = 23;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 484);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(519, 36);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(426, 3);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(90, 30);
            this.btnsave.TabIndex = 15;
            this.btnsave.Text = "OK";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btncancel
            // 
            this.btncancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncancel.Location = new System.Drawing.Point(330, 3);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(90, 30);
            this.btncancel.TabIndex = 16;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            // 
            // grpbx_barline
            // 
            this.grpbx_barline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbx_barline.Controls.Add(this.Chk_ShowLabel);
            this.grpbx_barline.Controls.Add(this.rdb_1hr);
            this.grpbx_barline.Controls.Add(this.chk_defaultdatasource);
            this.grpbx_barline.Controls.Add(this.rdb_15min);
            this.grpbx_barline.Controls.Add(this.list_datasource);
            this.grpbx_barline.Controls.Add(this.cmb_Barstatistic);
            this.grpbx_barline.Controls.Add(this.txt_Name);
            this.grpbx_barline.Controls.Add(this.lbl_Name);
            this.grpbx_barline.Controls.Add(this.lbl_datasource);
            this.grpbx_barline.Controls.Add(this.lbl_Barstat);
            this.grpbx_barline.Controls.Add(this.cmb_legend);
            this.grpbx_barline.Controls.Add(this.lbl_Intervel);
            this.grpbx_barline.Controls.Add(this.rdb_30min);
            this.grpbx_barline.Controls.Add(this.cmb_Linestat);
            this.grpbx_barline.Controls.Add(this.lbl_linestat);
            this.grpbx_barline.Controls.Add(this.lbl_legend);
            this.grpbx_barline.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbx_barline.Location = new System.Drawing.Point(6, 1);
            this.grpbx_barline.Name = "grpbx_barline";
            this.grpbx_barline.Size = new System.Drawing.Size(506, 478);
            this.grpbx_barline.TabIndex = 21;
            this.grpbx_barline.TabStop = false;
            this.grpbx_barline.Text = "Bar Line";
            // 
            // rdb_1hr
            // 
            this.rdb_1hr.AutoSize = true;
            this.rdb_1hr.Location = new System.Drawing.Point(288, 48);
            this.rdb_1hr.Name = "rdb_1hr";
            this.rdb_1hr.Size = new System.Drawing.Size(66, 21);
            this.rdb_1hr.TabIndex = 33;
            this.rdb_1hr.TabStop = true;
            this.rdb_1hr.Text = "1 Hour";
            this.rdb_1hr.UseVisualStyleBackColor = true;
            // 
            // chk_defaultdatasource
            // 
            this.chk_defaultdatasource.AutoSize = true;
            this.chk_defaultdatasource.Location = new System.Drawing.Point(102, 166);
            this.chk_defaultdatasource.Name = "chk_defaultdatasource";
            this.chk_defaultdatasource.Size = new System.Drawing.Size(141, 21);
            this.chk_defaultdatasource.TabIndex = 32;
            this.chk_defaultdatasource.Text = "Default data source";
            this.chk_defaultdatasource.UseVisualStyleBackColor = true;
            // 
            // rdb_15min
            // 
            this.rdb_15min.AutoSize = true;
            this.rdb_15min.Location = new System.Drawing.Point(102, 48);
            this.rdb_15min.Name = "rdb_15min";
            this.rdb_15min.Size = new System.Drawing.Size(90, 21);
            this.rdb_15min.TabIndex = 30;
            this.rdb_15min.TabStop = true;
            this.rdb_15min.Text = "15 Minutes";
            this.rdb_15min.UseVisualStyleBackColor = true;
            // 
            // list_datasource
            // 
            this.list_datasource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list_datasource.CheckOnClick = true;
            this.list_datasource.DrawFocusedIndicator = false;
            this.list_datasource.FormattingEnabled = true;
            this.list_datasource.Location = new System.Drawing.Point(102, 188);
            this.list_datasource.Name = "list_datasource";
            this.list_datasource.Size = new System.Drawing.Size(398, 284);
            this.list_datasource.TabIndex = 19;
            // 
            // cmb_Barstatistic
            // 
            this.cmb_Barstatistic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_Barstatistic.DropDownHeight = 156;
            this.cmb_Barstatistic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Barstatistic.FormattingEnabled = true;
            this.cmb_Barstatistic.IntegralHeight = false;
            this.cmb_Barstatistic.Location = new System.Drawing.Point(102, 72);
            this.cmb_Barstatistic.Name = "cmb_Barstatistic";
            this.cmb_Barstatistic.Size = new System.Drawing.Size(398, 25);
            this.cmb_Barstatistic.TabIndex = 12;
            // 
            // txt_Name
            // 
            this.txt_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Name.Location = new System.Drawing.Point(102, 22);
            this.txt_Name.MaxLength = 35;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(398, 25);
            this.txt_Name.TabIndex = 17;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Name.Location = new System.Drawing.Point(63, 25);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(43, 17);
            this.lbl_Name.TabIndex = 18;
            this.lbl_Name.Text = "Name";
            // 
            // lbl_datasource
            // 
            this.lbl_datasource.AutoSize = true;
            this.lbl_datasource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_datasource.Location = new System.Drawing.Point(29, 191);
            this.lbl_datasource.Name = "lbl_datasource";
            this.lbl_datasource.Size = new System.Drawing.Size(79, 17);
            this.lbl_datasource.TabIndex = 20;
            this.lbl_datasource.Text = "Data Source";
            // 
            // lbl_Barstat
            // 
            this.lbl_Barstat.AutoSize = true;
            this.lbl_Barstat.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Barstat.Location = new System.Drawing.Point(34, 74);
            this.lbl_Barstat.Name = "lbl_Barstat";
            this.lbl_Barstat.Size = new System.Drawing.Size(75, 17);
            this.lbl_Barstat.TabIndex = 11;
            this.lbl_Barstat.Text = "Bar Statistic";
            // 
            // cmb_legend
            // 
            this.cmb_legend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_legend.DropDownHeight = 156;
            this.cmb_legend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_legend.FormattingEnabled = true;
            this.cmb_legend.IntegralHeight = false;
            this.cmb_legend.Location = new System.Drawing.Point(102, 138);
            this.cmb_legend.Name = "cmb_legend";
            this.cmb_legend.Size = new System.Drawing.Size(398, 25);
            this.cmb_legend.TabIndex = 23;
            // 
            // lbl_Intervel
            // 
            this.lbl_Intervel.AutoSize = true;
            this.lbl_Intervel.Location = new System.Drawing.Point(56, 49);
            this.lbl_Intervel.Name = "lbl_Intervel";
            this.lbl_Intervel.Size = new System.Drawing.Size(50, 17);
            this.lbl_Intervel.TabIndex = 31;
            this.lbl_Intervel.Text = "Interval";
            // 
            // rdb_30min
            // 
            this.rdb_30min.AutoSize = true;
            this.rdb_30min.Location = new System.Drawing.Point(195, 48);
            this.rdb_30min.Name = "rdb_30min";
            this.rdb_30min.Size = new System.Drawing.Size(90, 21);
            this.rdb_30min.TabIndex = 29;
            this.rdb_30min.TabStop = true;
            this.rdb_30min.Text = "30 Minutes";
            this.rdb_30min.UseVisualStyleBackColor = true;
            // 
            // cmb_Linestat
            // 
            this.cmb_Linestat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_Linestat.DropDownHeight = 156;
            this.cmb_Linestat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Linestat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_Linestat.FormattingEnabled = true;
            this.cmb_Linestat.IntegralHeight = false;
            this.cmb_Linestat.Location = new System.Drawing.Point(102, 104);
            this.cmb_Linestat.Name = "cmb_Linestat";
            this.cmb_Linestat.Size = new System.Drawing.Size(398, 25);
            this.cmb_Linestat.TabIndex = 25;
            // 
            // lbl_linestat
            // 
            this.lbl_linestat.AutoSize = true;
            this.lbl_linestat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_linestat.Location = new System.Drawing.Point(30, 106);
            this.lbl_linestat.Name = "lbl_linestat";
            this.lbl_linestat.Size = new System.Drawing.Size(79, 17);
            this.lbl_linestat.TabIndex = 24;
            this.lbl_linestat.Text = "Line Statistic";
            // 
            // lbl_legend
            // 
            this.lbl_legend.AutoSize = true;
            this.lbl_legend.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_legend.Location = new System.Drawing.Point(11, 139);
            this.lbl_legend.Name = "lbl_legend";
            this.lbl_legend.Size = new System.Drawing.Size(101, 17);
            this.lbl_legend.TabIndex = 22;
            this.lbl_legend.Text = "Legend Position";
            // 
            // Chk_ShowLabel
            // 
            this.Chk_ShowLabel.AutoSize = true;
            this.Chk_ShowLabel.Location = new System.Drawing.Point(264, 166);
            this.Chk_ShowLabel.Name = "Chk_ShowLabel";
            this.Chk_ShowLabel.Size = new System.Drawing.Size(113, 21);
            this.Chk_ShowLabel.TabIndex = 34;
            this.Chk_ShowLabel.Text = "Show numbers";
            this.Chk_ShowLabel.UseVisualStyleBackColor = true;
            // 
            // BarLineThreshold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 520);
            this.Controls.Add(this.BarLineThresholdPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BarLineThreshold";
            this.Text = "Configuration";
            this.BarLineThresholdPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grpbx_barline.ResumeLayout(false);
            this.grpbx_barline.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
