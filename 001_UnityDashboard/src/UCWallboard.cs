/*
 * Shows a wallboard view as two read-only grids, queue rows above agent rows, with columns built
 * from the view's display template. ShowTabularViewInDashboard sets up each new view: it builds a
 * WallBoardView, resolves the template, builds the columns, binds the row lists and starts a
 * one-second timer. Each tick asks WallBoardView to recompute its rows and rebinds them, and the
 * timer stops itself once another view is selected. Cells are coloured from the thresholds kept in
 * each column's Tag. Header clicks hand the sort column and direction back to WallBoardView, and a
 * right click opens the dashboard's view menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Tabular dashboard, the twin of UCChartingDashboard: shows the queue rows and agent rows of
    /// the selected view (WallBoardView) in two grids laid out by the view's display template.
    /// </summary>
    public partial class UCWallboard : UCUnityDashboardBase
    {
        /// <summary>
        /// Right-click menu of views, filled by UCDashboard.BindContextMenu.
        /// </summary>
        public ContextMenu ViewContextMenu;

        /// <summary>
        /// The view on show. The timer compares this reference with the application's selected view
        /// to decide whether to keep refreshing.
        /// </summary>
        private WallBoardView objWallBoardView;
        /// <summary>
        /// Stays null when the view has no template. In that case ShowTabularViewInDashboard
        /// returns before the grids are rebuilt and before the timer is restarted.
        /// </summary>
        private DisplayTemplate objDisplayTemplate;
        /// <summary>
        /// A WinForms timer, so ticks run on the UI thread. It is disposed by the Dispose in the
        /// designer half of this class.
        /// </summary>
        private readonly Timer refreshTimer;

        /// <summary>
        /// Template column keys whose row property has another name. The other keys name the row
        /// property themselves, with or without their "queue"/"agent" prefix.
        /// </summary>
        private static readonly Dictionary<string, string> ColumnPropertyMap = new Dictionary<string, string>
        {
            { "queueAbandonedCalls", "InboundAbandonedCalls" }, { "queueSupervisorTransferred", "InboundTransferredCalls" },
            { "AnsweredCalls", "InboundAnsweredCalls" }, { "queueLongestWaitTime", "InboundLongestWaitTime" },
            { "queueAverageWaitTime", "InboundAverageWaitTime" }, { "queueCurrentHandleTime", "AverageHandleTime" },
            { "queueCurrentAnswerSpeed", "AverageSpeedofAnswer" }, { "InboundCallDuration", "InboundTotalCallDuration" },
            { "OutboundCallDuration", "OutboundTotalCallDuration" }, { "OutboundCalls", "OutboundTotalCalls" },
            { "TotalCalls", "InboundandOutboundTotalCalls" }, { "TotalCallDuration", "InboundandOutboundTotalCallDuration" },
            { "AverageCallDuration", "InboundandOutboundAverageCallDuration" }, { "InboundCalls", "InboundTotalCalls" },
            { "queueTotalMissedCalls", "InboundMissedCalls" }, { "queueCallsInQueue", "InboundQueuedCalls" },
            { "queueLiveCalls", "ActiveACDInboundCalls" }, { "queueOverflowedCalls", "InboundOverflowedCalls" },
            { "queueOverflowedCallsQueueSize", "InboundOverflowedCallsSize" }, { "queueOverflowedCallsWaitTime", "InboundOverflowedCallsTime" },
            { "BouncedCalls", "InboundBouncedCalls" }, { "queueStrandedCalls", "InboundStrandedCalls" },
            { "queueEscapedCalls", "InboundEscapedCalls" }, { "queueSupervisorTransferredPercentage", "TransferredCallsPercentage" },
            { "queueTotalMissedCallsPercentage", "MissedCallsPercentage" }, { "queueCallsAnsweredSL1", "CallsAnseweredSL1" },
            { "queueCallsAnsweredSL2", "CallsAnseweredSL2" }, { "queueCallsAnsweredSL3", "CallsAnseweredSL3" },
            { "queueCallsAnsweredSL4", "CallsAnseweredSL4" }, { "queueCallsAnsweredSL5", "CallsAnseweredSL5" },
            { "agentAcdStateStartDateTime", "ACDStateStartTime" }, { "agentInboundIdle", "InboundIdleDuration" },
            { "agentOutboundIdle", "OutboundIdleDuration" }, { "agentAcdHookState", "ACDAndHookState" }
        };

        /// <summary>
        /// Both grids get the same setup and handlers. The table panel also gets the right-click
        /// handler, so a right click on the panel outside the grids still opens the view menu.
        /// </summary>
        public UCWallboard()
        {
            InitializeComponent();
            refreshTimer = new Timer();
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += RefreshTimer_Tick;
            SetupGrid(grd_queues);
            SetupGrid(grd_agents);
            tableLayoutPanel1.MouseUp += Grid_MouseUp;
        }

        /// <summary>
        /// Shows the view: builds its WallBoardView, the grid columns from its template, and starts
        /// the refresh.
        /// </summary>
        public void ShowTabularViewInDashboard(ViewMap objViewMap)
        {
            // Errors are logged and not rethrown, so a failing view leaves the dashboard running.
            try
            {
                // Only the last step starts the timer again. An early return or an exception
                // therefore leaves it stopped.
                refreshTimer.Stop();
                objWallBoardView = new WallBoardView(objViewMap);
                // Recorded even when the template is missing, like the charting dashboard does.
                WallBoardApp.Instance.SelectedWallBoardView = objWallBoardView;
                // A view without a DisplayTemplateID is handled like one whose template is not
                // found.
                objDisplayTemplate = objViewMap.DisplayTemplateID != null ? WallBoardApp.Instance.GetDisplayTemplateByID(objViewMap.DisplayTemplateID) : null;
                if (objDisplayTemplate == null)
                {
                    return;
                }
                if (WallBoardApp.Instance.MainForm != null && WallBoardApp.Instance.MainForm.ucDashboardusercontrol != null)
                {
                    // The display timer is set only for a positive DisplayDuration. The view name
                    // is shown either way.
                    if (objViewMap.DisplayDuration > 0)
                    {
                        WallBoardApp.Instance.MainForm.ucDashboardusercontrol.SetTimerDuration(objWallBoardView);
                    }
                    WallBoardApp.Instance.MainForm.ucDashboardusercontrol.SetViewName(objViewMap);
                }
                float fontSize;
                // FontSize is text parsed with the invariant culture, so "12.5" reads as 12.5 in
                // any locale. Unparsable, zero or negative sizes fall back to 12; for example
                // "abc" or "-3" both give 12f.
                if (!float.TryParse(objViewMap.FontSize, NumberStyles.Float, CultureInfo.InvariantCulture, out fontSize) || fontSize <= 0)
                {
                    fontSize = 12f;
                }
                // A grid is shown only when its display option is not Donotshow and the template
                // includes at least one column for it. The agent check also compares against the
                // queue enum's Donotshow value.
                bool showQueues = objDisplayTemplate.DisplaySummaryStats.QueueDisplayOption != (int)SummaryStats.QueueDisplayOptions.Donotshow && objDisplayTemplate.DisplaySummaryStats.IncludedColumnsList.Count > 0;
                bool showAgents = objDisplayTemplate.DisplayUserStats.AgentDisplayOption != (int)SummaryStats.QueueDisplayOptions.Donotshow && objDisplayTemplate.DisplayUserStats.IncludedColumnsList.Count > 0;
                // Columns are built even for a grid that ends up hidden, so both grids always
                // follow the current template.
                BuildColumns(grd_queues, objDisplayTemplate.DisplaySummaryStats.IncludedColumnsList, typeof(WallBoardViewSummaryRow), fontSize);
                BuildColumns(grd_agents, objDisplayTemplate.DisplayUserStats.IncludedColumnsList, typeof(WallBoardViewUserRow), fontSize);
                // The glyphs show the sort order the view already carries, before any header is
                // clicked.
                SetGridSortGlyph(grd_queues, objWallBoardView.SortOrderofCallcenter, objWallBoardView.SortDirectionCallcenter);
                SetGridSortGlyph(grd_agents, objWallBoardView.SortOrderofAgent, objWallBoardView.SortDirectionAgent);
                grd_queues.Visible = showQueues;
                grd_agents.Visible = showAgents;
                // A hidden grid gives its whole height to the other one.
                tableLayoutPanel1.RowStyles[0].Height = showQueues ? 50f : 0f;
                tableLayoutPanel1.RowStyles[1].Height = showAgents ? 50f : 0f;
                BindRows();
                refreshTimer.Start();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "ShowTabularViewInDashboard", ex);
            }
        }

        /// <summary>
        /// Recomputes the rows every second while this view is the selected one and the dashboard
        /// is on a form.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // This is a reference comparison. A new WallBoardView built for the same ViewMap
                // still counts as another view and stops this timer.
                if (objWallBoardView == null || WallBoardApp.Instance.SelectedWallBoardView != objWallBoardView)
                {
                    // Another view (tabular or graphical) took over.
                    refreshTimer.Stop();
                    return;
                }
                // While the control sits on no form the tick is skipped but the timer keeps
                // running. Refreshing resumes once the control is placed on a form again.
                if (this.FindForm() == null)
                {
                    return;
                }
                // PopulateWallBoard recomputes the rows. BindRows then rebinds a grid only if its
                // list object was replaced.
                objWallBoardView.PopulateWallBoard();
                BindRows();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "RefreshTimer_Tick", ex);
            }
        }

        /// <summary>
        /// PopulateWallBoard replaces the row lists on a full rebuild, so the grids are rebound
        /// only then; otherwise the rows' own change notices refresh the cells.
        /// </summary>
        private void BindRows()
        {
            BindGrid(grd_queues, objWallBoardView.SummaryRowList);
            BindGrid(grd_agents, objWallBoardView.UserRowList);
        }

        /// <summary>
        /// Sets DataSource only when the list object differs, because rebinding resets scrolling.
        /// When it does rebind, the first visible row is restored if it still exists. For example,
        /// a grid scrolled to row 12 that receives 20 new rows keeps row 12 at the top; with 10
        /// rows it returns to the top. A null list empties the grid.
        /// </summary>
        private void BindGrid(DataGridView grid, object rows)
        {
            if (rows == null)
            {
                grid.DataSource = null;
            }
            else if (grid.DataSource != rows)
            {
                int firstRow = grid.FirstDisplayedScrollingRowIndex;
                grid.DataSource = rows;
                // FirstDisplayedScrollingRowIndex is -1 when no row is shown, and row 0 is where a
                // new binding starts anyway, so both are skipped.
                if (firstRow > 0 && firstRow < grid.RowCount)
                {
                    grid.FirstDisplayedScrollingRowIndex = firstRow;
                }
            }
            // Runs on every call, including refreshes that do not rebind, so no cell stays
            // selected.
            grid.ClearSelection();
            grid.Invalidate();
        }

        /// <summary>
        /// Makes a display-only grid: no edits, added or deleted rows, or row resizing. Columns
        /// fill the width and rows size to their cells.
        /// </summary>
        private void SetupGrid(DataGridView grid)
        {
            // Columns come only from BuildColumns, never from the properties of the bound row
            // type.
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.None;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.EnableHeadersVisualStyles = false;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(220, 242, 250);
            // The selection colours are copied from the normal colours, so a selected cell looks
            // like any other.
            grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor;
            grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor;
            grid.CellFormatting += Grid_CellFormatting;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.MouseUp += Grid_MouseUp;
        }

        /// <summary>
        /// The name column first, then one column per included statistic, in the template's order
        /// and with its header text. The statistic is kept in the column's Tag for the thresholds.
        /// </summary>
        private void BuildColumns(DataGridView grid, IEnumerable<StatsColumn> columns, Type rowType, float fontSize)
        {
            // Unbinding here makes the later BindGrid see a different list from null, so it binds
            // again and the new columns get their data.
            grid.DataSource = null;
            grid.Columns.Clear();
            grid.DefaultCellStyle.Font = new Font(WallBoardApp.ApplicationFont, fontSize, FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new Font(WallBoardApp.ApplicationFont, fontSize, FontStyle.Bold);
            // Rows made from here on fit the font: Mono sizes no rows to their cells and draws no
            // text that is taller than its row.
            grid.RowTemplate.Height = grid.DefaultCellStyle.Font.Height + 8;
            // The name column binds to "Name" and carries no StatsColumn. Grid_CellFormatting
            // therefore returns at once for it, and it is never coloured.
            grid.Columns.Add(NewColumn("Name", WallBoardApp.Instance.GetLanguageTagValue("Misc.Name"), null));
            foreach (StatsColumn column in columns)
            {
                // A key that matches no row property is logged and left out, so the grid can have
                // fewer columns than the template lists.
                string property = GetRowProperty(column.Column, rowType);
                if (property != null)
                {
                    grid.Columns.Add(NewColumn(property, WallBoardApp.Instance.GetLanguageTagValue(column.Header), column));
                }
                else
                {
                    WallBoardApp.LogInfo("UCWallboard: no row value for column " + column.Column);
                }
            }
        }

        /// <summary>
        /// Name and DataPropertyName are both the resolved row property. The header click and
        /// SetGridSortGlyph compare against this value.
        /// </summary>
        private static DataGridViewTextBoxColumn NewColumn(string property, string header, StatsColumn column)
        {
            DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.DataPropertyName = property;
            gridColumn.Name = property;
            gridColumn.HeaderText = header;
            gridColumn.Tag = column;
            // The rows come sorted from WallBoardView, so a header click asks it for the order.
            gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            return gridColumn;
        }

        /// <summary>
        /// Tries three names in order: the mapped name, the key itself, then the key without its
        /// five-letter "queue" or "agent" prefix. For example, "queueCallsInQueue" maps to
        /// "InboundQueuedCalls", while an unmapped "agentName" tries "agentName" and then "Name". A
        /// null or empty key, or no match, gives null.
        /// </summary>
        private static string GetRowProperty(string columnKey, Type rowType)
        {
            if (string.IsNullOrEmpty(columnKey))
            {
                return null;
            }
            List<string> candidates = new List<string>();
            if (ColumnPropertyMap.ContainsKey(columnKey))
            {
                candidates.Add(ColumnPropertyMap[columnKey]);
            }
            candidates.Add(columnKey);
            if (columnKey.StartsWith("queue") || columnKey.StartsWith("agent"))
            {
                candidates.Add(columnKey.Substring(5));
            }
            foreach (string candidate in candidates)
            {
                // The lookup ignores case, and the property's own spelling is returned. The column
                // therefore binds with the row type's exact name even when the template key
                // differs in case.
                PropertyInfo property = rowType.GetProperty(candidate, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null)
                {
                    return property.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Colours a statistic cell by the first threshold whose range holds its value; state
        /// columns without thresholds get their default colours unless the template turned them off.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridView grid = (DataGridView)sender;
                StatsColumn column = grid.Columns[e.ColumnIndex].Tag as StatsColumn;
                // The name column (no Tag) and empty cells keep the default style.
                if (column == null || e.Value == null)
                {
                    return;
                }
                // Thresholds are compared with the displayed text, which TryGetNumber reads back
                // according to the column's value type.
                string text = e.Value.ToString();
                string colour = null;
                double value, start, end;
                if (column.Thresholds != null && TryGetNumber(column.ValueType, text, out value))
                {
                    foreach (Threshold threshold in column.Thresholds)
                    {
                        // The first matching threshold wins, and both ends are inclusive. With
                        // ranges 0–30 and 30–60, a value of 45 takes the second and 30 takes the
                        // first. A threshold whose start or end is not a number is skipped.
                        if (TryGetNumber(column.ValueType, threshold.Start, out start) && TryGetNumber(column.ValueType, threshold.End, out end) && value >= start && value <= end)
                        {
                            colour = threshold.Colour;
                            break;
                        }
                    }
                }
                Color backColor;
                if (colour != null)
                {
                    // Threshold colours are stored as the language text of a Color.* tag.
                    string name = WallBoardApp.Instance.GetLanguageTagKey(colour);
                    // A tag key such as "Color.Red" gives the name "Red". When the lookup finds no
                    // Color key, the stored text itself is used as the name.
                    name = name != null && name.StartsWith("Color.") ? name.Substring(6) : colour;
                    // A name found in DisplayColorDictionary takes that colour before the system
                    // colour of the same name.
                    backColor = DisplayColorDictionary.ContainsKey(name) ? DisplayColorDictionary[name] : Color.FromName(name);
                }
                else if (!column.IsEnablebgcolor || !TryGetStateColour(text, out backColor))
                {
                    return;
                }
                // The selection colour is set as well, so a selected cell keeps the threshold
                // colour instead of the plain look SetupGrid gave it.
                e.CellStyle.BackColor = backColor;
                e.CellStyle.SelectionBackColor = backColor;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "Grid_CellFormatting", ex);
            }
        }

        /// <summary>
        /// The order of tests matters: any text containing "Unavailable" is red, even if it starts
        /// with another state. The other states are matched by prefix, and the joined texts by
        /// whole-string comparison with their language values.
        /// </summary>
        private static bool TryGetStateColour(string text, out Color colour)
        {
            string name = null;
            if (text.Contains("Unavailable")) name = "Red";
            else if (text.StartsWith("Available")) name = "Green";
            else if (text.StartsWith("Wrap-Up")) name = "Yellow";
            else if (text.StartsWith("Sign-In")) name = "Blue";
            else if (text.StartsWith("Sign-Out")) name = "Gray";
            else if (text == WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.JoinedState.Joined")) name = "Green";
            else if (text == WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.JoinedState.NotJoined")) name = "Gray";
            // DisplayColorDictionary is indexed directly, so each of these five names must be a
            // key in it. A missing key throws, and the caller logs the exception.
            colour = name != null ? DisplayColorDictionary[name] : Color.Empty;
            return name != null;
        }

        /// <summary>
        /// Reads a cell or threshold text as a number: seconds for times ("hh:mm:ss", "1d hh:mm:ss"),
        /// the number for counts and percentages ("75 %").
        /// </summary>
        private static bool TryGetNumber(StatsColumn.DataType type, string text, out double value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            text = text.Trim();
            // For counts and percentages the percent sign is dropped and the rest is parsed with
            // the invariant culture. So "75 %" gives 75, while "1,5" fails.
            if (type != StatsColumn.DataType.TIME)
            {
                return double.TryParse(text.Replace("%", string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            }
            int days = 0;
            // A day part is read only when 'd' appears after the first character. For example, "1d
            // 02:00:00" gives days = 1 and the remaining text "02:00:00".
            int dayMark = text.IndexOf('d');
            if (dayMark > 0)
            {
                if (!int.TryParse(text.Substring(0, dayMark), out days))
                {
                    return false;
                }
                text = text.Substring(dayMark + 1).Trim();
            }
            string[] parts = text.Split(':');
            int hours, minutes, seconds;
            if (parts.Length == 3 && int.TryParse(parts[0], out hours) && int.TryParse(parts[1], out minutes) && int.TryParse(parts[2], out seconds))
            {
                // For "1d 02:03:04": ((1*24+2)*60+3)*60+4 = 93784 seconds. Hours above 23 are
                // accepted here, so "25:00:00" gives 90000.
                value = ((days * 24 + hours) * 60 + minutes) * 60 + seconds;
                return true;
            }
            TimeSpan time;
            // Fallback for other TimeSpan forms, such as "02:03" (hours and minutes, 7380 s). Any
            // day part read before the text is added on as 86400 s per day.
            if (TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out time))
            {
                value = time.TotalSeconds + days * 86400;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A header click asks WallBoardView to order the rows by that column, flipping the
        /// direction on each click; the order shows from the next rebuild on.
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only left clicks sort, and nothing happens before a view has been shown.
                if (objWallBoardView == null || e.Button != MouseButtons.Left)
                {
                    return;
                }
                DataGridView grid = (DataGridView)sender;
                string property = grid.Columns[e.ColumnIndex].DataPropertyName;
                // Only the two grids carry this handler, so any sender that is not the queue grid
                // is the agent grid.
                if (grid == grd_queues)
                {
                    // Clicking the same column while it is ascending switches to descending; any
                    // other case, including a new column, starts ascending. For example, clicking
                    // Name three times gives Ascending, Descending, Ascending.
                    objWallBoardView.SortDirectionCallcenter = objWallBoardView.SortOrderofCallcenter == property && objWallBoardView.SortDirectionCallcenter == "Ascending" ? "Descending" : "Ascending";
                    objWallBoardView.SortOrderofCallcenter = property;
                    objWallBoardView.EnableSortOrderofCallcenter = true;
                    SetGridSortGlyph(grid, property, objWallBoardView.SortDirectionCallcenter);
                }
                else
                {
                    objWallBoardView.SortDirectionAgent = objWallBoardView.SortOrderofAgent == property && objWallBoardView.SortDirectionAgent == "Ascending" ? "Descending" : "Ascending";
                    objWallBoardView.SortOrderofAgent = property;
                    objWallBoardView.EnableSortOrderofAgent = true;
                    SetGridSortGlyph(grid, property, objWallBoardView.SortDirectionAgent);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "Grid_ColumnHeaderMouseClick", ex);
            }
        }

        /// <summary>
        /// Columns are matched by DataPropertyName. Any direction other than "Descending",
        /// including null, shows ascending. A property that matches no column clears every glyph.
        /// </summary>
        private static void SetGridSortGlyph(DataGridView grid, string property, string direction)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.HeaderCell.SortGlyphDirection = column.DataPropertyName != property ? SortOrder.None
                    : direction == "Descending" ? SortOrder.Descending : SortOrder.Ascending;
            }
        }

        /// <summary>
        /// Shared by both grids and the table panel. The sender is the control that was clicked,
        /// and the menu opens at the click point in that control's coordinates.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right && WallBoardApp.Instance.MainForm != null && WallBoardApp.Instance.MainForm.ucDashboardusercontrol != null)
                {
                    // A new menu on each right click, bound by the dashboard like the charting one.
                    ViewContextMenu = new ContextMenu();
                    WallBoardApp.Instance.MainForm.ucDashboardusercontrol.BindContextMenu(ViewContextMenu);
                    ViewContextMenu.Show((Control)sender, e.Location);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCWallboard", "Grid_MouseUp", ex);
            }
        }
    }
}
