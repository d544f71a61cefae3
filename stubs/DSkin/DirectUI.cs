// Stand-in for the DSkin skin library: the DirectUI elements (Dui*), on plain WinForms. Each
// element is a light Control; mouse clicks bubble up to the parent element (MouseEventBubble),
// and an element counts as hovered while the pointer is over it or any of its children.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DSkin.Drawing;

namespace DSkin.DirectUI
{
    public enum ButtonStyles { Style1, Style2, Style3 }

    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
    }

    public class DuiControlEventArgs : EventArgs { }

    /// <summary>A native function bound into a browser page; es is the call state.</summary>
    public delegate long jsNativeFunction(IntPtr es);

    /// <summary>One argument of a bound call: es is a GCHandle to the call's object[] arguments.</summary>
    public class JsValue
    {
        private readonly object value;
        public JsValue(IntPtr es, int index)
        {
            var args = es == IntPtr.Zero ? null : GCHandle.FromIntPtr(es).Target as object[];
            value = args != null && index < args.Length ? args[index] : null;
        }
        public override string ToString() => value?.ToString() ?? "";
        public static long JsTrue() => 1;
    }

    /// <summary>Items host of a list box or tab bar, told when one of its items is clicked.</summary>
    internal interface IItemHost { void ItemClicked(DuiBaseControl item); }

    /// <summary>The items of a host control: each item is also one of the host's child controls.</summary>
    public class DuiBaseControlCollection : Collection<DuiBaseControl>
    {
        private readonly Control owner;
        private readonly Action changed;
        internal DuiBaseControlCollection(Control owner, Action changed) { this.owner = owner; this.changed = changed; }

        public void AddRange(DuiBaseControl[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, DuiBaseControl item)
        {
            base.InsertItem(index, item);
            owner.Controls.Add(item);
            owner.Controls.SetChildIndex(item, index);
            if (owner.IsHandleCreated) item.EnsureLoaded();
            changed?.Invoke();
        }

        protected override void SetItem(int index, DuiBaseControl item) { RemoveItem(index); InsertItem(index, item); }

        protected override void RemoveItem(int index)
        {
            owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
            changed?.Invoke();
        }

        protected override void ClearItems()
        {
            owner.SuspendLayout();
            foreach (var i in this) owner.Controls.Remove(i);
            base.ClearItems();
            owner.ResumeLayout();
            changed?.Invoke();
        }
    }

    public class DuiBaseControl : Control
    {
        private static readonly System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
        private bool loaded, hovered, selected, showBorder = true;
        private string toolTip;
        internal bool pressed;
        // DirectUI elements are windowless in DSkin: making one on a worker thread must not leave that
        // thread with the WinForms synchronization context the Control base installs (Mono's HTTP
        // continuations would be posted to it and never run).
        private readonly System.Threading.SynchronizationContext threadContext = System.Threading.SynchronizationContext.Current;

        public DuiBaseControl()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(threadContext);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Margin = Padding.Empty;
            Borders = new Borders(this);
        }

        public Borders Borders { get; }
        public bool MouseEventBubble { get; set; } = true;
        public bool ShowBorder { get => showBorder; set { showBorder = value; Invalidate(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; tips.SetToolTip(this, value); } }
        public virtual bool IsSelected { get => selected; set { selected = value; Invalidate(); } }
        internal bool IsHovered => hovered;

        public new event EventHandler<MouseEventArgs> MouseEnter;
        public new event EventHandler<DuiMouseEventArgs> MouseClick;
        public new event EventHandler<DuiMouseEventArgs> MouseDown;
        public new event EventHandler<DuiMouseEventArgs> MouseUp;
        public event EventHandler Load;

        protected virtual void OnLoad(EventArgs e) => Load?.Invoke(this, e);

        /// <summary>Raises Load once, the first time the element is created or bound.</summary>
        internal void EnsureLoaded()
        {
            if (loaded) return;
            loaded = true;
            OnLoad(EventArgs.Empty);
        }
        internal void Reload() => OnLoad(EventArgs.Empty);

        protected override void OnCreateControl() { base.OnCreateControl(); EnsureLoaded(); }

        /// <summary>An element added later lies over the earlier ones and gets the mouse first.</summary>
        protected override ControlCollection CreateControlsInstance() => new LaterOnTop(this);
        private class LaterOnTop : ControlCollection
        {
            public LaterOnTop(Control owner) : base(owner) { }
            public override void Add(Control value) { base.Add(value); SetChildIndex(value, 0); }
        }

        /// <summary>Runs the delegate on the UI thread, or at once when no window exists yet.</summary>
        public new IAsyncResult BeginInvoke(Delegate method)
        {
            for (Control c = this; c != null; c = c.Parent)
                if (c.IsHandleCreated) return c.BeginInvoke(method);
            method.DynamicInvoke();
            return null;
        }

        private void SetHover(bool on, Point screen)
        {
            if (hovered == on) return;
            hovered = on;
            if (!on) pressed = false;
            Invalidate();
            if (on) { var p = PointToClient(screen); MouseEnter?.Invoke(this, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0)); }
            else OnDuiLeave();
        }
        private void OnDuiLeave() => base.OnMouseLeave(EventArgs.Empty);

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            for (var d = this; d != null; d = d.Parent as DuiBaseControl) d.SetHover(true, Cursor.Position);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            var pos = Cursor.Position;
            for (var d = this; d != null; d = d.Parent as DuiBaseControl)
                if (!d.IsHandleCreated || !d.RectangleToScreen(d.ClientRectangle).Contains(pos)) d.SetHover(false, pos);
        }

        private void Bubble(MouseEventArgs e, Action<DuiBaseControl, DuiMouseEventArgs> raise)
        {
            for (var d = this; d != null; d = d.MouseEventBubble ? d.Parent as DuiBaseControl : null)
            {
                var p = d.PointToClient(PointToScreen(e.Location));
                raise(d, new DuiMouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Bubble(e, (d, a) => { d.pressed = true; d.Invalidate(); d.MouseDown?.Invoke(d, a); });
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Bubble(e, (d, a) => { d.pressed = false; d.Invalidate(); d.MouseUp?.Invoke(d, a); });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DuiBaseControl top = this;
            Bubble(e, (d, a) => { top = d; d.MouseClick?.Invoke(d, a); });
            if (top.MouseEventBubble) (top.Parent as IItemHost)?.ItemClicked(top);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showBorder) Borders.Draw(e.Graphics, ClientRectangle);
        }
    }

    public class DuiLabel : DuiBaseControl
    {
        private ContentAlignment align = ContentAlignment.TopLeft;
        private bool ellipsis;
        public ContentAlignment TextAlign { get => align; set { align = value; Invalidate(); } }
        public bool AutoEllipsis { get => ellipsis; set { ellipsis = value; Invalidate(); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Gfx.Text(e.Graphics, Text, Font, ForeColor, ClientRectangle, align, ellipsis, !ellipsis);
        }
    }

    public class DuiButton : DuiLabel
    {
        private readonly ButtonLook look = new ButtonLook();

        public DuiButton() { TextAlign = ContentAlignment.MiddleCenter; }

        public Color BaseColor { get => look.BaseColor; set { look.BaseColor = value; Invalidate(); } }
        public Color HoverColor { get => look.HoverColor; set { look.HoverColor = value; Invalidate(); } }
        public Color PressColor { get => look.PressColor; set { look.PressColor = value; Invalidate(); } }
        public Color ButtonBorderColor { get => look.BorderColor; set { look.BorderColor = value; Invalidate(); } }
        public int ButtonBorderWidth { get => look.BorderWidth; set => look.BorderWidth = value; }
        public int Radius { get => look.Radius; set => look.Radius = value; }
        public bool IsDrawText { get; set; } = true;
        public bool IsPureColor { get; set; }
        public bool ShowButtonBorder { get => look.ShowBorder; set => look.ShowBorder = value; }
        public Image Image { get => look.Image; set { look.Image = value; Invalidate(); } }
        public Image NormalImage { get => look.NormalImage; set { look.NormalImage = value; Invalidate(); } }
        public Image HoverImage { get => look.HoverImage; set { look.HoverImage = value; Invalidate(); } }
        public Image PressedImage { get => look.PressedImage; set { look.PressedImage = value; Invalidate(); } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;

        /// <summary>Background for the current state: pressed, hovered, or resting.</summary>
        protected virtual Color StateColor() => look.StateColor(IsHovered, pressed);

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var r = ClientRectangle;
            look.Paint(g, r, StateColor(), IsHovered, pressed, true, ImageAlign, Point.Empty,
                () => { if (IsDrawText) Gfx.Text(g, Text, Font, ForeColor, r, TextAlign, AutoEllipsis); });
            if (ShowBorder) Borders.Draw(g, r);
        }
    }

    public class DuiPictureBox : DuiBaseControl
    {
        private Image image;
        private PictureBoxSizeMode mode;
        public Image Image { get => image; set { image = value; Invalidate(); } }
        public Image[] Images { get; set; }
        public PictureBoxSizeMode SizeMode { get => mode; set { mode = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Gfx.Image(e.Graphics, image, ClientRectangle, mode);
        }
    }
}
