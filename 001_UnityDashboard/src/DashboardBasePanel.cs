using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// This is the base panel to use for the Dashboard.
    /// This class prevents flickering.
    /// </summary>
    public class DashboardBasePanel : System.Windows.Forms.Panel
    {
        public DashboardBasePanel()
        {
            // All painting happens in WM_PAINT into an off-screen buffer. The separate background
            // erase is skipped, and each repaint appears in one step.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
