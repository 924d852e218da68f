/*
 * A Windows Forms dialog that edits one half gauge's settings: the header name, the statistic, two
 * statistic colours and the data-source queues. The constructor builds the controls, localizes
 * their text and fonts, fills the data-source list and the three combo boxes, and hooks the
 * default-data-source checkbox. Only then does it copy the stored values from
 * ObjUCHalfGauge.objHalfGauge into the controls. OK validates the input, writes it back to that
 * model and pushes it to the gauge through SetValuestoComponents and SetNameColor. Every method
 * except Dispose and InitializeComponent catches its exceptions and logs them through
 * WallBoardApp.LogException instead of rethrowing.
 */
namespace UnityDashboard
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraGauges.Win;

    public class HalfGaugeThreshold : BaseThreshold
    {
        #region Class Variables
        /// <summary>
        /// Object of UCHalfGauge used to know the type of color wheter to use gradient color
        /// </summary>
        private UCHalfGauge ObjUCHalfGauge;

        /// <summary>
        /// List of Thresholds
        /// </summary>
        private System.Collections.Generic.List<Threshold> ThresholdList;

        /// <summary>
        /// Object of ArcScaleComponent
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;

        /// <summary>
        /// Object of HalfGaugeControl
        /// </summary>
        private GaugeControl HalfGaugeControl;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grbx_HalfGaugeTitle;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.ComboBox cmb_stat;
        private System.Windows.Forms.Label lbl_Stat;
        private System.Windows.Forms.Label lbl_Datasource;
        /// <summary>
        /// Checked list of data sources; on save each checked item is cast to CallCenterData and
        /// its Id is kept.
        /// </summary>
        private CustomCheckedListBox list_datasource;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox cmb_ColorStat1;
        private System.Windows.Forms.Label lbl_Statcolor1;
        private System.Windows.Forms.ComboBox cmb_ColorStat2;
        private System.Windows.Forms.Label lbl_statColor2;
        /// <summary>
        /// The grid and its label are hidden by the designer (Visible is false), so thresholds are
        /// not edited through this dialog.
        /// </summary>
        private System.Windows.Forms.DataGridView grd_Thresholds;
        private System.Windows.Forms.Label lbl_Thresholds;
        private System.Windows.Forms.CheckBox chk_defaultdatasource;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Class Variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the HalfGaugeThreshold class
        /// </summary>
        /// <param name="ObjHalfGauge">Object of Half Gauge</param>
        public HalfGaugeThreshold(UCHalfGauge ObjHalfGauge)
        {
            try
            {
                // Must run first, because every later step reads or writes controls that only
                // exist after this call.
                this.InitializeComponent();
                this.ObjUCHalfGauge = ObjHalfGauge;
                this.ThresholdList = new System.Collections.Generic.List<Threshold>();
                this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
                this.HalfGaugeControl = new DevExpress.XtraGauges.Win.GaugeControl();

                this.ChangeFont();

                // Both buttons are forced back to a fixed 90 by 30 size after ChangeFont has given
                // them new text and fonts.
                this.btnsave.Size = new Size(90, 30);
                this.btncancel.Size = new Size(90, 30);

                // Fills the data-source list and passes the gauge's saved queue ids from
                // CheckedQueueList.
                this.LoadCallCenters(this.list_datasource, this.ObjUCHalfGauge.objHalfGauge.CheckedQueueList);

                // The combos are bound before SetValues runs; setting SelectedIndex to 0 on an
                // empty ComboBox throws ArgumentOutOfRangeException.
                this.LoadColors(this.cmb_ColorStat1);
                this.LoadColors(this.cmb_ColorStat2);
                this.LoadStatGroup();

                // Attached before SetValues, so that when a stored IsUseDefaultDataSource of true
                // flips the checkbox on, the handler runs and reloads and disables the list.
                this.chk_defaultdatasource.CheckStateChanged += new EventHandler(this.Chk_Defaultdatasource_CheckStateChanged);

                this.SetValues();
                this.txt_Name.Focus();
            }
            catch (Exception ex)
            {
                // A failure here leaves the dialog partly initialized, but it can still be shown.
                WallBoardApp.LogException("HalfGaugeThreshold", "HalfGaugeThreshold(UCHalfGauge ObjHalfGauge)", ex);
            }
        }
        #endregion Constructor

        #region Event Handlers
        /// <summary>
        /// Chk_defaultdatasource_CheckStateChanged
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void Chk_Defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast gives null when the gauge is not hosted in a ChartingTemplateForm; the
                // list then keeps its current items but is still enabled or disabled below.
                ChartingTemplateForm ctForm = this.ObjUCHalfGauge.ParentForm as ChartingTemplateForm;

                if (ctForm != null && this.chk_defaultdatasource.Checked)
                {
                    // While the box is checked, the list shows the template's default data sources
                    // instead of the gauge's own queues.
                    this.LoadCallCenters(this.list_datasource, ctForm.DefaultDatasourceLocalList);
                }

                // ClearSelected removes highlighting only, not check marks. Unchecking the box
                // re-enables the list without reloading the gauge's earlier queues.
                this.list_datasource.ClearSelected();
                this.list_datasource.Enabled = !this.chk_defaultdatasource.Checked;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "chk_defaultdatasource_CheckStateChanged", ex);
            }
        }
        #endregion Event Handlers

        #region Methods Handled
        /// <summary>
        /// ChangeFont used to change language and font
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                // Each caption comes from a language tag, and each font is rebuilt from
                // WallBoardApp.ApplicationFont, mostly at 9.75 points and 9 points for the list.
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                this.grbx_HalfGaugeTitle.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.HalfGauge");
                this.lbl_Name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                this.lbl_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.txt_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.lbl_Stat.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Statistic");
                this.lbl_Stat.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.lbl_Datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                this.lbl_Datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.list_datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9F, System.Drawing.FontStyle.Regular);
                this.lbl_Thresholds.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Thresholds");
                this.lbl_Thresholds.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                // The number is appended straight to the localized text with no space, so a tag
                // value of "X" gives "X1" here and "X2" below.
                this.lbl_Statcolor1.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.StatisticColor")).Append("1").ToString();
                this.lbl_Statcolor1.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.lbl_statColor2.Text = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.StatisticColor")).Append("2").ToString();
                this.lbl_statColor2.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.cmb_stat.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.cmb_ColorStat1.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.cmb_ColorStat2.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                this.btnsave.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                this.btncancel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
                this.chk_defaultdatasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "ChangeFont", ex);
            }
        }

        /// <summary>
        /// btncancel_Click to cancel all the earlier selections and close the dialog
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void Btncancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without touching objHalfGauge, so nothing edited in the dialog is kept.
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "btncancel_Click", ex);
            }
        }

        /// <summary>
        /// btnsave_Click used to save the values of current template and close the dialog
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void Btnsave_Click(object sender, EventArgs e)
        {
            string color1, color2, name;

            try
            {
                // At least one data source must be checked; otherwise a message is shown and the
                // dialog stays open with the model unchanged.
                if (this.list_datasource.CheckedItems.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SelectOneDatasource"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // SelectedValue is the localized colour name, because LoadColors binds ValueMember
                // to the dictionary Key.
                color1 = this.cmb_ColorStat1.SelectedValue.ToString();
                color2 = this.cmb_ColorStat2.SelectedValue.ToString();
                // The saved queue list is replaced wholesale by the ids checked now.
                this.ObjUCHalfGauge.objHalfGauge.CheckedQueueList.Clear();
                foreach (CallCenterData Item in this.list_datasource.CheckedItems)
                {
                    this.ObjUCHalfGauge.objHalfGauge.CheckedQueueList.Add(Item.Id);
                }

                this.ObjUCHalfGauge.objHalfGauge.Header = this.txt_Name.Text.Trim();
                // SelectedItem is a SummaryStatsColumn bound by LoadStatGroup; its Column becomes
                // the key that SetValues later looks up.
                this.ObjUCHalfGauge.objHalfGauge.valueStat = ((SummaryStatsColumn)this.cmb_stat.SelectedItem).Column;
                this.ObjUCHalfGauge.objHalfGauge.IsUseDefaultDataSource = this.chk_defaultdatasource.Checked;
                // An empty or whitespace-only name falls back to the statistic's display text for
                // the gauge label. Header itself is still stored as the empty string, e.g. a name
                // of "  " saves Header "" but shows cmb_stat.Text.
                name = this.txt_Name.Text.Trim() == string.Empty ? this.cmb_stat.Text : this.txt_Name.Text.Trim();
                // Each colour goes from localized text to its language tag key, then to the
                // ColorEnum value whose description matches, then to that enum's name string. The
                // same chain is repeated for SetNameColor and for Color1 and Color2.
                this.ObjUCHalfGauge.SetValuestoComponents(EnumHelper.GetValueFromDescription<ColorEnum>(WallBoardApp.Instance.GetLanguageTagKey(color1)).ToString(), EnumHelper.GetValueFromDescription<ColorEnum>(WallBoardApp.Instance.GetLanguageTagKey(color2)).ToString(), name, 5, 12);
                this.ObjUCHalfGauge.SetNameColor(EnumHelper.GetValueFromDescription<ColorEnum>(WallBoardApp.Instance.GetLanguageTagKey(color1)).ToString(), EnumHelper.GetValueFromDescription<ColorEnum>(WallBoardApp.Instance.GetLanguageTagKey(color2)).ToString(), name);

                // The model stores the enum name, which SetValues turns back into display text
                // with Enum.Parse.
                this.ObjUCHalfGauge.objHalfGauge.Color1 = EnumHelper.GetValueFromDescription<ColorEnum>(WallBoardApp.Instance.GetLanguageTagKey(color1)).ToString();
                this.ObjUCHalfGauge.objHalfGauge.Color2 = EnumHelper.GetValueFromDescription<ColorEnum>(WallBoardApp.Instance.GetLanguageTagKey(color2)).ToString();
                // Reached only when every step above succeeds; an exception is logged and the
                // dialog stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "btnsave_Click", ex);
            }
        }

        /// <summary>
        /// LoadColors
        /// </summary>
        /// <param name="Cmb_color">ComboBox color used to fill the property</param>
        private void LoadColors(ComboBox Cmb_color)
        {
            Dictionary<string, System.Drawing.Color> Dictcolor;

            try
            {
                // Each combo gets its own dictionary and BindingSource, so picking a colour in one
                // combo does not move the selection in the other.
                Dictcolor = new Dictionary<string, System.Drawing.Color>();
                foreach (KeyValuePair<string, System.Drawing.Color> Item in DisplayColorDictionary)
                {
                    // Keys are localized names; two colours that share a localized name make Add
                    // throw, and the combo is then left unbound.
                    Dictcolor.Add(WallBoardApp.Instance.GetLanguageTagValue(Item.Key), Item.Value);
                }

                // Bound to KeyValuePair items, so the localized Key is both what is shown and what
                // SelectedValue returns.
                Cmb_color.DataSource = new BindingSource(Dictcolor, null);
                Cmb_color.ValueMember = "Key";
                Cmb_color.DisplayMember = "Key";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "LoadColors", ex);
            }
        }

        /// <summary>
        /// SetValues from the objHalfgauge and Set values into the controls
        /// </summary>
        private void SetValues()
        {
            try
            {
                // A null valueStat is taken as a gauge that has never been configured, which
                // selects the first item of each combo.
                if (this.ObjUCHalfGauge.objHalfGauge.valueStat != null)
                {
                    this.txt_Name.Text = this.ObjUCHalfGauge.objHalfGauge.Header;
                    // A valueStat missing from GeneralSummaryDictionary throws
                    // KeyNotFoundException. The colour lines and the default-data-source line
                    // below are then skipped.
                    this.cmb_stat.SelectedItem = WallBoardApp.Instance.GeneralSummaryDictionary[this.ObjUCHalfGauge.objHalfGauge.valueStat];
                    // This reverses the conversion in Btnsave_Click: enum name to description to
                    // localized text. With DropDownList style, setting Text selects the item whose
                    // text matches.
                    this.cmb_ColorStat1.Text = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((ColorEnum)Enum.Parse(typeof(ColorEnum), this.ObjUCHalfGauge.objHalfGauge.Color1)));
                    this.cmb_ColorStat2.Text = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((ColorEnum)Enum.Parse(typeof(ColorEnum), this.ObjUCHalfGauge.objHalfGauge.Color2)));
                }
                else
                {
                    this.cmb_ColorStat1.SelectedIndex = 0;
                    this.cmb_ColorStat2.SelectedIndex = 0;
                    this.cmb_stat.SelectedIndex = 0;
                }

                // Setting this to true raises CheckStateChanged, which swaps in the default data
                // sources.
                this.chk_defaultdatasource.Checked = this.ObjUCHalfGauge.objHalfGauge.IsUseDefaultDataSource;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "SetValues", ex);
            }
        }

        private void LoadStatGroup()
        {
            try
            {
                // Statistics of type CallcenterStatus are left out of the half gauge choices.
                var list = WallBoardApp.Instance.GeneralSummaryHalfGaugeDictionary.Values.Where(q => q.ColumnType != SummaryStatsColumn.Type.CallcenterStatus).ToList();

                // "keyValue" and "header" must match SummaryStatsColumn member names, because
                // binding resolves them by name.
                this.cmb_stat.DisplayMember = "keyValue";
                this.cmb_stat.ValueMember = "header";
                this.cmb_stat.DataSource = new BindingSource(list, null);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("HalfGaugeThreshold", "LoadStatGroup", ex);
            }
        }
        #endregion Methods Handled

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null; the child
            // controls are released by base.Dispose through the Controls collection.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HalfGaugeThreshold));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnsave = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.grbx_HalfGaugeTitle = new System.Windows.Forms.GroupBox();
            this.chk_defaultdatasource = new System.Windows.Forms.CheckBox();
            this.cmb_ColorStat2 = new System.Windows.Forms.ComboBox();
            this.lbl_statColor2 = new System.Windows.Forms.Label();
            this.cmb_ColorStat1 = new System.Windows.Forms.ComboBox();
            this.lbl_Statcolor1 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.grd_Thresholds = new System.Windows.Forms.DataGridView();
            this.lbl_Thresholds = new System.Windows.Forms.Label();
            this.cmb_stat = new System.Windows.Forms.ComboBox();
            this.lbl_Stat = new System.Windows.Forms.Label();
            this.lbl_Datasource = new System.Windows.Forms.Label();
            this.list_datasource = new CustomCheckedListBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbx_HalfGaugeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Thresholds)).BeginInit();
            this.SuspendLayout();

            // panel1
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(528, 539);
            this.panel1.TabIndex = 0;

            // panel2
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.grbx_HalfGaugeTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(528, 539);
            this.panel2.TabIndex = 1;

            // flowLayoutPanel1
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 501);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(528, 38);
            this.flowLayoutPanel1.TabIndex = 17;

            // btnsave
            this.btnsave.Location = new System.Drawing.Point(435, 3);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(90, 30);
            this.btnsave.TabIndex = 4;
            this.btnsave.Text = "OK";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.Btnsave_Click);

            // btncancel
            this.btncancel.Location = new System.Drawing.Point(339, 3);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(90, 30);
            this.btncancel.TabIndex = 5;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.Btncancel_Click);

            // grbx_HalfGaugeTitle
            this.grbx_HalfGaugeTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grbx_HalfGaugeTitle.Controls.Add(this.chk_defaultdatasource);
            this.grbx_HalfGaugeTitle.Controls.Add(this.cmb_ColorStat2);
            this.grbx_HalfGaugeTitle.Controls.Add(this.lbl_statColor2);
            this.grbx_HalfGaugeTitle.Controls.Add(this.cmb_ColorStat1);
            this.grbx_HalfGaugeTitle.Controls.Add(this.lbl_Statcolor1);
            this.grbx_HalfGaugeTitle.Controls.Add(this.txt_Name);
            this.grbx_HalfGaugeTitle.Controls.Add(this.lbl_Name);
            this.grbx_HalfGaugeTitle.Controls.Add(this.grd_Thresholds);
            this.grbx_HalfGaugeTitle.Controls.Add(this.lbl_Thresholds);
            this.grbx_HalfGaugeTitle.Controls.Add(this.cmb_stat);
            this.grbx_HalfGaugeTitle.Controls.Add(this.lbl_Stat);
            this.grbx_HalfGaugeTitle.Controls.Add(this.lbl_Datasource);
            this.grbx_HalfGaugeTitle.Controls.Add(this.list_datasource);
            this.grbx_HalfGaugeTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbx_HalfGaugeTitle.Location = new System.Drawing.Point(5, 1);
            this.grbx_HalfGaugeTitle.Name = "grbx_HalfGaugeTitle";
            this.grbx_HalfGaugeTitle.Size = new System.Drawing.Size(517, 491);
            this.grbx_HalfGaugeTitle.TabIndex = 16;
            this.grbx_HalfGaugeTitle.TabStop = false;
            this.grbx_HalfGaugeTitle.Text = "Gauge";

            // chk_defaultdatasource
            this.chk_defaultdatasource.AutoSize = true;
            this.chk_defaultdatasource.Location = new System.Drawing.Point(116, 155);
            this.chk_defaultdatasource.Name = "chk_defaultdatasource";
            this.chk_defaultdatasource.Size = new System.Drawing.Size(141, 21);
            this.chk_defaultdatasource.TabIndex = 37;
            this.chk_defaultdatasource.Text = "Default data source";
            this.chk_defaultdatasource.UseVisualStyleBackColor = true;

            // cmb_ColorStat2
            this.cmb_ColorStat2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_ColorStat2.DropDownHeight = 156;
            this.cmb_ColorStat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ColorStat2.FormattingEnabled = true;
            this.cmb_ColorStat2.IntegralHeight = false;
            this.cmb_ColorStat2.Location = new System.Drawing.Point(116, 124);
            this.cmb_ColorStat2.Name = "cmb_ColorStat2";
            this.cmb_ColorStat2.Size = new System.Drawing.Size(394, 25);
            this.cmb_ColorStat2.TabIndex = 18;

            // lbl_statColor2
            this.lbl_statColor2.AutoSize = true;
            this.lbl_statColor2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_statColor2.Location = new System.Drawing.Point(7, 128);
            this.lbl_statColor2.Name = "lbl_statColor2";
            this.lbl_statColor2.Size = new System.Drawing.Size(106, 17);
            this.lbl_statColor2.TabIndex = 17;
            this.lbl_statColor2.Text = "Statistic Colour 2";

            // cmb_ColorStat1
            this.cmb_ColorStat1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_ColorStat1.DropDownHeight = 156;
            this.cmb_ColorStat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ColorStat1.FormattingEnabled = true;
            this.cmb_ColorStat1.IntegralHeight = false;
            this.cmb_ColorStat1.Location = new System.Drawing.Point(116, 91);
            this.cmb_ColorStat1.Name = "cmb_ColorStat1";
            this.cmb_ColorStat1.Size = new System.Drawing.Size(394, 25);
            this.cmb_ColorStat1.TabIndex = 16;

            // lbl_Statcolor1
            this.lbl_Statcolor1.AutoSize = true;
            this.lbl_Statcolor1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Statcolor1.Location = new System.Drawing.Point(7, 95);
            this.lbl_Statcolor1.Name = "lbl_Statcolor1";
            this.lbl_Statcolor1.Size = new System.Drawing.Size(106, 17);
            this.lbl_Statcolor1.TabIndex = 15;
            this.lbl_Statcolor1.Text = "Statistic Colour 1";

            // txt_Name
            this.txt_Name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_Name.Location = new System.Drawing.Point(116, 25);
            this.txt_Name.MaxLength = 35;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(394, 25);
            this.txt_Name.TabIndex = 10;

            // lbl_Name
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name.Location = new System.Drawing.Point(70, 29);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(43, 17);
            this.lbl_Name.TabIndex = 2;
            this.lbl_Name.Text = "Name";

            // grd_Thresholds
            this.grd_Thresholds.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_Thresholds.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grd_Thresholds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Thresholds.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.grd_Thresholds.Location = new System.Drawing.Point(10, 250);
            this.grd_Thresholds.Name = "grd_Thresholds";
            this.grd_Thresholds.RowHeadersVisible = false;
            this.grd_Thresholds.Size = new System.Drawing.Size(51, 33);
            this.grd_Thresholds.TabIndex = 12;
            this.grd_Thresholds.Visible = false;

            // lbl_Thresholds
            this.lbl_Thresholds.AutoSize = true;
            this.lbl_Thresholds.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Thresholds.Location = new System.Drawing.Point(38, 219);
            this.lbl_Thresholds.Name = "lbl_Thresholds";
            this.lbl_Thresholds.Size = new System.Drawing.Size(72, 17);
            this.lbl_Thresholds.TabIndex = 11;
            this.lbl_Thresholds.Text = "Thresholds";
            this.lbl_Thresholds.Visible = false;

            // cmb_stat
            this.cmb_stat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_stat.DropDownHeight = 156;
            this.cmb_stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stat.FormattingEnabled = true;
            this.cmb_stat.IntegralHeight = false;
            this.cmb_stat.Location = new System.Drawing.Point(116, 58);
            this.cmb_stat.Name = "cmb_stat";
            this.cmb_stat.Size = new System.Drawing.Size(394, 25);
            this.cmb_stat.TabIndex = 1;

            // lbl_Stat
            this.lbl_Stat.AutoSize = true;
            this.lbl_Stat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Stat.Location = new System.Drawing.Point(61, 62);
            this.lbl_Stat.Name = "lbl_Stat";
            this.lbl_Stat.Size = new System.Drawing.Size(52, 17);
            this.lbl_Stat.TabIndex = 0;
            this.lbl_Stat.Text = "Statistic";

            // lbl_Datasource
            this.lbl_Datasource.AutoSize = true;
            this.lbl_Datasource.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Datasource.Location = new System.Drawing.Point(34, 179);
            this.lbl_Datasource.Name = "lbl_Datasource";
            this.lbl_Datasource.Size = new System.Drawing.Size(79, 17);
            this.lbl_Datasource.TabIndex = 14;
            this.lbl_Datasource.Text = "Data Source";

            // list_datasource
            this.list_datasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.list_datasource.FormattingEnabled = true;
            this.list_datasource.Location = new System.Drawing.Point(116, 179);
            this.list_datasource.Name = "list_datasource";
            this.list_datasource.Size = new System.Drawing.Size(394, 304);
            this.list_datasource.TabIndex = 13;

            // HalfGaugeThreshold
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 539);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(441, 520);
            this.Name = "HalfGaugeThreshold";
            this.Text = "";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grbx_HalfGaugeTitle.ResumeLayout(false);
            this.grbx_HalfGaugeTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Thresholds)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
