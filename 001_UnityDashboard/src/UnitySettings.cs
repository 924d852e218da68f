using System;
using System.Drawing;

namespace UnityDashboard
{
    /// <summary>
    /// Unity Settings tree node page: the section's heading and description.
    /// </summary>
    public partial class UnitySettings : UCUnityDashboardBase
    {
        public UnitySettings()
        {
            try
            {
                InitializeComponent();
                lbl_heading.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.UnitySettings");
                lbl_heading.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_description.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.UnitySettings.Heading");
                lbl_description.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UnitySettings", "UnitySettings()", ex);
            }
        }
    }
}
