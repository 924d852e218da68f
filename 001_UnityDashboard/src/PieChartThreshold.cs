/*
 * Runs the settings dialog for a pie chart. The constructor localizes the controls and fills the
 * data source list, the legend positions and the statistic choices, then copies the chart's saved
 * settings into them. Nothing goes back to the chart's objPieChart until OK; at that point the
 * checked data sources, name, statistic, default-source flag and legend position are stored, and
 * the chart is recalculated and redrawn. Cancel only closes the form. Each method catches and logs
 * its own exceptions, so a failure leaves the form partly filled rather than throwing to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace UnityDashboard
{
    public partial class PieChartThreshold : BaseThreshold
    {
        /// <summary>
        /// Chart control being configured; its objPieChart is read when the form opens and
        /// overwritten on OK.
        /// </summary>
        private UCPieChart ObjUCPieChart;

        public PieChartThreshold(UCPieChart PieChartObject)
        {
            try
            {
                InitializeComponent();
                ObjUCPieChart = PieChartObject;
                btnsave.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                btncancel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                ChangeFont();
                // Fills the data source list from the chart's saved queue ids before any
                // default-source handling runs.
                LoadCallCenters(list_datasource, ObjUCPieChart.objPieChart.CheckedQueueList);
                // The order of these eight entries matters: OK passes Cmb_legend.SelectedIndex to
                // SetLegendPosition, so reordering or inserting an item changes which alignment
                // each index saves.
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom"));
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left"));
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right"));
                Cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
                Cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Top")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
                Cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Right")).ToString());
                Cmb_legend.Items.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Bottom")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.Left")).ToString());
                Cmb_legend.Items.Add(WallBoardApp.Instance.GetLanguageTagValue("Home.VisualDisplayTemplate.NoLegend"));
                // Placeholder selection until SetThresholdValues applies the saved alignment.
                Cmb_legend.SelectedIndex = 0;
                LoadQueueStats();
                // Hooked before SetThresholdValues on purpose: setting the check box from the
                // saved flag then fires this handler, which reloads the default data sources and
                // disables the list. Subscribing later would leave a saved default-source chart
                // showing its own editable list.
                chk_defaultdatasource.CheckStateChanged += chk_defaultdatasource_CheckStateChanged;
                SetThresholdValues();
                txt_Name.Focus();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("PieChartThreshold", "PieChartThreshold(UCPieChart PieChartObject)", ex);
            }
        }
        /// <summary>
        /// Toggles between the chart's own data sources and the parent template's defaults. The
        /// defaults are only loaded when the box is checked and the chart sits on a
        /// ChartingTemplateForm. Unchecking does not reload the list; it only re-enables it.
        /// </summary>
        private void chk_defaultdatasource_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ChartingTemplateForm c = ObjUCPieChart.ParentForm as ChartingTemplateForm;
                if (c != null && chk_defaultdatasource.Checked)
                {
                    LoadCallCenters(list_datasource, c.DefaultDatasourceLocalList);
                }
                // Clears the highlighted row only; checked items are left as they are.
                list_datasource.ClearSelected();
                list_datasource.Enabled = !chk_defaultdatasource.Checked;
            }
            catch (Exception exp)
            {

                WallBoardApp.LogException(this.Name, "chk_defaultdatasource_CheckStateChanged", exp);
            }
        }

        /// <summary>
        /// This method is used to load all queue stats in comboBox
        /// </summary>
        private void LoadQueueStats()
        {
            try
            {
                // Builds the statistic choices from the keys of GroupstatDictionary. The two live
                // and outcome statistics are dropped when no contact center is assigned.
                List<String> statNames = WallBoardApp.Instance.GroupstatDictionary.Keys.ToList<String>();
                if (!WallBoardApp.Instance.IsContactCenterAssigned)
                {
                    statNames.Remove("queueConversationLiveNow");
                    statNames.Remove("queueTotalConversationOutcome");
                }
                var queueStatsList = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < statNames.Count; i++)
                {
                    // Each entry pairs the localized description of the matching StatisticsEnum
                    // member (display) with the raw key (value). A key that is not a
                    // StatisticsEnum name makes Enum.Parse throw, so the catch logs it and the
                    // combo stays unbound.
                    queueStatsList.Add(new KeyValuePair<string,string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), statNames[i]))),statNames[i]));
                    
                }
                cmb_stat.DisplayMember = "Key";
                cmb_stat.ValueMember = "Value";
                // Binding through a BindingSource lets SelectedValue return the raw key that OK
                // stores in valueStat. If the list is empty, SelectedIndex = 0 throws and is
                // logged.
                cmb_stat.DataSource = new BindingSource(queueStatsList,null);
                cmb_stat.SelectedIndex = 0;
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException(this.Name, "LoadQueueStats", exp);
            }
        }

        /// <summary>
        /// This method is used to set the values of Name, default data source,
        /// statistic and legend position
        /// </summary>
        private void SetThresholdValues()
        {
            try
            {
                // Copies saved settings into the controls. If objPieChart is null, the defaults
                // set in the constructor stay.
                if (ObjUCPieChart.objPieChart != null)
                {
                    txt_Name.Text = ObjUCPieChart.objPieChart.Header;
                    chk_defaultdatasource.Checked = ObjUCPieChart.objPieChart.IsUseDefaultDataSource;
                    // A new KeyValuePair is built because the struct compares by its fields, so it
                    // matches the bound entry with the same localized text and key. An empty or
                    // null valueStat leaves the first statistic selected.
                    if(ObjUCPieChart.objPieChart.valueStat != null && ObjUCPieChart.objPieChart.valueStat!=string.Empty)
                        cmb_stat.SelectedItem = new KeyValuePair<string, string>(WallBoardApp.Instance.GetLanguageTagValue(EnumHelper.GetEnumDescription((StatisticsEnum)Enum.Parse(typeof(StatisticsEnum), ObjUCPieChart.objPieChart.valueStat))), ObjUCPieChart.objPieChart.valueStat);
                    // A null valueStat is taken as a chart with no saved settings, which shows Top
                    // Right. An empty string still restores the saved LegendAlignment.
                    if (ObjUCPieChart.objPieChart.valueStat == null)
                    {
                        Cmb_legend.SelectedItem = ReturnAlignment(Alignment.TopRight);
                    }
                    else
                    {
                        Cmb_legend.SelectedItem = ReturnAlignment(ObjUCPieChart.objPieChart.LegendAlignment);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(this.Name, "SetThresholdValues", ex);
            }

        }

        /// <summary>
        /// This event is used to close threshold form on cancel button click
        /// </summary>
        /// <param name="sender">object of cancel button</param>
        /// <param name="e">eventargs of cancel button</param>
        private void btncancel_Click(object sender, EventArgs e)
        {
            try
            {                
                // Nothing has been written to the chart at this point, so closing discards every
                // edit.
                Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(this.Name, "btncancel_Click", ex);
            }
        }

        /// <summary>
        /// This method is used to save/assign threshold properties value on Ok Button Click
        /// </summary>
        /// <param name="sender">object of save/OK button</param>
        /// <param name="e">eventargs of save/OK button</param>
        private void btnsave_Click(object sender, EventArgs e)
        {
            try
            {                
                // At least one data source must be checked; otherwise a message is shown and the
                // form stays open with no changes made.
                if (list_datasource.CheckedItems.Count == 0)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("View.SelectOneDatasource"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The saved list is rebuilt from scratch, so unchecked sources are removed and
                // duplicates cannot build up.
                ObjUCPieChart.objPieChart.CheckedQueueList.Clear();
                foreach (CallCenterData item in list_datasource.CheckedItems)
                {
                    ObjUCPieChart.objPieChart.CheckedQueueList.Add(item.Id);
                }

                ObjUCPieChart.objPieChart.Header = txt_Name.Text.Trim();
                ObjUCPieChart.objPieChart.valueStat = cmb_stat.SelectedValue.ToString();
                ObjUCPieChart.objPieChart.IsUseDefaultDataSource = chk_defaultdatasource.Checked;               
                ObjUCPieChart.objPieChart.LegendAlignment = SetLegendPosition(Cmb_legend.SelectedIndex);
                // Applies the new alignment to the live chart control at once, not only to the
                // stored settings.
                ObjUCPieChart.SetLegendAlignment(ObjUCPieChart.objPieChart.LegendAlignment, ObjUCPieChart.GetChartControl());

                // SelectedGroup is changed only when the statistic key exists in
                // GroupstatDictionary; otherwise the previous group stays.
                if (WallBoardApp.Instance.GroupstatDictionary.ContainsKey(cmb_stat.SelectedValue.ToString()))
                {
                    ObjUCPieChart.objPieChart.SelectedGroup = WallBoardApp.Instance.GroupstatDictionary[cmb_stat.SelectedValue.ToString()];
                }
                // A blank or whitespace-only name falls back to the statistic's display text. For
                // example, name "  " with the statistic shown as "Calls Waiting" draws the header
                // "Calls Waiting", while Header itself is saved as empty.
                string headerText = txt_Name.Text.Trim() == "" ? cmb_stat.Text : txt_Name.Text.Trim();
                // Values are recalculated before drawing so the chart reflects the new statistic
                // and data sources.
                ObjUCPieChart.CallCenterStatsValue();
                ObjUCPieChart.DrawChart(headerText);
                SetLegendPosition(Cmb_legend.SelectedIndex);
                Close();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(this.Name, "btnsave_Click", ex);
            }
        }
        
        /// <summary>
        /// This method is used to set the texts and fonts of the threshold form controls
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                // Replaces the designer's fixed texts with language-table values and sets every
                // control to the application font. The data source list uses 9.0 pt; every other
                // control uses 9.75 pt.
                Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                grbx_PieChartTitle.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.Pie");
                lbl_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                txt_Name.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lbl_Stat.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Statistic");
                lbl_Stat.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                cmb_stat.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lbl_Datasource.Text = WallBoardApp.Instance.GetLanguageTagValue("View.DataSource");
                lbl_Datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                list_datasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.0F, System.Drawing.FontStyle.Regular);
                lbl_Legend.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.LegendPosition");
                lbl_Legend.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                Cmb_legend.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                btnsave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btnsave.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                // The button sizes are set again after the font change, keeping both buttons at 90
                // by 30 whatever the font is.
                btnsave.Size = new Size(90, 30);
                btncancel.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Cancel");
                btncancel.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                btncancel.Size = new Size(90, 30);
                chk_defaultdatasource.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.DefaultDatasource");
                chk_defaultdatasource.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (Exception exp)
            {
                WallBoardApp.LogException(this.Name, "ChangeFont", exp);
            }
        }
    }
}
