/*
 * Draws a row of round, text-less buttons, one per page, centred inside the control, and tracks
 * which one is the current page. FixUI throws away and rebuilds every button inside the inner
 * panel when PageCount changes, on Load, and on each resize after Load, laying them out from
 * BtnWidth and BtnMargin. Page numbers are 1-based and are kept in each button's Tag. A click
 * reads the Tag, recolours the buttons through ChangeBtnState, stores the index and raises
 * PageChanged. Setting PageIndex only recolours buttons that already exist, so it relies on FixUI
 * having built them first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin;
using DSkin.DirectUI;

namespace ZennoTor.Controls
{
    public class PageBar : DuiBaseControl
    {
        /// <summary>
        /// newPageIndex is the 1-based page read from the clicked button's Tag.
        /// </summary>
        public delegate void PageChangeHandler(object sender, int newPageIndex, EventArgs e);

        /// <summary>
        /// Raised only by a button click, including a click on the page that is already active;
        /// assigning PageIndex in code does not raise it.
        /// </summary>
        public event PageChangeHandler PageChanged;
        private int _PageCount;
        public int PageCount
        {
            get { return _PageCount; }
            set
            {
                // Rebuilding only on a real change keeps the existing buttons and their click
                // handlers when the same count is set again.
                if (_PageCount != value)
                {
                    _PageCount = value;
                    FixUI();
                }

                _PageCount = value;
            }
        }
        private int _PageIndex;
        public int PageIndex
        {
            get { return _PageIndex; }
            set
            {
                // The value is stored before any check, so an index above the button count is kept
                // even though ChangeBtnState then leaves the colours unchanged.
                _PageIndex = value;
                ChangeBtnState(_PageIndex);
            }
        }

        private Color _ActiveColor;
        public Color ActiveColor
        {
            get { return _ActiveColor; }
            set { _ActiveColor = value; }
        }
        private Color _HoverColor;
        /// <summary>
        /// HoverColor and PressColor are copied into each button only when FixUI builds it, so
        /// changes to them, BtnMargin or BtnWidth show only at the next rebuild.
        /// </summary>
        public Color HoverColor
        {
            get { return _HoverColor; }
            set { _HoverColor = value; }
        }
        private Color _NomalColor;
        public Color NomalColor
        {
            get { return _NomalColor; }
            set { _NomalColor = value; }
        }
        private Color _PressColor;
        public Color PressColor
        {
            get { return _PressColor; }
            set { _PressColor = value; }
        }
        private int _BtnMargin;
        public int BtnMargin
        {
            get { return _BtnMargin; }
            set { _BtnMargin = value; }
        }
        private int _BtnWidth;        

        public int BtnWidth
        {
            get { return _BtnWidth; }
            set { _BtnWidth = value; }
        }

        public PageBar()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.cWB0HUizg5Cbg();
            _PageCount = 0;
            _PageIndex = 1;
            _ActiveColor = Color.FromArgb(124, 178, 231);
            _HoverColor = Color.FromArgb(124, 178, 231);
            _NomalColor = Color.FromArgb(21, 75, 129);
            _PressColor = Color.FromArgb(33, 126, 218);
            _BtnMargin = 3;
            _BtnWidth = 12;
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// 对象加载完成后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageBar_Load(object sender, EventArgs e)
        {
            FixUI();
            // Resize handling is attached only after the first build, so size changes before Load
            // do not rebuild the buttons.
            this.SizeChanged += PageBar_SizeChanged;
        }

        /// <summary>
        /// 对象尺寸变化后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageBar_SizeChanged(object sender, EventArgs e)
        {
            FixUI();
        }

        /// <summary>
        /// 设置显示
        /// </summary>
        private void FixUI()
        {
            // Clearing first drops the old buttons together with their click subscriptions, so
            // each rebuild starts from an empty row.
            this.panel.Controls.Clear();
            for (int i = 0; i < PageCount; i++)
            {
                DuiButton btn = new DuiButton();
                this.panel.Controls.Add(btn);
                btn.Width = BtnWidth;
                btn.Height = BtnWidth;
                btn.Radius = BtnWidth;
                btn.IsPureColor = true;
                btn.ShowButtonBorder = false;
                btn.IsDrawText = false;
                if (i == PageIndex - 1)
                {
                    btn.BaseColor = ActiveColor;
                }
                else
                {
                    btn.BaseColor = NomalColor;
                }
                btn.HoverColor = HoverColor;
                btn.PressColor = PressColor;
                btn.Tag = i + 1;
                btn.Top = 0;
                // Each button is shifted by one width plus one margin for every earlier button:
                // with the defaults, the third button (i = 2) sits at 2*3 + 2*12 = 30.
                btn.Left = i * BtnMargin + i * btn.Width;
                btn.MouseClick += Btn_MouseClick;
            }
            panel.Height = BtnWidth;
            // One margin between neighbouring buttons. With 5 pages this gives 5*12 + 4*3 = 72.
            panel.Width = PageCount * BtnWidth + Math.Max(PageCount - 1, 0) * BtnMargin;
            // Integer centring: a 100-wide control with a 72-wide panel gives a left of (100 - 72)
            // / 2 = 14, and a panel wider than the control gets a negative offset.
            panel.Left = (this.Width - panel.Width) / 2;
            panel.Top = (this.Height - panel.Height) / 2;
        }

        /// <summary>
        /// 点击了翻页键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DuiButton btn = (DuiButton)sender;
            // A missing Tag falls back to page 1.
            int newIndex = btn.Tag == null ? 1 : Convert.ToInt32(btn.Tag);
            ChangeBtnState(newIndex);
            // Writing the field directly, instead of going through the PageIndex setter, avoids a
            // second ChangeBtnState pass.
            _PageIndex = newIndex;
            // The event's sender is the clicked button, not the PageBar.
            if (PageChanged != null) PageChanged(btn, newIndex, e);
        }

        /// <summary>
        /// 改变按键状态
        /// </summary>
        /// <param name="newIndex"></param>
        private void ChangeBtnState(int newIndex)
        {
            // With no buttons built yet nothing is recoloured, though the PageIndex setter has
            // already kept the new value.
            if (panel.Controls.Count == 0) return;
            // A non-positive index is reset through the setter, which re-enters this method once
            // with 1 and recolours the buttons for page 1.
            if (!(newIndex > 0)) { PageIndex = 1; return; }
            // An index beyond the last button leaves every colour as it was.
            if (panel.Controls.Count < newIndex) return;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                if (i + 1 == newIndex)
                {
                    (panel.Controls[i] as DuiButton).BaseColor = ActiveColor;
                }
                else
                {
                    (panel.Controls[i] as DuiButton).BaseColor = NomalColor;
                }
            }
            panel.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            #region 组件初始化

            this.panel = new DSkin.DirectUI.DuiBaseControl();
            this.panel.AutoSize = false;
            this.panel.Font = new System.Drawing.Font(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(17638), 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29990);
            this.panel.Size = new System.Drawing.Size(67, 17);
            this.Controls.Add(this.panel);
            this.Size = new System.Drawing.Size(100, 20);
            this.Load += new System.EventHandler(this.PageBar_Load);

            #endregion
        }

        #endregion

        private DuiBaseControl panel;

    }
}
