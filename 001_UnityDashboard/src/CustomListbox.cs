/*
 * List box used for the unavailable-code dialog that paints each row itself. Selected rows get a
 * light gray background. Text is drawn gray when the control is disabled and black otherwise.
 * OnMeasureItem fixes each row at 20 pixels. These overrides take effect only when DrawMode is an
 * owner-draw mode, and MeasureItem is raised only in OwnerDrawVariable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// CustomListbox for use with Unavailable Code dialog
    /// </summary>
    public class CustomListBox : ListBox
    {
        #region Overrides

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // Index is -1 when there is no item to draw, so nothing is painted.
                if (e.Index != -1)
                {
                    string itemText = this.GetItemText(this.Items[e.Index]);

                    e.DrawBackground();

                    Graphics g = e.Graphics;
                    Brush brush = (((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? Brushes.LightGray : new SolidBrush(e.BackColor));
                    g.FillRectangle(brush, e.Bounds);

                    // The base call raises DrawItem before the text is drawn, so any subscriber
                    // paints beneath the item text rather than over it.
                    base.OnDrawItem(e);

                    if (!this.Enabled)
                    {
                        // The text starts one tenth of the row height below the top; with the
                        // 20-pixel rows set below, that is a 2-pixel offset.
                        e.Graphics.DrawString(itemText, e.Font, new SolidBrush(Color.Gray), e.Bounds.Left,
                            e.Bounds.Top + e.Bounds.Height / 10, StringFormat.GenericDefault);
                    }
                    else
                    {
                        e.Graphics.DrawString(itemText, e.Font, new SolidBrush(Color.Black), e.Bounds.Left,
                            e.Bounds.Top + e.Bounds.Height / 10, StringFormat.GenericDefault);
                    }

                    e.DrawFocusRectangle();
                }
            }
            catch (Exception ex) { WallBoardApp.LogException("CustomListbox", "OnDrawItem", ex); }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            try
            {
                // Every row is given the same height, regardless of font or text length.
                e.ItemHeight = 20;
                base.OnMeasureItem(e);
            }
            catch (Exception ex) { WallBoardApp.LogException("CustomCombobox", "OnMeasureItem", ex); }
        }
        #endregion
    }
}
