/*
 * Lets the user edit five service-level ranges, each a whole-number Start and End, in a grid bound
 * directly to the shared settings object, plus an interval typed as a time span. Each grid edit is
 * checked by the CellValueChanged handler, which empties the offending cell and sets
 * IsMessagePoped so that ValidateServiceLevel does not show a second message for the same problem.
 * ValidateServiceLevel is a separate check, because Ok does no validation of its own. Ok stores
 * the interval, takes a new snapshot, updates the display templates' column lists and hands each
 * call center a fresh copy of the levels. While IsServiceLevelChanged is set, RevertServiceLevel
 * puts the levels back from the snapshot taken at construction or at the last Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Data.OleDb;
using UnityDashboard;

namespace Dashboard.View.Forms.Settings
{
    /// <summary>
    /// The grid rows are the ServiceLevel1 to ServiceLevel5 objects held in
    /// WallBoardApp.Instance.ObjSettings.ServiceLevel. Every cell edit therefore changes the shared
    /// settings at once, and only the snapshot in oldSettingsServiceLevel can undo it.
    /// </summary>
    public class ServiceLevel : UserControl
    {
        /// <summary>
        /// Result of ObjSettings.ServiceLevel.Copy, taken after the first binding and again in Ok;
        /// RevertServiceLevel restores from it. It stays null when the constructor found no
        /// settings object.
        /// </summary>
        private SettingsServiceLevel oldSettingsServiceLevel;
        private Panel ServiceLevel_Panel;
        private DataGridView grd_service_level;
        private Panel TopServicePanel;
        private Label lbl_servicelevel;
        private TextBox txtbx_Interval;
        private Label lbl_interval;
        private ContextMenuStrip cntxtMenuStrip_clear;
        private ToolStripMenuItem clearRowToolStripMenuItem;
        /// <summary>
        /// Set by any change to the interval text or to a grid cell. Ok and RevertServiceLevel do
        /// nothing unless it is true, and both clear it when they finish.
        /// </summary>
        public bool IsServiceLevelChanged { get; set; }
        /// <summary>
        /// Shown in gray when no interval is set. It must match the designer text of
        /// txtbx_Interval, and Ok stores it as an empty interval.
        /// </summary>
        string PlaceHolder = "HH:MM:SS";
        /// <summary>
        /// Upper limit on TimeSpan.Days in ValidateServiceLevel. The five-hour test right after it
        /// already refuses any span of a day or more, so this limit only decides which of the two
        /// messages such a span gets.
        /// </summary>
        int IntervalmaxDays = 23;
        /// <summary>
        /// Largest accepted interval. 05:00:00 passes, and 05:00:01 is refused with the range
        /// message.
        /// </summary>
        TimeSpan IntervalmaxHours = new TimeSpan(5, 0, 0);
        /// <summary>
        /// Smallest accepted interval. 00:09:59 is refused, and 00:10:00 passes.
        /// </summary>
        TimeSpan MinimumInterval = new TimeSpan(0, 10, 0);
        /// <summary>
        /// Row of the last right-click, read by the clear handler. It starts at 0, so a clear
        /// before any right-click acts on the first row.
        /// </summary>
        int rowIndex = 0;
        List<SettingsServiceLevel> ServiceList = new List<SettingsServiceLevel>();
        /// <summary>
        /// True once a message has been shown for the latest grid edit. ValidateServiceLevel shows
        /// none of its own while it is set, and if it is still set at the per-level checks,
        /// validation fails once and the flag is cleared. The interval box's Click and Leave
        /// handlers and Ok also clear it.
        /// </summary>
        bool IsMessagePoped = false;
        /// <summary>
        /// Ids of display templates left with no included summary or user columns, gathered by
        /// AddServicestoDt. Because it is a set, repeated Ok calls add each Id only once, and this
        /// class never clears it.
        /// </summary>
        HashSet<string> RemoveDisplay = new HashSet<string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls and wires the grid and menu handlers. When settings exist, it then
        /// fills the interval box, binds the grid and takes the revert snapshot. An exception at
        /// any step is logged and leaves the page set up only as far as it got.
        /// </summary>
        public ServiceLevel()
        {
            try
            {
                InitializeComponent();
                // Under Mono the grid makes its columns again when its handle is created. The
                // handles are made here, before BindingServicelevel sets the columns up, so that
                // putting the page into Settings does not lose that set-up.
                CreateControl();

                // The handler is attached to the strip itself, not to its single Clear Row item,
                // so a click anywhere on the open menu clears the row.
                cntxtMenuStrip_clear.Click += new EventHandler(cntxtMenuStrip_clear_Click);
                // A right-click picks the row to clear; any other button hides the menu.
                grd_service_level.CellMouseUp += new DataGridViewCellMouseEventHandler(grd_service_level_CellMouseUp);
                // All the range checks for the Start and End cells run in this handler.
                grd_service_level.CellValueChanged += new DataGridViewCellEventHandler(grd_service_level_CellValueChanged);
                // Gives the in-cell edit box the same clear menu, so a right-click inside a cell
                // that is being edited opens it too.
                grd_service_level.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(grd_service_level_EditingControlShowing);

                // Without a settings object the grid stays unbound and no snapshot is taken, so
                // oldSettingsServiceLevel remains null.
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // Reads only ObjSettings.ServiceLevelInterval and shows it, or the gray
                    // placeholder, in the interval box.
                    LoadServiceLevel();
                    BindingServicelevel();
                    // Taken after binding because BindingServicelevel creates
                    // ObjSettings.ServiceLevel when it is null and renames the five levels. The
                    // snapshot therefore already holds those names.
                    oldSettingsServiceLevel = WallBoardApp.Instance.ObjSettings.ServiceLevel.Copy();
                }

                ChangeFont();
                // Setting the interval text during setup raises TextChanged, which marks the page
                // as changed. Clearing the flag here lets a freshly opened page count as
                // unchanged.
                IsServiceLevelChanged = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "ServiceLevel()", ex);
            }
        }

        /// <summary>
        /// Runs each time a cell edit begins, so the edit control carries the clear menu whichever
        /// cell is being edited.
        /// </summary>
        private void grd_service_level_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.ContextMenuStrip = cntxtMenuStrip_clear;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "grd_service_level_EditingControlShowing", ex);
            }
        }

        /// <summary>
        /// On a right-click it marks the row, stores its index for the clear handler and makes the
        /// row's Start cell current, which under EditOnEnter starts editing that cell, then opens
        /// the menu. A right-click on the column header gives RowIndex -1, so indexing Rows throws
        /// and the handler only logs.
        /// </summary>
        private void grd_service_level_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    grd_service_level.Rows[e.RowIndex].Selected = true;
                    rowIndex = e.RowIndex;
                    grd_service_level.CurrentCell = grd_service_level.Rows[e.RowIndex].Cells[1];
                    cntxtMenuStrip_clear.Show(grd_service_level, e.Location);
                    // The second Show reopens the menu at the mouse pointer's screen position,
                    // which is where it finally appears.
                    cntxtMenuStrip_clear.Show(Cursor.Position);
                }
                else
                {
                    // Closes a menu that was left open.
                    cntxtMenuStrip_clear.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "grd_service_level_CellMouseUp", ex);
            }
        }

        /// <summary>
        /// Empties Start and End of the row last right-clicked. Each of the two null assignments
        /// writes through the binding to the level object and raises CellValueChanged. That handler
        /// skips validation for a null value and marks the page as changed.
        /// </summary>
        private void cntxtMenuStrip_clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Skips the grid's new-row line, which has no level object behind it.
                if (!grd_service_level.Rows[rowIndex].IsNewRow)
                {
                    grd_service_level.Rows[rowIndex].Cells["text_start"].Value = null;
                    grd_service_level.Rows[rowIndex].Cells["text_end"].Value = null;
                    // The right-click made the start cell current, so it is being edited; its edit
                    // box still holds the old start, which ending the edit would write back.
                    grd_service_level.CancelEdit();

                    // Repaints so the emptied cells show at once. The menu is then hidden by hand,
                    // because it was opened with Show.
                    grd_service_level.Invalidate();
                    cntxtMenuStrip_clear.Visible = false;
                    WallBoardApp.LogInfo("Services level grid Row" + rowIndex + "cleared");
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "cntxtMenuStrip_clear_Click", ex);
            }
        }

        // Information for each Skill Filter row
        private void BindingServicelevel()
        {
            try
            {
                List<ServiceLevelModel> dataset = new List<ServiceLevelModel>();

                // Creates an empty set of levels when none is stored, so the rest of this method
                // and later Copy calls have an object to work on.
                if (WallBoardApp.Instance.ObjSettings.ServiceLevel == null)
                {
                    WallBoardApp.Instance.ObjSettings.ServiceLevel = new SettingsServiceLevel();
                }

                string UIheading = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString();
                
                // Each level's Name becomes the language tag's text in lower case plus its number.
                // If the tag gave Service Level, the rows read service level 1 to service level 5.
                // The names are rewritten on every bind, so stored names never reach the grid.
                WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.Name = WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 1";
                WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.Name = WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 2";
                WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.Name = WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 3";
                WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.Name = WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 4";
                WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.Name = WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel").ToLower() + " 5";
                // The list holds the settings' own objects, so a cell edit changes ObjSettings
                // directly. Grid row 0 is level 1 and row 4 is level 5.
                dataset.Add(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1);
                dataset.Add(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2);
                dataset.Add(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3);
                dataset.Add(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4);
                dataset.Add(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5);

                // Only the first cumulative level is given level 1's range, and this copy is made
                // only when binding.
                WallBoardApp.Instance.ObjSettings.ServiceLevel.CumilativeServiceLevel1.Start = WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.Start;
                WallBoardApp.Instance.ObjSettings.ServiceLevel.CumilativeServiceLevel1.End = WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.End;

                // The BindingList wrapped in a BindingSource lets cell edits flow back into the
                // model objects through each column's DataPropertyName.
                BindingList<ServiceLevelModel> bindingList = new BindingList<ServiceLevelModel>(dataset);
                var source = new BindingSource(bindingList, null);
                grd_service_level.DataSource = source;

                // Only the first three generated columns stay visible, and every later one is
                // hidden. This relies on the order in which the grid generates columns from
                // ServiceLevelModel's properties.
                for (int index = 3; index < grd_service_level.ColumnCount; index++)
                {
                    grd_service_level.Columns[index].Visible = false;
                }
                // The name column is fixed and grayed, so only the ranges can be edited.
                grd_service_level.Columns[0].ReadOnly = true;
                grd_service_level.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
                grd_service_level.AllowUserToAddRows = true;

                // Every handler finds cells by these names, so any rename here must be made there
                // as well.
                grd_service_level.Columns[0].Name = "text_name";
                grd_service_level.Columns[1].Name = "text_start";
                grd_service_level.Columns[2].Name = "text_end";

                grd_service_level.Columns[0].HeaderText = WallBoardApp.Instance.GetLanguageTagValue("ReportViewer.ServiceLevel");
                grd_service_level.Columns[1].HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.Start");
                grd_service_level.Columns[2].HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.End");

                // Binds the three visible columns explicitly to Name, Start and End, whatever the
                // generated order put in them.
                grd_service_level.Columns[0].DataPropertyName = "Name";
                grd_service_level.Columns[1].DataPropertyName = "Start";
                grd_service_level.Columns[2].DataPropertyName = "End";

                // Left off so the grid keeps exactly five rows and the user cannot add a sixth.
                grd_service_level.AllowUserToAddRows = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "BindingServicelevel()", ex);
            }
        }

        /// <summary>
        /// Checks the cell that just changed: column 1 is Start and column 2 is End. Changes in
        /// other columns or in the header row go straight to marking the page as changed. The rules
        /// are that values are whole numbers from zero up, a row's Start is below its End, and no
        /// value may meet or fall inside another row's range. Each failure shows one message,
        /// empties the offending cell and sets IsMessagePoped.
        /// </summary>
        private void grd_service_level_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cleared on every change, including the nested change raised when this handler
                // empties a cell. Each failure therefore sets it again only after its clearing
                // assignment.
                IsMessagePoped = false;
                string QueueSID = string.Empty;

                // if the value in the start column is edited
                if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                {
                    try
                    {
                        // Only a parse test. Any non-empty text that Convert.ToInt32 rejects, such
                        // as 1.5, abc or a number above Int32.MaxValue, lands in the catch below.
                        if (grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != null
                            && !grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim().Equals(string.Empty))
                        {
                            Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString());
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"),
                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                        // Emptying the cell raises this handler again. IsMessagePoped is set after
                        // the assignment so that the nested call's reset does not undo it, and the
                        // return skips marking the page as changed.
                        grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = String.Empty;
                        IsMessagePoped = true;
                        return;
                    }
            
                    // if the user entered some text into the start box
                    try
                    {
                        // Reached only with a value that parses or is empty. The trimmed text is
                        // written back, so ' 30 ' is stored as '30'.
                        if (grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != null &&
                            grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != string.Empty)
                        {
                            grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim();
                            // Zero is allowed. A negative value such as -5 goes to the else branch
                            // at the end, which empties the cell.
                            int value = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim());

                            // if the value is not negative
                            if (value >= 0)
                            {
                                int stvalue;
                                int endvalue;

                                // if both the start value and the end value are entered
                                if (grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != null && 
                                  grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != string.Empty && 
                                  grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != null && 
                                  grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != string.Empty)
                                {
                                    //if -- the start value is greater than the end value
                                    // or if - the start value equals the end value
                                    
                                    stvalue = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim());
                                    endvalue = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim());

                                    // Start must be strictly below the same row's End. With End
                                    // 20, a Start of 30 or of 20 is refused and 19 passes; a row
                                    // with no End yet never reaches this test.
                                    if (stvalue > endvalue || stvalue == endvalue)
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEndValueValidation"),
                                   WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                        grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = string.Empty;
                                        IsMessagePoped = true;
                                        return;
                                    }
                                }

                                    // Compares the new Start with every row. A row with both
                                    // values is treated as a range from minValue to maxvalue, and
                                    // a row with only one value is checked for an equal value
                                    // only. The first conflict shows its message and breaks out,
                                    // so one edit gives at most one message.
                                    for (int i = 0; i < grd_service_level.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            // The edited row itself also passes this test, but
                                            // every branch below requires i to differ from
                                            // e.RowIndex before it reports anything.
                                            if ((grd_service_level.Rows[i].Cells["text_start"].Value != null && grd_service_level.Rows[i].Cells["text_start"].Value != string.Empty) && (grd_service_level.Rows[i].Cells["text_end"].Value != null && grd_service_level.Rows[i].Cells["text_end"].Value != string.Empty))
                                            {
                                                // A stored value that is not numeric makes this
                                                // throw. The catch at the end of the loop body logs
                                                // it, and checking goes on with the next row.
                                                int minValue = Convert.ToInt32(grd_service_level.Rows[i].Cells["text_start"].Value.ToString().Trim());
                                                int maxvalue = Convert.ToInt32(grd_service_level.Rows[i].Cells["text_end"].Value.ToString().Trim());
                                                //if the row index does not equal the counter of the loop and the end column value is not null, then check to make sure the values are not already used
                                                if (e.RowIndex != i && grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != null)
                                                {
                                                    if (!grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim().Equals(string.Empty))
                                                    {
                                                        // store the end value as an integer for comparison
                                                        int currentEndValue = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim());

                                                        // if - the minimum value lies between the start value and the end value
                                                        // or if - the max value lies between the start value and the end value
                                                        // or if - the start value lies between the minimum value and the max value
                                                        // or if - the end value lies between the minimum value and the max value
                                                        // or if - the end value is <= the minimum value and the start value is >= the max value
                                                        if ((minValue >= value && minValue <= currentEndValue) || 
                                                        (maxvalue >= value && maxvalue <= currentEndValue) || 
                                                        (value >= minValue && value <= maxvalue) || 
                                                        (currentEndValue >= minValue && currentEndValue <= maxvalue) ||
                                                        (currentEndValue <= minValue && value >= maxvalue))
                                                        {
                                                            // Any shared point counts as a clash, ends included.
                                                            // With row i at 10 to 20, a new range of 15 to 30
                                                            // clashes because 15 lies inside 10 to 20, and 20 to
                                                            // 30 clashes because the ends touch. A range of 25
                                                            // to 30 passes all five tests.
                                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"),
                                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);

                                                            // remove the value from the cell
                                                            grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = string.Empty;
                                                            // The break leaves the row loop but not the handler,
                                                            // so the page is still marked as changed below.
                                                            IsMessagePoped = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An End that is empty or only spaces skips row i
                                                        // altogether, including the equal-value check after
                                                        // this block.
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    // checks if different service has entered values in between range
                                                    if (i != e.RowIndex && (value > minValue && value < maxvalue))
                                                    {
                                                        // Strict bounds apply here. With row i at 10 to 20,
                                                        // a Start of 15 clashes at this point, while 10 or
                                                        // 20 are left to the equal-value check just below.
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"),
                                                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                        grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = string.Empty;
                                                        IsMessagePoped = true;
                                                        break;
                                                    }
                                                }

                                                // checks if a different service exists with the same value
                                                if (i != e.RowIndex && (value == minValue || value == maxvalue))
                                                {
                                                    // Catches a new Start equal to either end of another
                                                    // row's range, for example 20 against 10 to 20, when
                                                    // the earlier tests have not already broken out.
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"),
                                                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                                    grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = string.Empty;
                                                    IsMessagePoped = true;
                                                    break;
                                                }
                                            }

                                            else
                                            {
                                                // Row i is partly filled or empty. A missing value
                                                // becomes -1, which can never equal the new Start
                                                // because that is at least zero here.
                                                bool hasStart = grd_service_level.Rows[i].Cells["text_start"].Value != null && !grd_service_level.Rows[i].Cells["text_start"].Value.ToString().Trim().Equals(string.Empty);
                                                bool hasEnd = (grd_service_level.Rows[i].Cells["text_end"].Value != null && !grd_service_level.Rows[i].Cells["text_end"].Value.ToString().Trim().Equals(string.Empty));
                                                int currentstValue = hasStart == true ? Convert.ToInt32(grd_service_level.Rows[i].Cells["text_start"].Value.ToString().Trim()) : -1;
                                                int currentendValue = hasEnd == true ? Convert.ToInt32(grd_service_level.Rows[i].Cells["text_end"].Value.ToString().Trim()) : -1;
                                                // if it's not the current row, then check if the value already exists. cannot have two rows with the same value. 
                                                if (i != e.RowIndex && (value == currentstValue || value == currentendValue))
                                                {
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"),
                                                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                    grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = string.Empty;
                                                    IsMessagePoped = true;
                                                    break;
                                                }
                                            }   
                                        }
                                        catch (Exception ex)
                                        {
                                            // Logs and carries on, so one bad row does not stop
                                            // the other rows from being checked.
                                            WallBoardApp.LogException("ServiceLevel", "grd_service_level_CellValueChanged() -> Validation Column[1] text_Start -> first_loop", ex);
                                        }
                                    }
                            }
                            else
                            {
                                // A negative Start, such as -5, is emptied with the same message
                                // as non-numeric input.
                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"),
                                WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value = string.Empty;
                                IsMessagePoped = true;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Anything thrown outside the row loop is logged here, and the page is
                        // then still marked as changed.
                        WallBoardApp.LogException("ServiceLevel", "grd_service_level_CellValueChanged() -> Validation Column[1] text_Start", ex);
                    }
                }

                // col index = 2 i.e End column
                else if (e.ColumnIndex == 2 && e.RowIndex >= 0)
                {
                    // check to see if it's not a number
                    try
                    {
                        // The same parse test as for Start, applied to the End cell.
                        if (grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != null
                        && !grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim().Equals(string.Empty))
                        {
                            Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim());
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"),
                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                        // As on the Start side, the flag is set after the clearing assignment,
                        // which re-enters this handler, and the return skips marking the page as
                        // changed.
                        grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                        IsMessagePoped = true;
                        return;
                    }

                    // if the user enterd a things into the end box
                    try
                    {
                        // Trims the End in place, so '40 ' is stored as '40'. The End must then
                        // also be zero or more.
                        if (grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != null && grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != string.Empty)
                        {
                            grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim();
                            int value = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim());

                            // if the end value is not negative
                            if (value >= 0)
                            {
                                int stvalue;
                                int endvalue;

                                // if the start value is valid and the end value is valid

                                if (grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != null &&
                                   grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != string.Empty &&
                                   grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value != null &&
                                   !grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.Equals(string.Empty))
                                {
                                    // if the start value is greater than the end value, or the start value equals the end value, display error
                                    stvalue = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim());
                                    endvalue = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value.ToString().Trim());

                                    // Refuses an End at or below the same row's Start. With Start
                                    // 20, an End of 20 or 10 is emptied and 21 passes; the message
                                    // differs from the one on the Start side.
                                    if (stvalue > endvalue || stvalue == endvalue)
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdStartValue"),
                                   WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                        grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                                        IsMessagePoped = true;
                                        return;
                                    }
                                }
                                    // Mirrors the Start loop. Each other row is checked for a
                                    // clash with the new End, alone or together with this row's
                                    // Start, and the first clash breaks out with one message.
                                    for (int i = 0; i < grd_service_level.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            if ((grd_service_level.Rows[i].Cells["text_start"].Value != null && grd_service_level.Rows[i].Cells["text_start"].Value != string.Empty) && (grd_service_level.Rows[i].Cells["text_end"].Value != null && grd_service_level.Rows[i].Cells["text_end"].Value != string.Empty))
                                            {
                                                int minValue = Convert.ToInt32(grd_service_level.Rows[i].Cells["text_start"].Value.ToString().Trim());
                                                int maxvalue = Convert.ToInt32(grd_service_level.Rows[i].Cells["text_end"].Value.ToString().Trim());

                                                // With a non-empty Start on the edited row, both
                                                // values are tested against row i, while a Start of
                                                // empty text skips row i through the continue. A
                                                // null Start, or row i being the edited row, leads
                                                // to the End-only test.
                                                if (e.RowIndex != i && grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value != null)
                                                {
                                                    if (!grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim().Equals(string.Empty))
                                                    {
                                                        int currentstValue = Convert.ToInt32(grd_service_level.Rows[e.RowIndex].Cells["text_start"].Value.ToString().Trim());
                                                        if ((minValue >= value && minValue <= currentstValue) ||
                                                        (maxvalue >= value && maxvalue <= currentstValue) ||
                                                        (value >= minValue && value <= maxvalue) ||
                                                        (currentstValue >= minValue && currentstValue <= maxvalue) ||
                                                        (currentstValue <= minValue && value >= maxvalue))
                                                        {
                                                            // Uses five conditions as written, with value as the
                                                            // new End and currentstValue as this row's Start.
                                                            // With row i at 10 to 20 and this row's Start at 5,
                                                            // an End of 15 clashes because 15 lies inside 10 to
                                                            // 20.
                                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"),
                                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                                                            grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                                                            IsMessagePoped = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    // checks if different service has entered values in between range
                                                    if (i != e.RowIndex && (value > minValue && value < maxvalue))
                                                    {
                                                        // Strict bounds again. With row i at 10 to 20, an
                                                        // End of 15 clashes here, while an End of 20 is left
                                                        // to the equal-value check.
                                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyEntered"),
                                                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                        grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                                                        IsMessagePoped = true;
                                                        break;
                                                    }
                                                }

                                                // checks if a different service exists with the same value
                                                if (i != e.RowIndex && (value == minValue || value == maxvalue))
                                                {
                                                    // Catches a new End equal to either end of another
                                                    // range, for example 10 against 10 to 20.
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"),
                                                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                                    grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                                                    IsMessagePoped = true;
                                                    break;
                                                }
                                            }

                                            else
                                            {
                                                bool hasStart = grd_service_level.Rows[i].Cells["text_start"].Value != null && !grd_service_level.Rows[i].Cells["text_start"].Value.ToString().Trim().Equals(string.Empty);
                                                bool hasEnd = (grd_service_level.Rows[i].Cells["text_end"].Value != null && !grd_service_level.Rows[i].Cells["text_end"].Value.ToString().Trim().Equals(string.Empty));
                                                // Missing values become -1, which never matches an
                                                // End that passed the non-negative test.
                                                int currentstValue = hasStart == true ? Convert.ToInt32(grd_service_level.Rows[i].Cells["text_start"].Value.ToString().Trim()) : -1;
                                                int currentendValue = hasEnd == true ? Convert.ToInt32(grd_service_level.Rows[i].Cells["text_end"].Value.ToString().Trim()) : -1;
                                                // if it's not the current row, then check if the end value already exists. cannot have two rows with the same value. 
                                                if (i != e.RowIndex && (value == currentstValue || value == currentendValue))
                                                {
                                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdAlreadyExist"),
                                                        WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                    grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                                                    IsMessagePoped = true;
                                                    break;
                                                }
                                            } 
                                        }
                                        catch (Exception ex)
                                        {
                                            // Logged for this row, and the loop goes on with the
                                            // next row.
                                            WallBoardApp.LogException("ServiceLevel", "grd_service_level_CellValueChanged() -> Validation Column[2] text_end -> four_loop", ex);
                                        }
                                    }
                            }
                            else
                            {
                                // A negative End is emptied with the same message as non-numeric
                                // input.
                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdValidation"),
                                    WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                grd_service_level.Rows[e.RowIndex].Cells["text_end"].Value = string.Empty;
                                IsMessagePoped = true;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                                                            // Errors outside the row loop are logged, and the
                                                            // page is still marked as changed.
                                                            WallBoardApp.LogException("ServiceLevel", "grd_service_level_CellValueChanged() -> Validation Column[2] text_end", ex);
                    }
                }
                // Reached after a passing edit, after a clash that broke out of a row loop, and
                // for changes in other columns or the header row. Only the early returns skip it.
                IsServiceLevelChanged = true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "grd_service_level_CellValueChanged()", ex);
            }
        }

        /// <summary>
        /// Returns true when the page may be saved. It checks the interval text first, then that
        /// every level for which IsServiceLevelExist is true has both a Start and an End. It
        /// returns true without any checks when ObjSettings or its ServiceLevel is null, and false
        /// after logging when something unexpected is thrown.
        /// </summary>
        public bool ValidateServiceLevel()
        {
            try
            {
                // Turns the interval text black, drops the grid selection and moves focus to the
                // interval box before any value is read.
                setFocus();
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    if (WallBoardApp.Instance.ObjSettings.ServiceLevel != null)
                    {
                        // True only when none of the five levels exists; then an interval box that
                        // is empty or shows the placeholder is accepted and nothing else is
                        // checked. An interval typed with no levels still goes through the checks
                        // below.
                        if ((!WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.IsServiceLevelExist()) && (!(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.IsServiceLevelExist()) && !(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.IsServiceLevelExist() || WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.IsServiceLevelExist()) && (!WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.IsServiceLevelExist())))
                        {
                            if (txtbx_Interval.Text.Equals(PlaceHolder) || txtbx_Interval.Text.Equals(string.Empty))
                            {
                                return true;
                            }
                        }
                        // An interval is stored but the box shows the placeholder, so the interval
                        // was cleared on screen, and the page is refused.
                        if (!String.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevelInterval) && txtbx_Interval.Text.Equals(PlaceHolder))
                        {
                            if (!IsMessagePoped)
                            {
                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return false;
                        }

                        try
                        {
                            try
                            {
                                // A plain whole number such as 30 parses here and is refused,
                                // because the interval must be written as a time span. Only text
                                // that Convert.ToInt32 rejects goes on to TimeSpan.Parse in the
                                // catch.
                                Convert.ToInt32(txtbx_Interval.Text);

                                if (!IsMessagePoped)
                                {
                                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return false;
                            }
                            catch (Exception)
                            {
                                // Text that TimeSpan.Parse cannot read throws into the outer
                                // catch. 00:30:00 is thirty minutes, which is at least the
                                // minimum, zero days and under five hours, so it passes all three
                                // tests below.
                                TimeSpan result = TimeSpan.Parse(txtbx_Interval.Text);
                                int days = result.Days;
                                int hours = result.Hours;
                                // 00:05:00 stops here with the range message.
                                if (result < MinimumInterval)
                                {
                                    if (!IsMessagePoped)
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    return false;
                                }
                                // Only spans over 23 days stop here. Shorter spans of one day or
                                // more go on to the five-hour test, which gives the range message
                                // instead.
                                if (days > IntervalmaxDays)
                                {
                                    if (!IsMessagePoped)
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    return false;
                                }
                                // 06:00:00 is over five hours and is refused here.
                                if (result > IntervalmaxHours)
                                {
                                    if (!IsMessagePoped)
                                    {
                                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    return false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The box is reset to the gray placeholder only when the exception
                            // message contains this parse-failure phrase; other exceptions leave
                            // the typed text in place. For example, with levels present, no stored
                            // interval and the placeholder still shown, both parses fail and
                            // execution lands here, so the placeholder is redrawn and false is
                            // returned.
                            if (ex.Message.Contains("recognized as a valid TimeSpan"))
                            {
                                txtbx_Interval.ForeColor = System.Drawing.Color.LightGray;
                                txtbx_Interval.Text = PlaceHolder;
                            }
                            if (!IsMessagePoped)
                            {
                                MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return false;
                        }
                        // The per-level checks run only when no grid message is pending. Otherwise
                        // the else branch fails once without a message and clears the flag, so the
                        // next attempt shows messages again.
                        if (!IsMessagePoped)
                        {
                            try
                            {
                                // Levels 1 to 5 are checked in order, and the first one with a
                                // missing Start or End stops validation with a message naming
                                // which value is missing. An exception inside one level's block is
                                // logged, and the next level is still checked.
                                if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.IsServiceLevelExist())
                                {
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.Start))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterStartValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.End))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterEndValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ServiceLevel", "ValidateServiceLevel() -> Service Level 1 Validation", ex);
                            }

                            try
                            {
                                // Same check for level 2.
                                if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.IsServiceLevelExist())
                                {
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.Start))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterStartValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.End))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterEndValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ServiceLevel", "ValidateServiceLevel() -> Service Level 2 Validation", ex);
                            }

                            try
                            {
                                // Same check for level 3.
                                if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.IsServiceLevelExist())
                                {
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.Start))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterStartValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.End))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterEndValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ServiceLevel", "ValidateServiceLevel() -> Service Level 3 Validation", ex);
                            }

                            try
                            {
                                // Same check for level 4.
                                if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.IsServiceLevelExist())
                                {
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.Start))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterStartValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.End))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterEndValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ServiceLevel", "ValidateServiceLevel() -> Service Level 4 Validation", ex);
                            }

                            try
                            {
                                // Same check for level 5.
                                if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.IsServiceLevelExist())
                                {
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.Start))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterStartValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.End))
                                    {
                                        if (!IsMessagePoped)
                                        {
                                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.ThresholdEnterEndValue"),
                                            WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        }
                                        return false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("ServiceLevel", "ValidateServiceLevel() -> Service Level 5 Validation", ex);
                            }
                        }
                        else
                        {
                            IsMessagePoped = false;
                            return false;
                        }
                        // Cleared before the final true, so later validations start fresh.
                        IsMessagePoped = false;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "ValidateServiceLevel()", ex);
                return false;
            }
            // Reached when every check passes, and also when ObjSettings or
            // ObjSettings.ServiceLevel is null.
            return true;
        }

        /// <summary>
        /// Shared by ValidateServiceLevel and RevertServiceLevel. It sets black text even over the
        /// placeholder, which is otherwise drawn gray.
        /// </summary>
        public void setFocus()
        {
            try
            {
                txtbx_Interval.ForeColor = Color.Black;
                grd_service_level.ClearSelection();
                txtbx_Interval.Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "setFocus()", ex);
            }
        }

        /// <summary>
        /// Saves the page only when it has changed, and does no validation itself. In order, it
        /// stores the interval and retakes the snapshot, then updates the service-level time fields
        /// and the display template columns. It then zeroes the call centers' counters, gives each
        /// call center a new copy of the levels and calls SetNextInterval.
        /// </summary>
        public void Ok()
        {
            try
            {
                // Clears any pending message flag, so the next validation can show its own
                // messages.
                IsMessagePoped = false;
                if (IsServiceLevelChanged)
                {
                    // Any text other than the placeholder is stored as typed. The placeholder is
                    // stored as an empty interval and drawn gray.
                    if (txtbx_Interval.Text != PlaceHolder)
                    {
                        WallBoardApp.Instance.ObjSettings.ServiceLevelInterval = txtbx_Interval.Text;
                    }
                    else
                    {
                        txtbx_Interval.ForeColor = System.Drawing.Color.LightGray;
                        WallBoardApp.Instance.ObjSettings.ServiceLevelInterval = string.Empty;
                    }
                    // From here on, RevertServiceLevel returns to the values being saved now.
                    oldSettingsServiceLevel = WallBoardApp.Instance.ObjSettings.ServiceLevel.Copy();

                    if (WallBoardApp.Instance.ObjSettings.ServiceLevel != null)
                    {
                        // True when at least one of the five levels exists.
                        if ((WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.IsServiceLevelExist()) || (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.IsServiceLevelExist()) || (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.IsServiceLevelExist() || WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.IsServiceLevelExist()) || (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.IsServiceLevelExist()))
                        {
                            // Year 1 marks a DateTime left at its default value, so this branch
                            // means an end time was already recorded; the previous start and end
                            // are then both reset to the default.
                            if (WallBoardApp.Instance.EndServicelevel.Year != 1)
                            {
                                WallBoardApp.Instance.PreviousStartServicelevel = new DateTime();
                                WallBoardApp.Instance.PreviousEndServicelevel = WallBoardApp.Instance.PreviousStartServicelevel;
                            }
                            // Stamps the current local time as the end time and sets IsPurged
                            // whenever any level exists.
                            WallBoardApp.Instance.EndServicelevel = DateTime.Now;
                            WallBoardApp.Instance.IsPurged = true;
                            WallBoardApp.LogInfo("Service level Configured.");
                        }
                        else
                        {
                            // With no levels, a recorded end time is reset to the default value,
                            // and an unset one is left alone.
                            if (WallBoardApp.Instance.EndServicelevel.Year != 1)
                            {
                                WallBoardApp.Instance.EndServicelevel = new DateTime();
                            }
                        }
                        // Adds or removes the service-level columns in every display template to
                        // match the levels that now exist.
                        AddServicestoDt();
                    }
                    // ResetServiceLevel zeroes the counters on each call center's current object
                    // before AddToCallCenter replaces that object with a new copy from the
                    // settings.
                    ResetServiceLevel();
                    AddToCallCenter();
                    if (WallBoardApp.Instance.ObjSettings.ServiceLevel != null)
                    {
                        // Runs on the settings object after the call centers have received their
                        // copies.
                        WallBoardApp.Instance.ObjSettings.ServiceLevel.SetNextInterval();
                    }
                    // ResetServiceLevel already cleared this flag; it is set to false again at the
                    // end.
                    IsServiceLevelChanged = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "Ok()", ex);
            }
        }

        /// <summary>
        /// Gives every call center in BWCallCenterDictionary the result of Copy on the current
        /// levels, replacing the object it held. If ObjSettings.ServiceLevel is null, the first
        /// Copy throws and the loop stops after logging.
        /// </summary>
        private void AddToCallCenter()
        {
            try
            {
                foreach (UnityDashboard.CallCenter objCallCenter in WallBoardApp.Instance.BWCallCenterDictionary.Values)
                {
                    objCallCenter.objSettingsServiceLevel = WallBoardApp.Instance.ObjSettings.ServiceLevel.Copy();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "AddToCallCenter", ex);
            }
        }

        /// <summary>
        /// For each call center, zeroes the answered counts of the five levels and the five
        /// cumulative levels, including the plain levels' last-interval counts. It also zeroes
        /// their percentages, their service-level answer counts, the totals and SLProcessCounter,
        /// and leaves the ranges as they are. A center whose objSettingsServiceLevel is null
        /// throws, and the remaining centers are skipped.
        /// </summary>
        private void ResetServiceLevel()
        {
            try
            {
                foreach (KeyValuePair<string, UnityDashboard.CallCenter> entry in WallBoardApp.Instance.BWCallCenterDictionary)
                {
                    entry.Value.objSettingsServiceLevel.ServiceLevel1.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel2.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel3.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel4.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel5.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.TotalCalls = 0;
                    entry.Value.objSettingsServiceLevel.TotalCallsInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel1.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel2.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel3.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel4.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel5.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel1.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel2.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel3.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel4.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel5.PercentServiceLevel = 0.0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnsweredServiceLevel = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnswered = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeTotalCalls = 0;
                    entry.Value.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel = 0;
                    entry.Value.objSettingsServiceLevel.SLProcessCounter = 0;
                    WallBoardApp.LogInfo(entry.Value.Name + " Call center value resetted.");
                }
                // Clearing the flag here means it is false even if a later step in Ok throws.
                IsServiceLevelChanged = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "ResetServiceLevel()", ex);
            }
        }

        /// <summary>
        /// Walks every display template, and for each level 1 to 5 either offers or removes its
        /// columns. An existing level gets three available summary columns: a service-level
        /// percentage, calls answered within it as an integer and an average service level as a
        /// percentage. A level that does not exist has those columns taken out of both lists, and
        /// templates then left with no included summary or user columns are recorded in
        /// RemoveDisplay.
        /// </summary>
        public void AddServicestoDt()
        {
            try
            {
                foreach (DisplayTemplate objDisplays in WallBoardApp.Instance.DisplayTemplateList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel1.IsServiceLevelExist())
                        {
                            // The three columns are added only when neither list already has the
                            // queueServiceLevel1 header, so running this again after another Ok
                            // adds nothing. The test looks at that one header only.
                            if (!objDisplays.DisplaySummaryStats.IncludedColumnsList.Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel1")
                                && !objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel1"))
                            {
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueServiceLevel1", SummaryStatsColumn.Type.ServiceLevel1, StatsColumn.DataType.PERCENTAGE));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueCallsAnsweredSL1", SummaryStatsColumn.Type.CallsAnseweredSL1, StatsColumn.DataType.INTEGER));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueAvgServiceLevel1", SummaryStatsColumn.Type.AvgServiceLevel1, StatsColumn.DataType.PERCENTAGE));
                                WallBoardApp.LogInfo(objDisplays.Name + " Service level 1 & Service Level Added");
                            }
                        }
                        else
                        {
                            // Removal is done in two calls: first the percentage and
                            // calls-answered columns together, then the average column alone.
                            Removefromlist(objDisplays, "queueServiceLevel1", "queueCallsAnsweredSL1");
                            Removefromlist(objDisplays, "queueAvgServiceLevel1", string.Empty);
                        }

                        // Same handling for level 2.
                        if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel2.IsServiceLevelExist())
                        {
                            if (!objDisplays.DisplaySummaryStats.IncludedColumnsList.Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel2")
                                && !objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel2"))
                            {
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueServiceLevel2", SummaryStatsColumn.Type.ServiceLevel2, StatsColumn.DataType.PERCENTAGE));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueCallsAnsweredSL2", SummaryStatsColumn.Type.CallsAnseweredSL2, StatsColumn.DataType.INTEGER));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueAvgServiceLevel2", SummaryStatsColumn.Type.AvgServiceLevel2, StatsColumn.DataType.PERCENTAGE));
                                WallBoardApp.LogInfo(objDisplays.Name + " Service level 2 Added");
                            }
                        }
                        else
                        {
                            Removefromlist(objDisplays, "queueServiceLevel2", "queueCallsAnsweredSL2");
                            Removefromlist(objDisplays, "queueAvgServiceLevel2", string.Empty);
                        }

                        // Same handling for level 3.
                        if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel3.IsServiceLevelExist())
                        {
                            if (!objDisplays.DisplaySummaryStats.IncludedColumnsList.Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel3")
                                && !objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel3"))
                            {
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueServiceLevel3", SummaryStatsColumn.Type.ServiceLevel3, StatsColumn.DataType.PERCENTAGE));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueCallsAnsweredSL3", SummaryStatsColumn.Type.CallsAnseweredSL3, StatsColumn.DataType.INTEGER));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueAvgServiceLevel3", SummaryStatsColumn.Type.AvgServiceLevel3, StatsColumn.DataType.PERCENTAGE));
                                WallBoardApp.LogInfo(objDisplays.Name + " Service level 3 Added");
                            }
                        }
                        else
                        {
                            Removefromlist(objDisplays, "queueServiceLevel3", "queueCallsAnsweredSL3");
                            Removefromlist(objDisplays, "queueAvgServiceLevel3", string.Empty);
                        }

                        // Same handling for level 4.
                        if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel4.IsServiceLevelExist())
                        {
                            if (!objDisplays.DisplaySummaryStats.IncludedColumnsList.Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel4")
                                && !objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel4"))
                            {
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueServiceLevel4", SummaryStatsColumn.Type.ServiceLevel4, StatsColumn.DataType.PERCENTAGE));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueCallsAnsweredSL4", SummaryStatsColumn.Type.CallsAnseweredSL4, StatsColumn.DataType.INTEGER));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueAvgServiceLevel4", SummaryStatsColumn.Type.AvgServiceLevel4, StatsColumn.DataType.PERCENTAGE));
                                WallBoardApp.LogInfo(objDisplays.Name + " Service level 4 Added");
                            }
                        }
                        else
                        {
                            Removefromlist(objDisplays, "queueServiceLevel4", "queueCallsAnsweredSL4");
                            Removefromlist(objDisplays, "queueAvgServiceLevel4", string.Empty);
                        }

                        // Same handling for level 5.
                        if (WallBoardApp.Instance.ObjSettings.ServiceLevel.ServiceLevel5.IsServiceLevelExist())
                        {
                            if (!objDisplays.DisplaySummaryStats.IncludedColumnsList.Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel5")
                                && !objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Exists(SummaryStatsColumn => SummaryStatsColumn.Header == "queueServiceLevel5"))
                            {
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueServiceLevel5", SummaryStatsColumn.Type.ServiceLevel5, StatsColumn.DataType.PERCENTAGE));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueCallsAnsweredSL5", SummaryStatsColumn.Type.CallsAnseweredSL5, StatsColumn.DataType.INTEGER));
                                objDisplays.DisplaySummaryStats.GetAvailableColumnsList().Add(new SummaryStatsColumn("queueAvgServiceLevel5", SummaryStatsColumn.Type.AvgServiceLevel5, StatsColumn.DataType.PERCENTAGE));
                                WallBoardApp.LogInfo(objDisplays.Name + " Service level 5 Added");
                            }
                        }
                        else
                        {
                            Removefromlist(objDisplays, "queueServiceLevel5", "queueCallsAnsweredSL5");
                            Removefromlist(objDisplays, "queueAvgServiceLevel5", string.Empty);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error in one template is logged. The empty check below still runs for
                        // that template, and the loop goes on.
                        WallBoardApp.LogException("ServiceLevel", "AddServicestoDt()->Inside foreach loop", ex);
                    }

                    // A template counts as empty only when both its summary and its user lists
                    // have no included columns; columns that are merely available do not count.
                    if (objDisplays.DisplaySummaryStats.IncludedColumnsList.Count <= 0)
                    {
                        if (objDisplays.DisplayUserStats.IncludedColumnsList.Count <= 0)
                        {
                            RemoveDisplay.Add(objDisplays.Id);
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "AddServicestoDt()", ex);
            }
        }

        //eg sl3, slcalsanswer3
        private void Removefromlist(DisplayTemplate objDisplayTemplate, string Removeitem1, string RemoveItem2)
        {
            // Removes up to two columns, matched on Column rather than on Header, from the
            // template's included list and, through RemoveAvailableColumnList, from its available
            // list. The log line is written only when the first name is found in either list,
            // before anything is removed.
            try
            {
                if (objDisplayTemplate.DisplaySummaryStats.IncludedColumnsList.Exists(SummaryStatsColumn => SummaryStatsColumn.Column == Removeitem1) || objDisplayTemplate.DisplaySummaryStats.GetAvailableColumnsList().Exists(SummaryStatsColumn => SummaryStatsColumn.Column == Removeitem1))
                {
                    WallBoardApp.LogInfo("Service level removed->" + Removeitem1 + RemoveItem2 + "->From" + objDisplayTemplate.Name);
                }
                objDisplayTemplate.DisplaySummaryStats.IncludedColumnsList.RemoveAll(SummaryStatsColumn => SummaryStatsColumn.Column == Removeitem1);
                objDisplayTemplate.DisplaySummaryStats.IncludedColumnsList.RemoveAll(SummaryStatsColumn => SummaryStatsColumn.Column == RemoveItem2);
                objDisplayTemplate.DisplaySummaryStats.RemoveAvailableColumnList(Removeitem1);
                objDisplayTemplate.DisplaySummaryStats.RemoveAvailableColumnList(RemoveItem2);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "Removefromlist()", ex);
            }
        }

        private void RemoveEmptyDT()
        {

        }


        /// <summary>
        /// Does nothing when the page is unchanged. Otherwise it puts the snapshot's Copy back into
        /// ObjSettings.ServiceLevel, rebinds the grid to the restored objects and puts back the
        /// stored interval text.
        /// </summary>
        public void RevertServiceLevel()
        {
            try
            {
                if (IsServiceLevelChanged)
                {
                    WallBoardApp.Instance.ObjSettings.ServiceLevel = oldSettingsServiceLevel.Copy();
                    // Clearing DataSource first drops the rows bound to the replaced objects
                    // before BindingServicelevel binds the restored ones.
                    grd_service_level.DataSource = null;
                    BindingServicelevel();
                    // The stored interval is put back as it is, without the placeholder handling
                    // in LoadServiceLevel, so an empty stored interval leaves the box empty.
                    txtbx_Interval.Text = WallBoardApp.Instance.ObjSettings.ServiceLevelInterval;
                    setFocus();
                    // The text assignment above raised TextChanged and set the flag, so the flag
                    // is cleared last.
                    IsServiceLevelChanged = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "RevertServiceLevel()", ex);
            }
        }

        /// <summary>
        /// Shows the stored interval, or the gray placeholder when the stored value is null, empty
        /// or equal to the placeholder text.
        /// </summary>
        private void LoadServiceLevel()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings.ServiceLevelInterval != null && WallBoardApp.Instance.ObjSettings.ServiceLevelInterval != string.Empty && !WallBoardApp.Instance.ObjSettings.ServiceLevelInterval.Equals(PlaceHolder))
                {
                    txtbx_Interval.Text = WallBoardApp.Instance.ObjSettings.ServiceLevelInterval;
                }
                else
                {
                    txtbx_Interval.ForeColor = System.Drawing.Color.LightGray;
                    txtbx_Interval.Text = PlaceHolder;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "LoadServiceLevel()", ex);
            }
        }

        /// <summary>
        /// Sets the heading text from its language tag, with a colon appended, and the interval
        /// label text. It gives both labels, the interval box, the grid and the menu the
        /// application font at 9.75 points. When the selected language is da (Danish), the interval
        /// box moves right from x 274 to x 320.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                StringBuilder lbl = new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Heading")).Append(":");
                lbl_servicelevel.Text = lbl.ToString();
                lbl_servicelevel.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);

                lbl_interval.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Interval");
                lbl_interval.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);

                txtbx_Interval.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);

                grd_service_level.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                cntxtMenuStrip_clear.Font = new Font(WallBoardApp.ApplicationFont, 9.75f, FontStyle.Regular);
                if (WallBoardApp.Instance.ObjSettings != null && WallBoardApp.Instance.ObjSettings.LanguageSelected == "da")
                {
                    txtbx_Interval.Location = new Point(320, 17);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "ChangeFont()", ex);
            }
        }

        /// <summary>
        /// When focus leaves the box, surrounding spaces are trimmed, and an empty box returns to
        /// the gray placeholder, which through TextChanged marks the page as changed.
        /// IsMessagePoped is cleared so that the next validation can show messages.
        /// </summary>
        private void txtbx_Interval_Leave(object sender, EventArgs e)
        {
            try
            {
                txtbx_Interval.Text = txtbx_Interval.Text.Trim();
                if (txtbx_Interval.Text.Equals("") || txtbx_Interval.Equals(null))
                {
                    txtbx_Interval.Text = PlaceHolder;
                    txtbx_Interval.ForeColor = System.Drawing.Color.LightGray;
                }
                IsMessagePoped = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "txtbx_Interval_Leave()", ex);
            }
        }

        /// <summary>
        /// The placeholder is cleared only on a mouse click; entering the box with the keyboard
        /// leaves the placeholder text in place. Clearing it raises TextChanged and so marks the
        /// page as changed.
        /// </summary>
        private void txtbx_Interval_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtbx_Interval.Text.Equals(PlaceHolder))
                {
                    txtbx_Interval.Text = string.Empty;
                    txtbx_Interval.ForeColor = System.Drawing.Color.Black;
                }
                IsMessagePoped = false;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "txtbx_Interval_Click()", ex);
            }
        }

        /// <summary>
        /// Every change counts, including changes this control makes itself, such as showing or
        /// clearing the placeholder. That is why the constructor and RevertServiceLevel clear the
        /// flag after they set the text.
        /// </summary>
        private void txtbx_Interval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                IsServiceLevelChanged = true;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("ServiceLevel", "txtbx_Interval_TextChanged()", ex);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu strip, before the base
        /// disposal of the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a white panel that fills the control and holds a top strip with the heading and
        /// the interval box, the interval label and the grid. The grid starts with adding, deleting
        /// and resizing off, no row headers or scroll bars, columns filling its width, and
        /// EditOnEnter, so a cell goes into edit mode as soon as it becomes current. The box starts
        /// with the placeholder text and has its Click, TextChanged and Leave handlers wired here,
        /// while the Clear Row item has no handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceLevel_Panel = new Panel();
            this.lbl_interval = new Label();
            this.grd_service_level = new DataGridView();
            this.TopServicePanel = new Panel();
            this.txtbx_Interval = new TextBox();
            this.lbl_servicelevel = new Label();
            this.cntxtMenuStrip_clear = new ContextMenuStrip(this.components);
            this.clearRowToolStripMenuItem = new ToolStripMenuItem();
            this.ServiceLevel_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_service_level)).BeginInit();
            this.TopServicePanel.SuspendLayout();
            this.cntxtMenuStrip_clear.SuspendLayout();
            this.SuspendLayout();
            // 
            // ServiceLevel_Panel
            // 
            this.ServiceLevel_Panel.BackColor = Color.White;
            this.ServiceLevel_Panel.Controls.Add(this.lbl_interval);
            this.ServiceLevel_Panel.Controls.Add(this.grd_service_level);
            this.ServiceLevel_Panel.Controls.Add(this.TopServicePanel);
            this.ServiceLevel_Panel.Dock = DockStyle.Fill;
            this.ServiceLevel_Panel.Location = new Point(0, 0);
            this.ServiceLevel_Panel.Name = "ServiceLevel_Panel";
            this.ServiceLevel_Panel.Size = new Size(450, 520);
            this.ServiceLevel_Panel.TabIndex = 0;
            // 
            // lbl_interval
            // 
            this.lbl_interval.AutoSize = true;
            this.lbl_interval.Location = new Point(37, 72);
            this.lbl_interval.Name = "lbl_interval";
            this.lbl_interval.Size = new Size(106, 13);
            this.lbl_interval.TabIndex = 4;
            this.lbl_interval.Text = "Label_IntervalDetails";
            // 
            // grd_service_level
            // 
            this.grd_service_level.AllowUserToAddRows = false;
            this.grd_service_level.AllowUserToDeleteRows = false;
            this.grd_service_level.AllowUserToResizeColumns = false;
            this.grd_service_level.AllowUserToResizeRows = false;
            this.grd_service_level.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grd_service_level.BackgroundColor = Color.White;
            this.grd_service_level.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grd_service_level.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_service_level.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grd_service_level.Location = new Point(41, 96);
            this.grd_service_level.Name = "grd_service_level";
            this.grd_service_level.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            this.grd_service_level.RowHeadersVisible = false;
            this.grd_service_level.ScrollBars = ScrollBars.None;
            this.grd_service_level.Size = new Size(402, 269);
            this.grd_service_level.TabIndex = 10;
            // 
            // TopServicePanel
            // 
            this.TopServicePanel.Controls.Add(this.txtbx_Interval);
            this.TopServicePanel.Controls.Add(this.lbl_servicelevel);
            this.TopServicePanel.Dock = DockStyle.Top;
            this.TopServicePanel.Location = new Point(0, 0);
            this.TopServicePanel.Name = "TopServicePanel";
            this.TopServicePanel.Padding = new Padding(3, 17, 0, 0);
            this.TopServicePanel.Size = new Size(450, 43);
            this.TopServicePanel.TabIndex = 2;
            // 
            // txtbx_Interval
            // 
            this.txtbx_Interval.Location = new Point(274, 17);
            this.txtbx_Interval.Name = "txtbx_Interval";
            this.txtbx_Interval.Size = new Size(114, 20);
            this.txtbx_Interval.TabIndex = 5;
            this.txtbx_Interval.Text = "HH:MM:SS";
            this.txtbx_Interval.Click += new EventHandler(this.txtbx_Interval_Click);
            this.txtbx_Interval.TextChanged += new EventHandler(this.txtbx_Interval_TextChanged);
            this.txtbx_Interval.Leave += new EventHandler(this.txtbx_Interval_Leave);
            // 
            // lbl_servicelevel
            // 
            this.lbl_servicelevel.AutoSize = true;
            this.lbl_servicelevel.Location = new Point(37, 20);
            this.lbl_servicelevel.Name = "lbl_servicelevel";
            this.lbl_servicelevel.Size = new Size(74, 13);
            this.lbl_servicelevel.TabIndex = 0;
            this.lbl_servicelevel.Text = "Label_Interval";
            // 
            // cntxtMenuStrip_clear
            // 
            this.cntxtMenuStrip_clear.Items.AddRange(new ToolStripItem[] {
            this.clearRowToolStripMenuItem});
            this.cntxtMenuStrip_clear.Name = "cntxtMenuStrip_clear";
            this.cntxtMenuStrip_clear.Size = new Size(128, 26);
            // 
            // clearRowToolStripMenuItem
            // 
            this.clearRowToolStripMenuItem.Name = "clearRowToolStripMenuItem";
            this.clearRowToolStripMenuItem.Size = new Size(127, 22);
            this.clearRowToolStripMenuItem.Text = "Clear Row";
            // 
            // ServiceLevel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ServiceLevel_Panel);
            this.Name = "ServiceLevel";
            this.Size = new Size(450, 520);
            this.ServiceLevel_Panel.ResumeLayout(false);
            this.ServiceLevel_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_service_level)).EndInit();
            this.TopServicePanel.ResumeLayout(false);
            this.TopServicePanel.PerformLayout();
            this.cntxtMenuStrip_clear.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
