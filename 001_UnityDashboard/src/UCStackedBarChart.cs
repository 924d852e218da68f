/*
 * Shows a chosen statistic group as a stacked bar chart over time, built from the historical
 * tables of the checked call-center queues in WallBoardApp.Instance.BWCallCenterDictionary. The
 * constructor that takes a StackedBarChart model runs a fixed sequence. It prunes queues that are
 * no longer in that dictionary, picks the group (SetValues) and builds the columns of the model's
 * HistoricalData table (SetHistoricalColumn). It then binds series to that table (DrawChart) and
 * fills its rows (CallCenterStatsValue). Rows are filled in one of two ways: raw counts are summed
 * per time slot across queues (AddData), or, for percentage groups, each percentage is recomputed
 * from summed numerators and denominators (AddPercentageData with GetPercentageValue). The shared
 * state is the model's HistoricalData: SetHistoricalColumn replaces it, and each
 * CallCenterStatsValue call clears and refills its rows in place. Most methods catch exceptions
 * and pass them to WallBoardApp.LogException instead of rethrowing.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Dashboard component made of a title label docked above a DevExpress chart control that fills
    /// the rest of the area, with a right-click menu for configuring or removing it.
    /// </summary>
    public class UCStackedBarChart : UCVisualComponent
    {
        /// <summary>
        /// Model holding the chart settings (selected group, checked queues, interval flags,
        /// header, legend alignment, value display) and the HistoricalData table the series are
        /// built from. The model constructor replaces the default instance created by the
        /// parameterless constructor, so a reference taken earlier points to a different object
        /// afterwards.
        /// </summary>
        public StackedBarChart objStackedBarChart = null;

        /// <summary>
        /// Assigned as this control's ContextMenu in BindContextMenu, where it receives the
        /// Configure item and the remove item.
        /// </summary>
        public System.Windows.Forms.ContextMenu ViewContextMenu;

        /// <summary>
        /// Column name read from each queue's historical table as the divisor for the five
        /// queueAvgServiceLevel percentages in GetPercentageValue.
        /// </summary>
        private const string TotalServicelevelCalls = "TotalCallSL";

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Lbl_Bar;
        /// <summary>
        /// Chart whose series DrawChart rebuilds. SetHistoricalColumn swaps its Y value label
        /// drawing between two handlers.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl StackedBarChartControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the controls and the menu and gives the component a fresh model with an empty
        /// HistoricalData table, so the table is non-null even when no model is supplied.
        /// </summary>
        public UCStackedBarChart()
            : base()
        {
            InitializeComponent();

            // The menu must exist before BindContextMenu runs, because that method adds items to
            // it and assigns it to the control.
            ViewContextMenu = new System.Windows.Forms.ContextMenu();
            BindContextMenu();

            objStackedBarChart = new StackedBarChart();
            objStackedBarChart.HistoricalData = new System.Data.DataTable();

            // Within this code, CustomDrawAxisXLabel is subscribed here once and never removed. It
            // runs alongside whichever of the two handlers SetHistoricalColumn attaches later.
            StackedBarChartControl.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(CustomDrawAxisXLabel);

            ((XYDiagram)StackedBarChartControl.Diagram).AxisY.VisualRange.SideMarginsValue = 0;
            ((XYDiagram)StackedBarChartControl.Diagram).AxisY.WholeRange.SideMarginsValue = 0;

        }

        /// <summary>
        /// Builds the component for a given model. Later steps read what earlier ones set: pruning
        /// comes before the group is picked, the group before the columns, the columns before
        /// drawing, and drawing before the rows are loaded.
        /// </summary>
        public UCStackedBarChart(StackedBarChart stackedBarChart)
            : this()
        {
            // Replaces the default model from the parameterless constructor. Every step below
            // reads this one.
            this.objStackedBarChart = stackedBarChart;

            /*Added to remove the checked historical data queue ,if the user list doesnt have checked queue */
            try
            {
                // Removes any checked queue name not found in BWCallCenterDictionary. After
                // RemoveAt the index steps back, so the item that slid into slot i is checked as
                // well. Example: with [A, B, C] and B unknown, i=1 removes B, i drops to 0, the
                // loop moves to 1 and checks C. The pass at i == Count does nothing because of the
                // inner bound check.
                for (int i = 0; i <= objStackedBarChart.CheckedQueueList.Count; i++)
                {
                    if (i < objStackedBarChart.CheckedQueueList.Count)
                    {
                        if (!WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objStackedBarChart.CheckedQueueList[i]))//Removes the Queue list , if the Queue list doesnt available
                        {
                            objStackedBarChart.CheckedQueueList.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            catch (Exception Queslist)
            {
                // A failure while pruning is logged, and construction continues with the list as
                // it stands.
                WallBoardApp.LogException("UCStackedBarChart", "UCStackedBarChart(StackedBarChart stackedBarChart)->CheckedQueslist", Queslist);
            }
            /*Added to remove the checked historical data queue ,if the user list doesnt have checked queue */
            SetValues();
            // Must run after SetValues, since the columns are built from
            // SelectedGroup.GroupStatList.
            SetHistoricalColumn();

            String Header;

            // When the model has no header text, the title is the description of the
            // StatisticsEnum member whose name equals the selected group's name. Enum.Parse needs
            // an exact name match, and an exception on this line is not caught inside this
            // constructor.
            Header = objStackedBarChart.Header == "" ? EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objStackedBarChart.SelectedGroup.Name)) : objStackedBarChart.Header;
            // DrawChart receives the HistoricalData object that SetHistoricalColumn just created.
            // CallCenterStatsValue fills that same object in place afterwards.
            DrawChart(Header, objStackedBarChart.SelectedGroup);

            // Applies the model's saved legend alignment to this component's chart control.
            SetLegendAlignment(objStackedBarChart.LegendAlignment, GetChartControl());

            // Rows are loaded last, once the table has its columns and the series are bound.
            CallCenterStatsValue();
        }

        /// <summary>
        /// Adds the Configure item first and the remove item second, each labelled through a
        /// language tag lookup, and wires their click handlers. The constructor calls this once, so
        /// each component gets one pair of items.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                this.ContextMenu = ViewContextMenu;

                MenuItem configureMenu = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem removeMenu = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));

                removeMenu.Click += new System.EventHandler(Remove_Click);
                configureMenu.Click += new System.EventHandler(Configure_Click);
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "BindContextMenu", exception);
            }
        }

        /// <summary>
        /// Passes this component's model to the inherited RemoveVisualComponent. Any exception is
        /// logged, not shown to the user.
        /// </summary>
        private void Remove_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.RemoveVisualComponent(objStackedBarChart);
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "Remove_Click", exception);
            }
        }

        /// <summary>
        /// Opens the threshold dialog modally, centred on its parent, with this component passed
        /// in. The call blocks until the dialog closes.
        /// </summary>
        private void Configure_Click(object sender, System.EventArgs e)
        {
            try
            {
                StackedBarChartThreshold grid = new StackedBarChartThreshold(this);
                grid.StartPosition = FormStartPosition.CenterParent;
                grid.ShowDialog();
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "Configure_Click", exception);
            }
        }

        /// <summary>
        /// Reloads rows without rebuilding columns or series: SetdaTaTable clears and refills
        /// HistoricalData, then RefreshData makes the chart redraw from the changed table. It is
        /// public, so it can be called again after construction.
        /// </summary>
        public void CallCenterStatsValue()
        {
            SetdaTaTable();
            StackedBarChartControl.RefreshData();
        }

        /// <summary>
        /// Rebuilds every series from scratch. With a null group the chart is left with no series,
        /// and only the docking step runs.
        /// </summary>
        public void DrawChart(String Header, Group selectedGroup)
        {
            try
            {
                // Clearing first stops the designer's placeholder series, and any series from an
                // earlier call, from stacking with the new ones.
                StackedBarChartControl.Series.Clear();
                if (selectedGroup != null)
                {
                    // BindChartStackedBar receives the view type, the HistoricalData table and the
                    // group, and returns the series to show.
                    StackedBarChartControl.Series.AddRange(BindChartStackedBar(ViewType.StackedBar, objStackedBarChart.HistoricalData, selectedGroup));

                    // The header is treated as a language tag and translated before it is shown as
                    // the title.
                    this.Lbl_Bar.Text = WallBoardApp.Instance.GetLanguageTagValue(Header);

                    DevExpress.XtraCharts.PointSeriesLabel PointLabel = new DevExpress.XtraCharts.PointSeriesLabel();
                    PointLabel.Border.Color = System.Drawing.Color.Transparent;

                    if (StackedBarChartControl.Series.Count > 0)
                    {
                        foreach (Series itemSeries in StackedBarChartControl.Series)
                        {
                            // IsShowValue turns value labels on or off for every series at once.
                            itemSeries.LabelsVisibility = (objStackedBarChart.IsShowValue) ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                        }
                    }

                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

                    // The palette is registered by name in the repository and also assigned to the
                    // chart directly, using two separate DashboardPaletteSeries results.
                    GetChartControl().PaletteRepository.Add("DashboardPalette", DashboardPaletteSeries());
                    ((DevExpress.XtraCharts.Native.IChartContainer)StackedBarChartControl).Chart.Palette = DashboardPaletteSeries();
                }

                // Runs whether or not a group was given.
                StackedBarChartControl.Dock = DockStyle.Fill;
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "DrawChart", exception);
            }
        }

        /// <summary>
        /// Replaces HistoricalData with a new empty table whose first column is Duration
        /// (TimeSpan), followed by one column for each stat in the selected group. Each stat's
        /// column type is taken from an existing queue table, so later copies and sums cast to
        /// matching types. As a side effect it chooses which value-label handler is active on the
        /// chart.
        /// </summary>
        public void SetHistoricalColumn()
        {
            try
            {
                objStackedBarChart.HistoricalData = null;
                objStackedBarChart.HistoricalData = new DataTable("StackedBarHistoricalData");

                // AddData and AddPercentageData fill Duration from column 0 of the source tables.
                objStackedBarChart.HistoricalData.Columns.Add(AddColumn(typeof(TimeSpan), "Duration"));

                Type type = null;
                if (objStackedBarChart.SelectedGroup != null)
                {
                    foreach (GroupStat itemGroup in objStackedBarChart.SelectedGroup.GroupStatList)
                    {
                        // Reset for each stat, so a type found for one stat never carries over to
                        // the next.
                        type = null;

                        // These four percentage stats are always typed Double, without reading any
                        // queue table.
                        if (itemGroup.Name == "queueAbandonedCallsPercentage" || itemGroup.Name == "queueOverflowedCallsWaitTimePercentage" || itemGroup.Name == "queueOverflowedCallsQueueSizePercentage" || itemGroup.Name == "queueStrandedCallsPercentage")
                        {
                            type = typeof(Double);
                        }
                        else if (objStackedBarChart.CheckedQueueList.Count > 0 && WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objStackedBarChart.CheckedQueueList[0]))
                        {
                            // Column types come from the first checked queue, for the interval
                            // chosen by the flags. Is15Minute wins over Is30Minute, which wins
                            // over Is1hr, and with no flag set the 30-minute default is used.
                            // Every stat in the group must exist as a column in that
                            // queue's table. A missing one ends column building at that stat,
                            // because the loop shares one try block.
                            if (objStackedBarChart.Is15Minute)
                            {
                                type = WallBoardApp.Instance.BWCallCenterDictionary[objStackedBarChart.CheckedQueueList[0]].HistoricalData15min.Columns[itemGroup.Name].DataType;
                            }
                            else if (objStackedBarChart.Is30Minute || !objStackedBarChart.Is1hr)
                            {
                                type = WallBoardApp.Instance.BWCallCenterDictionary[objStackedBarChart.CheckedQueueList[0]].HistoricalData30min.Columns[itemGroup.Name].DataType;
                            }
                            else if (objStackedBarChart.Is1hr)
                            {
                                type = WallBoardApp.Instance.BWCallCenterDictionary[objStackedBarChart.CheckedQueueList[0]].HistoricalData1hour.Columns[itemGroup.Name].DataType;
                            }
                        }
                        else
                        {
                            // Fallback when the first checked queue is unknown or the list is
                            // empty: the first call center in the dictionary's enumeration, always
                            // its 30-minute table. With an empty dictionary the type stays null,
                            // and the stat gets no column.
                            if (WallBoardApp.Instance.BWCallCenterDictionary.Count > 0)
                            {
                                type = WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList()[0].HistoricalData30min.Columns[itemGroup.Name].DataType;
                            }
                        }

                        if (type != null)
                        {
                            // A Double stat that GeneralSummaryDictionary lists with a
                            // non-PERCENTAGE value type switches labels to CustomDrawAxisLabel.
                            // Every other typed stat switches them to CustomDrawIntegerAxisLabel.
                            // Removing before adding keeps only one of the two subscribed, and the
                            // last stat that has a type decides which one stays.
                            if (type.ToString() == "System.Double" && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(itemGroup.Name) && WallBoardApp.Instance.GeneralSummaryDictionary[itemGroup.Name].ValueType != StatsColumn.DataType.PERCENTAGE)
                            {
                                StackedBarChartControl.CustomDrawAxisLabel -= new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(CustomDrawIntegerAxisLabel);
                                StackedBarChartControl.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(CustomDrawAxisLabel);
                            }
                            else
                            {
                                StackedBarChartControl.CustomDrawAxisLabel -= new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(CustomDrawAxisLabel);
                                StackedBarChartControl.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(CustomDrawIntegerAxisLabel);
                            }
                            // Stats whose type could not be found get no column. The copy step of
                            // AddData and AddPercentageData check for the column before writing to
                            // it.
                            objStackedBarChart.HistoricalData.Columns.Add(AddColumn(type, itemGroup.Name));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "SetHistoricalColumn", exception);
            }
        }

        /// <summary>
        /// Builds a detached DataColumn with the given type and name. If setting either one fails,
        /// the error is logged and the column is returned with whatever was set, so the caller
        /// still adds it.
        /// </summary>
        private DataColumn AddColumn(Type DataType, string ColumnName)
        {
            DataColumn ColumnItem = new DataColumn();
            try
            {
                ColumnItem.DataType = DataType;
                ColumnItem.ColumnName = ColumnName;
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "AddColumn", exception);
            }
            return ColumnItem;
        }

        /// <summary>
        /// Clears HistoricalData's rows but keeps its columns, then refills them. A non-percentage
        /// group is filled by calling AddData once for each checked queue found in
        /// BWCallCenterDictionary, with that queue's table for the chosen interval: 15 minutes wins
        /// over 30, which wins over 1 hour. A percentage group is filled by AddPercentageData.
        /// </summary>
        private void SetdaTaTable()
        {
            try
            {
                if (objStackedBarChart.HistoricalData != null && objStackedBarChart.HistoricalData.Rows.Count > 0)
                {
                    objStackedBarChart.HistoricalData.Rows.Clear();
                }
                if (objStackedBarChart.SelectedGroup != null)
                {
                    if (objStackedBarChart.SelectedGroup.GroupType != StatsColumn.DataType.PERCENTAGE)
                    {
                        // When no interval flag is set, none of these three branches runs, and a
                        // non-percentage group's table is left empty.
                        if (objStackedBarChart.Is15Minute)
                        {
                            foreach (String queue in objStackedBarChart.CheckedQueueList)
                            {
                                // Each queue has its own try block, so a failing queue is logged
                                // and the remaining queues still add their data.
                                try
                                {
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue))
                                    {
                                        AddData(WallBoardApp.Instance.BWCallCenterDictionary[queue].HistoricalData15min);
                                    }
                                }
                                catch (Exception exception)
                                {
                                    WallBoardApp.LogException("UCStackedBarChart", "SetdaTaTable-CheckedQueueList-IsFifteenMinute", exception);
                                }

                            }
                        }
                        else if (objStackedBarChart.Is30Minute)
                        {
                            foreach (String queue in objStackedBarChart.CheckedQueueList)
                            {
                                try
                                {
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue))
                                    {
                                        AddData(WallBoardApp.Instance.BWCallCenterDictionary[queue].HistoricalData30min);
                                    }
                                }
                                catch (Exception exception)
                                {
                                    WallBoardApp.LogException("UCStackedBarChart", "SetdaTaTable-CheckedQueueList-IsThirtyMinute", exception);
                                }
                            }
                        }
                        else if (objStackedBarChart.Is1hr)
                        {
                            foreach (String queue in objStackedBarChart.CheckedQueueList)
                            {
                                try
                                {
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(queue))
                                    {
                                        AddData(WallBoardApp.Instance.BWCallCenterDictionary[queue].HistoricalData1hour);
                                    }
                                }
                                catch (Exception exception)
                                {
                                    WallBoardApp.LogException("UCStackedBarChart", "SetdaTaTable-CheckedQueueList-IsOneHour", exception);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Percentages are never summed across queues; they are recomputed from
                        // summed raw counts.
                        AddPercentageData();
                    }
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "SetdaTaTable", exception);
            }
        }

        /// <summary>
        /// Builds one row for each time slot in the first checked queue's table for the chosen
        /// interval. Each stat cell holds the percentage that GetPercentageValue computes across
        /// all checked queues at the same row index. With no checked queues, or a first queue
        /// missing from the dictionary, no rows are added.
        /// </summary>
        private void AddPercentageData()
        {
            CallCenter objCallCenter = null;
            try
            {
                if (objStackedBarChart.CheckedQueueList.Count > 0)
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objStackedBarChart.CheckedQueueList[0]))
                    {
                        objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[objStackedBarChart.CheckedQueueList[0]];
                        // With no flag set this gives the 30-minute table. Otherwise 15 minutes
                        // wins, then 30, then 1 hour. GetPercentageValue uses the same choice, so
                        // both read matching row positions.
                        DataTable objHistoricalDataTable = (!objStackedBarChart.Is15Minute && !objStackedBarChart.Is30Minute && !objStackedBarChart.Is1hr) ? objCallCenter.HistoricalData30min : (objStackedBarChart.Is15Minute) ? objCallCenter.HistoricalData15min : (objStackedBarChart.Is30Minute) ? objCallCenter.HistoricalData30min : objCallCenter.HistoricalData1hour;

                        int colCount = objHistoricalDataTable.Columns.Count;
                        int rowCount = objHistoricalDataTable.Rows.Count;
                        // Starts at 1, so source row 0 never becomes a chart row. The index i is
                        // passed on so every queue is read at the same position.
                        for (int i = 1; i < objHistoricalDataTable.Rows.Count; i++)
                        {
                            try
                            {
                                DataRow Row = null;
                                Row = objStackedBarChart.HistoricalData.NewRow();
                                // Checks the runtime type of the first cell. A DBNull or any other
                                // non-TimeSpan value skips the row without an error.
                                if (objHistoricalDataTable.Rows[i][0].GetType().Name == "TimeSpan")
                                {
                                    TimeSpan span = (TimeSpan)objHistoricalDataTable.Rows[i][0];
                                    AddRow(Row, "Duration", span);

                                    foreach (GroupStat itemGroupStat in objStackedBarChart.SelectedGroup.GroupStatList)
                                    {
                                        try
                                        {
                                            // Stats that have no column in HistoricalData are
                                            // skipped. If one stat fails, the error is logged and
                                            // the row is still added with its other cells.
                                            if (objStackedBarChart.HistoricalData.Columns.Contains(itemGroupStat.Name))
                                            {
                                                AddRow(Row, itemGroupStat.Name, GetPercentageValue(itemGroupStat.Name, objStackedBarChart.CheckedQueueList, i));
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            WallBoardApp.LogException("UCStackedBarChart", "AddPercentageData-ForLoop-GroupStat itemGroupStat" + itemGroupStat, exception);
                                        }
                                    }
                                    objStackedBarChart.HistoricalData.Rows.Add(Row);
                                }
                            }
                            catch (Exception exception)
                            {
                                WallBoardApp.LogException("UCStackedBarChart", "AddPercentageData-ForLoop-" + ((objStackedBarChart != null && objStackedBarChart.valueStat == null) ? "" : objStackedBarChart.valueStat), exception);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "AddPercentageData", exception);
            }
        }

        /// <summary>
        /// Merges one queue's historical table into HistoricalData by row position. The first queue
        /// to contribute copies its rows; each later queue adds its values onto the rows already
        /// there. Row 0 of the source is never read.
        /// </summary>
        private void AddData(DataTable objDataTable)
        {
            try
            {
                int colCount = objDataTable.Columns.Count;
                int rowCount = objDataTable.Rows.Count;

                // An empty HistoricalData means this is the first contributing queue, since
                // SetdaTaTable cleared the rows. If that first queue's table has one row or fewer,
                // it adds nothing, and the next queue takes this copy branch too.
                if (objStackedBarChart.HistoricalData.Rows.Count == 0)
                {
                    for (int i = 1; i < objDataTable.Rows.Count; i++)
                    {
                        try
                        {
                            DataRow Row = objStackedBarChart.HistoricalData.NewRow();
                            // Column 0 of the source must hold a TimeSpan. Otherwise the cast
                            // throws, and that row is logged and skipped.
                            TimeSpan span = (TimeSpan)objDataTable.Rows[i][0];
                            AddRow(Row, "Duration", span);
                            object value = null;
                            foreach (GroupStat itemGroup in objStackedBarChart.SelectedGroup.GroupStatList)
                            {
                                // The source column's type decides the cast. Only Int32 and Double
                                // are read, and a stat missing from the source table throws and
                                // ends that row.
                                Type type = objDataTable.Columns[itemGroup.Name].DataType;
                                switch (type.ToString())
                                {
                                    case "System.Int32":
                                        value = (int)objDataTable.Rows[i][itemGroup.Name];
                                        break;
                                    case "System.Double":
                                        value = (double)objDataTable.Rows[i][itemGroup.Name];
                                        break;
                                }
                                // Stats that got no column in SetHistoricalColumn are not written.
                                if (objStackedBarChart.HistoricalData.Columns.Contains(itemGroup.Name))
                                {
                                    AddRow(Row, itemGroup.Name, value);
                                }
                            }
                            objStackedBarChart.HistoricalData.Rows.Add(Row);
                        }
                        catch (Exception exception)
                        {
                            WallBoardApp.LogException("UCStackedBarChart", "AddData-ForLoop-" + ((objStackedBarChart != null && objStackedBarChart.SelectedGroup == null) ? "" : objStackedBarChart.SelectedGroup.Name), exception);
                        }
                    }
                }
                else
                {
                    object value = null;
                    if (rowCount >= 0)
                    {
                        // Source row i is added onto HistoricalData row i-1, which matches the
                        // offset of the copy branch. Rows are matched by position, not by
                        // Duration. Example: if queue A's row 1 has 5 for a stat and queue B's row
                        // 1 has 3, HistoricalData row 0 ends at 8. Rows beyond HistoricalData's
                        // length throw, and each is logged and skipped.
                        for (int i = 1; i < rowCount; i++)
                        {
                            try
                            {
                                foreach (GroupStat itemGroup in objStackedBarChart.SelectedGroup.GroupStatList)
                                {
                                    Type type = objDataTable.Columns[itemGroup.Name].DataType;
                                    switch (type.ToString())
                                    {
                                        case "System.Int32":
                                            // Both cells are unboxed as int, so a DBNull in either
                                            // one throws and stops the remaining stats of that
                                            // row.
                                            value = (int)objStackedBarChart.HistoricalData.Rows[i - 1][itemGroup.Name] + (int)objDataTable.Rows[i][itemGroup.Name];
                                            break;
                                        case "System.Double":
                                            value = (double)objStackedBarChart.HistoricalData.Rows[i - 1][itemGroup.Name] + (double)objDataTable.Rows[i][itemGroup.Name];
                                            break;
                                    }
                                    // The variable starts as null for the whole call, so 0 is
                                    // written only while no Int32 or Double stat has been read
                                    // yet.
                                    if (value == null)
                                    {
                                        value = 0;
                                    }
                                    // Overwrites the existing cell in place. There is no column
                                    // check here, so a stat without a column throws and ends that
                                    // row's remaining stats.
                                    AddRow(objStackedBarChart.HistoricalData.Rows[i - 1], itemGroup.Name, value);
                                }
                            }
                            catch (Exception exception)
                            {
                                WallBoardApp.LogException("UCStackedBarChart", "AddData-Else-ForLoop-" + ((objStackedBarChart != null && objStackedBarChart.SelectedGroup == null) ? "" : objStackedBarChart.SelectedGroup.Name), exception);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "AddData", exception);
            }
        }

        /// <summary>
        /// Sets one cell by column name. The DataRow indexer throws when the column is missing or
        /// the value does not fit the column type.
        /// </summary>
        private void AddRow(DataRow Row, string stat, object value)
        {
            Row[stat] = value;
        }

        /// <summary>
        /// Chooses SelectedGroup from PercentageGroupstatDictionary. It takes the entry keyed by
        /// the model's valueStat when that is set and present, and otherwise the first value in the
        /// dictionary's enumeration. An empty dictionary throws on the index; the error is logged
        /// and SelectedGroup keeps its previous value.
        /// </summary>
        private void SetValues()
        {
            try
            {
                if (objStackedBarChart.valueStat != null && objStackedBarChart.valueStat != string.Empty && WallBoardApp.Instance.PercentageGroupstatDictionary.ContainsKey(objStackedBarChart.valueStat))
                {
                    objStackedBarChart.SelectedGroup = WallBoardApp.Instance.PercentageGroupstatDictionary[objStackedBarChart.valueStat];
                }
                else
                {
                    objStackedBarChart.SelectedGroup = WallBoardApp.Instance.PercentageGroupstatDictionary.Values.ToList()[0];
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "SetValues", exception);
            }
        }

        /// <summary>
        /// Computes one percentage for a stat at one row index across all given queues, summing
        /// numerators and denominators first and dividing once. Each queue reads its own table for
        /// the chosen interval. Example for AnsweredCallsPercentage: queue A has 3 of 4 and queue B
        /// has 1 of 16, so the sums give 4/20 = 20, not the 40 an average of 75 and 6.25 would
        /// suggest.
        /// </summary>
        protected double GetPercentageValue(string Queuestat, List<string> CheckedQueueList, int index)
        {
            int DividendValue = 0;
            int DivisorValue = 0;
            double PercentValue;
            try
            {
                foreach (string itemQueue in CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(itemQueue))
                        {
                            CallCenter objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[itemQueue];
                            DataTable objHistoricalDataTable = (!objStackedBarChart.Is15Minute && !objStackedBarChart.Is30Minute && !objStackedBarChart.Is1hr) ? objCallCenter.HistoricalData30min : (objStackedBarChart.Is15Minute) ? objCallCenter.HistoricalData15min : (objStackedBarChart.Is30Minute) ? objCallCenter.HistoricalData30min : objCallCenter.HistoricalData1hour;
                            // A queue whose table is shorter than index + 1 contributes nothing.
                            if (objHistoricalDataTable.Rows.Count > index)
                            {
                                // A stat name not listed below adds nothing, so its result is 0.
                                switch (Queuestat)
                                {
                                    case "queueInboundCallsPercentage":
                                        // These gates test call-center-wide totals on CallCenter,
                                        // not the cell at this row. A queue whose total is zero
                                        // adds nothing for the stat, even if the row has values.
                                        if (objCallCenter.InboundandOutboundTotalCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["InboundCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["TotalCalls"];
                                        }
                                        break;
                                    case "queueOutboundCallsPercentage":
                                        if (objCallCenter.InboundandOutboundTotalCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["OutboundCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["TotalCalls"];
                                        }
                                        break;
                                    case "queueTotalMissedCallsPercentage":
                                        if (objCallCenter.InboundTotalCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "AnsweredCallsPercentage":
                                        if (objCallCenter.InboundTotalCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["AnsweredCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "queueAbandonedCallsPercentage":
                                        if (objCallCenter.InboundMissedCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueAbandonedCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                        }
                                        break;
                                    case "queueSupervisorTransferredPercentage":
                                        if (objCallCenter.InboundMissedCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueSupervisorTransferred"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                        }
                                        break;
                                    case "queueEscapedCallsPercentage":
                                        if (objCallCenter.InboundMissedCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueEscapedCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                        }
                                        break;
                                    case "queueOverflowedCallsWaitTimePercentage":
                                        if (objCallCenter.InboundMissedCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueOverflowedCallsWaitTime"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                        }
                                        break;
                                    case "queueOverflowedCallsQueueSizePercentage":
                                        if (objCallCenter.InboundMissedCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueOverflowedCallsQueueSize"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                        }
                                        break;
                                    case "queueStrandedCallsPercentage":
                                        if (objCallCenter.InboundMissedCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["queueStrandedCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["queueTotalMissedCalls"];
                                        }
                                        break;
                                    case "BouncedCallsPercentage":
                                        if (objCallCenter.InboundTotalCalls > 0)
                                        {
                                            DividendValue += (int)objHistoricalDataTable.Rows[index]["BouncedCalls"];
                                            DivisorValue += (int)objHistoricalDataTable.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    // Service level stats have no gate, and each divides by the
                                    // TotalCallSL column.
                                    case "queueAvgServiceLevel1":
                                        DividendValue += (int)objHistoricalDataTable.Rows[index]["queueAvgServiceLevel1"];
                                        DivisorValue += (int)objHistoricalDataTable.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel2":
                                        DividendValue += (int)objHistoricalDataTable.Rows[index]["queueAvgServiceLevel2"];
                                        DivisorValue += (int)objHistoricalDataTable.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel3":
                                        DividendValue += (int)objHistoricalDataTable.Rows[index]["queueAvgServiceLevel3"];
                                        DivisorValue += (int)objHistoricalDataTable.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel4":
                                        DividendValue += (int)objHistoricalDataTable.Rows[index]["queueAvgServiceLevel4"];
                                        DivisorValue += (int)objHistoricalDataTable.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel5":
                                        DividendValue += (int)objHistoricalDataTable.Rows[index]["queueAvgServiceLevel5"];
                                        DivisorValue += (int)objHistoricalDataTable.Rows[index][TotalServicelevelCalls];
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception for one queue is logged, and the loop moves on to the next
                        // queue.
                        WallBoardApp.LogException("UCStackedBarChart", "GetPercentageValue->foreach (string ObjCheckedQueue in CheckedQueueList)", exception);
                    }
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCStackedBarChart", "GetPercentageValue", exception);
            }
            // Rounds to a whole percent, with midpoints away from zero: 1 of 8 gives 12.5, stored
            // as 13. A zero divisor, which includes the case where no queue matched, yields 0
            // instead of NaN or infinity.
            if (DivisorValue > 0)
            {
                PercentValue = Math.Round(((double)DividendValue / DivisorValue) * 100, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                PercentValue = 0;
            }
            return PercentValue;
        }

        /// <summary>
        /// Gives access to the chart control. Here it is used for palette registration and legend
        /// alignment.
        /// </summary>
        public DevExpress.XtraCharts.ChartControl GetChartControl()
        {
            return StackedBarChartControl;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, and the base
            // implementation is called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StackedBarSeriesView stackedBarSeriesView1 = new DevExpress.XtraCharts.StackedBarSeriesView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Bar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.StackedBarChartControl = new DevExpress.XtraCharts.ChartControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StackedBarChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Bar, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 41);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Lbl_Bar
            // 
            this.Lbl_Bar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_Bar.AutoSize = true;
            this.Lbl_Bar.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Bar.Location = new System.Drawing.Point(201, 0);
            this.Lbl_Bar.Name = "Lbl_Bar";
            this.Lbl_Bar.Size = new System.Drawing.Size(72, 37);
            this.Lbl_Bar.TabIndex = 0;
            this.Lbl_Bar.Text = "Text";
            this.Lbl_Bar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 41);
            this.panel1.TabIndex = 1;
            // 
            // StackedBarChartControl
            // 
            this.StackedBarChartControl.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.StackedBarChartControl.DataBindings = null;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.StackedBarChartControl.Diagram = xyDiagram1;
            this.StackedBarChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StackedBarChartControl.Legend.Name = "Default Legend";
            this.StackedBarChartControl.Location = new System.Drawing.Point(0, 41);
            this.StackedBarChartControl.Margin = new System.Windows.Forms.Padding(0);
            this.StackedBarChartControl.Name = "StackedBarChartControl";
            series1.Name = "Series 1";
            series1.View = stackedBarSeriesView1;
            this.StackedBarChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.StackedBarChartControl.Size = new System.Drawing.Size(475, 299);
            this.StackedBarChartControl.TabIndex = 0;
            // 
            // UCStackedBarChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StackedBarChartControl);
            this.Controls.Add(this.panel1);
            this.Name = "UCStackedBarChart";
            this.Size = new System.Drawing.Size(475, 340);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StackedBarChartControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
