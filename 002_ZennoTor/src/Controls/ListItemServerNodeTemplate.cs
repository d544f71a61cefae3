/*
 * A row template for a server-node list that shows a load icon, the server name, a ping icon, the
 * ping text and a loss percentage. On load it takes its font and text color from the owning list
 * box. It fills its labels from RowData when that is exactly a GridDataSourceEntity, and turns the
 * ping or loss text red for the values "-1毫秒" and "100%". The IsSelected setter and the mouse
 * handlers share the background color: grey when selected, a light translucent grey while hovered
 * but not selected, transparent otherwise. A hover never overrides the selected grey.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using System;
using System.Drawing;
using ZennoTor.Forms.Sub;

namespace ZennoTor.Controls
{
    public class ListItemServerNodeTemplate : DSkin.Controls.DSkinListItemTemplate
    {
      
        private IContainer components;
        private DSkin.DirectUI.DuiLabel labServerName;
        private DSkin.DirectUI.DuiPictureBox picServerLoad;
        private DSkin.DirectUI.DuiLabel labPing;
        private DSkin.DirectUI.DuiLabel labLoss;
        private DSkin.DirectUI.DuiPictureBox picPing;
       
        public ListItemServerNodeTemplate()
        {
            components = null;
            InitializeComponent();
            // Hover and click handlers are attached only in this constructor; the container
            // overload leaves them out.
            this.MouseEnter += ListItemServerNodeTemplate_MouseEnter;
            this.MouseLeave += ListItemServerNodeTemplate_MouseLeave;
            this.MouseClick += ListItemServerNodeTemplate_MouseClick;
        }

        public override bool IsSelected
        {
            get
            {
                return base.IsSelected;
            }

            // Assigning true paints an opaque RGB(100,100,100) background, false clears it, and
            // Invalidate repaints in either case.
            set
            {
                base.IsSelected = value;
                if (IsSelected)
                {
                    this.BackColor= Color.FromArgb(100, 100, 100);
                }
                else
                {
                    this.BackColor= Color.Transparent;
                }
                this.Invalidate();
            }
        }

        private void ListItemServerNodeTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
           
        }

        private void ListItemServerNodeTemplate_MouseLeave(object sender, EventArgs e)
        {
           
            // Skipped for a selected row, so leaving it keeps the selected grey.
            if (!IsSelected)
                this.BackColor = Color.Transparent;
        }

        private void ListItemServerNodeTemplate_MouseEnter(object sender, MouseEventArgs e)
        {
          
            // An alpha of 40 gives a light overlay. Selected rows skip it and keep their darker
            // color.
            if (!IsSelected)
                this.BackColor= Color.FromArgb(40, 166,166, 166);           
        }

        /// <summary>
        /// Registers with the container. No hover or click handling is wired, so only IsSelected
        /// changes this row's background.
        /// </summary>
        public ListItemServerNodeTemplate(IContainer container)
        {
            components = null;
            container.Add(this);
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Any exception in this block, for example from a missing owner list box or a null
            // LoadInfo or PingInfo, is swallowed. The steps after the throwing line are then
            // skipped, and the row keeps whatever was set before it.
            try
            {
                this.ForeColor = this.DSkinListBox.ForeColor;
                this.Font = this.DSkinListBox.Font;
                // Labels take the list's color first, so the red set below overrides it for this
                // row only.
                this.labLoss.ForeColor = this.ForeColor;
                this.labLoss.Font = this.Font;
                this.labPing.ForeColor = this.ForeColor;
                this.labPing.Font = this.Font;
                this.labServerName.ForeColor = this.ForeColor;
                this.labServerName.Font = this.Font;
                if (this.RowData != null)
                {
                    // An exact type match, so any other RowData type leaves the labels blank.
                    if (this.RowData.GetType() == typeof(GridDataSourceEntity))
                    {
                        GridDataSourceEntity source = this.RowData as GridDataSourceEntity;
                        this.picServerLoad.Image = source.LoadInfo.Img;
                        this.labServerName.Text = source.ServerFullName;
                        this.picPing.Image = source.PingInfo.Img;
                        this.labPing.Text = source.PingInfo.Text;
                        // Only this exact text turns the ping red; any other value keeps the
                        // list's color.
                        if(source.PingInfo.Text== "-1毫秒")
                        {
                            this.labPing.ForeColor = Color.Red;
                        }
                        this.labLoss.Text = source.LossPercent;
                        // Only exactly "100%" is highlighted; "99%" or a value with spaces stays
                        // in the normal color.
                        if(source.LossPercent== "100%")
                        {
                            this.labLoss.ForeColor = Color.Red;
                        }
                    }
                }
                

            }
            catch
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Component Designer generated code
        private void InitializeComponent()
        {
            this.labServerName = new DSkin.DirectUI.DuiLabel();
            this.picServerLoad = new DSkin.DirectUI.DuiPictureBox();
            this.labPing = new DSkin.DirectUI.DuiLabel();
            this.labLoss = new DSkin.DirectUI.DuiLabel();
            this.picPing = new DSkin.DirectUI.DuiPictureBox();
            // 
            // labServerName
            // 
            this.labServerName.AutoEllipsis = true;
            this.labServerName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labServerName.Location = new System.Drawing.Point(18, 8);
            this.labServerName.Name = "labLameName";
            this.labServerName.Size = new System.Drawing.Size(169, 16);
            this.labServerName.Text = "";
            this.labServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picServerLoad
            // 
            this.picServerLoad.AutoSize = false;
            this.picServerLoad.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.picServerLoad.Images = null;
            this.picServerLoad.Location = new System.Drawing.Point(2, 8);
            this.picServerLoad.Name = "picLoad";
            this.picServerLoad.Size = new System.Drawing.Size(16, 16);
            this.picServerLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // labPing
            // 
            this.labPing.AutoEllipsis = true;
            this.labPing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPing.Location = new System.Drawing.Point(208, 8);
            this.labPing.Name = "labPings";
            this.labPing.Size = new System.Drawing.Size(53, 16);
            this.labPing.Text = "";
            this.labPing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLoss
            // 
            this.labLoss.AutoEllipsis = true;
            this.labLoss.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLoss.Location = new System.Drawing.Point(264, 8);
            this.labLoss.Name = "labLoss";
            this.labLoss.Size = new System.Drawing.Size(65, 16);
            this.labLoss.Text = "";
            this.labLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picPing
            // 
            this.picPing.AutoSize = false;
            this.picPing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.picPing.Images = null;
            this.picPing.Location = new System.Drawing.Point(192, 8);
            this.picPing.Name = "picPing";
            this.picPing.Size = new System.Drawing.Size(16, 16);
            this.picPing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // ListItemServerNodeTemplate
            // 
            
            this.Controls.Add(this.labServerName);
            this.Controls.Add(this.picServerLoad);
            this.Controls.Add(this.labPing);
            this.Controls.Add(this.labLoss);
            this.Controls.Add(this.picPing);
            this.Size = new System.Drawing.Size(325, 30);

        }
        #endregion
    }
}
