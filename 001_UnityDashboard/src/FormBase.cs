using System.Drawing;
using System.Windows.Forms;

namespace Dashboard.View.Forms
{
    /// <summary>
    /// Base of the dashboard's windows.
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>
        /// Centres the window on the screen that shows the main window (else the primary one).
        /// </summary>
        public void CenterAlignmentOfForm()
        {
            Form mainForm = UnityDashboard.WallBoardApp.Instance.MainForm;
            Rectangle area = (mainForm != null && mainForm != this ? Screen.FromControl(mainForm) : Screen.PrimaryScreen).WorkingArea;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
        }
    }
}
