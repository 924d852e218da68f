// Stand-in for the DevExpress WinForms controls (NOT the real library): the appearance, skin and
// drawing helpers the dashboard uses, written from the dashboard's own calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace DevExpress.Data
{
    /// <summary>
    /// This enum has no Ascending value, unlike the DevExpress ColumnSortOrder, which has None,
    /// Ascending and Descending.
    /// </summary>
    public enum ColumnSortOrder { None, Descending }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center }

    public enum WordWrap { Default, NoWrap }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours, font and text layout of one painted element.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(ForeColor.IsEmpty ? Color.Black : ForeColor);
        }

        public StringFormat GetStringFormat()
        {
            StringFormat format = new StringFormat();
            format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            if (TextOptions.WordWrap == WordWrap.NoWrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            return format;
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (StringFormat format = GetStringFormat())
            {
                cache.Graphics.DrawString(text ?? string.Empty, Font ?? Control.DefaultFont, GetForeBrush(cache), bounds, format);
            }
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal }

    /// <summary>A Graphics plus the brushes made for it; disposed by whoever created it.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!brushes.TryGetValue(color, out brush))
            {
                brush = new SolidBrush(color);
                brushes[color] = brush;
            }
            return brush;
        }

        public void Dispose()
        {
            foreach (SolidBrush brush in brushes.Values)
            {
                brush.Dispose();
            }
            brushes.Clear();
        }
    }

    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
        public Rectangle Bounds { get; set; }
        internal GraphicsCache Cache { get; set; }
    }

    public class ObjectPainter
    {
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info)
        {
            info.Cache = cache;
            painter.Draw(cache, info);
        }

        protected virtual void Draw(GraphicsCache cache, ObjectInfoArgs info)
        {
        }
    }

    public class DrawElementInfo
    {
        public ObjectInfoArgs ElementInfo { get; set; }
        public ObjectPainter ElementPainter { get; set; }
        public bool Visible { get; set; }
    }
}

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins
{
    public enum SkinProductId { Form }

    public static class CommonSkins
    {
        public static string SkinSplitter { get { return "Splitter"; } }
        public static string SkinSplitterHorz { get { return "SplitterHorz"; } }
    }

    public static class GridSkins
    {
        private static readonly Skin gridSkin = new Skin();

        public static string SkinHeader { get { return "Header"; } }

        /// <summary>
        /// The look-and-feel argument is ignored, and one shared skin is returned every time, while
        /// DevExpress returns the grid skin of the given look-and-feel.
        /// </summary>
        public static Skin GetSkin(UserLookAndFeel lookAndFeel)
        {
            return gridSkin;
        }
    }

    public static class SkinManager
    {
        private static readonly Skin formSkin = new Skin();

        /// <summary>
        /// The product and look-and-feel are ignored, so every name is looked up in one shared
        /// skin, while DevExpress takes the element from the active skin of that product.
        /// </summary>
        public static SkinElement GetSkinElement(SkinProductId product, UserLookAndFeel lookAndFeel, string name)
        {
            return formSkin[name];
        }
    }

    /// <summary>Named skin elements, made on first use.</summary>
    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinElement this[string name]
        {
            get
            {
                SkinElement element;
                if (!elements.TryGetValue(name, out element))
                {
                    element = new SkinElement();
                    elements[name] = element;
                }
                return element;
            }
        }
    }

    public class SkinElement
    {
        public SkinImage Glyph { get; } = new SkinImage();
    }

    public class SkinImage
    {
        // The stand-in paints no skin glyphs, so a replaced glyph image has nothing to change.
        public void SetImage(Image image, Color transparentColor)
        {
        }
    }

    public class SkinElementInfo : ObjectInfoArgs
    {
        /// <summary>
        /// The element argument is not kept in this stub, unlike DevExpress, which stores it in the
        /// info's Element property.
        /// </summary>
        public SkinElementInfo(SkinElement element, Rectangle bounds)
        {
            Bounds = bounds;
        }

        public int ImageIndex { get; set; }
    }

    /// <summary>Paints a skin element as a plain header-coloured box.</summary>
    public class SkinElementPainter : ObjectPainter
    {
        public static SkinElementPainter Default { get; } = new SkinElementPainter();

        protected override void Draw(GraphicsCache cache, ObjectInfoArgs info)
        {
            cache.Graphics.FillRectangle(cache.GetSolidBrush(SystemColors.Control), info.Bounds);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                cache.Graphics.DrawLine(pen, info.Bounds.Left, info.Bounds.Bottom - 3, info.Bounds.Right, info.Bounds.Bottom - 3);
            }
        }
    }
}
