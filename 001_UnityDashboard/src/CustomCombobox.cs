/*
 * Owner-drawn combo box that paints the selected item on a light gray background and every item's
 * text in black. The OnDrawItem override only runs when DrawMode is set to an owner-draw mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class CustomCombobox : ComboBox
    {
        #region Overrides

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // Index is -1 when there is no item to draw, for example while the list is empty,
                // so nothing is painted.
                if (e.Index != -1)
                {
                    e.DrawBackground();

                    Graphics g = e.Graphics;
                    Brush brush = (((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? Brushes.LightGray : new SolidBrush(e.BackColor));
                    g.FillRectangle(brush, e.Bounds);

                    // GetItemText applies DisplayMember and any formatting, so the drawn text
                    // matches what the control would show itself.
                    string curItem = this.GetItemText(this.Items[e.Index]);
                    e.Graphics.DrawString(curItem, e.Font, new SolidBrush(Color.Black), e.Bounds, StringFormat.GenericDefault);
                    e.DrawFocusRectangle();
                    // The base call raises the DrawItem event after the custom painting, so
                    // subscribers draw over the text.
                    base.OnDrawItem(e);
                }
            }
            catch (Exception ex) { WallBoardApp.LogException("CustomCombobox", "OnDrawItem", ex); }
        }

        #endregion
    }
}
