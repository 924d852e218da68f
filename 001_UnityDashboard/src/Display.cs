/*
 * A settings page control with three display-option checkboxes: show current time, resize in full
 * screen, and show the user privacy dialog box. The constructor runs InitializeComponent,
 * LoadFontSize and Setup in that order, so the checkboxes exist before they are ticked and
 * relabeled. LoadFontSize fills the checkboxes from WallBoardApp.Instance.ObjSettings, and DoOk
 * writes them back. A private Validate helper checks interval text as a TimeSpan between 10
 * minutes and 5 hours and shows a localized message box when it rejects the text. Each method logs
 * its exceptions through WallBoardApp.LogException and does not rethrow them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    public partial class Display : UCUnityDashboardBase
    {
        #region Instance Variables

        /// <summary>
        /// Validate puts this text back, in light gray, into a box whose contents could not be
        /// parsed as a TimeSpan.
        /// </summary>
        private string PlaceHolder = "HH:MM:SS";
        /// <summary>
        /// Validate rejects durations over 23 days, over 5 hours, or under 10 minutes.
        /// </summary>
        int IntervalmaxDays = 23;
        TimeSpan IntervalmaxHours = new TimeSpan(5, 0, 00);
        TimeSpan MinimumInterval = new TimeSpan(0, 10, 00);
        public bool IsOneMinuteChanged { get; set; }
        public bool IsFiveMinuteChanged { get; set; }
        /// <summary>
        /// While this is false, Validate shows a message box for each rejection; while it is true,
        /// rejections are silent.
        /// </summary>
        bool IsMessagePoped = false;

        #endregion

        #region Public Methods
        public Display()
        {
            try
            {
                // This must run first, because LoadFontSize and Setup use the checkboxes it
                // creates.
                InitializeComponent();                
                LoadFontSize();
                Setup();
                
            }
            catch (Exception ex)
            {
                // A failure in any step is logged here and the later steps are skipped, but the
                // control is still returned to the caller.
                WallBoardApp.LogException("Display", "Display()", ex);
            }
        }
        /// <summary>
        /// textbox 5min text changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void txtbx_5min_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This only raises the flag; nothing in this method reads the box's text.
                IsFiveMinuteChanged = true;                             
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "txtbx_Interval_TextChanged()", ex);
            }
        }
        public void LoadFontSize()
        {
            try
            {
                // If no settings are loaded, the defaults are current time shown, full-screen
                // resize off and privacy prompt off.
                if (WallBoardApp.Instance.ObjSettings != null)
                {
                    chk_currtime.Checked =WallBoardApp.Instance.ObjSettings.IsCurrentTimeRequired;
                    chk_ResizeNeeded.Checked = WallBoardApp.Instance.ObjSettings.IsRezizeInFullscreenNeeded;
                    chk_UserPrivacyDialogbox.Checked = WallBoardApp.Instance.ObjSettings.IsPrivacyPolicyDialogboxNeeded;
                }
                else
                {
                    chk_currtime.Checked = true;
                    chk_ResizeNeeded.Checked = false;
                    chk_UserPrivacyDialogbox.Checked = false;                    
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "LoadFontSize()", ex);
            }
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            try
            {                              
               
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "btn_apply_Click()", ex);
            }
        }

        public void DoOk()
        {
            try
            {
                // Unlike LoadFontSize, this does not check ObjSettings for null. A null
                // ObjSettings throws here, the exception is logged, and no setting is written.
                WallBoardApp.Instance.ObjSettings.IsCurrentTimeRequired = chk_currtime.Checked ;
                WallBoardApp.Instance.ObjSettings.IsRezizeInFullscreenNeeded = chk_ResizeNeeded.Checked;
                WallBoardApp.Instance.ObjSettings.IsPrivacyPolicyDialogboxNeeded = chk_UserPrivacyDialogbox.Checked;
                   
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "btn_apply_Click()", ex);
            }
        }

        #endregion

        #region Private Methods

        private void Setup()
        {
            try
            {
                // The texts come from language tags, so they replace the designer placeholder
                // "label1". The privacy checkbox reuses a tag from the reception contact search
                // section.
                lbl_wallbdDisplay.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Display.Heading");
                chk_currtime.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Display.CurrentTime");
                chk_ResizeNeeded.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Display.RezizeNeeded");
                chk_UserPrivacyDialogbox.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Reception.ContactSearch.PromptWhenPrivacyEnabled");
                // Fonts are applied after the texts are set, so the AutoSize checkboxes size
                // themselves to both the final text and the final font.
                ChangeFont();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "Setup()", ex);
            }
        }

        /// <summary>
        /// Change Font
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                // Each control gets its own new 9.75-point regular Font in the application font
                // family.
                lbl_wallbdDisplay.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                chk_currtime.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                chk_ResizeNeeded.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                chk_UserPrivacyDialogbox.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "ChangeFont()", ex);
            }
        }

        public bool ValidateSampleInterval()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "LoadServiceLevel()", ex);
            }
            return true;
        }

       
        /// <summary>
        /// Returns true only for time-style text within range. Every rejection returns false and,
        /// unless IsMessagePoped is set, shows a message box.
        /// </summary>
        private bool Validate(TextBox TextBoxValue)
        {            
            try
            {
                try
                {
                    // Text that parses as a whole number, such as "30", is rejected here. Only
                    // text that int.Parse fails on goes on to the TimeSpan checks in the catch
                    // block.
                    int.Parse(TextBoxValue.Text);
                    if (!IsMessagePoped)
                    {
                        MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                catch (Exception)
                {
                    // For example, "00:30:00" gives 30 minutes and passes, "00:05:00" is under the
                    // 10-minute minimum, and "06:00:00" is over the 5-hour limit. If
                    // TimeSpan.Parse throws, the exception goes to the outer catch.
                    TimeSpan duration = TimeSpan.Parse(TextBoxValue.Text);
                    int no_of_days = duration.Days;
                    int no_of_hours = duration.Hours;
                    if (duration < MinimumInterval)
                    {
                        if (!IsMessagePoped)
                        {
                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return false;
                    }
                    if (no_of_days > IntervalmaxDays)
                    {
                        if (!IsMessagePoped)
                        {
                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return false;
                    }
                    if (duration > IntervalmaxHours)
                    {
                        if (!IsMessagePoped)
                        {
                            MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time.Range"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return false;
                    }
                }                                            
                return true;
            }
            catch (Exception ex)
            {
              // Text such as "abc" throws an exception whose message contains this phrase, so the
              // box is reset to the gray placeholder. The match depends on the exception's message
              // wording. For any other exception the typed text stays in the box, but the same
              // message is still shown.
              if (ex.Message.Contains("recognized as a valid TimeSpan"))
              {
                    TextBoxValue.ForeColor = Color.LightGray;
                    TextBoxValue.Text = PlaceHolder;
              }
              if (!IsMessagePoped)
              {
                  MessageBox.Show(WallBoardApp.Instance.GetLanguageTagValue("Settings.CallCenterWallboard.Servicelevel.Time"), WallBoardApp.Instance.GetLanguageTagValue("Unity.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
              return false;
            }
        }
      
        public void SetFocus()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Display", "SetFocus()", ex);
            }
        }


        #endregion
    }
}
