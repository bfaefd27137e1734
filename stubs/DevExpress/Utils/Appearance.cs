// Stand-in for DevExpress.Utils (DevExpress WinForms is not served here): appearance settings and the drawing helpers the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Shows the tool tips of the controls it is given.</summary>
    public class ToolTipController : Component
    {
        /// <summary>
        /// This stub keeps no controls and shows no tool tips, unlike the DevExpress controller,
        /// which displays hints for the controls linked to it.
        /// </summary>
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container.Add(this); }
    }

    /// <summary>Colours and font of a control part; a control that owns it applies it on Changed.</summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private Font font;
        private int fontSizeDelta;
        private FontStyle fontStyleDelta;

        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return font ?? System.Windows.Forms.Control.DefaultFont; } set { font = value; Options.UseFont = true; OnChanged(); } }
        public int FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; OnChanged(); } }

        /// <summary>The font with the size and style deltas applied.</summary>
        public Font GetFont()
        {
            Font f = Font;
            if (fontSizeDelta == 0 && fontStyleDelta == FontStyle.Regular) return f;
            return new Font(f.FontFamily, f.Size + fontSizeDelta, f.Style | fontStyleDelta);
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            return new SolidBrush(backColor.IsEmpty ? SystemColors.Control : backColor);
        }

        public SizeF CalcTextSize(GraphicsCache cache, string text, int width)
        {
            return cache.Graphics.MeasureString(text ?? "", GetFont(), Math.Max(width, 1));
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    /// <summary>A Graphics to measure with: the one given, or one on a small bitmap.</summary>
    public class GraphicsInfo
    {
        private Bitmap bitmap;
        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }

        public void AddGraphics(Graphics graphics)
        {
            if (graphics == null)
            {
                bitmap = new Bitmap(1, 1);
                graphics = Graphics.FromImage(bitmap);
            }
            Graphics = graphics;
            Cache = new GraphicsCache(graphics);
        }

        public void ReleaseGraphics()
        {
            if (bitmap != null)
            {
                Graphics.Dispose();
                bitmap.Dispose();
                bitmap = null;
            }
            Graphics = null;
            Cache = null;
        }
    }

    public class ObjectInfoArgs
    {
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
    }

    /// <summary>The parts drawn beside a header caption (sort and filter glyphs).</summary>
    public class HeaderInnerElements
    {
        public Size GlyphSize { get; set; }

        public Size CalcMinSize(Graphics graphics, ref bool canDrawMore)
        {
            return GlyphSize;
        }
    }

    public class HeaderObjectInfoArgs : ObjectInfoArgs
    {
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public Rectangle CaptionRect { get; set; }
        public HeaderInnerElements InnerElements { get; } = new HeaderInnerElements();
    }
}
