// Stand-in for the DSkin skin library: the list controls (list box with item templates, combo
// box, grid list with columns, rows, cells and cell templates), on plain WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.DirectUI;
using DSkin.Drawing;

namespace DSkin.Controls
{
    public enum ControlType { Text, Image }

    /// <summary>Grid line modes; the designers set them by number.</summary>
    public enum GridLineShowModes { }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(int index) { Index = index; }
        public int Index { get; }
    }

    public class DSkinGridListEventArgs : EventArgs { }

    /// <summary>Look of a host's scroll bar; the host scrolls with the plain WinForms scroll bars.</summary>
    public class DSkinScrollBar : Control
    {
        public DSkinScrollBar() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public bool ShowArrow { get; set; } = true;
        public Orientation Orientation { get; set; }
        public int Maximum { get; set; }
        public int LargeChange { get; set; }
        public int SmallChange { get; set; }
        public bool Fillet { get; set; }
        public bool BitmapCache { get; set; }
        public int ScrollBarLenght { get; set; }
        public Padding ScrollBarPartitionWidth { get; set; }
        public int ArrowHeight { get; set; }
        public Color ArrowNormalColor { get; set; }
        public Color ArrowPressColor { get; set; }
        public Color ScrollBarNormalColor { get; set; }
        public Color ScrollBarHoverColor { get; set; }
        public Color ScrollBarPressColor { get; set; }
    }

    /// <summary>A row of a DSkinListBox built from its Template for one item of its DataSource.</summary>
    public class DSkinListItemTemplate : DuiBaseControl
    {
        public DSkinListBox DSkinListBox { get; internal set; }
        public object RowData { get; internal set; }
    }

    /// <summary>A scrolling list of DirectUI items laid out in reading order; DataBind builds one Template row per data item.
    /// The mouse wheel goes to the list under the pointer, focused or not.</summary>
    public class DSkinListBox : FlowLayoutPanel, ISupportInitialize, IItemHost, IMessageFilter
    {
        private DuiBaseControl selected;
        internal Action ItemsChanged;

        public DSkinListBox()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            Items = new DuiBaseControlCollection(this, () => { if (selected != null && !Items.Contains(selected)) selected = null; ItemsChanged?.Invoke(); });
            Application.AddMessageFilter(this);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x20A || !IsHandleCreated || !Visible || !RectangleToScreen(ClientRectangle).Contains(Cursor.Position)) return false;
            var p = PointToClient(Cursor.Position);
            OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, (short)((long)m.WParam >> 16)));
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        public DuiBaseControlCollection Items { get; }
        public DSkinScrollBar InnerScrollBar { get; } = new DSkinScrollBar();
        public object DataSource { get; set; }
        public Type Template { get; set; }
        public Size ItemSize { get; set; } = new Size(100, 30);
        public bool EnabledFloat { get; set; }
        public int RollSize { get; set; }
        public bool Ulmul { get; set; }
        public bool SmoothScroll { get; set; }
        public int ScrollBarWidth { get; set; }
        public double Value { get => -AutoScrollPosition.Y; set => AutoScrollPosition = new Point(0, (int)value); }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<DuiControlEventArgs> ItemSelectedChanged;

        public DuiBaseControl SelectedItem
        {
            get => selected;
            set
            {
                if (selected == value) return;
                if (selected != null) selected.IsSelected = false;
                selected = value;
                if (value != null) value.IsSelected = true;
                ItemSelectedChanged?.Invoke(this, new DuiControlEventArgs());
            }
        }

        public void DataBind()
        {
            SuspendLayout();
            Items.Clear();
            if (Template != null && DataSource is IEnumerable rows)
                foreach (var row in rows)
                {
                    var t = (DSkinListItemTemplate)Activator.CreateInstance(Template);
                    t.DSkinListBox = this;
                    t.RowData = row;
                    Items.Add(t);
                    t.EnsureLoaded();
                }
            ResumeLayout();
        }

        void IItemHost.ItemClicked(DuiBaseControl item)
        {
            int i = Items.IndexOf(item);
            if (i < 0) return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(i));
            SelectedItem = item;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class DSkinComboBoxDropDown : ToolStripDropDown
    {
        public Color BorderColor { get; set; }
        public bool Resizable { get; set; }
        public Color ResizeGridColor { get; set; }
        public Size ResizeGridSize { get; set; }
        public ResizeGridLocation WhereIsResizeGrid { get; set; }
    }

    /// <summary>A drop-down list: its Items (DirectUI items, shown by Text) open under it on click;
    /// picking one sets SelectedIndex and shows its text.</summary>
    public class DSkinComboBox : DSkinButton
    {
        private readonly ToolStripControlHost host;
        private int index = -1;

        public DSkinComboBox()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            InnerListBox = new DSkinListBox { FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = Padding.Empty };
            InnerListBox.ItemClick += (s, e) => { SelectedIndex = e.Index; ToolStripDropDown.Close(); };
            InnerListBox.ItemsChanged = () => { if (index >= Items.Count) SelectedIndex = -1; };
            host = new ToolStripControlHost(InnerListBox) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            ToolStripDropDown = new DSkinComboBoxDropDown { Padding = Padding.Empty };
            ToolStripDropDown.Items.Add(host);
        }

        public DSkinListBox InnerListBox { get; }
        public DSkinComboBoxDropDown ToolStripDropDown { get; }
        public DuiBaseControlCollection Items => InnerListBox.Items;
        public bool AutoDrawSelecedItem { get; set; }
        public bool IsDrawText { get; set; } = true;
        public Color ItemHoverBackColor { get; set; }
        public int PaddingLeft { get; set; }
        public bool ShowArrow { get; set; } = true;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => index;
            set
            {
                if (value < -1 || value >= Items.Count) throw new ArgumentOutOfRangeException(nameof(value));
                if (index == value) return;
                index = value;
                Text = value < 0 ? "" : Items[value].Text;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Items.Count == 0) return;
            int h = 0;
            foreach (var item in Items)
            {
                item.Width = Width - 2 - (Items.Count > 8 ? SystemInformation.VerticalScrollBarWidth : 0);
                if (item.Height < 8) item.Height = Height;
                h += item.Height;
            }
            host.Size = new Size(Width - 2, Math.Min(h, 8 * Height) + 2);
            ToolStripDropDown.Show(this, 0, Height);
        }

        internal override string ButtonText() => null;

        internal override void PaintContent(Graphics g)
        {
            base.PaintContent(g);
            int arrow = ShowArrow ? Height : 0;
            if (IsDrawText) Gfx.Text(g, Text, Font, ForeColor, new Rectangle(PaddingLeft + 4, 0, Width - PaddingLeft - 4 - arrow, Height), ContentAlignment.MiddleLeft, true);
            if (ShowArrow)
                using (var b = new SolidBrush(ForeColor))
                {
                    int cx = Width - Height / 2, cy = Height / 2;
                    g.FillPolygon(b, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) });
                }
        }
    }

    /// <summary>A cell of a DSkinGridList column built from the column's CellTemplate for one value.</summary>
    public class DSkinGirdListCellTemplate : DuiBaseControl
    {
        public object Value { get; internal set; }
    }

    /// <summary>Header colours: one colour fills, two or more run from the first to the last, top to bottom.</summary>
    public class DSkinLinearGradientBrush
    {
        public List<BlendColor> Colors { get; } = new List<BlendColor>();
        public bool GammaCorrection { get; set; }
        public WrapMode WrapMode { get; set; }
    }

    public class BlendColor
    {
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    public class DSkinGridListColumn
    {
        public string Name { get; set; }
        public string DataPropertyName { get; set; }
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public DockStyle DockStyle { get; set; }
        public bool EnabledOrder { get; set; }
        public bool Visble { get; set; } = true;
        public ControlType ItemType { get; set; }
        public Type CellTemplate { get; set; }
        /// <summary>The header cell.</summary>
        public DuiLabel Item { get; } = new DuiLabel { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
    }

    public class DSkinGridListCell
    {
        internal Control View;
        private object value;

        public object Value
        {
            get => value;
            set
            {
                this.value = value;
                if (View == null || View.IsDisposed) return;
                if (View.InvokeRequired) View.BeginInvoke((Action)Show); else Show();
            }
        }

        internal void Show()
        {
            if (View is DSkinGirdListCellTemplate t) { t.Value = value; t.Reload(); }
            else if (View is DuiPictureBox p) p.Image = value as Image;
            else View.Text = Convert.ToString(value);
        }
    }

    public class DSkinGridListRow
    {
        internal DuiBaseControl View;
        public object RowData { get; internal set; }
        public List<DSkinGridListCell> Cells { get; } = new List<DSkinGridListCell>();
    }

    public class DSkinGridListPageButton : DuiButton
    {
        public TextRenderingHint TextRenderMode { get; set; }
    }

    /// <summary>A grid: a header of Columns and one row per item of DataSource (a DataTable or a list),
    /// each cell a label, a picture or the column's CellTemplate; clicking a row selects it.</summary>
    public class DSkinGridList : Control, ISupportInitialize
    {
        private readonly DuiBaseControl header = new DuiBaseControl { Dock = DockStyle.Top, Height = 30 };
        private readonly Panel body = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Transparent };
        private object dataSource;
        private DSkinGridListRow selected, hover;
        private int rowHeight = 30;

        public DSkinGridList()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Borders = new Borders(this);
            Controls.Add(body);
            Controls.Add(header);
            header.Paint += PaintHeader;
        }

        public List<DSkinGridListColumn> Columns { get; } = new List<DSkinGridListColumn>();
        public List<DSkinGridListRow> Rows { get; } = new List<DSkinGridListRow>();
        public Borders Borders { get; }
        public bool CanSelectRow { get; set; } = true;
        public bool EnablePage { get; set; }
        public bool EnabledOrder { get; set; }
        public bool ColumnWidthCanChange { get; set; }
        public DSkinLinearGradientBrush ColumnHeaderBrush { get; set; }
        public int ColumnHeight { get => header.Height; set => header.Height = value; }
        public int RowHeight { get => rowHeight; set { rowHeight = value; DataBind(); } }
        public Color DoubleItemsBackColor { get; set; }
        public Color HoverItemsBackColor { get; set; }
        public Color SelectedItemsBackColor { get; set; } = Color.FromArgb(80, 0, 122, 204);
        public Color GridLineColor { get; set; }
        public GridLineShowModes GridLineShowMode { get; set; }
        public Color HeaderForeColor { get; set; }
        public Font HeaderFont { get; set; }
        public DSkinGridListPageButton FirstPageButton { get; } = new DSkinGridListPageButton();
        public DSkinGridListPageButton BackPageButton { get; } = new DSkinGridListPageButton();
        public DSkinGridListPageButton NextPageButton { get; } = new DSkinGridListPageButton();
        public DSkinGridListPageButton LastPageButton { get; } = new DSkinGridListPageButton();
        public DSkinGridListPageButton GoPageButton { get; } = new DSkinGridListPageButton();
        public DSkinScrollBar HScrollBar { get; } = new DSkinScrollBar();
        public DSkinScrollBar VScrollBar { get; } = new DSkinScrollBar();
        public event EventHandler<DSkinGridListEventArgs> SelectedItemChanged;

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is DataTable old) old.RowChanged -= TableRowChanged;
                dataSource = value;
                if (value is DataTable dt) dt.RowChanged += TableRowChanged;
                DataBind();
            }
        }

        /// <summary>A changed row of the bound table shows its new values at once.</summary>
        private void TableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (InvokeRequired) { BeginInvoke((Action)(() => TableRowChanged(sender, e))); return; }
            var row = Rows.Find(r => r.RowData == e.Row);
            if (row != null) for (int i = 0; i < Columns.Count; i++) row.Cells[i].Value = ValueOf(e.Row, Columns[i].DataPropertyName);
        }

        public DSkinGridListRow SelectedItem
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                Recolor();
                SelectedItemChanged?.Invoke(this, new DSkinGridListEventArgs());
            }
        }

        /// <summary>Left and width of each column; a hidden column gets width 0, a Fill column the rest.</summary>
        private List<Rectangle> ColumnRects()
        {
            int used = 0;
            foreach (var c in Columns) if (c.Visble && c.DockStyle != DockStyle.Fill) used += c.Width;
            var list = new List<Rectangle>();
            int x = 0;
            foreach (var c in Columns)
            {
                int w = !c.Visble ? 0 : c.DockStyle == DockStyle.Fill ? Math.Max(c.MinWidth, body.ClientSize.Width - used) : c.Width;
                list.Add(new Rectangle(x, 0, w, 0));
                x += w;
            }
            return list;
        }

        private void LayoutHeader()
        {
            var rects = ColumnRects();
            for (int i = 0; i < Columns.Count; i++)
            {
                var c = Columns[i]; var item = c.Item;
                if (item.Parent != header) header.Controls.Add(item);
                if (string.IsNullOrEmpty(item.Text)) item.Text = c.Name;
                item.Visible = c.Visble;
                item.SetBounds(rects[i].X, 0, rects[i].Width, header.Height);
            }
        }

        private static object ValueOf(object data, string name)
        {
            if (data == null || string.IsNullOrEmpty(name)) return null;
            if (data is DataRow r) return r.Table.Columns.Contains(name) && !r.IsNull(name) ? r[name] : null;
            var t = data.GetType();
            var p = t.GetProperty(name);
            if (p != null) return p.GetValue(data, null);
            return t.GetField(name)?.GetValue(data);
        }

        /// <summary>Rebuilds the header and every row from DataSource.</summary>
        public void DataBind()
        {
            body.SuspendLayout();
            foreach (var row in Rows) row.View.Dispose();
            Rows.Clear();
            selected = hover = null;
            body.AutoScrollPosition = Point.Empty;
            LayoutHeader();
            var rects = ColumnRects();
            int width = rects.Count == 0 ? 0 : rects[rects.Count - 1].Right;
            IEnumerable items = dataSource is DataTable dt ? dt.Rows : dataSource as IEnumerable;
            if (items != null)
                foreach (var data in items)
                {
                    var row = new DSkinGridListRow { RowData = data, View = new DuiBaseControl() };
                    row.View.SetBounds(0, Rows.Count * rowHeight, width, rowHeight);
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        var c = Columns[i];
                        var cell = new DSkinGridListCell();
                        row.Cells.Add(cell);
                        if (c.Visble)
                        {
                            cell.View = c.CellTemplate != null ? (Control)Activator.CreateInstance(c.CellTemplate)
                                : c.ItemType == ControlType.Image ? new DuiPictureBox { SizeMode = PictureBoxSizeMode.CenterImage }
                                : new DuiLabel { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                            cell.View.SetBounds(rects[i].X, 0, rects[i].Width, rowHeight);
                            row.View.Controls.Add(cell.View);
                        }
                        cell.Value = ValueOf(data, c.DataPropertyName);
                    }
                    row.View.MouseClick += (s, e) => { if (CanSelectRow) SelectedItem = row; };
                    row.View.MouseEnter += (s, e) => { hover = row; Recolor(); };
                    row.View.MouseLeave += (s, e) => { if (hover == row) hover = null; Recolor(); };
                    Rows.Add(row);
                    body.Controls.Add(row.View);
                }
            Recolor();
            body.ResumeLayout();
        }

        private void Recolor()
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                var r = Rows[i];
                var c = r == selected ? SelectedItemsBackColor : r == hover ? HoverItemsBackColor : i % 2 == 1 ? DoubleItemsBackColor : Color.Empty;
                r.View.BackColor = c.IsEmpty ? Color.Transparent : c;
            }
        }

        private void PaintHeader(object sender, PaintEventArgs e)
        {
            var cs = ColumnHeaderBrush?.Colors;
            if (cs == null || cs.Count == 0 || header.Height <= 0) return;
            using (var b = new LinearGradientBrush(header.ClientRectangle, cs[0].Color, cs[cs.Count - 1].Color, 90f) { GammaCorrection = ColumnHeaderBrush.GammaCorrection })
                e.Graphics.FillRectangle(b, header.ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Borders.Draw(e.Graphics, ClientRectangle); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); LayoutHeader(); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => LayoutHeader();
    }
}
