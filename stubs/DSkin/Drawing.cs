// Stand-in for the DSkin skin library: the root, Common and Drawing namespaces (enums, image
// effects, border settings and the painting helpers the controls share), on plain WinForms.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DSkin
{
    public enum ResizeGridLocation { BottomRight }

    public static class ImageEffects
    {
        /// <summary>A grey copy of the image (null stays null).</summary>
        public static Image SingleColor(Image img)
        {
            if (img == null) return null;
            var bmp = new Bitmap(img.Width, img.Height);
            float[][] m = { new[] { .3f, .3f, .3f, 0, 0 }, new[] { .59f, .59f, .59f, 0, 0 }, new[] { .11f, .11f, .11f, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 0, 0, 0, 0, 1 } };
            using (var g = Graphics.FromImage(bmp))
            using (var ia = new ImageAttributes())
            {
                ia.SetColorMatrix(new ColorMatrix(m));
                g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
            }
            return bmp;
        }
    }
}

namespace DSkin.Common
{
    public enum RoundStyle { None, All }
}

namespace DSkin.Drawing
{
    /// <summary>Per-side border colours and widths; a side is drawn when its colour is visible.</summary>
    public class Borders
    {
        private readonly Control owner;
        private Color all, left, top, right, bottom;
        private int allW = 1, leftW = 1, topW = 1, rightW = 1, bottomW = 1;
        public Borders(Control owner) { this.owner = owner; }
        private T Set<T>(T v) { owner?.Invalidate(); return v; }
        public Color AllColor { get => all; set => all = left = top = right = bottom = Set(value); }
        public Color LeftColor { get => left; set => left = Set(value); }
        public Color TopColor { get => top; set => top = Set(value); }
        public Color RightColor { get => right; set => right = Set(value); }
        public Color BottomColor { get => bottom; set => bottom = Set(value); }
        public int AllWidth { get => allW; set => allW = leftW = topW = rightW = bottomW = Set(value); }
        public int LeftWidth { get => leftW; set => leftW = Set(value); }
        public int TopWidth { get => topW; set => topW = Set(value); }
        public int RightWidth { get => rightW; set => rightW = Set(value); }
        public int BottomWidth { get => bottomW; set => bottomW = Set(value); }

        internal void Draw(Graphics g, Rectangle r)
        {
            Side(g, left, leftW, r.Left, r.Top, leftW, r.Height);
            Side(g, top, topW, r.Left, r.Top, r.Width, topW);
            Side(g, right, rightW, r.Right - rightW, r.Top, rightW, r.Height);
            Side(g, bottom, bottomW, r.Left, r.Bottom - bottomW, r.Width, bottomW);
        }
        private static void Side(Graphics g, Color c, int w, int x, int y, int cx, int cy)
        {
            if (w > 0 && c.A > 0) using (var b = new SolidBrush(c)) g.FillRectangle(b, x, y, cx, cy);
        }
    }

