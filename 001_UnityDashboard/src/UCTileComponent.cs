/*
 * Shows one dashboard statistic as a tile, with a header label, a value label and an icon panel
 * whose colours and image follow configurable thresholds. The constructor that takes a Tile wires
 * the controls, calls SetValues to show the translated header and a zero placeholder, then calls
 * CallCenterStatsValue. CallCenterStatsValue adds up or averages the chosen statistic over the
 * tile's checked queues and passes the formatted text to SetTileThresholds. SetTileThresholds
 * picks the first matching IconThreshold, applies its colour and icon through SetImageColour, and
 * writes the value label. The value label is written directly the first time and through Invoke
 * after that. LabelResize and the resize handler adjust fonts and the icon shape to suit the band
 * that holds the tile, and the context menu hands add, remove and configure actions to that band
 * or to a TileThreshold dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Dashboard.Properties;

namespace UnityDashboard
{
    public partial class UCTileComponent : UCVisualComponent
    {
        #region Field Declarations
        /// <summary>
        /// TileComponent instance
        /// </summary>
        public Tile objTile;
        /// <summary>
        /// View contextMenu
        /// </summary>
        public System.Windows.Forms.ContextMenu ViewContextMenu;
        /// <summary>
        /// Set only by the Tile constructor, just before its first CallCenterStatsValue call, so
        /// that first value is written to the label directly. SetTileThresholds clears it after
        /// that first write, and from then on the label is updated through Invoke.
        /// </summary>
        bool IsFirstTime;
        /// <summary>
        /// Key in DisplayIconDictionary of the icon Pic_Panel shows now, either a threshold's Icon
        /// or the tile's valueStat. The image is reassigned only when a new key differs from this
        /// one.
        /// </summary>
        string OldImageIcon;
        /// <summary>
        /// Colour key last applied to Main_tableLayoutPanel, from a threshold or from the tile's
        /// own Colour. SetImageColour compares against it so an unchanged colour is not looked up
        /// and applied again.
        /// </summary>
        string OldBackColor;
        #endregion

        #region Event
        /// <summary>
        /// ToDoDelegate to handle setTileThresholds in diff thread
        /// </summary>
        private delegate void ToDoDelegate();
        #endregion
        #region Constructors
        /// <summary>
        /// Parameterless constructor -- Default constructor
        /// </summary>
        public UCTileComponent()
        {
            try
            {
                // The designer controls have to exist before any line below touches lbldisplay,
                // Main_tableLayoutPanel or the context menu.
                InitializeComponent();
                // The menu is created before BindContextMenu, because BindContextMenu attaches it
                // to the control and adds its items.
                ViewContextMenu = new ContextMenu();
                BindContextMenu();
                // A placeholder Tile, so objTile is not null when this constructor is used alone.
                // The Tile constructor replaces it after this body has run.
                objTile = new Tile();
                // Visual-template mode keeps the header at a fixed 26 pt. Otherwise the size comes
                // from the selected wallboard view's FontSize string, parsed with float.Parse. A
                // value it cannot parse throws, and the catch below logs it.
                if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                {
                    lbldisplay.Font = new Font("Segoe UI", 26f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    lbldisplay.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                }
                // Subscribed after InitializeComponent, so the size changes made while the
                // designer lays out the controls do not reach the handler.
                Main_tableLayoutPanel.Resize+=new EventHandler(Main_tableLayoutPanel_Resize);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "UCTileComponent", ex);
            }
        }
        /// <summary>
        /// Constructor -- Parameterized constructor to initialize tempalte
        /// </summary>
        /// <param name="tile"></param>
        public UCTileComponent(Tile tile)
            : this()
        {
            // Overwrites the placeholder Tile set by the parameterless constructor, which this()
            // has already run.
            objTile = tile;
            // Shows the header and a zero placeholder ("0" or "00:00:00") before real data is
            // computed. IsFirstTime is still false at this point, so the placeholder text goes
            // through the Invoke path and is written only if the handle already exists.
            SetValues();
            // Set after SetValues and before CallCenterStatsValue, so that the real value, and not
            // the placeholder, is the one written straight into lbl_number. If the order were
            // swapped, the placeholder would use up the flag and the real value would depend on
            // the handle existing.
            IsFirstTime = true;
            // Computes the statistic over the tile's queues and shows it, with thresholds applied.
            CallCenterStatsValue();

        }

        #endregion

        #region Methods

        #region Public Methods
        /// <summary>
        /// To Set Displaykpivalue values -- from the wallboard to tile
        /// </summary>
        public void SetValues()
        {
            try
            {
                // An empty Header falls back to the description of the StatisticsEnum member named
                // by valueStat. Enum.Parse throws when valueStat is null or is not a member name,
                // and the catch logs that and ends the method. A non-empty Header is used as it
                // is.
                string Header = (this.objTile.Header == "" ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), this.objTile.valueStat)) : this.objTile.Header);
                // Either string is used as a language tag, so the label shows its translated text.
                lbldisplay.Text = WallBoardApp.Instance.GetLanguageTagValue(Header);
                if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                {
                    lbldisplay.Font = new Font("Segoe UI", 26f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    lbldisplay.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                }

                // Stretch fills the square icon panel whatever the size of the source image.
                Pic_Panel.BackgroundImageLayout = ImageLayout.Stretch;
                // Fits the label fonts to the band that holds the tile before the value is shown.
                LabelResize();
                if (objTile.valueStat != null)
                {
                    // The statistic's declared type, looked up by valueStat, chooses a zero
                    // placeholder in a format that SetTileThresholds can read for that type.
                    StatsColumn.DataType type = WallBoardApp.Instance.GeneralSummaryDictionary[objTile.valueStat].ValueType;
                    if (type == StatsColumn.DataType.INTEGER)
                    {
                        // Integer and percentage placeholders are "0". For a percentage,
                        // SetTileThresholds shows this as "0 %".
                        SetTileThresholds("0", StatsColumn.DataType.INTEGER);

                    }
                    else if (type == StatsColumn.DataType.TIME)
                    {
                        // A TIME placeholder has to be a string TimeSpan.Parse accepts, because
                        // the threshold matching in SetTileThresholds parses it.
                        SetTileThresholds("00:00:00", StatsColumn.DataType.TIME);
                    }
                    else if (type == StatsColumn.DataType.PERCENTAGE)
                    {
                        SetTileThresholds("0", StatsColumn.DataType.PERCENTAGE);
                    }
                    else
                    {
                        // Any other type, such as the staffed ratio, gets "0", and
                        // SetTileThresholds formats it as plain text.
                        SetTileThresholds("0", StatsColumn.DataType.OTHERS);
                    }
                }
                else
                {
                    // With no statistic chosen, the header falls back to the default
                    // queue-statistic tag and the tile is handled as an integer showing "0".
                    lbldisplay.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic");  
                    SetTileThresholds("0", StatsColumn.DataType.INTEGER);

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "SetValues", ex);
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Resize the tile data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Main_tableLayoutPanel_Resize(object sender, EventArgs e)
        {
            try
            {
                // The first pass sets fonts from the sizes before this handler changes anything.
                LabelResize();
                // The tile's grandparent is the band that holds it. Its runtime type name,
                // compared as a string, decides the layout, so only those exact class names match.
                if (this.Parent.Parent != null)
                {
                   
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        // The icon panel is made square from its width in both band types, so the
                        // stretched icon keeps its proportions as the tile resizes.
                        this.Pic_Panel.Height = this.Pic_Panel.Width;
                    }
                    else
                    {
                        this.Pic_Panel.Height = this.Pic_Panel.Width;
                    }
                    if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        // If the header was cleared, it falls back to the default queue-statistic
                        // tag, so a tile in a vertical band never shows an empty header.
                        string tileHeader=this.lbldisplay.Text;
                         if (tileHeader == "")
                         {
                             this.lbldisplay.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.TileComponent.QueueStatistic");
                         }
                         if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                         {
                             this.lbldisplay.Font = new Font("Segoe UI", 26f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                         }
                         else
                         {
                             this.lbldisplay.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                         }
                    
                        // Puts the header label back in the top cell (column 0, row 0) of the
                        // inner table and fills it. This restores the designer layout if the label
                        // has been moved.
                        this.tableLayoutPanel2.Controls.Add(this.lbldisplay, 0, 0);
                        this.lbldisplay.Dock = DockStyle.Fill;
                  
                    }
                    // Runs again after the header font and placement have changed, so the
                    // value-label font matches the final layout.
                    LabelResize();
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "Main_tableLayoutPanel_Resize", ex);
            }
          
            
        }
        /// <summary>
        /// To resize the font size for tile Label
        /// </summary>
        private void LabelResize()
        {
            try
            {
                // Integer division happens first and the result goes through a string into a
                // float, so fractions are dropped. For example, a 209-pixel-high table gives
                // rowHeight 20, and a 401-pixel-wide table gives rowWidth 401 / 15 = 26.
                float rowHeight = float.Parse((tableLayoutPanel2.Height / 10).ToString());
                float rowWidth = float.Parse((tableLayoutPanel2.Width / 15).ToString());
                // Without a parent the tile is not inside a band yet, so the designer fonts stay
                // in place.
                if (this.Parent != null)
                {
                    // In a vertical band both labels are resized. In a horizontal band only the
                    // value label is resized.
                    if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        // A zero height, for example before layout, is raised to 1 so the 30
                        // comparison below runs on a positive value.
                        if (rowHeight == 0)
                        {
                            rowHeight = 1;
                        }
                        // On either side of 30, the same rule applies: visual-template mode uses
                        // 26 pt for both labels, and any other mode uses the view's FontSize.
                        if (rowHeight > 30)
                        {
                            if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                            {
                                this.lbldisplay.Font = new Font("Segoe UI", 26f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                // The value label gets the same size as the header here, which
                                // differs from the 30 pt set in the designer.
                                this.lbl_number.Font = new Font("Segoe UI", 26.0f, System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                this.lbldisplay.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                this.lbl_number.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold);

                            }

                        }
                        else
                        {

                            if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                            {
                                this.lbldisplay.Font = new Font("Segoe UI", 26f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                this.lbl_number.Font = new Font("Segoe UI", 26.0f, System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                this.lbldisplay.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                this.lbl_number.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold);

                            }

                        }
                    }

                    // A horizontal band is checked on its own, not as an else branch. Only
                    // lbl_number changes here, so the header keeps whatever font it had before.
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        // A zero width becomes 1, the same guard used for the vertical height.
                        if (rowWidth == 0)
                        {
                            rowWidth = 1;
                        }
                        // The size does not depend on rowWidth: 26 pt in visual-template mode,
                        // otherwise the view's FontSize.
                        if (rowWidth > 30)
                        {
                            if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                            {
                                this.lbl_number.Font = new Font("Segoe UI", 26.0f, System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                this.lbl_number.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold);
                            }
                        }
                        else
                        {
                            if (WallBoardApp.Instance.IsDisplayVisualTemplate)
                            {
                                this.lbl_number.Font = new Font("Segoe UI", 26.0f, System.Drawing.FontStyle.Bold);
                            }
                            else
                            {
                                this.lbl_number.Font = new Font("Segoe UI", float.Parse(WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard.FontSize), System.Drawing.FontStyle.Bold);
                            }

                        }

                    }





                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "LabelResize", ex);
            }


        }
        /// <summary>
        /// Set Tile threshold values as per check availabilty condition -- apply the icon and colour of the matching threshold
        /// </summary>
        public void SetTileThresholds(string StatValue, StatsColumn.DataType Stattype)
        {
            try
            {
                // intStatValue is the integer form of the value for range checks. StatTimeValue is
                // the time form. isthreshold records whether any range matched, and TimeComputed
                // records whether the time string could be read as a time.
                int intStatValue = 0;
                string CurrentStatValue = string.Empty;
                TimeSpan StatTimeValue = new TimeSpan(0, 0, 0);
                bool isthreshold = false;
                bool TimeComputed = false;

                // StatValue is the text shown. The colour and icon logic below uses objTile's
                // settings together with the type stored for valueStat, while Stattype only
                // decides the fallback colour and how the text is formatted.
                if (objTile != null)
                {
                    // Threshold matching happens only for a statistic that has a default icon
                    // registered. Otherwise the method goes straight to the colour fallback and
                    // the label text.
                    if (objTile.valueStat != null && WallBoardApp.Instance.DisplayIconDictionary.ContainsKey(objTile.valueStat))
                    {
                        // A statistic of type OTHERS that has a tile colour gets that colour and
                        // never goes through threshold ranges. Its value, such as "3/5", is not a
                        // number and could not be compared.
                        if (WallBoardApp.Instance.GeneralSummaryDictionary[objTile.valueStat].ValueType == StatsColumn.DataType.OTHERS && objTile.Colour!=null)
                        {
                            Main_tableLayoutPanel.BackColor = (objTile.Colour != null) ? UCUnityDashboardBase.VisualColorDictionary[objTile.Colour] : System.Drawing.Color.FromArgb(255, 211, 211, 211);
                        }
                        else
                        {
                            // The stored type, not the Stattype argument, decides whether the
                            // value is compared as a number or as a time.
                            StatsColumn.DataType Statype = WallBoardApp.Instance.GeneralSummaryDictionary[objTile.valueStat].ValueType;
                            if (Statype == StatsColumn.DataType.INTEGER || Statype == StatsColumn.DataType.PERCENTAGE)
                            {
                                // A null or empty value is treated as 0, and a fractional part is
                                // truncated. A value double.Parse cannot read throws here, outside
                                // the per-threshold try, so the outer catch ends the whole update.
                                intStatValue = (StatValue != null && StatValue != string.Empty) ? (int)double.Parse(StatValue) : 0;

                                // Thresholds are checked in list order and the first one that
                                // matches wins, because of the break, so overlapping ranges go to
                                // whichever comes first. A bad threshold only logs its own error
                                // and the loop moves on to the next one.
                                foreach (IconThreshold ItemIconThreshold in objTile.IconThresholdList)
                                {
                                    try
                                    {
                                        // Both bounds are inclusive and must pass CheckInteger
                                        // before int.Parse runs. For example, a percentage of
                                        // "72.5" becomes 72, which matches a range of Start "70"
                                        // and End "80".
                                        if (CheckInteger(ItemIconThreshold.Start, ItemIconThreshold.End) && intStatValue >= int.Parse(ItemIconThreshold.Start) && intStatValue <= int.Parse(ItemIconThreshold.End))
                                        {
                                            SetImageColour(ItemIconThreshold);
                                            isthreshold = true;
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    { WallBoardApp.LogException("UCTileComponent", "SetTileThresholds inside Integer for", ex); }
                                }
                            }
                            else if (Statype == StatsColumn.DataType.TIME)
                            {
                                // A time of one day or more comes formatted with a day part, such
                                // as "1d 02:03:04", because of StringFormatter.
                                if (StatValue.Contains("d"))
                                {
                                    string secdisplay = StatValue.Split('d').First();
                                    // Only a "0d" prefix is stripped and parsed. For example, "0d
                                    // 00:05:00" splits into "0" and " 00:05:00", which is trimmed
                                    // and parsed to five minutes.
                                    if (secdisplay == "0")
                                    {
                                        StatValue = StatValue.Split('d').Last().Trim();
                                        StatTimeValue = (StatValue != null && StatValue != string.Empty) ? TimeSpan.Parse(StatValue) : new TimeSpan(0, 0, 0);
                                        TimeComputed = true;
                                    }
                                    else
                                    {
                                        // With a non-zero day count, such as "1d 02:03:04",
                                        // TimeComputed stays false. The threshold loop is skipped
                                        // and the tile falls back to its own colour and icon.
                                        StatTimeValue = new TimeSpan(0, 0, 0);
                                    }
                                }
                                else
                                {
                                    // Plain "hh:mm:ss" text, such as "00:00:40", is parsed
                                    // directly, and an empty value counts as zero. Text that
                                    // TimeSpan.Parse rejects throws to the outer catch, and the
                                    // label is not updated.
                                    StatTimeValue = (StatValue != null && StatValue != string.Empty) ? TimeSpan.Parse(StatValue) : new TimeSpan(0, 0, 0);
                                    TimeComputed = true;
                                }
                                // Ranges are compared only when the value was read as a time, so a
                                // day-long value never matches a threshold.
                                if (TimeComputed)
                                {
                                    foreach (IconThreshold ItemIconThreshold in objTile.IconThresholdList)
                                    {
                                        try
                                        {
                                            // Both threshold bounds are parsed as TimeSpan and are
                                            // inclusive. A threshold whose bounds cannot be parsed
                                            // is logged and skipped.
                                            if (StatTimeValue >= TimeSpan.Parse(ItemIconThreshold.Start) && StatTimeValue <= TimeSpan.Parse(ItemIconThreshold.End))
                                            {
                                                SetImageColour(ItemIconThreshold);
                                                isthreshold = true;
                                                break;
                                            }

                                        }
                                        catch (Exception ex)
                                        { WallBoardApp.LogException("UCTileComponent", "SetTileThresholds inside TimeSpan for", ex); }
                                    }

                                }
                            }

                        }
                    }

                    // When no image has been set yet, the statistic's default icon is used and
                    // recorded, so later comparisons with OldImageIcon start from a known key.
                    if (Pic_Panel.BackgroundImage == null && objTile.valueStat != null && WallBoardApp.Instance.DisplayIconDictionary.ContainsKey(objTile.valueStat))
                    {
                        Pic_Panel.BackgroundImage = WallBoardApp.Instance.DisplayIconDictionary[objTile.valueStat];
                        OldImageIcon = objTile.valueStat;
                    }

                    // When no threshold matched, the tile goes back to its own look: the default
                    // icon for the statistic, and the tile's Colour or the light grey
                    // (211,211,211) used when Colour is null.
                    if (!isthreshold)
                    {
                        // This restores the default icon after a threshold icon had replaced it.
                        // The OldImageIcon check skips the reassignment when the default is
                        // already shown.
                        if (OldImageIcon != objTile.valueStat && WallBoardApp.Instance.DisplayIconDictionary.ContainsKey(objTile.valueStat))
                        {
                            Pic_Panel.BackgroundImage = WallBoardApp.Instance.DisplayIconDictionary[objTile.valueStat];
                            OldImageIcon = objTile.valueStat;
                        }
                        // Both branches apply the same colour rule: the tile's Colour from
                        // VisualColorDictionary, or light grey when Colour is null.
                        if (Stattype == StatsColumn.DataType.OTHERS)
                        {
                            Main_tableLayoutPanel.BackColor = (objTile.Colour != null) ? UCUnityDashboardBase.VisualColorDictionary[objTile.Colour] : System.Drawing.Color.FromArgb(255, 211, 211, 211);
                        }
                        else
                        {
                            Main_tableLayoutPanel.BackColor = (objTile.Colour != null) ? UCUnityDashboardBase.VisualColorDictionary[objTile.Colour] : System.Drawing.Color.FromArgb(255, 211, 211, 211);
                        }
                        // Recording the tile colour lets SetImageColour notice when a later match
                        // brings a different threshold colour.
                        OldBackColor = objTile.Colour;
                    }
                    // A tile with no thresholds and no colour of its own is forced to light grey,
                    // even if a colour was applied earlier.
                    if (objTile.IconThresholdList.Count <= 0 && objTile.Colour == null)
                    {
                        Main_tableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(255, 211, 211, 211);
                    }
                    // The display text depends on the Stattype argument. Only percentages are
                    // changed, so "72.5" is shown as "72.5 %". Integer, time and other values are
                    // shown exactly as passed in.
                    if (Stattype == StatsColumn.DataType.PERCENTAGE)
                    {
                        CurrentStatValue = (new StringBuilder(StatValue).Append(" %")).ToString();
                    }
                    else if (Stattype == StatsColumn.DataType.TIME)
                    {
                        CurrentStatValue = StatValue.ToString();
                    }
                    else if (Stattype == StatsColumn.DataType.INTEGER)
                    {
                        CurrentStatValue = StatValue.ToString();
                    }
                    else if (Stattype == StatsColumn.DataType.OTHERS)
                    {
                        CurrentStatValue = StatValue.ToString();
                    }


                    // The first write goes straight to the label, because the control may not have
                    // a window handle yet while it is being built. Clearing the flag sends every
                    // later write through the UI thread.
                    if (IsFirstTime)
                    {
                        this.lbl_number.Text = CurrentStatValue;
                        IsFirstTime = false;
                    }
                    else
                    {
                        // Without a handle Invoke cannot run, so a later value that arrives before
                        // the handle exists is not shown. Only the label text is marshalled. The
                        // colour and icon changes above run on the calling thread.
                        if (this.IsHandleCreated)
                        {
                            try
                            {
                                // Invoke blocks until the UI thread has set the text. Any
                                // exception it raises is caught and ignored, so a failed update
                                // leaves the previous value on screen.
                                this.Invoke(new ToDoDelegate(() => this.lbl_number.Text = CurrentStatValue));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { WallBoardApp.LogException("UCTileComponent", "SetTileThresholds", ex); }
        }
        /// <summary>
        /// Update Tile Icon
        /// </summary>
        /// <param name="ItemIconThreshold"></param>
        private void SetImageColour(IconThreshold ItemIconThreshold)
        {
            try
            {
                // The colour is changed only when the matched threshold's key differs from the one
                // last applied. A key missing from VisualColorDictionary gives light grey.
                if (OldBackColor != ItemIconThreshold.Colour)
                {
                    Main_tableLayoutPanel.BackColor = UCUnityDashboardBase.VisualColorDictionary.ContainsKey(ItemIconThreshold.Colour) ? UCUnityDashboardBase.VisualColorDictionary[ItemIconThreshold.Colour] : System.Drawing.Color.FromArgb(255, 211, 211, 211);
                    OldBackColor = ItemIconThreshold.Colour;
                }

                // A threshold icon is used only when it is registered in DisplayIconDictionary,
                // and it is assigned only if it is not already the one shown.
                if (ItemIconThreshold.Icon != null && WallBoardApp.Instance.DisplayIconDictionary.ContainsKey(ItemIconThreshold.Icon))
                {
                    if (OldImageIcon != ItemIconThreshold.Icon)
                    {
                        Pic_Panel.BackgroundImage = WallBoardApp.Instance.DisplayIconDictionary[ItemIconThreshold.Icon];
                        OldImageIcon = ItemIconThreshold.Icon;
                    }
                }
                else
                {
                    // A threshold without a usable icon leaves the statistic's default icon on the
                    // tile. The DisplayIconDictionary lookup here is not guarded, so a missing key
                    // throws and is logged by the catch below.
                    if (OldImageIcon != objTile.valueStat)
                    {
                        Pic_Panel.BackgroundImage = WallBoardApp.Instance.DisplayIconDictionary[objTile.valueStat];
                        OldImageIcon = ItemIconThreshold.Icon;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "SetImageColour", ex);

            }
        }

        /// <summary>
        /// Bind Contextmenu - Called during intialization
        /// </summary>
        private void BindContextMenu()
        {
            try
            {

                // Attaches the menu to the whole tile, so right-clicking anywhere on it opens the
                // menu.
                this.ContextMenu = ViewContextMenu;
                // The current template name is compared with the translated
                // "DisplayTemplate.Layout" tag followed by " 15". That template gets only the
                // Configure item, so its tiles cannot be added or removed from this menu.
                if (WallBoardApp.Instance.IsSelectedTemplate == WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Layout") + " 15")//If selected template is layout 15
                {
                    // Configure opens the threshold dialog through Configure_Click.
                    MenuItem ConfigureMyStatus = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                    ConfigureMyStatus.Click += new EventHandler(Configure_Click);
                }
                else//If selected template is other then layout 15
                {
                    // Other templates get three items in this order: add (the translated plus tag,
                    // a space and the "View.Tile" tag), configure, and remove.
                    MenuItem AddTileItem = ViewContextMenu.MenuItems.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("View.Tile")).ToString());
                    MenuItem ConfigureMyStatus = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                    MenuItem RemoveTileItem = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));
                    // The handlers are attached after all three items exist. They read the tile's
                    // parent only when clicked, so a menu built here, before objTile is replaced,
                    // still acts on the current tile.
                    RemoveTileItem.Click += new EventHandler(Remove_Click);
                    ConfigureMyStatus.Click += new EventHandler(Configure_Click);
                    AddTileItem.Click += new EventHandler(AddTile_Click);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "BindContextMenu", ex);
            }
        }
        /// <summary>
        /// Add Tile EventHandler - Called on contextMenu event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddTile_Click(object sender, EventArgs e)
        {
            try
            {
                // Both levels are checked, because the band that owns the tile is its grandparent.
                // A tile not placed in a band does nothing.
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                    {
                        UCHorizontalBand hb = this.Parent.Parent as UCHorizontalBand;
                        // Adding a tile is handled by the band, which receives null sender and
                        // arguments. This tile does not change itself.
                        hb.AddTile_Click(null, null);
                    }
                    else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                    {
                        UCVerticalBand vb = this.Parent.Parent as UCVerticalBand;
                        vb.AddTile_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "AddTile_Click", ex);
            }
        }
        /// <summary>
        ///  Remove Tile EventHandler - Called on contextMenu event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                // The band is found from the grandparent's type name, the same way as in
                // AddTile_Click.
                if (this.Parent.Parent.GetType().Name == "UCHorizontalBand")
                {
                    UCHorizontalBand hb = this.Parent.Parent as UCHorizontalBand;
                    // The tile's data goes to RemoveVisualComponent before the band's
                    // RemoveComponent runs, in both band types.
                    RemoveVisualComponent(objTile);
                    hb.RemoveComponent();
                }
                else if (this.Parent.Parent.GetType().Name == "UCVerticalBand")
                {
                    UCVerticalBand vb = this.Parent.Parent as UCVerticalBand;
                    RemoveVisualComponent(objTile);
                    vb.RemoveComponent();
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "Remove_Click", ex);
            }
        }
        /// <summary>
        ///  Configure Tile EventHandler - Called on contextMenu event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives this control, so whatever it changes applies to this tile.
                TileThreshold tilethresholdform = new TileThreshold(this);

                tilethresholdform.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog is modal and blocks until the user closes the dialog.
                tilethresholdform.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "Remove_Click", ex);
            }
        }

        /// <summary>
        /// To Calculate tile statistics Values
        /// </summary>
        public void CallCenterStatsValue()
        {
            // intStat holds sums of counts, and in the per-answer averages it is also the divisor.
            // dblStat holds sums, maxima or percentages, as milliseconds or seconds depending on
            // the statistic.
            int intStat = 0;
            double dblStat = 0;
            StatsColumn.DataType Stattype = StatsColumn.DataType.INTEGER;
            CallCenter objCallCenter;
            // totalSeconds and totalCalls are shared by two statistics: seconds and calls for the
            // average wait, and joined agents and total agents for the staffed ratio.
            int totalSeconds = 0;
            int totalCalls = 0;
            // At most one of the three flags is set for any statistic, and it chooses how the TIME
            // result is worked out after the loop.
            bool CalculatetotalSecondTotalCalls = false;
            bool CalculateTimeSecond = false;
            // countfortime counts only queues whose average is above zero, so idle queues do not
            // pull the average down.
            int countfortime = 0;
            bool Calculatedurationforfourstats = false;
            try
            {
                // Maps each statistic name to the type that decides formatting and threshold
                // handling. A name not listed here, null included, has no case and stays INTEGER,
                // so it shows as "0" when no queue case adds to it.
                switch (objTile.valueStat)
                {
                    case "InboundCalls":
                    case "queueTotalMissedCalls":
                    case "queueLiveCalls":
                    case "AnsweredCalls":
                    case "BouncedCalls":
                    case "OutboundCalls":
                    case "queueAbandonedCalls":
                    case "queueSupervisorTransferred":
                    case "TotalCalls":
                    case "queueCallsInQueue":
                    case "queueOverflowedCalls":
                    case "queueOverflowedCallsQueueSize":
                    case "queueOverflowedCallsWaitTime":
                    case "queueStrandedCalls":
                    case "queueEscapedCalls":
                    case "queueAgentsAvailable":
                    case "queueAgentsAwaitingCall":
                    case "queueCallsAnsweredSL1":
                    case "queueCallsAnsweredSL2":
                    case "queueCallsAnsweredSL3":
                    case "queueCallsAnsweredSL4":
                    case "queueCallsAnsweredSL5":
                    case "queueWebChatQueued":
                    case "queueWebchatReceived":
                    case "queueWebchatAnswered":
                    case "queueWebChatLiveNow":
                    case "queueWebchatMissed":
                    case "queueWebchatUnstaffed":
                    case "queueCallbackAnswered":
                    case "queueCallbackUnAnswered":
                    case "queueCallbackLiveNow":
                    case "queueCallbackQueued":
                    case "queueCallbackReceived":
                    case "queueCallbackClosedBySupervisor":
                    case "queueEmailAnswered":
                    case "queueEmailUnAnswered":
                    case "queueEmailLiveNow":
                    case "queueEmailQueued":
                    case "queueEmailRouting":
                    case "queueEmailReceived":
                    case "queueEmailClosedBySupervisor":
                    case "queueTweetAnswered":
                    case "queueTweetUnAnswered":
                    case "queueTweetLiveNow":
                    case "queueTweetQueued":
                    case "queueTweetRouting":
                    case "queueTweetReceived":
                    case "queueTweetClosedBySupervisor":
                    case "queueSMSAnswered":
                    case "queueSMSUnAnswered":
                    case "queueSMSLiveNow":
                    case "queueSMSQueued":
                    case "queueSMSRouting":
                    case "queueSMSReceived":
                    case "queueSMSClosedBySupervisor":
                    case "queueTotalConversationsQueued":
                        Stattype = StatsColumn.DataType.INTEGER;
                        break;
                    case "InboundAverageCallDuration":
                    case "InboundCallDuration":
                    case "queueCurrentAnswerSpeed":
                    case "queueAverageWaitTime":
                    case "queueLongestWaitTime":
                    case "queueCurrentHandleTime":
                    case "OutboundCallDuration":
                    case "OutboundInternalCallDuration":
                    case "OutboundExternalCallDuration":
                    case "TotalCallDuration":
                    case "AverageCallDuration":
                    case "queueAverageAbandonedTime":
                    case "OutboundAverageCallDuration":
                    case "queueWebChatAverageAnswer":
                    case "queueWebChatLongestWait":
                    case "queueWebChatAverageMissed":
                    case "queueCallbackAverageAnswer":
                    case "queueCallbackLongestWait":
                    case "queueEmailAverageAnswer":
                    case "queueEmailLongestWait":
                    case "queueTweetLongestWait":
                    case "queueTweetAverageAnswer":
                    case "queueSMSLongestWait":
                    case "queueSMSAverageAnswer":
                        Stattype = StatsColumn.DataType.TIME;
                        break;
                    // The staffed ratio is the only statistic of type OTHERS. It is shown as the
                    // text "joined/total".
                    case "queueStaffedRatio":
                        Stattype = StatsColumn.DataType.OTHERS;
                        break;
                    case "queueServiceLevel1":
                    case "queueServiceLevel2":
                    case "queueServiceLevel3":
                    case "queueServiceLevel4":
                    case "queueServiceLevel5":
                    case "queueAvgServiceLevel1":
                    case "queueAvgServiceLevel2":
                    case "queueAvgServiceLevel3":
                    case "queueAvgServiceLevel4":
                    case "queueAvgServiceLevel5":
                    case "queueInboundCallsPercentage":
                    case "queueOutboundCallsPercentage":
                    case "queueTotalMissedCallsPercentage":
                    case "AnsweredCallsPercentage":
                    case "BouncedCallsPercentage":
                    case "queueSupervisorTransferredPercentage":
                    case "queueEscapedCallsPercentage":
                    case "queueOverflowedCallsPercentage":
                    case "queueAbandonedCallsPercentage":
                        Stattype = StatsColumn.DataType.PERCENTAGE;
                        break;
                }

                // Only queue names found in BWCallCenterDictionary add to the result. An empty
                // list, or a list with no known names, leaves every total at zero.
                foreach (string objttile in objTile.CheckedQueueList)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objttile))
                    {
                        objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[objttile];
                        // The second switch decides, for each queue, how its value is combined:
                        // added, maximised, or replaced by a helper that reads the whole list.
                        switch (objTile.valueStat)
                        {
                            case "InboundCalls":
                                intStat = intStat + objCallCenter.InboundTotalCalls;

                                break;

                            case "queueTotalMissedCalls":
                                intStat = intStat + objCallCenter.InboundMissedCalls;
                                break;
                            case "AnsweredCalls":
                                intStat = intStat + objCallCenter.InboundAnsweredCalls;
                                break;
                            case "queueLiveCalls":
                                intStat = intStat + objCallCenter.ActiveACDInboundCalls;
                                break;
                            case "BouncedCalls":
                                intStat = intStat + objCallCenter.InboundBouncedCalls;
                                break;
                            case "OutboundCalls":
                                intStat = intStat + objCallCenter.OutboundTotalCalls;
                                break;
                            case "queueAbandonedCalls":
                                intStat = intStat + objCallCenter.InboundAbandonedCalls;
                                break;
                            case "queueSupervisorTransferred":
                                intStat = intStat + objCallCenter.InboundTransferredCalls;
                                break;
                            case "TotalCalls":
                                intStat = intStat + objCallCenter.InboundandOutboundTotalCalls;
                                break;
                            case "queueCallsInQueue":
                                intStat = intStat + objCallCenter.InboundQueuedCalls;
                                break;
                            case "queueOverflowedCalls":
                                intStat = intStat + objCallCenter.InboundOverflowedCalls;
                                break;
                            case "queueOverflowedCallsQueueSize":
                                intStat = intStat + objCallCenter.InboundOverflowedCallsSize;
                                break;
                            case "queueOverflowedCallsWaitTime":
                                intStat = intStat + objCallCenter.InboundOverflowedCallsTime;
                                break;
                            case "queueStrandedCalls":
                                intStat = intStat + objCallCenter.InboundStrandedCalls;
                                break;
                            case "queueEscapedCalls":
                                intStat = intStat + objCallCenter.InboundEscapedCalls;
                                break;
                            case "queueAgentsAvailable":
                                // GetAgentCount gets the whole checked list and its result
                                // replaces intStat each time a queue is found, so the final value
                                // is that of the last call, not a sum.
                                intStat = GetAgentCount("queueAgentsAvailable", objTile.CheckedQueueList);
                                break;
                            case "queueAgentsAwaitingCall":
                                intStat = GetAgentCount("queueAgentsAwaitingCall", objTile.CheckedQueueList);
                                break;

                            case "queueCallsAnsweredSL1":
                                intStat = intStat + objCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel;
                                break;
                            case "queueCallsAnsweredSL2":
                                intStat = intStat + objCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel;
                                break;
                            case "queueCallsAnsweredSL3":
                                intStat = intStat + objCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel;
                                break;
                            case "queueCallsAnsweredSL4":
                                intStat = intStat + objCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel;
                                break;
                            case "queueCallsAnsweredSL5":
                                intStat = intStat + objCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel;
                                break;
                            case "queueWebChatQueued":
                                intStat = intStat + objCallCenter.WebChatsQueued;
                                break;
                            case "queueWebchatReceived":
                                intStat = intStat + objCallCenter.WebChatsReceived;
                                break;
                            case "queueWebchatAnswered":
                                intStat = intStat + objCallCenter.WebChatsAnswered;
                                break;
                            case "queueWebChatLiveNow":
                                intStat = intStat + objCallCenter.WebChatsLiveNow;
                                break;
                            case "queueWebchatMissed":
                                intStat = intStat + objCallCenter.WebChatsMissed;
                                break;
                            case "queueWebchatUnstaffed":
                                intStat = intStat + objCallCenter.WebChatsUnstaffed;
                                break;
                            case "queueCallbackQueued":
                                intStat = intStat + objCallCenter.CallbacksQueued;
                                break;
                            case "queueCallbackReceived":
                                intStat = intStat + objCallCenter.CallbacksReceived;
                                break;
                            case "queueCallbackAnswered":
                                // Answered callbacks include those closed by a supervisor. The
                                // email, tweet and SMS answered counts below are built the same
                                // way.
                                intStat = intStat + objCallCenter.CallbacksAnswered + objCallCenter.CallbackClosedBySupervisor;
                                break;
                            case "queueCallbackUnAnswered":
                                intStat = intStat + objCallCenter.CallbackUnAnswered;
                                break;
                            case "queueCallbackLiveNow":
                                intStat = intStat + objCallCenter.CallbacksLiveNow;
                                break;
                            case "queueCallbackClosedBySupervisor":
                                intStat = intStat + objCallCenter.CallbackClosedBySupervisor;
                                break;
                            case "queueEmailAnswered":
                                intStat = intStat + objCallCenter.EmailsAnswered + objCallCenter.EmailClosedBySupervisor;
                                break;
                            case "queueEmailLiveNow":
                                intStat = intStat + objCallCenter.EmailsLiveNow;
                                break;
                            case "queueEmailQueued":
                                intStat = intStat + objCallCenter.EmailsQueued;
                                break;
                            case "queueEmailRouting":
                                intStat = intStat + objCallCenter.EmailRouting;
                                break;
                            case "queueEmailReceived":
                                intStat = intStat + objCallCenter.EmailsReceived;
                                break;
                            case "queueEmailUnAnswered":
                                intStat = intStat + objCallCenter.EmailUnanswered;
                                break;
                            case "queueEmailClosedBySupervisor":
                                intStat = intStat + objCallCenter.EmailClosedBySupervisor;
                                break;
                            case "queueTweetAnswered":
                                     intStat = intStat + objCallCenter.TweetsAnswered + objCallCenter.TweetClosedBySupervisor;
                                break;
                            case "queueTweetLiveNow":
                                intStat = intStat + objCallCenter.TweetsLiveNow;
                                break;
                            case "queueTweetQueued":
                                intStat = intStat + objCallCenter.TweetsQueued;
                                break;
                            case "queueTweetRouting":
                                intStat = intStat + objCallCenter.TwitterRouting;
                                break;
                            case "queueTweetReceived":
                                intStat = intStat + objCallCenter.TweetsReceived;
                                break;
                            case "queueTweetUnAnswered":
                                intStat = intStat + objCallCenter.TwitterUnanswered;
                                break;
                            case "queueTweetClosedBySupervisor":
                                intStat = intStat + objCallCenter.TweetClosedBySupervisor;
                                break;
                            case "queueSMSAnswered":
                                intStat = intStat + objCallCenter.SMSAnswered + objCallCenter.SMSClosedBySupervisor;
                                break;
                            case "queueSMSUnAnswered":
                                intStat = intStat + objCallCenter.SMSUnAnswered;
                                break;
                            case "queueSMSLiveNow":
                                intStat = intStat + objCallCenter.SMSLiveNow;
                                break;
                            case "queueSMSQueued":
                                intStat = intStat + objCallCenter.SMSQueued;
                                break;
                            case "queueSMSRouting":
                                intStat = intStat + objCallCenter.SMSRouting;
                                break;
                            case "queueSMSReceived":
                                intStat = intStat + objCallCenter.SMSReceived;
                                break;
                            case "queueSMSClosedBySupervisor":
                                intStat = intStat + objCallCenter.SMSClosedBySupervisor;
                                break;
                            case "queueTotalConversationsQueued":
                                intStat = intStat + objCallCenter.TotalConversationsQueued;
                                break;

                            case "InboundAverageCallDuration":
                                // Per-queue averages are added here, and countfortime counts the
                                // queues with a non-zero average. For example, averages of 90000,
                                // 30000 and 0 give 120000 / 2 = 60000 ms, which is shown as
                                // "00:01:00".
                                dblStat = dblStat + objCallCenter.InboundAverageCallDuration;
                                if (objCallCenter.InboundAverageCallDuration > 0)
                                {
                                    countfortime++;
                                }
                                CalculateTimeSecond = true;
                                break;
                            case "InboundCallDuration":
                                dblStat = dblStat + objCallCenter.InboundTotalCallDuration;
                                break;
                            case "queueCurrentAnswerSpeed":
                                dblStat = dblStat + objCallCenter.AverageSpeedofAnswer;
                                break;
                            case "queueAverageWaitTime":
                                // The average wait is worked out from totals, not by averaging the
                                // per-queue averages. For example, queues with 300 s over 10 calls
                                // and 100 s over 0 calls give 400 / 10 = 40 s, shown as
                                // "00:00:40".
                                totalSeconds = totalSeconds + objCallCenter.TotalSecondsForAverageTime;
                                totalCalls = totalCalls + objCallCenter.TotalCallsForAverageTime;
                                CalculatetotalSecondTotalCalls = true;
                                break;
                            case "queueLongestWaitTime":
                                // For longest waits the largest value across queues is kept, in
                                // milliseconds. The other longest-wait statistics below follow the
                                // same rule.
                                if (dblStat < objCallCenter.InboundLongestWaitTime.TotalMilliseconds)
                                {
                                    dblStat = objCallCenter.InboundLongestWaitTime.TotalMilliseconds;
                                }
                                break;
                            case "queueCurrentHandleTime":
                                dblStat = dblStat + objCallCenter.AverageHandleTime;
                                break;
                            case "OutboundCallDuration":
                                dblStat = dblStat + objCallCenter.OutboundTotalCallDuration;
                                break;
                            case "OutboundInternalCallDuration":
                                dblStat = dblStat + objCallCenter.OutboundInternalCallDuration;
                                break;
                            case "OutboundExternalCallDuration":
                                dblStat = dblStat + objCallCenter.OutboundExternalCallDuration;
                                break;
                            case "TotalCallDuration":
                                dblStat = dblStat + objCallCenter.InboundandOutboundTotalCallDuration;
                                break;
                            case "AverageCallDuration":
                                dblStat = dblStat + objCallCenter.InboundandOutboundAverageCallDuration;
                                if (objCallCenter.InboundandOutboundAverageCallDuration > 0)
                                {
                                    countfortime++;
                                }
                                CalculateTimeSecond = true;
                                break;
                            case "queueAverageAbandonedTime":
                                dblStat = dblStat + objCallCenter.AverageAbandonedTime;
                                if (objCallCenter.AverageAbandonedTime > 0)
                                {
                                    countfortime++;
                                }
                                CalculateTimeSecond = true;
                                break;
                            case "OutboundAverageCallDuration":
                                dblStat = dblStat + objCallCenter.OutboundAverageCallDuration;
                                if (objCallCenter.OutboundAverageCallDuration > 0)
                                {
                                    countfortime++;
                                }
                                CalculateTimeSecond = true;
                                break;
                            // The ratio reuses the total counters: joined agents go into
                            // totalSeconds and all agents into totalCalls, and they are added
                            // across queues.
                            case "queueStaffedRatio":
                                totalSeconds = totalSeconds + objCallCenter.NumberOfAgentsJoined;
                                totalCalls = totalCalls + objCallCenter.NumberOfAgents;
                                break;
                            case "queueSMSAverageAnswer":
                                // Answer durations in seconds and the matching answered counts are
                                // added separately, then divided after the loop. For example, 120
                                // s over 4 answered gives 30 s. intStat is only a divisor here and
                                // is never shown.
                                dblStat = dblStat + objCallCenter.SMSTotalAnswerDurationInSeconds;
                                intStat += objCallCenter.SMSAnswered;
                                Calculatedurationforfourstats = true;
                                break;
                            case "queueTweetAverageAnswer":
                                dblStat = dblStat + objCallCenter.TweetsTotalAnswerDurationInSeconds;
                                intStat += objCallCenter.TweetsAnswered;
                                Calculatedurationforfourstats = true;
                                break;
                            case "queueEmailAverageAnswer":
                                dblStat = dblStat + objCallCenter.EmailTotalAnswerDurationInSeconds;
                                intStat += objCallCenter.EmailsAnswered;
                                Calculatedurationforfourstats = true;
                                break;
                            case "queueWebChatAverageAnswer":
                                dblStat = dblStat + objCallCenter.WebChatsTotalAnswerDurationInSeconds;
                                intStat += objCallCenter.WebChatsAnswered;
                                Calculatedurationforfourstats = true;
                                break;

                            case "queueWebChatAverageMissed":
                                dblStat = dblStat + objCallCenter.WebChatsTotalAbandonedDurationInSeconds;
                                intStat += objCallCenter.WebChatsMissed;
                                Calculatedurationforfourstats = true;
                                break;
                            case "queueCallbackAverageAnswer":
                                dblStat = dblStat + objCallCenter.CallbackTotalAnswerDurationInSeconds;
                                intStat += objCallCenter.CallbacksAnswered;
                                Calculatedurationforfourstats = true;
                                break;
                            case "queueWebChatLongestWait":
                                if (dblStat < objCallCenter.WebChatLongestWaitTime.TotalMilliseconds)
                                {
                                    dblStat = objCallCenter.WebChatLongestWaitTime.TotalMilliseconds;
                                }
                                break;
                            case "queueCallbackLongestWait":

                                if (dblStat < objCallCenter.CallbackLongestWaitTime.TotalMilliseconds)
                                {
                                    dblStat = objCallCenter.CallbackLongestWaitTime.TotalMilliseconds;
                                }
                                break;
                            case "queueEmailLongestWait":
                                if (dblStat < objCallCenter.EmailLongestWaitTime.TotalMilliseconds)
                                {
                                    dblStat = objCallCenter.EmailLongestWaitTime.TotalMilliseconds;
                                }
                                break;
                            case "queueTweetLongestWait":
                                if (dblStat < objCallCenter.TwitterLongestWaitTime.TotalMilliseconds)
                                {
                                    dblStat = objCallCenter.TwitterLongestWaitTime.TotalMilliseconds;
                                }
                                break;
                            case "queueSMSLongestWait":
                                if (dblStat < objCallCenter.SMSLongestWaitTime.TotalMilliseconds)
                                {
                                    dblStat = objCallCenter.SMSLongestWaitTime.TotalMilliseconds;
                                }
                                break;
                            // GetPercentageValue gets the whole checked list, so one call gives
                            // the result. The loop stops after the first known queue, as the
                            // PERCENTAGE check below shows.
                            case "queueServiceLevel1":
                                dblStat = GetPercentageValue("queueServiceLevel1", objTile.CheckedQueueList);
                                break;
                            case "queueServiceLevel2":
                                dblStat = GetPercentageValue("queueServiceLevel2", objTile.CheckedQueueList);
                                break;
                            case "queueServiceLevel3":
                                dblStat = GetPercentageValue("queueServiceLevel3", objTile.CheckedQueueList);
                                break;
                            case "queueServiceLevel4":
                                dblStat = GetPercentageValue("queueServiceLevel4", objTile.CheckedQueueList);
                                break;
                            case "queueServiceLevel5":
                                dblStat = GetPercentageValue("queueServiceLevel5", objTile.CheckedQueueList);
                                break;
                            case "queueAvgServiceLevel1":
                                dblStat = GetPercentageValue("queueAvgServiceLevel1", objTile.CheckedQueueList);
                                break;
                            case "queueAvgServiceLevel2":
                                dblStat = GetPercentageValue("queueAvgServiceLevel2", objTile.CheckedQueueList);
                                break;
                            case "queueAvgServiceLevel3":
                                dblStat = GetPercentageValue("queueAvgServiceLevel3", objTile.CheckedQueueList);
                                break;
                            case "queueAvgServiceLevel4":
                                dblStat = GetPercentageValue("queueAvgServiceLevel4", objTile.CheckedQueueList);
                                break;
                            case "queueAvgServiceLevel5":
                                dblStat = GetPercentageValue("queueAvgServiceLevel5", objTile.CheckedQueueList);
                                break;
                            case "queueInboundCallsPercentage":
                                dblStat = GetPercentageValue("queueInboundCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "queueOutboundCallsPercentage":
                                dblStat = GetPercentageValue("queueOutboundCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "queueTotalMissedCallsPercentage":
                                dblStat = GetPercentageValue("queueTotalMissedCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "AnsweredCallsPercentage":
                                dblStat = GetPercentageValue("AnsweredCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "BouncedCallsPercentage":
                                dblStat = GetPercentageValue("BouncedCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "queueSupervisorTransferredPercentage":
                                dblStat = GetPercentageValue("queueSupervisorTransferredPercentage", objTile.CheckedQueueList);
                                break;
                            case "queueEscapedCallsPercentage":
                                dblStat = GetPercentageValue("queueEscapedCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "queueOverflowedCallsPercentage":
                                dblStat = GetPercentageValue("queueOverflowedCallsPercentage", objTile.CheckedQueueList);
                                break;
                            case "queueAbandonedCallsPercentage":
                                dblStat = GetPercentageValue("queueAbandonedCallsPercentage", objTile.CheckedQueueList);
                                break;

                        }
                        // A percentage is worked out once from the full list, so the remaining
                        // queues are skipped.
                        if (Stattype == StatsColumn.DataType.PERCENTAGE)
                        {
                            break;
                        }
                    }
                }

                // Each TIME statistic becomes a TimeSpan, which is formatted by StringFormatter
                // and then passed on for threshold matching.
                if (Stattype == StatsColumn.DataType.TIME)
                {
                    TimeSpan TimeToSend = new TimeSpan(0, 0, 0);
                    // A zero call count leaves the average at zero and does not divide, so no
                    // calls gives "00:00:00".
                    if (CalculatetotalSecondTotalCalls)
                    {
                        double dblavgtimetime = 0;
                        if (totalCalls > 0)
                        {
                            dblavgtimetime = (double)totalSeconds / totalCalls;
                        }
                        TimeToSend = TimeSpan.FromSeconds(dblavgtimetime);
                    }
                    else if (CalculateTimeSecond)
                    {
                        // Values added together here are read as milliseconds, and the divisor is
                        // countfortime.
                        double dblavgtimetime = 0;
                        if (countfortime > 0)
                        {
                            dblavgtimetime = (dblStat / countfortime);
                        }
                        TimeToSend = TimeSpan.FromMilliseconds(dblavgtimetime);
                    }
                    else if (Calculatedurationforfourstats)
                    {
                        // These averages are in seconds, divided by the answered count, with zero
                        // when nothing was answered.
                        double dblavgtimetime = 0;
                        if (intStat > 0)
                        {
                            dblavgtimetime = (dblStat / intStat);
                        }
                        TimeToSend = TimeSpan.FromSeconds(dblavgtimetime);
                    }
                    else
                    {
                        // The remaining TIME statistics, plain duration sums, answer speed, handle
                        // time and longest waits, are all read as a total in milliseconds, not
                        // averaged.
                        TimeToSend = TimeSpan.FromMilliseconds(dblStat);
                    }
                    // Times under a day become "hh:mm:ss", and longer ones become "d\d hh:mm:ss",
                    // for example "1d 02:03:04". SetTileThresholds reads that second form as not
                    // comparable.
                    SetTileThresholds(TimeToSend.ToString(StringFormatter(TimeToSend)), Stattype);
                }
                else if (Stattype == StatsColumn.DataType.PERCENTAGE)
                {
                    // The percentage is turned to text with the current culture's default format.
                    // The integer parse in SetTileThresholds reads it back with double.Parse.
                    SetTileThresholds(dblStat.ToString(), Stattype);
                }
                else if (Stattype == StatsColumn.DataType.OTHERS)
                {
                    string strvalue = string.Empty;
                    // Builds "joined/total" from the shared counters. For example, 3 joined out of
                    // 5 agents gives "3/5".
                    strvalue = (new StringBuilder(totalSeconds.ToString()).Append("/").Append(totalCalls.ToString())).ToString();
                    SetTileThresholds(strvalue, Stattype);
                }
                else
                {
                    // Integer statistics, and any statistic not named in the type switch, show the
                    // summed count.
                    SetTileThresholds(intStat.ToString(), Stattype);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "CallCentreValueStats", ex);

            }
        }
        /// <summary>
        /// To format the output value of time
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        private string StringFormatter(TimeSpan Time)
        {
            try
            {
                // A trial format with the day count first, such as "0d 00:05:00" for five minutes,
                // lets the day part be read as the text before 'd'.
                string str = Time.ToString(@"d\d\ hh\:mm\:ss");
                string Days = str.Split('d').First();
                // A day count of zero gives the short format, so a time under a day looks like
                // "00:05:00". A non-zero count keeps the day prefix.
                if (Days.Equals("0"))
                {
                    return @"hh\:mm\:ss";
                }
                else
                {
                    return @"d\d\ hh\:mm\:ss";
                }
            }
            catch (Exception ex) {
                WallBoardApp.LogException("UCTileComponent", "StringFormatter", ex);
                // On any error the short format is returned, so the caller still gets a usable
                // format string.
                return @"hh\:mm\:ss";
            }
        }
        /// <summary>
        /// Clearing UCTiletemplate
        /// </summary>
        public void ClearTile()
        {
            try
            {
                // The icon panel and both tables are disposed before the image resources. Each
                // check only guards against a null field.
                if (Pic_Panel != null)
                {
                    Pic_Panel.Dispose();
                }
                if (Main_tableLayoutPanel != null)
                {
                    Main_tableLayoutPanel.Dispose();
                }
                if (tableLayoutPanel2 != null)
                {
                    tableLayoutPanel2.Dispose();
                }

                // Every shared image resource is disposed in turn within one try block, so an
                // exception from any of them stops the rest and is only logged.
                Resources.Abandoned_Calls.Dispose();
                Resources.Abandoned_Calls_Percentage.Dispose();
                Resources.Agents_Available.Dispose();
                Resources.Answered_Calls.Dispose();
                Resources.Answered_Calls_Percentage.Dispose();
                Resources.Average_Abandoned_Time.Dispose();
                Resources.AverageWaitTime.Dispose();
                Resources.Live_calls.Dispose();
                Resources.Bounced_Calls_Percentage.Dispose();
                Resources.BouncedCalls.Dispose();
                Resources.CallCenterstatus.Dispose();
                Resources.CallsinQueue.Dispose();
                Resources.CallsOverFlowed.Dispose();
                Resources.Cumilative__ServiceLevel_1.Dispose();
                Resources.Cumilative__ServiceLevel_2.Dispose();
                Resources.Cumilative_ServiceLevel_3.Dispose();
                Resources.Cumilative_ServiceLevel_4.Dispose();
                Resources.Cumilative_ServiceLevel_5.Dispose();
                Resources.CurrentHandleTime.Dispose();
                Resources.CurrentSpeedofAnswer.Dispose();
                Resources.Escaped_Calls_Percentage.Dispose();
                Resources.EscapedCalls.Dispose();
                Resources.Inbound_and_Outbound_Average_Call_Duration.Dispose();
                Resources.Inbound_and_Outbound_Total_Call_Duration.Dispose();
                Resources.Inbound_Average_Call_Duration.Dispose();
                Resources.Inbound_Calls_Duration.Dispose();
                Resources.Inbound_Calls_Percentage.Dispose();
                Resources.Inboundand_OutboundTotalCalls.Dispose();
                Resources.InboundCalls.Dispose();
                Resources.LongestWaitTime.Dispose();
                Resources.Missed_Calls_Percentage.Dispose();
                Resources.MissedCalls.Dispose();
                Resources.Outbound_Average_Call_Duration.Dispose();
                Resources.Outbound_Calls_Duration.Dispose();
                Resources.Outbound_Calls_Percentage.Dispose();
                Resources.OutboundCalls.Dispose();
                Resources.OverFlowed_Calls_Percentage.Dispose();
                Resources.OverflowedCallsQueuesize.Dispose();
                Resources.OverflowedCallsWaitTime.Dispose();
                Resources.Percentage__ServiceLevel_1.Dispose();
                Resources.Percentage_ServiceLevel_2.Dispose();
                Resources.Percentage_ServiceLevel_3.Dispose();
                Resources.Percentage_ServiceLevel_4.Dispose();
                Resources.Percentage_ServiceLevel_5.Dispose();
                Resources.ServiceLevel_1.Dispose();
                Resources.ServiceLevel_2.Dispose();
                Resources.ServiceLevel_3.Dispose();
                Resources.ServiceLevel_4.Dispose();
                Resources.ServiceLevel_5.Dispose();
                Resources.StaffedRatio.Dispose();
                Resources.StrandedCalls.Dispose();
                Resources.Supervisor_Transferred_Percentage.Dispose();
                Resources.SupervisorTransferred.Dispose();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCTileComponent", "ClearTile", ex);
            }
        }
        #endregion
        #endregion
    }
}
