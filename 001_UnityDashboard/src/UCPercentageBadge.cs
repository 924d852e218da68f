/*
 * Shows one statistic as a percentage badge: a header label over a circular gauge whose centre
 * text reads e.g. "42%" and whose range bar is filled to the value. The bar and header are
 * coloured by the first threshold in the badge's list whose range contains the value, with light
 * grey when none does. New values arrive through SetBadgeThresholds, which runs UpdateUI directly
 * on the first call after construction and through Invoke on the UI thread after that. Context
 * menu items either forward add requests to the band that holds the badge or open the threshold
 * dialog. IsFirstTime, ColorBrush and the inherited OldBackColor carry state between updates.
 */
using DevExpress.XtraGauges.Core.Drawing;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class UCPercentageBadge : UCBaseBadge
    {
        /// <summary>
        /// True only from the data-bound constructor until the next SetBadgeThresholds call, which
        /// then calls UpdateUI on the calling thread instead of marshalling through Invoke.
        /// </summary>
        private bool IsFirstTime = false;
        /// <summary>
        /// One brush object is shared by the range bar's content and border; ColorBadgeCircle
        /// mutates its Color instead of creating new brushes, and Dispose releases it.
        /// </summary>
        private SolidBrushObject ColorBrush = null;

        #region Constructor
        /// <summary>
        /// Builds the designer controls first, so the context menu and the label components exist
        /// before anything else touches them.
        /// </summary>
        public UCPercentageBadge()
        {
            InitializeComponent();
            this.BindContextMenu();
            this.objBadge.IsPercentageBadge = true;
            this.ColorBrush = new SolidBrushObject();
        }

        /// <summary>
        /// Chains to the parameterless constructor, then swaps in the given badge model and
        /// configures the header from it.
        /// </summary>
        public UCPercentageBadge(Badge ObjBadge)
            : this()
        {
            try
            {
                this.objBadge = ObjBadge;
                // An empty Header falls back to the description of the StatisticsEnum member named
                // by valueStat; if valueStat is null or not a member name, Enum.Parse throws and
                // the catch below logs it, skipping the rest of the setup.
                string badgeHeader = objBadge.Header == "" ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objBadge.valueStat)) : objBadge.Header;
                // The header text is centred horizontally, aligned to the bottom of its box, and
                // trimmed with an ellipsis when too long.
                this.ucDashboardLabel1.GetLabelComponent().AppearanceText.Format = new StringFormatObject(StringAlignment.Center, StringAlignment.Far, StringTrimming.EllipsisCharacter, StringFormatFlags.FitBlackBox);
                if (ObjBadge.valueStat != null)
                {
                    // Stats unknown to GeneralSummaryDictionary are passed on as DataType.OTHERS.
                    StatsColumn.DataType dt = ObjBadge.valueStat != null && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(ObjBadge.valueStat) ? WallBoardApp.Instance.GeneralSummaryDictionary[ObjBadge.valueStat].ValueType : StatsColumn.DataType.OTHERS;
                    // The header goes through GetLanguageTagValue before labelling, so a language
                    // tag can serve as a header.
                    this.SetLabelThresholds(WallBoardApp.Instance.GetLanguageTagValue(badgeHeader), dt);
                    // Set just before CallCenterStatsValue so that the first value update of this
                    // badge bypasses the Invoke path.
                    this.IsFirstTime = true;
                    this.CallCenterStatsValue();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so the badge still appears with the designer
                // defaults such as the "0%" text.
                WallBoardApp.LogException("UCPercentageBadge", "UCPercentageBadge", ex);
            }
        }
        #endregion

        /// <summary>
        /// Passes the header text and type to the base SetLabel together with both the header label
        /// and the gauge's centre label; errors are only logged.
        /// </summary>
        public void SetLabelThresholds(string BadgeStat, StatsColumn.DataType StatType)
        {
            try
            {
                this.SetLabel(BadgeStat, StatType, ucDashboardLabel1, this.labelComponent1);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "SetLabelThresholds", ex);
            }
        }
        #region Add Context Menu

        /// <summary>
        /// Adds four items in this order: add badge, add percentage badge, configure, remove;
        /// captions are built from language tags joined with single spaces.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                MenuItem AddBadge = ViewContextMenu.MenuItems.Add((new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge")).ToString()));
                MenuItem AddPercentageBadge = ViewContextMenu.MenuItems.Add((new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Percentage")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge")).ToString()));
                MenuItem Configure = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem Remove = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));

                Remove.Click += new EventHandler(Remove_Click);
                Configure.Click += new EventHandler(Configure_Click);
                AddPercentageBadge.Click += new EventHandler(AddPercentageBadge_Click);
                AddBadge.Click += new EventHandler(AddBadge_Click);

                this.ContextMenu = ViewContextMenu;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "BindContextMenu", ex);
            }
        }

        /// <summary>
        /// The badge sits in a container whose parent is the band, so the grandparent is matched by
        /// type name; for any other grandparent the click does nothing.
        /// </summary>
        private void AddBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        UCHorizontalBand objBand = this.Parent.Parent as UCHorizontalBand;
                        objBand.AddBadge_Click(null, null);
                    }
                    else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        UCVerticalBand objBand = this.Parent.Parent as UCVerticalBand;
                        objBand.AddBadge_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "AddBadge_Click", ex);
            }
        }

        /// <summary>
        /// Same grandparent lookup as AddBadge_Click, forwarding to the band's percentage badge
        /// handler with null sender and arguments.
        /// </summary>
        private void AddPercentageBadge_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        UCHorizontalBand objBand = this.Parent.Parent as UCHorizontalBand;
                        objBand.AddPercentageBadge_Click(null, null);
                    }
                    else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        UCVerticalBand objBand = this.Parent.Parent as UCVerticalBand;
                        objBand.AddPercentageBadge_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "AddPercentageBadge_Click", ex);
            }
        }

        /// <summary>
        /// ShowDialog blocks until the threshold dialog closes; the dialog receives this badge so
        /// it can work on it directly.
        /// </summary>
        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                PercentageBadgeThreshold PercentageBadgeData = new PercentageBadgeThreshold(this);
                PercentageBadgeData.StartPosition = FormStartPosition.CenterParent;
                PercentageBadgeData.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "Configure_Click", ex);
            }
        }

        /// <summary>
        /// Unlike the add handlers, Parent is not checked for null here; a missing parent raises an
        /// exception that the catch logs.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                {
                    UCHorizontalBand objBand = this.Parent.Parent as UCHorizontalBand;
                    // The badge model is removed first, then the band drops the control, and only
                    // then are the child parts disposed.
                    RemoveVisualComponent(objBadge);
                    objBand.RemoveComponent();

                    ucDashboardLabel1.Dispose();
                    circularGauge1.Dispose();
                    arcScaleComponent1.Dispose();
                    arcScaleRangeBarComponent1.Dispose();
                    tableLayoutPanel1.Dispose();
                    this.labelComponent1.Dispose();

                }
                else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                {
                    UCVerticalBand objBand = this.Parent.Parent as UCVerticalBand;
                    RemoveVisualComponent(objBadge);
                    objBand.RemoveComponent();

                    ucDashboardLabel1.Dispose();
                    circularGauge1.Dispose();
                    arcScaleComponent1.Dispose();
                    arcScaleRangeBarComponent1.Dispose();
                    tableLayoutPanel1.Dispose();
                    this.labelComponent1.Dispose();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "Remove_Click", ex);
            }
        }

        #endregion

        #region To Set Badge Thresholds

        /// <summary>
        /// Builds the display text by appending "%" to the raw value, e.g. "42.5" becomes "42.5%";
        /// nothing happens while objBadge is null.
        /// </summary>
        public override void SetBadgeThresholds(string StatValue, StatsColumn.DataType Stattype)
        {
            try
            {
                string CurrentStatValue = string.Empty;
                if (objBadge != null)
                {
                    CurrentStatValue = new StringBuilder(StatValue).Append("%").ToString();
                    if (this.IsFirstTime)
                    {
                        this.UpdateUI(StatValue, CurrentStatValue);
                        this.IsFirstTime = false;
                    }
                    else
                    {
                        // After the first update, values are drawn only once the window handle
                        // exists; earlier ones are dropped, and any exception from Invoke is
                        // swallowed without logging.
                        if (this.IsHandleCreated)
                        {
                            try
                            {
                                this.Invoke((ToDoDelegate)delegate
                                {
                                    this.UpdateUI(StatValue, CurrentStatValue);
                                });
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "SetBadgeThresholds", ex);
            }
        }

        /// <summary>
        /// A parameterless delegate type so the anonymous method can be cast for Control.Invoke.
        /// </summary>
        delegate void ToDoDelegate();
        /// <summary>
        /// Sets the centre text before recolouring, so the text shows the new value even if
        /// SetThresholdColors fails to parse it.
        /// </summary>
        private void UpdateUI(string StatValue, string CurrentStatValue)
        {
            try
            {
                this.labelComponent1.Text = CurrentStatValue;
                SetThresholdColors(StatValue);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "UpdateUI", ex);
            }
        }
        /// <summary>
        /// Parses the value as a float (null or empty means 0; non-numeric text throws and is
        /// logged, leaving colours unchanged) and walks ThresholdsList in order, stopping at the
        /// first range with integer bounds that contains it. Example: value 42.5 with 0–40 red and
        /// 41–80 green matches green; 40.5 lies between the ranges, matches nothing and turns grey.
        /// </summary>
        private void SetThresholdColors(string StatValue)
        {
            try
            {
                bool IsMatchFoundForGraphPart = false;
                float defaultValue = StatValue != null && StatValue != string.Empty ? float.Parse(StatValue) : 0.0F; //default value if no value from call center

                foreach (Threshold item in objBadge.ThresholdsList)
                {
                    try
                    {
                        if (CheckInteger(item.Start, item.End))
                        {
                            if (defaultValue >= int.Parse(item.Start) && defaultValue <= int.Parse(item.End))
                            {
                                // Colour names missing from VisualColorDictionary fall back to the
                                // same light grey used when no threshold matches.
                                Color BackColorInput = UCUnityDashboardBase.VisualColorDictionary.ContainsKey(item.Colour) ? UCUnityDashboardBase.VisualColorDictionary[item.Colour] : Color.FromArgb(255, 211, 211, 211);

                                // set color Begin
                                if (arcScaleRangeBarComponent1.Value != defaultValue)
                                {
                                    // Colours change only when the bar value changes; a value of 0
                                    // paints the arc grey even inside a matched range, while the
                                    // header still takes the threshold colour.
                                    if (defaultValue != 0F)
                                    {
                                        this.ColorBadgeCircle(BackColorInput.Copy());
                                    }
                                    else
                                    {
                                        this.ColorBadgeCircle(Color.FromArgb(255, 211, 211, 211));
                                    }
                                    // Layout is suspended around the bar value and header colour
                                    // change so they are applied together.
                                    this.SuspendLayout();
                                    this.arcScaleRangeBarComponent1.Value = defaultValue;
                                    this.ucDashboardLabel1.SetLabelColor(BackColorInput.Copy());
                                    this.ResumeLayout(false);
                                }
                                //Set Color End

                                IsMatchFoundForGraphPart = true;
                                // Recorded even when the value did not change, so the no-match
                                // branch below knows whether the badge is already grey.
                                this.OldBackColor = BackColorInput.ToString();
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing threshold is logged and skipped, and the loop continues with
                        // the next one.
                        WallBoardApp.LogException("UCPercentageBadge", "SetThresholdColors-> forloop", ex);
                    }
                }
                // Grey is applied to both the arc and the header only when OldBackColor shows it
                // is not grey already, avoiding a repaint on every update.
                if (IsMatchFoundForGraphPart == false)
                {
                    if (this.OldBackColor != Color.FromArgb(255, 211, 211, 211).ToString())
                    {
                        this.ColorBadgeCircle(Color.FromArgb(255, 211, 211, 211));
                        this.ucDashboardLabel1.SetLabelColor(Color.FromArgb(255, 211, 211, 211));
                        this.OldBackColor = Color.FromArgb(255, 211, 211, 211).ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "SetThresholdColors", ex);
            }
        }

        /// <summary>
        /// The StatValue argument is not used: the test value is always 0, so the header takes the
        /// colour of the first threshold whose range contains 0, e.g. 0–40 red gives red; with no
        /// such range the header keeps its colour.
        /// </summary>
        public void SetThresholdUCLabelColors(string StatValue)
        {
            try
            {
                float defaultValue = 0.0F;

                foreach (Threshold item in objBadge.ThresholdsList)
                {
                    try
                    {
                        if (CheckInteger(item.Start, item.End))
                        {
                            if (defaultValue >= int.Parse(item.Start) && defaultValue <= int.Parse(item.End))
                            {
                                Color BackColorInput = UCUnityDashboardBase.VisualColorDictionary.ContainsKey(item.Colour) ? UCUnityDashboardBase.VisualColorDictionary[item.Colour] : Color.FromArgb(255, 211, 211, 211);

                                this.ucDashboardLabel1.SetLabelColor(BackColorInput);

                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCPercentageBadge", "SetThresholdUCLabelColors-> forloop", ex);
                    }
                }
                this.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "SetThresholdColors", ex);
            }
        }
        #endregion

        /// <summary>
        /// A colour equal to the brush's current one is a no-op; otherwise the mutated shared brush
        /// is reassigned to content and border so the gauge picks up the change.
        /// </summary>
        public override void ColorBadgeCircle(Color BadgeColor)
        {
            try
            {
                if (this.ColorBrush.Color != BadgeColor)
                {
                    this.ColorBrush.Color = BadgeColor;
                    this.arcScaleRangeBarComponent1.AppearanceRangeBar.ContentBrush = ColorBrush;
                    this.arcScaleRangeBarComponent1.AppearanceRangeBar.BorderBrush = ColorBrush;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "ColorBadgeCircle", ex);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Releases the designer container and the shared brush before base.Dispose(); since it
            // is declared without override, only calls made through a UCPercentageBadge reference
            // reach it, while calls through Component or IDisposable go to the base
            // implementation.
            try
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
                if (this.ColorBrush != null)
                {
                    this.ColorBrush.Dispose();
                }
                base.Dispose();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCPercentageBadge", "Dispose", ex);
            }
        }
    }
}