    /// <summary>Background settings of a DirectUI host: an optional (rounded) border.</summary>
    public class DuiBackgroundRender
    {
        private readonly Control owner;
        private Color borderColor; private int radius; private bool render;
        public DuiBackgroundRender(Control owner) { this.owner = owner; }
        public Color BorderColor { get => borderColor; set { borderColor = value; owner.Invalidate(); } }
        public int Radius { get => radius; set { radius = value; owner.Invalidate(); } }
        public bool RenderBorders { get => render; set { render = value; owner.Invalidate(); } }
        internal void Draw(Graphics g, Rectangle r)
        {
            if (render && borderColor.A > 0) Gfx.Frame(g, borderColor, 1, new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1), radius);
        }
    }

    /// <summary>What DSkinButton and DuiButton share: the colours and images of their states, the
    /// frame, and the painting of them.</summary>
    internal class ButtonLook
    {
        public Color BaseColor = Color.FromArgb(0, 133, 186, 233), HoverColor, PressColor, BorderColor;
        public Image Image, NormalImage, HoverImage, PressedImage;
        public int BorderWidth = 1, Radius;
        public bool ShowBorder = true;

        /// <summary>Background for the state: pressed, hovered, or resting.</summary>
        public Color StateColor(bool hovered, bool pressed)
            => pressed && !PressColor.IsEmpty ? PressColor : hovered && !HoverColor.IsEmpty ? HoverColor : BaseColor;

        /// <summary>Background, the state's image (stretched when adapt), the image at its alignment moved
        /// by offset, the text, the frame.</summary>
        public void Paint(Graphics g, Rectangle r, Color back, bool hovered, bool pressed, bool adapt, ContentAlignment imageAlign, Point offset, Action text)
        {
            Gfx.Fill(g, back, r, Radius);
            var img = (pressed ? PressedImage : null) ?? (hovered ? HoverImage : null) ?? NormalImage;
            if (img != null) g.DrawImage(img, adapt ? r : Gfx.Align(img.Size, r, ContentAlignment.MiddleCenter));
            if (Image != null) { var ir = Gfx.Align(Image.Size, r, imageAlign); ir.Offset(offset); g.DrawImage(Image, ir); }
            text();
            if (ShowBorder) Gfx.Frame(g, BorderColor, BorderWidth, new Rectangle(0, 0, r.Width - 1, r.Height - 1), Radius);
        }
    }

    internal static class Gfx
    {
        public static TextFormatFlags Flags(ContentAlignment a, bool ellipsis, bool wrap)
        {
            var f = TextFormatFlags.NoPrefix | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            if (ellipsis) f |= TextFormatFlags.EndEllipsis;
            int v = (int)a;
            if ((v & 0x444) != 0) f |= TextFormatFlags.Right; else if ((v & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((v & 0x700) != 0) f |= TextFormatFlags.Bottom; else if ((v & 0x070) != 0) f |= TextFormatFlags.VerticalCenter;
            return f;
        }

        public static void Text(Graphics g, string s, Font font, Color c, Rectangle r, ContentAlignment a, bool ellipsis = false, bool wrap = false)
        {
            if (!string.IsNullOrEmpty(s)) TextRenderer.DrawText(g, s, font, r, c, Flags(a, ellipsis, wrap));
        }

        /// <summary>A rectangle of size s placed inside r by the alignment.</summary>
        public static Rectangle Align(Size s, Rectangle r, ContentAlignment a)
        {
            int v = (int)a;
            int x = (v & 0x444) != 0 ? r.Right - s.Width : (v & 0x222) != 0 ? r.X + (r.Width - s.Width) / 2 : r.X;
            int y = (v & 0x700) != 0 ? r.Bottom - s.Height : (v & 0x070) != 0 ? r.Y + (r.Height - s.Height) / 2 : r.Y;
            return new Rectangle(new Point(x, y), s);
        }

        public static void Image(Graphics g, Image img, Rectangle r, PictureBoxSizeMode mode)
        {
            if (img == null) return;
            switch (mode)
            {
                case PictureBoxSizeMode.StretchImage: g.DrawImage(img, r); break;
                case PictureBoxSizeMode.CenterImage: g.DrawImage(img, Align(img.Size, r, ContentAlignment.MiddleCenter)); break;
                case PictureBoxSizeMode.Zoom:
                    float k = Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height);
                    var s = new Size((int)(img.Width * k), (int)(img.Height * k));
                    g.DrawImage(img, Align(s, r, ContentAlignment.MiddleCenter)); break;
                default: g.DrawImage(img, new Rectangle(r.Location, img.Size)); break;
            }
        }

        public static GraphicsPath Round(Rectangle r, int radius)
        {
            var p = new GraphicsPath();
            int d = Math.Min(radius, Math.Min(r.Width, r.Height));
            if (d <= 1) { p.AddRectangle(r); return p; }
            p.AddArc(r.X, r.Y, d, d, 180, 90);
            p.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            p.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            p.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            p.CloseFigure();
            return p;
        }

        public static void Fill(Graphics g, Color c, Rectangle r, int radius)
        {
            if (c.A == 0 || r.Width <= 0 || r.Height <= 0) return;
            using (var b = new SolidBrush(c))
            {
                if (radius <= 1) { g.FillRectangle(b, r); return; }
                var old = g.SmoothingMode; g.SmoothingMode = SmoothingMode.AntiAlias;
                using (var p = Round(r, radius)) g.FillPath(b, p);
                g.SmoothingMode = old;
            }
        }

        public static void Frame(Graphics g, Color c, int width, Rectangle r, int radius)
        {
            if (c.A == 0 || width <= 0) return;
            using (var pen = new Pen(c, width))
            using (var p = Round(r, radius)) g.DrawPath(pen, p);
        }
    }
}
