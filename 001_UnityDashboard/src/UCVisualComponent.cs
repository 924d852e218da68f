/*
 * Builds and formats the DevExpress charts shown by dashboard component controls: it turns a
 * `Group`'s statistics or a `DataTable` into chart series and supplies event handlers that rewrite
 * axis labels, point labels and crosshair text. Numeric values of statistics that
 * `WallBoardApp.Instance.GeneralSummaryDictionary` marks as `TIME` are read as milliseconds and
 * shown as hours, minutes and seconds. Series names double as lookup keys: the label and crosshair
 * handlers find the statistic's type by `Series.Name`, and the crosshair also reads the bound row
 * column of that name. Queue figures are aggregated from
 * `WallBoardApp.Instance.BWCallCenterDictionary`. Nearly every method catches its own exceptions,
 * logs them through `WallBoardApp.LogException` and returns whatever it had built so far.
 */
#region Using directives
using DevExpress.Utils;
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
#endregion

namespace UnityDashboard
{
    #region Auto-Generated Classes

	#region UCVisualComponent

    /// <summary>
    /// This is a user control that encapsulates the behaviour of a Components Group.
    /// </summary>
    public class UCVisualComponent : UCUnityDashboardBase
    {
        /// <summary>
        /// Shared palette used by the dashboard chart series.
        /// </summary>
        private static Palette DashboardPalette;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the control and runs the designer setup, which creates the `components`
        /// container that `Dispose` later releases.
        /// </summary>
        public UCVisualComponent()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once for the type, before the first instance is created or any static member is
        /// used, so every instance shares one fully populated palette.
        /// </summary>
        static UCVisualComponent()
        {
            // The palette is created once and handed out as the same instance by
            // `DashboardPaletteSeries`.
            DashboardPalette = new Palette("Dashboard palette");

            // Six opaque colours (alpha 255) are added in a fixed order, and the palette keeps
            // that order for the series that use it.
            DashboardPalette.Add(new PaletteEntry(Color.FromArgb(255, 252, 106, 99)));
            DashboardPalette.Add(new PaletteEntry(Color.FromArgb(255, 42, 190, 245)));
            DashboardPalette.Add(new PaletteEntry(Color.FromArgb(255, 121, 143, 156)));
            DashboardPalette.Add(new PaletteEntry(Color.FromArgb(255, 39, 174, 97)));
            DashboardPalette.Add(new PaletteEntry(Color.FromArgb(255, 145, 128, 221)));
            DashboardPalette.Add(new PaletteEntry(Color.FromArgb(255, 255, 186, 85)));
        }

        #region Methods

        /// <summary>
        /// Removes the passed in visualComponent
        /// </summary>
        /// <param name="visualComponent"></param>
        protected void RemoveVisualComponent(VisualComponent visualComponent)
        {
            // All steps share one try block, so a failure at any step stops the steps after it but
            // keeps the effects of earlier ones; the failure is only logged.
            try
            {
                // The band is expected two levels up the parent chain. If the grandparent is not a
                // `UCBand`, the cast yields null and the list removal below throws; the unregister
                // call before it has already run by then.
                UCBand BandUserControl = this.Parent.Parent as UCBand;
                //Remove the Component from the repository
                visualComponent.UnRegisterVisualComponent(this);

                //Remove the Visual Component User Control from the Components List
                BandUserControl.ObjBand.ComponentsList.Remove(visualComponent);

                //Set the User control to nul so that the garbage collector can clear this object
                if (this.Parent.Parent.GetType().Name != "UCHorizontalBand")
                {
                    // Clearing `Parent` removes this control from its container's `Controls`
                    // collection. This is skipped only when the grandparent's runtime type name is
                    // exactly "UCHorizontalBand", because the check compares the name string
                    // rather than the type.
                    this.Parent = null;
                }
               
            }
            catch (System.Exception e)
            {
                // The exception is logged and not rethrown, so the caller cannot tell whether the
                // removal completed.
                WallBoardApp.LogException("UCVisualComponent", "RemoveVisualComponent", e);
            }
        }

