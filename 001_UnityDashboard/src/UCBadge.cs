/*
 * Shows one statistic as a badge: a header label above a circular gauge, with a large number
 * inside a ring whose color follows the badge's thresholds. The Badge constructor resolves the
 * header and the value's data type, then calls CallCenterStatsValue. Each value then arrives
 * through SetBadgeThresholds, which sets the label text and picks the ring color from
 * objBadge.ThresholdsList. The first update runs on the calling thread, and later ones are
 * marshalled onto the UI thread with Invoke. The context menu forwards add requests to the
 * enclosing horizontal or vertical band, opens the threshold dialog, or removes the badge.
 */
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class UCBadge : UCBaseBadge
    {
        #region Private Variables
        /// <summary>
        /// True from the Badge constructor until the first SetBadgeThresholds call, which then
        /// updates the controls directly instead of going through Invoke.
        /// </summary>
        private bool IsFirstTime;
        /// <summary>
        /// Parameterless delegate that wraps the UpdateUI lambda passed to Invoke.
        /// </summary>
        private delegate void ToDoDelegate();
        /// <summary>
        /// One brush object shared by all three range bar brushes, so a single Color change
        /// recolors the whole ring.
        /// </summary>
        private SolidBrushObject ColorBrush;
        /// <summary>
        /// Checked by both Dispose methods, but InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region UserControls
        /// <summary>
        /// The gauge host. It is public, unlike the other designer controls.
        /// </summary>
        public DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
        private CircularGauge circularGauge1;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent1;
        private ArcScaleRangeBarComponent arcScaleRangeBarComponent1;
        private ArcScaleComponent arcScaleComponent1;
        private TableLayoutPanel tableLayoutPanel1;
        private DashboardBasePanel GaugePanel;
        private UCDashboardLabel ucDashboardLabel1;
        #endregion

        /// <summary>
        /// Starts from the base CreateParams so every other window style is kept, and clears only
        /// the one bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000;  // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }

        #region Constructor
        public UCBadge()
        {
            // Must run first, because BindContextMenu and the later constructor steps work on the
            // controls created here.
            InitializeComponent();
            BindContextMenu();
            objBadge.IsPercentageBadge = false;
            ColorBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the menu and brush already exist, then
        /// replaces objBadge with the supplied badge.
        /// </summary>
        public UCBadge(Badge badge)
            : this()
        {
            objBadge = badge;
            // An empty Header falls back to the description of the StatisticsEnum member whose
            // name equals valueStat.
            string BadgeHeader = objBadge.Header == string.Empty ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objBadge.valueStat)) : objBadge.Header;
            // Centers the header horizontally, aligns it to the far edge vertically, and trims
            // overflowing text with an ellipsis.
            ucDashboardLabel1.GetLabelComponent().AppearanceText.Format = new DevExpress.XtraGauges.Core.Drawing.StringFormatObject(StringAlignment.Center, StringAlignment.Far, StringTrimming.EllipsisCharacter, StringFormatFlags.FitBlackBox);
            if (objBadge.valueStat != null)
            {
                // A statistic missing from GeneralSummaryDictionary is formatted as OTHERS.
                StatsColumn.DataType dataType = WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBadge.valueStat) ? WallBoardApp.Instance.GeneralSummaryDictionary[objBadge.valueStat].ValueType : StatsColumn.DataType.OTHERS;
                SetLabelThresholds(WallBoardApp.Instance.GetLanguageTagValue(BadgeHeader), dataType);
                // Set just before CallCenterStatsValue, so a value delivered during construction
                // is written directly rather than through Invoke.
                IsFirstTime = true;
                CallCenterStatsValue();
            }
        }

        #endregion

        /// <summary>
        /// Skips all work when the requested color equals the current brush color, so repeated
        /// updates with the same threshold color don't redraw the gauge.
        /// </summary>
        public override void ColorBadgeCircle(Color BadgeColor)
        {
            try
            {
                if (ColorBrush.Color != BadgeColor)
                {
                    //Optimize: SuspendLayout and ResumeLayout
                    SuspendLayout();
                    //Optimize: BeginUpdate and EndUpdate
                    circularGauge1.BeginUpdate();

                    ColorBrush.Color = BadgeColor.Copy();
                    // The same ColorBrush instance is assigned to all three brushes. Later color
                    // changes go through this object, which is why the equality check above reads
                    // ColorBrush.Color.
                    arcScaleRangeBarComponent1.AppearanceRangeBar.BackgroundBrush = ColorBrush;
                    arcScaleRangeBarComponent1.AppearanceRangeBar.BorderBrush = ColorBrush;
                    arcScaleRangeBarComponent1.AppearanceRangeBar.ContentBrush = ColorBrush;

                    circularGauge1.EndUpdate();
                    ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "ColorBadgeCircle", ex);
            }
        }

        /// <summary>
        /// Passes this badge's own header label and gauge label to the base SetLabel. Any exception
        /// is logged and not rethrown.
        /// </summary>
        public void SetLabelThresholds(string BadgeStat, StatsColumn.DataType Stattype)
        {
            try
            {
                SetLabel(BadgeStat, Stattype, ucDashboardLabel1, labelComponent1);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "SetLabelThresholds", ex);
            }
        }

        /// <summary>
        /// Adds four items in this order: add badge, add percentage badge, configure, remove. Each
        /// caption is built from language tags joined by single spaces.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                ContextMenu = ViewContextMenu;
                MenuItem Add = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge")).ToString());
                MenuItem AddPercentage = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Percentage")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge")).ToString());
                MenuItem Configure = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem Remove = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));
                Remove.Click += new EventHandler(this.Remove_Click);
                Configure.Click += new EventHandler(this.Configure_Click);
                Add.Click += new EventHandler(this.AddBadge_Click);
                AddPercentage.Click += new EventHandler(this.AddPercentageBadge_Click);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "BindContextMenu", ex);
            }
        }

        /// <summary>
        /// The band that owns the badge sits two levels up. It is matched by type name, and any
        /// other grandparent, or a missing parent, makes the click do nothing.
        /// </summary>
        private void AddPercentageBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        UCHorizontalBand obj = this.Parent.Parent as UCHorizontalBand;
                        obj.AddPercentageBadge_Click(null, null);
                    }
                    else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        UCVerticalBand obj = this.Parent.Parent as UCVerticalBand;
                        obj.AddPercentageBadge_Click(null, null);    
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "AddPercentageBadge_Click", ex);
            }
        }

        /// <summary>
        /// Same forwarding as the percentage handler, but calls the band's AddBadge_Click.
        /// </summary>
        private void AddBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        UCHorizontalBand obj = this.Parent.Parent as UCHorizontalBand;
                        obj.AddBadge_Click(null, null);
                    }
                    else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        UCVerticalBand obj = this.Parent.Parent as UCVerticalBand;
                        obj.AddBadge_Click(null, null);    
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "AddBadge_Click", ex);
            }
        }

        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives this badge and is shown modally, so the handler returns only
                // after it closes.
                BadgeThreshold fmrBadgeThreshold = new BadgeThreshold(this);
                fmrBadgeThreshold.StartPosition = FormStartPosition.CenterParent;
                fmrBadgeThreshold.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "Configure_Click", ex);
            }
        }

        /// <summary>
        /// Unregisters the badge with RemoveVisualComponent before the band removes its component,
        /// then disposes the child gauge parts. A grandparent that is neither band type leaves the
        /// badge untouched.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                {
                    UCHorizontalBand obj = this.Parent.Parent as UCHorizontalBand;
                    RemoveVisualComponent(objBadge);
                    obj.RemoveComponent();
                    ucDashboardLabel1.Dispose();
                    circularGauge1.Dispose();
                    arcScaleComponent1.Dispose();
                    arcScaleRangeBarComponent1.Dispose();
                    tableLayoutPanel1.Dispose();
                    labelComponent1.Dispose();
                }
                else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                {
                    UCVerticalBand obj = this.Parent.Parent as UCVerticalBand;
                    RemoveVisualComponent(objBadge);
                    obj.RemoveComponent();
                    ucDashboardLabel1.Dispose();
                    circularGauge1.Dispose();
                    arcScaleComponent1.Dispose();
                    arcScaleRangeBarComponent1.Dispose();
                    tableLayoutPanel1.Dispose();
                    labelComponent1.Dispose();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "Remove_Click", ex);
            }
        }

        /// <summary>
        /// StatValue stays raw for threshold parsing, and only the displayed text gets a suffix:
        /// for PERCENTAGE, "45" is shown as "45 %" while 45 is compared against the thresholds.
        /// Nothing happens when objBadge is null.
        /// </summary>
        public override void SetBadgeThresholds(string StatValue, StatsColumn.DataType Stattype)
        {
            try
            {
                string CurrentStatValue = string.Empty;
                if (objBadge != null)
                {
                    if (Stattype == StatsColumn.DataType.PERCENTAGE)
                    {
                        CurrentStatValue = new StringBuilder(StatValue).Append(" %").ToString();
                    }
                    else
                    {
                        CurrentStatValue = StatValue;
                    }

                    if (IsFirstTime)
                    {
                        UpdateUI(StatValue, CurrentStatValue);
                        IsFirstTime = false;
                    }
                    else
                    {
                        // After the first update, a value that arrives before the window handle
                        // exists is dropped. Invoke blocks the caller until UpdateUI has run on
                        // the UI thread.
                        if (IsHandleCreated)
                        {
                            try
                            {
                                Invoke(new ToDoDelegate(() => UpdateUI(StatValue, CurrentStatValue)));
                            }
                            catch(Exception)
                            {
                                //Added to avoid UI crashing due to Control disposal while thwy both are executing cuncurrently in different threads. 
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "SetBadgeThresholds", ex);
            }
        }

        /// <summary>
        /// Writes the text first, then recolors. Both steps need the UI thread, except on the first
        /// call.
        /// </summary>
        private void UpdateUI(string StatValue, string CurrentStatValue)
        {
            try
            {
                //Label
                labelComponent1.Text = CurrentStatValue;
                SetThresholdColors(StatValue);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "UpdateUI", ex);
            }
        }

        /// <summary>
        /// Scans thresholds in list order, and the first one whose inclusive Start..End range holds
        /// the value wins. For value 50 with ranges 0-40 and 41-80, the second range is applied and
        /// the loop stops.
        /// </summary>
        private void SetThresholdColors(string StatValue)
        {
            try
            {
                bool IsMatch = false;
                // A null or empty value counts as 0. Text that isn't an integer, such as "45.5",
                // throws here and is logged by the outer catch, and the colors stay as they were.
                int statVal = StatValue == null || StatValue == string.Empty ? 0 : int.Parse(StatValue);
                foreach (var Threshold in objBadge.ThresholdsList)
                {
                    try
                    {
                        // Thresholds whose bounds fail CheckInteger are skipped. An exception
                        // inside one threshold is logged, and the loop moves on to the next.
                        if (CheckInteger(Threshold.Start, Threshold.End))
                        {
                            if (statVal >= int.Parse(Threshold.Start) && statVal <= int.Parse(Threshold.End))
                            {
                                SetImageColour(Threshold, ucDashboardLabel1);
                                IsMatch = true;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCBadge", "SetThresholdColors-> forloop", ex);
                    }
                }
                if (!IsMatch)
                {
                    // With no match, the ring and label fall back to light grey (211,211,211), the
                    // same shade the designer sets. OldBackColor holds that Color's ToString text,
                    // so repeated misses skip the recolor.
                    if ((OldBackColor != (Color.FromArgb(255, 211, 211, 211)).ToString()))
                    {
                        ColorBadgeCircle(Color.FromArgb(255, 211, 211, 211));
                        ucDashboardLabel1.SetLabelColor(Color.FromArgb(255, 211, 211, 211));
                        OldBackColor = Color.FromArgb(255, 211, 211, 211).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "SetThresholdColors", ex);
            }
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a UCBadge reference. Calls
        /// through Control or IDisposable reach Dispose(bool) instead, and ColorBrush is not
        /// disposed there.
        /// </summary>
        new public void Dispose()
        {
            try
            {
                if (components != null)
                {
                    components.Dispose();                }
                if (ColorBrush != null)
                {
                    ColorBrush.Dispose();
                }
                // Component.Dispose calls the virtual Dispose(true), which runs the override
                // below.
                base.Dispose();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBadge", "Dispose", ex);
            }
        }

        /// <summary>
        /// Standard dispose pattern. The components container is released only on an explicit
        /// dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.GaugePanel = new DashboardBasePanel();
            this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();
            this.circularGauge1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.labelComponent1 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.arcScaleRangeBarComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent();
            this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.ucDashboardLabel1 = new UCDashboardLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.GaugePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleRangeBarComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.GaugePanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucDashboardLabel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.20962F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.79037F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 250);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // GaugePanel
            // 
            this.GaugePanel.Controls.Add(this.gaugeControl1);
            this.GaugePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GaugePanel.Location = new System.Drawing.Point(3, 76);
            this.GaugePanel.Name = "GaugePanel";
            this.GaugePanel.Size = new System.Drawing.Size(244, 171);
            this.GaugePanel.TabIndex = 1;
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.BackColor = System.Drawing.Color.White;
            this.gaugeControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gaugeControl1.ColorScheme.Color = System.Drawing.Color.Black;
            this.gaugeControl1.ColorScheme.TargetElements = ((DevExpress.XtraGauges.Core.Base.TargetElement)(5));
            this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.circularGauge1});
            this.gaugeControl1.Location = new System.Drawing.Point(0, 0);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Size = new System.Drawing.Size(244, 171);
            this.gaugeControl1.TabIndex = 1;
            // 
            // circularGauge1
            // 
            this.circularGauge1.Bounds = new System.Drawing.Rectangle(6, 6, 232, 159);
            this.circularGauge1.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] {
            this.labelComponent1});
            this.circularGauge1.Name = "circularGauge1";
            this.circularGauge1.RangeBars.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent[] {
            this.arcScaleRangeBarComponent1});
            this.circularGauge1.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.arcScaleComponent1});
            // 
            // labelComponent1
            // 
            this.labelComponent1.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 38F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponent1.Name = "circularGauge1_Label1";
            this.labelComponent1.Shader = new DevExpress.XtraGauges.Core.Drawing.GrayShader("");
            this.labelComponent1.Size = new System.Drawing.SizeF(195F, 90F);
            this.labelComponent1.Text = "0";
            this.labelComponent1.ZOrder = -1001;
            // 
            // arcScaleRangeBarComponent1
            // 
            this.arcScaleRangeBarComponent1.AppearanceRangeBar.BackgroundBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:LightGrey");
            this.arcScaleRangeBarComponent1.AppearanceRangeBar.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:LightGrey");
            this.arcScaleRangeBarComponent1.AppearanceRangeBar.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:LightGrey");
            this.arcScaleRangeBarComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleRangeBarComponent1.EndOffset = 0F;
            this.arcScaleRangeBarComponent1.Name = "circularGauge1_RangeBar2";
            this.arcScaleRangeBarComponent1.RoundedCaps = true;
            this.arcScaleRangeBarComponent1.Shader = new DevExpress.XtraGauges.Core.Drawing.OpacityShader("");
            this.arcScaleRangeBarComponent1.ShowBackground = true;
            this.arcScaleRangeBarComponent1.ZOrder = -10;
            // 
            // arcScaleComponent1
            // 
            this.arcScaleComponent1.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.arcScaleComponent1.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#484E5A");
            this.arcScaleComponent1.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 125F);
            this.arcScaleComponent1.EndAngle = 90F;
            this.arcScaleComponent1.MajorTickCount = 0;
            this.arcScaleComponent1.MajorTickmark.FormatString = "{0:F0}";
            this.arcScaleComponent1.MajorTickmark.ShapeOffset = -14F;
            this.arcScaleComponent1.MajorTickmark.ShapeType = ((DevExpress.XtraGauges.Core.Model.TickmarkShapeType)(67));
            this.arcScaleComponent1.MajorTickmark.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.BottomToTop;
            this.arcScaleComponent1.MaxValue = 100F;
            this.arcScaleComponent1.MinorTickCount = 0;
            this.arcScaleComponent1.MinorTickmark.ShapeOffset = -7F;
            this.arcScaleComponent1.MinorTickmark.ShapeType = ((DevExpress.XtraGauges.Core.Model.TickmarkShapeType)(68));
            this.arcScaleComponent1.Name = "scale1";
            this.arcScaleComponent1.RadiusX = 113F;
            this.arcScaleComponent1.RadiusY = 113F;
            this.arcScaleComponent1.StartAngle = -270F;
            this.arcScaleComponent1.Value = 20F;
            // 
            // ucDashboardLabel1
            // 
            this.ucDashboardLabel1.BackColor = System.Drawing.Color.White;
            this.ucDashboardLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDashboardLabel1.Location = new System.Drawing.Point(0, 0);
            this.ucDashboardLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.ucDashboardLabel1.Name = "ucDashboardLabel1";
            this.ucDashboardLabel1.Padding = new System.Windows.Forms.Padding(5);
            this.ucDashboardLabel1.Size = new System.Drawing.Size(250, 73);
            this.ucDashboardLabel1.TabIndex = 2;
            // 
            // UCBadge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCBadge";
            this.Size = new System.Drawing.Size(250, 250);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.GaugePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleRangeBarComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
