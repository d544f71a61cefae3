namespace ZennoTor.Forms
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.dSkinProgressIndicator1 = new DSkin.Controls.DSkinProgressIndicator();
            this.btnLogin = new DSkin.Controls.DSkinButton();
            this.labStatus = new DSkin.Controls.DSkinLabel();
            this.btnRegist = new DSkin.Controls.DSkinButton();
            this.btnFindPwd = new DSkin.Controls.DSkinButton();
            this.chkZdlogin = new DSkin.Controls.DSkinCheckBox();
            this.chkJZPwd = new DSkin.Controls.DSkinCheckBox();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.txtPwd = new DSkin.Controls.DSkinTextBox();
            this.duiPictureBox2 = new DSkin.DirectUI.DuiPictureBox();
            this.dSkinPanel2 = new DSkin.Controls.DSkinPanel();
            this.txtId = new DSkin.Controls.DSkinTextBox();
            this.duiPictureBox3 = new DSkin.DirectUI.DuiPictureBox();
            this.dSkinPanel1.SuspendLayout();
            this.dSkinPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinProgressIndicator1
            // 
            this.dSkinProgressIndicator1.AnimationSpeed = 90;
            this.dSkinProgressIndicator1.AutoStart = true;
            this.dSkinProgressIndicator1.CircleColor = System.Drawing.Color.White;
            this.dSkinProgressIndicator1.CircleSize = 0.8F;
            this.dSkinProgressIndicator1.Location = new System.Drawing.Point(254, 184);
            this.dSkinProgressIndicator1.Name = "dSkinProgressIndicator1";
            this.dSkinProgressIndicator1.NumberOfCircles = 10;
            this.dSkinProgressIndicator1.Percentage = 0F;
            this.dSkinProgressIndicator1.Size = new System.Drawing.Size(33, 33);
            this.dSkinProgressIndicator1.TabIndex = 8;
            this.dSkinProgressIndicator1.Text = "dSkinProgressIndicator1";
            this.dSkinProgressIndicator1.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.AdaptImage = true;
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.BaseColor = System.Drawing.Color.DimGray;
            this.btnLogin.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnLogin.ButtonBorderWidth = 1;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLogin.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnLogin.HoverColor = System.Drawing.Color.Empty;
            this.btnLogin.HoverImage = null;
            this.btnLogin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogin.ImageOffset = new System.Drawing.Point(10, 0);
            this.btnLogin.IsPureColor = true;
            this.btnLogin.Location = new System.Drawing.Point(91, 180);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormalImage = null;
            this.btnLogin.PressColor = System.Drawing.Color.Empty;
            this.btnLogin.PressedImage = null;
            this.btnLogin.Radius = 40;
            this.btnLogin.ShowButtonBorder = true;
            this.btnLogin.Size = new System.Drawing.Size(209, 40);
            this.btnLogin.TabIndex = 17;
            this.btnLogin.Text = "";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLogin.TextPadding = 0;
            this.btnLogin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // labStatus
            // 
            this.labStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labStatus.AutoSize = false;
            this.labStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.labStatus.Location = new System.Drawing.Point(8, 237);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(392, 19);
            this.labStatus.TabIndex = 11;
            this.labStatus.Text = "";
            this.labStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegist
            // 
            this.btnRegist.AdaptImage = true;
            this.btnRegist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRegist.BaseColor = System.Drawing.Color.Transparent;
            this.btnRegist.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.btnRegist.ButtonBorderWidth = 0;
            this.btnRegist.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRegist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnRegist.HoverColor = System.Drawing.Color.Empty;
            this.btnRegist.HoverImage = null;
            this.btnRegist.IsPureColor = true;
            this.btnRegist.Location = new System.Drawing.Point(306, 64);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.NormalImage = null;
            this.btnRegist.PressColor = System.Drawing.Color.Transparent;
            this.btnRegist.PressedImage = null;
            this.btnRegist.Radius = 10;
            this.btnRegist.ShowButtonBorder = true;
            this.btnRegist.Size = new System.Drawing.Size(76, 18);
            this.btnRegist.TabIndex = 10;
            this.btnRegist.Text = "";
            this.btnRegist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRegist.TextPadding = 0;
            this.btnRegist.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.btnRegist.MouseEnter += new System.EventHandler(this.btnRegist_MouseEnter);
            this.btnRegist.MouseLeave += new System.EventHandler(this.btnRegist_MouseLeave);
            // 
            // btnFindPwd
            // 
            this.btnFindPwd.AdaptImage = true;
            this.btnFindPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFindPwd.BaseColor = System.Drawing.Color.Transparent;
            this.btnFindPwd.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.btnFindPwd.ButtonBorderWidth = 0;
            this.btnFindPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindPwd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFindPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnFindPwd.HoverColor = System.Drawing.Color.Transparent;
            this.btnFindPwd.HoverImage = null;
            this.btnFindPwd.IsPureColor = true;
            this.btnFindPwd.Location = new System.Drawing.Point(306, 107);
            this.btnFindPwd.Name = "btnFindPwd";
            this.btnFindPwd.NormalImage = null;
            this.btnFindPwd.PressColor = System.Drawing.Color.Transparent;
            this.btnFindPwd.PressedImage = null;
            this.btnFindPwd.Radius = 10;
            this.btnFindPwd.ShowButtonBorder = true;
            this.btnFindPwd.Size = new System.Drawing.Size(76, 18);
            this.btnFindPwd.TabIndex = 9;
            this.btnFindPwd.Text = "";
            this.btnFindPwd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFindPwd.TextPadding = 0;
            this.btnFindPwd.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFindPwd.Click += new System.EventHandler(this.btnFindPwd_Click);
            this.btnFindPwd.MouseEnter += new System.EventHandler(this.btnRegist_MouseEnter);
            this.btnFindPwd.MouseLeave += new System.EventHandler(this.btnRegist_MouseLeave);
            // 
            // chkZdlogin
            // 
            this.chkZdlogin.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkZdlogin.Checked = false;
            this.chkZdlogin.CheckedHover = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.CheckedHover")));
            this.chkZdlogin.CheckedNormal = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.CheckedNormal")));
            this.chkZdlogin.CheckedPressed = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.CheckedPressed")));
            this.chkZdlogin.CheckFlagColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(2)))));
            this.chkZdlogin.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkZdlogin.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkZdlogin.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkZdlogin.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkZdlogin.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkZdlogin.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkZdlogin.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkZdlogin.CheckRectWidth = 13;
            this.chkZdlogin.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkZdlogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.chkZdlogin.IndeterminateHover = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.IndeterminateHover")));
            this.chkZdlogin.IndeterminateNormal = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.IndeterminateNormal")));
            this.chkZdlogin.IndeterminatePressed = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.IndeterminatePressed")));
            this.chkZdlogin.InnerPaddingWidth = 2;
            this.chkZdlogin.InnerRectInflate = 3;
            this.chkZdlogin.Location = new System.Drawing.Point(185, 142);
            this.chkZdlogin.Name = "chkZdlogin";
            this.chkZdlogin.Size = new System.Drawing.Size(74, 19);
            this.chkZdlogin.SpaceBetweenCheckMarkAndText = 3;
            this.chkZdlogin.TabIndex = 3;
            this.chkZdlogin.Text = "";
            this.chkZdlogin.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkZdlogin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkZdlogin.UncheckedHover = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.UncheckedHover")));
            this.chkZdlogin.UncheckedNormal = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.UncheckedNormal")));
            this.chkZdlogin.UncheckedPressed = ((System.Drawing.Image)(resources.GetObject("chkZdlogin.UncheckedPressed")));
            // 
            // chkJZPwd
            // 
            this.chkJZPwd.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkJZPwd.Checked = false;
            this.chkJZPwd.CheckedHover = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.CheckedHover")));
            this.chkJZPwd.CheckedNormal = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.CheckedNormal")));
            this.chkJZPwd.CheckedPressed = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.CheckedPressed")));
            this.chkJZPwd.CheckFlagColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(2)))));
            this.chkJZPwd.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkJZPwd.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkJZPwd.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkJZPwd.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkJZPwd.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkJZPwd.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkJZPwd.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkJZPwd.CheckRectWidth = 13;
            this.chkJZPwd.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkJZPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.chkJZPwd.IndeterminateHover = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.IndeterminateHover")));
            this.chkJZPwd.IndeterminateNormal = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.IndeterminateNormal")));
            this.chkJZPwd.IndeterminatePressed = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.IndeterminatePressed")));
            this.chkJZPwd.InnerPaddingWidth = 2;
            this.chkJZPwd.InnerRectInflate = 3;
            this.chkJZPwd.Location = new System.Drawing.Point(94, 142);
            this.chkJZPwd.Name = "chkJZPwd";
            this.chkJZPwd.Size = new System.Drawing.Size(74, 19);
            this.chkJZPwd.SpaceBetweenCheckMarkAndText = 3;
            this.chkJZPwd.TabIndex = 4;
            this.chkJZPwd.Text = "";
            this.chkJZPwd.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkJZPwd.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkJZPwd.UncheckedHover = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.UncheckedHover")));
            this.chkJZPwd.UncheckedNormal = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.UncheckedNormal")));
            this.chkJZPwd.UncheckedPressed = ((System.Drawing.Image)(resources.GetObject("chkJZPwd.UncheckedPressed")));
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(19)))), ((int)(((byte)(26)))));
            this.dSkinPanel1.Borders.AllColor = System.Drawing.Color.Gray;
            this.dSkinPanel1.Borders.BottomColor = System.Drawing.Color.Gray;
            this.dSkinPanel1.Borders.LeftColor = System.Drawing.Color.Gray;
            this.dSkinPanel1.Borders.RightColor = System.Drawing.Color.Gray;
            this.dSkinPanel1.Borders.TopColor = System.Drawing.Color.Gray;
            this.dSkinPanel1.Controls.Add(this.txtPwd);
            this.dSkinPanel1.DuiBackgroundRender.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dSkinPanel1.DuiBackgroundRender.Radius = 1;
            this.dSkinPanel1.DuiBackgroundRender.RenderBorders = true;
            this.dSkinPanel1.DUIControls.Add(this.duiPictureBox2);
            this.dSkinPanel1.Location = new System.Drawing.Point(94, 98);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(206, 34);
            this.dSkinPanel1.TabIndex = 2;
            this.dSkinPanel1.MouseEnter += new System.EventHandler(this.dSkinPanel1_MouseEnter);
            this.dSkinPanel1.MouseLeave += new System.EventHandler(this.dSkinPanel2_MouseLeave);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(19)))), ((int)(((byte)(26)))));
            this.txtPwd.BitmapCache = false;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPwd.ForeColor = System.Drawing.Color.White;
            this.txtPwd.Location = new System.Drawing.Point(39, 9);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Size = new System.Drawing.Size(151, 16);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.TransparencyKey = System.Drawing.Color.Empty;
            this.txtPwd.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.txtPwd.WaterFont = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPwd.WaterText = "";
            this.txtPwd.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtPwd.MouseEnter += new System.EventHandler(this.txtId_MouseEnter);
            this.txtPwd.MouseLeave += new System.EventHandler(this.txtPwd_MouseLeave);
            // 
            // duiPictureBox2
            // 
            this.duiPictureBox2.AutoSize = false;
            this.duiPictureBox2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox2.Image = global::ZennoTor.Properties.Resources.pwd_24;
            this.duiPictureBox2.Images = new System.Drawing.Image[] {
        global::ZennoTor.Properties.Resources.pwd_24};
            this.duiPictureBox2.Location = new System.Drawing.Point(5, 5);
            this.duiPictureBox2.Name = "duiPictureBox2";
            this.duiPictureBox2.Size = new System.Drawing.Size(24, 24);
            this.duiPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // dSkinPanel2
            // 
            this.dSkinPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(19)))), ((int)(((byte)(26)))));
            this.dSkinPanel2.Borders.AllColor = System.Drawing.Color.Gray;
            this.dSkinPanel2.Borders.BottomColor = System.Drawing.Color.Gray;
            this.dSkinPanel2.Borders.LeftColor = System.Drawing.Color.Gray;
            this.dSkinPanel2.Borders.RightColor = System.Drawing.Color.Gray;
            this.dSkinPanel2.Borders.TopColor = System.Drawing.Color.Gray;
            this.dSkinPanel2.Controls.Add(this.txtId);
            this.dSkinPanel2.DuiBackgroundRender.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dSkinPanel2.DuiBackgroundRender.Radius = 2;
            this.dSkinPanel2.DuiBackgroundRender.RenderBorders = true;
            this.dSkinPanel2.DUIControls.Add(this.duiPictureBox3);
            this.dSkinPanel2.Location = new System.Drawing.Point(94, 55);
            this.dSkinPanel2.Name = "dSkinPanel2";
            this.dSkinPanel2.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel2.RightBottom")));
            this.dSkinPanel2.Size = new System.Drawing.Size(206, 34);
            this.dSkinPanel2.TabIndex = 1;
            this.dSkinPanel2.MouseEnter += new System.EventHandler(this.dSkinPanel1_MouseEnter);
            this.dSkinPanel2.MouseLeave += new System.EventHandler(this.dSkinPanel2_MouseLeave);
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(19)))), ((int)(((byte)(26)))));
            this.txtId.BitmapCache = false;
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtId.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtId.ForeColor = System.Drawing.Color.White;
            this.txtId.Location = new System.Drawing.Point(39, 9);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(151, 16);
            this.txtId.TabIndex = 0;
            this.txtId.TransparencyKey = System.Drawing.Color.Empty;
            this.txtId.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.txtId.WaterFont = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtId.WaterText = "";
            this.txtId.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtId.MouseEnter += new System.EventHandler(this.txtId_MouseEnter);
            this.txtId.MouseLeave += new System.EventHandler(this.txtPwd_MouseLeave);
            // 
            // duiPictureBox3
            // 
            this.duiPictureBox3.AutoSize = false;
            this.duiPictureBox3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox3.Image = global::ZennoTor.Properties.Resources.account_32;
            this.duiPictureBox3.Images = new System.Drawing.Image[] {
        global::ZennoTor.Properties.Resources.account_32};
            this.duiPictureBox3.Location = new System.Drawing.Point(5, 5);
            this.duiPictureBox3.Name = "duiPictureBox3";
            this.duiPictureBox3.Size = new System.Drawing.Size(24, 24);
            this.duiPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(407, 262);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.dSkinProgressIndicator1);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnFindPwd);
            this.Controls.Add(this.chkZdlogin);
            this.Controls.Add(this.chkJZPwd);
            this.Controls.Add(this.dSkinPanel1);
            this.Controls.Add(this.dSkinPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.MoveMode = DSkin.Forms.MoveModes.Whole;
            this.Name = "LoginForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.dSkinPanel2.ResumeLayout(false);
            this.dSkinPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private DSkin.Controls.DSkinPanel dSkinPanel2;
        private DSkin.Controls.DSkinTextBox txtId;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinTextBox txtPwd;
        private DSkin.Controls.DSkinCheckBox chkZdlogin;
        private DSkin.Controls.DSkinCheckBox chkJZPwd;
        private DSkin.DirectUI.DuiPictureBox duiPictureBox2;
        private DSkin.Controls.DSkinProgressIndicator dSkinProgressIndicator1;
        private DSkin.Controls.DSkinButton btnRegist;
        private DSkin.Controls.DSkinButton btnFindPwd;
        private DSkin.Controls.DSkinLabel labStatus;
        private DSkin.Controls.DSkinButton btnLogin;
        private DSkin.DirectUI.DuiPictureBox duiPictureBox3;
    }
}
