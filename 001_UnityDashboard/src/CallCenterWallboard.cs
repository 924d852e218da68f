using System;
using System.Drawing;

namespace UnityDashboard
{
    /// <summary>
    /// Dashboard tree node page: the heading of the dashboard section.
    /// </summary>
    public partial class CallCenterWallboard : UCUnityDashboardBase
    {
        public CallCenterWallboard()
        {
            try
            {
                InitializeComponent();
                lbl_heading.Text = WallBoardApp.Instance.GetLanguageTagValue("Home.Wallboard");
                lbl_heading.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("CallCenterWallboard", "CallCenterWallboard()", ex);
            }
        }
    }
}
