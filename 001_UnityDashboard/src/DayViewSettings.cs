/*
 * Lets a user change the time window, bar interval and number display of the stacked bar chart
 * held by a UCContactCenterStackedBarChart, in a small WinForms dialog. The constructor builds the
 * controls and fills an hour list (0–23) and a quarter-hour minute list (0, 15, 30, 45) from the
 * chart's "HH:mm:ss" startTime and endTime. It then localizes text and fonts and copies
 * IsShowValue into the check box. The interval buttons and the check box write to the chart as
 * soon as they are used. The start and end times are only written back by btnSave_Click, which
 * validates them and closes the form. GetMint and GetInterval convert between a minute list index
 * and its minute text. Outside the designer region, each method catches its own exceptions and
 * logs them through WallBoardApp.LogException instead of rethrowing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Returns nothing to its caller; all results are written directly into the referenced control
    /// and its chart.
    /// </summary>
    public class DayViewSettings : Form
    {
        /// <summary>
        /// The control being edited; its contactCenterStackedBarChart is read at load and changed
        /// by the handlers, so it must be non-null when the form is built.
        /// </summary>
        public UCContactCenterStackedBarChart objUCContactCenterStackedBarChart;
        /// <summary>
        /// Interval in minutes: 15, 30 or 60. The default of 30 is replaced in BindCombobox from
        /// the chart's flags and later by the buttons, and btnSave_Click uses it to choose the
        /// validation rule.
        /// </summary>
        private int interval = 30;


        #region ConstructorAndFunctions
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before the other steps use
        /// them, and BindCombobox needs the stored reference. An exception in any step skips the
        /// steps after it, leaving the form partly filled.
        /// </summary>
        public DayViewSettings(UCContactCenterStackedBarChart uCContactCenterStackedBarChart)
        {
            try
            {
                InitializeComponent();
                objUCContactCenterStackedBarChart = uCContactCenterStackedBarChart;
                BindCombobox();
                ChangeFont();
                checkShowLbelState();
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "DayViewSettings-constructor", ex);
            }
        }

        private void BindCombobox()
        {
            try
            {
                DataTable dtStartHr = new DataTable();
                DataTable dtEndHr = new DataTable();
                DataTable dtStartMint = new DataTable();
                DataTable dtEndMint = new DataTable();

                // Hour rows are 0 to 23 in order, so a row's index equals its hour; both loading
                // and saving rely on this by using SelectedIndex as the hour.
                dtStartHr.Columns.Add("time", typeof(int));
                dtEndHr.Columns.Add("time", typeof(int));

                // Minute rows show the text in "time" and carry the number in "interval"; GetMint
                // and GetInterval rebuild this same 0/15/30/45 list.
                dtStartMint.Columns.Add("time");
                dtStartMint.Columns.Add("interval", typeof(int));

                dtEndMint.Columns.Add("time");
                dtEndMint.Columns.Add("interval", typeof(int));

                for (int i = 0; i < 24; i++)
                {
                    dtStartHr.Rows.Add(new object[] { i });
                    dtEndHr.Rows.Add(new object[] { i });
                }
                cmbStartHr.DisplayMember = "time";
                cmbStartHr.DataSource = dtStartHr;

                cmbEndHr.DisplayMember = "time";
                cmbEndHr.DataSource = dtEndHr;

                for (int i = 0; i < 60; i = i + 15)
                {
                    dtStartMint.Rows.Add(new object[] { i.ToString(), i });
                    dtEndMint.Rows.Add(new object[] { i.ToString(), i });
                }
                cmbStartMint.DisplayMember = "time";
                cmbStartMint.ValueMember = "interval";
                cmbStartMint.DataSource = dtStartMint;

                cmbEndMint.DisplayMember = "time";
                cmbEndMint.ValueMember = "interval";
                cmbEndMint.DataSource = dtEndMint;

                // Relies on the "HH:mm:ss" layout that btnSave_Click writes. For example,
                // "09:30:00" selects hour index 9, and minute text "30" becomes index 2 through
                // GetInterval; minute text not in the list, such as "00" or "20", falls back to
                // index 0.
                cmbStartHr.SelectedIndex = Convert.ToInt32(objUCContactCenterStackedBarChart.contactCenterStackedBarChart.startTime.Substring(0, 2));
                cmbEndHr.SelectedIndex = Convert.ToInt32(objUCContactCenterStackedBarChart.contactCenterStackedBarChart.endTime.Substring(0, 2));

                cmbStartMint.SelectedIndex = GetInterval(objUCContactCenterStackedBarChart.contactCenterStackedBarChart.startTime.Substring(3, 2));
                cmbEndMint.SelectedIndex = GetInterval(objUCContactCenterStackedBarChart.contactCenterStackedBarChart.endTime.Substring(3, 2));

                // Is15Minute is checked before Is30Minute; when neither is set, 60 is assumed
                // without reading Is1hr. Only the button for the loaded interval is grayed here,
                // and the click handlers do not change button colors.
                interval = objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is15Minute ? 15 : objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is30Minute ? 30 : 60;
                if (interval == 15)
                {
                    btn15minutes.BackColor = System.Drawing.Color.Gray;
                }
                else if (interval == 30)
                {
                    btn30minutes.BackColor = System.Drawing.Color.Gray;
                }
                else
                {
                    btn60minutes.BackColor = System.Drawing.Color.Gray;
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "BindCombobox", ex);
            }
        }

        private void checkShowLbelState()
        {
            try
            {
                // Setting Checked to true raises CheckedChanged, which InitializeComponent has
                // already wired, so chkShowNo_CheckedChanged also runs and sets showLabel to 1.
                // When the box stays unchecked no event fires, and showLabel keeps its current
                // value.
                if (!objUCContactCenterStackedBarChart.contactCenterStackedBarChart.IsShowValue)
                    lblShowNo.Checked = false;
                else
                    lblShowNo.Checked = true;
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "checkShowLbelState()", ex);
            }
        }
        #endregion


        #region Events
        /// <summary>
        /// Sets the three chart flags so exactly one is true. They are written immediately, not on
        /// Save, so closing the form without saving still keeps the new interval.
        /// </summary>
        private void btn15minutes_Click(object sender, EventArgs e)
        {
            try
            {
                interval = 15;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is15Minute = true;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is30Minute = false;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is1hr = false;


            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "btn15minutes_Click()", ex);
            }
        }

        private void btn30minutes_Click(object sender, EventArgs e)
        {
            try
            {
                interval = 30;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is15Minute = false;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is30Minute = true;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is1hr = false;
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "btn30minutes_Click()", ex);
            }
        }

        private void btn60minutes_Click(object sender, EventArgs e)
        {
            try
            {
                interval = 60;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is15Minute = false;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is30Minute = false;
                objUCContactCenterStackedBarChart.contactCenterStackedBarChart.Is1hr = true;
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "btn60minutes_Click()", ex);
            }
        }

        /// <summary>
        /// Keeps showLabel (1 or 0) and the chart's IsShowValue in step with the check box.
        /// </summary>
        private void chkShowNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lblShowNo.Checked)
                {
                    objUCContactCenterStackedBarChart.showLabel = 1;
                    objUCContactCenterStackedBarChart.contactCenterStackedBarChart.IsShowValue = true;
                }
                else
                {
                    objUCContactCenterStackedBarChart.showLabel = 0;
                    objUCContactCenterStackedBarChart.contactCenterStackedBarChart.IsShowValue = false;
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "chkShowNo_CheckedChanged()", ex);
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The hour is the list index. The minute goes through GetMint to text and then to
                // an int. These four control fields are set before validation, so they keep the
                // selection even when the time is later rejected.
                objUCContactCenterStackedBarChart.startHr = cmbStartHr.SelectedIndex;
                objUCContactCenterStackedBarChart.startMint = Convert.ToInt32(GetMint(cmbStartMint.SelectedIndex));
                objUCContactCenterStackedBarChart.endHr = cmbEndHr.SelectedIndex;
                objUCContactCenterStackedBarChart.endMint = Convert.ToInt32(GetMint(cmbEndMint.SelectedIndex));
                int startMint = objUCContactCenterStackedBarChart.startMint;
                int startHr = cmbStartHr.SelectedIndex;
                int endMint = objUCContactCenterStackedBarChart.endMint;
                int endHr = cmbEndHr.SelectedIndex;
                // A minute value of 60 rolls into the next hour, and hour 23 wraps to 0; for
                // example 23:60 becomes 00:00.
                if (startMint == 60 && endMint == 60)
                {
                    startHr = startHr == 23 ? 0 : startHr + 1;
                    endHr = endHr == 23 ? 0 : endHr + 1;
                    startMint = 0;
                    endMint = 0;
                }
                else if (startMint == 60)
                {
                    startHr = startHr == 23 ? 0 : startHr + 1;
                    startMint = 0;
                }
                else if (endMint == 60)
                {
                    endHr = endHr == 23 ? 0 : endHr + 1;
                    endMint = 0;
                }
                TimeSpan start = new TimeSpan(startHr, startMint, 0);
                TimeSpan end = new TimeSpan(endHr, endMint, 0);
                // TimeSpan.Compare returns -1 when start is earlier, 0 when equal, and 1 when
                // start is later.
                int compareResult = TimeSpan.Compare(start, end);
                int validdate = 0;
                // With a 15-minute interval, equal times pass; for example 10:00 to 10:00 is
                // saved. With 30 or 60, start must be strictly earlier, so the same pair is
                // rejected.
                if (interval == 15)
                {
                    if (compareResult == 1)
                    {
                        //Wrong time entered.
                    }
                    else { validdate = 1; }
                }
                else if (interval == 30 || interval == 60)
                {
                    if (compareResult == -1)
                    {
                        validdate = 1;
                    }
                }
                if (validdate == 1)
                {
                    // The custom format "00:" pads to two digits and keeps the colon as literal
                    // text. Hour 9 and minute 30 therefore give "09:30:00", the layout
                    // BindCombobox reads with Substring.
                    objUCContactCenterStackedBarChart.contactCenterStackedBarChart.startTime = startHr.ToString("00:") + startMint.ToString("00:") + "00";
                    objUCContactCenterStackedBarChart.contactCenterStackedBarChart.endTime = endHr.ToString("00:") + endMint.ToString("00:") + "00";
                }
                else
                {
                    // A rejected range leaves the chart's startTime and endTime unchanged and only
                    // shows the localized message.
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Cti.Outlook.Calendar.InvalidTime"));
                }
                // The form closes whether the times were saved or rejected.
                this.Close();
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "btnSave_Click()", ex);
            }
        }

        /// <summary>
        /// Replaces the designer text with localized values looked up by tag. It sets the form font
        /// to WallBoardApp.ApplicationFont at 9 pt and the listed controls at 9.75 pt.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                // Language Tag Changes
                this.grpbx_dayview_settings.Text = WallBoardApp.Instance.GetLanguageTagValue("Graph.Bar");
                this.grpbx_dayview_settings.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9F, System.Drawing.FontStyle.Regular);
                this.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Configuration");
                lblstarttime.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Start+Conversation.Log.Time");
                lblstarttime.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblendtime.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.End+Conversation.Log.Time");
                lblendtime.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblMinute.Text = WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes");
                lblMinute.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                btnSave.Text = WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.OK");
                btnSave.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.btn15minutes.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.btn30minutes.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                this.btn60minutes.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
                lblShowNo.Text = WallBoardApp.Instance.GetLanguageTagValue("VisualDisplayTemplate.ThresholdForm.ShowNumbers");
                lblShowNo.Font = new System.Drawing.Font(WallBoardApp.ApplicationFont, 9.75F, System.Drawing.FontStyle.Regular);
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "ChangeFont", ex);
            }
        }


        /// <summary>
        /// Maps a minute list index to its text by rebuilding the 0/15/30/45 list; for example,
        /// index 2 gives "30". An index outside 0 to 3 returns an empty string, which makes
        /// Convert.ToInt32 in btnSave_Click throw, so the save stops, is logged, and the form stays
        /// open.
        /// </summary>
        private string GetMint(int i)
        {
            string result = string.Empty;
            try
            {
                DataTable dtStartMint = new DataTable();

                dtStartMint.Columns.Add("time");
                dtStartMint.Columns.Add("interval", typeof(int));

                int count = 0;
                while (count < 60)
                {
                    try
                    {
                        dtStartMint.Rows.Add(new object[] { count.ToString(), count });
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("DayViewSettings", "GetMint-for loop", ex);
                    }
                    count = count + 15;
                }
                int index = 0;
                while (index < dtStartMint.Rows.Count)
                {
                    try
                    {
                        if (i == index)
                        {
                            result = dtStartMint.Rows[index]["time"].ToString();
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("DayViewSettings", "GetMint-for loop-dtStartMint", ex);
                    }
                    index++;
                }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "GetMint", ex);
            }
            return result;
        }

        /// <summary>
        /// Maps minute text back to a list index; for example, "45" gives 3. Text that matches no
        /// row returns 0.
        /// </summary>
        private int GetInterval(string value)
        {
            int result = 0;
            try
            {
                DataTable dtStartMint = new DataTable();

                dtStartMint.Columns.Add("time");
                dtStartMint.Columns.Add("interval", typeof(int));

                int count = 0;
                while (count < 60)
                {
                    try
                    {
                        dtStartMint.Rows.Add(new object[] { count.ToString(), count });
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("DayViewSettings", "GetInterval-for loop", ex);
                    }
                    count = count + 15;
                }
                int i = 0;
                foreach (DataRow row in dtStartMint.Rows)
                    try
                    {
                        // The comparison is on strings, so "00" does not equal the stored "0"; it
                        // still ends at index 0 because result starts at 0.
                        if (row["time"].ToString() == value)
                        {
                            result = i;
                            break;
                        }

                        // i is only incremented for rows that did not match, so at a match it
                        // equals that row's index.
                        i++;
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("DayViewSettings", "GetInterval-foreach-loop-dtStartMint", ex);
                    }
            }
            catch (System.Exception ex)
            {
                WallBoardApp.LogException("DayViewSettings", "GetInterval", ex);
            }
            return result;
        }

        #region Designer
        /// <summary>
        /// Designer container for components; Dispose releases it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel DonutChartThresholdPanel;
        private System.Windows.Forms.GroupBox grpbx_dayview_settings;
        private System.Windows.Forms.Label lblstarttime;
        private System.Windows.Forms.ComboBox cmbStartHr;
        private System.Windows.Forms.ComboBox cmbStartMint;
        private System.Windows.Forms.Label lblendtime;
        private System.Windows.Forms.ComboBox cmbEndHr;
        private System.Windows.Forms.ComboBox cmbEndMint;
        private System.Windows.Forms.Label lblinterval;
        private System.Windows.Forms.Button btn15minutes;
        private System.Windows.Forms.Button btn30minutes;
        private System.Windows.Forms.Button btn60minutes;
        /// <summary>
        /// A CheckBox despite its name; its CheckedChanged event is wired to
        /// chkShowNo_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox lblShowNo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMinute;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the Click handlers of the interval and Save
        /// buttons and the check box's CheckedChanged. It must run before any member touches a
        /// control. ChangeFont later overwrites most of the text and fonts set here, and
        /// BindCombobox binds the combo box lists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayViewSettings));
            this.DonutChartThresholdPanel = new System.Windows.Forms.Panel();
            this.grpbx_dayview_settings = new System.Windows.Forms.GroupBox();
            this.btn60minutes = new System.Windows.Forms.Button();
            this.btn30minutes = new System.Windows.Forms.Button();
            this.btn15minutes = new System.Windows.Forms.Button();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblinterval = new System.Windows.Forms.Label();
            this.cmbEndMint = new System.Windows.Forms.ComboBox();
            this.cmbEndHr = new System.Windows.Forms.ComboBox();
            this.lblendtime = new System.Windows.Forms.Label();
            this.cmbStartMint = new System.Windows.Forms.ComboBox();
            this.cmbStartHr = new System.Windows.Forms.ComboBox();
            this.lblstarttime = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblShowNo = new System.Windows.Forms.CheckBox();
            this.DonutChartThresholdPanel.SuspendLayout();
            this.grpbx_dayview_settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // DonutChartThresholdPanel
            // 
            this.DonutChartThresholdPanel.Controls.Add(this.grpbx_dayview_settings);
            this.DonutChartThresholdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DonutChartThresholdPanel.Location = new System.Drawing.Point(0, 0);
            this.DonutChartThresholdPanel.Name = "DonutChartThresholdPanel";
            this.DonutChartThresholdPanel.Size = new System.Drawing.Size(334, 252);
            this.DonutChartThresholdPanel.TabIndex = 1;
            // 
            // grpbx_dayview_settings
            // 
            this.grpbx_dayview_settings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbx_dayview_settings.Controls.Add(this.btn60minutes);
            this.grpbx_dayview_settings.Controls.Add(this.btn30minutes);
            this.grpbx_dayview_settings.Controls.Add(this.btn15minutes);
            this.grpbx_dayview_settings.Controls.Add(this.lblMinute);
            this.grpbx_dayview_settings.Controls.Add(this.lblinterval);
            this.grpbx_dayview_settings.Controls.Add(this.cmbEndMint);
            this.grpbx_dayview_settings.Controls.Add(this.cmbEndHr);
            this.grpbx_dayview_settings.Controls.Add(this.lblendtime);
            this.grpbx_dayview_settings.Controls.Add(this.cmbStartMint);
            this.grpbx_dayview_settings.Controls.Add(this.cmbStartHr);
            this.grpbx_dayview_settings.Controls.Add(this.lblstarttime);
            this.grpbx_dayview_settings.Controls.Add(this.btnSave);
            this.grpbx_dayview_settings.Controls.Add(this.lblShowNo);
            this.grpbx_dayview_settings.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbx_dayview_settings.Location = new System.Drawing.Point(3, 3);
            this.grpbx_dayview_settings.Name = "grpbx_dayview_settings";
            this.grpbx_dayview_settings.Size = new System.Drawing.Size(328, 246);
            this.grpbx_dayview_settings.TabIndex = 21;
            this.grpbx_dayview_settings.TabStop = false;
            this.grpbx_dayview_settings.Text = "Stackedbar Chart";
            // 
            // btn60minutes
            // 
            this.btn60minutes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn60minutes.Location = new System.Drawing.Point(262, 127);
            this.btn60minutes.Name = "btn60minutes";
            this.btn60minutes.Size = new System.Drawing.Size(52, 33);
            this.btn60minutes.TabIndex = 18;
            this.btn60minutes.Text = "60";
            this.btn60minutes.UseVisualStyleBackColor = true;
            this.btn60minutes.Click += new System.EventHandler(this.btn60minutes_Click);
            // 
            // btn30minutes
            // 
            this.btn30minutes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn30minutes.Location = new System.Drawing.Point(196, 127);
            this.btn30minutes.Name = "btn30minutes";
            this.btn30minutes.Size = new System.Drawing.Size(52, 33);
            this.btn30minutes.TabIndex = 17;
            this.btn30minutes.Text = "30";
            this.btn30minutes.UseVisualStyleBackColor = true;
            this.btn30minutes.Click += new System.EventHandler(this.btn30minutes_Click);
            // 
            // btn15minutes
            // 
            this.btn15minutes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn15minutes.Location = new System.Drawing.Point(132, 127);
            this.btn15minutes.Name = "btn15minutes";
            this.btn15minutes.Size = new System.Drawing.Size(52, 33);
            this.btn15minutes.TabIndex = 16;
            this.btn15minutes.Text = "15";
            this.btn15minutes.UseVisualStyleBackColor = true;
            this.btn15minutes.Click += new System.EventHandler(this.btn15minutes_Click);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(13, 149);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(73, 17);
            this.lblMinute.TabIndex = 21;
            this.lblMinute.Text = "(in minutes)";
            // 
            // lblinterval
            // 
            this.lblinterval.AutoSize = true;
            this.lblinterval.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinterval.Location = new System.Drawing.Point(13, 127);
            this.lblinterval.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblinterval.Name = "lblinterval";
            this.lblinterval.Size = new System.Drawing.Size(56, 17);
            this.lblinterval.TabIndex = 15;
            this.lblinterval.Text = "Intervals";
            // 
            // cmbEndMint
            // 
            this.cmbEndMint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndMint.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEndMint.FormattingEnabled = true;
            this.cmbEndMint.Location = new System.Drawing.Point(229, 85);
            this.cmbEndMint.Name = "cmbEndMint";
            this.cmbEndMint.Size = new System.Drawing.Size(85, 25);
            this.cmbEndMint.TabIndex = 14;
            // 
            // cmbEndHr
            // 
            this.cmbEndHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndHr.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEndHr.FormattingEnabled = true;
            this.cmbEndHr.Location = new System.Drawing.Point(132, 85);
            this.cmbEndHr.Name = "cmbEndHr";
            this.cmbEndHr.Size = new System.Drawing.Size(85, 25);
            this.cmbEndHr.TabIndex = 13;
            // 
            // lblendtime
            // 
            this.lblendtime.AutoSize = true;
            this.lblendtime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblendtime.Location = new System.Drawing.Point(13, 87);
            this.lblendtime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblendtime.Name = "lblendtime";
            this.lblendtime.Size = new System.Drawing.Size(62, 17);
            this.lblendtime.TabIndex = 12;
            this.lblendtime.Text = "End Time";
            // 
            // cmbStartMint
            // 
            this.cmbStartMint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartMint.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStartMint.FormattingEnabled = true;
            this.cmbStartMint.Location = new System.Drawing.Point(229, 36);
            this.cmbStartMint.Name = "cmbStartMint";
            this.cmbStartMint.Size = new System.Drawing.Size(85, 25);
            this.cmbStartMint.TabIndex = 11;
            // 
            // cmbStartHr
            // 
            this.cmbStartHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartHr.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStartHr.FormattingEnabled = true;
            this.cmbStartHr.Items.AddRange(new object[] {
            "01",
            "02",
            "03"});
            this.cmbStartHr.Location = new System.Drawing.Point(132, 36);
            this.cmbStartHr.Name = "cmbStartHr";
            this.cmbStartHr.Size = new System.Drawing.Size(85, 25);
            this.cmbStartHr.TabIndex = 10;
            // 
            // lblstarttime
            // 
            this.lblstarttime.AutoSize = true;
            this.lblstarttime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstarttime.Location = new System.Drawing.Point(13, 36);
            this.lblstarttime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblstarttime.Name = "lblstarttime";
            this.lblstarttime.Size = new System.Drawing.Size(67, 17);
            this.lblstarttime.TabIndex = 8;
            this.lblstarttime.Text = "Start Time";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(132, 188);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 32);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblShowNo
            // 
            this.lblShowNo.AutoSize = true;
            this.lblShowNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowNo.Location = new System.Drawing.Point(16, 199);
            this.lblShowNo.Name = "lblShowNo";
            this.lblShowNo.Size = new System.Drawing.Size(110, 21);
            this.lblShowNo.TabIndex = 19;
            this.lblShowNo.Text = "Show Number";
            this.lblShowNo.UseVisualStyleBackColor = true;
            this.lblShowNo.CheckedChanged += new System.EventHandler(this.chkShowNo_CheckedChanged);
            // 
            // DayViewSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 252);
            this.Controls.Add(this.DonutChartThresholdPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DayViewSettings";
            this.Text = "DayViewSettings";
            this.DonutChartThresholdPanel.ResumeLayout(false);
            this.grpbx_dayview_settings.ResumeLayout(false);
            this.grpbx_dayview_settings.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
