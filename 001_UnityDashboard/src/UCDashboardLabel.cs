using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Base;

namespace UnityDashboard
{
    /// <summary>
    /// Title strip of a badge: one gauge label whose text colour follows the badge's threshold
    /// colour.
    /// </summary>
    public partial class UCDashboardLabel : UserControl
    {
        public UCDashboardLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label part, so a badge can set its text format.
        /// </summary>
        public LabelComponent GetLabelComponent()
        {
            return labelComponent1;
        }

        public void SetLabel(string LabelText)
        {
            try
            {
                labelComponent1.Text = LabelText;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboardLabel", "SetLabel", ex);
            }
        }

        public void SetLabelColor(Color LabelColor)
        {
            try
            {
                labelComponent1.AppearanceText.TextBrush = new SolidBrushObject(LabelColor);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboardLabel", "SetLabelColor", ex);
            }
        }
    }
}