		    /// <summary>
        /// Binds the data to a chart of View Type of Pie/Donut
        /// </summary>
        /// <param name="objViewType">View Type Pie/Donut</param>
        /// <returns>The Series object for the corresponding chart type</returns>
        public DevExpress.XtraCharts.Series BindChart(DevExpress.XtraCharts.ViewType objViewType, Group objGroup)
        {
            // Holds the legend pattern chosen below; the start value is replaced in every branch
            // that does not throw.
            string strArgTemplate = string.Empty;
            // The series is created outside the try block, so a series is returned even when
            // filling it fails. It is named after the group.
            DevExpress.XtraCharts.Series objSeries = new DevExpress.XtraCharts.Series(objGroup.Name, objViewType);
            // A failure at any point below is logged, and the partly filled series is still
            // returned.
            try
            {
                // Each group statistic becomes one point. The statistic name is parsed as a
                // `StatisticsEnum` member, and that member's description is localized to give the
                // point argument. A name that is not an enum member throws, which ends the loop
                // early, so only the points added before it are kept.
                foreach (GroupStat objGroupStat in objGroup.GroupStatList)
                {
                    objSeries.Points.Add(new SeriesPoint(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objGroupStat.Name))), objGroupStat.Value));
                }

                // Starting value for the legend pattern; every path that reaches the assignment
                // after the switch replaces it.
                strArgTemplate = "{A}";

                // Only doughnut and pie are handled here. Any other view type throws, and the
                // catch logs it, so the series comes back with its points but without a legend
                // pattern.
                switch (objViewType)
                {
                    case ViewType.Doughnut:
                        // `{VP:p0}` shows each point's share of the total as a whole percentage.
                        // For example, values 1 and 3 give legends of 25% and 75%.
                        strArgTemplate = "{VP:p0}";
                        break;

                    case ViewType.Pie:
                        // `{V}` shows the raw point value in the legend.
                        strArgTemplate = "{V}";
                        break;

                    default:
                        throw new NotImplementedException("Charts implemented must be either pie,donut,bar,line");
                }

