using System;
using System.Drawing;

namespace UnityDashboard
{
    /// <summary>
    /// The page of a Settings tree group node: the section's heading and, where it has one, its
    /// description.
    /// </summary>
    public partial class TreeNodePage : UCUnityDashboardBase
    {
        public TreeNodePage(string headingTag, string descriptionTag)
        {
            try
            {
                InitializeComponent();
                lbl_heading.Text = WallBoardApp.Instance.GetLanguageTagValue(headingTag);
                lbl_heading.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Bold);
                lbl_description.Text = WallBoardApp.Instance.GetLanguageTagValue(descriptionTag);
                lbl_description.Font = new Font(WallBoardApp.ApplicationFont, 9.75F, FontStyle.Regular);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException(GetType().Name, GetType().Name + "()", ex);
            }
        }
    }
}
