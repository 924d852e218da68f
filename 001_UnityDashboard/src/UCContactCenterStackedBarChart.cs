/*
 * Builds a DevExpress stacked bar chart of contact-center contacts per time slot, with one colored
 * series per channel (email, web chat, callback, tweet, SMS). On a refresh, either from the model
 * constructor or after the Configure context-menu dialog, CallCenterStatsValue calls GetDataTable.
 * GetDataTable resets the model's HistoricalData through SetHistoricalColumn, sums the chosen
 * interval table (15 minute, 30 minute or 1 hour) of every checked OmniChannel or ContactCenter
 * queue into it through AddData, trims it to the model's start and end time, and copies it into a
 * display table. BindChartStackedBar then turns each channel column of that table into a series.
 * The model in contactCenterStackedBarChart and the localized names in columnName are the state
 * shared by these steps, and columnName must be filled before a refresh. Most methods catch
 * exceptions and log them through WallBoardApp.LogException instead of throwing.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils;

namespace UnityDashboard
{
    public partial class UCContactCenterStackedBarChart : UCVisualComponent
    {
        #region Global Declaration

        /// <summary>
        /// Model read throughout the refresh: the interval flags, CheckedQueueList, startTime and
        /// endTime, IsShowValue, and HistoricalData, which GetDataTable rebuilds on every refresh
        /// as the running per-slot totals across queues.
        /// </summary>
        public ContactCenterStackedBarChart contactCenterStackedBarChart = null;
        private string ComponentHeader = string.Empty;
        /// <summary>
        /// Localized channel names, filled once by SetColumnName. They double as column names
        /// looked up in each queue's interval tables and in HistoricalData, so they must match
        /// those tables' column names exactly.
        /// </summary>
        private List<string> columnName = new List<string>();
        public ContextMenu ViewContextMenu = null;
        public int intervalMinut = 30;
        /// <summary>
        /// Public hour and minute pairs default to a 9:00 start and an 18:00 end. The row filter in
        /// GetDataTable reads the model's startTime and endTime strings instead.
        /// </summary>
        public int startHr = 9;
        public int startMint = 0;
        public int endHr = 18;
        public int endMint = 0;
        public int showLabel = 0;
        /// <summary>
        /// Created and laid out by InitializeComponent in the designer part. The same instance is
        /// kept across refreshes; only its titles and series are replaced.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl TotalConversationChart;
        #endregion

        #region UCContactCenterStackedBarChart

        /// <summary>
        /// Builds the designer layout, the context menu and a default model, but leaves columnName
        /// empty. A chart refreshed after only this constructor therefore gets a HistoricalData
        /// table with no channel columns.
        /// </summary>
        public UCContactCenterStackedBarChart()
        {
            try
            {
                InitializeComponent();
                ViewContextMenu = new ContextMenu();
                // Relies on ViewContextMenu being assigned just above; on a null menu the Add call
                // throws and the catch only logs it.
                BindContextMenu();
                contactCenterStackedBarChart = new ContactCenterStackedBarChart();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "UCContactCenterStackedBarChart", ex);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor, then replaces its default model with the
        /// supplied one. Channel names are filled and the chart is drawn only after that, because
        /// SetHistoricalColumn and AddData read both the model and columnName.
        /// </summary>
        public UCContactCenterStackedBarChart(ContactCenterStackedBarChart contactCenterStackedBarChart)
            : this()
        {
            try
            {
                this.contactCenterStackedBarChart = contactCenterStackedBarChart;
                // Must run before CallCenterStatsValue. A second call would append duplicate
                // names, and adding the duplicate column in SetHistoricalColumn would throw
                // DuplicateNameException, which is caught and logged.
                SetColumnName();  
                CallCenterStatsValue();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "UCContactCenterStackedBarChart(parameter)", ex);
            }
        }

        #endregion

        #region Bindcontextmenu
        /// <summary>
        /// Makes ViewContextMenu the control's right-click menu with a single localized Configure
        /// item. That item opens the settings dialog and redraws the chart.
        /// </summary>
        private void BindContextMenu()
        {
            try
            {
                this.ContextMenu = ViewContextMenu;
                MenuItem Configure = ViewContextMenu.MenuItems.Add(WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Configure"));
                Configure.Click += new EventHandler(btnSettings_Click);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "BindContextMenu", ex);
            }
            
        }

        #endregion 

        #region SetColumnName
        // Add Channel Name 
        private void SetColumnName()
        {
            try
            {
                // This order (Email, WebChat, Callback, Tweet, SMS) sets the channel column order
                // of HistoricalData. The display table in GetDataTable uses its own fixed order.
                columnName.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email"));
                columnName.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat"));
                columnName.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback"));
                columnName.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet"));
                columnName.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS"));
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "SetColumnName", ex);
            }
            

        }
        #endregion

        #region CallCenterStatsValue

        // Value of channels count.
        public void CallCenterStatsValue()
        {
            try
            {
                // Clearing first keeps repeated refreshes from piling duplicate titles and series
                // onto the same chart.
                TotalConversationChart.Titles.Clear();
                TotalConversationChart.Series.Clear();

                // Returns a display table with a string Duration column and five int channel
                // columns. It may have zero rows, which yields empty series, or no columns at all
                // if GetDataTable failed early.
                DataTable source = GetDataTable();

                // One stacked series per channel column, all bound to the same table, so each
                // Duration value becomes a single bar split into channel segments.
                this.TotalConversationChart.Series.AddRange(BindChartStackedBar(ViewType.StackedBar, source));
                TotalConversationChart.Dock = DockStyle.Fill;

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Alignment = StringAlignment.Near;
                // The title font family comes from WallBoardApp.ApplicationFont at size 20, and
                // the text comes from the language tags.
                chartTitle.Font = new Font(WallBoardApp.ApplicationFont, 20);
                chartTitle.Text = WallBoardApp.Instance.GetLanguageTagValue("List.Statistics.Column.ContactCenterContactsByTime"); ;
                chartTitle.TextColor = Color.Black;
                chartTitle.Visibility = DefaultBoolean.True;
                this.TotalConversationChart.Titles.AddRange(new ChartTitle[] { chartTitle });
                Legend legend = TotalConversationChart.Legend;
                // Set on every refresh, replacing the size 10 legend font from the designer with
                // size 12.
                legend.Font = new Font("Segoe UI", 12);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "CallCenterStatsValue", ex);
            }

        }  
        #endregion 

        #region chart column
        // Binding chart channel.
        public void SetHistoricalColumn()
        {
            try
            {
                // Discards the previous totals. A fresh table holding only a TimeSpan Duration
                // column is what AddData treats as empty and fills from the first queue.
                contactCenterStackedBarChart.HistoricalData = null;
                contactCenterStackedBarChart.HistoricalData = new DataTable("StackedBarHistoricalData");
                contactCenterStackedBarChart.HistoricalData.Columns.Add(AddColumn(typeof(TimeSpan), "Duration"));

                // Each channel column takes the DataType of the same-named column in one sample
                // queue table, so its Int32 or Double type matches what AddData casts. A channel
                // whose type is not found gets no column and stays blank in the display table.
                foreach (string c in columnName)
                {
                    try
                    {
                        Type columnDataType = null;

                        // The type is sampled from the checked queues only when the first checked
                        // ID is present in BWCallCenterDictionary; otherwise every known queue is
                        // scanned.
                        if (contactCenterStackedBarChart.CheckedQueueList.Count > 0 && WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(contactCenterStackedBarChart.CheckedQueueList[0]))
                        {
                            foreach (string checkedQueue in contactCenterStackedBarChart.CheckedQueueList)
                            {
                                if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                                {
                                    CallCenter callcenter = WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue];

                                    // Only the first checked queue of type OmniChannel or
                                    // ContactCenter is sampled. The break below ends the scan even
                                    // when that queue's table for the selected interval is null,
                                    // which leaves the type null.
                                    if (callcenter.CallcenterType == QueueType.OmniChannel || callcenter.CallcenterType == QueueType.ContactCenter)
                                    {
                                        if (contactCenterStackedBarChart.Is15Minute)
                                        {
                                            if (callcenter.ContactCenterData15min != null)
                                            {
                                                // DataColumnCollection's string indexer returns null
                                                // for a missing name. A channel absent from this
                                                // table therefore throws here, and the inner catch
                                                // skips only that channel.
                                                columnDataType = callcenter.ContactCenterData15min.Columns[c].DataType;
                                            }

                                        }
                                        else if (contactCenterStackedBarChart.Is30Minute)
                                        {
                                            if (callcenter.ContactCenterData30min != null)
                                            {
                                                columnDataType = callcenter.ContactCenterData30min.Columns[c].DataType;
                                            }

                                        }
                                        else if (contactCenterStackedBarChart.Is1hr)
                                        {
                                            if (callcenter.ContactCenterData1Hr != null)
                                            {
                                                columnDataType = callcenter.ContactCenterData1Hr.Columns[c].DataType;
                                            }

                                        }

                                        break;
                                    }
                                }

                            }
                        }
                        else
                        {
                            // The fallback samples the 30-minute table of the first OmniChannel or
                            // ContactCenter queue that has one, whatever interval is selected.
                            if (WallBoardApp.Instance.BWCallCenterDictionary.Count > 0)
                            {
                                foreach (string queueID in WallBoardApp.Instance.BWCallCenterDictionary.Keys)
                                {
                                    CallCenter callcenter = WallBoardApp.Instance.BWCallCenterDictionary[queueID];

                                    if ((callcenter.CallcenterType == QueueType.OmniChannel || callcenter.CallcenterType == QueueType.ContactCenter) && callcenter.ContactCenterData30min != null)
                                    {
                                        columnDataType = callcenter.ContactCenterData30min.Columns[c].DataType;
                                        break;
                                    }
                                }
                            }
                        }

                        if (columnDataType != null)
                        {
                            // Removing both handlers before adding the integer one leaves exactly
                            // one CustomDrawIntegerAxisLabel subscription, even though this runs
                            // once per channel on every refresh.
                            this.TotalConversationChart.CustomDrawAxisLabel -= CustomDrawAxisLabel;
                            this.TotalConversationChart.CustomDrawAxisLabel -= CustomDrawIntegerAxisLabel;
                            this.TotalConversationChart.CustomDrawAxisLabel += CustomDrawIntegerAxisLabel;
                            contactCenterStackedBarChart.HistoricalData.Columns.Add(AddColumn(columnDataType, c));
                        }
                    }
                    catch (Exception e)
                    {
                        WallBoardApp.LogException("UCContactCenterStackedBarChart", "SetHistoricalColumn-foreach columnName", e);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "SetHistoricalColumn", ex);
            }

        }
        #endregion chart column

        #region Add-Columns
        /// <summary>
        /// Builds a detached column of the given type and name. The caller adds it to
        /// HistoricalData, where a duplicate name throws and is caught by the caller's handler.
        /// </summary>
        private DataColumn AddColumn(Type DataType, String ColumnName)
        {
            DataColumn Column = new DataColumn();
            try
            {
                Column.DataType = DataType;
                Column.ColumnName = ColumnName;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "AddColumn", ex);
            }
            return Column;
        }
        #endregion Add-Columns

        #region GetDataTable
        /// <summary>
        /// Drives the data path. It resets HistoricalData, sums the selected interval table of each
        /// checked OmniChannel or ContactCenter queue into it, trims it to the time window, and
        /// reshapes it into the display table the chart binds to.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dta = new DataTable();

            try
            {
                SetHistoricalColumn();
                // The flags are tested in the order 15 minute, 30 minute, 1 hour, and the first
                // one set wins. If none is set, no queue data is added and the chart gets no rows.
                if (contactCenterStackedBarChart.Is15Minute)
                {
                    // Checked IDs missing from BWCallCenterDictionary, or of other queue types,
                    // are skipped. A failure on one queue is logged, and the remaining queues
                    // still merge.
                    foreach (string checkedQueue in contactCenterStackedBarChart.CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                            {
                                CallCenter callcenter = WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue];
                                if (callcenter.CallcenterType == QueueType.OmniChannel || callcenter.CallcenterType == QueueType.ContactCenter)
                                {
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                                    {
                                        // AddData copies the first queue's rows into
                                        // HistoricalData and adds each later queue's values slot
                                        // by slot.
                                        AddData(WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue].ContactCenterData15min);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCContactCenterStackedBarChart", "GetdaTaTable-CheckedQueueList-IsFifteenMinute", ex);
                        }
                    }
                }
                else if (contactCenterStackedBarChart.Is30Minute)
                {
                    foreach (string checkedQueue in contactCenterStackedBarChart.CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                            {
                                CallCenter callcenter = WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue];
                                if (callcenter.CallcenterType == QueueType.OmniChannel || callcenter.CallcenterType == QueueType.ContactCenter)
                                {
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                                    {
                                        AddData(WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue].ContactCenterData30min);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCContactCenterStackedBarChart", "GetdaTaTable-CheckedQueueList-IsThirtyMinute", ex);
                        }
                    }
                }
                else if (contactCenterStackedBarChart.Is1hr)
                {
                    foreach (string checkedQueue in contactCenterStackedBarChart.CheckedQueueList)
                    {
                        try
                        {
                            if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                            {
                                CallCenter callcenter = WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue];
                                if (callcenter.CallcenterType == QueueType.OmniChannel || callcenter.CallcenterType == QueueType.ContactCenter)
                                {
                                    if (WallBoardApp.Instance.BWCallCenterDictionary.ContainsKey(checkedQueue))
                                    {
                                        AddData(WallBoardApp.Instance.BWCallCenterDictionary[checkedQueue].ContactCenterData1Hr);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCContactCenterStackedBarChart", "GetdaTaTable-CheckedQueueList-IsOneHour", ex);
                        }
                    }
                }


                // Keeps rows whose Duration lies between startTime and endTime with both ends
                // included; with 09:00 and 18:00, an 18:00 row stays and an 18:15 row is dropped.
                // An unparsable time string throws and sends control to the outer catch, which
                // returns a table with no columns and therefore no series.
                if (contactCenterStackedBarChart.HistoricalData.Rows.Count > 0)
                {
                    var result = from myRow in contactCenterStackedBarChart.HistoricalData.AsEnumerable()
                                 where myRow.Field<TimeSpan>("Duration") >= TimeSpan.Parse(contactCenterStackedBarChart.startTime) &&
                                myRow.Field<TimeSpan>("Duration") <= TimeSpan.Parse(contactCenterStackedBarChart.endTime)
                                 select myRow;

                    if (result.Any())
                    {
                        // CopyToDataTable keeps the source schema, so the filtered table still has
                        // a TimeSpan Duration column and the channel columns that AddData filled.
                        contactCenterStackedBarChart.HistoricalData = result.CopyToDataTable();
                    }
                    else
                    {
                        // Null means no row falls inside the window, so the copy loop below is
                        // skipped and the chart is drawn empty. A HistoricalData with zero rows is
                        // left as it is.
                        contactCenterStackedBarChart.HistoricalData = null;
                    }
                }

                // Display columns are created as ints in the fixed order Email, Callback, WebChat,
                // Tweet, SMS. This order, not columnName's, becomes the series order in
                // BindChartStackedBar.
                dta.Columns.Add("Duration",typeof(string));
                dta.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email"), typeof(int));
                dta.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback"), typeof(int));
                dta.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat"), typeof(int));
                dta.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet"), typeof(int));
                dta.Columns.Add(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS"), typeof(int));
                // dtCloned refers to the same table object as HistoricalData; the rows are read
                // from it and not changed.
                DataTable dtCloned = contactCenterStackedBarChart.HistoricalData;             

                if (dtCloned != null)
                {
                    for (int i = 0; i < dtCloned.Rows.Count; i++)
                    {
                        try
                        {
                            DataRow dr = dta.NewRow();
                            // TimeSpan.ToString gives hh:mm:ss, so the first five characters keep
                            // hh:mm; for example, 09:30:00 becomes 09:30, which is the bar's
                            // argument text.
                            dr["Duration"] = dtCloned.Rows[i]["Duration"].ToString().Substring(0, 5);                            
                            // A channel with no HistoricalData column keeps DBNull in the display
                            // row. A failure on any row is logged, and that row is left out.
                            if (dtCloned.Columns.Contains(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email")))
                            {
                                dr[WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email")] = dtCloned.Rows[i][WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email")];
                            }
                            if (dtCloned.Columns.Contains(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback")))
                            {
                                dr[WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback")] = dtCloned.Rows[i][WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback")];
                            }
                            if (dtCloned.Columns.Contains(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat")))
                            {
                                dr[WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat")] = dtCloned.Rows[i][WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat")];
                            }

                            if (dtCloned.Columns.Contains(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet")))
                            {
                                dr[WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet")] = dtCloned.Rows[i][WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet")];
                            }
                            if (dtCloned.Columns.Contains(WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS")))
                            {
                                dr[WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS")] = dtCloned.Rows[i][WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS")];
                            }
                            dta.Rows.Add(dr);
                        }
                        catch (Exception ex)
                        {
                            WallBoardApp.LogException("UCContactCenterStackedBarChart", "GetDataTable-for loop- dtcloned", ex);
                        }
                    }
                } 
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "GetDataTable", ex);
            }

            return dta;
        }
        #endregion

        #region BindChart
        //Binding chart with the queue.
        public Series[] BindChartStackedBar(ViewType objViewType, DataTable objDataTable)
        {
            // Builds one series per non-Duration column, in column order. Each series is bound by
            // name to Duration as the argument and to its own column as the value, and a column
            // that throws is logged and left out.
            List<Series> listSeries = new List<Series>();

            try
            {
                foreach (DataColumn objDataColumn in objDataTable.Columns)
                {
                    try
                    {
                        if (objDataColumn.ColumnName != "Duration")
                        {
                            string append = "";
                            append = objDataColumn.ColumnName;
                            // The series name is the column name, which is the localized channel
                            // name shown in the legend.
                            Series objSeries = new Series(append, objViewType);
                            objSeries.DataSource = objDataTable;
                            objSeries.ArgumentDataMember = "Duration";

                            objSeries.ValueDataMembers.AddRange(new string[] { objDataColumn.ColumnName });

                            StackedBarSeriesView objstackedBarSeriesView = new StackedBarSeriesView();

                            // Colors are chosen by matching the column name against the localized
                            // channel names, with the same color for fill and border. A column
                            // that matches none keeps the view built from objViewType and its
                            // default colors.
                            if (objDataColumn.ColumnName == WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.WebChat"))
                            {
                                objstackedBarSeriesView.Border.Color = Color.FromArgb(2, 146, 186);
                                objstackedBarSeriesView.Color = Color.FromArgb(2, 146, 186);
                                objSeries.View = objstackedBarSeriesView;

                            }
                            else if (objDataColumn.ColumnName == WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Callback"))
                            {
                                objstackedBarSeriesView.Border.Color = Color.FromArgb(161, 238, 255);
                                objstackedBarSeriesView.Color = Color.FromArgb(161, 238, 255);
                                objSeries.View = objstackedBarSeriesView;

                            }
                            else if (objDataColumn.ColumnName == WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Email"))
                            {
                                objstackedBarSeriesView.Border.Color = Color.FromArgb(255, 115, 122);
                                objstackedBarSeriesView.Color = Color.FromArgb(255, 115, 122);
                                objSeries.View = objstackedBarSeriesView;
                            }
                            else if (objDataColumn.ColumnName == WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.Tweet"))
                            {
                                objstackedBarSeriesView.Border.Color = Color.FromArgb(141, 209, 6);
                                objstackedBarSeriesView.Color = Color.FromArgb(141, 209, 6);
                                objSeries.View = objstackedBarSeriesView;
                            }
                            else if (objDataColumn.ColumnName == WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.Type.SMS"))
                            {
                                objstackedBarSeriesView.Border.Color = Color.FromArgb(212, 115, 163);
                                objstackedBarSeriesView.Color = Color.FromArgb(212, 115, 163);
                                objSeries.View = objstackedBarSeriesView;
                            }

                            // Labels start visible; IsShowValue then decides whether they are
                            // styled as centered, bold black values or hidden again.
                            objSeries.LabelsVisibility = DefaultBoolean.True;
                            BarSeriesLabel template = objSeries.Label as BarSeriesLabel;

                            if (contactCenterStackedBarChart.IsShowValue)
                            {
                                template.BackColor = Color.Transparent;
                                template.Border.Visibility = DefaultBoolean.False;
                                template.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                                template.TextColor = System.Drawing.Color.Black;
                                template.Position = BarSeriesLabelPosition.Center;
                                template.TextOrientation = TextOrientation.Horizontal;
                                // HideOverlapped drops labels that would collide with others, as
                                // can happen on thin segments.
                                template.ResolveOverlappingMode = ResolveOverlappingMode.HideOverlapped;
                            }
                            else
                                objSeries.LabelsVisibility = DefaultBoolean.False;

                            listSeries.Add(objSeries);
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCContactCenterStackedBarChart", "BindChartStackedBar(ViewType objViewType, DataTable objDataTable) - foreach objDataTable ", ex);
                    }
                   
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "BindChartStackedBar(ViewType objViewType, DataTable objDataTable)", ex);
            }
            

            // Returns an empty array when the table has no channel columns or every column failed.
            return listSeries.ToArray();
        }

        #endregion

        #region GetChartControl
        /// <summary>
        /// Exposes the designer-created chart to other code. It stays the same object across
        /// refreshes, since only its series and titles change.
        /// </summary>
        public ChartControl GetChartControl()
        {
            return TotalConversationChart; 
        }

        #endregion

        #region AddData
        // Add the channel data to the view.
        private void AddData(DataTable objDataTable)
        {
            try
            {
                // A queue with no table for the selected interval adds nothing.
                if (objDataTable != null)
                {
                    int columnCount = objDataTable.Columns.Count;
                    int rowCount = objDataTable.Rows.Count;
                    // An empty HistoricalData means this is the first queue merged in the current
                    // refresh, so its rows are copied in; otherwise its values are added onto the
                    // existing rows.
                    if (contactCenterStackedBarChart.HistoricalData.Rows.Count == 0)
                    {
                        // Source row 0 is skipped in both branches, so source row i maps to
                        // HistoricalData row i-1; for example, a source with 5 rows creates 4
                        // slots.
                        for (int i = 1; i < objDataTable.Rows.Count; i++)
                        {
                            try
                            {
                                DataRow NewRow = contactCenterStackedBarChart.HistoricalData.NewRow();
                                // Column 0 must hold the slot time as a string such as 09:30,
                                // which TimeSpan.Parse turns into 09:30:00 for Duration. Any other
                                // type fails the cast, and that row is logged and skipped.
                                string time = (string)objDataTable.Rows[i][0];
                                TimeSpan timeSpanString = TimeSpan.Parse(time);
                                AddRow(NewRow, "Duration", timeSpanString);
                                Object stat = null;
                                foreach (string c in columnName)
                                {
                                    try
                                    {
                                        // Only Int32 and Double values are read. The value is
                                        // written only if SetHistoricalColumn created a column for
                                        // that channel.
                                        Type columnType = objDataTable.Columns[c].DataType;
                                        switch (columnType.ToString())
                                        {
                                            case "System.Int32":
                                                stat = (int)objDataTable.Rows[i][c];
                                                break;
                                            case "System.Double":
                                                stat = (double)objDataTable.Rows[i][c];
                                                break;
                                        }
                                        if (contactCenterStackedBarChart.HistoricalData.Columns.Contains(c))
                                        {
                                            AddRow(NewRow, c, stat);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        WallBoardApp.LogException("UCContactCenterStackedBarChart", "AddData-ForLoop-foreach - columnName", ex);
                                    }
                                   
                                }
                                contactCenterStackedBarChart.HistoricalData.Rows.Add(NewRow);
                            }
                            catch (Exception ex)
                            {
                                WallBoardApp.LogException("UCContactCenterStackedBarChart", "AddData-ForLoop-" + (contactCenterStackedBarChart != null && contactCenterStackedBarChart.SelectedGroup != null ? contactCenterStackedBarChart.SelectedGroup.Name : ""), ex);
                            }

                        }

                    }
                    else
                    {
                        //Add each queue data to existing data.
                        object Stat = null;
                        if (rowCount >= 0)
                        {
                            // Slots are matched by position, not by Duration: this queue's row i
                            // is added onto HistoricalData row i-1, so every queue must list the
                            // same slots in the same order. For example, an existing Email value
                            // of 3 plus this queue's 2 gives 5.
                            for (int i = 1; i < rowCount; i++)
                            {
                                try
                                {
                                    foreach (string c in columnName)
                                    {
                                        try
                                        {
                                            Type columnType1 = objDataTable.Columns[c].DataType;

                                            switch (columnType1.ToString())
                                            {
                                                case "System.Int32":
                                                    // A source row past the end of HistoricalData still
                                                    // computes a value, but the write below is skipped,
                                                    // so no rows are ever appended here.
                                                    if (i <= contactCenterStackedBarChart.HistoricalData.Rows.Count)
                                                    {
                                                        if (contactCenterStackedBarChart.HistoricalData != null && contactCenterStackedBarChart.HistoricalData.Columns.Count > 1 ? true : false)
                                                        {
                                                            // A DBNull cell on either side makes the cast throw.
                                                            // The catch logs it and leaves that channel's value
                                                            // for the slot unchanged.
                                                            Stat = (int)contactCenterStackedBarChart.HistoricalData.Rows[i - 1][c] + (int)objDataTable.Rows[i][c];
                                                        }
                                                    }
                                                    else
                                                        Stat = (int)objDataTable.Rows[i][c];
                                                    break;
                                                case "System.Double":
                                                    if (i <= contactCenterStackedBarChart.HistoricalData.Rows.Count)
                                                    {
                                                        Stat = (double)contactCenterStackedBarChart.HistoricalData.Rows[i - 1][c] + (double)objDataTable.Rows[i][c];
                                                    }
                                                    else
                                                        Stat = (double)objDataTable.Rows[i][c];
                                                    break;
                                            }
                                            // Stat is declared outside both loops, so this check
                                            // only matters before its first assignment, when it
                                            // writes 0.
                                            if (Stat == null)
                                            {
                                                Stat = 0;
                                            }
                                            if (i <= contactCenterStackedBarChart.HistoricalData.Rows.Count)
                                            {
                                                if (contactCenterStackedBarChart.HistoricalData.Columns.Count > 1)
                                                    AddRow(contactCenterStackedBarChart.HistoricalData.Rows[i - 1], c, Stat);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            WallBoardApp.LogException("UCContactCenterStackedBarChart", "AddData-Else-ForLoop-Foreach-columnName", ex);
                                        }
                                      
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WallBoardApp.LogException("UCContactCenterStackedBarChart", "AddData-Else-ForLoop-" + (contactCenterStackedBarChart != null && contactCenterStackedBarChart.SelectedGroup != null ? contactCenterStackedBarChart.SelectedGroup.Name : ""), ex);
                                }
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "AddData", ex);
            }
        }
        #endregion

        #region AddRow
        // Added a row.
        private void AddRow(DataRow Row, string stat, Object value)
        {
            // The column must exist and the value must be convertible to its type; otherwise
            // DataRow throws, and each caller catches and logs the exception.
            Row[stat] = value;
        }
        #endregion

        #region btnSettings_Click
        /// <summary>
        /// Opens the settings dialog modally, centered on its parent and given this control. It
        /// then rebuilds the chart once the dialog closes, whichever way it was closed.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                DayViewSettings objDayViewSettings = new DayViewSettings(this);
                objDayViewSettings.StartPosition = FormStartPosition.CenterParent;
                objDayViewSettings.ShowDialog();
                CallCenterStatsValue();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCContactCenterStackedBarChart", "btnSettings_Click", ex);
            }
        }
        #endregion btnSettings_Click

        private delegate void ToDoDelegate();
    }
}
