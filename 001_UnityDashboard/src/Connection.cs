using System;
using System.Drawing;

namespace UnityDashboard
{
    /// <summary>
    /// Connection tree node page: the section's heading and description.
    /// </summary>
    public partial class Connection : UCUnityDashboardBase
    {
        public Connection()
        {
            try
            {
                InitializeComponent();
                lbl_heading.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection");
                lbl_heading.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_description.Text = WallBoardApp.Instance.GetLanguageTagValue("Settings.Connection.Heading");
                lbl_description.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("Connection", "Connection()", ex);
            }
        }
    }
}
