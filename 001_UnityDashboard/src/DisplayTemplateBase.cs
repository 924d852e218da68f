using System.Collections.Generic;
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
        /// The source of a threshold grid: the column's thresholds and, last, one empty threshold
        /// as the grid's new row. Mono's grid cannot add a row to a bound list itself (AllowNew):
        /// the text typed into its new row lands in another row and committing it throws. The
        /// template's OK drops empty thresholds.
        /// </summary>
        protected static BindingSource BindThresholds(List<Threshold> thresholds)
        {
            BindingSource source = new BindingSource(new SafeBindingList<Threshold>(thresholds), null);
            source.AllowNew = false;
            KeepNewRow(source);
            return source;
        }

        /// <summary>
        /// Adds an empty threshold as the new row once the last one holds a value.
        /// </summary>
        protected static void KeepNewRow(BindingSource source)
        {
            if (source != null && (source.Count == 0 || !((Threshold)source[source.Count - 1]).IsAllValuesNotPresent()))
            {
                source.Add(new Threshold());
            }
        }

        /// <summary>
        /// Removes a threshold grid's row and its threshold. Rows.RemoveAt would not do: under
        /// Mono it removes the row of a bound grid only, and the threshold stays in the list. The
        /// current cell is cleared first (which ends its edit): Mono moves a current cell off a
        /// removed row into an edit whose empty text is then written into the next threshold.
        /// </summary>
        protected static void RemoveThresholdRow(DataGridView grid, int row)
        {
            grid.CurrentCell = null;
            ((BindingSource)grid.DataSource).RemoveAt(row);
        }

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
