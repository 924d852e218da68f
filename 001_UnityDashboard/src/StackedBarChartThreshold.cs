/*
 * Configuration dialog for a stacked bar chart control. The constructor localizes the labels and
 * fonts, fills the legend and statistic lists and the data-source list, then copies the chart's
 * saved settings into the controls. The OK handler checks that at least one data source is ticked,
 * writes every choice back onto the chart's settings object, reapplies the legend and interval,
 * redraws the chart and closes. Cancel closes without writing anything back. Each method catches
 * and logs its own exceptions, so a failure leaves the dialog open instead of throwing to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class StackedBarChartThreshold : BaseThreshold
    {
        public StackedBarChartThreshold()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The chart control being configured; its objStackedBarChart holds the settings this
        /// dialog reads on open and overwrites on OK.
        /// </summary>
        UCStackedBarChart objUCStackedBarChart;
        /// <summary>
        /// Collects the Ids of the ticked data sources on OK and then becomes the chart's list
        /// itself; it is created once per dialog in the constructor.
        /// </summary>
        List<string> CheckedQueueList;
        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before any of
        /// them are filled or localized.
        /// </summary>
        public StackedBarChartThreshold(UCStackedBarChart uCStackedBarChart)
            : this()
        {
            objUCStackedBarChart = uCStackedBarChart;
            // The legend items go in a fixed order because OK passes only cmb_legend.SelectedIndex
            // to SetLegendPosition, so an item's position is what identifies it.
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom"));
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left"));
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right"));
            // Two-word positions join two localized words with a space, e.g. the "Top" tag and the
            // "Right" tag give "Top Right".
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
            cmb_legend.Items.Add(new StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
            cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.NoLegend"));
            // Index 3 is the fourth item, the top-right entry; SetThresholdValues may replace this
            // initial choice afterwards.
            cmb_legend.SelectedIndex = 3;
            ChangeFont();
            CheckedQueueList = new List<string>();
            // Fills list_datasource and passes the chart's saved queue list.
            LoadCallCenters(list_datasource, objUCStackedBarChart.objStackedBarChart.CheckedQueueList);
            // Must run before SetThresholdValues, which picks a cmb_stat item and needs the list
            // bound first.
            LoadQueueStats();
            btncancel.Click += new EventHandler(btncancel_Click);
            // Subscribed before SetThresholdValues sets the check box, so restoring a saved "use
            // default" state also fires this handler and reloads the list from the parent form's
            // defaults.
            chk_defaultdatasource.CheckStateChanged += new EventHandler(chk_defaultdatasource_CheckStateChanged);
            Chk_ShowLabel.Checked = objUCStackedBarChart.objStackedBarChart.IsShowValue;
            SetThresholdValues();
            // OK is wired only after the controls hold the saved values.
            btnsave.Click += new EventHandler(btnOk_Click);
            txt_Name.Focus();
        }

        /// <summary>
        /// Ticking the box reloads the list from the parent form's default data sources and locks
        /// it. Unticking only unlocks it and does not restore the earlier ticks.
        /// </summary>
        void chk_defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ChartingTemplateForm frm = objUCStackedBarChart.ParentForm as ChartingTemplateForm;
                // Without a ChartingTemplateForm parent the list is not reloaded, but it is still
                // enabled or disabled below.
                if (frm != null && chk_defaultdatasource.Checked)
                    LoadCallCenters(list_datasource, frm.DefaultDatasourceLocalList);
                // Clears the highlighted selection only; the check marks stay.
                list_datasource.ClearSelected();
                list_datasource.Enabled = !chk_defaultdatasource.Checked;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChartThreshold", "chk_defaultdatasource_CheckStateChanged", ex);
            }
        }
        /// <summary>
        /// Set Threshold values for already configured barchart
        /// </summary>
        private void SetThresholdValues()
        {
            try
            {
                if (objUCStackedBarChart.objStackedBarChart != null)
                {
                    txt_Name.Text = objUCStackedBarChart.objStackedBarChart.Header;
                    chk_defaultdatasource.Checked = objUCStackedBarChart.objStackedBarChart.IsUseDefaultDataSource;
                    // If none of the three interval flags is saved, 30 minutes is chosen.
                    // Otherwise each radio button takes its own flag.
                    if (objUCStackedBarChart.objStackedBarChart.Is15Minute == false && objUCStackedBarChart.objStackedBarChart.Is30Minute == false & objUCStackedBarChart.objStackedBarChart.Is1hr == false)
                        rdb_30min.Checked = true;
                    else
                    {
                        rdb_15min.Checked = objUCStackedBarChart.objStackedBarChart.Is15Minute;
                        rdb_30min.Checked = objUCStackedBarChart.objStackedBarChart.Is30Minute;
                        rdb_1hr.Checked = objUCStackedBarChart.objStackedBarChart.Is1hr;
                    }
                    // KeyValuePair compares by key and value, so a pair rebuilt the way
                    // LoadQueueStats builds it matches the bound entry. A group name that is not a
                    // StatisticsEnum member makes Enum.Parse throw; the catch logs it and the
                    // legend is left unset.
                    if (objUCStackedBarChart.objStackedBarChart.SelectedGroup != null)
                        cmb_stat.SelectedItem = new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), objUCStackedBarChart.objStackedBarChart.SelectedGroup.Name))), objUCStackedBarChart.objStackedBarChart.SelectedGroup.Name);
                    // With no saved group the legend is set to top right; otherwise it is set to
                    // the saved alignment, through the display text that ReturnAlignment returns.
                    if (objUCStackedBarChart.objStackedBarChart.SelectedGroup == null)
                        cmb_legend.SelectedItem = ReturnAlignment(Alignment.TopRight);
                    else
                        cmb_legend.SelectedItem = ReturnAlignment(objUCStackedBarChart.objStackedBarChart.LegendAlignment);

                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChartThreshold", "SetThresholdValues", ex);
            }
        }
        /// <summary>
        /// Loads the queue stats.
        /// </summary>
        private void LoadQueueStats()
        {
            try
            {
                // One entry for each key of PercentageGroupstatDictionary. The shown text is the
                // localized enum description, and the value is the raw key that OK stores and
                // looks up again.
                List<string> queueStats = WallBoardApp.Instance.PercentageGroupstatDictionary.Keys.ToList();
                List<KeyValuePair<string, string>> dlstStatitics = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < queueStats.Count; i++)
                    dlstStatitics.Add(new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), queueStats[i]))), queueStats[i]));
                cmb_stat.DisplayMember = "Key";
                cmb_stat.ValueMember = "Value";
                // Wrapping the list in a BindingSource lets DisplayMember "Key" and ValueMember
                // "Value" resolve against the pair properties.
                cmb_stat.DataSource = new BindingSource(dlstStatitics, null);
                // Selects the first statistic as the default; an empty dictionary makes this
                // throw, and the exception is logged.
                cmb_stat.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChartThreshold", "LoadQueueStats", ex);
            }
        }
        /// <summary>
        /// Changes the font.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                //grpbox_StackedBarchart
                grpbox_StackedBarchart.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.Bar");
                // Each control's designer font is replaced by the application font at the same
                // sizes: 9.75 pt for most controls and 9 pt for the form and the data-source list.
                grpbox_StackedBarchart.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //this
                this.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9F, System.Drawing.FontStyle.Regular);
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                //lbl_Name
                lbl_Name.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Name");
                lbl_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //txt_Name
                txt_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //lbl_Barchart
                lbl_Barchart.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Statistic");
                lbl_Barchart.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                cmb_stat.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //lbl_Legend
                lbl_Legend.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.LegendPosition");
                lbl_Legend.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);

                //lbl_datasource
                lbl_datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                lbl_datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);

                //chk_defaultdatasource
                chk_defaultdatasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
                //list_datasource
                list_datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9F, System.Drawing.FontStyle.Regular);
                //lbl_Intervel
                lbl_Intervel.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.Interval");
                lbl_Intervel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //cmb_legend
                cmb_legend.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //btn_Ok
                btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btnsave.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                // The size is reset after the font change so both buttons stay 90 by 30.
                btnsave.Size = new System.Drawing.Size(90, 30);
                //btncancle
                btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                btncancel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                btncancel.Size = new System.Drawing.Size(90, 30);
                //rdb_15min
                rdb_15min.Text = new StringBuilder().Append("15" + " " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").ToString().First().ToString().ToUpper() + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").ToString().Substring(1)).ToString();
                rdb_15min.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //rdb_30min
                rdb_30min.Text = new StringBuilder().Append("30" + " " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").ToString().First().ToString().ToUpper() + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes").ToString().Substring(1)).ToString();
                rdb_30min.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //rdb_1hr
                rdb_1hr.Text = new StringBuilder().Append("1" + " " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Hour")).ToString();
                rdb_1hr.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                //Chk_ShowLabel
                Chk_ShowLabel.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.ShowNumbers");
                Chk_ShowLabel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChartThreshold", "ChangeFont", ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows a message and returns without saving when no data source is ticked.
                if (list_datasource.CheckedItems.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SelectOneDatasource"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Empties the chart's current list before this dialog's list replaces it.
                objUCStackedBarChart.objStackedBarChart.CheckedQueueList.Clear();
                // Each checked item is cast to CallCenterData; only its Id is kept.
                foreach (CallCenterData item in list_datasource.CheckedItems)
                    CheckedQueueList.Add(item.Id);
                objUCStackedBarChart.objStackedBarChart.CheckedQueueList = CheckedQueueList;
                // Converts the combo index back into an alignment value, which depends on the item
                // order set in the constructor.
                objUCStackedBarChart.objStackedBarChart.LegendAlignment = SetLegendPosition(cmb_legend.SelectedIndex);
                // The trimmed name is stored even when empty; the fallback below applies only to
                // the drawn header.
                objUCStackedBarChart.objStackedBarChart.Header = txt_Name.Text.Trim();
                objUCStackedBarChart.objStackedBarChart.valueStat = cmb_stat.SelectedValue.ToString();
                objUCStackedBarChart.objStackedBarChart.IsUseDefaultDataSource = chk_defaultdatasource.Checked;
                objUCStackedBarChart.objStackedBarChart.IsShowValue = Chk_ShowLabel.Checked;
                // SelectedGroup changes only when the chosen key is in the dictionary; otherwise
                // the previous group is kept.
                if (WallBoardApp.Instance.PercentageGroupstatDictionary.ContainsKey(cmb_stat.SelectedValue.ToString()))
                    objUCStackedBarChart.objStackedBarChart.SelectedGroup = WallBoardApp.Instance.PercentageGroupstatDictionary[cmb_stat.SelectedValue.ToString()];
                // Applies the new alignment to the live chart control at once, without waiting for
                // the redraw.
                objUCStackedBarChart.SetLegendAlignment(objUCStackedBarChart.objStackedBarChart.LegendAlignment, objUCStackedBarChart.GetChartControl());
                objUCStackedBarChart.objStackedBarChart.Is15Minute = rdb_15min.Checked;
                objUCStackedBarChart.objStackedBarChart.Is30Minute = rdb_30min.Checked;
                objUCStackedBarChart.objStackedBarChart.Is1hr = rdb_1hr.Checked;
                // Called only after all three interval flags hold the new choice.
                objUCStackedBarChart.SetHistoricalColumn();
                // A blank name falls back to the statistic's display text, e.g. an empty name with
                // a statistic shown as "Abandoned" draws the header "Abandoned".
                string header = txt_Name.Text.Trim() == string.Empty ? cmb_stat.Text : txt_Name.Text.Trim();
                // The chart is redrawn only when a group is known.
                if (objUCStackedBarChart.objStackedBarChart.SelectedGroup != null)
                    objUCStackedBarChart.DrawChart(header, objUCStackedBarChart.objStackedBarChart.SelectedGroup);
                // Reached only when every step above succeeded; any exception keeps the dialog
                // open.
                Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChartThreshold", "btnsave_Click", ex);
            }
        }

        /// <summary>
        /// Closes without copying anything back, so the chart keeps its earlier settings.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("StackedBarChartThreshold", "btncancel_Click", ex);
            }
        }
    }
}
