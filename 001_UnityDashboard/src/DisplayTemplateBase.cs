using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Base of the display-template editor panels; gives them the colours of the threshold colour
    /// choices (the values of UCUnityDashboardBase's DisplayColorDictionary, plus White).
    /// </summary>
    public class DisplayTemplateBase : UserControl
    {
        /// <summary>
        /// Colour of a threshold colour tag such as "Color.Red"; the grid's own colour for others.
        /// </summary>
        protected Color BindingColors(string colourTag)
        {
            switch (colourTag)
            {
                case "Color.Red":
                    return Color.FromArgb(255, 252, 106, 99);
                case "Color.Orange":
                    return Color.FromArgb(255, 247, 165, 106);
                case "Color.Yellow":
                    return Color.FromArgb(255, 255, 223, 0);
                case "Color.Green":
                    return Color.FromArgb(255, 39, 174, 97);
                case "Color.Blue":
                    return Color.FromArgb(255, 160, 194, 255);
                case "Color.Pink":
                    return Color.FromArgb(255, 255, 105, 180);
                case "Color.Rose":
                    return Color.FromArgb(255, 212, 91, 158);
                case "Color.Brown":
                    return Color.FromArgb(255, 121, 85, 73);
                case "Color.Gray":
                    return Color.FromArgb(255, 121, 143, 156);
                case "Color.White":
                    return Color.White;
                default:
                    return SystemColors.Window;
            }
        }
    }
}
