/*
 * Settings page for choosing how many intervals of queue statistics to show for the 15 minute, 30
 * minute and 1 hour periods. The constructor builds the controls, localizes and restyles the
 * labels, then fills the three text boxes from the shared WallBoardApp settings object.
 * ValidateNumber checks that each box holds a whole number from 2 to 24. DoOk parses the boxes
 * back into those same settings, so its parses succeed on text that ValidateNumber has accepted.
 * SetFocus picks which box gets the cursor, based on which boxes are empty.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dashboard;

namespace UnityDashboard
{
    /// <summary>
    ///    Objective - To add the number of interval in portal setting
    ///</summary>
    public partial class Charting : UCUnityDashboardBase
    {
        /// <summary>
        ///    Objective - Constructor
        ///</summary>
        public Charting()
        {
            // InitializeComponent must run first because it creates the controls that FontChange
            // and LoadData write to; before it runs those fields are null.
            InitializeComponent();
            FontChange();
            LoadData();
        }

        /// <summary>
        ///    Objective - To validate the number in charting
        ///</summary>
        public bool ValidateNumber()
        {
            // Checks the boxes in the order 15 minutes, 30 minutes, 1 hour and stops at the first
            // bad one, so at most one message appears and only that box is cleared; true comes
            // back from the try block only when all three pass.
            try
            {
                // Trimming writes back into the box, so surrounding spaces are removed from what
                // the user sees as well as from the check.
                txtbx_15min.Text = txtbx_15min.Text.Trim();
                // Short-circuit order matters: the empty and all-digits tests run before
                // Convert.ToInt32, so letters never reach the conversion. The accepted range is 2
                // to 24 inclusive, for example "12" passes while "1" and "25" fail.
                if (txtbx_15min.Text.Equals(string.Empty) || txtbx_15min.Text.All(char.IsDigit) == false || Convert.ToInt32(txtbx_15min.Text) < 2 || Convert.ToInt32(txtbx_15min.Text) > 24)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Charting.ValidationMessage"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtbx_15min.Clear();
                    return false;
                }
                txtbx_30min.Text = txtbx_30min.Text.Trim();
                if (txtbx_30min.Text.Equals(string.Empty) || txtbx_30min.Text.All(char.IsDigit) == false || Convert.ToInt32(txtbx_30min.Text) < 2 || Convert.ToInt32(txtbx_30min.Text) > 24)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Charting.ValidationMessage"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtbx_30min.Clear();
                    return false;
                }
                txt_1hr.Text = txt_1hr.Text.Trim();
                if (txt_1hr.Text.Equals(string.Empty) || txt_1hr.Text.All(char.IsDigit) == false || Convert.ToInt32(txt_1hr.Text) < 2 || Convert.ToInt32(txt_1hr.Text) > 24)
                {
                    MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.Charting.ValidationMessage"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_1hr.Clear();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("Charting", "ValidateNumber()", exception);
                return true;
            }
        }

        /// <summary>
        ///    Objective - TO change the fonts in control
        ///</summary>
        private void FontChange()
        {
            try
            {
                lbl_nmbrInterval.Text               = WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.IntervalLabel");
                // Builds, for example, "15 Minutes Statistics" from the number and two language
                // tags, then lowercases the whole string to give "15 minutes statistics"; the 30
                // minute and 1 hour labels follow the same pattern with their own number and tag.
                lbl_15min.Text                      = new StringBuilder("15").Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes")).Append(" "+ WallBoardApp.Instance.GetLanguageTagValue("Settings.Services.CallCenter.Statistics")).ToString().ToLower();
                lbl_30min.Text                      = new StringBuilder("30").Append(" "+ WallBoardApp.Instance.GetLanguageTagValue("Misc.Minutes")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Settings.Services.CallCenter.Statistics")).ToString().ToLower();
                lbl_1hr.Text                        = new StringBuilder("1").Append(" "+ WallBoardApp.Instance.GetLanguageTagValue("Misc.Hour")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Settings.Services.CallCenter.Statistics")).ToString().ToLower();
                // One Font instance built from the application font is shared by all seven label
                // and text box controls.
                Font newFont                        = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_nmbrInterval.Font               = newFont;
                lbl_15min.Font                      = newFont;
                lbl_30min.Font                      = newFont;
                lbl_1hr.Font                        = newFont;
                txtbx_15min.Font                    = newFont;
                txtbx_30min.Font                    = newFont;
                txt_1hr.Font                        = newFont;
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("Charting", "FontChnage()", exception);
            }
        }

        /// <summary>
        ///    Objective - To set the fous in the control
        ///</summary>
        public void SetFocus()
        {
            try
            {
                // An empty 30 minute box gets focus first, then an empty 1 hour box, and otherwise
                // the 15 minute box, so a box just cleared by ValidateNumber is the one that
                // receives the cursor.
                if (txtbx_30min.Text.Equals(string.Empty))
                {
                    txtbx_30min.Focus();
                }
                else if (txt_1hr.Text.Equals(string.Empty))
                {
                    txt_1hr.Focus();
                }
                else
                {
                    txtbx_15min.Focus();
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("Charting", "SetFocus()", exception);
            }
        }

        /// <summary>
        ///    Objective - To set the number of interval
        ///</summary>
        public void DoOk()
        {
            // Each int.Parse throws on empty or non-numeric text; the exception is logged, and any
            // setting assigned before the failing parse keeps its new value while the later ones
            // keep their old values.
            try
            {
                //To add the number of interval from portal
                WallBoardApp.Instance.ObjSettings.FifteenMinInterval = int.Parse(txtbx_15min.Text.Trim());
                WallBoardApp.Instance.ObjSettings.ThirtyMinInterval = int.Parse(txtbx_30min.Text.Trim());
                WallBoardApp.Instance.ObjSettings.OnehrInterval = int.Parse(txt_1hr.Text.Trim());
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("Charting", "DoOk()", exception);
            }
        }

        /// <summary>
        ///    Objective - To load the data from the settings
        ///</summary>
        public void LoadData()
        {
            try
            {
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    // Only a stored value of 0 is replaced with the default 12, and that default
                    // is written back into the settings object as well as shown; any other value,
                    // including one outside 2 to 24, is shown unchanged.
                    if (WallBoardApp.Instance.ObjSettings.FifteenMinInterval == 0 && WallBoardApp.Instance.ObjSettings.FifteenMinInterval < 2)
                        WallBoardApp.Instance.ObjSettings.FifteenMinInterval = 12;
                    txtbx_15min.Text = WallBoardApp.Instance.ObjSettings.FifteenMinInterval.ToString();

                    if (WallBoardApp.Instance.ObjSettings.ThirtyMinInterval == 0 && WallBoardApp.Instance.ObjSettings.ThirtyMinInterval < 2)
                        WallBoardApp.Instance.ObjSettings.ThirtyMinInterval = 12;
                    txtbx_30min.Text = WallBoardApp.Instance.ObjSettings.ThirtyMinInterval.ToString();

                    if (WallBoardApp.Instance.ObjSettings.OnehrInterval == 0 && WallBoardApp.Instance.ObjSettings.OnehrInterval < 2)
                        WallBoardApp.Instance.ObjSettings.OnehrInterval = 12;
                    txt_1hr.Text = WallBoardApp.Instance.ObjSettings.OnehrInterval.ToString();
                }
                else
                {
                    // With no settings object the boxes just show 12 each, and nothing is stored.
                    txtbx_15min.Text = "12";
                    txtbx_30min.Text = "12";
                    txt_1hr.Text = "12";
                }
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("Charting", "LoadData()", exception);
            }
        }
    }
}
