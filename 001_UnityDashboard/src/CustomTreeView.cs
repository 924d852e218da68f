/*
 * Owner-drawn tree view that paints the selected node's text on a light gray background with a
 * focus rectangle. Other nodes are drawn on the system window color. It runs only when DrawMode is
 * OwnerDrawText or OwnerDrawAll.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    public class CustomTreeView : TreeView
    {
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (e.Node == null) return;

            TreeNodeStates state = e.State;
            // A node without its own font, or without its own color, inherits the tree's font or
            // fore color (Color.Empty means unset).
            Font nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
            Color fore = e.Node.ForeColor;
            if (fore == Color.Empty) fore = e.Node.TreeView.ForeColor;

            // Color the background and draw focus rectangle if node is selected.
            if (e.Node == e.Node.TreeView.SelectedNode)
            {
                // The selected node's text uses the system highlight-text color, which is also
                // used as the focus rectangle's color.
                fore = SystemColors.HighlightText;
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), e.Bounds);
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds, fore, Color.LightGray);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, fore, Color.LightGray, TextFormatFlags.Default);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, fore, TextFormatFlags.Default);
            }

            // The base call raises the DrawNode event after this painting, so handlers can draw
            // over it.
            base.OnDrawNode(e);
        }
    }
}
