/*
 * Draws a line chart of one call-center statistic over time slots, combining the user's checked
 * queues by summing, averaging or computing a percentage. The constructor that takes a LineChart
 * drops checked queues missing from BWCallCenterDictionary. It then calls SetLineHistoricalColumn
 * to build the empty HistoricalData table, DrawChart to bind a series to that table, and
 * CallCenterStatsValue to fill its rows. Percentage statistics are filled slot by slot through
 * GetPercentageValue. Other statistics go through SetLinedataTable and AddData, which merge each
 * queue's interval table into HistoricalData by row position. Those two share CheckedQueueCount
 * and a temporary averageQueueCount column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;

namespace UnityDashboard
{
    public partial class UCLineChart : UnityDashboard.UCVisualComponent
    {
        #region Declarations
        /// <summary>
        /// Context menu assigned to this control in BindContextMenu; it holds the Configure and
        /// Remove items.
        /// </summary>
        public ContextMenu ViewContextMenu;
        /// <summary>
        /// Configuration and data of the chart: checked queues, the statistic column name
        /// (valueStatDescription), interval flags, header, and the HistoricalData table the series
        /// is bound to.
        /// </summary>
        public LineChart objLineChart;

        /// <summary>
        /// Column name of the denominator for every queueAvgServiceLevel percentage in
        /// GetPercentageValue.
        /// </summary>
        const string TotalServicelevelCalls = "TotalCallSL";
        /// <summary>
        /// Number of checked queues merged so far in the current SetLinedataTable pass; AddData
        /// compares it with CheckedQueueList.Count() to detect the last queue.
        /// </summary>
        private int CheckedQueueCount;
        /// <summary>
        /// Name of the temporary int column that counts, per row, how many queues gave a positive
        /// value for an averaged statistic; it exists only while a SetLinedataTable pass runs.
        /// </summary>
        private const string AverageQueueCount = "averageQueueCount";

        #endregion

        #region Constructor

        /// <summary>
        /// Base constructor, also run first by the LineChart constructor through this(). It leaves
        /// an empty placeholder table that SetLineHistoricalColumn later replaces.
        /// </summary>
        public UCLineChart()
        {
            try
            {
                InitializeComponent();

                // The menu must exist before BindContextMenu, which attaches it to the control and
                // adds items to it.
                ViewContextMenu = new ContextMenu();
                BindContextMenu();
                objLineChart = new LineChart();
                objLineChart.HistoricalData = new DataTable();
                // Axis-label handlers are attached here and in SetLineHistoricalColumn, so the
                // chart can have more than one CustomDrawAxisLabel handler at once.
                LinechartControl.CustomDrawAxisLabel += CustomDrawAxisXLabel;
                LinechartControl.AxisWholeRangeChanged += LinechartControl_AxisWholeRangeChanged;
                CheckedQueueCount = 0;
            }
            catch (Exception ex)
            {
                // Any exception here is only logged, so the control can come out half-initialised
                // rather than failing to construct.
                WallBoardApp.LogException("UCLineChart", "UCLineChart", ex);
            }
        }

        /// <summary>
        /// Sets the Y-axis side margins whenever the chart recomputes its whole range. For
        /// percentage statistics the margins are 0, so the axis sits tight on the data.
        /// </summary>
        private void LinechartControl_AxisWholeRangeChanged(object sender, AxisRangeChangedEventArgs e)
        {
            try
            {
                // ContainsKey guards the lookup here, so an unknown statistic falls to the else
                // branch. The second condition uses the indexer only after the key is known to
                // exist.
                if (WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objLineChart.valueStatDescription) && WallBoardApp.Instance.GeneralSummaryDictionary[objLineChart.valueStatDescription].ValueType == StatsColumn.DataType.PERCENTAGE)
                {
                    ((XYDiagram)LinechartControl.Diagram).AxisY.VisualRange.SideMarginsValue = 0.0;
                    ((XYDiagram)LinechartControl.Diagram).AxisY.WholeRange.SideMarginsValue = 0.0;
                }
                else
                {
                    ((XYDiagram)LinechartControl.Diagram).AxisY.VisualRange.SideMarginsValue = Math.Round((double)((XYDiagram)LinechartControl.Diagram).AxisY.WholeRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero) < 1.0 ? 1 : Math.Round((double)((XYDiagram)LinechartControl.Diagram).AxisY.VisualRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero);
                    ((XYDiagram)LinechartControl.Diagram).AxisY.WholeRange.SideMarginsValue = Math.Round((double)((XYDiagram)LinechartControl.Diagram).AxisY.WholeRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero) < 1.0 ? 1 : Math.Round((double)((XYDiagram)LinechartControl.Diagram).AxisY.VisualRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception ex)
            {
                // Any exception here is only logged; the margins then keep whatever values were
                // already set.
                WallBoardApp.LogException("UCLineChart", "LinechartControl_AxisWholeRangeChanged", ex);
            }
        }

        /// <summary>
        /// Builds the control for a saved or configured LineChart. The order of steps matters:
        /// prune queues, create columns, bind the series, then fill rows.
        /// </summary>
        public UCLineChart(LineChart linechart)
            : this()
        {
            try
            {
                // Replaces the placeholder LineChart made by the base constructor, so all later
                // steps work on the caller's object and its lists.
                objLineChart = linechart; // to assign loaded value

                //CheckedQueueList contains config names; a queue removed from the global call center dictionary
                //is removed from this object as well
                try
                {
                    // Runs to Count inclusive, but the inner check skips the last pass. After
                    // RemoveAt the index is stepped back so the shifted element is still checked.
                    // Example: [A,B,C] with B missing: i=1 removes B, i goes back to 0 and then 1,
                    // and C is checked at index 1.
                    for (int i = 0; i <= objLineChart.CheckedQueueList.Count; i++)
                    {
                        if (i < objLineChart.CheckedQueueList.Count)
                        {
                            // Only queues present in BWCallCenterDictionary stay checked; the list
                            // is edited in place, so the caller's LineChart loses the others too.
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objLineChart.CheckedQueueList[i]) == false)
                            {
                                objLineChart.CheckedQueueList.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while pruning is logged and construction continues with whatever
                    // list remains.
                    WallBoardApp.LogException("UCLineChart", "UCLineChart->CheckedQueslist", ex);
                }

                // Must run before DrawChart, which binds the series to the columns of the fresh
                // HistoricalData table created here.
                SetLineHistoricalColumn();
                // An empty configured header means the title is taken from the description of the
                // StatisticsEnum member named by valueStatDescription.
                string Header = "";
                if (objLineChart.Header == "")
                {
                    // Enum.Parse throws if valueStatDescription names no StatisticsEnum member.
                    // The catch below then logs it, and drawing, legend and data loading are all
                    // skipped.
                    Header = EnumHelper.GetEnumDescription((StatisticsEnum)System.Enum.Parse(typeof(StatisticsEnum), objLineChart.valueStatDescription));


                }
                else { Header = objLineChart.Header; }


                    // The header passed here is then looked up as a language tag in DrawChart.
                    DrawChart(Header, objLineChart.valueStatDescription);
                // SetLegendAlignment receives the chart control from GetChartControl, so it acts
                // on LinechartControl.
                SetLegendAlignment(objLineChart.LegendAlignment, GetChartControl());
                // Fills HistoricalData once the series is bound, and finishes with RefreshData so
                // the first view shows data.
                CallCenterStatsValue();
                // Added only in this constructor, so a control built with the base constructor
                // alone has no crosshair handler.
                LinechartControl.CustomDrawCrosshair += CustomDrawCrosshair;

            }
            catch (Exception ex)
            {
                // Logged only; any step after the failing one is skipped.
                WallBoardApp.LogException("UCLineChart", "UCLineChart(LineChart linechart)", ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gives callers and the base class the chart control, which is private to the designer
        /// part of this class.
        /// </summary>
        public ChartControl GetChartControl()
        {
            return LinechartControl;
        }

        /// <summary>
        /// Attaches ViewContextMenu to this control and adds two items whose text comes from
        /// language tags: Configure first, then Remove.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                // Assigning the menu to the control makes it appear on right-click anywhere on the
                // control without a further handler.
                this.ContextMenu = ViewContextMenu;
                MenuItem ConfigureMenu = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem RemoveMenu = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));

                RemoveMenu.Click += new EventHandler(Remove_Click);
                ConfigureMenu.Click += new EventHandler(Configure_Click);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "BindContextMenu", ex);
            }
        }

        /// <summary>
        /// Opens the LineChartThreshold dialog modally over this control. ShowDialog blocks until
        /// the dialog closes, and the dialog receives this instance so it can act on it.
        /// </summary>
        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                LineChartThreshold obj = new LineChartThreshold(this);
                obj.StartPosition = FormStartPosition.CenterParent;
                obj.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "Configure_Click", ex);
            }
        }

        /// <summary>
        /// Passes this chart's LineChart to RemoveVisualComponent, which receives the removal
        /// request for this component.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveVisualComponent(objLineChart);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "Remove_Click", ex);
            }
        }

        /// <summary>
        /// Rebuilds HistoricalData with a TimeSpan Duration column and one column for the
        /// statistic. It also picks the Y-axis label handler to match the statistic's type.
        /// Existing rows are discarded, so CallCenterStatsValue must run afterwards.
        /// </summary>
        public void SetLineHistoricalColumn()
        {
            try
            {
                // The old table is dropped outright. A series still bound to it keeps showing it
                // until DrawChart binds to this new table.
                objLineChart.HistoricalData = null;
                objLineChart.HistoricalData = new DataTable("LineHistoricalData");
                objLineChart.HistoricalData.Columns.Add(AddColumn(typeof(TimeSpan), "Duration"));
                // Stays null when no call center is known, and then only the Duration column is
                // created.
                Type datatype = null;
                // The column type comes from the first checked queue, so every checked queue is
                // expected to use the same type for this statistic.
                if ((objLineChart.CheckedQueueList.Count > 0) && WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objLineChart.CheckedQueueList[0]))
                {
                    // Is15Minute takes priority. Any case that is not 1 hour, including no flag
                    // set, uses the 30-minute table. This matches the table choice in
                    // CallCenterStatsValue, SetLinedataTable and GetPercentageValue.
                    if (objLineChart.Is15Minute)
                    {
                        // Columns[name] returns null for an unknown column, so reading DataType
                        // then throws. The catch logs it and the table keeps only Duration.
                        datatype = WallBoardApp.Instance.BWCallCenterDictionary[objLineChart.CheckedQueueList[0]].HistoricalData15min.Columns[objLineChart.valueStatDescription].DataType;
                    }
                    else if (objLineChart.Is30Minute || !objLineChart.Is1hr)
                    {
                        datatype = WallBoardApp.Instance.BWCallCenterDictionary[objLineChart.CheckedQueueList[0]].HistoricalData30min.Columns[objLineChart.valueStatDescription].DataType;
                    }
                    else if (objLineChart.Is1hr)
                    {
                        datatype = WallBoardApp.Instance.BWCallCenterDictionary[objLineChart.CheckedQueueList[0]].HistoricalData1hour.Columns[objLineChart.valueStatDescription].DataType;
                    }
                }
                else
                {
                    // Without a usable checked queue, the type is taken from the 30-minute table
                    // of whichever call center the dictionary enumerates first.
                    if (WallBoardApp.Instance.BWCallCenterDictionary.Count > 0)
                    {
                        datatype = WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList()[0].HistoricalData30min.Columns[objLineChart.valueStatDescription].DataType;
                    }
                }
                if (datatype != null)
                {
                    // A Double statistic that is not a percentage gets CustomDrawAxisLabel.
                    // Integers, percentages, and statistics missing from GeneralSummaryDictionary
                    // get CustomDrawIntegerAxisLabel.
                    if (datatype.ToString() == "System.Double" && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objLineChart.valueStatDescription) && WallBoardApp.Instance.GeneralSummaryDictionary[objLineChart.valueStatDescription].ValueType != StatsColumn.DataType.PERCENTAGE)
                    {
                        // Removing before adding keeps exactly one of the two handlers attached
                        // when this method runs repeatedly.
                        LinechartControl.CustomDrawAxisLabel -= CustomDrawIntegerAxisLabel;
                        LinechartControl.CustomDrawAxisLabel += CustomDrawAxisLabel;
                    }
                    else
                    {
                        LinechartControl.CustomDrawAxisLabel -= CustomDrawAxisLabel;
                        LinechartControl.CustomDrawAxisLabel += CustomDrawIntegerAxisLabel;
                    }


                    // The statistic column name equals valueStatDescription, so later lookups into
                    // HistoricalData and the source tables share the same name.
                    objLineChart.HistoricalData.Columns.Add(AddColumn(datatype, objLineChart.valueStatDescription));
                }
            }
            catch (Exception ex)
            {
                // Logged only; HistoricalData may then hold only the Duration column.
                WallBoardApp.LogException("UCLineChart", "SetLineHistoricalColumn", ex);
            }
        }


        /// <summary>
        /// Replaces all chart series with one line series bound to HistoricalData for
        /// SelectedComboboxStat, then sets the title, the palette and the point-draw handler.
        /// </summary>
        public void DrawChart(string Header, string SelectedComboboxStat)
        {
            try
            {
                // Clearing also removes threshold series added through SetDashboardThresholds, so
                // those must be added again after each call.
                LinechartControl.Series.Clear();
                if (SelectedComboboxStat != null) //if Statsheader exists
                {
                    // BindChart builds the series of type Line over HistoricalData for the given
                    // statistic column.
                    Series ObjSeries = BindChart(DevExpress.XtraCharts.ViewType.Line, objLineChart.HistoricalData, SelectedComboboxStat);
                    GetChartControl().Series.Add(ObjSeries);
                    ObjSeries.Label.LineVisibility = DevExpress.Utils.DefaultBoolean.False;
                    // Point labels are shown only when the chart is configured with IsShowValue.
                    ObjSeries.LabelsVisibility = objLineChart.IsShowValue ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;

                    // Series[0] is the series just added, so its markers are made visible.
                    if (LinechartControl.Series.Count > 0)
                        ((LineSeriesView)LinechartControl.Series[0].View).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                    // Header is used as a language tag key, so the label shows its translated
                    // text.
                    lbl_LineChartName.Text = WallBoardApp.Instance.GetLanguageTagValue(Header);


                    PointSeriesLabel lbl = new PointSeriesLabel();
                    lbl.Border.Color = Color.Transparent;

                    this.AutoScaleMode = AutoScaleMode.Font;
                    BackgroundImageLayout = ImageLayout.Stretch;
                    // The palette is registered under the name DashboardPalette and also set
                    // directly on the chart, so the series is coloured from it.
                    GetChartControl().PaletteRepository.Add("DashboardPalette", DashboardPaletteSeries());
                    ((IChartContainer)GetChartControl()).Chart.Palette = DashboardPaletteSeries();

                }
                ((Control)GetChartControl()).Dock = DockStyle.Fill;
                // The lookup uses valueStatDescription, not SelectedComboboxStat. A statistic
                // missing from GeneralSummaryDictionary throws here and is logged by the catch.
                if (WallBoardApp.Instance.GeneralSummaryDictionary[objLineChart.valueStatDescription].ValueType == StatsColumn.DataType.TIME)
                {
                    // Only TIME statistics get CustomDrawSeriesPoint; other types have it removed.
                    LinechartControl.CustomDrawSeriesPoint += CustomDrawSeriesPoint;
                }
                else
                {
                    LinechartControl.CustomDrawSeriesPoint -= CustomDrawSeriesPoint;
                }

            }
            catch (Exception ex)
            {
                // Logged only; the chart may then be left with no series after Clear.
                WallBoardApp.LogException("UCLineChart", "DrawChart", ex);
            }
        }

        /// <summary>
        /// Reloads all rows of HistoricalData from the checked queues' interval tables, then
        /// refreshes the chart. If no queue is checked or no statistic is set, the existing rows
        /// stay and only the refresh runs.
        /// </summary>
        public void CallCenterStatsValue()
        {
            try
            {
                if (objLineChart.CheckedQueueList.Count > 0 && objLineChart.valueStatDescription != null)
                {

                    // Clearing is needed before SetLinedataTable, because AddData treats an empty
                    // table as the sign that it is merging the first queue.
                    objLineChart.HistoricalData.Rows.Clear();

                    // Percentage statistics are computed per time slot as a ratio of summed counts
                    // across all queues, rather than summed like other statistics.
                    if (WallBoardApp.Instance.GeneralSummaryDictionary[objLineChart.valueStatDescription].ValueType == StatsColumn.DataType.PERCENTAGE)
                    {

                        // The first checked queue's table decides the time slots and how many rows
                        // there are. A missing key throws and is caught by the outer catch, which
                        // skips RefreshData.
                        CallCenter ObjCallCenterDetails = WallBoardApp.Instance.BWCallCenterDictionary[objLineChart.CheckedQueueList[0]];

                        // With no interval flag set, the 30-minute table is used. Otherwise the
                        // order is 15 minutes, then 30 minutes, then 1 hour. Example: Is15Minute
                        // and Is1hr both true selects the 15-minute table.
                        DataTable HistoricalData = !objLineChart.Is15Minute && !objLineChart.Is30Minute && !objLineChart.Is1hr ? ObjCallCenterDetails.HistoricalData30min : objLineChart.Is15Minute ? ObjCallCenterDetails.HistoricalData15min : objLineChart.Is30Minute ? ObjCallCenterDetails.HistoricalData30min : ObjCallCenterDetails.HistoricalData1hour;

                        int columncount = HistoricalData.Columns.Count;
                        int rowcount = HistoricalData.Rows.Count;

                        // Starts at 1, so source row 0 never reaches the chart. Each source row i
                        // becomes HistoricalData row i-1.
                        for (int i = 1; i < HistoricalData.Rows.Count; i++)
                        {
                            try
                            {
                                DataRow objRow = null;
                                objRow = objLineChart.HistoricalData.NewRow();

                                // Column 0 of the source table is assumed to hold the slot
                                // Duration as a TimeSpan; any other type throws and only that row
                                // is lost.
                                TimeSpan Duration = (TimeSpan)HistoricalData.Rows[i][0];
                                AddRow(objRow, "Duration", Duration);

                                // The statistic column exists only if SetLineHistoricalColumn
                                // found its type. Without it, rows hold only Duration.
                                if (objLineChart.HistoricalData.Columns.Contains(objLineChart.valueStatDescription))
                                {
                                    // Index i is applied to every queue's own table, so the queues
                                    // are matched by row position, not by Duration.
                                    AddRow(objRow, objLineChart.valueStatDescription, GetPercentageValue(objLineChart.valueStatDescription, objLineChart.CheckedQueueList, i));
                                }
                                objLineChart.HistoricalData.Rows.Add(objRow);



                            }
                            catch (Exception ex)
                            {
                                // One failing row is logged and skipped; the remaining rows are
                                // still built.
                                WallBoardApp.LogException("UCLineChart", "CallCenterStatsValue-ForLoop-" + ((objLineChart != null && objLineChart.valueStatDescription != null) ? objLineChart.valueStatDescription : ""), ex);
                            }

                        }
                    }
                    else
                    {
                        // Non-percentage statistics are merged queue by queue into HistoricalData.
                        SetLinedataTable();
                    }
                }
                // Rebinds the chart to HistoricalData whatever path ran above.
                LinechartControl.RefreshData();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "CallCenterStatsValue", ex);
            }

        }

        /// <summary>
        /// Merges every checked queue's interval table into HistoricalData through AddData. For
        /// averaged statistics it first makes sure the averageQueueCount column exists, since
        /// AddData writes to it.
        /// </summary>
        private void SetLinedataTable()
        {
            try
            {
                if (WallBoardApp.Instance.QueueAveragesStatSet.Contains(objLineChart.valueStatDescription))
                {
                    // AddData removes this column after the last queue, so it has to be added
                    // again at the start of each pass.
                    if (!objLineChart.HistoricalData.Columns.Contains(AverageQueueCount))
                    {
                        objLineChart.HistoricalData.Columns.Add(AddColumn(typeof(int), AverageQueueCount));
                    }
                }
                // Reset at the start of each pass; AddData compares it with the list size to know
                // when the last queue has been merged.
                CheckedQueueCount = 0;
                foreach (string CheckedQueue in objLineChart.CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(CheckedQueue))
                        {
                            CallCenter ObjCallCenterDetails = WallBoardApp.Instance.BWCallCenterDictionary[CheckedQueue];

                            DataTable HistoricalData = !objLineChart.Is15Minute && !objLineChart.Is30Minute && !objLineChart.Is1hr ? ObjCallCenterDetails.HistoricalData30min : objLineChart.Is15Minute ? ObjCallCenterDetails.HistoricalData15min : objLineChart.Is30Minute ? ObjCallCenterDetails.HistoricalData30min : ObjCallCenterDetails.HistoricalData1hour;

                            // Incremented before AddData, so during the last present queue's call
                            // the count already equals the number merged. Queues absent from the
                            // dictionary are not counted.
                            CheckedQueueCount = CheckedQueueCount + 1;
                            AddData(HistoricalData);
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCLineChart", "SetLinedataTable-ForLoop", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "SetLinedataTable", ex);
            }
        }

        /// <summary>
        /// Adds numerator and denominator counts for one row index across all queues in
        /// CheckedQueueList and returns their ratio as a whole percentage. Example: queue A with 3
        /// of 10 and queue B with 1 of 6 gives 4/16, which is 25.
        /// </summary>
        protected double GetPercentageValue(string Queuestat, List<string> CheckedQueueList, int index)
        {
            int Divident = 0;
            int Quotent = 0;

            double Result;
            try
            {
                foreach (string ObjCheckedQueue in CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(ObjCheckedQueue))
                        {
                            CallCenter ObjCallCenterDetails = WallBoardApp.Instance.BWCallCenterDictionary[ObjCheckedQueue];

                            DataTable HistoricalData = !objLineChart.Is15Minute && !objLineChart.Is30Minute && !objLineChart.Is1hr ? ObjCallCenterDetails.HistoricalData30min : objLineChart.Is15Minute ? ObjCallCenterDetails.HistoricalData15min : objLineChart.Is30Minute ? ObjCallCenterDetails.HistoricalData30min : ObjCallCenterDetails.HistoricalData1hour;

                            // A queue whose table has no row at this index adds nothing to either
                            // sum.
                            if (HistoricalData.Rows.Count > index)
                            {

                                // An unlisted statistic name matches no case, both sums stay 0,
                                // and the result is 0.
                                switch (Queuestat)
                                {
                                    case "queueInboundCallsPercentage":
                                        {
                                            // Inbound and outbound shares are taken over
                                            // TotalCalls and are only counted for queues with
                                            // InboundandOutboundTotalCalls above 0.
                                            if (ObjCallCenterDetails.InboundandOutboundTotalCalls > 0)
                                            {
                                                Quotent = Quotent + (int)HistoricalData.Rows[index]["InboundCalls"];
                                                Divident = Divident + (int)HistoricalData.Rows[index]["TotalCalls"];
                                            }
                                            break;
                                        }
                                    case "queueOutboundCallsPercentage":
                                        {
                                            if (ObjCallCenterDetails.InboundandOutboundTotalCalls > 0)
                                            {
                                                Quotent = Quotent + (int)HistoricalData.Rows[index]["OutboundCalls"];
                                                Divident = Divident + (int)HistoricalData.Rows[index]["TotalCalls"];
                                            }
                                            break;
                                        }
                                    case "queueTotalMissedCallsPercentage":
                                        {
                                            // The cases from here on take InboundCalls as the
                                            // denominator and skip queues whose InboundTotalCalls
                                            // is not above 0.
                                            if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                            {
                                                Quotent = Quotent + (int)HistoricalData.Rows[index]["queueTotalMissedCalls"];
                                                Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                            }
                                            break;
                                        }
                                    case "AnsweredCallsPercentage":
                                        if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                        {
                                            Quotent = Quotent + (int)HistoricalData.Rows[index]["AnsweredCalls"];
                                            Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "BouncedCallsPercentage":
                                        {
                                            if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                            {
                                                Quotent = Quotent + (int)HistoricalData.Rows[index]["BouncedCalls"];
                                                Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                            }
                                            break;
                                        }
                                    case "queueSupervisorTransferredPercentage":
                                        {
                                            if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                            {
                                                Quotent = Quotent + (int)HistoricalData.Rows[index]["queueSupervisorTransferred"];
                                                Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                            }
                                            break;
                                        }
                                    case "queueEscapedCallsPercentage":
                                        {
                                            if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                            {
                                                Quotent = Quotent + (int)HistoricalData.Rows[index]["queueEscapedCalls"];
                                                Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                            }
                                            break;
                                        }
                                    case "queueOverflowedCallsPercentage":
                                        if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                        {
                                            Quotent = Quotent + (int)HistoricalData.Rows[index]["queueOverflowedCalls"];
                                            Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "queueAbandonedCallsPercentage":
                                        if (ObjCallCenterDetails.InboundTotalCalls > 0)
                                        {
                                            Quotent = Quotent + (int)HistoricalData.Rows[index]["queueAbandonedCalls"];
                                            Divident = Divident + (int)HistoricalData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    // Service-level cases have no per-queue guard; every queue
                                    // with the row adds its level count over the TotalCallSL
                                    // column.
                                    case "queueAvgServiceLevel1":
                                        Quotent = Quotent + (int)HistoricalData.Rows[index]["queueAvgServiceLevel1"];
                                        Divident = Divident + (int)HistoricalData.Rows[index][TotalServicelevelCalls];
                                        break;

                                    case "queueAvgServiceLevel2":
                                        Quotent = Quotent + (int)HistoricalData.Rows[index]["queueAvgServiceLevel2"];
                                        Divident = Divident + (int)HistoricalData.Rows[index][TotalServicelevelCalls];
                                        break;

                                    case "queueAvgServiceLevel3":
                                        Quotent = Quotent + (int)HistoricalData.Rows[index]["queueAvgServiceLevel3"];
                                        Divident = Divident + (int)HistoricalData.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel4":
                                        Quotent = Quotent + (int)HistoricalData.Rows[index]["queueAvgServiceLevel4"];
                                        Divident = Divident + (int)HistoricalData.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel5":
                                        Quotent = Quotent + (int)HistoricalData.Rows[index]["queueAvgServiceLevel5"];
                                        Divident = Divident + (int)HistoricalData.Rows[index][TotalServicelevelCalls];
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed cast or missing column is logged and the loop goes on to the
                        // next queue. Anything already added to the sums for that queue is kept.
                        WallBoardApp.LogException("UCLineChart", "GetPercentageValue->foreach (string ObjCheckedQueue in CheckedQueueList)", ex);
                    }
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "GetPercentageValue", ex);
            }

            // A zero denominator yields 0 instead of dividing. Otherwise the result is rounded
            // half away from zero. Example: 1 of 8 gives 12.5, which becomes 13.
            if (Divident > 0)
            {
                Result = Math.Round((double)Quotent / Divident * 100, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Merges one queue's interval table into HistoricalData by row position. The first queue
        /// creates the rows, and later queues add their values into the existing rows. For averaged
        /// statistics, the last queue triggers division by the count of positive contributors.
        /// </summary>
        private void AddData(DataTable objDataTable)
        {
            try
            {
                int Col = objDataTable.Columns.Count;
                int Row = objDataTable.Rows.Count;
                // An empty table means this is the first queue of the pass, because
                // CallCenterStatsValue cleared the rows beforehand.
                if (objLineChart.HistoricalData.Rows.Count == 0)
                {
                    // Source row 0 is skipped, so source row i is stored as HistoricalData row
                    // i-1. The else branch below relies on that mapping.
                    for (int i = 1; i < objDataTable.Rows.Count; i++)
                    {
                        try
                        {
                            DataRow objRow = null;
                            objRow = objLineChart.HistoricalData.NewRow();

                            TimeSpan Duration = (TimeSpan)objDataTable.Rows[i][0];
                            AddRow(objRow, "Duration", Duration);
                            if (WallBoardApp.Instance.QueueAveragesStatSet.Contains(objLineChart.valueStatDescription))
                            {
                                // The contributor count starts at 0 and becomes 1 below when this
                                // first queue's value is positive.
                                AddRow(objRow, AverageQueueCount, 0);
                            }
                            object ColData = null;
                            double RData = 0;

                            // A row is added only when the source has the statistic column, so a
                            // first queue without it leaves the table empty. The next queue is
                            // then treated as first.
                            if (objDataTable.Columns.Contains(objLineChart.valueStatDescription))
                            {
                                // Only Int32 and Double are handled; for any other type ColData
                                // stays null when it is written.
                                switch (objDataTable.Columns[objLineChart.valueStatDescription].DataType.ToString())
                                {
                                    case "System.Int32":
                                        ColData = (int)objDataTable.Rows[i][objLineChart.valueStatDescription];
                                        break;
                                    case "System.Double":
                                        RData = (double)objDataTable.Rows[i][objLineChart.valueStatDescription];
                                        if (RData > 0 && WallBoardApp.Instance.QueueAveragesStatSet.Contains(objLineChart.valueStatDescription))
                                        {
                                            AddRow(objRow, AverageQueueCount, 1);
                                        }
                                        ColData = RData;
                                        break;
                                }
                                AddRow(objRow, objLineChart.valueStatDescription, ColData);
                                objLineChart.HistoricalData.Rows.Add(objRow);
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCLineChart", "AddData-ForLoop-" + ((objLineChart != null && objLineChart.valueStatDescription != null) ? objLineChart.valueStatDescription : ""), ex);
                        }
                    }
                }
                else
                {
                    // ColData lives outside the loop, so each iteration assigns it before use.
                    object ColData = null;
                    if (Row >= 0)
                    {
                        // Adds this queue's row i into HistoricalData row i-1. The tables must
                        // list the same slots in the same order as the first queue's. An index
                        // beyond the existing rows throws and is logged per row.
                        for (int i = 1; i < Row; i++)
                        {
                            try
                            {
                                if (objDataTable.Columns.Contains(objLineChart.valueStatDescription))
                                {
                                    double RData = 0;
                                    switch (objDataTable.Columns[objLineChart.valueStatDescription].DataType.ToString())
                                    {
                                        case "System.Int32":
                                            // Int32 statistics are summed across queues.
                                            ColData = (int)objLineChart.HistoricalData.Rows[i - 1][objLineChart.valueStatDescription] + (int)objDataTable.Rows[i][objLineChart.valueStatDescription];
                                            break;
                                        case "System.Double":
                                            RData = (double)objDataTable.Rows[i][objLineChart.valueStatDescription];
                                            // Double values are summed as well. For averaged
                                            // statistics, only positive values raise the row's
                                            // contributor count, so zeros add nothing to the sum
                                            // or the count.
                                            if (RData > 0 && WallBoardApp.Instance.QueueAveragesStatSet.Contains(objLineChart.valueStatDescription))
                                            {
                                                int TimeCount = (int)objLineChart.HistoricalData.Rows[i - 1][AverageQueueCount];
                                                TimeCount++;
                                                AddRow(objLineChart.HistoricalData.Rows[i - 1], AverageQueueCount, TimeCount);

                                            }
                                            ColData = (double)objLineChart.HistoricalData.Rows[i - 1][objLineChart.valueStatDescription] + RData;
                                            break;
                                    }
                                    if (ColData == null)
                                    {
                                        ColData = 0;
                                    }

                                    AddRow(objLineChart.HistoricalData.Rows[i - 1], objLineChart.valueStatDescription, ColData);
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("UCLineChart", "AddData-Else-ForLoop-" + ((objLineChart != null && objLineChart.valueStatDescription != null) ? objLineChart.valueStatDescription : ""), ex);
                            }
                        }
                    }
                    // Runs only after the last checked queue has been merged. If any checked queue
                    // is missing from the dictionary, the counts never match and no averaging
                    // happens.
                    if (WallBoardApp.Instance.QueueAveragesStatSet.Contains(objLineChart.valueStatDescription) && objLineChart.CheckedQueueList.Count() == CheckedQueueCount)
                    {
                        object CalculatedColData = null;
                        // Uses the row count of the last merged queue's table to decide how many
                        // HistoricalData rows are divided.
                        for (int i = 1; i < Row; i++)
                        {
                            try
                            {
                                if (objLineChart.HistoricalData.Columns.Contains(objLineChart.valueStatDescription))
                                {
                                    Type DataType = objLineChart.HistoricalData.Columns[objLineChart.valueStatDescription].DataType;
                                    int TimeCount = (int)objLineChart.HistoricalData.Rows[i - 1][AverageQueueCount];
                                    if (DataType.ToString() == "System.Double" && TimeCount > 0)
                                    {

                                        // Divides the summed value by the number of queues that
                                        // had a positive value. Example: 20, 0 and 40 give a sum
                                        // of 60 over a count of 2, which is 30.
                                        CalculatedColData = (double)objLineChart.HistoricalData.Rows[i - 1][objLineChart.valueStatDescription] / TimeCount;
                                    }
                                    else
                                    {
                                        // Non-Double columns and rows where no queue gave a
                                        // positive value become 0.
                                        CalculatedColData = 0;
                                    }
                                    if (CalculatedColData == null)
                                    {
                                        CalculatedColData = 0;
                                    }
                                    AddRow(objLineChart.HistoricalData.Rows[i - 1], objLineChart.valueStatDescription, CalculatedColData);
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("UCLineChart", "if (CheckedQueueListCount == CheckedQueueCount && CheckedQueueListCount > 1)-ForLoop-" + ((objLineChart != null && objLineChart.valueStatDescription != null) ? objLineChart.valueStatDescription : ""), ex);
                            }
                        }
                    }
                }

                // With a single checked queue, the first-queue branch runs and no division
                // happens, because its value already is the average. The helper column is still
                // dropped here.
                if (objLineChart.HistoricalData.Columns.Contains(AverageQueueCount) && WallBoardApp.Instance.QueueAveragesStatSet.Contains(objLineChart.valueStatDescription) && objLineChart.CheckedQueueList.Count() == CheckedQueueCount)
                {
                    objLineChart.HistoricalData.Columns.Remove(AverageQueueCount);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "AddData", ex);
            }
        }

        /// <summary>
        /// Writes by column name; the DataRow indexer throws for a name that is not in the row's
        /// table, and callers catch and log that.
        /// </summary>
        private void AddRow(DataRow Row, string stat, object value)
        {
            Row[stat] = value;
        }

        /// <summary>
        /// Builds a column of the given type and name; callers must add it to a table themselves.
        /// </summary>
        private DataColumn AddColumn(Type DataType, string ColumnName)
        {
            DataColumn Col = new DataColumn();
            try
            {
                Col.DataType = DataType;
                Col.ColumnName = ColumnName;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "AddColumn", ex);
            }
            return Col;
        }

        /// <summary>
        /// Adds an extra series, such as a threshold line, to the chart. DrawChart clears all
        /// series, so this has to be called again after every redraw.
        /// </summary>
        public void SetDashboardThresholds(Series ObjSeries)
        {
            try
            {
                LinechartControl.Series.Add(ObjSeries);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCLineChart", "SetDashboardThresholds", ex);
            }
        }
        #endregion
    }
}
