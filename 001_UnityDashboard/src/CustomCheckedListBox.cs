/*
 * Draws a checked list box item by item. The base class first paints each item with colours picked
 * from its check state and whether it is selected, then a themed check box glyph is drawn over the
 * item's left edge with CheckBoxRenderer. A single click toggles an item, and an error while
 * drawing an item is logged rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace UnityDashboard
{
    public class CustomCheckedListBox : CheckedListBox
    {
        public Boolean DrawFocusedIndicator { get; set; }

        public CustomCheckedListBox()
        {
            // Toggles the check on the first click, without needing a separate click to select the
            // item first.
            this.CheckOnClick = true;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                Color foreColor = this.ForeColor;
                Color backColor = this.BackColor;
                // The state passed to the base drawing is built here rather than taken from
                // e.State, so selection shows only through the colours chosen in the switch below.
                DrawItemState state = DrawItemState.Disabled;
                if ((state & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    state &= ~DrawItemState.Focus;
                }

                if ((state & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    state &= ~DrawItemState.Selected;
                }

                CheckBoxState cbstate;
                // Checked and unchecked items draw as white on blue when selected and in the
                // list's own colours otherwise. Indeterminate items always use gray text, on blue
                // when selected, and get an unchecked disabled glyph. Any other value skips the
                // base drawing and only gets the glyph.
                switch (this.GetItemCheckState(e.Index))
                {
                    case CheckState.Checked:
                        cbstate = CheckBoxState.CheckedNormal;
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, state, Color.White, Color.Blue));
                        }
                        else
                        {
                            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, state, foreColor, backColor));
                        }
                        break;

                    case CheckState.Indeterminate:
                        cbstate = CheckBoxState.UncheckedDisabled;
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, state, Color.Gray, Color.Blue));
                        }
                        else
                        {
                            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, state, Color.Gray, backColor));
                        }
                        break;

                    case CheckState.Unchecked:
                        cbstate = CheckBoxState.UncheckedNormal;
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, state, Color.White, Color.Blue));
                        }
                        else
                        {
                            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, state, foreColor, backColor));
                        }
                        break;

                    default:
                        cbstate = CheckBoxState.UncheckedNormal;
                        break;
                }

                Graphics g = e.Graphics;
                Size glyphSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, cbstate);
                Rectangle bounds = e.Bounds;
                // Centres the glyph vertically using integer division. For example, a 16 pixel row
                // with a 13 pixel glyph gives (3 / 2) - 1 = 0, so the glyph lands at X + 0, Y + 1.
                Int32 vOffset = ((bounds.Height - glyphSize.Height) / 2) - 1;

                // The empty text goes in a rectangle to the right of a square as wide as the row
                // is tall, so only the glyph is painted over what the base class drew.
                CheckBoxRenderer.DrawCheckBox(e.Graphics,
                   new Point(bounds.X + vOffset, bounds.Y + vOffset + 1),
                   new Rectangle(new Point(bounds.X + bounds.Height, bounds.Y), new Size(bounds.Width - bounds.Height, bounds.Height)),
                   "", Font, TextFormatFlags.Default, false, cbstate);
            }
            catch (Exception ex)
            {
                // The class and method names go along with the exception so the log shows where
                // drawing failed, and the list keeps painting its other items.
                WallBoardApp.LogException("CustomCheckedListBox", "OnDrawItem", ex);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomCheckedListBox
            // 
            this.CheckOnClick = true;
            this.ResumeLayout(false);

        }
    }
}
