/*
 * Implements the shared configuration form as an abstract base. Subclasses decide which statistics
 * appear (OffersStat), how bounds are read (IsTimeThreshold), what object a row becomes
 * (NewThreshold) and how accepted thresholds are stored (SaveValues). The constructor fills the
 * name, statistic, data source list, colour and icon lists and the grid from the component and the
 * thresholds passed in. On OK, Btnsave_Click checks data sources and statistic, then has
 * ReadThresholds parse every row through TryParseBound. Only after that does it rewrite the
 * component's queues, header, statistic and default flag and hand the thresholds to SaveValues.
 */
namespace UnityDashboard
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog shared by the single-value components (tile, badges, full and percentage
    /// half gauges): name, statistic, data source and threshold ranges. The component's model is
    /// changed only when OK passes validation; the derived dialog stores the thresholds and
    /// refreshes its component.
    /// </summary>
    public abstract class SingleValueThreshold : BaseThreshold
    {
        #region Class Variables
        /// <summary>
        /// Used only to reach the hosting form, whose default data source list replaces the list
        /// when the default box is checked.
        /// </summary>
        private readonly UCVisualComponent ObjUCComponent;
        /// <summary>
        /// Read by the constructor and HeaderTag, and written only by Btnsave_Click once every
        /// check has passed.
        /// </summary>
        private readonly SingleValueComponent ObjComponent;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grbx_Title;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.ComboBox cmb_stat;
        private System.Windows.Forms.Label lbl_Stat;
        private System.Windows.Forms.Label lbl_Datasource;
        /// <summary>
        /// Its checked items are read back as CallCenterData on OK, and at least one must be
        /// checked.
        /// </summary>
        private CustomCheckedListBox list_datasource;
        private System.Windows.Forms.CheckBox chk_defaultdatasource;
        private System.Windows.Forms.Label lbl_Thresholds;
        /// <summary>
        /// Cells are read by column index, so rows hold Start, End, Colour and Icon in that order,
        /// matching the values the constructor adds.
        /// </summary>
        private System.Windows.Forms.DataGridView grd_Thresholds;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_End;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Colour;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btncancel;

        /// <summary>
        /// Tile only: its own colour and the threshold icons (hidden for the other components).
        /// </summary>
        protected System.Windows.Forms.Label lbl_Colour;
        /// <summary>
        /// Starts hidden in InitializeComponent and is filled with the same colour list as the grid
        /// column.
        /// </summary>
        protected System.Windows.Forms.ComboBox cmb_Colour;
        /// <summary>
        /// Its values are IconEnum names; ReadThresholds passes a row's value to NewThreshold, or
        /// null when the cell is empty.
        /// </summary>
        protected System.Windows.Forms.DataGridViewComboBoxColumn col_Icon;

        private System.ComponentModel.IContainer components = null;
        #endregion Class Variables

        #region Constructor
        /// <summary>
        /// Fills the controls from the component's model. Title is the translated component name.
        /// </summary>
        protected SingleValueThreshold(UCVisualComponent ObjUCComponent, SingleValueComponent ObjComponent, IEnumerable<Threshold> Thresholds, string Title)
        {
            try
            {
                // Must run first, because every later step reads or fills the designer controls.
                this.InitializeComponent();
                this.ObjUCComponent = ObjUCComponent;
                this.ObjComponent = ObjComponent;
                this.ChangeFont(Title);
                this.LoadCallCenters(this.list_datasource, ObjComponent.CheckedQueueList);
                // Loaded before the saved statistic is selected below, since SelectedValue can
                // only match an item of the bound list.
                this.LoadStats();
                this.LoadColours(this.cmb_Colour, this.col_Colour);
                // Shows each icon's translated description and stores its enum name, so a saved
                // Icon appears only if it equals an IconEnum name.
                this.col_Icon.DataSource = EnumHelper.EnumToList<IconEnum>().Select(icon => new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription(icon)), icon.ToString())).ToList();
                this.col_Icon.DisplayMember = "Key";
                this.col_Icon.ValueMember = "Value";
                foreach (Threshold itemThreshold in Thresholds)
                {
                    IconThreshold itemIconThreshold = itemThreshold as IconThreshold;
                    // A threshold that is not an IconThreshold gets an empty icon cell. Colour
                    // must equal a ColorEnum name from LoadColours to show.
                    this.grd_Thresholds.Rows.Add(itemThreshold.Start, itemThreshold.End, itemThreshold.Colour, itemIconThreshold == null ? null : itemIconThreshold.Icon);
                }

                // Attached before the saved flag is restored, so a saved "default data source"
                // loads the default queues and disables the list, as in the other dialogs.
                this.chk_defaultdatasource.CheckStateChanged += new EventHandler(this.Chk_Defaultdatasource_CheckStateChanged);
                // A component without a statistic also keeps an empty name box.
                if (ObjComponent.valueStat != null)
                {
                    this.txt_Name.Text = ObjComponent.Header;
                    this.cmb_stat.SelectedValue = ObjComponent.valueStat;
                }
                // When the saved flag is false and the box is already unchecked, no event fires
                // and the list stays enabled with the component's own queues.
                this.chk_defaultdatasource.Checked = ObjComponent.IsUseDefaultDataSource;
                this.txt_Name.Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SingleValueThreshold", "SingleValueThreshold", ex);
            }
        }
        #endregion Constructor

        #region Methods Handled
        /// <summary>
        /// Whether the component can show this statistic.
        /// </summary>
        protected abstract bool OffersStat(string Stat, StatsColumn.DataType StatType);

        /// <summary>
        /// Stores the checked thresholds in the model and refreshes the component.
        /// </summary>
        protected abstract void SaveValues(List<Threshold> Thresholds, StatsColumn.DataType StatType);

        /// <summary>
        /// Whether threshold bounds of this statistic are times (hh:mm:ss) rather than whole
        /// numbers.
        /// </summary>
        protected virtual bool IsTimeThreshold(StatsColumn.DataType StatType)
        {
            return false;
        }

        /// <summary>
        /// The base version drops Icon. An override can keep it, for instance by returning an
        /// IconThreshold, which the constructor reads back into the icon column.
        /// </summary>
        protected virtual Threshold NewThreshold(string Start, string End, string Colour, string Icon)
        {
            return new Threshold { Start = Start, End = End, Colour = Colour };
        }

        /// <summary>
        /// The component's title as a language tag: the saved name, or the statistic's
        /// description when the name is empty.
        /// </summary>
        protected string HeaderTag()
        {
            // Header is tested first, so valueStat is parsed only for an unnamed component.
            // Enum.Parse then throws if valueStat is null or not a StatisticsEnum name.
            return string.IsNullOrEmpty(ObjComponent.Header) ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), ObjComponent.valueStat)) : ObjComponent.Header;
        }

        private void ChangeFont(string Title)
        {
            try
            {
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                this.grbx_Title.Text = Title;
                this.lbl_Name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                this.lbl_Stat.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Statistic");
                this.lbl_Colour.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Colour");
                this.lbl_Datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                this.chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
                this.lbl_Thresholds.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Thresholds");
                this.col_Start.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.Start");
                this.col_End.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.End");
                this.col_Colour.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.Colour");
                this.col_Icon.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Menu.Context.Appearance.ChangeView.Icon");
                this.btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                this.btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                // Only direct children of the group box get this font. list_datasource is one of
                // them and is reset to 9 pt below, and the buttons sit in flowLayoutPanel1, so
                // they are set separately.
                foreach (Control itemControl in this.grbx_Title.Controls)
                {
                    itemControl.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                }
                this.list_datasource.Font = new Font(WallBoardApp.ApplicationFont, 9F, FontStyle.Regular);
                this.btnsave.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.btncancel.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SingleValueThreshold", "ChangeFont", ex);
            }
        }

        /// <summary>
        /// Shows the translated statistic names the component supports; the value is the
        /// statistic key stored as valueStat.
        /// </summary>
        private void LoadStats()
        {
            try
            {
                this.cmb_stat.DisplayMember = "Key";
                this.cmb_stat.ValueMember = "Value";
                // Each entry's ValueType goes to OffersStat. The shown text is the entry's
                // keyValue and the value is its dictionary key, which Btnsave_Click uses to look
                // the entry up again.
                this.cmb_stat.DataSource = new BindingSource(WallBoardApp.Instance.GeneralSummaryDictionary.Where(item => this.OffersStat(item.Key, item.Value.ValueType)).Select(item => new KeyValuePair<string, string>(item.Value.keyValue, item.Key)).ToList(), null);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SingleValueThreshold", "LoadStats", ex);
            }
        }

        /// <summary>
        /// Shows the translated colour names; the value is the ColorEnum name, the key of the
        /// components' colour dictionary.
        /// </summary>
        private void LoadColours(ComboBox Cmb_colour, DataGridViewComboBoxColumn Col_colour)
        {
            try
            {
                // One list serves both the combo box, through a BindingSource, and the grid
                // column. Each value is the ColorEnum name found from the dictionary key's
                // description.
                List<KeyValuePair<string, string>> colours = DisplayColorDictionary.Keys.Select(description => new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(description), EnumHelper.GetValueFromDescription<ColorEnum>(description).ToString())).ToList();
                Cmb_colour.DisplayMember = "Key";
                Cmb_colour.ValueMember = "Value";
                Cmb_colour.DataSource = new BindingSource(colours, null);
                Col_colour.DataSource = colours;
                Col_colour.DisplayMember = "Key";
                Col_colour.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SingleValueThreshold", "LoadColours", ex);
            }
        }

        /// <summary>
        /// Reads the threshold rows, refusing empty, invalid or overlapping ranges with the same
        /// messages as the display template thresholds. Returns null when a row is refused.
        /// </summary>
        private List<Threshold> ReadThresholds(StatsColumn.DataType StatType)
        {
            List<Threshold> thresholds = new List<Threshold>();
            List<double[]> ranges = new List<double[]>();
            foreach (DataGridViewRow row in this.grd_Thresholds.Rows)
            {
                // Convert.ToString turns an empty cell's null into an empty string, so Trim does
                // not throw.
                string start = Convert.ToString(row.Cells[this.col_Start.Index].Value).Trim();
                string end = Convert.ToString(row.Cells[this.col_End.Index].Value).Trim();
                string colour = row.Cells[this.col_Colour.Index].Value as string;
                // The grid's new row and rows with no start, end or colour are skipped, even when
                // an icon is chosen.
                if (row.IsNewRow || (start == string.Empty && end == string.Empty && colour == null))
                {
                    continue;
                }

                double from = 0, to = 0;
                string message = null;
                // Checks run in order and only the first failure is reported, so a row with a bad
                // bound and no colour reports the bound. For a percentage statistic, 50-200 fails
                // the percent check before the order check.
                if (start == string.Empty)
                {
                    message = "DisplayTemplate.ThresholdEnterStartValue";
                }
                else if (end == string.Empty)
                {
                    message = "DisplayTemplate.ThresholdEnterEndValue";
                }
                else if (!this.TryParseBound(start, StatType, out from) || !this.TryParseBound(end, StatType, out to))
                {
                    message = "DisplayTemplate.ThresholdValidation";
                }
                else if (StatType == StatsColumn.DataType.PERCENTAGE && (from < 0 || to > 100))
                {
                    message = "DisplayTemplate.ThresholdPercentValidation";
                }
                else if (from > to)
                {
                    message = "DisplayTemplate.ThresholdStartValue";
                }
                else if (ranges.Any(range => from <= range[1] && to >= range[0]))
                {
                    // Bounds are inclusive, so 0-10 and 10-20 overlap at 10.
                    message = "DisplayTemplate.ThresholdAlreadyEntered";
                }
                else if (colour == null)
                {
                    message = "DisplayTemplate.IncorrectThreshold";
                }

                if (message != null)
                {
                    // Selects the refused row's Start cell so the user sees which row the message
                    // is about.
                    this.grd_Thresholds.CurrentCell = row.Cells[this.col_Start.Index];
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue(message), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Null rather than a partial list tells Btnsave_Click to leave the model
                    // unchanged.
                    return null;
                }
                // Only accepted rows enter ranges, and later rows are compared against them. With
                // time bounds, 00:01:00-00:05:00 becomes 60-300 seconds, so a later
                // 00:04:00-00:10:00 (240-600) is refused.
                ranges.Add(new double[] { from, to });
                // The threshold keeps the trimmed text, not the parsed number: 00:02:30 is stored
                // as typed, not as 150.
                thresholds.Add(this.NewThreshold(start, end, colour, row.Cells[this.col_Icon.Index].Value as string));
            }
            return thresholds;
        }

        private bool TryParseBound(string Bound, StatsColumn.DataType StatType, out double Value)
        {
            Value = 0;
            // Time bounds become total seconds, so 00:02:30 gives 150. A bare number is read by
            // TimeSpan.TryParse as days, so 5 gives 432000.
            if (this.IsTimeThreshold(StatType))
            {
                TimeSpan time;
                if (!TimeSpan.TryParse(Bound, out time))
                {
                    return false;
                }
                Value = time.TotalSeconds;
                return true;
            }

            // Otherwise only whole numbers pass: 2.5 is refused. Negative numbers pass and are
            // limited only by the percentage check.
            int number;
            if (!int.TryParse(Bound, out number))
            {
                return false;
            }
            Value = number;
            return true;
        }
        #endregion Methods Handled

        #region Event Handlers
        private void Chk_Defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // ParentForm is null, or another form type, when the component is not in a
                // ChartingTemplateForm. In that case the list is not reloaded but is still cleared
                // of selection and disabled.
                ChartingTemplateForm ctForm = this.ObjUCComponent.ParentForm as ChartingTemplateForm;
                if (ctForm != null && this.chk_defaultdatasource.Checked)
                {
                    this.LoadCallCenters(this.list_datasource, ctForm.DefaultDatasourceLocalList);
                }
                this.list_datasource.ClearSelected();
                // Unchecking re-enables the list without reloading the component's own queues.
                this.list_datasource.Enabled = !this.chk_defaultdatasource.Checked;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SingleValueThreshold", "Chk_Defaultdatasource_CheckStateChanged", ex);
            }
        }

        private void Grd_Thresholds_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A saved colour or icon missing from the lists is shown empty instead of failing.
            WallBoardApp.LogException("SingleValueThreshold", "Grd_Thresholds_DataError", e.Exception);
        }

        private void Btncancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without touching the component's model.
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("SingleValueThreshold", "Btncancel_Click", ex);
            }
        }

        /// <summary>
        /// Validation runs before anything is written, so a refused OK leaves the model untouched
        /// and the dialog open.
        /// </summary>
        private void Btnsave_Click(object sender, EventArgs e)
        {
            try
            {
                // The checked count is read even while the list is disabled by the default data
                // source option.
                if (this.list_datasource.CheckedItems.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SelectOneDatasource"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.cmb_stat.SelectedValue == null)
                {
                    // With no statistic selected, OK returns silently without a message.
                    return;
                }

                string stat = this.cmb_stat.SelectedValue.ToString();
                // The same dictionary fed LoadStats, so the selected key is present. Its type
                // chooses how ReadThresholds parses bounds.
                StatsColumn.DataType statType = WallBoardApp.Instance.GeneralSummaryDictionary[stat].ValueType;
                List<Threshold> thresholds = this.ReadThresholds(statType);
                if (thresholds == null)
                {
                    return;
                }

                // Saved queues are replaced, not merged, in the list's checked order.
                this.ObjComponent.CheckedQueueList.Clear();
                foreach (CallCenterData item in this.list_datasource.CheckedItems)
                {
                    this.ObjComponent.CheckedQueueList.Add(item.Id);
                }
                // An empty name makes HeaderTag fall back to the statistic's description.
                this.ObjComponent.Header = this.txt_Name.Text.Trim();
                this.ObjComponent.valueStat = stat;
                this.ObjComponent.IsUseDefaultDataSource = this.chk_defaultdatasource.Checked;
                // Called after valueStat and the other fields are set, so SaveValues sees the new
                // statistic.
                this.SaveValues(thresholds, statType);
                this.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and the dialog stays open.
                WallBoardApp.LogException("SingleValueThreshold", "Btnsave_Click", ex);
            }
        }
        #endregion Event Handlers

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: cmb_Colour, lbl_Colour and col_Icon start hidden, txt_Name takes at
        /// most 35 characters, and the OK, Cancel and grid DataError handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnsave = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.grbx_Title = new System.Windows.Forms.GroupBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.cmb_stat = new System.Windows.Forms.ComboBox();
            this.lbl_Stat = new System.Windows.Forms.Label();
            this.cmb_Colour = new System.Windows.Forms.ComboBox();
            this.lbl_Colour = new System.Windows.Forms.Label();
            this.chk_defaultdatasource = new System.Windows.Forms.CheckBox();
            this.lbl_Datasource = new System.Windows.Forms.Label();
            this.list_datasource = new CustomCheckedListBox();
            this.lbl_Thresholds = new System.Windows.Forms.Label();
            this.grd_Thresholds = new System.Windows.Forms.DataGridView();
            this.col_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_End = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Colour = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_Icon = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbx_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Thresholds)).BeginInit();
            this.SuspendLayout();

            // panel1
            this.panel1.Controls.Add(this.grbx_Title);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(528, 640);
            this.panel1.TabIndex = 0;

            // flowLayoutPanel1
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 602);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(528, 38);
            this.flowLayoutPanel1.TabIndex = 1;

            // btnsave
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(90, 30);
            this.btnsave.TabIndex = 0;
            this.btnsave.Text = "OK";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.Btnsave_Click);

            // btncancel
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(90, 30);
            this.btncancel.TabIndex = 1;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.Btncancel_Click);

            // grbx_Title
            this.grbx_Title.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grbx_Title.Controls.Add(this.txt_Name);
            this.grbx_Title.Controls.Add(this.lbl_Name);
            this.grbx_Title.Controls.Add(this.cmb_stat);
            this.grbx_Title.Controls.Add(this.lbl_Stat);
            this.grbx_Title.Controls.Add(this.cmb_Colour);
            this.grbx_Title.Controls.Add(this.lbl_Colour);
            this.grbx_Title.Controls.Add(this.chk_defaultdatasource);
            this.grbx_Title.Controls.Add(this.lbl_Datasource);
            this.grbx_Title.Controls.Add(this.list_datasource);
            this.grbx_Title.Controls.Add(this.lbl_Thresholds);
            this.grbx_Title.Controls.Add(this.grd_Thresholds);
            this.grbx_Title.Location = new System.Drawing.Point(5, 1);
            this.grbx_Title.Name = "grbx_Title";
            this.grbx_Title.Size = new System.Drawing.Size(517, 595);
            this.grbx_Title.TabIndex = 0;
            this.grbx_Title.TabStop = false;

            // txt_Name
            this.txt_Name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_Name.Location = new System.Drawing.Point(116, 25);
            this.txt_Name.MaxLength = 35;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(394, 25);
            this.txt_Name.TabIndex = 1;

            // lbl_Name
            this.lbl_Name.Location = new System.Drawing.Point(4, 29);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(109, 17);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "Name";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // cmb_stat
            this.cmb_stat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_stat.DropDownHeight = 156;
            this.cmb_stat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stat.IntegralHeight = false;
            this.cmb_stat.Location = new System.Drawing.Point(116, 58);
            this.cmb_stat.Name = "cmb_stat";
            this.cmb_stat.Size = new System.Drawing.Size(394, 25);
            this.cmb_stat.TabIndex = 3;

            // lbl_Stat
            this.lbl_Stat.Location = new System.Drawing.Point(4, 62);
            this.lbl_Stat.Name = "lbl_Stat";
            this.lbl_Stat.Size = new System.Drawing.Size(109, 17);
            this.lbl_Stat.TabIndex = 2;
            this.lbl_Stat.Text = "Statistic";
            this.lbl_Stat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // cmb_Colour
            this.cmb_Colour.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_Colour.DropDownHeight = 156;
            this.cmb_Colour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Colour.IntegralHeight = false;
            this.cmb_Colour.Location = new System.Drawing.Point(116, 91);
            this.cmb_Colour.Name = "cmb_Colour";
            this.cmb_Colour.Size = new System.Drawing.Size(394, 25);
            this.cmb_Colour.TabIndex = 5;
            this.cmb_Colour.Visible = false;

            // lbl_Colour
            this.lbl_Colour.Location = new System.Drawing.Point(4, 95);
            this.lbl_Colour.Name = "lbl_Colour";
            this.lbl_Colour.Size = new System.Drawing.Size(109, 17);
            this.lbl_Colour.TabIndex = 4;
            this.lbl_Colour.Text = "Colour";
            this.lbl_Colour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Colour.Visible = false;

            // chk_defaultdatasource
            this.chk_defaultdatasource.AutoSize = true;
            this.chk_defaultdatasource.Location = new System.Drawing.Point(116, 124);
            this.chk_defaultdatasource.Name = "chk_defaultdatasource";
            this.chk_defaultdatasource.Size = new System.Drawing.Size(141, 21);
            this.chk_defaultdatasource.TabIndex = 6;
            this.chk_defaultdatasource.Text = "Default data source";
            this.chk_defaultdatasource.UseVisualStyleBackColor = true;

            // lbl_Datasource
            this.lbl_Datasource.Location = new System.Drawing.Point(4, 150);
            this.lbl_Datasource.Name = "lbl_Datasource";
            this.lbl_Datasource.Size = new System.Drawing.Size(109, 17);
            this.lbl_Datasource.TabIndex = 7;
            this.lbl_Datasource.Text = "Data Source";
            this.lbl_Datasource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // list_datasource
            this.list_datasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.list_datasource.FormattingEnabled = true;
            this.list_datasource.Location = new System.Drawing.Point(116, 150);
            this.list_datasource.Name = "list_datasource";
            this.list_datasource.Size = new System.Drawing.Size(394, 200);
            this.list_datasource.TabIndex = 8;

            // lbl_Thresholds
            this.lbl_Thresholds.Location = new System.Drawing.Point(4, 360);
            this.lbl_Thresholds.Name = "lbl_Thresholds";
            this.lbl_Thresholds.Size = new System.Drawing.Size(109, 17);
            this.lbl_Thresholds.TabIndex = 9;
            this.lbl_Thresholds.Text = "Thresholds";
            this.lbl_Thresholds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // grd_Thresholds
            this.grd_Thresholds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grd_Thresholds.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_Thresholds.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grd_Thresholds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Thresholds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Start,
            this.col_End,
            this.col_Colour,
            this.col_Icon});
            this.grd_Thresholds.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.grd_Thresholds.Location = new System.Drawing.Point(116, 360);
            this.grd_Thresholds.Name = "grd_Thresholds";
            this.grd_Thresholds.RowHeadersVisible = false;
            this.grd_Thresholds.Size = new System.Drawing.Size(394, 227);
            this.grd_Thresholds.TabIndex = 10;
            this.grd_Thresholds.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Grd_Thresholds_DataError);

            // col_Start
            this.col_Start.HeaderText = "Start";
            this.col_Start.Name = "col_Start";

            // col_End
            this.col_End.HeaderText = "End";
            this.col_End.Name = "col_End";

            // col_Colour
            this.col_Colour.HeaderText = "Colour";
            this.col_Colour.Name = "col_Colour";

            // col_Icon
            this.col_Icon.HeaderText = "Icon";
            this.col_Icon.Name = "col_Icon";
            this.col_Icon.Visible = false;

            // SingleValueThreshold
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 640);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(441, 560);
            this.Name = "SingleValueThreshold";
            this.Text = "";
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grbx_Title.ResumeLayout(false);
            this.grbx_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Thresholds)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
