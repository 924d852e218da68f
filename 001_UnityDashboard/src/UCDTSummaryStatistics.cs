/*
 * An editor panel that edits a queue statistics model in place while the user works. BindLists
 * translates each column's label, loads the available and included lists and the "based on"
 * choice, and picks a fallback when the stored choice is no longer included. CheckShowNone writes
 * the show option to the model and hides or shows the controls that go with it. Selecting an
 * included column makes it the model's current column, and BindColumnProperties then loads its
 * header and threshold grid, which CellValueChanged checks on each edit. The isBinding flag stops
 * change handlers from writing back while controls are filled, and RevertValues copies back the
 * snapshot taken in the constructor.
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
    /// The queue (summary) statistics part of the tabular template editor, the twin of
    /// UCDTAgentUserStatistics: available and included columns, each column's header and
    /// thresholds, and which queues are shown (top / bottom N, all, none) based on which column.
    /// Every change is written straight into DisplaySummaryStats; RevertValues undoes them.
    /// </summary>
    public partial class UCDTSummaryStatistics : DisplayTemplateBase
    {
        /// <summary>
        /// The live model: every handler below writes into it at once, so the caller sees edits
        /// before any save.
        /// </summary>
        public SummaryStats DisplaySummaryStats;
        /// <summary>
        /// Snapshot made with Copy() before any edit, read only by RevertValues to undo this
        /// editor's changes.
        /// </summary>
        private readonly SummaryStats OldDisplaySummaryStats;
        /// <summary>
        /// Set while the controls are filled from the model, so their change events write nothing back.
        /// </summary>
        private bool isBinding;

        /// <summary>
        /// The included column list box, read by DisplayTemplateForm's checks.
        /// </summary>
        public CustomListBox IncludedColumnListbox
        {
            get { return lst_included; }
            set { lst_included = value; }
        }

        /// <summary>
        /// The order matters. The snapshot is taken before anything changes the model, the lists
        /// are bound before the handlers are attached, and the first included column is selected
        /// only once its selection handler is attached.
        /// </summary>
        public UCDTSummaryStatistics(SummaryStats summaryStats)
        {
            try
            {
                this.DisplaySummaryStats = summaryStats;
                // Taken before the removal of included columns from the available list below, so a
                // revert brings back the available list as the model held it at construction.
                this.OldDisplaySummaryStats = summaryStats.Copy();
                InitializeComponent();
                lst_available.DrawMode = DrawMode.OwnerDrawVariable;
                lst_included.DrawMode = DrawMode.OwnerDrawVariable;
                // Captions come from language tags, so the editor follows the application
                // language.
                grpbx_queueStatistics.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AcdQueueStatistics");
                lbl_avail.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.AvailableStatistics");
                lbl_included.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.IncludedStatistics");
                lbl_columnproperties.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.StatisticProperties");
                lbl_header.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.HeaderText");
                lbl_thresholds.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.Thresholds");
                lbl_show.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Wallboard.Display.Show");
                lbl_queuesBasedOn.Text = WallBoardApp.Instance.GetLanguageTagValue("DisplayTemplate.QueueBasedOn");
                txt_start_grd.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.StartValue");
                txt_end_value.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.EndValue");
                Cmbx_color.HeaderText = WallBoardApp.Instance.GetLanguageTagValue("Misc.Colour");
                // The grid's colour choices are translated names; CellFormatting maps a shown name
                // back to its tag key to pick the cell colour.
                foreach (string colour in new[] { "Red", "Orange", "Yellow", "Green", "Blue", "Pink", "Rose", "Brown", "White", "Gray" })
                {
                    Cmbx_color.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Color." + colour));
                }
                // Ordinary labels and inputs get the application font in the regular style; the
                // group box and section titles below get the bold style.
                foreach (Control control in new Control[] { lbl_header, lbl_thresholds, lbl_show, lbl_queuesBasedOn, cmbx_show, numericUpdown_show, cmbx_queuesBased, lst_available, lst_included, txt_header, Grd_columnProperties })
                {
                    control.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                }
                foreach (Control control in new Control[] { grpbx_queueStatistics, lbl_avail, lbl_included, lbl_columnproperties })
                {
                    control.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                }
                // A column is never listed on both sides.
                DisplaySummaryStats.GetAvailableColumnsList().RemoveAll(available => DisplaySummaryStats.IncludedColumnsList.Exists(included => included.Column == available.Column));
                // The lists are bound before the handlers are attached, so filling them here
                // writes nothing back through those handlers.
                BindLists();
                BindShowOptions();

                // Double-clicking an available column adds it, and double-clicking an included
                // column removes it, through the same handlers as the buttons.
                lst_included.SelectedIndexChanged += new EventHandler(this.lst_included_SelectedIndexChanged);
                lst_available.DoubleClick += new EventHandler(this.btn_add_Click);
                lst_included.DoubleClick += new EventHandler(this.btn_remove_Click);
                cmbx_show.SelectedIndexChanged += new EventHandler(this.cmbx_show_SelectedIndexChanged);
                numericUpdown_show.ValueChanged += new EventHandler(this.numericUpdown_show_ValueChanged);
                cmbx_queuesBased.SelectedIndexChanged += new EventHandler(this.cmbx_queuesBased_SelectedIndexChanged);
                txt_header.TextChanged += new EventHandler(this.txt_header_TextChanged);
                Grd_columnProperties.CellValueChanged += new DataGridViewCellEventHandler(this.Grd_columnProperties_CellValueChanged);
                Grd_columnProperties.CellFormatting += new DataGridViewCellFormattingEventHandler(this.Grd_columnProperties_CellFormatting);
                Grd_columnProperties.CurrentCellDirtyStateChanged += new EventHandler(this.Grd_columnProperties_CurrentCellDirtyStateChanged);
                Grd_columnProperties.DataError += new DataGridViewDataErrorEventHandler(this.Grd_columnProperties_DataError);
                Grd_columnProperties.RowLeave += new DataGridViewCellEventHandler(this.Grd_columnProperties_RowLeave);
                // Selecting index 0 fires lst_included_SelectedIndexChanged, which is attached by
                // now, so the first included column becomes the model's current column.
                if (lst_included.Items.Count > 0)
                {
                    lst_included.ClearSelected();
                    lst_included.SelectedIndex = 0;
                }
                // Also covers an empty included list, where no selection event fires: the
                // properties panel is hidden and the grid unbound.
                BindColumnProperties();
            }
            catch (Exception ex)
            {
                // An exception anywhere above is logged and the rest of the setup is skipped,
                // leaving the panel partly configured.
                WallBoardApp.LogException("UCDTSummaryStatistics", "UCDTSummaryStatistics", ex);
            }
        }

        /// <summary>
        /// Rebinds both column lists and the "based on" choice from the model.
        /// </summary>
        private void BindLists()
        {
            // Assigning DataSource fires selection events on the lists and the combo; the flag
            // makes their handlers ignore those events.
            isBinding = true;
            try
            {
                // Labels are refreshed on both sides, so a column moved from one list to the other
                // always has a translated label.
                foreach (SummaryStatsColumn column in DisplaySummaryStats.GetAvailableColumnsList().Concat(DisplaySummaryStats.IncludedColumnsList))
                {
                    try
                    {
                        // Column name, then StatisticsEnum, then its description, then the
                        // language tag. A name that does not parse is logged, and that column
                        // keeps its previous label while the others are still translated.
                        column.keyValue = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), column.Column)));
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCDTSummaryStatistics", "BindLists_keyValue", ex);
                    }
                }
                // The list boxes wrap the model's own lists, so the model's order is the order
                // shown.
                lst_available.DataSource = new BindingSource(new BindingList<SummaryStatsColumn>(DisplaySummaryStats.GetAvailableColumnsList()), null);
                lst_available.DisplayMember = "keyValue";
                lst_included.DataSource = new BindingSource(new BindingList<SummaryStatsColumn>(DisplaySummaryStats.IncludedColumnsList), null);
                lst_included.DisplayMember = "keyValue";
                lst_available.ClearSelected();
                // The combo gets a separate copy of the included list, taken fresh on each call,
                // so it lists the columns as they stand right after this rebind.
                cmbx_queuesBased.DataSource = new BindingSource(new BindingList<SummaryStatsColumn>(DisplaySummaryStats.IncludedColumnsList.ToList()), null);
                cmbx_queuesBased.DisplayMember = "keyValue";
                // Example: if the stored value names a column that was just removed, no match is
                // found, and the first included column becomes the basis. If nothing is included,
                // the stored value is left unchanged.
                SummaryStatsColumn basedOn = DisplaySummaryStats.IncludedColumnsList.FirstOrDefault(column => column.Column == DisplaySummaryStats.QueueBasedOnSelectedValue);
                if (basedOn != null)
                {
                    cmbx_queuesBased.SelectedItem = basedOn;
                }
                else if (DisplaySummaryStats.IncludedColumnsList.Count > 0)
                {
                    // Only the model is updated here; the combo's own selection comes from the
                    // data binding.
                    DisplaySummaryStats.QueueBasedOnSelectedValue = DisplaySummaryStats.IncludedColumnsList[0].Column;
                }
            }
            finally
            {
                isBinding = false;
            }
        }

        /// <summary>
        /// The option order is the QueueDisplayOptions order: top, bottom, all, none.
        /// </summary>
        private void BindShowOptions()
        {
            isBinding = true;
            try
            {
                cmbx_show.Items.Clear();
                cmbx_show.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.ShowTop"));
                cmbx_show.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.ShowBottom"));
                cmbx_show.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.AllQueues"));
                cmbx_show.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.DisplayTemplate.NoQueues"));
                // An out-of-range stored option, such as -1 or 7 with four items, falls back to
                // All.
                int option = DisplaySummaryStats.QueueDisplayOption;
                cmbx_show.SelectedIndex = option >= 0 && option < cmbx_show.Items.Count ? option : (int)SummaryStats.QueueDisplayOptions.All;
            }
            finally
            {
                isBinding = false;
            }
            // Runs after the flag is cleared and writes the chosen index back, so a fallback to
            // All is also stored in the model.
            CheckShowNone();
        }

        /// <summary>
        /// Called on every show change. The model option is the combo index, which is why the items
        /// must stay in enum order.
        /// </summary>
        private void CheckShowNone()
        {
            DisplaySummaryStats.QueueDisplayOption = cmbx_show.SelectedIndex;
            // Only the top and bottom choices use a count, so the number box is shown just for
            // those two.
            bool isTopOrBottom = cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.TopNinDescending || cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.TopNinAscending;
            bool isNone = cmbx_show.SelectedIndex == (int)SummaryStats.QueueDisplayOptions.Donotshow;
            numericUpdown_show.Visible = isTopOrBottom;
            // With None chosen, the "based on" choice and the queue table are hidden; with All
            // they stay visible.
            lbl_queuesBasedOn.Visible = cmbx_queuesBased.Visible = !isNone;
            tblLayoutPanlQueue.Visible = !isNone;
            if (isTopOrBottom)
            {
                // A stored count outside the number box's range is reset to 5. For example, a
                // stored 0 with a minimum of 1 becomes 5.
                if (DisplaySummaryStats.NumberOfQueues < numericUpdown_show.Minimum || DisplaySummaryStats.NumberOfQueues > numericUpdown_show.Maximum)
                {
                    DisplaySummaryStats.NumberOfQueues = 5;
                }
                // Setting Value fires ValueChanged, which writes the same count back to the model.
                numericUpdown_show.Value = DisplaySummaryStats.NumberOfQueues;
            }
        }

        private void cmbx_show_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores the programmatic selection made while binding; BindShowOptions calls
                // CheckShowNone itself afterwards.
                if (!isBinding)
                {
                    CheckShowNone();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "cmbx_show_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// No isBinding check is made: the value is written back even when CheckShowNone sets it.
        /// </summary>
        private void numericUpdown_show_ValueChanged(object sender, EventArgs e)
        {
            DisplaySummaryStats.NumberOfQueues = (int)numericUpdown_show.Value;
        }

        private void cmbx_queuesBased_SelectedIndexChanged(object sender, EventArgs e)
        {
            SummaryStatsColumn column = cmbx_queuesBased.SelectedItem as SummaryStatsColumn;
            // SelectedItem is null when the combo is empty, for example when no column is
            // included, and then the stored basis is kept.
            if (!isBinding && column != null)
            {
                DisplaySummaryStats.QueueBasedOnSelectedValue = column.Column;
            }
        }

        private void lst_included_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is owner-drawn, so it is redrawn to show the new selection.
                lst_included.Invalidate();
                // While binding, the model's current column is left as it was; the caller selects
                // and rebinds afterwards.
                if (!isBinding)
                {
                    DisplaySummaryStats.CurrentSelectedIncludedColumn = lst_included.SelectedItem as SummaryStatsColumn;
                    BindColumnProperties();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "lst_included_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Shows the header and thresholds of the selected included column.
        /// </summary>
        private void BindColumnProperties()
        {
            SummaryStatsColumn column = DisplaySummaryStats.CurrentSelectedIncludedColumn;
            // Nothing is selected, or the included list is empty: the properties panel and the
            // move buttons are turned off, and the grid is unbound so it shows no stale rows.
            bool hasColumn = column != null && lst_included.Items.Count > 0;
            panelColumnProperties.Visible = hasColumn;
            btn_up.Enabled = btn_down.Enabled = hasColumn;
            if (!hasColumn)
            {
                Grd_columnProperties.DataSource = null;
                return;
            }
            // The header is shown through the language lookup, but typed text is stored raw by
            // txt_header_TextChanged. The flag keeps the translated text from being written back
            // as the header.
            isBinding = true;
            try
            {
                txt_header.Text = WallBoardApp.Instance.GetLanguageTagValue(column.Header);
            }
            finally
            {
                isBinding = false;
            }
            // Gives BindThresholds a list to bind, so a column without thresholds shows only the
            // empty new row.
            if (column.Thresholds == null)
            {
                column.Thresholds = new List<Threshold>();
            }
            // Text columns (names, status) have no range to colour by.
            bool hasThresholds = column.ValueType != StatsColumn.DataType.OTHERS;
            // The thresholds still bind for text columns; only the grid and its label are hidden.
            lbl_thresholds.Visible = GridBoarder.Visible = hasThresholds;
            Grd_columnProperties.DataSource = BindThresholds(column.Thresholds);
            // Time bounds are typed as times of day, as TryParseBound expects; other types show no
            // hint.
            txt_start_grd.ToolTipText = txt_end_value.ToolTipText = column.ValueType == StatsColumn.DataType.TIME ? "HH:MM:SS" : string.Empty;
        }

        /// <summary>
        /// Each keystroke replaces the current column's header with the typed text.
        /// </summary>
        private void txt_header_TextChanged(object sender, EventArgs e)
        {
            if (!isBinding && DisplaySummaryStats.CurrentSelectedIncludedColumn != null)
            {
                DisplaySummaryStats.CurrentSelectedIncludedColumn.Header = txt_header.Text;
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is copied first because BindLists below replaces the data sources
                // and clears the selection.
                List<SummaryStatsColumn> selected = lst_available.SelectedItems.Cast<SummaryStatsColumn>().ToList();
                foreach (SummaryStatsColumn column in selected)
                {
                    DisplaySummaryStats.GetAvailableColumnsList().Remove(column);
                    // Added columns go to the end of the included list, in the order they were
                    // selected.
                    DisplaySummaryStats.IncludedColumnsList.Add(column);
                }
                // Rebinding also re-translates labels and may move the "based on" choice if its
                // column changed sides.
                BindLists();
                // Selecting the last added column fires the selection handler, which makes it
                // current and shows its properties.
                if (selected.Count > 0)
                {
                    lst_included.ClearSelected();
                    lst_included.SelectedItem = selected.Last();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "btn_add_Click", ex);
            }
        }

        private void btn_remove_Click(object sender, EventArgs e)
        {
            try
            {
                // Removed columns are appended to the end of the available list, not put back at
                // their former place.
                foreach (SummaryStatsColumn column in lst_included.SelectedItems.Cast<SummaryStatsColumn>().ToList())
                {
                    DisplaySummaryStats.IncludedColumnsList.Remove(column);
                    DisplaySummaryStats.GetAvailableColumnsList().Add(column);
                }
                BindLists();
                // After rebinding, the current column is whatever the list box now selects, or
                // null if the list is empty; BindColumnProperties then shows or hides the panel to
                // match.
                DisplaySummaryStats.CurrentSelectedIncludedColumn = lst_included.SelectedItem as SummaryStatsColumn;
                BindColumnProperties();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "btn_remove_Click", ex);
            }
        }

        /// <summary>
        /// Moves the selected included column one place; direction is -1 for up and +1 for down.
        /// </summary>
        private void MoveItem(int direction)
        {
            try
            {
                SummaryStatsColumn column = lst_included.SelectedItem as SummaryStatsColumn;
                List<SummaryStatsColumn> included = DisplaySummaryStats.IncludedColumnsList;
                // A null column gives -1, and that case is turned away by the guard below.
                int index = included.IndexOf(column);
                // Example: with three columns and the last selected, moving down gives 2 + 1 = 3,
                // which is not below the count of 3, so nothing moves.
                if (column == null || index + direction < 0 || index + direction >= included.Count)
                {
                    return;
                }
                // Remove then insert at the shifted index swaps the column with its neighbour. For
                // example, index 1 moved up is removed and then inserted at 0.
                included.RemoveAt(index);
                included.Insert(index + direction, column);
                BindLists();
                lst_included.ClearSelected();
                lst_included.SelectedItem = column;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "MoveItem", ex);
            }
        }

        private void btn_up_Click(object sender, EventArgs e)
        {
            MoveItem(-1);
        }

        private void btn_down_Click(object sender, EventArgs e)
        {
            MoveItem(1);
        }

        public void deleteUnwantedColumn(int row)
        {
            try
            {
                // Row indexes outside the grid and the empty new row are ignored, so only a real
                // threshold row is passed to RemoveThresholdRow.
                if (row >= 0 && row < Grd_columnProperties.Rows.Count && !Grd_columnProperties.Rows[row].IsNewRow)
                {
                    RemoveThresholdRow(Grd_columnProperties, row);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "deleteUnwantedColumn", ex);
            }
        }

        /// <summary>
        /// Commits a colour choice at once, so it is kept without leaving the cell.
        /// </summary>
        private void Grd_columnProperties_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Without an explicit commit, a combo box cell stores its value only when the user
            // leaves the cell.
            if (Grd_columnProperties.CurrentCell is DataGridViewComboBoxCell && Grd_columnProperties.IsCurrentCellDirty)
            {
                Grd_columnProperties.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grd_columnProperties_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A colour saved in another language is not among the choices; it is shown as empty.
            e.ThrowException = false;
        }

        private void Grd_columnProperties_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == Cmbx_color.Index && e.Value != null)
            {
                // The cell shows a translated colour name, so it is turned back into its tag key
                // before BindingColors picks the background.
                e.CellStyle.BackColor = BindingColors(WallBoardApp.Instance.GetLanguageTagKey(e.Value.ToString()));
            }
        }

        /// <summary>
        /// Checks an edited bound against the column's value type, the row's other bound and the
        /// other rows; a wrong value is reported and emptied.
        /// </summary>
        private void Grd_columnProperties_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header rows, colour edits and a missing current column are not checked; the
                // finally block still runs for them.
                if (e.RowIndex < 0 || e.ColumnIndex == Cmbx_color.Index || DisplaySummaryStats.CurrentSelectedIncludedColumn == null)
                {
                    return;
                }
                DataGridViewCell cell = Grd_columnProperties.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // An emptied cell is allowed. This is also how the handler ends when it calls
                // itself by clearing a refused value below.
                if (cell.Value == null || cell.Value.ToString().Trim().Length == 0)
                {
                    return;
                }
                StatsColumn.DataType type = DisplaySummaryStats.CurrentSelectedIncludedColumn.ValueType;
                long value, start, end;
                string message = null;
                // Checks run in order and the first failure sets the message. A value that does
                // not parse is refused for being the wrong type; a time gets the time-range
                // message.
                if (!TryParseBound(type, cell.Value.ToString(), out value))
                {
                    message = type == StatsColumn.DataType.TIME ? "Settings.CallCenterWallboard.Servicelevel.Time.Range" : "DisplayTemplate.ThresholdValidation";
                }
                else if (type == StatsColumn.DataType.PERCENTAGE && value > 100)
                {
                    // Percentages must also be at most 100; for example, 150 is refused.
                    message = "DisplayTemplate.ThresholdPercentValidation";
                }
                else if (GetRowBounds(e.RowIndex, out start, out end) && start > end)
                {
                    // Checked only when both bounds of the row parse. For example, a start of 50
                    // with an end of 20 is refused, and the message names whichever bound was just
                    // edited.
                    message = e.ColumnIndex == txt_start_grd.Index ? "DisplayTemplate.ThresholdStartValue" : "DisplayTemplate.ThresholdEndValueValidation";
                }
                else
                {
                    for (int i = 0; i < Grd_columnProperties.Rows.Count; i++)
                    {
                        long otherStart, otherEnd;
                        // Only the edited value is tested against the other complete rows. For
                        // example, 30 is refused when another row runs from 20 to 40, and both
                        // ends of a range count as inside it.
                        if (i != e.RowIndex && !Grd_columnProperties.Rows[i].IsNewRow && GetRowBounds(i, out otherStart, out otherEnd) && value >= otherStart && value <= otherEnd)
                        {
                            message = "DisplayTemplate.ThresholdAlreadyEntered";
                            break;
                        }
                    }
                }
                if (message != null)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue(message), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Clearing the cell raises CellValueChanged again, and that call stops at the
                    // empty-value check.
                    cell.Value = null;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "Grd_columnProperties_CellValueChanged", ex);
            }
            finally
            {
                // A value kept in the new row makes it a threshold, and an empty one follows it.
                KeepNewRow(Grd_columnProperties.DataSource as BindingSource);
            }
        }

        /// <summary>
        /// A threshold row left without bounds is removed once the move is done, as on the agent
        /// tab (a colour cannot be emptied); the new row stays.
        /// </summary>
        private void Grd_columnProperties_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Threshold threshold = Grd_columnProperties.Rows[e.RowIndex].DataBoundItem as Threshold;
                // Rows with only a colour are removed too. The last grid row, which is the new
                // row, is never removed here.
                if (threshold != null && e.RowIndex < Grd_columnProperties.Rows.Count - 1 && string.IsNullOrWhiteSpace(threshold.Start) && string.IsNullOrWhiteSpace(threshold.End))
                {
                    // The removal is put off until the grid has finished leaving the row, instead
                    // of changing its data source during the event.
                    BeginInvoke(new Action(() => RemoveThreshold(threshold)));
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "Grd_columnProperties_RowLeave", ex);
            }
        }

        private void RemoveThreshold(Threshold threshold)
        {
            try
            {
                BindingSource source = Grd_columnProperties.DataSource as BindingSource;
                // The row is found again by item, because the rows may have shifted between the
                // event and this delayed call.
                int row = source == null ? -1 : source.IndexOf(threshold);
                // The last item of the binding source is left in place, matching the new-row rule
                // in RowLeave.
                if (row >= 0 && row < source.Count - 1)
                {
                    RemoveThresholdRow(Grd_columnProperties, row);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "RemoveThreshold", ex);
            }
        }

        /// <summary>
        /// Reads the start and end cells of a row and parses both with the current column's type.
        /// </summary>
        private bool GetRowBounds(int row, out long start, out long end)
        {
            StatsColumn.DataType type = DisplaySummaryStats.CurrentSelectedIncludedColumn.ValueType;
            // Given a value first so both out values are set on every path.
            end = 0;
            object startValue = Grd_columnProperties.Rows[row].Cells[txt_start_grd.Index].Value;
            object endValue = Grd_columnProperties.Rows[row].Cells[txt_end_value.Index].Value;
            // The single & runs both parses, so start and end are each filled, and the result is
            // true only when both bounds parse.
            return TryParseBound(type, startValue == null ? null : startValue.ToString(), out start)
                & TryParseBound(type, endValue == null ? null : endValue.ToString(), out end);
        }

        /// <summary>
        /// Whole numbers for counts and percentages; for times a time of day under 24 hours
        /// (a bare number is refused, as TimeSpan would read it as days), in seconds.
        /// </summary>
        private static bool TryParseBound(StatsColumn.DataType type, string text, out long value)
        {
            // An empty or blank text is never a bound, so a half-filled row fails GetRowBounds.
            value = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            text = text.Trim();
            if (type != StatsColumn.DataType.TIME)
            {
                // Counts and percentages must be whole and zero or more; "-5" and "2.5" are both
                // refused.
                return long.TryParse(text, out value) && value >= 0;
            }
            TimeSpan time;
            // A bare number is refused even when TimeSpan could read it. Times of one day or more,
            // and negative times, are refused as well.
            if (long.TryParse(text, out value) || !TimeSpan.TryParse(text, out time) || time.Days > 0 || time.Ticks < 0)
            {
                value = 0;
                return false;
            }
            // For example, "01:30:00" gives 1 hour 30 minutes, which is 5400 seconds. Seconds are
            // the unit the range and overlap checks compare.
            value = (long)time.TotalSeconds;
            return true;
        }

        /// <summary>
        /// Restores the model as it was when the editor opened; no control is rebound.
        /// </summary>
        public void RevertValues()
        {
            try
            {
                // Cleared because the current column may not be part of the restored included
                // list.
                DisplaySummaryStats.CurrentSelectedIncludedColumn = null;
                DisplaySummaryStats.IncludedColumnsList = OldDisplaySummaryStats.IncludedColumnsList;
                DisplaySummaryStats.QueueDisplayOptionList = OldDisplaySummaryStats.QueueDisplayOptionList;
                DisplaySummaryStats.QueueDisplayOption = OldDisplaySummaryStats.QueueDisplayOption;
                DisplaySummaryStats.QueueBasedOnSelectedValue = OldDisplaySummaryStats.QueueBasedOnSelectedValue;
                DisplaySummaryStats.NumberOfQueues = OldDisplaySummaryStats.NumberOfQueues;
                DisplaySummaryStats.BasedOn = OldDisplaySummaryStats.BasedOn;
                // The available list is emptied and refilled rather than replaced, so the list
                // already held through GetAvailableColumnsList is the one updated.
                DisplaySummaryStats.GetAvailableColumnsList().Clear();
                DisplaySummaryStats.GetAvailableColumnsList().AddRange(OldDisplaySummaryStats.GetAvailableColumnsList());
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDTSummaryStatistics", "RevertValues", ex);
            }
        }
    }
}
