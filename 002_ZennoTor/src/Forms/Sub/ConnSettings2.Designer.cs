namespace ZennoTor.Forms.Sub
{
    partial class ConnSettings2
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnSettings2));
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.duiPictureReping = new DSkin.DirectUI.DuiPictureBox();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.gdv = new DSkin.Controls.DSkinListBox();
            this.cmbRouteType = new DSkin.Controls.DSkinComboBox();
            this.cmbConnMode = new DSkin.Controls.DSkinComboBox();
            this.chkAutoNode = new DSkin.Controls.DSkinCheckBox();
            this.cmbArea = new DSkin.Controls.DSkinComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gdv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRouteType.InnerListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConnMode.InnerListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbArea.InnerListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.AutoSize = false;
            this.dSkinLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dSkinLabel3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel3.Location = new System.Drawing.Point(258, 33);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(70, 30);
            this.dSkinLabel3.TabIndex = 7;
            this.dSkinLabel3.Text = "";
            this.dSkinLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.AutoSize = false;
            this.dSkinLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dSkinLabel2.DUIControls.Add(this.duiPictureReping);
            this.dSkinLabel2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel2.Location = new System.Drawing.Point(187, 33);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(70, 30);
            this.dSkinLabel2.TabIndex = 6;
            this.dSkinLabel2.Text = "";
            this.dSkinLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // duiPictureReping
            // 
            this.duiPictureReping.AutoSize = false;
            this.duiPictureReping.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiPictureReping.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureReping.Image = global::ZennoTor.Properties.Resources.refresh_alph_24;
            this.duiPictureReping.Images = new System.Drawing.Image[] {
        global::ZennoTor.Properties.Resources.refresh_alph_24};
            this.duiPictureReping.Location = new System.Drawing.Point(5, 6);
            this.duiPictureReping.Name = "duiPictureReping";
            this.duiPictureReping.Size = new System.Drawing.Size(16, 16);
            this.duiPictureReping.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.duiPictureReping.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiPictureReping_MouseClick);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.AutoSize = false;
            this.dSkinLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dSkinLabel1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel1.Location = new System.Drawing.Point(2, 33);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(184, 30);
            this.dSkinLabel1.TabIndex = 5;
            this.dSkinLabel1.Text = "";
            this.dSkinLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdv
            // 
            this.gdv.BackColor = System.Drawing.Color.Transparent;
            this.gdv.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gdv.Location = new System.Drawing.Point(2, 65);
            this.gdv.Name = "gdv";
            this.gdv.ScrollBarWidth = 8;
            this.gdv.Size = new System.Drawing.Size(326, 394);
            this.gdv.TabIndex = 4;
            this.gdv.Text = "";
            this.gdv.Value = 0D;
            this.gdv.ItemSelectedChanged += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.gdv_ItemSelectedChanged);
            this.gdv.ItemClick += new System.EventHandler<DSkin.Controls.ItemClickEventArgs>(this.gdv_ItemClick);
            // 
            // cmbRouteType
            // 
            this.cmbRouteType.AdaptImage = true;
            this.cmbRouteType.AutoDrawSelecedItem = true;
            this.cmbRouteType.BackColor = System.Drawing.Color.DimGray;
            this.cmbRouteType.BaseColor = System.Drawing.Color.Transparent;
            this.cmbRouteType.ButtonBorderColor = System.Drawing.Color.Gray;
            this.cmbRouteType.ButtonBorderWidth = 1;
            this.cmbRouteType.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmbRouteType.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRouteType.HoverColor = System.Drawing.Color.Empty;
            this.cmbRouteType.HoverImage = null;
            this.cmbRouteType.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.cmbRouteType.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.cmbRouteType.InnerListBox.Name = "";
            this.cmbRouteType.InnerListBox.ScrollBarWidth = 12;
            this.cmbRouteType.InnerListBox.TabIndex = 0;
            this.cmbRouteType.InnerListBox.Value = 0D;
            this.cmbRouteType.IsDrawText = false;
            this.cmbRouteType.IsPureColor = true;
            this.cmbRouteType.ItemHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cmbRouteType.Location = new System.Drawing.Point(221, 421);
            this.cmbRouteType.Name = "cmbRouteType";
            this.cmbRouteType.NormalImage = null;
            this.cmbRouteType.PaddingLeft = 2;
            this.cmbRouteType.PressColor = System.Drawing.Color.Empty;
            this.cmbRouteType.PressedImage = null;
            this.cmbRouteType.Radius = 0;
            this.cmbRouteType.SelectedIndex = -1;
            this.cmbRouteType.ShowArrow = true;
            this.cmbRouteType.ShowButtonBorder = true;
            this.cmbRouteType.Size = new System.Drawing.Size(100, 25);
            this.cmbRouteType.TabIndex = 3;
            this.cmbRouteType.Text = "";
            this.cmbRouteType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbRouteType.TextPadding = 3;
            this.cmbRouteType.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmbRouteType.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.cmbRouteType.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.cmbRouteType.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.cmbRouteType.ToolStripDropDown.Name = "";
            this.cmbRouteType.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.cmbRouteType.ToolStripDropDown.Resizable = false;
            this.cmbRouteType.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.cmbRouteType.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.cmbRouteType.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.cmbRouteType.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            this.cmbRouteType.Visible = false;
            this.cmbRouteType.SelectedIndexChanged += new System.EventHandler(this.cmbRouteType_SelectedIndexChanged);
            // 
            // cmbConnMode
            // 
            this.cmbConnMode.AdaptImage = true;
            this.cmbConnMode.AutoDrawSelecedItem = true;
            this.cmbConnMode.BackColor = System.Drawing.Color.DimGray;
            this.cmbConnMode.BaseColor = System.Drawing.Color.Transparent;
            this.cmbConnMode.ButtonBorderColor = System.Drawing.Color.Gray;
            this.cmbConnMode.ButtonBorderWidth = 1;
            this.cmbConnMode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmbConnMode.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbConnMode.HoverColor = System.Drawing.Color.Empty;
            this.cmbConnMode.HoverImage = null;
            this.cmbConnMode.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.cmbConnMode.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.cmbConnMode.InnerListBox.Name = "";
            this.cmbConnMode.InnerListBox.ScrollBarWidth = 12;
            this.cmbConnMode.InnerListBox.TabIndex = 0;
            this.cmbConnMode.InnerListBox.Value = 0D;
            this.cmbConnMode.IsDrawText = false;
            this.cmbConnMode.IsPureColor = true;
            this.cmbConnMode.ItemHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cmbConnMode.Location = new System.Drawing.Point(224, 468);
            this.cmbConnMode.Name = "cmbConnMode";
            this.cmbConnMode.NormalImage = null;
            this.cmbConnMode.PaddingLeft = 2;
            this.cmbConnMode.PressColor = System.Drawing.Color.Empty;
            this.cmbConnMode.PressedImage = null;
            this.cmbConnMode.Radius = 0;
            this.cmbConnMode.SelectedIndex = -1;
            this.cmbConnMode.ShowArrow = true;
            this.cmbConnMode.ShowButtonBorder = true;
            this.cmbConnMode.Size = new System.Drawing.Size(102, 25);
            this.cmbConnMode.TabIndex = 2;
            this.cmbConnMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbConnMode.TextPadding = 3;
            this.cmbConnMode.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmbConnMode.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.cmbConnMode.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.cmbConnMode.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.cmbConnMode.ToolStripDropDown.Name = "";
            this.cmbConnMode.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.cmbConnMode.ToolStripDropDown.Resizable = false;
            this.cmbConnMode.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.cmbConnMode.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.cmbConnMode.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.cmbConnMode.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            this.cmbConnMode.SelectedIndexChanged += new System.EventHandler(this.cmbConnMode_SelectedIndexChanged);
            // 
            // chkAutoNode
            // 
            this.chkAutoNode.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoNode.Checked = true;
            this.chkAutoNode.CheckFlagColor = System.Drawing.Color.Black;
            this.chkAutoNode.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoNode.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkAutoNode.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkAutoNode.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkAutoNode.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkAutoNode.CheckRectColor = System.Drawing.Color.Gainsboro;
            this.chkAutoNode.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoNode.CheckRectWidth = 14;
            this.chkAutoNode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoNode.InnerPaddingWidth = 2;
            this.chkAutoNode.InnerRectInflate = 3;
            this.chkAutoNode.Location = new System.Drawing.Point(110, 472);
            this.chkAutoNode.Name = "chkAutoNode";
            this.chkAutoNode.Size = new System.Drawing.Size(100, 19);
            this.chkAutoNode.SpaceBetweenCheckMarkAndText = 3;
            this.chkAutoNode.TabIndex = 1;
            this.chkAutoNode.Text = "";
            this.chkAutoNode.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoNode.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkAutoNode.CheckStateChanged += new System.EventHandler(this.chkAutoNode_CheckStateChanged);
            this.chkAutoNode.Click += new System.EventHandler(this.chkAutoNode_Click);
            // 
            // cmbArea
            // 
            this.cmbArea.AdaptImage = true;
            this.cmbArea.AutoDrawSelecedItem = true;
            this.cmbArea.BackColor = System.Drawing.Color.DimGray;
            this.cmbArea.BaseColor = System.Drawing.Color.Transparent;
            this.cmbArea.ButtonBorderColor = System.Drawing.Color.Gray;
            this.cmbArea.ButtonBorderWidth = 1;
            this.cmbArea.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmbArea.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbArea.HoverColor = System.Drawing.Color.Empty;
            this.cmbArea.HoverImage = null;
            this.cmbArea.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.cmbArea.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.cmbArea.InnerListBox.Name = "";
            this.cmbArea.InnerListBox.ScrollBarWidth = 12;
            this.cmbArea.InnerListBox.TabIndex = 0;
            this.cmbArea.InnerListBox.Value = 0D;
            this.cmbArea.IsDrawText = false;
            this.cmbArea.IsPureColor = true;
            this.cmbArea.ItemHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cmbArea.Location = new System.Drawing.Point(3, 468);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.NormalImage = null;
            this.cmbArea.PaddingLeft = 2;
            this.cmbArea.PressColor = System.Drawing.Color.Empty;
            this.cmbArea.PressedImage = null;
            this.cmbArea.Radius = 0;
            this.cmbArea.SelectedIndex = -1;
            this.cmbArea.ShowArrow = true;
            this.cmbArea.ShowButtonBorder = true;
            this.cmbArea.Size = new System.Drawing.Size(100, 25);
            this.cmbArea.TabIndex = 8;
            this.cmbArea.Text = "";
            this.cmbArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbArea.TextPadding = 3;
            this.cmbArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmbArea.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.cmbArea.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.cmbArea.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.cmbArea.ToolStripDropDown.Name = "";
            this.cmbArea.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.cmbArea.ToolStripDropDown.Resizable = false;
            this.cmbArea.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.cmbArea.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.cmbArea.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.cmbArea.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // ConnSettings2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(330, 500);
            this.CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("ConnSettings2.CloseBox.HoverImage")));
            this.CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("ConnSettings2.CloseBox.NormalImage")));
            this.CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("ConnSettings2.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(18, 18);
            this.Controls.Add(this.gdv);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.cmbRouteType);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.dSkinLabel2);
            this.Controls.Add(this.dSkinLabel1);
            this.Controls.Add(this.cmbConnMode);
            this.Controls.Add(this.chkAutoNode);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.Name = "ConnSettings2";
            this.Text = "ConnSettings2";
            this.Load += new System.EventHandler(this.ConnSettings2_Load);
            this.Shown += new System.EventHandler(this.ConnSettings2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRouteType.InnerListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConnMode.InnerListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbArea.InnerListBox)).EndInit();
            this.ResumeLayout(false);

        }

        private DSkin.Controls.DSkinCheckBox chkAutoNode;
        private DSkin.Controls.DSkinComboBox cmbConnMode;
        private DSkin.Controls.DSkinComboBox cmbRouteType;
        private DSkin.Controls.DSkinListBox gdv;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.DirectUI.DuiPictureBox duiPictureReping;
        private DSkin.Controls.DSkinComboBox cmbArea;
    }
}
