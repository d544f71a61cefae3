// Stand-in for the DSkin skin library: the skinned form, on a plain borderless WinForms Form. It
// draws its icon, caption, border and title-bar buttons (close, minimise, extra system buttons)
// itself and moves when dragged by its surface.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Drawing;

namespace DSkin.Forms
{
    public enum MoveModes { None, Whole, Desktop }

    /// <summary>A title-bar button; it shows its image, or its state colours.</summary>
    public class SystemButton
    {
        public string Name { get; set; }
        public Size Size { get; set; } = new Size(30, 24);
        public bool Visible { get; set; } = true;
        public string ToolTip { get; set; }
        public int BorderWidth { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public Color NormalBackColor { get; set; } = Color.Transparent;
        public Color HoverBackColor { get; set; } = Color.FromArgb(60, 255, 255, 255);
        public Color PressBackColor { get; set; } = Color.FromArgb(90, 0, 0, 0);
        public Image Image { get; set; }
        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressImage { get; set; }
    }

    /// <summary>The close or minimise box: without images it draws its glyph in NormalColor.</summary>
    public class ControlBoxButton : SystemButton
    {
        internal bool IsClose;
        public Color NormalColor { get; set; } = Color.White;
        public Size ImageSize { get; set; }
    }

    public class SystemButtonMouseClickEventArgs : EventArgs
    {
        public SystemButtonMouseClickEventArgs(SystemButton button) { Button = button; }
        public SystemButton Button { get; }
    }

    public class DSkinForm : Form
    {
        private SystemButton hover, down;
        private Point dragFrom; private Point? dragStart;

        public DSkinForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public ControlBoxButton CloseBox { get; } = new ControlBoxButton { Name = "CloseBox", IsClose = true };
        public ControlBoxButton MinBox { get; } = new ControlBoxButton { Name = "MinBox" };
        public List<SystemButton> SystemButtons { get; } = new List<SystemButton>();
        public event EventHandler<SystemButtonMouseClickEventArgs> SystemButtonMouseClick;

        public MoveModes MoveMode { get; set; } = MoveModes.Whole;
        public bool CanResize { get; set; }
        public bool EnableAnimation { get; set; }
        public Color HaloColor { get; set; }
        public int HaloSize { get; set; }
        private Color borderColor;
        public Color BorderColor { get => borderColor; set { borderColor = value; Invalidate(); } }

        /// <summary>Title-bar buttons from the right: close, minimise, then the visible system buttons.</summary>
        private IEnumerable<KeyValuePair<SystemButton, Rectangle>> Buttons()
        {
            int x = ClientSize.Width;
            var list = new List<SystemButton>();
            if (ControlBox) { list.Add(CloseBox); if (MinimizeBox) list.Add(MinBox); }
            list.AddRange(SystemButtons.FindAll(b => b.Visible));
            foreach (var b in list)
            {
                x -= b.Size.Width;
                yield return new KeyValuePair<SystemButton, Rectangle>(b, new Rectangle(new Point(x, 0), b.Size));
            }
        }

        private SystemButton HitTest(Point p)
        {
            foreach (var kv in Buttons()) if (kv.Value.Contains(p)) return kv.Key;
            return null;
        }

        /// <summary>Keeps the form within MinimumSize, as Windows does (Mono lets Width and Height go below it).</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int tx = 8;
            if (ShowIcon && Icon != null) { g.DrawIcon(Icon, new Rectangle(6, 6, 16, 16)); tx = 26; }
            Gfx.Text(g, Text, Font, ForeColor, new Rectangle(tx, 0, ClientSize.Width / 2, 28), ContentAlignment.MiddleLeft, true);
            foreach (var kv in Buttons())
            {
                var b = kv.Key; var r = kv.Value;
                bool pressed = b == down, hovered = b == hover;
                Gfx.Fill(g, pressed ? b.PressBackColor : hovered ? b.HoverBackColor : b.NormalBackColor, r, 0);
                var img = (pressed ? b.PressImage : null) ?? (hovered ? b.HoverImage : null) ?? b.NormalImage ?? b.Image;
                var box = b as ControlBoxButton;
                if (img != null)
                    g.DrawImage(img, Gfx.Align(box != null && !box.ImageSize.IsEmpty ? box.ImageSize : img.Size, r, ContentAlignment.MiddleCenter));
                else if (box != null)
                    using (var pen = new Pen(box.NormalColor, 1.5f))
                    {
                        int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                        if (box.IsClose) { g.DrawLine(pen, cx - 5, cy - 5, cx + 5, cy + 5); g.DrawLine(pen, cx + 5, cy - 5, cx - 5, cy + 5); }
                        else g.DrawLine(pen, cx - 5, cy, cx + 5, cy);
                    }
            }
            if (borderColor.A > 0) using (var pen = new Pen(borderColor)) g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            down = HitTest(e.Location);
            if (down == null && MoveMode != MoveModes.None) { dragStart = Cursor.Position; dragFrom = Location; }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart is Point s) { var c = Cursor.Position; Location = new Point(dragFrom.X + c.X - s.X, dragFrom.Y + c.Y - s.Y); return; }
            var h = HitTest(e.Location);
            if (h != hover) { hover = h; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = null; Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragStart = null;
            var b = down; down = null; Invalidate();
            if (b == null || b != HitTest(e.Location)) return;
            if (b == CloseBox) Close();
            else if (b == MinBox) WindowState = FormWindowState.Minimized;
            else SystemButtonMouseClick?.Invoke(this, new SystemButtonMouseClickEventArgs(b));
        }
    }
}
