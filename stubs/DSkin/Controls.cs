// Stand-in for the DSkin skin library: the skinned controls (labels, buttons, panels, text and
// check boxes, tabs, tool tips, menus, progress ring, browser), on plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;
using DSkin.Drawing;

namespace DSkin.Controls
{
    public enum ePageImagePosition { Left }

    /// <summary>Base of the skinned controls: transparent-capable, painted by the stand-in, hosting DirectUI elements.</summary>
    public class DSkinBaseControl : Control
    {
        internal bool hovered, pressed;

        public DSkinBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Borders = new Borders(this);
        }

        public Borders Borders { get; }
        public ControlCollection DUIControls => Controls;

        internal virtual void PaintContent(Graphics g) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintContent(e.Graphics);
            Borders.Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hovered = pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
    }

    /// <summary>A label; with AutoSize (the default) it fits its text.</summary>
    public class DSkinLabel : DSkinBaseControl
    {
        private ContentAlignment align = ContentAlignment.TopLeft;
        private bool ellipsis;

        public DSkinLabel() { base.AutoSize = true; }

        [DefaultValue(true)]
        public override bool AutoSize { get => base.AutoSize; set { base.AutoSize = value; Fit(); } }
        public ContentAlignment TextAlign { get => align; set { align = value; Invalidate(); } }
        public bool AutoEllipsis { get => ellipsis; set { ellipsis = value; Invalidate(); } }
        public Color EffectColor { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var s = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font, Size.Empty, TextFormatFlags.NoPrefix);
            return s + Padding.Size;
        }

        private void Fit() { if (AutoSize) Size = GetPreferredSize(Size.Empty); }
        protected override void OnTextChanged(EventArgs e) { Fit(); Invalidate(); base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { Fit(); base.OnFontChanged(e); }

        internal override void PaintContent(Graphics g)
        {
            Gfx.Text(g, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, ClientRectangle, align, ellipsis, !AutoSize && !ellipsis);
        }
    }

    /// <summary>A button: state colours and images, text, and the IButtonControl behaviour of a form's accept/cancel button.</summary>
    public class DSkinButton : DSkinLabel, IButtonControl
    {
        private readonly ButtonLook look = new ButtonLook();

        public DSkinButton() { AutoSize = false; TextAlign = ContentAlignment.MiddleCenter; }

        public bool AdaptImage { get; set; } = true;
        public bool IsPureColor { get; set; }
        public bool ShowButtonBorder { get => look.ShowBorder; set => look.ShowBorder = value; }
        public Color BaseColor { get => look.BaseColor; set { look.BaseColor = value; Invalidate(); } }
        public Color HoverColor { get => look.HoverColor; set { look.HoverColor = value; Invalidate(); } }
        public Color PressColor { get => look.PressColor; set { look.PressColor = value; Invalidate(); } }
        public Color ButtonBorderColor { get => look.BorderColor; set { look.BorderColor = value; Invalidate(); } }
        public int ButtonBorderWidth { get => look.BorderWidth; set => look.BorderWidth = value; }
        public int Radius { get => look.Radius; set => look.Radius = value; }
        public int TextPadding { get; set; }
        public ButtonStyles ButtonStyle { get; set; }
        public Image Image { get => look.Image; set { look.Image = value; Invalidate(); } }
        public Image NormalImage { get => look.NormalImage; set { look.NormalImage = value; Invalidate(); } }
        public Image HoverImage { get => look.HoverImage; set { look.HoverImage = value; Invalidate(); } }
        public Image PressedImage { get => look.PressedImage; set { look.PressedImage = value; Invalidate(); } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
        public Point ImageOffset { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public DialogResult DialogResult { get; set; }

        internal virtual string ButtonText() => Text;
        public void NotifyDefault(bool value) { }
        public void PerformClick() { if (CanSelect || Enabled && Visible) OnClick(EventArgs.Empty); }

        protected override void OnClick(EventArgs e)
        {
            var f = FindForm();
            if (f != null && DialogResult != DialogResult.None) f.DialogResult = DialogResult;
            base.OnClick(e);
        }

        internal override void PaintContent(Graphics g)
        {
            var r = ClientRectangle;
            look.Paint(g, r, look.StateColor(hovered, pressed), hovered, pressed, AdaptImage, ImageAlign, ImageOffset,
                () => Gfx.Text(g, ButtonText(), Font, Enabled ? ForeColor : SystemColors.GrayText, Rectangle.Inflate(r, -TextPadding, 0), TextAlign, AutoEllipsis));
        }
    }

    public class DSkinPanel : Panel
    {
        public DSkinPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            Borders = new Borders(this);
            DuiBackgroundRender = new DuiBackgroundRender(this);
        }
        public Borders Borders { get; }
        public DuiBackgroundRender DuiBackgroundRender { get; }
        public ControlCollection DUIControls => Controls;
        /// <summary>Resize-grip image; kept.</summary>
        public Image RightBottom { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DuiBackgroundRender.Draw(e.Graphics, ClientRectangle);
            Borders.Draw(e.Graphics, ClientRectangle);
        }
    }

    public class DSkinGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public Image RightBottom { get; set; }
    }

    /// <summary>A picture box; with more than one of Images it plays them as frames every Interval ms.</summary>
    public class DSkinPictureBox : DSkinBaseControl
    {
        private Image image; private Image[] images;
        private PictureBoxSizeMode mode;
        private int interval = 100, frame;
        private Timer timer;

        public Image Image { get => image; set { image = value; Invalidate(); } }
        public Image[] Images { get => images; set { images = value; frame = 0; Animate(); } }
        public int Interval { get => interval; set { interval = value; Animate(); } }
        public PictureBoxSizeMode SizeMode { get => mode; set { mode = value; Invalidate(); } }

        private void Animate()
        {
            if (images != null && images.Length > 1 && interval > 0)
            {
                if (timer == null) { timer = new Timer(); timer.Tick += (s, e) => { frame = (frame + 1) % images.Length; Invalidate(); }; }
                timer.Interval = interval; timer.Start();
            }
            else timer?.Stop();
            Invalidate();
        }

        internal override void PaintContent(Graphics g)
        {
            Gfx.Image(g, images != null && images.Length > 1 ? images[frame % images.Length] : image, ClientRectangle, mode);
        }

        protected override void Dispose(bool disposing) { if (disposing) timer?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A text box inside a skinned border, with a watermark text shown while it is empty.</summary>
    public class DSkinTextBox : DSkinBaseControl
    {
        private readonly TextBox box = new TextBox { BorderStyle = BorderStyle.None };
        private readonly Label water = new Label { AutoSize = false, BackColor = Color.Transparent, UseMnemonic = false };
        private Point waterOffset;

        public DSkinTextBox()
        {
            Controls.Add(water); Controls.Add(box);
            water.BringToFront();
            box.TextChanged += (s, e) => { ShowWater(); OnTextChanged(e); };
            box.GotFocus += (s, e) => { ShowWater(); Invalidate(); };
            box.LostFocus += (s, e) => { ShowWater(); Invalidate(); };
            box.MouseEnter += (s, e) => OnMouseEnter(e);
            box.MouseLeave += (s, e) => OnMouseLeave(e);
            water.Click += (s, e) => box.Focus();
            water.MouseEnter += (s, e) => OnMouseEnter(e);
            water.MouseLeave += (s, e) => OnMouseLeave(e);
            BackColor = Color.White;
            Size = new Size(100, 24);
        }

        public override string Text { get => box.Text; set => box.Text = value; }
        public BorderStyle BorderStyle { get => box.BorderStyle; set => box.BorderStyle = value; }
        public int MaxLength { get => box.MaxLength; set => box.MaxLength = value; }
        public bool Multiline { get => box.Multiline; set { box.Multiline = value; Place(); } }
        public char PasswordChar { get => box.PasswordChar; set => box.PasswordChar = value; }
        public string WaterText { get => water.Text; set { water.Text = value; ShowWater(); } }
        public Color WaterColor { get => water.ForeColor; set => water.ForeColor = value; }
        public Font WaterFont { get => water.Font; set => water.Font = value; }
        public Point WaterTextOffset { get => waterOffset; set { waterOffset = value; Place(); } }
        public Color BorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public Color FocusedBorderColor { get; set; }
        public bool FocusBorderBold { get; set; }
        public bool BitmapCache { get; set; }
        public Color TransparencyKey { get; set; }

        public new bool Focus() => box.Focus();
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }

        private void ShowWater() => water.Visible = box.Text.Length == 0 && !box.Focused && !string.IsNullOrEmpty(water.Text);

        private void Place()
        {
            var b = Borders;
            var inner = new Rectangle(b.LeftWidth + 2, b.TopWidth + 1, Width - b.LeftWidth - b.RightWidth - 4, Height - b.TopWidth - b.BottomWidth - 2);
            if (box.Multiline) box.Bounds = inner;
            else box.SetBounds(inner.X, inner.Y + Math.Max(0, (inner.Height - box.Height) / 2), inner.Width, 0, BoundsSpecified.X | BoundsSpecified.Y | BoundsSpecified.Width);
            water.SetBounds(box.Left + waterOffset.X, box.Top + waterOffset.Y, box.Width - waterOffset.X, box.Height);
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Place(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Place(); }
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (BackColor.A == 255) box.BackColor = BackColor;
        }

        internal override void PaintContent(Graphics g)
        {
            var c = box.Focused && !FocusedBorderColor.IsEmpty ? FocusedBorderColor : hovered && !HoverBorderColor.IsEmpty ? HoverBorderColor : BorderColor;
            if (c.A > 0)
                using (var pen = new Pen(c, box.Focused && FocusBorderBold ? 2 : 1)) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>Shared part of the check box and radio button: Click is raised before CheckStateChanged.</summary>
    public abstract class DSkinCheckBase : DSkinBaseControl
    {
        private CheckState state;

        public ContentAlignment CheckAlign { get; set; } = ContentAlignment.MiddleLeft;
        public bool Checked { get => state != CheckState.Unchecked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState
        {
            get => state;
            set
            {
                if (state == value) return;
                state = value;
                if (value == CheckState.Checked) OnChecked();
                Invalidate();
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler CheckStateChanged;

        public Color CheckFlagColor { get; set; } = Color.FromArgb(0, 122, 204);
        public Color CheckFlagColorDisabled { get; set; } = Color.Gray;
        public Color CheckRectBackColorNormal { get; set; } = Color.White;
        public Color CheckRectBackColorHighLight { get; set; } = Color.White;
        public Color CheckRectBackColorPressed { get; set; } = Color.LightGray;
        public Color CheckRectBackColorDisabled { get; set; } = Color.LightGray;
        public Color CheckRectColor { get; set; } = Color.Gray;
        public Color CheckRectColorDisabled { get; set; } = Color.LightGray;
        public int CheckRectWidth { get; set; } = 14;
        public int InnerPaddingWidth { get; set; } = 2;
        public int InnerRectInflate { get; set; } = 3;
        public int SpaceBetweenCheckMarkAndText { get; set; } = 3;
        public Color TextColorDisabled { get; set; } = Color.Gray;
        public TextRenderingHint TextRenderingHint { get; set; }

        internal virtual void OnChecked() { }
        internal abstract void Toggle();
        internal virtual Image StateImage() => null;
        internal abstract void DrawMark(Graphics g, Rectangle box, Color back, Color rect, Color flag);

        protected override void OnClick(EventArgs e) { base.OnClick(e); Toggle(); }

        internal override void PaintContent(Graphics g)
        {
            var img = StateImage();
            var size = img?.Size ?? new Size(CheckRectWidth, CheckRectWidth);
            var box = Gfx.Align(size, new Rectangle(InnerPaddingWidth, 0, Width - 2 * InnerPaddingWidth, Height), CheckAlign);
            if (img != null) g.DrawImage(img, box);
            else DrawMark(g, box,
                !Enabled ? CheckRectBackColorDisabled : pressed ? CheckRectBackColorPressed : hovered ? CheckRectBackColorHighLight : CheckRectBackColorNormal,
                Enabled ? CheckRectColor : CheckRectColorDisabled, Enabled ? CheckFlagColor : CheckFlagColorDisabled);
            int space = SpaceBetweenCheckMarkAndText;
            var tr = box.X < Width / 2 ? new Rectangle(box.Right + space, 0, Width - box.Right - space, Height) : new Rectangle(0, 0, box.X - space, Height);
            Gfx.Text(g, Text, Font, Enabled ? ForeColor : TextColorDisabled, tr, ContentAlignment.MiddleLeft, true);
        }
    }

    public class DSkinCheckBox : DSkinCheckBase
    {
        public Image CheckedNormal { get; set; }
        public Image CheckedHover { get; set; }
        public Image CheckedPressed { get; set; }
        public Image UncheckedNormal { get; set; }
        public Image UncheckedHover { get; set; }
        public Image UncheckedPressed { get; set; }
        public Image IndeterminateNormal { get; set; }
        public Image IndeterminateHover { get; set; }
        public Image IndeterminatePressed { get; set; }

        internal override void Toggle() => Checked = !Checked;

        internal override Image StateImage()
        {
            Image n, h, p;
            if (CheckState == CheckState.Checked) { n = CheckedNormal; h = CheckedHover; p = CheckedPressed; }
            else if (CheckState == CheckState.Unchecked) { n = UncheckedNormal; h = UncheckedHover; p = UncheckedPressed; }
            else { n = IndeterminateNormal; h = IndeterminateHover; p = IndeterminatePressed; }
            return (pressed ? p : null) ?? (hovered ? h : null) ?? n;
        }

        internal override void DrawMark(Graphics g, Rectangle box, Color back, Color rect, Color flag)
        {
            Gfx.Fill(g, back, box, 0);
            Gfx.Frame(g, rect, 1, new Rectangle(box.X, box.Y, box.Width - 1, box.Height - 1), 0);
            if (CheckState == CheckState.Indeterminate) Gfx.Fill(g, flag, Rectangle.Inflate(box, -InnerRectInflate, -InnerRectInflate), 0);
            else if (Checked)
                using (var pen = new Pen(flag, 2))
                    g.DrawLines(pen, new[] { new Point(box.X + 3, box.Y + box.Height / 2), new Point(box.X + box.Width / 2 - 1, box.Bottom - 4), new Point(box.Right - 3, box.Y + 3) });
        }
    }

    /// <summary>A radio button: checking it unchecks the other radio buttons of its parent.</summary>
    public class DSkinRadioButton : DSkinCheckBase
    {
        internal override void Toggle() => Checked = true;

        internal override void OnChecked()
        {
            if (Parent == null) return;
            foreach (Control c in Parent.Controls)
                if (c != this && c is DSkinRadioButton r) r.Checked = false;
        }

        internal override void DrawMark(Graphics g, Rectangle box, Color back, Color rect, Color flag)
        {
            Gfx.Fill(g, back, box, box.Width);
            Gfx.Frame(g, rect, 1, new Rectangle(box.X, box.Y, box.Width - 1, box.Height - 1), box.Width);
            if (Checked) Gfx.Fill(g, flag, Rectangle.Inflate(box, -InnerRectInflate, -InnerRectInflate), box.Width);
        }
    }

    /// <summary>A busy ring of circles; one highlighted circle runs round while started.</summary>
    public class DSkinProgressIndicator : DSkinBaseControl
    {
        private readonly Timer timer = new Timer();
        private int step;
        private bool autoStart;

        public DSkinProgressIndicator()
        {
            timer.Interval = 100;
            timer.Tick += (s, e) => { step++; Invalidate(); };
        }

        public int AnimationSpeed { get => timer.Interval; set => timer.Interval = Math.Max(1, value); }
        public bool AutoStart { get => autoStart; set { autoStart = value; if (value) Start(); } }
        public Color CircleColor { get; set; } = Color.FromArgb(0, 122, 204);
        public float CircleSize { get; set; } = 1f;
        public int NumberOfCircles { get; set; } = 8;
        public float Percentage { get; set; }

        public void Start() => timer.Start();
        public void Stop() { timer.Stop(); Invalidate(); }

        internal override void PaintContent(Graphics g)
        {
            int n = Math.Max(1, NumberOfCircles);
            float side = Math.Min(Width, Height), d = side / 6f * CircleSize, rad = (side - d) / 2f;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < n; i++)
            {
                double a = 2 * Math.PI * i / n;
                int alpha = 40 + 215 * ((i - step % n + n) % n) / n;
                using (var b = new SolidBrush(Color.FromArgb(timer.Enabled ? alpha : 80, CircleColor)))
                    g.FillEllipse(b, Width / 2f + rad * (float)Math.Cos(a) - d / 2, Height / 2f + rad * (float)Math.Sin(a) - d / 2, d, d);
            }
        }

        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A tool tip drawn with its own colours when OwnerDraw is set.</summary>
    public class DSkinToolTip : ToolTip
    {
        public DSkinToolTip(IContainer container)
        {
            container.Add(this);
            Draw += (s, e) =>
            {
                using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, e.Bounds);
                e.DrawBorder();
                Gfx.Text(e.Graphics, e.ToolTipText, e.Font, TipFore.IsEmpty ? ForeColor : TipFore, e.Bounds, ContentAlignment.MiddleCenter);
            };
        }
        public Color BackColor2 { get; set; }
        public Color TipFore { get; set; }
        public Color TitleFore { get; set; }
        public Size ImageSize { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
    }

    /// <summary>A context menu; Back and Fore colour it, the other colours and radii are kept.</summary>
    public class DSkinContextMenuStrip : ContextMenuStrip
    {
        public Color Back { get => BackColor; set => BackColor = value; }
        public Color Fore { get => ForeColor; set => ForeColor = value; }
        public Color Arrow { get; set; }
        public Color Base { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color HoverFore { get; set; }
        public Color ItemBorder { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public Color ItemSplitter { get; set; }
        public Color TitleColor { get; set; }
        public int BackRadius { get; set; }
        public int ItemRadius { get; set; }
        public int TitleRadius { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public bool ItemBorderShow { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    public class DSkinDataGridView : DataGridView
    {
        public Font ColumnFont { get; set; }
        public Color ColumnSelectForeColor { get; set; }
        public Font HeadFont { get; set; }
        public Color HeadSelectForeColor { get; set; }
        public Image TitleBack { get; set; }
        public Color TitleBackColorBegin { get; set; }
        public Color TitleBackColorEnd { get; set; }
    }

    public class DSkinTabControl : TabControl
    {
        public bool BitmapCache { get; set; }
        public bool IcoStateSwitch { get; set; }
        public Color[] HoverBackColors { get; set; }
        public Color[] NormalBackColors { get; set; }
        public Color[] SelectedBackColors { get; set; }
        public Image ItemBackgroundImage { get; set; }
        public Image ItemBackgroundImageHover { get; set; }
        public Image ItemBackgroundImageSelected { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public Color UpdownBtnArrowNormalColor { get; set; }
        public Color UpdownBtnArrowPressColor { get; set; }
        public Color UpdownBtnBackColor { get; set; }
        public Color UpdownBtnBorderColor { get; set; }
    }

    public class DSkinTabPage : TabPage
    {
        public Image TabItemImage { get; set; }
    }

    /// <summary>A tab of a DSkinTabBar; the selected tab shows its PressColor.</summary>
    public class DSkinTabItem : DuiButton
    {
        public DSkinTabPage TabPage { get; set; }
        protected override Color StateColor() => IsSelected && !PressColor.IsEmpty ? PressColor : base.StateColor();
    }

    /// <summary>A bar of tab items; clicking item i selects the linked tab control's page i (or the item's TabPage).</summary>
    public class DSkinTabBar : DSkinBaseControl, IItemHost
    {
        private DSkinTabControl tabs;
        private bool layout = true;
        private Orientation orientation;

        public DSkinTabBar() { Items = new DuiBaseControlCollection(this, Arrange); }

        public DuiBaseControlCollection Items { get; }
        public bool EnabledLayoutContent { get => layout; set { layout = value; Arrange(); } }
        public Orientation Orientation { get => orientation; set { orientation = value; Arrange(); } }
        public DSkinTabControl TabControl
        {
            get => tabs;
            set
            {
                if (tabs != null) tabs.SelectedIndexChanged -= Sync;
                tabs = value;
                if (tabs != null) tabs.SelectedIndexChanged += Sync;
                Sync(null, null);
            }
        }

        private void Arrange()
        {
            if (!layout) return;
            int pos = 0;
            foreach (var item in Items)
            {
                item.Location = orientation == Orientation.Horizontal ? new Point(pos, 0) : new Point(0, pos);
                pos += orientation == Orientation.Horizontal ? item.Width : item.Height;
            }
        }

        private void Sync(object sender, EventArgs e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                var page = (Items[i] as DSkinTabItem)?.TabPage;
                Items[i].IsSelected = tabs != null && (page != null ? tabs.SelectedTab == page : tabs.SelectedIndex == i);
            }
        }

        void IItemHost.ItemClicked(DuiBaseControl item)
        {
            int i = Items.IndexOf(item);
            var page = (item as DSkinTabItem)?.TabPage;
            if (tabs != null && page != null) tabs.SelectedTab = page;
            else if (tabs != null && i >= 0 && i < tabs.TabCount) tabs.SelectedIndex = i;
            Sync(null, null);
        }
    }

    public class NavigationEventArgs : EventArgs { }
    public class LoadingFinishEventArgs : EventArgs { }

    /// <summary>Stand-in for an embedded browser (no web engine here): it keeps its URL, shows it, raises
    /// Navigating and LoadingFinish for each non-empty URL, and keeps the bound native functions.</summary>
    public class DSkinBrowser : DSkinBaseControl
    {
        private string url = "";
        private readonly Dictionary<string, jsNativeFunction> bound = new Dictionary<string, jsNativeFunction>();

        public float ZoomFactor { get; set; } = 1f;
        public string Url
        {
            get => url;
            set
            {
                url = value ?? "";
                Invalidate();
                if (url.Length == 0) return;
                Navigating?.Invoke(this, new NavigationEventArgs());
                LoadingFinish?.Invoke(this, new LoadingFinishEventArgs());
            }
        }
        public event EventHandler<NavigationEventArgs> Navigating;
        public event EventHandler<LoadingFinishEventArgs> LoadingFinish;

        public void JsBindFun(string name, jsNativeFunction fn, int argCount) => bound[name] = fn;

        internal override void PaintContent(Graphics g) => Gfx.Text(g, url, Font, ForeColor, ClientRectangle, ContentAlignment.MiddleCenter, true, true);
    }
}
