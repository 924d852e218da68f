/*
 * A WinForms dialog that edits the settings of the line chart held by a UCLineChart and redraws
 * that chart when OK is pressed. The constructor builds the controls, applies localized text and
 * fonts, fills the legend and statistic lists and the data source list, then copies the chart's
 * stored settings into the controls through SetThresholdValues. Ticking the default data source
 * box reloads the list from the parent ChartingTemplateForm and locks it. btnsave_Click writes the
 * control values back to objLineChart, applies the legend and historical column, and calls
 * DrawChart, while cancel only closes. The constructor, the handlers and the setup methods catch
 * every exception and log it through WallBoardApp.LogException rather than rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// The class is not partial, so LoadCallCenters, LoadQueueStatsForChart, ReturnStringEnumItem,
    /// ReturnAlignment and SetLegendPosition must be inherited from BaseThreshold or one of its
    /// bases.
    /// </summary>
    public class LineChartThreshold : BaseThreshold
    {
        #region properties
        /// <summary>
        /// The chart control being configured. Its objLineChart is read when the dialog opens and
        /// written on OK.
        /// </summary>
        private UCLineChart ObjLineChart;
        #endregion

        #region variables
        /// <summary>
        /// Collects the Ids of checked data sources on save. This same list instance then becomes
        /// objLineChart.CheckedQueueList.
        /// </summary>
        private List<string> CheckedQueueList;
        #endregion
        private GroupBox grbx_LineChartTitle;
        private ComboBox cmb_legend;
        private Label lbl_Legend;
        private Panel BarChartThresholdPanel;
        private Label lbl_datasource;
        private CustomCheckedListBox list_datasource;
        private Label lbl_Name;
        private TextBox txt_Name;
        private Button btncancel;
        private Button btnsave;
        private ComboBox cmb_stat;
        private Label lbl_Barchart;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lbl_Intervel;
        private RadioButton rdb_15min;
        private RadioButton rdb_30min;
        private CheckBox chk_defaultdatasource;
        private RadioButton rdb_1hr;
        private CheckBox Chk_ShowLabel;
        /// <summary>
        /// Container released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region constructor
        /// <summary>
        /// Order matters here. InitializeComponent must create the controls before anything touches
        /// them, and ObjLineChart must be set before LoadCallCenters and SetThresholdValues read
        /// from it.
        /// </summary>
        public LineChartThreshold(UCLineChart ObjUCLineChart)
        {
            try
            {
                this.InitializeComponent();
                ObjLineChart = ObjUCLineChart;
                CheckedQueueList = new List<string>();
                ChangeFont();

                // The items are indexed 0 to 7 as Bottom, Left, Right, Top Right, Top Left, Bottom
                // Right, Bottom Left and No Legend. Save passes SelectedIndex to
                // SetLegendPosition, so reordering these items changes which alignment gets
                // stored.
                cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom"));
                cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left"));
                cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right"));
                cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
                cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
                cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
                cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
                cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.NoLegend"));

                // Index 3 is the Top Right entry. It stays the default until SetThresholdValues
                // picks one from the chart.
                cmb_legend.SelectedIndex = 3;
                // Fills the data source list, passing in the chart's saved queue list.
                LoadCallCenters(list_datasource, ObjLineChart.objLineChart.CheckedQueueList);
                // Cancel is wired here because InitializeComponent wires only btnsave.
                btncancel.Click += new EventHandler(btncancel_Click);

                LoadQueueStatsForChart(cmb_stat);
                /// to load default datasource
                this.chk_defaultdatasource.CheckStateChanged += new EventHandler(chk_defaultdatasource_CheckStateChanged);

                // The CheckStateChanged handler is attached before this call sets
                // chk_defaultdatasource.Checked. A chart saved with the default data source
                // therefore fires the handler now and reloads the list from the parent's defaults.
                SetThresholdValues();
                Chk_ShowLabel.Checked = ObjLineChart.objLineChart.IsShowValue;
                txt_Name.Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChartThreshold", "LineChartThreshold(UCLineChart ObjUCLineChart)", ex);
            }
        }

        /// <summary>
        /// When the box is ticked and the chart sits on a ChartingTemplateForm, the list contents
        /// are replaced with that form's DefaultDatasourceLocalList. Unticking it re-enables the
        /// list but leaves its contents as they are.
        /// </summary>
        private void chk_defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The as cast yields null when the chart's form is missing or is another type, and
                // then the reload is skipped.
                ChartingTemplateForm parentform = this.ObjLineChart.ParentForm as ChartingTemplateForm;
                if (parentform != null && this.chk_defaultdatasource.Checked)
                {
                    LoadCallCenters(this.list_datasource, parentform.DefaultDatasourceLocalList);
                }

                // ClearSelected clears only the selection highlight; check marks are a separate
                // state. The list is enabled only while the box is unticked.
                this.list_datasource.ClearSelected();
                this.list_datasource.Enabled = !this.chk_defaultdatasource.Checked;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChartThreshold", "chk_defaultdatasource_CheckStateChanged", ex);
            }
        }

        /// <summary>
        /// Copies the stored chart settings into the controls, and does nothing if objLineChart is
        /// null.
        /// </summary>
        private void SetThresholdValues()
        {
            try
            {
                if (ObjLineChart.objLineChart != null)
                {
                    txt_Name.Text = ObjLineChart.objLineChart.Header;
                    // When none of the three interval flags is set, for example on a new chart, 30
                    // minutes is used. The radios share the group box, so setting one to checked
                    // unchecks the others. If flags 15 and 1hr are both true, rdb_1hr is assigned
                    // last and stays checked.
                    if (!ObjLineChart.objLineChart.Is15Minute && !ObjLineChart.objLineChart.Is30Minute && !ObjLineChart.objLineChart.Is1hr)
                    {
                        rdb_30min.Checked = true;
                    }
                    else
                    {
                        rdb_15min.Checked = ObjLineChart.objLineChart.Is15Minute;
                        rdb_30min.Checked = ObjLineChart.objLineChart.Is30Minute;
                        rdb_1hr.Checked = ObjLineChart.objLineChart.Is1hr;
                    }
                    this.chk_defaultdatasource.Checked = ObjLineChart.objLineChart.IsUseDefaultDataSource;
                    // A null or empty statistic leaves cmb_stat unselected.
                    if (ObjLineChart.objLineChart.valueStat != null && ObjLineChart.objLineChart.valueStat != string.Empty)
                    {
                        cmb_stat.SelectedItem = ReturnStringEnumItem(ObjLineChart.objLineChart.valueStat);
                    }
                    // A null valueStat is treated as an unconfigured chart and gets Top Right,
                    // matching the constructor default. An empty string takes the else branch and
                    // uses the stored alignment.
                    if (ObjLineChart.objLineChart.valueStat == null)
                    {
                        cmb_legend.SelectedItem = ReturnAlignment(Alignment.TopRight);
                    }
                    else
                    {
                        cmb_legend.SelectedItem = ReturnAlignment(ObjLineChart.objLineChart.LegendAlignment);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChartThreshold", "SetThresholdValues", ex);
            }
        }

        /// <summary>
        /// Applies localized captions and WallBoardApp.ApplicationFont at 9.75 pt (9 pt for the
        /// list), replacing the designer's Segoe UI text. It also fixes both buttons at 90 by 30.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                grbx_LineChartTitle.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.Line");
                lbl_Name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                lbl_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                txt_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_Barchart.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Statistic");
                lbl_Barchart.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                cmb_stat.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                lbl_datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);

                list_datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9F, FontStyle.Regular);
                lbl_Legend.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.LegendPosition");
                lbl_Legend.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                cmb_legend.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_Intervel.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.Interval");
                lbl_Intervel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                // Capitalizes only the first character of the localized word, so "minutes" becomes
                // "30 Minutes". An empty tag value makes First() throw, and then the catch leaves
                // every later control with its designer text.
                rdb_30min.Text = new System.Text.StringBuilder("30").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").ToString().
                    First().ToString().ToUpper() + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").Substring(1)).ToString();
                rdb_30min.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                rdb_15min.Text = new System.Text.StringBuilder("15").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").ToString().
                    First().ToString().ToUpper() + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").Substring(1)).ToString();
                rdb_15min.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                // Unlike the minute labels, the hour word is used as returned, without
                // capitalization.
                rdb_1hr.Text = new System.Text.StringBuilder("1").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Hour")).ToString();
                rdb_1hr.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btnsave.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btnsave.Size = new System.Drawing.Size(90, 30);
                btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                btncancel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                btncancel.Size = new System.Drawing.Size(90, 30);
                chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
                chk_defaultdatasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                Chk_ShowLabel.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.ShowNumbers");
                Chk_ShowLabel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChartThreshold", "ChangeFont", ex);
            }
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Without at least one checked data source, a message is shown and the dialog stays open
        /// with nothing written to the chart.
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
                ObjLineChart.objLineChart.Header = txt_Name.Text.Trim();
                // Empties the list object the chart currently holds before its reference is
                // replaced by CheckedQueueList.
                ObjLineChart.objLineChart.CheckedQueueList.Clear();
                string chartTitle;
                foreach (CallCenterData queue in list_datasource.CheckedItems)
                {
                    CheckedQueueList.Add(queue.Id);
                }

                /// to add checked queues to ObjLineChart.objLineChart.CheckedQueueList
                ObjLineChart.objLineChart.CheckedQueueList = CheckedQueueList;
                ObjLineChart.objLineChart.IsUseDefaultDataSource = chk_defaultdatasource.Checked;
                ObjLineChart.objLineChart.IsShowValue = Chk_ShowLabel.Checked;

                // Maps the legend combo index to an alignment and applies it to the chart control
                // at once.
                ObjLineChart.objLineChart.LegendAlignment = SetLegendPosition(cmb_legend.SelectedIndex);
                // If no statistic is selected, SelectedItem is null and reading type throws. The
                // catch then logs it, leaving the dialog open with the earlier fields already
                // written.
                ObjLineChart.objLineChart.valueStat = ((StringEnumItem)cmb_stat.SelectedItem).type;
                ObjLineChart.objLineChart.valueStatDescription = ((StringEnumItem)cmb_stat.SelectedItem).type;
                ObjLineChart.SetLegendAlignment(ObjLineChart.objLineChart.LegendAlignment, ObjLineChart.GetChartControl());
                // The interval flags are stored before SetLineHistoricalColumn and DrawChart are
                // called.
                ObjLineChart.objLineChart.Is15Minute = rdb_15min.Checked;
                ObjLineChart.objLineChart.Is30Minute = rdb_30min.Checked;
                ObjLineChart.objLineChart.Is1hr = rdb_1hr.Checked;
                ObjLineChart.SetLineHistoricalColumn();
                // A blank or all-space name falls back to the statistic's displayed text. For
                // example, "   " trims to "", so cmb_stat.Text becomes the title.
                chartTitle = txt_Name.Text.Trim() == "" ? cmb_stat.Text : txt_Name.Text.Trim();
                ObjLineChart.DrawChart(chartTitle, ((StringEnumItem)cmb_stat.SelectedItem).type);
                // Runs only if drawing succeeded; any exception above skips it and keeps the
                // dialog open.
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChartThreshold", "btnsave_Click", ex);
            }
        }
        /// <summary>
        /// Closes without writing anything back to objLineChart, so edits made in the controls are
        /// discarded.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("LineChartThreshold", "btncancel_Click", ex);
            }
        }
        #endregion

        #region  Dispose
        /// <summary>
        /// Releases the components container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineChartThreshold));
            this.BarChartThresholdPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnsave = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.lbl_datasource = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.cmb_stat = new System.Windows.Forms.ComboBox();
            this.lbl_Barchart = new System.Windows.Forms.Label();
            this.grbx_LineChartTitle = new System.Windows.Forms.GroupBox();
            this.rdb_1hr = new System.Windows.Forms.RadioButton();
            this.chk_defaultdatasource = new System.Windows.Forms.CheckBox();
            this.lbl_Intervel = new System.Windows.Forms.Label();
            this.rdb_15min = new System.Windows.Forms.RadioButton();
            this.list_datasource = new UnityDashboard.CustomCheckedListBox();
            this.rdb_30min = new System.Windows.Forms.RadioButton();
            this.cmb_legend = new System.Windows.Forms.ComboBox();
            this.lbl_Legend = new System.Windows.Forms.Label();
            this.Chk_ShowLabel = new System.Windows.Forms.CheckBox();
            this.BarChartThresholdPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbx_LineChartTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarChartThresholdPanel
            // 
            this.BarChartThresholdPanel.Controls.Add(this.flowLayoutPanel1);
            this.BarChartThresholdPanel.Controls.Add(this.lbl_datasource);
            this.BarChartThresholdPanel.Controls.Add(this.lbl_Name);
            this.BarChartThresholdPanel.Controls.Add(this.txt_Name);
            this.BarChartThresholdPanel.Controls.Add(this.cmb_stat);
            this.BarChartThresholdPanel.Controls.Add(this.lbl_Barchart);
            this.BarChartThresholdPanel.Controls.Add(this.grbx_LineChartTitle);
            this.BarChartThresholdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BarChartThresholdPanel.Location = new System.Drawing.Point(0, 0);
            this.BarChartThresholdPanel.Name = "BarChartThresholdPanel";
            this.BarChartThresholdPanel.Size = new System.Drawing.Size(521, 530);
            this.BarChartThresholdPanel.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 491);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(521, 39);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(428, 3);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(90, 30);
            this.btnsave.TabIndex = 15;
            this.btnsave.Text = "OK";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(332, 3);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(90, 30);
            this.btncancel.TabIndex = 16;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            // 
            // lbl_datasource
            // 
            this.lbl_datasource.AutoSize = true;
            this.lbl_datasource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_datasource.Location = new System.Drawing.Point(30, 175);
            this.lbl_datasource.Name = "lbl_datasource";
            this.lbl_datasource.Size = new System.Drawing.Size(79, 17);
            this.lbl_datasource.TabIndex = 20;
            this.lbl_datasource.Text = "Data Source";
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name.Location = new System.Drawing.Point(66, 29);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(43, 17);
            this.lbl_Name.TabIndex = 18;
            this.lbl_Name.Text = "Name";
            // 
            // txt_Name
            // 
            this.txt_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txt_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Name.Location = new System.Drawing.Point(115, 25);
            this.txt_Name.MaxLength = 35;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(393, 25);
            this.txt_Name.TabIndex = 17;
            // 
            // cmb_stat
            // 
            this.cmb_stat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmb_stat.DropDownHeight = 156;
            this.cmb_stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_stat.FormattingEnabled = true;
            this.cmb_stat.IntegralHeight = false;
            this.cmb_stat.Location = new System.Drawing.Point(115, 85);
            this.cmb_stat.Name = "cmb_stat";
            this.cmb_stat.Size = new System.Drawing.Size(393, 25);
            this.cmb_stat.TabIndex = 14;
            // 
            // lbl_Barchart
            // 
            this.lbl_Barchart.AutoSize = true;
            this.lbl_Barchart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Barchart.Location = new System.Drawing.Point(57, 89);
            this.lbl_Barchart.Name = "lbl_Barchart";
            this.lbl_Barchart.Size = new System.Drawing.Size(52, 17);
            this.lbl_Barchart.TabIndex = 13;
            this.lbl_Barchart.Text = "Statistic";
            // 
            // grbx_LineChartTitle
            // 
            this.grbx_LineChartTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbx_LineChartTitle.Controls.Add(this.Chk_ShowLabel);
            this.grbx_LineChartTitle.Controls.Add(this.rdb_1hr);
            this.grbx_LineChartTitle.Controls.Add(this.chk_defaultdatasource);
            this.grbx_LineChartTitle.Controls.Add(this.lbl_Intervel);
            this.grbx_LineChartTitle.Controls.Add(this.rdb_15min);
            this.grbx_LineChartTitle.Controls.Add(this.list_datasource);
            this.grbx_LineChartTitle.Controls.Add(this.rdb_30min);
            this.grbx_LineChartTitle.Controls.Add(this.cmb_legend);
            this.grbx_LineChartTitle.Controls.Add(this.lbl_Legend);
            this.grbx_LineChartTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbx_LineChartTitle.Location = new System.Drawing.Point(7, 3);
            this.grbx_LineChartTitle.Name = "grbx_LineChartTitle";
            this.grbx_LineChartTitle.Size = new System.Drawing.Size(508, 484);
            this.grbx_LineChartTitle.TabIndex = 21;
            this.grbx_LineChartTitle.TabStop = false;
            this.grbx_LineChartTitle.Text = "Line Chart";
            // 
            // rdb_1hr
            // 
            this.rdb_1hr.AutoSize = true;
            this.rdb_1hr.Location = new System.Drawing.Point(299, 53);
            this.rdb_1hr.Name = "rdb_1hr";
            this.rdb_1hr.Size = new System.Drawing.Size(66, 21);
            this.rdb_1hr.TabIndex = 35;
            this.rdb_1hr.TabStop = true;
            this.rdb_1hr.Text = "1 Hour";
            this.rdb_1hr.UseVisualStyleBackColor = true;
            // 
            // chk_defaultdatasource
            // 
            this.chk_defaultdatasource.AutoSize = true;
            this.chk_defaultdatasource.Location = new System.Drawing.Point(108, 148);
            this.chk_defaultdatasource.Name = "chk_defaultdatasource";
            this.chk_defaultdatasource.Size = new System.Drawing.Size(141, 21);
            this.chk_defaultdatasource.TabIndex = 34;
            this.chk_defaultdatasource.Text = "Default data source";
            this.chk_defaultdatasource.UseVisualStyleBackColor = true;
            // 
            // lbl_Intervel
            // 
            this.lbl_Intervel.AutoSize = true;
            this.lbl_Intervel.Location = new System.Drawing.Point(50, 55);
            this.lbl_Intervel.Name = "lbl_Intervel";
            this.lbl_Intervel.Size = new System.Drawing.Size(50, 17);
            this.lbl_Intervel.TabIndex = 28;
            this.lbl_Intervel.Text = "Interval";
            // 
            // rdb_15min
            // 
            this.rdb_15min.AutoSize = true;
            this.rdb_15min.Location = new System.Drawing.Point(111, 53);
            this.rdb_15min.Name = "rdb_15min";
            this.rdb_15min.Size = new System.Drawing.Size(90, 21);
            this.rdb_15min.TabIndex = 27;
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
            this.list_datasource.Location = new System.Drawing.Point(108, 175);
            this.list_datasource.Name = "list_datasource";
            this.list_datasource.Size = new System.Drawing.Size(393, 304);
            this.list_datasource.TabIndex = 19;
            // 
            // rdb_30min
            // 
            this.rdb_30min.AutoSize = true;
            this.rdb_30min.Location = new System.Drawing.Point(205, 53);
            this.rdb_30min.Name = "rdb_30min";
            this.rdb_30min.Size = new System.Drawing.Size(90, 21);
            this.rdb_30min.TabIndex = 26;
            this.rdb_30min.TabStop = true;
            this.rdb_30min.Text = "30 Minutes";
            this.rdb_30min.UseVisualStyleBackColor = true;
            // 
            // cmb_legend
            // 
            this.cmb_legend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmb_legend.DropDownHeight = 156;
            this.cmb_legend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_legend.FormattingEnabled = true;
            this.cmb_legend.IntegralHeight = false;
            this.cmb_legend.Location = new System.Drawing.Point(108, 117);
            this.cmb_legend.Name = "cmb_legend";
            this.cmb_legend.Size = new System.Drawing.Size(393, 25);
            this.cmb_legend.TabIndex = 5;
            // 
            // lbl_Legend
            // 
            this.lbl_Legend.AutoSize = true;
            this.lbl_Legend.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Legend.Location = new System.Drawing.Point(1, 121);
            this.lbl_Legend.Name = "lbl_Legend";
            this.lbl_Legend.Size = new System.Drawing.Size(101, 17);
            this.lbl_Legend.TabIndex = 4;
            this.lbl_Legend.Text = "Legend Position";
            // 
            // Chk_ShowLabel
            // 
            this.Chk_ShowLabel.AutoSize = true;
            this.Chk_ShowLabel.Location = new System.Drawing.Point(274, 148);
            this.Chk_ShowLabel.Name = "Chk_ShowLabel";
            this.Chk_ShowLabel.Size = new System.Drawing.Size(113, 21);
            this.Chk_ShowLabel.TabIndex = 36;
            this.Chk_ShowLabel.Text = "Show numbers";
            this.Chk_ShowLabel.UseVisualStyleBackColor = true;
            // 
            // LineChartThreshold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 530);
            this.Controls.Add(this.BarChartThresholdPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(537, 548);
            this.Name = "LineChartThreshold";
            this.Text = "Configuration";
            this.BarChartThresholdPanel.ResumeLayout(false);
            this.BarChartThresholdPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grbx_LineChartTitle.ResumeLayout(false);
            this.grbx_LineChartTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
