/*
 * Shows a five-star rating as a row of five image buttons, where the first N stars are drawn
 * yellow and the rest gray. The Score property holds the committed rating, clamps it to 0 through
 * 5 and repaints through SetStar. All five buttons share the same three mouse handlers and tell
 * themselves apart only by their Tag text, "1" to "5": hovering previews that many stars, leaving
 * restores the committed Score, and clicking commits the Tag as the new Score. InitializeComponent
 * must run before Score is set, because SetStar writes to the buttons it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZennoTor.Controls
{
    public class StarBar : DSkin.DirectUI.DuiBaseControl
    {
        /// <summary>
        /// Committed rating, 0 to 5; hover previews never change it, so MouseLeave can put it back.
        /// </summary>
        private int _score = 0;

        public StarBar()
        {
            //
            // 必须的设计器支持
            //
            InitializeComponent();
        }

        /// <summary>
        /// Adds the control to the given container so that disposing the container also disposes
        /// it, then builds the buttons.
        /// </summary>
        public StarBar(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            /// 
            container.Add(this);
            //
            // 必须的设计器支持
            //
            InitializeComponent();
        }

        public int Score
        {
            get
            {
                return _score;
            }
            set
            {
                // Out-of-range values are clamped rather than rejected: setting 7 stores 5, and
                // setting -2 stores 0.
                if (value < 0) value = 0;
                if (value > 5) value = 5;
                _score = value;
                SetStar(_score);
            }
        }

        /// <summary>
        /// Paints star k yellow when k is at most the given count and gray otherwise; for 3,
        /// buttons 1 to 3 turn yellow and buttons 4 and 5 gray. The parameter hides the field, so
        /// only the passed count matters, and a count outside 0 to 5 matches no case and leaves the
        /// images as they were.
        /// </summary>
        private void SetStar(int _score)
        {
            switch (_score)
            {
                case 0:
                    duiButton1.Image = Properties.Resources.star_gray;
                    duiButton2.Image = Properties.Resources.star_gray;
                    duiButton3.Image = Properties.Resources.star_gray;
                    duiButton4.Image = Properties.Resources.star_gray;
                    duiButton5.Image = Properties.Resources.star_gray;
                    break;
                case 1:
                    duiButton1.Image = Properties.Resources.star_yellow;
                    duiButton2.Image = Properties.Resources.star_gray;
                    duiButton3.Image = Properties.Resources.star_gray;
                    duiButton4.Image = Properties.Resources.star_gray;
                    duiButton5.Image = Properties.Resources.star_gray;
                    break;
                case 2:
                    duiButton1.Image = Properties.Resources.star_yellow;
                    duiButton2.Image = Properties.Resources.star_yellow;
                    duiButton3.Image = Properties.Resources.star_gray;
                    duiButton4.Image = Properties.Resources.star_gray;
                    duiButton5.Image = Properties.Resources.star_gray;
                    break;
                case 3:
                    duiButton1.Image = Properties.Resources.star_yellow;
                    duiButton2.Image = Properties.Resources.star_yellow;
                    duiButton3.Image = Properties.Resources.star_yellow;
                    duiButton4.Image = Properties.Resources.star_gray;
                    duiButton5.Image = Properties.Resources.star_gray;
                    break;
                case 4:
                    duiButton1.Image = Properties.Resources.star_yellow;
                    duiButton2.Image = Properties.Resources.star_yellow;
                    duiButton3.Image = Properties.Resources.star_yellow;
                    duiButton4.Image = Properties.Resources.star_yellow;
                    duiButton5.Image = Properties.Resources.star_gray;
                    break;
                case 5:
                    duiButton1.Image = Properties.Resources.star_yellow;
                    duiButton2.Image = Properties.Resources.star_yellow;
                    duiButton3.Image = Properties.Resources.star_yellow;
                    duiButton4.Image = Properties.Resources.star_yellow;
                    duiButton5.Image = Properties.Resources.star_yellow;
                    break;
            }
        }

        private void StarBar_Load(object sender, EventArgs e)
        {
        }

        private void duiButton1_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // The Tag string is parsed to an int and passes through the Score setter, so a click
            // is clamped and repainted; a Tag that is not a number would make Convert throw.
            this.Score = Convert.ToInt32((sender as DSkin.DirectUI.DuiButton).Tag);
        }

        private void duiButton1_MouseEnter(object sender, MouseEventArgs e)
        {
            // Previews without touching _score, so moving from star 4 to star 2 repaints two
            // yellow stars while the committed Score stays the same.
            SetStar(Convert.ToInt32((sender as DSkin.DirectUI.DuiButton).Tag));
        }

        private void duiButton1_MouseLeave(object sender, EventArgs e)
        {
            // Redraws the committed rating, undoing any hover preview.
            SetStar(this.Score);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.duiButton1 = new DSkin.DirectUI.DuiButton();
            this.duiButton2 = new DSkin.DirectUI.DuiButton();
            this.duiButton3 = new DSkin.DirectUI.DuiButton();
            this.duiButton4 = new DSkin.DirectUI.DuiButton();
            this.duiButton5 = new DSkin.DirectUI.DuiButton();
            // 
            // duiButton1
            // 
            this.duiButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.duiButton1.ButtonBorderWidth = 0;
            this.duiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton1.HoverColor = System.Drawing.Color.Empty;
            this.duiButton1.Image = global::ZennoTor.Properties.Resources.star_gray;
            this.duiButton1.IsPureColor = true;
            this.duiButton1.Location = new System.Drawing.Point(1, 2);
            this.duiButton1.Name = "duiButton1";
            this.duiButton1.PressColor = System.Drawing.Color.Empty;
            this.duiButton1.Radius = 0;
            this.duiButton1.Size = new System.Drawing.Size(22, 22);
            this.duiButton1.Tag = "1";
            this.duiButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButton1.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiButton1_MouseEnter);
            this.duiButton1.MouseLeave += new System.EventHandler(this.duiButton1_MouseLeave);
            this.duiButton1.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiButton1_MouseClick);
            // 
            // duiButton2
            // 
            this.duiButton2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.duiButton2.ButtonBorderWidth = 0;
            this.duiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiButton2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton2.HoverColor = System.Drawing.Color.Empty;
            this.duiButton2.Image = global::ZennoTor.Properties.Resources.star_gray;
            this.duiButton2.IsPureColor = true;
            this.duiButton2.Location = new System.Drawing.Point(24, 2);
            this.duiButton2.Name = "duiButton2";
            this.duiButton2.PressColor = System.Drawing.Color.Empty;
            this.duiButton2.Radius = 0;
            this.duiButton2.Size = new System.Drawing.Size(22, 22);
            this.duiButton2.Tag = "2";
            this.duiButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButton2.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiButton1_MouseEnter);
            this.duiButton2.MouseLeave += new System.EventHandler(this.duiButton1_MouseLeave);
            this.duiButton2.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiButton1_MouseClick);
            // 
            // duiButton3
            // 
            this.duiButton3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.duiButton3.ButtonBorderWidth = 0;
            this.duiButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiButton3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton3.HoverColor = System.Drawing.Color.Empty;
            this.duiButton3.Image = global::ZennoTor.Properties.Resources.star_gray;
            this.duiButton3.IsPureColor = true;
            this.duiButton3.Location = new System.Drawing.Point(46, 2);
            this.duiButton3.Name = "duiButton3";
            this.duiButton3.PressColor = System.Drawing.Color.Empty;
            this.duiButton3.Radius = 0;
            this.duiButton3.Size = new System.Drawing.Size(22, 22);
            this.duiButton3.Tag = "3";
            this.duiButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButton3.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiButton1_MouseEnter);
            this.duiButton3.MouseLeave += new System.EventHandler(this.duiButton1_MouseLeave);
            this.duiButton3.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiButton1_MouseClick);
            // 
            // duiButton4
            // 
            this.duiButton4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.duiButton4.ButtonBorderWidth = 0;
            this.duiButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiButton4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton4.HoverColor = System.Drawing.Color.Empty;
            this.duiButton4.Image = global::ZennoTor.Properties.Resources.star_gray;
            this.duiButton4.IsPureColor = true;
            this.duiButton4.Location = new System.Drawing.Point(69, 2);
            this.duiButton4.Name = "duiButton4";
            this.duiButton4.PressColor = System.Drawing.Color.Empty;
            this.duiButton4.Radius = 0;
            this.duiButton4.Size = new System.Drawing.Size(22, 22);
            this.duiButton4.Tag = "4";
            this.duiButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButton4.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiButton1_MouseEnter);
            this.duiButton4.MouseLeave += new System.EventHandler(this.duiButton1_MouseLeave);
            this.duiButton4.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiButton1_MouseClick);
            // 
            // duiButton5
            // 
            this.duiButton5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(186)))), ((int)(((byte)(233)))));
            this.duiButton5.ButtonBorderWidth = 0;
            this.duiButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiButton5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiButton5.HoverColor = System.Drawing.Color.Empty;
            this.duiButton5.Image = global::ZennoTor.Properties.Resources.star_gray;
            this.duiButton5.IsPureColor = true;
            this.duiButton5.Location = new System.Drawing.Point(92, 2);
            this.duiButton5.Name = "duiButton5";
            this.duiButton5.PressColor = System.Drawing.Color.Empty;
            this.duiButton5.Radius = 0;
            this.duiButton5.Size = new System.Drawing.Size(22, 22);
            this.duiButton5.Tag = "5";
            this.duiButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiButton5.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiButton1_MouseEnter);
            this.duiButton5.MouseLeave += new System.EventHandler(this.duiButton1_MouseLeave);
            this.duiButton5.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiButton1_MouseClick);
            // 
            // StarBar
            // 
            this.Controls.Add(this.duiButton1);
            this.Controls.Add(this.duiButton2);
            this.Controls.Add(this.duiButton3);
            this.Controls.Add(this.duiButton4);
            this.Controls.Add(this.duiButton5);
            this.Size = new System.Drawing.Size(115, 25);
        }

        #endregion

        /// <summary>
        /// Star buttons from left to right; each button's Tag, 1 to 5, gives the star count that
        /// button previews and commits.
        /// </summary>
        private DSkin.DirectUI.DuiButton duiButton1;
        private DSkin.DirectUI.DuiButton duiButton2;
        private DSkin.DirectUI.DuiButton duiButton3;
        private DSkin.DirectUI.DuiButton duiButton4;
        private DSkin.DirectUI.DuiButton duiButton5;
    }
}
