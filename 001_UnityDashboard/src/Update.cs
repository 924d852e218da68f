/*
 * Shows the update settings panel laid out in the designer. LoadLanguageTags replaces each
 * control's text with localized values from WallBoardApp and then calls ChangeFont, which sets
 * those same eight controls to the application font. Text and font changes are separate steps,
 * each with its own try, so a failed lookup still lets the fonts be applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace UnityDashboard
{
    public partial class Update : UCUnityDashboardBase
    {
      
        /// <summary>
        /// Builds only the designer controls; in that layout "Alert me after update" starts
        /// checked.
        /// </summary>
        public Update()
        {
            InitializeComponent();
            
        }
               
        /// <summary>
        /// All lookups share one try, so if one tag fails, the controls after it keep their
        /// designer text. ChangeFont sits outside the try and runs in either case.
        /// </summary>
        private void LoadLanguageTags()
        {
            try
            {
                lbl_heading.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.Description");
                ckbx_updatewhenreqired.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.AutoUpdate");
                lbl_checkforupdate.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.AutoUpdate.CheckForUpdateEvery");
                lbl_hours.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.AutoUpdate.Hours");
                rbtn_alertafterupdate.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.AlertMe");
                rbtn_restartafterupdate.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.AutoRestart");
                rbtn_restartwhennextpurged.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.RestartWhenNextPurged");
                lnklbl_performmanualupdate.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Update.PerformManualUpdateNow");
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "Update", ex);
            }
            ChangeFont();
        }

        /// <summary>
        /// Every one of the eight controls gets a new regular 9.75-point font in the
        /// WallBoardApp.ApplicationFont family, which replaces the designer fonts (mostly 9.25
        /// point). If one assignment throws, the error is logged and the remaining controls keep
        /// their earlier font.
        /// </summary>
        private void ChangeFont()
        {
            try
            {
                lbl_heading.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                ckbx_updatewhenreqired.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_checkforupdate.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lbl_hours.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                rbtn_alertafterupdate.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                rbtn_restartafterupdate.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                rbtn_restartwhennextpurged.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
                lnklbl_performmanualupdate.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "changeFont()", ex);
            }
        }
        
        public void LoadUpdateDetails()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "LoadUpdateDetails()", ex);
            }

        }

        private void BindUpdateDuration()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "BindUpdateDuration", ex);
            }
        }
      
        public void DisableEnableControls()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "DisableEnableControls", ex);
            }
        }


        /// <summary>
        /// Attached to the auto-update checkbox's CheckedChanged event in InitializeComponent.
        /// </summary>
        private void ckbx_updatewhenreqired_CheckedChanged(object sender, EventArgs e)
        {
        }

        

        public void DoOk()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "btn_apply_Click()", ex);
            }
        }

        
        private void DoAutoUpdateTimer()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Update", "DoAutoUpdateTimer()", ex);
            }
        }
    }
}