                // Reached only for doughnut and pie, because the default branch throws first.
                objSeries.LegendTextPattern = strArgTemplate;
            }
            catch (System.Exception e)
            {
                WallBoardApp.LogException("UCVisualComponent", "BindChart(ViewType objViewType, Group objGroup)", e);
            }
            // Returned even when an exception was logged, so callers always receive a series
            // object.
            return objSeries;
        }


        /// <summary>
        /// Binds the data to a chart of View Type of line/bar
        /// </summary>
        /// <param name="objViewType">View Type line/bar</param>
        /// <param name="objDataTable">Datatable containing the data to be displayed</param>
        /// <returns>The Series object for the corresponding chart type</returns>
        public DevExpress.XtraCharts.Series BindChart(DevExpress.XtraCharts.ViewType objViewType, System.Data.DataTable objDataTable, string ValueStat)
        {
            // Stays empty when no statistic is given, which leaves the series with an empty legend
            // text.
            string strLegendTemplate ="";

            // This parse runs outside the try block. A non-empty `ValueStat` that is not a
            // `StatisticsEnum` member throws to the caller without being logged.
            if (!string.IsNullOrEmpty(ValueStat))
            {
                strLegendTemplate = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), ValueStat)));
            }

            // Remains null if anything throws before the series is created below, and in that case
            // null is returned.
            Series objSeries = null;

            try
            {
                // With no statistic named, the second column (index 1) supplies both the series
                // name and the value column. The table then needs at least two columns, or the
                // index throws and null is returned.
                if (ValueStat == null || ValueStat == string.Empty)
                {
                    ValueStat = objDataTable.Columns[1].ColumnName;
                }
                // The series name is the raw statistic or column name, not the localized text. The
                // label and crosshair handlers depend on this, because they look the name up in
                // `GeneralSummaryDictionary` and in the bound row.
                objSeries = new DevExpress.XtraCharts.Series(ValueStat, objViewType);

                // Binding the table means each generated point carries its source `DataRowView` in
                // `Tag`, which `CustomDrawCrosshair` reads.
                objSeries.DataSource = objDataTable;

                objSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Auto;


                // The arguments always come from a column named "Duration", so every table passed
                // in must have that column.
                objSeries.ArgumentDataMember = "Duration";

                // The value column is attached only when it exists. Otherwise the series keeps no
                // value member. Example: `ValueStat` null with columns "Duration" and "Calls"
                // gives a series named "Calls" with values from "Calls" and an empty legend text.
                if (objDataTable.Columns.Contains(ValueStat))
                {
                    objSeries.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                    objSeries.ValueDataMembers.AddRange(new string[] { objDataTable.Columns[ValueStat].ColumnName });
                }
                // Localized legend text when a statistic was given, otherwise empty.
                objSeries.LegendText = strLegendTemplate;
                objSeries.LabelsVisibility = DefaultBoolean.True;
                // A new 14-point font in the application's font family is created for each series.
                objSeries.Label.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 14, FontStyle.Regular);
                objSeries.Label.BackColor = Color.Transparent;
                objSeries.Label.Border.Visibility = DefaultBoolean.False;
                // Line series get black labels; every other view type gets white labels.
                objSeries.Label.TextColor = (objViewType == ViewType.Line) ? System.Drawing.Color.Black : System.Drawing.Color.White;
            }
            catch (System.Exception e)
            {
                WallBoardApp.LogException("UCVisualComponent", "BindChart(ViewType objViewType, DataTable objDataTable, string ValueStat)", e);
            }

            return objSeries;
        }

        /// <summary>
        /// Binds the data to a chart of View Type of line/bar
        /// </summary>
        /// <param name="objViewType">View Type line/bar</param>
        /// <param name="objDataTable">Datatable containing the data to be displayed</param>
        /// <returns>The Series object array for the corresponding chart type</returns>
        public DevExpress.XtraCharts.Series[] BindChartStackedBar(DevExpress.XtraCharts.ViewType objViewType, System.Data.DataTable objDataTable, Group ValueStat)
        {
            // Collects one series per statistic. If an exception occurs, the series built so far
            // are still returned as an array.
            System.Collections.Generic.List<DevExpress.XtraCharts.Series> objSeriesArr = new System.Collections.Generic.List<DevExpress.XtraCharts.Series>();

            try
            {
                // Each statistic of the group becomes its own series, and all of them are bound to
                // the same table.
                foreach (GroupStat objGroupStat in ValueStat.GroupStatList)
                {
                    string strLegendTemplate = "";

                    // The parse throws for a name that is not a `StatisticsEnum` member. That ends
                    // the loop, and only the series already added are returned.
                    strLegendTemplate = WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objGroupStat.Name)));

                    // Unlike the single-series overload, this series is named with the localized
                    // text. As a result, the `GeneralSummaryDictionary` and row-column lookups in
                    // the label and crosshair handlers use that localized name.
                    DevExpress.XtraCharts.Series objSeries = new DevExpress.XtraCharts.Series(strLegendTemplate, objViewType);

                    objSeries.DataSource = objDataTable;

                    objSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Auto;


                    // As in the other overload, arguments come from a "Duration" column in the
                    // table.
                    objSeries.ArgumentDataMember = "Duration";

                    // The value column is found by the localized form of the raw statistic name.
                    // If no column has that name, the series is left without a value member.
                    if (objDataTable.Columns.Contains(WallBoardApp.Instance.GetLanguageTagValue(objGroupStat.Name)))
                    {
                        objSeries.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                        objSeries.ValueDataMembers.AddRange(new string[] { objDataTable.Columns[WallBoardApp.Instance.GetLanguageTagValue(objGroupStat.Name)].ColumnName });
                    }
                    objSeries.LabelsVisibility = DefaultBoolean.True;
                    objSeries.Label.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 14, FontStyle.Regular);
                    objSeries.Label.BackColor = Color.Transparent;
                    objSeries.Label.Border.Visibility = DefaultBoolean.False;
                    // Labels are white for all series built here, whatever the view type.
                    objSeries.Label.TextColor = System.Drawing.Color.White;

                    objSeriesArr.Add(objSeries);

                }
                SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new SideBySideBarSeriesLabel();
                sideBySideBarSeriesLabel1.TextPattern = "{V:HH:mm}";
            }
            catch (System.Exception e)
            {
                WallBoardApp.LogException("UCVisualComponent", "BindChartStackedBar(ViewType objViewType, DataTable objDataTable, Group ValueStat)", e);
            }

            // Returns the series that were created, which may be fewer than the group's statistics
            // if a failure occurred partway.
            return objSeriesArr.ToArray();
        }

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        public void CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                // The axis that owns the label decides whether the label is rewritten.
                AxisBase baseAxis = e.Item.Axis;

                // Only primary, 3D and radar Y axes are passed on for time formatting; labels on
                // other axes keep their default text.
                if (baseAxis is DevExpress.XtraCharts.AxisY || baseAxis is DevExpress.XtraCharts.AxisY3D ||
                        baseAxis is DevExpress.XtraCharts.RadarAxisY)
                {
                    CustomDraw(e);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawAxisLabel", ex);
            }
        }

         /// <summary>
        /// Customises the label text of the chart series points
        /// </summary>
        /// <param name="sender">calling object - event generator</param>
        /// <param name="e">arguments that describe the points that are about to be drawn</param>
        public void CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            try
            {
                // The series name is the key into the summary dictionary, so series whose names
                // are not keys there keep their default labels.
                if (WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(e.Series.Name))
                {
                    // Only statistics whose value type is `TIME` are reformatted.
                    if (WallBoardApp.Instance.GeneralSummaryDictionary[e.Series.Name].ValueType == StatsColumn.DataType.TIME)
                    {
                        double seconds;
                        // The label is rewritten only when the point's first value is not negative
                        // and the current label text parses as a number.
                        if ((e.SeriesPoint.Values[0] >= 0) && double.TryParse(e.LabelText, out seconds))
                        {
                            seconds = double.Parse(e.LabelText);
                            // The number is read as milliseconds. For example, "3723000" becomes 1
                            // hour, 2 minutes and 3 seconds.
                            TimeSpan interval = TimeSpan.FromMilliseconds(seconds);
                            if (seconds >= 0)
                            {
                                // Parts are not zero-padded, and only `TimeSpan.Hours` (0 to 23)
                                // is shown. So 3723000 gives "1:2:3", and 90000000 (25 hours)
                                // gives "1:0:0" because the whole day is dropped.
                                e.LabelText = new StringBuilder().Append(interval.Hours).Append(":").Append(interval.Minutes).Append(":").Append(interval.Seconds).ToString();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawSeriesPoint", ex);
            }
        }

        /// <summary>
        /// Customizes and displays the crosshair labels for the chart series
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments to be displayed on crosshair as tool tip, and will be shown when crosshair flag is on.</param>
        public void CustomDrawCrosshair(object sender, DevExpress.XtraCharts.CustomDrawCrosshairEventArgs e)
        {
            try
            {
                // Declared once outside the loop and never reset, so an element whose time value
                // is negative gets the text built for the previous element, or empty text for the
                // first one.
                string date = string.Empty;
                foreach (CrosshairElement element in e.CrosshairElements)
                {
                    // The inner try keeps one failing element, such as a point whose `Tag` is null
                    // or whose series name is not an enum member, from stopping the labels of the
                    // other elements.
                    try
                    {
                        SeriesPoint currentPoint = element.SeriesPoint;

                        // Find the currently used series point, and the series it belongs to.
                        // Generate text based on this information.
                        if (currentPoint.Tag.GetType() == typeof(System.Data.DataRowView))
                        {

                            // Points created by data binding carry their source row in `Tag`; the
                            // value shown is read from that row rather than from the point.
                            System.Data.DataRowView ObjDataRowView = ((DataRowView)(currentPoint.Tag));
                            // Elements whose series name is not a summary key keep their default
                            // crosshair text.
                            if (WallBoardApp.Instance.GeneralSummaryDictionary.ContainsKey(element.Series.Name))
                            {
                                if (WallBoardApp.Instance.GeneralSummaryDictionary[element.Series.Name].ValueType == StatsColumn.DataType.TIME)
                                {
                                    // The row must have a column named exactly like the series,
                                    // and its text must parse as a number, or the inner catch
                                    // skips this element.
                                    double seconds = double.Parse(ObjDataRowView[element.Series.Name].ToString());
                                    TimeSpan interval = TimeSpan.FromMilliseconds(seconds);
                                    if (seconds >= 0)
                                    {
                                        // Produces "<localized statistic> = H:M:S" with unpadded
                                        // parts and the days dropped. For example, 5400000 ms
                                        // gives "= 1:30:0".
                                        date = new StringBuilder().Append(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), element.Series.Name)))).Append(" = ").Append(interval.Hours).Append(":").Append(interval.Minutes).Append(":").Append(interval.Seconds).ToString();

                                    }
                                }
                                else
                                {
                                    // Statistics that are not `TIME` show the row's raw value
                                    // after the localized name.
                                    date = new StringBuilder().Append(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), element.Series.Name)))).Append(" = ").Append(ObjDataRowView[element.Series.Name]).ToString();
                                }
                                element.LabelElement.Text = date;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        WallBoardApp.LogException("UCVisualComponent", "CustomDrawCrosshair->ForLoop", ex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawCrosshair", ex);
            }
        }

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        private void CustomDraw(CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                // The value is compared by its runtime type name, so only boxed doubles are
                // formatted as time. Values of other types keep the chart's own text.
                Type t = e.Item.AxisValue.GetType();
                if (t.ToString() == "System.Double")
                {
                    double seconds = (double)e.Item.AxisValue;
                    // The axis value is read as milliseconds, in the same way as point labels.
                    TimeSpan interval = TimeSpan.FromMilliseconds(seconds);
                    if (seconds >= 0)
                    {
                        // Example: 5400000 gives "1:30:0". The parts are not padded, and whole
                        // days are dropped.
                        e.Item.Text = new StringBuilder().Append(interval.Hours).Append(":").Append(interval.Minutes).Append(":").Append(interval.Seconds).ToString(); ;
                    }
                    else
                    {
                        // Negative axis values are all shown as zero time.
                        e.Item.Text = "0:0:0";
                    }
                }
                else
                {
                    // Non-double axis values keep the label text the chart already produced.
                    e.Item.Text = e.Item.Text;
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDraw", ex);
            }
        }


        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        public void CustomDrawSecondaryAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                AxisBase baseAxis = e.Item.Axis;

                // Only the secondary Y axis is passed to the shared time formatter; every other
                // axis keeps its default labels.
                if (baseAxis is DevExpress.XtraCharts.SecondaryAxisY)
                {
                    CustomDraw(e);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawSecondaryAxisLabel", ex);
            }
        } 

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        public void CustomDrawIntegerAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                AxisBase baseAxis = e.Item.Axis;

                // The same Y axis types as `CustomDrawAxisLabel`, but here labels are filtered for
                // whole numbers instead of being formatted as time.
                if (baseAxis is DevExpress.XtraCharts.AxisY || baseAxis is DevExpress.XtraCharts.AxisY3D ||
                        baseAxis is DevExpress.XtraCharts.RadarAxisY)
                {
                    CustomIntegerDraw(e);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawIntegerAxisLabel", ex);
            }
        }

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        private void CustomIntegerDraw(CustomDrawAxisLabelEventArgs e)
        {
            // This method has no try block of its own. A value that cannot be converted to double
            // throws into the catch of `CustomDrawIntegerAxisLabel`.
            double value = Convert.ToDouble(e.Item.AxisValue);
            // Leaves only the fractional part, because the int cast truncates toward zero. For
            // example, 2.5 leaves 0.5, 3.0 leaves 0, and -2.5 leaves -0.5.
            value -= (int)value;

            // A tick with a non-zero fraction gets an empty label, so only whole-number ticks show
            // text on the axis.
            if ((e.Item.Axis is DevExpress.XtraCharts.AxisY) && value != 0.0)
                e.Item.Text = "";
            else
            {
                // Whole-number ticks keep the text the chart already produced.
                e.Item.Text = e.Item.Text;
            }
        }

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        public void CustomDrawIntegerSecondaryAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                AxisBase baseAxis = e.Item.Axis;

                // Only the secondary Y axis is filtered for whole numbers here.
                if (baseAxis is DevExpress.XtraCharts.SecondaryAxisY)
                {
                    CustomIntegerSecondaryAxisDraw(e);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawIntegerSecondaryAxisLabel", ex);
            }
        }

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        private void CustomIntegerSecondaryAxisDraw(CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                // Same truncation as `CustomIntegerDraw`: 4.25 leaves 0.25 and is blanked, while
                // 4.0 leaves 0 and keeps its label.
                double value = Convert.ToDouble(e.Item.AxisValue);
                value -= (int)value;

                // The axis type is checked again, so any other axis passed in keeps its text.
                if ((e.Item.Axis is DevExpress.XtraCharts.SecondaryAxisY) && value != 0.0)
                    e.Item.Text = "";
                else
                {
                    e.Item.Text = e.Item.Text;
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomIntegerSecondaryAxisDraw", ex);
            }
        } 

        /// <summary>
        ///  Custom Display the axis labels based on the array index
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        public void CustomDrawAxisXLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                AxisBase baseAxis = e.Item.Axis;

                // Only X axis labels are passed on for time-of-day formatting.
                if (baseAxis is DevExpress.XtraCharts.AxisX)
                {
                    CustomTimeDraw(e);
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomDrawAxisXLabel", ex);
            }
        } 

        /// <summary>
        /// CustomDraw AxisX Label
        /// </summary>
        /// <param name="sender">object that has called this method</param>
        /// <param name="e">event arguments of the custom drawn method</param>
        private void CustomTimeDraw(CustomDrawAxisLabelEventArgs e)
        {
            try
            {
                // Only values whose text contains a colon are treated as times; all other values
                // keep their default labels.
                if ((((e.Item.AxisValue).ToString()) != "" && (e.Item.AxisValue).ToString() != null) && ((e.Item.AxisValue).ToString()).Contains(":"))
                {
                    // Text that `TimeSpan.Parse` cannot read throws, and the catch leaves the
                    // label unchanged.
                    TimeSpan ObjTimeSpan = TimeSpan.Parse(((e.Item.AxisValue).ToString()));

                    // Hours and minutes are padded to two digits, and seconds and days are
                    // dropped. For example, "8:05:30" becomes "08:05".
                    string hours = (ObjTimeSpan.Hours < 10) ? new StringBuilder().Append("0").Append(ObjTimeSpan.Hours).ToString() : ObjTimeSpan.Hours.ToString();
                    string min = (ObjTimeSpan.Minutes < 10) ? new StringBuilder().Append("0").Append(ObjTimeSpan.Minutes).ToString() : ObjTimeSpan.Minutes.ToString();
                    e.Item.Text = new StringBuilder().Append(hours).Append(":").Append(min).ToString();
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("UCVisualComponent", "CustomTimeDraw", ex);
            }
        }      

        /// <summary>
        /// Sets the wallboard legend alignment
        /// </summary>
        /// <param name="SelectedLegendPostion">Selected Legend Position</param>
        /// <param name="ObjChartControl">Chart Control</param>
        public void SetLegendAlignment(Alignment SelectedLegendPostion, ChartControl ObjChartControl)
        {
            try
            {
                // Each placement makes the legend visible and sets both alignments. Bottom is
                // centred horizontally, while Left and Right are centred vertically. An alignment
                // value not listed here leaves the legend as it was.
                switch (SelectedLegendPostion)
                {
                    case Alignment.Bottom:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Bottom;
                        break;
                    case Alignment.Right:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
                        break;
                    case Alignment.Left:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
                        break;
                    case Alignment.TopRight:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                        break;
                    case Alignment.TopLeft:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                        break;
                    case Alignment.BottomRight:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Bottom;
                        break;
                    case Alignment.BottomLeft:
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        ObjChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
                        ObjChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Bottom;
                        break;
                    case Alignment.NoLegend:
                        // Only visibility is changed here, so the previous alignments remain and
                        // return if the legend is shown again.
                        ObjChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                        break;
                }
            }
            catch (System.Exception e)
            {
                WallBoardApp.LogException("UCVisualComponent", "SetLegendAlignment", e);
            }
        }


        /// <summary>
        /// Adds up the numerator and the denominator over all selected queues and divides only once
        /// at the end, so larger queues carry more weight. For example, 10 of 20 calls and 30 of 40
        /// calls give 40/60, which returns 67, not the mean of 50% and 75%.
        /// </summary>
        protected double GetPercentageValue(string Queuestat, List<string> CheckedQueueList)
        {
            CallCenter ObjCallCenter;
            int intTotal = 0;
            int intPartialTotal = 0;
            try
            {
                // Queue names that are not keys in the call-center dictionary are skipped without
                // a log entry.
                foreach (string ObjCheckedQueue in CheckedQueueList)
                {
                    // A failure for one queue is logged and the loop moves on. Any addition made
                    // for that queue before the failure stays in the totals.
                    try
                    {
                        if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(ObjCheckedQueue))
                        {
                            ObjCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[ObjCheckedQueue];

                            // A statistic name not listed here adds nothing, so the method returns
                            // 0 for it.
                            switch (Queuestat)
                            {
                                case "queueInboundCallsPercentage":
                                    // Inbound and outbound shares are both measured against the
                                    // combined inbound and outbound total. A queue with no calls
                                    // contributes nothing to either sum.
                                    if (ObjCallCenter.InboundandOutboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundTotalCalls;
                                        intTotal += ObjCallCenter.InboundandOutboundTotalCalls;
                                    }
                                    break;
                                case "queueOutboundCallsPercentage":
                                    if (ObjCallCenter.InboundandOutboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.OutboundTotalCalls;
                                        intTotal += ObjCallCenter.InboundandOutboundTotalCalls;
                                    }
                                    break;
                                case "queueTotalMissedCallsPercentage":
                                    // The missed, answered, bounced, transferred, escaped,
                                    // overflowed and abandoned shares all use inbound calls as the
                                    // denominator, and they skip queues with no inbound calls.
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundMissedCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                case "AnsweredCallsPercentage":
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundAnsweredCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                case "BouncedCallsPercentage":
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundBouncedCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                case "queueSupervisorTransferredPercentage":
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundTransferredCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                case "queueEscapedCallsPercentage":
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundEscapedCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                case "queueOverflowedCallsPercentage":
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundOverflowedCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                case "queueServiceLevel1":
                                    // Service-level cases add their counts even when the totals
                                    // are zero, because they have no guard. These cases use the
                                    // last-interval total for the selected level.
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.ServiceLevel1.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel;
                                    break;
                                case "queueServiceLevel2":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.ServiceLevel2.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel;
                                    break;
                                case "queueServiceLevel3":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.ServiceLevel3.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel;
                                    break;
                                case "queueServiceLevel4":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.ServiceLevel4.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel;
                                    break;
                                case "queueServiceLevel5":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.ServiceLevel5.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.TotalCallsInlastIntervel;
                                    break;
                                case "queueAvgServiceLevel1":
                                    // Average service levels use the cumulative counts and the
                                    // cumulative total instead of the last-interval ones.
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeServiceLevel1.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel;
                                    break;
                                case "queueAvgServiceLevel2":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeServiceLevel2.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel;
                                    break;
                                case "queueAvgServiceLevel3":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeServiceLevel3.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel;
                                    break;
                                case "queueAvgServiceLevel4":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeServiceLevel4.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel;
                                    break;
                                case "queueAvgServiceLevel5":
                                    intPartialTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeServiceLevel5.CallsAnsweredInlastIntervel;
                                    intTotal += ObjCallCenter.objSettingsServiceLevel.CumilativeTotalCallsInlastIntervel;
                                    break;
                                case "queueAbandonedCallsPercentage":
                                    if (ObjCallCenter.InboundTotalCalls > 0)
                                    {
                                        intPartialTotal += ObjCallCenter.InboundAbandonedCalls;
                                        intTotal += ObjCallCenter.InboundTotalCalls;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        WallBoardApp.LogException("UCVisualComponent", "GetPercentageValue->foreach (string ObjCheckedQueue in CheckedQueueList)", e);
                    }
                }
            }
            catch (System.Exception e)
            {
                WallBoardApp.LogException("UCVisualComponent", "GetPercentageValue", e);
            }

            // A zero total returns 0 rather than dividing. Otherwise the result is rounded to a
            // whole percent with halves rounded away from zero. For example, 1 of 8 is 12.5, which
            // returns 13.
            if (intTotal > 0)
                return Math.Round(((intPartialTotal * 1.0) / intTotal) * 100, 0, MidpointRounding.AwayFromZero);
            else
                return 0;
        }

        /// <summary>
        /// Checks if the start value and end value are integers or not.
        /// </summary>
        /// <param name="StartValue">Start Value</param>
        /// <param name="EndValue">End Value</param>
        /// <returns>true or false</returns>
        public bool CheckInteger(string StartValue, string EndValue)
        {
            // Parsing results are only tested, never returned.
            int intStartValue;
            int intEndValue;
            try
            {
                // Both strings must parse as `int` under the default integer style, which allows
                // surrounding whitespace and a leading sign. For example, "10" and " -3" give
                // true, while "1.5", a null or an empty string gives false.
                if (int.TryParse(StartValue, out intStartValue) && int.TryParse(EndValue, out intEndValue))
                    return true;
                else
                    return false;
            }
            catch (System.Exception e)
            {
                WallBoardApp.LogException("UCVisualComponent", "CheckInteger", e);
            }
            // Repeats the same test, so the method still answers if the block above was left by an
            // exception.
            return int.TryParse(StartValue, out intStartValue) && int.TryParse(EndValue, out intEndValue);
        } 

        /// <summary>
        /// Returns the one shared palette instance, so a change made through it affects every
        /// control that uses it.
        /// </summary>
        public Palette DashboardPaletteSeries()
        {
            return DashboardPalette;
        }

        /// <summary>
        /// Counts distinct agent names across the selected queues, so an agent in several queues
        /// counts once. For example, queues with agents {x, y} and {y, z} give 3.
        /// </summary>
        protected int GetAgentCount(string Queuestat, List<string> CheckedQueueList)
        {
            CallCenter ObjCallCenter;
            // The set removes duplicate names; name comparison is ordinal and case-sensitive.
            HashSet<string> hashTotal = new HashSet<string>();

            // This loop has no outer try block. A failure for one queue is logged, and counting
            // continues with the next queue.
            foreach (string ObjCheckedQueue in CheckedQueueList)
            {
                try
                {
                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(ObjCheckedQueue))
                    {
                        ObjCallCenter = WallBoardApp.Instance.BWCallCenterDictionary[ObjCheckedQueue];

                        // A statistic name not listed here adds no names, so it yields 0.
                        switch (Queuestat)
                        {
                            case "queueAgentsAvailable":
                                foreach (string strAgentDisplayName in ObjCallCenter.AvailableAgentList)
                                {
                                    hashTotal.Add(strAgentDisplayName);
                                }
                                break;
                            case "queueAgentsAwaitingCall":
                                foreach (string strAgentDisplayName in ObjCallCenter.CallAwaitingAgentList)
                                {
                                    hashTotal.Add(strAgentDisplayName);
                                }
                                break;
                            case "NumberOfAgents":
                                List<string> ObjAgents = new List<string>();
                                // Omni-channel queues count the union of included users and the
                                // agent list; other queue types count only included users.
                                if (ObjCallCenter.CallcenterType == QueueType.OmniChannel)
                                {
                                    ObjAgents = ObjCallCenter.IncludedUserList.Union(ObjCallCenter.CCSAgentsList).ToList();
                                }
                                else
                                {
                                    ObjAgents.AddRange(ObjCallCenter.IncludedUserList);
                                }
                                foreach (string strAgentDisplayName in ObjAgents)
                                {
                                    hashTotal.Add(strAgentDisplayName);
                                }
                                break;
                            default:                               
                                break;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    WallBoardApp.LogException("UCVisualComponent", "GetPercentageValue->foreach (string ObjCheckedQueue in CheckedQueueList)", e);
                }
            }
            // The size of the set is the number of distinct names gathered across all queues.
            return hashTotal.Count();
        }



        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; a finalizer call (`disposing`
            // false) skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control disposes its own resources after the container is released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }


        #endregion
		} 
		#endregion
    #endregion
}
