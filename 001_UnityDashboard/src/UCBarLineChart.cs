/*
 * Shows a dashboard tile that plots one statistic as bars on the primary Y axis and another as a
 * line on a secondary Y axis, with the X axis titled as duration. The constructor that takes a
 * BarLineChart runs the parameterless constructor first. It then drops queue ids no longer present
 * in WallBoardApp.Instance.BWCallCenterDictionary, builds two history tables (a Duration column
 * plus one stat column each), draws the series and loads the first data. CallCenterStatsValue
 * refills both tables from each checked queue's 15-minute, 30-minute or hourly history and
 * refreshes the chart. Percentage stats are recomputed from summed counts; other stats are summed
 * across queues or, for stats in QueueAveragesStatSet, averaged.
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
    /// The chart's settings and data live in objBarLineChart, which the constructors,
    /// SetDataTables, AddData and GetPercentageValue all read. After it changes, tables and series
    /// are rebuilt only through SetHistoricalColumn, DrawChart and CallCenterStatsValue.
    /// </summary>
    public class UCBarLineChart : UCVisualComponent
    {
        #region Global Variables
        #region Strings
        /// <summary>
        /// Name of a temporary int column added to a history table while a QueueAveragesStatSet
        /// stat is merged. Per row, it holds how many queues had a positive value, and it is
        /// removed once the last checked queue has been merged.
        /// </summary>
        private const string AverageQueueCount = "averageQueueCount";
        /// <summary>
        /// Column read from each queue's history as the denominator for the queueAvgServiceLevel1
        /// to queueAvgServiceLevel5 percentages in GetPercentageValue.
        /// </summary>
        private const string TotalServicelevelCalls = "TotalCallSL";
        #endregion //String

        #region Public
        /// <summary>
        /// Settings and data of the chart being shown. The parameterless constructor gives it empty
        /// tables, and the other constructor replaces it with the caller's object.
        /// </summary>
        public BarLineChart objBarLineChart;
        /// <summary>
        /// Right-click menu holding the localized Configure and Remove entries; BindContextMenu
        /// fills it and assigns it to this control.
        /// </summary>
        public ContextMenu ViewContextMenu;
        #endregion //Public

        #region private
        /// <summary>
        /// One entry per StatsEnum value, pairing its name with its description;
        /// ReturnStringEnumItem searches it when a stat description is missing.
        /// </summary>
        private List<StringEnumItem> StringEnumList;
        /// <summary>
        /// Number of checked queues merged so far in the current SetdaTaTable pass. AddData
        /// compares it with the checked list size to detect the merge of the last queue, when
        /// averaging runs and the count column is dropped.
        /// </summary>
        private int CheckedQueueCount;
        #endregion //private

        #region Controls
        /// <summary>
        /// Chart in the body of the tile. The bar series uses its primary Y axis, and the line
        /// series uses the secondary Y axis that DrawChart creates.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl BarLineChartControl;
        private DashboardBasePanel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Header shown above the chart; DrawChart sets its text.
        /// </summary>
        public Label lbl_BarLineChartName;
        /// <summary>
        /// Designer container, disposed in Dispose when not null; InitializeComponent here adds
        /// nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion //Controls

        #endregion //Global Variables

        #region Constructor & Event Handler
        /// <summary>
        /// Builds the designer layout and the context menu, then gives objBarLineChart empty tables
        /// so later reads find non-null tables. An exception at any step is logged and not
        /// rethrown, so construction still completes.
        /// </summary>
        public UCBarLineChart()
            : base()
        {
            try
            {
                // Creates the chart, header panel and label, which the steps below use.
                InitializeComponent();
                // The menu object must exist before BindContextMenu adds items to it.
                ViewContextMenu = new ContextMenu();
                BindContextMenu();
                objBarLineChart = new BarLineChart();
                objBarLineChart.BarHistoricalData = new DataTable();
                objBarLineChart.LineHistoricalData = new DataTable();
                // StringEnumList must be filled before the other constructor, which runs after
                // this one, calls SetHistoricalColumn, because that method may look up stat
                // descriptions in it.
                StatDiscription();
                // X-axis labels are always drawn by CustomDrawAxisXLabel. The Y-axis label
                // handlers are chosen later, per stat type, in SetBarHistoricalData and
                // SetLineHistoricalData.
                BarLineChartControl.CustomDrawAxisLabel += CustomDrawAxisXLabel;
                // Recomputes the Y-axis side margins each time the chart reports a new whole
                // range.
                BarLineChartControl.AxisWholeRangeChanged += BarLineChartControl_AxisWholeRangeChanged;
                // Starts at zero; SetdaTaTable resets it again before each merge pass.
                CheckedQueueCount = 0;
            }
            catch (Exception ex)
            {
                // Setup errors are logged rather than thrown, so the caller still gets a control
                // even if a step failed.
                WallBoardApp.LogException("UCBarLineChart", "UCBarLineChart", ex); 
            }
        }

        /// <summary>
        /// Sets the side margins of both Y axes from each stat's value type. Percentage stats get
        /// no margin. Other stats get a quarter of the range maximum, rounded half away from zero,
        /// with a floor of 1. A maximum of 10 gives 10 / 4 = 2.5, which rounds to 3. A maximum of 2
        /// gives 0.5, which rounds to 1. A maximum of 1 gives 0.25, which rounds to 0 and is raised
        /// to 1.
        /// </summary>
        private void BarLineChartControl_AxisWholeRangeChanged(object sender, AxisRangeChangedEventArgs e)
        {
            try
            {
                // A bar stat missing from GeneralSummaryDictionary takes the non-percentage branch
                // and gets the computed margin.
                if (WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBarLineChart.BarStatDescription) && WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.BarStatDescription].ValueType == StatsColumn.DataType.PERCENTAGE)
                {
                    //For BarChart-primary axis Y
                    ((XYDiagram)BarLineChartControl.Diagram).AxisY.VisualRange.SideMarginsValue = 0d;
                    ((XYDiagram)BarLineChartControl.Diagram).AxisY.WholeRange.SideMarginsValue = 0d;
                }
                else
                {
                    //For BarChart-primary axis Y
                    ((XYDiagram)BarLineChartControl.Diagram).AxisY.VisualRange.SideMarginsValue = Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).AxisY.VisualRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero) <1?1 : Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).AxisY.VisualRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero);
                    ((XYDiagram)BarLineChartControl.Diagram).AxisY.WholeRange.SideMarginsValue = Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).AxisY.WholeRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero) <1?1 : Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).AxisY.WholeRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero);
                }

                // Reads SecondaryAxesY[0], which DrawChart places there after clearing the
                // collection, so this part depends on DrawChart having run with a line stat.
                if (WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBarLineChart.LineStatDescription) && WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.LineStatDescription].ValueType == StatsColumn.DataType.PERCENTAGE)
                {
                    //For Line-secondary-axis Y
                    ((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].VisualRange.SideMarginsValue = 0d;
                    ((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].WholeRange.SideMarginsValue = 0d;
                }
                else
                {
                    //For Line-secondary-axis Y
                    ((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].VisualRange.SideMarginsValue = Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].VisualRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero) <1?1 : Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].VisualRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero);
                    ((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].WholeRange.SideMarginsValue = Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].WholeRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero)<1 ?1 : Math.Round((double)((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY[0].WholeRange.MaxValue / 4, 0, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing secondary axis or a range that cannot be cast
                // to double, is logged and leaves the margins as they were.
                WallBoardApp.LogException("UCBarLineChart", "BarLineChartControl_AxisWholeRangeChanged", ex);
            }
        }

        /// <summary>
        /// Shows a saved chart configuration. It adopts the given settings object, removes queue
        /// ids that BWCallCenterDictionary no longer holds, and builds the history table columns.
        /// It then draws the chart, places the legend and loads data, but only when both stat
        /// descriptions are set.
        /// </summary>
        public UCBarLineChart(BarLineChart barLineChart)
            : this()
        {
            try
            {
                // From here on, every method reads and changes this object, including the queue
                // pruning and the tables built below.
                objBarLineChart = barLineChart;
                try
                {
                    // Walks the list while removing from it; after RemoveAt, i is stepped back so
                    // the item that moved into slot i is also checked. For [A, B, C] with B
                    // unknown, B is removed at i = 1, i drops to 0, and the next step checks C at
                    // i = 1.
                    for (int i = 0; i <= objBarLineChart.CheckedQueueList.Count; i++)
                    {
                        // The loop condition lets i reach Count; this guard skips that final step
                        // so no element past the end is read.
                        if (i < objBarLineChart.CheckedQueueList.Count)
                            if (!WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objBarLineChart.CheckedQueueList[i]))
                            {
                                objBarLineChart.CheckedQueueList.RemoveAt(i);
                                i--;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while pruning is logged on its own, and setup continues with
                    // whatever list remains.
                    WallBoardApp.LogException("UCBarLineChart", "UCBarLineChart->CheckedQueslist", ex);
                }
                // Columns must exist before DrawChart binds series to the tables and before
                // CallCenterStatsValue adds rows to them.
                SetHistoricalColumn();
                
                // SetHistoricalColumn normally fills in both descriptions from BarStat and
                // LineStat. Drawing is skipped only if either is still null.
                if (objBarLineChart.BarStatDescription != null && objBarLineChart.LineStatDescription != null)
                {
                    // Default header: the localized descriptions of both stats joined with " && ".
                    // Enum.Parse throws if a description is not a StatisticsEnum name, which lands
                    // in the outer catch and leaves the chart undrawn.
                    var Header = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objBarLineChart.BarStatDescription))) + " && " + WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objBarLineChart.LineStatDescription)));
                    // The generated header is used only when the saved header is exactly the empty
                    // string; any other value, including null, is shown as is.
                    string objectvalueHeader = objBarLineChart.Header == "" ? Header : objBarLineChart.Header;
                    DrawChart(objectvalueHeader, objBarLineChart.BarStatDescription, objBarLineChart.LineStatDescription);
                    // Legend placement comes from the saved LegendAlignment and is applied to the
                    // chart returned by GetChartControl.
                    SetLegendAlignment(objBarLineChart.LegendAlignment, GetChartControl());
                    // Loads the first data into the newly built tables and refreshes the chart.
                    CallCenterStatsValue();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "UCBarLineChart", ex);
            }
        }


        #region Chart-Settings
        /// <summary>
        /// Adds the localized Configure and Remove items to ViewContextMenu and makes it this
        /// control's right-click menu. Each call adds another pair of items to the same menu.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                this.ContextMenu = ViewContextMenu;
                MenuItem Configure = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                MenuItem Remove = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Minus"));
                Remove.Click += Remove_Click;
                Configure.Click += Configure_Click;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "BindContextMenu", ex); 
            }
        }
        /// <summary>
        /// Opens BarLineThreshold as a modal dialog centred on its parent, passing this control so
        /// the dialog can work on this chart.
        /// </summary>
        private void Configure_Click(object sender, EventArgs e)
        {
            try
            {
                BarLineThreshold BarLineThreshold = new BarLineThreshold(this);
                BarLineThreshold.StartPosition = FormStartPosition.CenterParent;
                BarLineThreshold.ShowDialog();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "Configure_Click", ex);
            }
        }
        /// <summary>
        /// Removes this tile by passing its settings object to RemoveVisualComponent.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveVisualComponent(objBarLineChart);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "Remove_Click", ex);
            }
        }
        #endregion //Chart-settings

        #region BarLine-Settings
        /// <summary>
        /// Recreates both history tables with fresh columns, bar first and then line. Rows already
        /// loaded are lost, so CallCenterStatsValue has to run afterwards before data is shown
        /// again.
        /// </summary>
        public void SetHistoricalColumn()
        {
            SetBarHistoricalData();
            SetLineHistoricalData();
        }

        /// <summary>
        /// Creates the bar's historical data table with its duration and stat columns.
        /// </summary>
        private void SetBarHistoricalData()
        {
            // Stays null when no source column type is found; the table then keeps only its
            // Duration column.
            Type DataType = null;
            try
            {
                objBarLineChart.BarHistoricalData = null;
                // The table is replaced rather than cleared, so a new stat or interval with a
                // different column type takes effect.
                objBarLineChart.BarHistoricalData = new DataTable("BarHistoricalData");
                // Column 0 of every source history row is read as a TimeSpan and copied into this
                // column by SetDataTables and AddData.
                objBarLineChart.BarHistoricalData.Columns.Add(AddColumn(typeof(TimeSpan), "Duration"));

                if (objBarLineChart.BarStatDescription == null)
                {
                    // A missing description falls back to the StatsEnum description whose name
                    // equals BarStat, or to the first StatsEnum entry when none matches.
                    objBarLineChart.BarStatDescription = ReturnStringEnumItem(objBarLineChart.BarStat).value;
                }

                // The stat's column type comes from the first checked queue's history table for
                // the selected interval. A stat name missing from that table makes the column
                // lookup fail, and the error is logged.
                if (objBarLineChart.CheckedQueueList.Count > 0 && WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objBarLineChart.CheckedQueueList[0]))
                {
                    if (objBarLineChart.Is15Minute)
                    {
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]].HistoricalData15min.Columns[objBarLineChart.BarStatDescription].DataType;
                    }
                    else if (objBarLineChart.Is30Minute || !objBarLineChart.Is1hr)
                    {
                        // Reached for 30 minutes and also whenever the hour flag is off, so a
                        // chart with no interval flag set reads 30-minute data.
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]].HistoricalData30min.Columns[objBarLineChart.BarStatDescription].DataType;
                    }
                    else if (objBarLineChart.Is1hr)
                    {
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]].HistoricalData1hour.Columns[objBarLineChart.BarStatDescription].DataType;
                    }
                }
                else
                {
                    // With no usable checked queue, the 30-minute table of whichever queue comes
                    // first in the dictionary supplies the type. With no queues loaded at all, the
                    // type stays null.
                    if (WallBoardApp.Instance.BWCallCenterDictionary.Count > 0)
                    {
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList()[0].HistoricalData30min.Columns[objBarLineChart.BarStatDescription].DataType;
                    }
                    
                }
                if (DataType != null)
                {
                    // Double-typed stats that are not percentages get CustomDrawAxisLabel. Every
                    // other case, including percentages, Int32 columns and stats missing from
                    // GeneralSummaryDictionary, gets CustomDrawIntegerAxisLabel. The handler of
                    // the other kind is detached first, so switching stat type does not leave it
                    // attached.
                    if (DataType.ToString() == "System.Double" && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBarLineChart.BarStatDescription) && WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.BarStatDescription].ValueType != StatsColumn.DataType.PERCENTAGE)
                    {
                        BarLineChartControl.CustomDrawAxisLabel -= CustomDrawIntegerAxisLabel;
                        BarLineChartControl.CustomDrawAxisLabel += CustomDrawAxisLabel;
                    }
                    else
                    {
                        BarLineChartControl.CustomDrawAxisLabel -= CustomDrawAxisLabel;
                        BarLineChartControl.CustomDrawAxisLabel += CustomDrawIntegerAxisLabel;
                    }
                    // The stat column takes the source column's type, so the Int32 and Double
                    // casts in AddData and SetDataTables match what they read.
                    objBarLineChart.BarHistoricalData.Columns.Add(AddColumn(DataType, objBarLineChart.BarStatDescription));
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "SetBarHistoricalData", ex);
            }
        }

        /// <summary>
        /// Creates the line's historical data table with its duration and stat columns.
        /// </summary>
        private void SetLineHistoricalData()
        {
            Type DataType = null;
            try
            {
                // Replaced on every call, like the bar table, so the column types follow the
                // current line stat and interval.
                objBarLineChart.LineHistoricalData = new DataTable("LineHistoricalData");
                objBarLineChart.LineHistoricalData.Columns.Add(AddColumn(typeof(TimeSpan), "Duration"));

                if (objBarLineChart.LineStatDescription == null)
                {
                    // Same fallback as for the bar stat, using LineStat: the matching StatsEnum
                    // description, or the first entry when nothing matches.
                    objBarLineChart.LineStatDescription = ReturnStringEnumItem(objBarLineChart.LineStat).value;
                }

                // The column type is looked up with the same interval rules as in
                // SetBarHistoricalData: 15 minutes first, then 30 minutes or no hour flag, and
                // otherwise one hour.
                if (objBarLineChart.CheckedQueueList.Count > 0 && WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objBarLineChart.CheckedQueueList[0]))
                {
                    if (objBarLineChart.Is15Minute)
                    {
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]].HistoricalData15min.Columns[objBarLineChart.LineStatDescription].DataType;
                    }
                    else if (objBarLineChart.Is30Minute || !objBarLineChart.Is1hr)
                    {
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]].HistoricalData30min.Columns[objBarLineChart.LineStatDescription].DataType;
                    }
                    else if (objBarLineChart.Is1hr)
                    {
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]].HistoricalData1hour.Columns[objBarLineChart.LineStatDescription].DataType;
                    }
                }
                else
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.Count > 0)
                    {
                        // With no usable checked queue, any loaded queue's 30-minute table decides
                        // the type, as for the bar table.
                        DataType = WallBoardApp.Instance.BWCallCenterDictionary.Values.ToList()[0].HistoricalData30min.Columns[objBarLineChart.LineStatDescription].DataType;
                    }
                }

                if (DataType != null)
                {
                    // Chooses between the secondary-axis label handlers by the same test the bar
                    // table uses for the primary-axis handlers.
                    if (DataType.ToString() == "System.Double" && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBarLineChart.LineStatDescription) && WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.LineStatDescription].ValueType != StatsColumn.DataType.PERCENTAGE)
                    {
                        BarLineChartControl.CustomDrawAxisLabel -= CustomDrawIntegerSecondaryAxisLabel;
                        BarLineChartControl.CustomDrawAxisLabel += CustomDrawSecondaryAxisLabel;
                    }
                    else
                    {
                        BarLineChartControl.CustomDrawAxisLabel += CustomDrawIntegerSecondaryAxisLabel;
                        BarLineChartControl.CustomDrawAxisLabel -= CustomDrawSecondaryAxisLabel;
                    }
                    // Added with the source type, so SetdaTaTable and the percentage loop can
                    // store values without conversion.
                    objBarLineChart.LineHistoricalData.Columns.Add(AddColumn(DataType, objBarLineChart.LineStatDescription));
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "SetLineHistoricalData", ex);
            }
        }
        #endregion //BarLine-Settings

        /// <summary>
        /// Builds the list of stat names with their descriptions
        /// </summary>
        private void StatDiscription()
        {
            // Rebuilt from scratch on each call, with one item per StatsEnum value holding its
            // name and its description.
            StringEnumList = new List<StringEnumItem>();

            foreach (StatsEnum type in EnumHelper.EnumToList<StatsEnum>())
            {
                StringEnumItem NewItem = new StringEnumItem(type.ToString(), EnumHelper.GetEnumDescription(type));
                StringEnumList.Add(NewItem);
            }
        }

        /// <summary>
        /// Linear search by StatsEnum name. Returns the first list entry when nothing matches, so
        /// an unknown name still yields a description. An empty list makes that fallback index
        /// throw, and the exception reaches the caller.
        /// </summary>
        private StringEnumItem ReturnStringEnumItem(string objType)
        {
            try
            {
                foreach (StringEnumItem FItem in StringEnumList)
                {
                    if (FItem.type == objType)
                        return FItem;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "ReturnStringEnumItem", ex);
            }

            return StringEnumList[0];
        }

        #region LineColumn - Settings
        /// <summary>
        /// Clears all series and rebuilds them from the current history tables: a bar series on the
        /// primary axes and, when a line stat is given, a line series on a new secondary Y axis. It
        /// then hooks the point and crosshair drawing handlers. A failure at any step is logged and
        /// skips the steps after it.
        /// </summary>
        public void DrawChart(string Header, string BarStatName, string LineStatName)
        {
            try
            {
                // The header label shows the text passed in, which the constructor derives from
                // the stats or the saved header.
                lbl_BarLineChartName.Text = Header;
                // Clearing first removes the two designer series, so only the series built here
                // remain.
                BarLineChartControl.Series.Clear();

                if (BarStatName != null)
                {
                    // BindChart builds the bar series from BarHistoricalData for BarStatName; the
                    // table's columns must already exist.
                    Series ObjBarSeries = BindChart(ViewType.Bar, objBarLineChart.BarHistoricalData
                        , BarStatName);
                    GetChartControl().Series.Add(ObjBarSeries);
                    // The cast holds because the series was created with ViewType.Bar. The Y title
                    // names the bar stat, and the X title is the localized duration text.
                    SetAxisName(BarStatName, ((SideBySideBarSeriesView)ObjBarSeries.View).AxisY);
                    SetAxisName("Duration", ((SideBySideBarSeriesView)ObjBarSeries.View).AxisX);
                    // The palette is registered under DashboardPalette and is also set directly on
                    // the chart.
                    GetChartControl().PaletteRepository.Add("DashboardPalette", DashboardPaletteSeries());
                    ((DevExpress.XtraCharts.Native.IChartContainer)GetChartControl()).Chart.Palette = DashboardPaletteSeries();
                    // Value labels on the bars follow the saved IsShowValue flag.
                    ObjBarSeries.LabelsVisibility = objBarLineChart.IsShowValue ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                }

                if (LineStatName != null)
                {
                    // The line series binds to LineHistoricalData, whose rows come from the same
                    // interval table as the bar rows.
                    Series ObjLineSeries = BindChart(ViewType.Line, objBarLineChart.LineHistoricalData,
                        LineStatName);

                    GetChartControl().Series.Add(ObjLineSeries);
                    PointSeriesLabel ObjLineValue = new PointSeriesLabel();
                    // Line value labels follow the same IsShowValue flag as the bars.
                    ObjLineSeries.LabelsVisibility = objBarLineChart.IsShowValue ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                    ObjLineValue.Border.Color = Color.Transparent;
                    this.AutoScaleMode = AutoScaleMode.Font;
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                    // Hides the connector line between each line point and its label.
                    ObjLineSeries.Label.LineVisibility = DevExpress.Utils.DefaultBoolean.False;

                    //Secondary Axis Y Name & ValueType
                    SecondaryAxisY ObjSecondaryAxisY = new SecondaryAxisY("SecondaryAxisY");
                    // The secondary axis is titled with the line stat. The collection is then
                    // cleared before the axis is added, so exactly one secondary axis exists,
                    // which the range handler reads as index 0.
                    SetAxisName(LineStatName, ObjSecondaryAxisY);
                    ((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY.Clear();
                    ((XYDiagram)BarLineChartControl.Diagram).SecondaryAxesY.Add(ObjSecondaryAxisY);
                    ((LineSeriesView)ObjLineSeries.View).AxisY = ObjSecondaryAxisY;
                    ((LineSeriesView)ObjLineSeries.View).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;

                }
                // Fills the body of the tile below the header panel.
                GetChartControl().Dock = DockStyle.Fill;

                bool IsBarValueTypeIsDuration = WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.LineStatDescription].ValueType == StatsColumn.DataType.TIME ? true :false;
                bool IsLineValueTypeIsDuration = WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.BarStatDescription].ValueType == StatsColumn.DataType.TIME ? true : false;
                //for Setting Font and Background color in tootltip
                BarLineChartControl.CustomDrawSeriesPoint += CustomDrawSeriesPoint;
                // The point and crosshair handlers are attached each time DrawChart completes this
                // far.
                BarLineChartControl.CustomDrawCrosshair += CustomDrawCrosshair;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "DrawChart", ex);
            }
        }

        /// <summary>
        /// Shows a centred, bold, antialiased title on the given axis. The name Duration maps to a
        /// fixed language tag. Any other name is parsed as a StatisticsEnum member and its
        /// description is localized. A name that is not a member throws in Enum.Parse; the error is
        /// logged, the title stays visible and centred, and it keeps its earlier text.
        /// </summary>
        private void SetAxisName(string Name, Axis Axis)
        {
            try
            {
                Axis.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                Axis.Title.Alignment = StringAlignment.Center;

                if (Name == "Duration")
                {
                    Axis.Title.Text = WallBoardApp.Instance.GetLanguageTagValue("List.CurrentCalls.Column.Duration");
                }
                else
                {
                    Axis.Title.Text = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), Name)));
                }


                Axis.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
                // The title uses WallBoardApp.ApplicationFont at 9.75 points, bold.
                Axis.Title.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "SetAxisName", ex);
            }
        }
        #endregion //LineColumn - Settings


        #region SetHistoricalData
        /// <summary>
        /// final push down that takes stat data from bwcalldict and puts it in the barline historical data
        /// </summary>
        public void CallCenterStatsValue()
        {
            // Fills both history tables from the checked queues, then makes the chart rebind so
            // the new rows are drawn.
            SetDataTables();
            BarLineChartControl.RefreshData();
        }

        /// <summary>
        /// Refills the bar and line tables. The first checked queue's interval table decides how
        /// many rows percentage stats get. Percentage values are recomputed per row through
        /// GetPercentageValue over all checked queues; other stats go through SetdaTaTable, which
        /// merges every checked queue. Nothing changes when the list is empty or its first queue is
        /// missing from BWCallCenterDictionary.
        /// </summary>
        private void SetDataTables()
        {
            CallCenter objCallCenter = null;
            DataTable objDataTable = null;
            try
            {
                if (objBarLineChart.CheckedQueueList.Count > 0 && WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(objBarLineChart.CheckedQueueList[0]))
                {
                    objCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[objBarLineChart.CheckedQueueList[0]];

                    // No interval flag means 30 minutes. Otherwise 15 minutes wins over 30, and 30
                    // wins over one hour, so with Is15Minute and Is1hr both set, 15-minute data is
                    // used.
                    objDataTable = !objBarLineChart.Is15Minute && !objBarLineChart.Is30Minute && !objBarLineChart.Is1hr ? objCallCenter.HistoricalData30min 
                        : objBarLineChart.Is15Minute ? objCallCenter.HistoricalData15min
                        : objBarLineChart.Is30Minute ? objCallCenter.HistoricalData30min
                        : objCallCenter.HistoricalData1hour;
                    
                    /*Bar - HistoricalData*/
                    if (objBarLineChart.BarStatDescription != null && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBarLineChart.BarStatDescription))
                    {
                        // Rows are cleared before reloading, so each refresh replaces the data
                        // rather than appending to it.
                        objBarLineChart.BarHistoricalData.Rows.Clear();
                        if (WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.BarStatDescription].ValueType == StatsColumn.DataType.PERCENTAGE)
                        {
                            if (objDataTable != null)
                            {
                                int ColumnsCount = objDataTable.Columns.Count;
                                int RowsCount = objDataTable.Rows.Count;
                                
                                // Copying starts at source row 1, in this loop and in AddData
                                // alike, so source row 0 is not carried into the chart.
                                for (int i = 1; i < objDataTable.Rows.Count; i++)
                                {
                                    try
                                    {
                                        DataRow Row = null;
                                        Row = objBarLineChart.BarHistoricalData.NewRow();
                                        // Column 0 of a source row must hold a TimeSpan. Otherwise
                                        // the cast throws, and only that row is skipped through
                                        // the inner catch.
                                        TimeSpan x = (TimeSpan)objDataTable.Rows[i][0];
                                        AddRow(Row, "Duration", x);

                                        // The stat column is absent when SetBarHistoricalData
                                        // found no column type; the row then carries only
                                        // Duration.
                                        if (objBarLineChart.BarHistoricalData.Columns.Contains(objBarLineChart.BarStatDescription))
                                        {
                                            // The value is the combined percentage of all checked
                                            // queues at this same row index, not only the first
                                            // queue's value.
                                            AddRow(Row, objBarLineChart.BarStatDescription, GetPercentageValue(objBarLineChart.BarStatDescription, objBarLineChart.CheckedQueueList, i));
                                        }
                                        objBarLineChart.BarHistoricalData.Rows.Add(Row);
                                    }
                                    catch (Exception ex)
                                    {
                                        WallBoardApp.LogException("UCBarLineChart", "SetDataTables-ForLoop-" + (objBarLineChart != null && objBarLineChart.BarStatDescription != null ? objBarLineChart.BarStatDescription : ""), ex);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-percentage stats are summed, or averaged for
                            // QueueAveragesStatSet stats, across every checked queue.
                            SetdaTaTable(objBarLineChart.BarHistoricalData, objBarLineChart.BarStatDescription);
                        }
                    }

                    /*Line - HistoricalData*/
                    if (objBarLineChart.LineStatDescription != null && WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(objBarLineChart.LineStatDescription))
                    {
                        // The line table is cleared and refilled independently of the bar table
                        // but from the same interval table.
                        objBarLineChart.LineHistoricalData.Rows.Clear();
                        if (WallBoardApp.Instance.GeneralSummaryDictionary[objBarLineChart.LineStatDescription].ValueType == StatsColumn.DataType.PERCENTAGE)
                        {
                            if (objDataTable != null)
                            {
                                int ColumnsCount = objDataTable.Columns.Count;
                                int RowsCount = objDataTable.Rows.Count;

                                for (int i = 1; i < objDataTable.Rows.Count; i++)
                                {
                                    try
                                    {
                                        DataRow Row = null;
                                        Row = objBarLineChart.LineHistoricalData.NewRow();
                                        TimeSpan x = (TimeSpan)objDataTable.Rows[i][0];
                                        AddRow(Row, "Duration", x);
                                        if (objBarLineChart.LineHistoricalData.Columns.Contains(objBarLineChart.LineStatDescription) && objBarLineChart.LineHistoricalData.Columns.Contains(objBarLineChart.LineStatDescription))
                                        {
                                            // Uses the same per-row combined percentage as the bar
                                            // side, for the line stat.
                                            AddRow(Row, objBarLineChart.LineStatDescription, GetPercentageValue(objBarLineChart.LineStatDescription, objBarLineChart.CheckedQueueList, i));
                                        }
                                        objBarLineChart.LineHistoricalData.Rows.Add(Row);
                                    }
                                    catch (Exception ex)
                                    {
                                        WallBoardApp.LogException("UCBarLineChart", "SetDataTables-Line-ForLoop-" + (objBarLineChart != null && objBarLineChart.LineStatDescription != null ? objBarLineChart.LineStatDescription : ""), ex);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-percentage line stats are merged across queues in the same way
                            // as bar stats.
                            SetdaTaTable(objBarLineChart.LineHistoricalData, objBarLineChart.LineStatDescription);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "SetDataTables()", ex);
            }
        }
        /// <summary>
        /// Clears the target table and merges the chosen stat from each checked queue into it, one
        /// queue at a time through AddData. For QueueAveragesStatSet stats it first adds the
        /// temporary count column, which AddData uses to record per row how many queues had a
        /// positive value. Queues missing from BWCallCenterDictionary are skipped and not counted.
        /// </summary>
        private void SetdaTaTable(DataTable BarLineHistoricalDataTable, string valueStatDescription)
        {
            BarLineHistoricalDataTable.Rows.Clear();
            // Reset on each call because AddData averages only when this count reaches the checked
            // list size.
            CheckedQueueCount = 0;
            try
            {
                if (WallBoardApp.Instance.QueueAveragesStatSet.Contains(valueStatDescription)) //Queue average count 
                {
                    // Added only when absent; AddData removes it again after the last queue, so it
                    // is normally missing at this point.
                    if (!BarLineHistoricalDataTable.Columns.Contains(AverageQueueCount))
                    {
                        BarLineHistoricalDataTable.Columns.Add(AddColumn(typeof(int), AverageQueueCount));
                    }
                }
                foreach (string ObjCheckedQueue in objBarLineChart.CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(ObjCheckedQueue))
                        {
                            var CallcenterObj = WallBoardApp.Instance.BWCallCenterDictionary[ObjCheckedQueue];
                            // Same interval rule as in SetDataTables: no flag or 30 minutes gives
                            // 30-minute data, 15 minutes wins over the others, and otherwise one
                            // hour is used.
                            var BarLineObjDataTable = !objBarLineChart.Is15Minute && !objBarLineChart.Is30Minute && !objBarLineChart.Is1hr ? CallcenterObj.HistoricalData30min
                                        : objBarLineChart.Is15Minute ? CallcenterObj.HistoricalData15min
                                        : objBarLineChart.Is30Minute ? CallcenterObj.HistoricalData30min
                                        : CallcenterObj.HistoricalData1hour;

                            // Incremented before AddData, so during the last queue's merge the
                            // count already equals the list size and averaging runs in that same
                            // call.
                            CheckedQueueCount++;
                            AddData(BarLineObjDataTable, BarLineHistoricalDataTable, valueStatDescription);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure for one queue is logged, and the remaining queues are still
                        // merged.
                        WallBoardApp.LogException("UCBarLineChart", "SetdaTaTable-objBarLineChart.CheckedQueueList", ex);
                    }
                }
               
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "SetdaTaTable(DataTable BarLineHistoricalDataTable, string valueStatDescription)", ex);
            }
        }
        /// <summary>
        /// Merges one queue's history into the target. The first queue, found when the target is
        /// empty, creates one target row per source row from index 1, copying Duration and the
        /// value. Each later queue adds its value for source row i into target row i - 1. After the
        /// last queue of an averaged stat, each value is divided by its count of positive
        /// contributors.
        /// </summary>
        private void AddData(DataTable objDataTable, DataTable BarLineHistoricalDataTable, string valueStatDescription)
        {
            int ColumnsCount = objDataTable.Columns.Count;
            int RowsCount = objDataTable.Rows.Count;
            try
            {
                // An empty target means this is the first queue merged in the current pass.
                if (BarLineHistoricalDataTable.Rows.Count == 0)
                {
                    for (int i = 1; i < objDataTable.Rows.Count; i++)
                    {
                        try
                        {
                            DataRow Row = BarLineHistoricalDataTable.NewRow();
                            TimeSpan x = (TimeSpan)objDataTable.Rows[i][0];
                            AddRow(Row, "Duration", x);
                            if (WallBoardApp.Instance.QueueAveragesStatSet.Contains(valueStatDescription)) //Queue average count 
                            {
                                // The count starts at 0 for each new row and is set to 1 below
                                // only when this queue's value is positive.
                                AddRow(Row, AverageQueueCount, 0);
                            }

                            object y = null;
                            double z = 0;
                            // A row is added only when the source has the stat column. Otherwise
                            // this queue creates no rows, and the next queue finds the target
                            // still empty and builds them.
                            if (objDataTable.Columns.Contains(valueStatDescription))
                            {
                                // Only Int32 and Double columns produce a value. Integer values
                                // are stored as they are; doubles also set the count to 1 when
                                // positive and when the stat is averaged.
                                switch (objDataTable.Columns[valueStatDescription].DataType.ToString())
                                {
                                    case "System.Int32":
                                        y = (int)objDataTable.Rows[i][valueStatDescription];
                                        break;
                                    case "System.Double":
                                        z = (double)objDataTable.Rows[i][valueStatDescription];
                                        if (z > 0 && WallBoardApp.Instance.QueueAveragesStatSet.Contains(valueStatDescription))
                                        {
                                            AddRow(Row, AverageQueueCount, 1);
                                        }
                                        y = z;
                                        break;
                                    default:
                                        break;
                                }
                                AddRow(Row, valueStatDescription, y);
                                BarLineHistoricalDataTable.Rows.Add(Row);
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCBarLineChart", "AddData-ForLoop-" + (valueStatDescription == null ? "" : valueStatDescription), ex);
                        }
                    }
                }
                else
                {
                    object mergedValue = null;
                    if (RowsCount >= 0)
                    {
                        // Source row i lines up with target row i - 1 because the first queue
                        // created its target rows starting from source index 1.
                        for (int i = 1; i < RowsCount; i++)
                        {
                            try
                            {
                                if (objDataTable.Columns.Contains(valueStatDescription))
                                {
                                    double queueValue = 0;
                                    switch (objDataTable.Columns[valueStatDescription].DataType.ToString())
                                    {
                                        case "System.Int32":
                                            // Integer stats are summed into the target row: a
                                            // stored 5 and a source 3 give 8.
                                            mergedValue = (int)BarLineHistoricalDataTable.Rows[i - 1][valueStatDescription] + (int)objDataTable.Rows[i][valueStatDescription];
                                            break;
                                        case "System.Double":
                                            queueValue = (double)objDataTable.Rows[i][valueStatDescription];
                                            // The contributor count rises only for positive
                                            // values, while the value itself is added below
                                            // whatever its sign.
                                            if (queueValue > 0 && WallBoardApp.Instance.QueueAveragesStatSet.Contains(valueStatDescription))
                                            {
                                                // Adds one more contributing queue for this interval.
                                                int count = (int)BarLineHistoricalDataTable.Rows[i - 1][AverageQueueCount];
                                                count = count + 1;
                                                AddRow(BarLineHistoricalDataTable.Rows[i - 1], AverageQueueCount, count);
                                            }
                                            // For doubles, a stored 4.0 plus a source 2.0 gives
                                            // 6.0, and the count for that row goes from 1 to 2.
                                            mergedValue = (double)BarLineHistoricalDataTable.Rows[i - 1][valueStatDescription] + queueValue;
                                            break;
                                        default:
                                            break;
                                    }
                                    if (mergedValue == null)
                                    {
                                        mergedValue = 0;
                                    }
                                    // Writes the merged value back into the same target row, so
                                    // the next queue adds to the running total.
                                    AddRow(BarLineHistoricalDataTable.Rows[i - 1], valueStatDescription, mergedValue);
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("UCBarLineChart", "AddData-Else-ForLoop-" + (valueStatDescription == null ? "" : valueStatDescription), ex);
                            }
                        }
                    }
                    // Averaging runs only while merging the last checked queue, detected when
                    // CheckedQueueCount equals the list size. With a single checked queue, that
                    // queue takes the first branch, so its values are kept as they are, which
                    // equals their average.
                    if (WallBoardApp.Instance.QueueAveragesStatSet.Contains(valueStatDescription) && objBarLineChart.CheckedQueueList.Count() == CheckedQueueCount)
                    {
                        object AverageofQueueCount = null;
                        for (int i = 1; i < RowsCount; i++)
                        {
                            try
                            {
                                if (BarLineHistoricalDataTable.Columns.Contains(valueStatDescription))
                                {
                                    // Reads this row's count of queues with a positive value, as
                                    // recorded during the merge.
                                    var obj = (int)BarLineHistoricalDataTable.Rows[i - 1][AverageQueueCount];
                                    switch (BarLineHistoricalDataTable.Columns[valueStatDescription].DataType.ToString())
                                    {
                                        case "System.Double":
                                            // Only double columns are averaged, and a row with no
                                            // positive contributor is set to 0.
                                            if (obj > 0)
                                            {
                                                // Two queues with 4.0 and 2.0 give 6.0 / 2 = 3.0.
                                                // With 4.0 and 0.0, the sum is 4.0 and the count 1,
                                                // so 4.0 is stored.
                                                AverageofQueueCount = (double)BarLineHistoricalDataTable.Rows[i - 1][valueStatDescription] / obj;
                                            }
                                            else
                                            {
                                                AverageofQueueCount = 0;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    if (AverageofQueueCount == null)
                                    {
                                        AverageofQueueCount = 0;
                                    }
                                    AddRow(BarLineHistoricalDataTable.Rows[i - 1], valueStatDescription, AverageofQueueCount);
                                }
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("UCBarLineChart", " if ( objBarLineChart.CheckedQueueList.Count() == CheckedQueueCount))-ForLoop-" + (valueStatDescription == null ? "" : valueStatDescription), ex);
                            }
                        }
                    }
                }

                // The temporary count column is removed after the last queue, whichever branch
                // ran, so the table again holds only Duration and the stat.
                if (BarLineHistoricalDataTable.Columns.Contains(AverageQueueCount)&& WallBoardApp.Instance.QueueAveragesStatSet.Contains(valueStatDescription) && objBarLineChart.CheckedQueueList.Count() == CheckedQueueCount)//Remove AverageQueueColumn
                {
                    BarLineHistoricalDataTable.Columns.Remove(AverageQueueCount);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "AddData", ex);
            }
        }

        /// <summary>
        /// Writes one cell; the value must convert to the column's type, or the DataRow setter
        /// throws into the caller's catch.
        /// </summary>
        private void AddRow(DataRow Row, string stat, object value)
        {
            Row[stat] = value;
        }

        /// <summary>
        /// Creates a detached DataColumn of the given type and name. A failure while setting them
        /// is logged, and the column is still returned.
        /// </summary>
        private DataColumn AddColumn(Type DataType, string ColumnName)
        {
            DataColumn column = new DataColumn();
            try
            {
                column.DataType = DataType;
                column.ColumnName = ColumnName;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "AddColumn", ex);
            }
            return column;

        }
        #endregion

        /// <summary>
        /// Adds the two given series after any already on the chart; none are removed.
        /// </summary>
        public void SetDashboardThresholds(Series ObjBarseries, Series ObjLineSeries)
        {
            try
            {
                BarLineChartControl.Series.Add(ObjBarseries);
                BarLineChartControl.Series.Add(ObjLineSeries);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "SetDashboardThresholds", ex);
            }
        }

        /// <summary>
        /// Get the value for specific stat type
        /// </summary>
        /// <param name="Queuestat">QueueStat</param>
        /// <param name="CheckedQueueList">queues to sum over</param>
        /// <param name="index">row of the historical data</param>
        /// <returns>percentage queue score</returns>
        protected double GetPercentageValue(string Queuestat, List<string> CheckedQueueList, int index)
        {
            CallCenter ObjCallCenter;
            // Sums a numerator and a denominator over every checked queue present in
            // BWCallCenterDictionary, reading the same row index of each queue's selected interval
            // table. It returns numerator / denominator × 100, rounded half away from zero to a
            // whole number. Queues with 3 of 10 and 4 of 10 abandoned inbound calls give 7 / 20 =
            // 35. An unknown stat name adds nothing and yields 0.
            int totalQueSums = 0;
            int currentQueSums = 0;
            double F;
            try
            {
                foreach (string ObjCheckedQueue in CheckedQueueList)
                {
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(ObjCheckedQueue))
                        {
                            ObjCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[ObjCheckedQueue];
                            // Interval choice matches SetBarHistoricalData: 15 minutes first, then
                            // 30 minutes or no hour flag, and otherwise one hour.
                            DataTable LineMinuteData = objBarLineChart.Is15Minute ? ObjCallCenter.HistoricalData15min : (objBarLineChart.Is30Minute || !objBarLineChart.Is1hr) ? ObjCallCenter.HistoricalData30min : ObjCallCenter.HistoricalData1hour;
                            // A queue whose table has no row at this index contributes to neither
                            // sum.
                            if (LineMinuteData.Rows.Count > index)
                            {
                                switch (Queuestat)
                                {
                                    case "queueInboundCallsPercentage":
                                        // Inbound and outbound shares count a queue only when its
                                        // InboundandOutboundTotalCalls is positive, and they
                                        // divide by the row's TotalCalls.
                                        if (ObjCallCenter.InboundandOutboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["TotalCalls"];
                                        }
                                        break;
                                    case "queueOutboundCallsPercentage":
                                        if (ObjCallCenter.InboundandOutboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["OutboundCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["TotalCalls"];
                                        }
                                        break;
                                    case "queueTotalMissedCallsPercentage":
                                        // The remaining call shares divide by the row's
                                        // InboundCalls and count a queue only when its
                                        // InboundTotalCalls is positive.
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueTotalMissedCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "AnsweredCallsPercentage":
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["AnsweredCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "BouncedCallsPercentage":
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["BouncedCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "queueSupervisorTransferredPercentage":
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueSupervisorTransferred"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "queueEscapedCallsPercentage":
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueEscapedCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "queueOverflowedCallsPercentage":
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueOverflowedCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    case "queueAbandonedCallsPercentage":
                                        if (ObjCallCenter.InboundTotalCalls > 0)
                                        {
                                            currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueAbandonedCalls"];
                                            totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index]["InboundCalls"];
                                        }
                                        break;
                                    // Service level percentages have no queue-level check and
                                    // divide by the TotalCallSL column.
                                    case "queueAvgServiceLevel1":
                                        currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueAvgServiceLevel1"];
                                        totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel2":
                                        currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueAvgServiceLevel2"];
                                        totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel3":
                                        currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueAvgServiceLevel3"];
                                        totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel4":
                                        currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueAvgServiceLevel4"];
                                        totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index][TotalServicelevelCalls];
                                        break;
                                    case "queueAvgServiceLevel5":
                                        currentQueSums = currentQueSums + (int)LineMinuteData.Rows[index]["queueAvgServiceLevel5"];
                                        totalQueSums = totalQueSums + (int)LineMinuteData.Rows[index][TotalServicelevelCalls];
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A queue whose columns are missing or not Int32 is logged, and the sums
                        // gathered from other queues are kept.
                        WallBoardApp.LogException("UCBarLineChart", "GetPercentageValue->foreach (string ObjCheckedQueue in CheckedQueueList)", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCBarLineChart", "GetPercentageValue", ex);
            }
            // With no contributing calls, 0 is returned instead of dividing by zero.
            if (totalQueSums > 0)
            {
                // One of eight is 12.5, which rounds away from zero to 13.
                F = Math.Round(((double)currentQueSums / totalQueSums) * 100, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                F = 0;
            }

            return F;
        }
        #endregion //Constructor & Event Handler

        #region DesignerSpecific stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal; base.Dispose then
            // releases the control and its children.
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.BarLineChartControl = new DevExpress.XtraCharts.ChartControl();
            this.panel1 = new UnityDashboard.DashboardBasePanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_BarLineChartName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.BarLineChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarLineChartControl
            // 
            this.BarLineChartControl.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.BarLineChartControl.DataBindings = null;
            // 
            // 
            // 
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.BarLineChartControl.Diagram = xyDiagram1;
            this.BarLineChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.BarLineChartControl.Legend.Name = "Default Legend";
            this.BarLineChartControl.Location = new System.Drawing.Point(0, 41);
            this.BarLineChartControl.Name = "BarLineChartControl";
            sideBySideBarSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
            sideBySideBarSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sideBySideBarSeriesLabel1.TextColor = System.Drawing.Color.White;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.Name = "Series 1";
            pointSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
            pointSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            pointSeriesLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.Label = pointSeriesLabel1;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.Name = "Series 2";
            series2.View = lineSeriesView1;
            this.BarLineChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.BarLineChartControl.Size = new System.Drawing.Size(475, 299);
            this.BarLineChartControl.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 41);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_BarLineChartName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 41);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lbl_BarLineChartName
            // 
            this.lbl_BarLineChartName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_BarLineChartName.AutoSize = true;
            this.lbl_BarLineChartName.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BarLineChartName.Location = new System.Drawing.Point(201, 0);
            this.lbl_BarLineChartName.Name = "lbl_BarLineChartName";
            this.lbl_BarLineChartName.Size = new System.Drawing.Size(72, 37);
            this.lbl_BarLineChartName.TabIndex = 0;
            this.lbl_BarLineChartName.Text = "Text";
            // 
            // UCBarLineChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BarLineChartControl);
            this.Controls.Add(this.panel1);
            this.Name = "UCBarLineChart";
            this.Size = new System.Drawing.Size(475, 340);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarLineChartControl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion //DesignerSpecific stuff

        #region get Values
        /// <summary>
        /// To Update BarLine chart control
        /// </summary>
        /// <returns>chart control object</returns>
        public ChartControl GetChartControl()
        {
            // Returns the same chart instance this class uses, so callers that change its series
            // or settings change what this tile shows.
            return this.BarLineChartControl;
        }
        #endregion //get Values
    }
}
