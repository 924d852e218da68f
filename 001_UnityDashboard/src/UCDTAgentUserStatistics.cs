/*
 * Edits a UserStats object in place for an agent statistics display. Statistic columns move
 * between an available list and an included list, and the included column last selected is bound
 * to a header text box and to a grid of start, end and colour thresholds. Both lists and the
 * agents-based-on combo are bound straight to the model's own lists, so every move edits the model
 * and is followed by BindSummaryStats to rebind them. Selecting an included item sets
 * currentSelectedUserStatsColumn and calls BindSummaryStatsColumnProperties, which rebinds the
 * grid and builds the colour combo laid over its third column. Grid edits are checked in
 * Grd_columnProperties_CellValueChanged, and RevertValues puts the model back from a copy taken in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dashboard;
using Dashboard.Properties;


namespace UnityDashboard
{
    public partial class UCDTAgentUserStatistics : DisplayTemplateBase
    {
        /// <summary>
        /// The model this control edits. Every handler writes into it as soon as a control changes,
        /// not on a later save, so a caller reads the user's choices from this object and undoes
        /// them with RevertValues.
        /// </summary>
        public UserStats DisplayUserStats;
        /// <summary>
        /// Copy of the model taken before any control is bound. RevertValues reads it back field by
        /// field; nothing else in this class writes to it.
        /// </summary>
        private readonly UserStats OldDisplayUserStats;
        /// <summary>
        /// Row whose colour cell was last opened for editing. UCDTAgentUserStatistics_SizeChanged
        /// uses it to move the colour combo back over that cell after a resize. It is -1 until the
        /// first colour edit and is only ever set, in Grd_columnProperties_CellBeginEdit, never
        /// reset.
        /// </summary>
        int GridRowIndex = -1;
        /// <summary>
        /// AgentDisplayOption is read into this before cmbx_show is rebound, because once its
        /// SelectedIndexChanged handler is attached, binding the combo runs CheckShowNone, which
        /// overwrites AgentDisplayOption with whatever index the binding selected. BindSummaryStats
        /// then restores the combo from this saved index.
        /// </summary>
        int tempSelectedIndex = -1;
        /// <summary>
        /// Grid row the Delete Row menu acts on. A right-click in Grd_columnProperties_CellMouseUp
        /// sets it, and contextMenuStrip1_Click reads it when the menu is clicked.
        /// </summary>
        int rowIndex = 0;
        /// <summary>
        /// Index of the last available item, taken just before a move to the included list.
        /// PersistFocusOnAvailableList compares it with indexAvailable to tell whether the item
        /// moved was at the end of the list.
        /// </summary>
        int lastIndexOfListAvailable = 0;
        /// <summary>
        /// First selected index of the available list at the last move; PersistFocusOnAvailableList
        /// selects whatever item now sits there. A move that finds nothing selected leaves the old
        /// value in place.
        /// </summary>
        int indexAvailable = 0;
        /// <summary>
        /// Index of the last included item, taken just before a move back to the available list, so
        /// PersistFocusOnIncludedList can tell whether the item removed was the last one.
        /// </summary>
        int lastIndexOfListIncluded = 0;
        /// <summary>
        /// First selected index of the included list at the last move; PersistFocusOnIncludedList
        /// reselects that position, or the one before it.
        /// </summary>
        int indexIncluded = 0;
        /// <summary>
        /// Set while one list's selection handler clears the other list, whose handler then
        /// leaves the lists alone.
        /// </summary>
        bool clearingList;

        /// <summary>
        /// this property is used to store the include list .
        /// </summary>
        public CustomListBox IncludedColumnListbox
        {
            // Returns the list box the class works with. Setting it replaces only this field; the
            // control placed in the layout by InitializeComponent, and the handlers the
            // constructor attached to it, stay on the old list box.
            get { return lst_included; }
            set { lst_included = value; }
        }

        /// <summary>
        /// Gray hint that Grd_columnProperties_CellPainting draws in empty Start and End cells of
        /// the first grid row. BindSummaryStatsColumnProperties sets it to "HH:MM:SS" for a TIME
        /// column and to empty text for every other column.
        /// </summary>
        public string PlaceHolder=string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userStats"></param>
        public UCDTAgentUserStatistics(UserStats userStats)
        {
            // The outer try covers the whole setup, so a failure in any step is logged and the
            // control keeps only the steps done before it, for example without its event handlers.
            try
            {
                this.DisplayUserStats = userStats;
                // The snapshot has to come before the binding steps below, because they already
                // write into DisplayUserStats: BindSummaryStats sets each included column's
                // keyValue, and CheckShowNone writes AgentDisplayOption and can write
                // NumberOfAgents.
                this.OldDisplayUserStats = userStats.Copy();

                // Every later step reads the designer's controls, so they must be created first.
                InitializeComponent();
                // Included columns are taken out of the available list before either list is
                // bound, so an included column does not also appear as available.
                AddItemstoAvailableList();
                // Runs before the SelectedIndexChanged handlers are attached further down, so the
                // selections that binding makes here reach neither
                // lst_included_SelectedIndexChanged nor cmbx_show_SelectedIndexChanged nor
                // cmbx_agentsBased_SelectedIndexChanged.
                BindSummaryStats();
                // When the model holds no current column yet, this only sets the read-only state,
                // the order buttons and the panel's visibility from whether any column is
                // included. The header and grid are bound later, when item 0 is selected after the
                // handlers are attached.
                BindSummaryStatsColumnProperties();

                //assigning owner draw event for available and included list box
                lst_available.DrawMode = DrawMode.OwnerDrawVariable;
                lst_included.DrawMode = DrawMode.OwnerDrawVariable;
                lst_included.DrawMode = DrawMode.OwnerDrawVariable;
                cmbx_agentsBased.DrawMode = DrawMode.OwnerDrawVariable;
                cmbx_show.DrawMode= DrawMode.OwnerDrawVariable;               
                //disabling the user agent statistics row properties
                Chk_defaultbgcolor.Checked = true;
                // Checked is set before CheckStateChanged is subscribed, so no model value is
                // written here. The three boxes start hidden; BindSummaryStatsColumnProperties
                // shows them only for the agent state columns.
                Chk_defaultbgcolor.Visible = false;
                chk_ExcludeSignedIn.Visible=false;
                chk_ExcludeSignedOut.Visible = false;
                // A LightGray panel behind the grid, which sits inside it with a one-pixel
                // padding, shows as a border. The state columns switch it to the control colour
                // when the grid is hidden.
                GridBoarder.BackColor = Color.LightGray;

                //changing the localization of the controls
                try
                {
                    // This inner try keeps a failure in the language lookups or in FontChange from
                    // stopping the event subscriptions below; any text not yet replaced keeps the
                    // designer's English value.
                    grpbx_agentUserStatics.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AgentStatistics");                    
                    lbl_avail.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AvailableStatistics"); 

                    lbl_included.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.IncludedStatistics");
                    lbl_columnproperties.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.StatisticProperties");
                    lbl_header.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.HeaderText");

                    lbl_thresholds.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Thresholds");

                    lbl_show.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Wallboard.Display.Show");
                    lbl_agentbasedOn.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AgentsBasedOn");
                    Chk_defaultbgcolor.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ShowDefaultBackgroundColour");
                    // The text keys cross the field names: chk_ExcludeSignedIn gets the signed-out
                    // label and chk_ExcludeSignedOut the signed-in one, which matches the model
                    // flags their CheckStateChanged handlers write.
                    chk_ExcludeSignedIn.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ExcludeSignedOutAgents");
                    chk_ExcludeSignedOut.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ExcludeSignedInAgents");
                    // Fonts are set after the texts, so both follow the selected language
                    // together.
                    FontChange();
                }
                catch (Exception Ex)
                {
                    WallBoardApp.LogException("UCDTAgentUserStatistics", "UCDTAgentUserStatistics", Ex);
                }

                //event subscription
                this.lst_available.SelectedIndexChanged += new EventHandler(this.lst_available_SelectedIndexChanged);
                this.lst_included.SelectedIndexChanged += new EventHandler(this.lst_included_SelectedIndexChanged);
                this.lst_available.DoubleClick += new EventHandler(this.lst_available_DoubleClick);
                this.lst_included.DoubleClick += new EventHandler(this.lst_included_DoubleClick);
                this.cmbx_show.SelectedIndexChanged += new EventHandler(this.cmbx_show_SelectedIndexChanged);
                this.numericUpdown_show.ValueChanged += new EventHandler(this.numericUpdown_show_ValueChanged);
                // Every Start or End value the user commits goes through the validation in
                // Grd_columnProperties_CellValueChanged.
                this.Grd_columnProperties.CellValueChanged += new DataGridViewCellEventHandler(this.Grd_columnProperties_CellValueChanged);
                this.cmbx_agentsBased.SelectedIndexChanged += cmbx_agentsBased_SelectedIndexChanged;
                this.Grd_columnProperties.CellMouseUp += Grd_columnProperties_CellMouseUp;
                this.contextMenuStrip1.Click +=contextMenuStrip1_Click;
                this.Chk_defaultbgcolor.CheckStateChanged += Chk_defaultbgcolor_CheckStateChanged;
                this.chk_ExcludeSignedIn.CheckStateChanged += chk_ExcludeSignedIn_CheckStateChanged;
                this.chk_ExcludeSignedOut.CheckStateChanged += chk_ExcludeSignedOut_CheckStateChanged;
                //to restrict default remove/add active
                if (lst_included.Items.Count > 0)
                {
                    // Selecting item 0 now that lst_included_SelectedIndexChanged is attached
                    // makes that handler set currentSelectedUserStatsColumn and bind the header
                    // box and thresholds for the first included column. ClearSelected first
                    // ensures the selection really changes even when item 0 was already selected.
                    lst_included.ClearSelected();
                    lst_included.SelectedIndex = 0;
                }
                lst_available.KeyDown += lst_available_KeyDown;
                lst_included.KeyDown += lst_included_KeyDown;

                // CellPainting draws the placeholder hint, CellBeginEdit and CellEndEdit drive the
                // overlaid colour combo, and CellFormatting colours the third column by its value.
                Grd_columnProperties.CellPainting += new DataGridViewCellPaintingEventHandler(Grd_columnProperties_CellPainting);
                Grd_columnProperties.CellBeginEdit += new DataGridViewCellCancelEventHandler(Grd_columnProperties_CellBeginEdit);
                Grd_columnProperties.CellEndEdit += new DataGridViewCellEventHandler(Grd_columnProperties_CellEndEdit);
               
                Grd_columnProperties.CellFormatting += new DataGridViewCellFormattingEventHandler(Grd_columnProperties_CellFormatting);

                // Keeps the overlaid colour combo lined up with its cell when the control is
                // resized.
                this.SizeChanged += new EventHandler(UCDTAgentUserStatistics_SizeChanged);
                // Leave removes empty threshold rows, RowLeave clears the colour of a row left
                // without bounds, and EditingControlShowing gives each edit box the Delete Row
                // menu.
                Grd_columnProperties.Leave += new EventHandler(Grd_columnProperties_Leave);
                Grd_columnProperties.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Grd_columnProperties_EditingControlShowing);
                Grd_columnProperties.RowLeave += new DataGridViewCellEventHandler(Grd_columnProperties_RowLeave);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "UCDTAgentUserStatistics", ex);
            }
        }

        /// <summary>
        /// Stores the box in the current column's IsEnablebgcolor. With no column selected the null
        /// reference is caught and logged. It also runs when lst_included_SelectedIndexChanged
        /// loads the box from a newly selected column, writing the same value back.
        /// </summary>
        private void Chk_defaultbgcolor_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUserStats.currentSelectedUserStatsColumn.IsEnablebgcolor = Chk_defaultbgcolor.Checked;

            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Chk_defaultbgcolor_CheckStateChanged", Ex);
            }

        }

        private void chk_ExcludeSignedIn_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes IsExcludeSignedOutAgents, the flag this box's signed-out label names, and
                // disables the other box while this one is checked, so the user cannot switch on
                // both exclusions from these boxes. The loads in lst_included_SelectedIndexChanged
                // raise this as well.
                DisplayUserStats.IsExcludeSignedOutAgents = chk_ExcludeSignedIn.Checked;
                if (chk_ExcludeSignedIn.Checked == true)
                {
                    chk_ExcludeSignedOut.Enabled = false;
                }
                else
                {
                    chk_ExcludeSignedOut.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "chk_ExcludeSignedIn_CheckStateChanged", Ex);
            }
        }

        private void chk_ExcludeSignedOut_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors chk_ExcludeSignedIn_CheckStateChanged: writes IsExcludeSignedInAgents
                // and disables chk_ExcludeSignedIn while this box is checked.
                DisplayUserStats.IsExcludeSignedInAgents = chk_ExcludeSignedOut.Checked;
                if (chk_ExcludeSignedOut.Checked == true)
                {
                    chk_ExcludeSignedIn.Enabled = false;
                }
                else
                {
                    chk_ExcludeSignedIn.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "chk_ExcludeSignedOut_CheckStateChanged", Ex);
            }
        }



        private void Grd_columnProperties_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells have negative indexes and always paint normally.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Only an empty Start or End cell of the first row gets the hint. For a TIME
                // column whose first row has no start yet, the Start cell shows "HH:MM:SS" in
                // gray; every other cell, and any filled cell, is left to the grid.
                if ((e.Value == null || e.Value == DBNull.Value) && (e.RowIndex == 0 && e.ColumnIndex < 2))
                {
                    // Every part except the foreground text is painted, so the cell keeps its
                    // background, border, focus and selection while the hint takes the text's
                    // place. Setting Handled stops the grid from painting the cell again over the
                    // hint.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                    TextRenderer.DrawText((IDeviceContext)e.Graphics, this.PlaceHolder, e.CellStyle.Font, e.CellBounds, SystemColors.GrayText, TextFormatFlags.Default);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellPainting", ex);
            }
          
        }
        void Grd_columnProperties_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // When the user leaves a row holding neither Start nor End, its colour is cleared
                // too. The row is then all null, so DeleteEmptyRowsGrid can remove it later.
                // Example: a row holding only a colour loses that colour on row leave.
                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value == null && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value == null)
                {
                    Grd_columnProperties.Rows[e.RowIndex].Cells["Cmbx_color"].Value = null;
                }
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_RowLeave", Ex);
            }
        }
        void Grd_columnProperties_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Each editing control the grid shows gets the Delete Row strip, so a right-click
            // inside an open edit offers the same delete as a right-click on the row.
            try
            { e.Control.ContextMenuStrip = contextMenuStrip1; }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_EditingControlShowing", Ex);
            }
        }
        void Grd_columnProperties_Leave(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Removes empty threshold rows when focus leaves the grid.
                    DeleteEmptyRowsGrid(Grd_columnProperties);
                }
                catch (Exception Ex)
                {
                    WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_Leave", Ex);
                }

            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_Leave", Ex);
            }
        }
        private void DeleteEmptyRowsGrid(DataGridView view)
        {
            try
            {
                // Walks every row except the last, which is the grid's new-row placeholder. Each
                // row whose Start, End and Colour are all null goes to RemoveThresholdRow. The
                // view argument is only read; the removal always targets Grd_columnProperties. A
                // row that throws is logged, and the loop moves on to the next index.
                for (int i = 0; i < view.Rows.Count - 1; i++)
                {
                    try
                    {
                        if (view.Rows[i].Cells["txt_start_grd"].Value == null && view.Rows[i].Cells["txt_end_value"].Value == null && view.Rows[i].Cells["Cmbx_color"].Value == null)
                        {
                            RemoveThresholdRow(Grd_columnProperties, i);
                        }

                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCDTAgentUserStatistics", "DeleteEmptyRowsGrid_for_loop", ex);
                    }

                }
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "DeleteEmptyRowsGrid", Ex);
            }
        }

        public void deleteUnwantedColumn(int row)
        {
            try
            {
                // Public entry point to remove one threshold row by index. An index greater than
                // the row count is logged and ignored; any other index goes to RemoveThresholdRow.
                if ((row > Grd_columnProperties.Rows.Count))
                {
                    WallBoardApp.LogException("UCDTAgentUserStatistics", "DeleteEmptyRowsGrid_forLoop", new Exception("Error while Trying to delete, for delete row: " + row + " Total count:" + Grd_columnProperties.Rows.Count));
                    return;
                }
                RemoveThresholdRow(Grd_columnProperties, row);
            }
            catch (Exception Ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "deleteUnwantedColumn", Ex);
            }
           
        }
        void UCDTAgentUserStatistics_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Moves the colour combo back over the cell last opened for a colour edit. Nothing
                // moves while GridRowIndex is still -1. After any colour edit, the combo is made
                // visible again on every resize.
                if (this.GridRowIndex != -1)
                {
                    // GetCellDisplayRectangle with cutOverflow true gives the visible part of the
                    // cell in grid coordinates. That is the frame the combo needs, because it was
                    // added as a child control of the grid.
                    Rectangle r1 = this.Grd_columnProperties.GetCellDisplayRectangle(2, this.GridRowIndex, true);
                    cmbx_color.Location = r1.Location;
                    cmbx_color.Visible = true;
                    cmbx_color.Width = this.Grd_columnProperties.Columns[2].Width;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "UCDTAgentUserStatistics_SizeChanged", ex);
            }                 
        }

        void Grd_columnProperties_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //formating the color combobox
                if ((e.ColumnIndex == 2) && (e.RowIndex != this.Grd_columnProperties.NewRowIndex) && Grd_columnProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    // The stored colour, as written by CellEndEdit, is the colour name picked in
                    // cmbx_color in the current language. GetLanguageTagKey turns it back into its
                    // tag, BindingColors turns the tag into the cell's back colour, and the cell
                    // shows the tag's text in the current language. The new-row placeholder and
                    // empty cells keep the default style.
                    var cellValue = WallBoardApp.Instance.GetLanguageTagKey(Grd_columnProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    e.CellStyle.BackColor = BindingColors(cellValue);
                    e.Value = WallBoardApp.Instance.GetLanguageTagValue(cellValue);

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellFormatting", ex);
            }
        }

        void Grd_columnProperties_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //this method is used to store selected combobox value to gridview
                if (e.ColumnIndex == 2)
                {
                    // The colour cell does not edit itself. The value chosen in the overlaid
                    // colour list is copied in when editing of column 2 ends, and with nothing
                    // chosen the cell keeps its value.
                    if (cmbx_color.SelectedItem != null) Grd_columnProperties.CurrentCell.Value = cmbx_color.SelectedItem;
                    // Whatever column ended its edit, the combo finishes hidden by the line after
                    // this block.
                    cmbx_color.Visible = true;
                }
                cmbx_color.Visible = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellEndEdit", ex);
            }
        }

        void Grd_columnProperties_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Column 2 is the colour column. Its cell is not typed into; the combo is placed
                // over it and holds the choice until CellEndEdit copies it in.
                if (e.ColumnIndex == 2)
                {

                    //Used to store the current row index to use in UCDTAgentUserStatistics_SizeChanged method for setting the location size of color combobox
                    this.GridRowIndex = e.RowIndex;
                    Rectangle r1 = this.Grd_columnProperties.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    cmbx_color.Location = r1.Location;
                    cmbx_color.Visible = true;
                    cmbx_color.Width = this.Grd_columnProperties.Columns[2].Width;
                    object currentColour = this.Grd_columnProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // The combo's selection is set to where the cell's text sits in the list. It
                    // is -1 when the cell is empty or holds a name that is not one of the ten, for
                    // instance one stored in another language. With nothing chosen, CellEndEdit
                    // keeps the cell's old value.
                    cmbx_color.SelectedIndex = currentColour == null ? -1 : cmbx_color.Items.IndexOf(currentColour);
                }
                else
                {
                    // Editing any other column hides the combo, so it never covers a Start or End
                    // cell.
                    this.cmbx_color.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellBeginEdit", ex);
            }
        }

        private void cmbx_color_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Index -1 is the combo's empty edit area and draws nothing.
                if (e.Index != -1)
                {
                    e.DrawBackground();
                    ComboBox cmb = (ComboBox)sender;
                    string text = string.Empty;
                    text = (string)cmb.Items[e.Index];
                    // Each colour name is drawn on a fill of its own colour. The shown name is
                    // turned back into its tag with GetLanguageTagKey, and BindingColors gives the
                    // colour, the same route CellFormatting takes for the grid cell.
                    e.Graphics.FillRectangle(new SolidBrush(BindingColors(WallBoardApp.Instance.GetLanguageTagKey(text))), e.Bounds);
                    e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "cmbx_color_DrawItem", ex);
            }
        }

        //move items between left and right listbox when user presses enter in left and right listbox
        private void lst_included_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves the selected included columns back to the available list, then
                // selects a neighbour. When none are left, the header text and grid binding are
                // cleared and the order buttons disabled, since there is no column to edit or
                // move.
                if (e.KeyCode == Keys.Return)
                {
                    IncludedToAvailable();
                    PersistFocusOnIncludedList();
                    if (lst_included.Items.Count == 0)
                    {
                        txt_header.Text = null;
                        ClearGridRows();
                        btn_up.Enabled = false;
                        btn_down.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_included_KeyDown", ex);
            }
        }
        private void lst_available_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves the selected available columns to the included list and selects a
                // neighbour of the moved item in the available list.
                if (e.KeyCode == Keys.Return)
                {
                    AvailableToIncluded();
                    PersistFocusOnAvailableList();

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_available_KeyDown", ex);
            }
        }

     
        #region Load
        /// <summary>
        /// This method is used to remove the items from available list which has already added to include list
        /// </summary>
        private void AddItemstoAvailableList()
        {
            try
            {
                foreach (var item in DisplayUserStats.IncludedColumnsList)
                {
                    try
                    {
                        // Removal here relies on UserStatsColumn equality. An included column that
                        // is not in the available list is skipped, and a failure on one column is
                        // logged without stopping the rest.
                        if (DisplayUserStats.GetAvailableColumnsList().Contains(item))
                        {
                            DisplayUserStats.GetAvailableColumnsList().Remove(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCDTAgentUserStatistics", "AddItemstoAvailableList_loop", ex);
                    }

                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "AddItemstoAvailableList", ex);
            }
        }

        #endregion

        #region Edits

        /// <summary>
        /// This method is used to set the seleted value for agents based on combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbx_agentsBased_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the Column name of the chosen included column is stored, not the object. A
                // null selection, such as an empty included list, throws on the cast. The
                // exception is logged and the previous value stays.
                DisplayUserStats.AgentBasedOnSelectedValue = ((UserStatsColumn)cmbx_agentsBased.SelectedItem).Column;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "cmbx_agentsBased_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// This method is used to validate the grid edit values by checking for the validation pop up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grd_columnProperties_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header row and holds no threshold.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Under Mono a cell left empty after an edit holds an empty text; it is no bound,
                // so it is made null (which raises this event again) rather than refused.
                if (string.Empty.Equals(Grd_columnProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                {
                    Grd_columnProperties.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
                    return;
                }
                // Empty rows are deleted once this change is done, so that Rows[e.RowIndex] below
                // stays this row.
                BeginInvoke(new Action(() => DeleteEmptyRowsGrid(Grd_columnProperties)));
                // Start cell. There are two stages: a type check of the new start on its own,
                // then, with any included column, order and overlap checks against this row's end
                // and every other row. Each refusal shows a message and sets the cell to null.
                // That assignment raises this event again, which reruns the checks with the cell
                // now empty.
                if (e.ColumnIndex == 0)
                {
                    //While(Start)
                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null && lst_included.Items.Count > 0)
                    {
                            //if the statistics value is INTEGER then chek for the start value is integer 
                            switch (DisplayUserStats.currentSelectedUserStatsColumn.ValueType)
                            {
                                case StatsColumn.DataType.INTEGER:
                                    try
                                    {
                                        // INTEGER only needs the text to parse as a whole number:
                                        // "12" passes, while "12.5" or "abc" get
                                        // ThresholdValidation and are cleared. The parsed value is
                                        // not kept; the second stage parses the cell again.
                                        int val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                    }
                                    catch (Exception ex)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }
                                    break;
                                //if the statistics value is TIME then chek for the start value is time and less than 24 hours 
                                case StatsColumn.DataType.TIME:
                                    try
                                    {
                                        try
                                        {
                                            // A text that parses as a whole number is refused at
                                            // once, since TimeSpan.Parse would read a bare number
                                            // such as "90" as ninety days. Only when int.Parse
                                            // fails is the text read as a TimeSpan.
                                            int val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;

                                        }
                                        catch (Exception Ex)
                                        {
                                            // "01:30:00" gives Days 0 and is kept; a value of more
                                            // than 23 days is refused. Text that is neither a
                                            // number nor a time throws here and the outer catch
                                            // refuses it with the same message.
                                            TimeSpan time = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                            int days = time.Days;
                                            if (days > 23)
                                            {
                                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }

                                    break;
                                //if the statistics value is PERCENTAGE then chek for the start value is within  0 to 100
                                case StatsColumn.DataType.PERCENTAGE:
                                    try
                                    {
                                        // PERCENTAGE accepts whole numbers from 0 through 100
                                        // inclusive. Example: 101 or -1 gets
                                        // ThresholdPercentValidation, and text that is not a
                                        // number gets ThresholdValidation; both are cleared.
                                        int percent = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                        if (0 > percent || percent > 100)
                                        {
                                            
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdPercentValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                                        
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }
                                    break;
                                default:
                                    // Value types other than INTEGER, TIME and PERCENTAGE are only
                                    // logged. They also reach neither numeric branch of the second
                                    // stage.
                                    WallBoardApp.LogInfo("Invalid case:Default");
                                    break;
                            }

                    }
                        // The second stage runs whether or not the start is set. With no start,
                        // value stays 0, so only the negative-end check in the else below can act,
                        // and the second pass is skipped.
                        if (lst_included.Items.Count > 0)
                        {
                            //if the statistics value is not equal to TIME
                            if ((DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.INTEGER) || (DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.PERCENTAGE))
                            {
                                // Empty cells leave value and value1 at 0, so a missing bound
                                // counts as zero in the gate below. They are read from CurrentRow,
                                // while the null checks use Rows[e.RowIndex]; the two are the same
                                // row when the change comes from the user editing a cell.
                                int value = 0;
                                int value1 = 0;
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                {
                                    value = int.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_start_grd"].Value.ToString());
                                }
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                {
                                    value1 = int.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_end_value"].Value.ToString());
                                }
                                // The order check and first overlap pass need both bounds above
                                // zero. A start of 0, or an empty end, goes to the negative checks
                                // in the else instead. The second pass after this block runs in
                                // every case.
                                if (value > 0 && value1 > 0)
                                {
                                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                    {
                                        int startvalue = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                        int EndValue = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                        // A start after its own end is refused: start 30 with end
                                        // 20 clears the start with ThresholdStartValue. Equal
                                        // bounds such as 20 to 20 pass.
                                        if (startvalue > EndValue)
                                        {                                            
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdStartValue"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                        }
                                    }
                                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                    {
                                        // Val, the new start, is compared with each other row that
                                        // holds both bounds.
                                        int Val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                        // Stops one short of Rows.Count because the last grid row
                                        // is always the empty new-row placeholder.
                                        for (int i = 0; i < Grd_columnProperties.Rows.Count - 1; i++)
                                        {
                                            try
                                            {
                                                if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                                {
                                                    int StartVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                    int EndVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                    if (e.RowIndex != i && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                                    {
                                                        Int32 EndVal1 = Convert.ToInt32(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value);
                                                        // Overlap test between this row's range Val..EndVal1
                                                        // and row i's StartVal..EndVal, with shared ends
                                                        // counted as overlap. Example: row i holds 10 to 20
                                                        // and this row is set to 15 to 25; EndVal 20 lies
                                                        // within 15..25, so the start 15 is cleared with
                                                        // ThresholdAlreadyEntered. A row 21 to 25 next to 10
                                                        // to 20 passes.
                                                        if ((((StartVal >= Val) && (StartVal <= EndVal1)) || ((EndVal >= Val) && (EndVal <= EndVal1))) || ((Val >= StartVal && Val <= EndVal) || (EndVal1 >= StartVal && EndVal1 <= EndVal)))
                                                        {
                                                            
                                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Reached when row i is this row or this row has no
                                                        // end. Only the second case can refuse, and then
                                                        // only a start strictly inside row i's range: with
                                                        // row i at 10 to 20, a lone start of 15 is refused
                                                        // here, while 10 or 20 are left to the equality
                                                        // check below.
                                                        if ((i != e.RowIndex) && ((Val > StartVal) && (Val < EndVal)))
                                                        {                                                            
                                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                            break;
                                                        }
                                                    }

                                                    // A start equal to either bound of another complete
                                                    // row is refused with ThresholdAlreadyExist,
                                                    // including where the overlap test above did not
                                                    // apply.
                                                    if ((i != e.RowIndex) && ((Val == StartVal) || (Val == EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                // A row whose cells do not parse is logged and
                                                // skipped; the loop goes on with the next row.
                                                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged_first_loop", ex);
                                            }

                                        }

                                    }
                                }
                                else
                                {
                                    // Reached when a bound is zero, empty or negative. Only
                                    // negatives are refused, start first. Example: start -5 with
                                    // end -3 clears only the start here. The end is caught on the
                                    // pass that clearing the start raises, where value is 0 and
                                    // value1 is -3.
                                    if (value < 0)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }
                                    else if (value1 < 0)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }
                                }
                                // This second pass repeats the comparison for any start still set,
                                // whatever the gate decided, and also checks rows holding only one
                                // bound. Here an overlap with a complete row clears this row's
                                // end, while the other refusals clear the start.
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                {
                                    int Val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                    for (int i = 0; i < Grd_columnProperties.Rows.Count - 1; i++)
                                    {
                                        try
                                        {
                                            if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                            {
                                                int StartVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                int EndVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                if (e.RowIndex != i && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                                {
                                                    Int32 EndVal1 = Convert.ToInt32(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value);
                                                    if ((((StartVal >= Val) && (StartVal <= EndVal1)) || ((EndVal >= Val) && (EndVal <= EndVal1))) || ((Val >= StartVal && Val <= EndVal) || (EndVal1 >= StartVal && EndVal1 <= EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((i != e.RowIndex) && ((Val > StartVal) && (Val < EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }
                                                if ((i != e.RowIndex) && ((Val == StartVal) || (Val == EndVal)))
                                                {                                                    
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null)
                                                {
                                                    // Row i holds only one bound, and the new start may
                                                    // not equal it. Example: row i with start 40 and no
                                                    // end makes a start of 40 here fail with
                                                    // ThresholdAlreadyExist.
                                                    int StrtVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == StrtVal))
                                                    {
                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }
                                                if (Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                                {
                                                    int EndVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == EndVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged_second_loop", ex);
                                        }

                                    }
                                }
                            }
                            //if the statistics value is  TIME
                            else if (DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.TIME)
                            {
                                // TIME: both bounds are read as TimeSpan, with TimeSpan.Zero for
                                // an empty cell. The gate below needs only one bound above zero,
                                // where the integer branch needs both.
                                TimeSpan value = TimeSpan.Zero;
                                TimeSpan value1 = TimeSpan.Zero;

                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                {
                                    value = TimeSpan.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_start_grd"].Value.ToString());
                                }
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                {
                                    value1 = TimeSpan.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_end_value"].Value.ToString());
                                }
                                if (value > TimeSpan.Zero || value1 > TimeSpan.Zero)
                                {
                                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                    {
                                        // With both bounds above zero, the start may not exceed
                                        // the end: 00:10:00 to 00:05:00 clears the start with
                                        // ThresholdStartValue.
                                        if (TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString()) > TimeSpan.Zero && TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString()) > TimeSpan.Zero)
                                        {
                                            TimeSpan startvalue = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                            TimeSpan endValue = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                            if (startvalue > endValue)
                                            {                                                
                                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdStartValue"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            // With a bound of zero or below, each bound that reads
                                            // as a negative whole number is set to 0.
                                            if (int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString()) < 0)
                                            {
                                                Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = 0;
                                            }
                                            if (int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString()) < 0)
                                            {
                                                Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = 0;
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Neither bound above zero: a negative start is refused first,
                                    // and otherwise a negative end, as in the integer branch.
                                    if (value < TimeSpan.Zero)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }
                                    else if (value1 < TimeSpan.Zero)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }

                                }
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                {
                                    // Same comparisons as the integer second pass, on TimeSpan
                                    // values; here every refusal clears the start. Example: row i
                                    // holds 00:01:00 to 00:05:00 and this row 00:04:00 to
                                    // 00:08:00; they overlap because 00:05:00 lies within
                                    // 00:04:00..00:08:00.
                                    TimeSpan Val = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                    for (int i = 0; i < Grd_columnProperties.Rows.Count - 1; i++)
                                    {
                                        try
                                        {
                                            if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                            {
                                                TimeSpan StartVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                TimeSpan EndVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                if (e.RowIndex != i && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                                {
                                                    TimeSpan EndVal1 = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                                    if ((((StartVal >= Val) && (StartVal <= EndVal1)) || ((EndVal >= Val) && (EndVal <= EndVal1))) || ((Val >= StartVal && Val <= EndVal) || (EndVal1 >= StartVal && EndVal1 <= EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((i != e.RowIndex) && ((Val > StartVal) && (Val < EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }

                                                if ((i != e.RowIndex) && ((Val == StartVal) || (Val == EndVal)))
                                                {                                                    
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null)
                                                {
                                                    TimeSpan StartVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == StartVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }
                                                if (Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                                {
                                                    TimeSpan EndVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == EndVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged_third_loop", ex);
                                        }

                                    }
                                }

                            }
                            else
                            {
                                // Reached for value types other than INTEGER, PERCENTAGE and TIME;
                                // the row is left unchecked.
                                WallBoardApp.LogInfo("Invalid else case in DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.TIME");
                            }
                        }
                }
                // End cell. This mirrors the start checks with the roles turned, and every refusal
                // here clears the end instead of the start.
                if (e.ColumnIndex == 1)
                {
                    //Until (End)
                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null && lst_included.Items.Count > 0)
                    {
                            //if the statistics value is  INTEGER then chek for the End value is integer
                            switch (DisplayUserStats.currentSelectedUserStatsColumn.ValueType)
                            {
                                case StatsColumn.DataType.INTEGER:
                                    try
                                    {
                                        // INTEGER: the end only has to parse as a whole number;
                                        // otherwise ThresholdValidation and the end is cleared.
                                        int val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                    }
                                    catch (Exception ex)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }
                                    break;
                                //if the statistics value is  TIME then chek for the End value is TIME AND checks less than 24 hours
                                case StatsColumn.DataType.TIME:
                                    try
                                    {
                                        try
                                        {
                                            // As for the start, a bare whole number is refused,
                                            // here with ThresholdTimeValidation. The break inside
                                            // the try leaves the switch at once, so the TimeSpan
                                            // parse is not attempted.
                                            int val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());                                            
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdTimeValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                            break;
                                        }
                                        catch (Exception Ex)
                                        {
                                            // A time of more than 23 days is refused; text that is
                                            // neither a number nor a time falls to the outer catch
                                            // and is refused too.
                                            TimeSpan time = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                            int days = time.Days;
                                            if (days > 23)
                                            {                                                
                                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdTimeValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdTimeValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }

                                    break;
                                //if the statistics value is  PERCENTAGE then chek for the End value is intger within 0 to 100
                                case StatsColumn.DataType.PERCENTAGE:
                                    try
                                    {
                                        // PERCENTAGE: the end must be a whole number from 0
                                        // through 100 inclusive, with the same two messages as for
                                        // the start.
                                        int percent = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                        if (0 > percent || percent > 100)
                                        {
                                            
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdPercentValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }
                                    break;
                                default:
                                    WallBoardApp.LogInfo("Invalid case : default");
                                    break;
                            }

                    }
                        if (lst_included.Items.Count > 0)
                        {
                            //if the statistics value is not equal to time
                            if ((DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.INTEGER) || (DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.PERCENTAGE))
                            {
                                // As in the start branch, empty bounds read as 0, and the values
                                // come from CurrentRow.
                                int value = 0;
                                int value1 = 0;
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                {
                                    value = int.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_start_grd"].Value.ToString());
                                }
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                {
                                    value1 = int.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_end_value"].Value.ToString());
                                }
                                // Unlike the start branch, zero bounds pass this gate. With start
                                // 0 and end 10, the order and overlap checks still run; only
                                // negative bounds go to the else.
                                if (value >= 0 && value1 >= 0)
                                {
                                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                    {
                                        int startvalue = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                        int EndValue = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                        // An end before its own start is refused: start 30 with
                                        // end 20 clears the end with ThresholdEndValueValidation.
                                        if (startvalue > EndValue)
                                        {                                            
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEndValueValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                        }
                                    }
                                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                    {
                                        Int32 Val = Convert.ToInt32(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value);
                                        for (int i = 0; i < Grd_columnProperties.Rows.Count - 1; i++)
                                        {
                                            try
                                            {
                                                if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                                {
                                                    int StartVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                    int EndVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                    if (e.RowIndex != i && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                                    {
                                                        int StrtVal = Convert.ToInt32(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value);
                                                        // Same overlap test as for a start, on this row's
                                                        // StrtVal..Val. Example: row i holds 10 to 20, and
                                                        // this row starts at 5 and gets end 12; StartVal 10
                                                        // lies within 5..12, so the end is cleared with
                                                        // ThresholdAlreadyEntered.
                                                        if ((((StartVal >= StrtVal) && (StartVal <= Val)) || ((EndVal >= StrtVal) && (EndVal <= Val))) || ((StrtVal >= StartVal && StrtVal <= EndVal) || (Val >= StartVal && Val <= EndVal)))
                                                        {                                                            
                                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without a start on this row, only an end strictly
                                                        // inside row i's range counts. This first pass has
                                                        // no equality check; the second pass below makes it.
                                                        if ((i != e.RowIndex) && ((Val > StartVal) && (Val < EndVal)))
                                                        {                                                            
                                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                            break;
                                                        }
                                                    }
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged_four_loop", ex);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (value < 0)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }
                                    else if (value1 < 0)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }

                                }
                                // Second pass over every other row: an end strictly inside a
                                // complete row's range, or equal to any bound another row holds,
                                // is refused and cleared. Example: with row i at 10 to 20, end 15
                                // gets ThresholdAlreadyEntered and end 20 gets
                                // ThresholdAlreadyExist.
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                {
                                    int Val = int.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                    for (int i = 0; i < Grd_columnProperties.Rows.Count - 1; i++)
                                    {
                                        try
                                        {
                                            if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                            {
                                                int StartVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                int EndVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                if ((i != e.RowIndex) && (Val > StartVal && Val < EndVal))
                                                {                                                    
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                    break;
                                                }
                                                if ((i != e.RowIndex) && ((Val == StartVal) || (Val == EndVal)))
                                                {                                                    
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null)
                                                {
                                                    int StartVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == StartVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }
                                                if (Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                                {
                                                    int EndVal = int.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == EndVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged_fifth_loop", ex);
                                        }
                                    }
                                }
                            }
                            //If the statistics value is time
                            else if (DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.TIME)
                            {
                                // TIME end: as for the start, one bound above zero opens the gate,
                                // and empty cells read as TimeSpan.Zero.
                                TimeSpan value = TimeSpan.Zero;
                                TimeSpan value1 = TimeSpan.Zero;
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                {
                                    value = TimeSpan.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_start_grd"].Value.ToString());
                                }
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                {
                                    value1 = TimeSpan.Parse(this.Grd_columnProperties.CurrentRow.Cells["txt_end_value"].Value.ToString());
                                }
                                if (value > TimeSpan.Zero || value1 > TimeSpan.Zero)
                                {
                                    if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                    {
                                        TimeSpan startvalue = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                        TimeSpan endValue = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                        // Example: 00:10:00 to 00:05:00 clears the end with
                                        // ThresholdEndValueValidation.
                                        if (startvalue > endValue)
                                        {                                            
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEndValueValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                        }
                                    }

                                }
                                else
                                {
                                    if (value < TimeSpan.Zero)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value = null;
                                    }
                                    else if (value1 < TimeSpan.Zero)
                                    {                                        
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                    }
                                }
                                if (Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value != null)
                                {
                                    // Same TimeSpan comparisons as for the start, with every
                                    // refusal clearing the end. Example: row i holds 00:01:00 to
                                    // 00:05:00, and this row starts at 00:04:00 and gets end
                                    // 00:05:00; that end equals row i's end, so it is refused.
                                    TimeSpan Val = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value.ToString());
                                    for (int i = 0; i < Grd_columnProperties.Rows.Count - 1; i++)
                                    {
                                        try
                                        {
                                            if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null && Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                            {
                                                TimeSpan StartVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                TimeSpan EndVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                if (e.RowIndex != i && Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value != null)
                                                {
                                                    TimeSpan StrtVal = TimeSpan.Parse(Grd_columnProperties.Rows[e.RowIndex].Cells["txt_start_grd"].Value.ToString());
                                                    if ((((StartVal >= StrtVal) && (StartVal <= Val)) || ((EndVal >= StrtVal) && (EndVal <= Val))) || ((StrtVal >= StartVal && StrtVal <= EndVal) || (Val >= StartVal && Val <= EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((i != e.RowIndex) && ((Val > StartVal) && (Val < EndVal)))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }

                                                if ((i != e.RowIndex) && ((Val == StartVal) || (Val == EndVal)))
                                                {                                                    
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value != null)
                                                {
                                                    TimeSpan StartVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_start_grd"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == StartVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }
                                                if (Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value != null)
                                                {
                                                    TimeSpan EndVal = TimeSpan.Parse(Grd_columnProperties.Rows[i].Cells["txt_end_value"].Value.ToString());
                                                    if ((i != e.RowIndex) && (Val == EndVal))
                                                    {                                                        
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        Grd_columnProperties.Rows[e.RowIndex].Cells["txt_end_value"].Value = null;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged_sixth_loop", ex);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached for value types other than the three handled; the end is
                                // left unchecked.
                                WallBoardApp.LogInfo("Invalid else case in DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.TIME");
                            }
                        }
                }
                // A value kept in the new row makes it a threshold, and an empty one follows it.
                KeepNewRow(Grd_columnProperties.DataSource as BindingSource);
            }
            catch (Exception ex)
            {
                // An exception outside the per-row loops, such as a parse failure in the second
                // stage, is logged here, and the handler stops before KeepNewRow.
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellValueChanged", ex);
            }
        }

        /// <summary>
        ///This method is used to bind the data to gridview
        /// </summary>
        public void BindSummaryStatsColumnProperties()
        {
            try
            {               
                // The grid edits a cell on entering it. Under Mono an edit left open would be ended
                // (and its row left) only after showing the grid has regenerated the columns
                // without their names, and checked against the column just selected; so the edit
                // is dropped and the grid unbound first.
                Grd_columnProperties.CancelEdit();
                Grd_columnProperties.DataSource = null;
                // The header and grid are only bound when a column is included and a current
                // column is set. With no current column, the controls are only enabled and shown.
                if (lst_included.Items.Count > 0)
                {
                    txt_header.ReadOnly = false;
                    Grd_columnProperties.ReadOnly = false;
                    btn_up.Enabled = true;
                    btn_down.Enabled = true;
                    panelColumn3Center.Visible = true;
                    if (DisplayUserStats.currentSelectedUserStatsColumn != null)
                    {
                        //text box binding
                        if (txt_header.DataBindings.Count > 0)
                        {
                            // A control cannot hold two bindings on the same property, so the
                            // previous column's binding on Text is removed before the newly
                            // selected column is bound. Mono leaves a removed binding on the
                            // box's Validating event, where it would write the box's text into its
                            // own column, so it is first told never to write.
                            txt_header.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
                            txt_header.DataBindings.RemoveAt(0);
                        }
                        if (lst_included.Items.Count > 0)
                        {
                            // The header box is bound to the current column object's Header, so
                            // typed text lands in that column. Format shows the stored header in
                            // the current language, and Parse keeps the stored value when that
                            // shown text comes back unchanged.
                            Binding binding = new Binding("Text", DisplayUserStats.currentSelectedUserStatsColumn, "Header");
                            binding.Format += new ConvertEventHandler(DecimalToCurrencyString);
                            binding.Parse += new ConvertEventHandler(ShownHeaderToHeader);
                            txt_header.DataBindings.Add(binding);
                        }
                        //to restrict for agentAcdState , aent joinedState
                        if (DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentAcdState" || DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentAcdStateStartDateTime" ||  DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentHookState" || DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentAcdHookState" || DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentJoinedState")
                        {
                            // These five agent state columns get no numeric thresholds: the hint
                            // is emptied, and the grid hidden and disabled. agentAcdState,
                            // agentHookState and agentAcdHookState show all three check boxes, and
                            // agentJoinedState only the background colour box.
                            // agentAcdStateStartDateTime shows none and hides the Thresholds
                            // label.
                            this.PlaceHolder=string.Empty;
                            Grd_columnProperties.Invalidate();
                            lbl_thresholds.Visible = true;
                            if (DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentAcdState" ||DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentHookState" || DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentAcdHookState")
                            {
                                Chk_defaultbgcolor.Visible = true;
                                chk_ExcludeSignedIn.Visible=true;
                                chk_ExcludeSignedOut.Visible = true;
                            }
                            else if (DisplayUserStats.currentSelectedUserStatsColumn.Column == "agentJoinedState")
                            {
                                Chk_defaultbgcolor.Visible = true;
                                chk_ExcludeSignedIn.Visible = false;
                                chk_ExcludeSignedOut.Visible = false;
                            }
                            else
                            {
                                lbl_thresholds.Visible = false;
                                Chk_defaultbgcolor.Visible = false;
                                chk_ExcludeSignedIn.Visible = false;
                                chk_ExcludeSignedOut.Visible = false;
                            }
                            Grd_columnProperties.Enabled = false;
                            Grd_columnProperties.Visible = false;
                            GridBoarder.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            // Every other column gets the editable grid with the LightGray border
                            // and no check boxes. A TIME column shows the "HH:MM:SS" hint.
                            // Invalidate makes CellPainting redraw the first row with the new
                            // hint.
                            if (DisplayUserStats.currentSelectedUserStatsColumn.ValueType == StatsColumn.DataType.TIME)
                            {
                                this.PlaceHolder = "HH:MM:SS";
                                Grd_columnProperties.Invalidate();
                            }
                            else
                            {
                                this.PlaceHolder = string.Empty;
                                Grd_columnProperties.Invalidate();
                            }
                            Grd_columnProperties.Enabled = true;
                            Grd_columnProperties.Visible = true;
                            lbl_thresholds.Visible =true;
                            GridBoarder.BackColor = Color.LightGray;

                            Chk_defaultbgcolor.Visible = false;
                            chk_ExcludeSignedIn.Visible = false;
                            chk_ExcludeSignedOut.Visible = false;
                            Grd_columnProperties.Dock = DockStyle.Fill;
                        }
                        //binding grid
                        try
                        {
                            if (lst_included.Items.Count > 0)
                            {
                                // The source holds the selected column's Thresholds and, last, an
                                // empty threshold as the grid's new row. That placeholder row is
                                // why every row loop in this class stops before the last row.
                                BindingSource myBindingSource = BindThresholds(DisplayUserStats.currentSelectedUserStatsColumn.Thresholds);
                                
                                //creating the combobox control
                                cmbx_color = new System.Windows.Forms.ComboBox();
                                // A new colour combo is built on each bind, holding the ten colour
                                // names in the current language in this order. CellBeginEdit finds
                                // a cell's colour by its position in this list, and
                                // cmbx_color_DrawItem paints each name in its colour. It starts
                                // hidden as a child of the grid, so it can be placed over a cell.
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Red"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Orange"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Yellow"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Green"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Blue"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Pink"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Rose"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Brown"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.White"));
                                cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color.Gray"));
                                cmbx_color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                                cmbx_color.DrawItem += cmbx_color_DrawItem;
                                cmbx_color.Visible = false;
                                Grd_columnProperties.Controls.Add(this.cmbx_color);
                                cmbx_color.DropDownStyle = ComboBoxStyle.DropDownList;

                                // Binding generates the grid's columns from the threshold items.
                                // The lines below take the first three generated columns as Start,
                                // End and Colour.
                                Grd_columnProperties.DataSource = myBindingSource;

                                // Every Cells["txt_start_grd"], Cells["txt_end_value"] and
                                // Cells["Cmbx_color"] lookup in this class depends on these names,
                                // so they are set again after each DataSource change. The
                                // localized headers follow, and DataPropertyName ties each column
                                // to the threshold's Start, End and Colour.
                                Grd_columnProperties.Columns[0].Name = "txt_start_grd";
                                Grd_columnProperties.Columns[1].Name = "txt_end_value";
                                Grd_columnProperties.Columns[2].Name = "Cmbx_color";

                                Grd_columnProperties.Columns[0].HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.StartValue");
                                Grd_columnProperties.Columns[1].HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.EndValue");
                                Grd_columnProperties.Columns[2].HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.Colour");

                                Grd_columnProperties.Columns[0].DataPropertyName = "Start";
                                Grd_columnProperties.Columns[1].DataPropertyName = "End";
                                Grd_columnProperties.Columns[2].DataPropertyName = "Colour";
                            }


                        }
                        catch (Exception ex)
                        {
                            // A failure while building the grid is logged under BindingGridview;
                            // the header binding made above stays in place.
                            WallBoardApp.LogException("UCDTAgentUserStatistics", "BindingGridview", ex);
                        }

                    }
                }
                else
                {
                    // With no included column there is nothing to edit: header and grid become
                    // read-only, the order buttons are disabled, and the thresholds panel is
                    // hidden.
                    txt_header.ReadOnly = true;
                    Grd_columnProperties.ReadOnly = true;
                    btn_up.Enabled = false;
                    btn_down.Enabled = false;
                    panelColumn3Center.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "BindSummaryStatsColumnProperties", ex);
            }

        }
        private void DecimalToCurrencyString(object sender, ConvertEventArgs cevent)
        {
            // Format handler for the header binding: the stored Header is treated as a language
            // tag and shown as GetLanguageTagValue of it.
            WallBoardApp.LogInfo("Format the value");
            cevent.Value= WallBoardApp.Instance.GetLanguageTagValue(cevent.Value.ToString());
        }
        private void ShownHeaderToHeader(object sender, ConvertEventArgs cevent)
        {
            // Mono writes the box's text back on every validation, typed in or not. Text that is
            // still what Format showed keeps the stored Header, so a tag stays a tag.
            StatsColumn column = (StatsColumn)((Binding)sender).DataSource;
            // Example: a Header holding a tag is shown as that tag's text. If the box still holds
            // exactly that text on validation, the Header stays the tag; any other text, such as a
            // header the user typed, is stored as the Header itself.
            if (Equals(cevent.Value, WallBoardApp.Instance.GetLanguageTagValue(column.Header)))
            {
                cevent.Value = column.Header;
            }
        }
        /// <summary>
        /// This method is used to bind the listbox data
        /// </summary>
        private void BindSummaryStats()
        {
            try
            {
                // The BindingList wraps the model's list rather than copying it, so the list box
                // shows the model's own items. Items added or removed in the model do not raise
                // change events through it, which is why every move calls this method again to
                // rebind.
                var list = new BindingList<UserStatsColumn>(DisplayUserStats.GetAvailableColumnsList());
                BindingSource DataToComboBindingsource = new BindingSource(list, null);
                // AllowNew false keeps the binding source from adding items to the model's list.
                DataToComboBindingsource.AllowNew = false;
                lst_available.DataSource = DataToComboBindingsource;
                lst_available.DisplayMember = "keyValue";
                lst_available.ValueMember = "Column";

                // The same included list feeds lst_included here and cmbx_agentsBased below,
                // through separate BindingSources, so each control keeps its own current item.
                var list1 = new BindingList<UserStatsColumn>(DisplayUserStats.IncludedColumnsList);
                foreach (UserStatsColumn item in list1)
                {
                    // Each included column's display name is rebuilt from the StatisticsEnum
                    // member named by its Column, through EnumHelper's description and then the
                    // current language. A Column that names no StatisticsEnum member throws, and
                    // the outer catch ends the binding there. Available items' keyValue is not set
                    // in this method.
                    item.keyValue = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), item.Column)));
                }

                BindingSource DataToComboBindingsource1 = new BindingSource(list1, null);
                DataToComboBindingsource1.AllowNew = false;
                lst_included.DataSource = DataToComboBindingsource1;
                lst_included.DisplayMember = "keyValue";
                lst_included.ValueMember = "Column";
                // With columns included, the available list starts with nothing selected, so only
                // one list shows a selection.
                if (lst_included.Items.Count > 0)
                { 
                lst_available.ClearSelected();
                }
                // Saved before cmbx_agentsBased is bound, because once its handler is attached,
                // binding selects the first included column and writes that column's name into
                // AgentBasedOnSelectedValue.
                string TempAgentBasedOnSelectedValue = DisplayUserStats.AgentBasedOnSelectedValue;
                BindingSource DataToComboBindingsource2 = new BindingSource(list1, null);
                cmbx_agentsBased.DataSource = DataToComboBindingsource2;
                cmbx_agentsBased.DisplayMember = "keyValue";
                cmbx_agentsBased.ValueMember = "Column";
                // Example: the model says "X" and rebinding stores the first column's name. If "X"
                // is still among the included columns, it is written back and selected by the loop
                // below; otherwise the first column's name stays.
                if (!string.IsNullOrEmpty(TempAgentBasedOnSelectedValue) && list1.Any(item => item.Column == TempAgentBasedOnSelectedValue))
                {
                    DisplayUserStats.AgentBasedOnSelectedValue = TempAgentBasedOnSelectedValue;
                }
                for (int i = 0; i < list1.Count; i++)
                {
                    try
                    {
                        if (list1[i].Column == DisplayUserStats.AgentBasedOnSelectedValue)
                        {
                            // Setting SelectedItem raises cmbx_agentsBased_SelectedIndexChanged
                            // once subscribed, which stores the same name again.
                            cmbx_agentsBased.SelectedItem = list1[i];
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCDTAgentUserStatistics", "bindSummaryStats_loop", ex);
                    }
                }
                tempSelectedIndex = DisplayUserStats.AgentDisplayOption;
                List<string> displayOptionList = new List<string>();
                displayOptionList.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.ShowTop"));
                displayOptionList.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.ShowBottom"));
                // The "all agents" and "no agents" entries are built from two tags each and
                // lower-cased. The four entries' positions are the indexes CheckShowNone compares
                // with QueueDisplayOptions, so their order matters.
                displayOptionList.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Misc.All")).Append(" "+WallBoardApp.Instance.GetLanguageTagValue("Misc.Agents")).ToString().ToLower());
                displayOptionList.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Misc.No")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Agents")).ToString().ToLower());
                BindingList<string> dataSource = new BindingList<string>(displayOptionList);
                BindingSource dataToComboBindingsource3 = new BindingSource(dataSource, null);
                this.cmbx_show.DataSource = dataToComboBindingsource3;
                // Restores the saved option, since the binding just above may have reset the
                // index. CheckShowNone is then called directly, because on the first construction
                // no SelectedIndexChanged handler is attached yet to apply the visibility.
                this.cmbx_show.SelectedIndex = this.tempSelectedIndex;
                CheckShowNone();

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "bindSummaryStats", ex);
            }

        }


        /// <summary>
        /// This method is used to make changes based on selected value
        /// </summary>
        private void CheckShowNone()
        {
            try
            {
                // The combo index goes into the model first, so AgentDisplayOption matches the
                // combo whatever branch follows; with nothing selected that is -1.
                DisplayUserStats.AgentDisplayOption = cmbx_show.SelectedIndex;
                if (cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.Donotshow)
                {
                    // Donotshow hides the based-on combo, the count and the whole column table,
                    // leaving only the Show combo.
                    lbl_agentbasedOn.Visible = false;
                    cmbx_agentsBased.Visible = false;
                    numericUpdown_show.Visible = false;
                    tblLayoutPanlAgentUser.Visible = false;
                }
                else if (cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.TopNinDescending)
                {

                    lbl_agentbasedOn.Visible = true;
                    cmbx_agentsBased.Visible = true;
                    numericUpdown_show.Visible = true;
                    tblLayoutPanlAgentUser.Visible = true;
                    // A stored count of 0 is replaced by 5, in both the box and the model; any
                    // other count is shown as stored. Setting Value raises
                    // numericUpdown_show_ValueChanged, which writes the same count back. A count
                    // outside the box's range (Minimum 1, and the default Maximum of 100) throws
                    // and is logged.
                    if (DisplayUserStats.NumberOfAgents != 0)
                    {
                        numericUpdown_show.Value = DisplayUserStats.NumberOfAgents;
                    }
                    else
                    {
                        numericUpdown_show.Value = 5;
                        DisplayUserStats.NumberOfAgents = 5;
                    }
                }
                else if (cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.TopNinAscending)
                {
                    // Same as the descending option: based-on choice and count shown, with 5 as
                    // the count when none is stored.
                    lbl_agentbasedOn.Visible = true;
                    cmbx_agentsBased.Visible = true;
                    numericUpdown_show.Visible = true;
                    tblLayoutPanlAgentUser.Visible = true;
                    if (DisplayUserStats.NumberOfAgents != 0)
                    {
                        numericUpdown_show.Value = DisplayUserStats.NumberOfAgents;
                    }
                    else
                    {
                        numericUpdown_show.Value = 5;
                        DisplayUserStats.NumberOfAgents = 5;
                    }
                }
                else if (cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.All)
                {
                    lbl_agentbasedOn.Visible = true;
                    cmbx_agentsBased.Visible = true;
                    // All shows the based-on choice and the columns but hides the count, since
                    // every agent is listed.
                    numericUpdown_show.Visible = false;
                    tblLayoutPanlAgentUser.Visible = true;
                }
                else
                {
                    // Any index that matches none of the options, such as -1, also lands here. The
                    // count is shown and reset to 5 in the box and in the model.
                    lbl_agentbasedOn.Visible = true;
                    cmbx_agentsBased.Visible = true;
                    numericUpdown_show.Visible = true;
                    tblLayoutPanlAgentUser.Visible = true;
                    cmbx_show.SelectedItem = 0;
                    numericUpdown_show.Value = 5;
                    DisplayUserStats.NumberOfAgents = 5;
                }
            }            
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "checkShowNone", ex);
            }
        }

        /// <summary>
        /// This method is used to trigger left to click event
        /// </summary>
        private void IncludedToAvailable()
        {
            try
            {
                // Count minus one is taken before anything is removed, so
                // PersistFocusOnIncludedList can tell whether the removed item was last. Example:
                // 5 included items give 4.
                lastIndexOfListIncluded = lst_included.Items.Count - 1;
                if (lst_included.SelectedItems.Count >= 1)
                {
                    // Each selected column moves into the available list. The model lists change
                    // without notifying the bound list, so SelectedItems stays stable through the
                    // loop; indexIncluded records the first selected index each time round.
                    foreach (var item in lst_included.SelectedItems)
                    {
                        try
                        {
                            indexIncluded = lst_included.SelectedIndex;
                            DisplayUserStats.GetAvailableColumnsList().Add((UserStatsColumn)item);
                            DisplayUserStats.IncludedColumnsList.Remove((UserStatsColumn)item);
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCDTAgentUserStatistics", "IncludedToAvailable_loop", ex);
                        }

                    }
                    // Rebinds both lists to show the move, then leaves the available list
                    // unselected.
                    BindSummaryStats();
                    lst_available.ClearSelected();

                }
                // Whether header and grid stay editable depends on whether any column remains.
                // With none left, the thresholds panel is hidden too.
                if (lst_included.Items.Count > 0)
                {
                    txt_header.ReadOnly = false;
                    Grd_columnProperties.ReadOnly = false;
                }
                else
                {
                    txt_header.ReadOnly = true;
                    Grd_columnProperties.ReadOnly = true;
                    panelColumn3Center.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "IncludedToAvailable", ex);
            }
        }
        /// <summary>
        /// This method is used to trigger right to click event 
        /// </summary>
        private void AvailableToIncluded()
        {
            try
            {
                // Count minus one is taken before the move, for PersistFocusOnAvailableList.
                lastIndexOfListAvailable = lst_available.Items.Count - 1;
                if (lst_available.SelectedItems.Count >= 1)
                {
                    // Each selected available column is appended to the end of the included list
                    // and removed from the available one; indexAvailable records the first
                    // selected index.
                    foreach (var item in lst_available.SelectedItems)
                    {

                        try
                        {
                            indexAvailable = lst_available.SelectedIndex;
                            DisplayUserStats.IncludedColumnsList.Add((UserStatsColumn)item);
                            DisplayUserStats.GetAvailableColumnsList().Remove((UserStatsColumn)item);
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCDTAgentUserStatistics", "AvailableToIncluded_loop", ex);
                        }

                    }
                    // Rebinds to show the move and leaves the included list unselected; the
                    // selection then moves to the available list in PersistFocusOnAvailableList.
                    BindSummaryStats();
                    lst_included.ClearSelected();
                }
                // This only sets read-only state. It does not show the thresholds panel again;
                // that happens when an included column is next selected and
                // BindSummaryStatsColumnProperties runs.
                if(lst_included.Items.Count > 0)
                {
                    txt_header.ReadOnly = false;
                    Grd_columnProperties.ReadOnly = false;
                }
                else
                {
                    txt_header.ReadOnly = true;
                    Grd_columnProperties.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "AvailableToIncluded", ex);
            }
        }

        /// <summary>
        /// move items to up or down
        /// </summary>
        /// <param name="direction"></param>
        private void MoveItem(int direction)
        {
            // Checking selected item
            
            try
            {
                // Moves the current column by direction positions; both a current column and a
                // selected index are needed. With several items selected, SelectedIndex is the
                // first of them.
                if (DisplayUserStats.currentSelectedUserStatsColumn != null && lst_included.SelectedIndex >= 0)
                {
                    // Calculate new index using move direction
                    int newIndex = lst_included.SelectedIndex + direction;
                    // Checking bounds of the range
                    if (newIndex >= 0 && newIndex < lst_included.Items.Count)
                    {
                        // Kept to reselect after rebinding. Example: with 4 included and index 2
                        // selected, direction -1 gives newIndex 1; the column is removed, leaving
                        // 3, and inserted at 1. Direction +1 from index 3 gives 4, which is out of
                        // range, so nothing moves.
                        object selected = DisplayUserStats.currentSelectedUserStatsColumn;
                        // Removing removable element
                        DisplayUserStats.IncludedColumnsList.Remove(DisplayUserStats.currentSelectedUserStatsColumn);
                        // Insert it in new position
                        DisplayUserStats.IncludedColumnsList.Insert(newIndex, DisplayUserStats.currentSelectedUserStatsColumn);
                        // Rebinding shows the new order. Setting SelectedItem afterwards raises
                        // lst_included_SelectedIndexChanged, which binds the header and thresholds
                        // for the same column again.
                        BindSummaryStats();
                        lst_included.ClearSelected();
                        // Restore selection
                        lst_included.SelectedItem = selected;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "MoveItem", ex);
            }
        }

        /// <summary>
        /// This method is used to trigger up button click functionality
        /// </summary>
        private void MoveUp()
        {
            // The up button moves the current column one place toward the top through MoveItem.
            try
            {
                // Perform moving item on step up
                MoveItem(-1);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "MoveUp", ex);
            }
        }

        /// <summary>
        /// This method is used to trigger down button click functionality
        /// </summary>
        private void MoveDown()
        {
            // The down button moves the current column one place toward the bottom through
            // MoveItem.
            try
            {
                // Perform moving item on step down
                MoveItem(1);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "MoveDown", ex);
            }
        }

        /// <summary>
        /// This method set the value of agent display option by number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpdown_show_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change of the count box, including those CheckShowNone makes, is written
                // to NumberOfAgents as a whole number.
                DisplayUserStats.NumberOfAgents = (int)numericUpdown_show.Value;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "numericUpdown_show_ValueChanged", ex);
            }
        }

        /// <summary>
        /// This method is used to sets the current selected item based in combobox change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbx_show_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection, such as one passing while the combo is rebound, is ignored.
                // Otherwise CheckShowNone stores the index and applies the matching visibility.
                if (cmbx_show.SelectedItem != null)
                {
                    CheckShowNone();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "cmbx_show_SelectedIndexChanged", ex);
            }


        }

        private void lst_included_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-click does what the remove button does, and also shows the thresholds
                // panel again while columns remain.
                IncludedToAvailable();
                PersistFocusOnIncludedList();
                if (lst_included.Items.Count == 0)
                {
                    txt_header.Clear();
                    ClearGridRows();
                    btn_up.Enabled = false;
                    btn_down.Enabled = false;
                    panelColumn3Center.Visible = false;
                }
                else
                {
                    panelColumn3Center.Visible = true;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_included_DoubleClick", ex);
            }
        }

        private void ClearGridRows()
        {
            try
            {
                // Only unbinds the grid; the thresholds themselves stay with their column.
                Grd_columnProperties.DataSource = null;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_included_DoubleClick", ex);
            }
        }

        private void lst_available_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-click moves the selection to the included list, as the add button does.
                AvailableToIncluded();
                PersistFocusOnAvailableList();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_available_DoubleClick", ex);
            }
        }

        /// <summary>
        /// this event is used to bind the selected column values to column properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lst_included_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Repaints the owner-drawn list so its selection shows at once.
                lst_included.Invalidate();
                if (lst_included.SelectedItem != null && !clearingList)
                {
                    // Under Mono a bound list cleared away from its first item selects that item
                    // again and fires its handler, which clearingList keeps from clearing this
                    // list; clearing it once more leaves it empty.
                    clearingList = true;
                    lst_available.ClearSelected();
                    lst_available.ClearSelected();
                    clearingList = false;
                    // The current column is set before binding, so
                    // BindSummaryStatsColumnProperties binds the new one. The check boxes are
                    // loaded after it, and their CheckStateChanged handlers write the same values
                    // back into this column and the model.
                    DisplayUserStats.currentSelectedUserStatsColumn = (UserStatsColumn)lst_included.SelectedItem;
                    BindSummaryStatsColumnProperties();
                    Chk_defaultbgcolor.Checked = DisplayUserStats.currentSelectedUserStatsColumn.IsEnablebgcolor;
                    chk_ExcludeSignedIn.Checked = DisplayUserStats.IsExcludeSignedOutAgents;
                    chk_ExcludeSignedOut.Checked = DisplayUserStats.IsExcludeSignedInAgents;

                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_included_SelectedIndexChanged", ex);
            }
        }

        private void PersistFocusOnAvailableList()
        {
            try
            {
                // Example: available holds 6 items and index 2 was moved; last was 5, the list now
                // has 5 items, so index 2, the item that followed, is selected. Moving index 5
                // matches the last index, so 4 is selected. Moving the only item leaves nothing
                // selected.
                if (indexAvailable != lastIndexOfListAvailable)
                {
                    if (lst_available.Items.Count > indexAvailable)
                    {
                        lst_available.SetSelected(indexAvailable, true);
                    }
                    else
                    {
                        if (indexAvailable != 0)
                        {
                            lst_available.SetSelected(indexAvailable - 1, true);
                        }
                    }
                }
                else
                {
                    if (indexAvailable != 0)
                    {
                        lst_available.SetSelected(indexAvailable - 1, true);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "PersistFocusOnAvailableList", ex);
            }
        }

        private void PersistFocusOnIncludedList()
        {
            try
            {
                // The selection is cleared first because SetSelected adds to an extended
                // selection. Each selection made here raises lst_included_SelectedIndexChanged,
                // which binds the newly selected column.
                lst_included.ClearSelected();
                // Example: 5 included items and index 2 removed leaves 4 items, and index 2 is
                // selected again. Removing index 4, the last, selects 3. Removing the only item
                // leaves nothing selected.
                if (indexIncluded != lastIndexOfListIncluded)
                {
                    if (lst_included.Items.Count > indexIncluded)
                    {
                        lst_included.SetSelected(indexIncluded, true);
                    }
                    else
                    {
                        if (indexIncluded != 0)
                        {
                            lst_included.SetSelected(indexIncluded - 1, true);
                        }
                    }
                }
                else
                {
                    if (indexIncluded != 0)
                    {
                        lst_included.SetSelected(indexIncluded - 1, true);
                    }
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "PersistFocusOnIncludedList", ex);
            }

        }

        private void lst_available_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lst_available.Invalidate();
                // Cleared as in lst_included_SelectedIndexChanged.
                if (lst_available.SelectedItem != null && !clearingList)
                {
                    clearingList = true;
                    lst_included.ClearSelected();
                    lst_included.ClearSelected();
                    clearingList = false;
                }
                // Stored even when nothing is selected, in which case SelectedAvailableColumn
                // becomes null.
                DisplayUserStats.SelectedAvailableColumn = (UserStatsColumn)lst_available.SelectedItem;

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "lst_available_SelectedIndexChanged", ex);
            }
        }

        private void btn_remove_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the selected included columns and selects a neighbour. When none remain,
                // it also clears the header, unbinds the grid, disables the order buttons and
                // hides the thresholds panel.
                IncludedToAvailable();
                PersistFocusOnIncludedList();
                if (lst_included.Items.Count == 0)
                {
                    txt_header.Text = null;
                    ClearGridRows();
                    btn_up.Enabled = false;
                    btn_down.Enabled = false;
                    panelColumn3Center.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "btn_remove_Click", ex);
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds the selected available columns to the included list and selects a neighbour
                // in the available list.
                AvailableToIncluded();
                PersistFocusOnAvailableList();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "btn_add_Click", ex);
            }
        }

        private void btn_up_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates to MoveUp, which calls MoveItem(-1).
                MoveUp();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "btn_up_Click", ex);
            }
        }

        private void btn_down_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates to MoveDown, which calls MoveItem(1).
                MoveDown();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "btn_down_Click", ex);
            }
        }
        void Grd_columnProperties_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A right-click on any row except the last, which is the new-row placeholder, with
                // at least one real row, selects that row, records it in rowIndex and moves the
                // current cell to its End column before opening the Delete Row strip, placed last
                // at the cursor. Other clicks hide the strip.
                if (e.Button == MouseButtons.Right && Grd_columnProperties.Rows.Count > 1 && e.RowIndex != Grd_columnProperties.Rows.Count - 1)
                {
                        Grd_columnProperties.Rows[e.RowIndex].Selected = true;
                        rowIndex = e.RowIndex;
                        this.Grd_columnProperties.CurrentCell = this.Grd_columnProperties.Rows[e.RowIndex].Cells[1];
                        this.contextMenuStrip1.Show(Grd_columnProperties, e.Location);
                        this.contextMenuStrip1.Show(Cursor.Position);
                }
                else
                {
                    contextMenuStrip1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "Grd_columnProperties_CellMouseUp", ex);
            }

        }
        //method to delete the row
        void contextMenuStrip1_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is on the strip itself, so a click anywhere on the menu deletes
                // rowIndex. The new-row placeholder, the last row, is never removed.
                if (rowIndex < Grd_columnProperties.Rows.Count - 1)
                {
                    RemoveThresholdRow(Grd_columnProperties, rowIndex);
                    Grd_columnProperties.Invalidate();
                    contextMenuStrip1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "contextMenuStrip1_Click", ex);
            }
        }

        public void RevertValues()
        {
            try
            {
                // Copies each setting back from the snapshot, and clears the current column.
                // IncludedColumnsList receives the snapshot's list object itself, while the
                // available list keeps its object and is refilled from the snapshot's.
                this.DisplayUserStats.AgentBasedOnSelectedValue = this.OldDisplayUserStats.AgentBasedOnSelectedValue;
                this.DisplayUserStats.AgentDisplayOption = this.OldDisplayUserStats.AgentDisplayOption;
                this.DisplayUserStats.AgentDisplayOptionList = this.OldDisplayUserStats.AgentDisplayOptionList;
                this.DisplayUserStats.BasedOn = this.OldDisplayUserStats.BasedOn;
                this.DisplayUserStats.currentSelectedUserStatsColumn = null;
                this.DisplayUserStats.IncludedColumnsList = this.OldDisplayUserStats.IncludedColumnsList;
                this.DisplayUserStats.NumberOfAgents = this.OldDisplayUserStats.NumberOfAgents;
                this.DisplayUserStats.IsExcludeSignedOutAgents = this.OldDisplayUserStats.IsExcludeSignedOutAgents;
                this.DisplayUserStats.IsExcludeSignedInAgents = this.OldDisplayUserStats.IsExcludeSignedInAgents;
                this.DisplayUserStats.SelectedAvailableColumn = this.OldDisplayUserStats.SelectedAvailableColumn;
                // The controls are not rebound here, so they keep showing the lists they were
                // bound to until something rebinds them.
                this.DisplayUserStats.GetAvailableColumnsList().Clear();
                this.DisplayUserStats.GetAvailableColumnsList().AddRange(this.OldDisplayUserStats.GetAvailableColumnsList());
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "RevertValues", ex);
            }
        }

        //change all the usercontrols fonts to selected language font
        private void FontChange()
        {
            try
            {
                // Every label, list, combo, box, grid, strip and check box gets
                // WallBoardApp.ApplicationFont at 9.75 points. The group box and the three column
                // headings are bold, and the rest regular.
                grpbx_agentUserStatics.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_avail.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_included.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_columnproperties.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                this.lbl_header.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_thresholds.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_show.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_agentbasedOn.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.cmbx_show.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.numericUpdown_show.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.cmbx_agentsBased.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.lst_available.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.lst_included.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.txt_header.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.Grd_columnProperties.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.contextMenuStrip1.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.Chk_defaultbgcolor.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.chk_ExcludeSignedIn.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                this.chk_ExcludeSignedOut.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTAgentUserStatistics", "FontChange()", ex);
            }
        }
        #endregion
    }
}
