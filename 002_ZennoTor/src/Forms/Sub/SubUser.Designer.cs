namespace ZennoTor.Forms.Sub
{
    partial class SubUser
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubUser));
            this.dSkinPictureBox1 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.labUserName = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.labUserLevel = new DSkin.Controls.DSkinLabel();
            this.labExprire = new DSkin.Controls.DSkinLabel();
            this.btnBuy = new DSkin.Controls.DSkinButton();
            this.btnService = new DSkin.Controls.DSkinButton();
            this.btnUserCenter = new DSkin.Controls.DSkinButton();
            this.labLoginTime = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel8 = new DSkin.Controls.DSkinLabel();
            this.labLoginIP = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel5 = new DSkin.Controls.DSkinLabel();
            this.labExpireTime = new DSkin.Controls.DSkinLabel();
            this.labExpire = new DSkin.Controls.DSkinLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlBuy = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel6 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinPictureBox2 = new DSkin.Controls.DSkinPictureBox();
            this.pnlUserInfo2 = new DSkin.Controls.DSkinPanel();
            this.pnlBuy.SuspendLayout();
            this.pnlUserInfo2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinPictureBox1
            // 
            this.dSkinPictureBox1.Image = global::ZennoTor.Properties.Resources.logo;
            this.dSkinPictureBox1.Images = new System.Drawing.Image[] {
        global::ZennoTor.Properties.Resources.logo};
            this.dSkinPictureBox1.Interval = 40;
            this.dSkinPictureBox1.Location = new System.Drawing.Point(108, 65);
            this.dSkinPictureBox1.Name = "dSkinPictureBox1";
            this.dSkinPictureBox1.Size = new System.Drawing.Size(100, 100);
            this.dSkinPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dSkinPictureBox1.TabIndex = 0;
            this.dSkinPictureBox1.Text = "dSkinPictureBox1";
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel1.ForeColor = System.Drawing.Color.Yellow;
            this.dSkinLabel1.Location = new System.Drawing.Point(50, 201);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(45, 24);
            this.dSkinLabel1.TabIndex = 1;
            this.dSkinLabel1.Text = "User";
            // 
            // labUserName
            // 
            this.labUserName.AutoEllipsis = true;
            this.labUserName.AutoSize = false;
            this.labUserName.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.labUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labUserName.Location = new System.Drawing.Point(62, 231);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(241, 23);
            this.labUserName.TabIndex = 2;
            this.labUserName.Text = "UserName";
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel3.Location = new System.Drawing.Point(50, 269);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(63, 20);
            this.dSkinLabel3.TabIndex = 3;
            this.dSkinLabel3.Text = "Level:";
            // 
            // dSkinLabel4
            // 
            this.dSkinLabel4.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel4.Location = new System.Drawing.Point(64, 295);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(49, 20);
            this.dSkinLabel4.TabIndex = 4;
            this.dSkinLabel4.Text = "Expires:";
            // 
            // labUserLevel
            // 
            this.labUserLevel.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.labUserLevel.Location = new System.Drawing.Point(121, 269);
            this.labUserLevel.Name = "labUserLevel";
            this.labUserLevel.Size = new System.Drawing.Size(10, 19);
            this.labUserLevel.TabIndex = 5;
            this.labUserLevel.Text = "--";
            // 
            // labExprire
            // 
            this.labExprire.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.labExprire.Location = new System.Drawing.Point(121, 295);
            this.labExprire.Name = "labExprire";
            this.labExprire.Size = new System.Drawing.Size(10, 19);
            this.labExprire.TabIndex = 6;
            this.labExprire.Text = "--";
            // 
            // btnBuy
            // 
            this.btnBuy.AdaptImage = true;
            this.btnBuy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnBuy.BaseColor = System.Drawing.Color.Transparent;
            this.btnBuy.Borders.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBuy.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBuy.ButtonBorderColor = System.Drawing.Color.Yellow;
            this.btnBuy.ButtonBorderWidth = 0;
            this.btnBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBuy.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btnBuy.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnBuy.HoverImage = null;
            this.btnBuy.IsPureColor = true;
            this.btnBuy.Location = new System.Drawing.Point(109, 463);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.NormalImage = null;
            this.btnBuy.PressColor = System.Drawing.Color.Empty;
            this.btnBuy.PressedImage = null;
            this.btnBuy.Radius = 0;
            this.btnBuy.ShowButtonBorder = true;
            this.btnBuy.Size = new System.Drawing.Size(116, 35);
            this.btnBuy.TabIndex = 7;
            this.btnBuy.Text = "Buy";
            this.btnBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBuy.TextPadding = 0;
            this.btnBuy.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnService
            // 
            this.btnService.AdaptImage = true;
            this.btnService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnService.BaseColor = System.Drawing.Color.Transparent;
            this.btnService.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnService.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnService.ButtonBorderWidth = 0;
            this.btnService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnService.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnService.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnService.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btnService.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnService.HoverImage = null;
            this.btnService.IsPureColor = true;
            this.btnService.Location = new System.Drawing.Point(0, 463);
            this.btnService.Name = "btnService";
            this.btnService.NormalImage = null;
            this.btnService.PressColor = System.Drawing.Color.Empty;
            this.btnService.PressedImage = null;
            this.btnService.Radius = 0;
            this.btnService.ShowButtonBorder = true;
            this.btnService.Size = new System.Drawing.Size(109, 35);
            this.btnService.TabIndex = 8;
            this.btnService.Text = "Service";
            this.btnService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnService.TextPadding = 0;
            this.btnService.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // btnUserCenter
            // 
            this.btnUserCenter.AdaptImage = true;
            this.btnUserCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnUserCenter.BaseColor = System.Drawing.Color.Transparent;
            this.btnUserCenter.Borders.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUserCenter.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUserCenter.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnUserCenter.ButtonBorderWidth = 0;
            this.btnUserCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUserCenter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUserCenter.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnUserCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btnUserCenter.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnUserCenter.HoverImage = null;
            this.btnUserCenter.IsPureColor = true;
            this.btnUserCenter.Location = new System.Drawing.Point(224, 463);
            this.btnUserCenter.Name = "btnUserCenter";
            this.btnUserCenter.NormalImage = null;
            this.btnUserCenter.PressColor = System.Drawing.Color.Empty;
            this.btnUserCenter.PressedImage = null;
            this.btnUserCenter.Radius = 0;
            this.btnUserCenter.ShowButtonBorder = true;
            this.btnUserCenter.Size = new System.Drawing.Size(105, 35);
            this.btnUserCenter.TabIndex = 9;
            this.btnUserCenter.Text = "User Center";
            this.btnUserCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUserCenter.TextPadding = 0;
            this.btnUserCenter.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnUserCenter.Click += new System.EventHandler(this.btnUserCenter_Click);
            // 
            // labLoginTime
            // 
            this.labLoginTime.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.labLoginTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labLoginTime.Location = new System.Drawing.Point(99, 3);
            this.labLoginTime.Name = "labLoginTime";
            this.labLoginTime.Size = new System.Drawing.Size(10, 19);
            this.labLoginTime.TabIndex = 13;
            this.labLoginTime.Text = "--";
            // 
            // dSkinLabel8
            // 
            this.dSkinLabel8.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dSkinLabel8.Location = new System.Drawing.Point(28, 3);
            this.dSkinLabel8.Name = "dSkinLabel8";
            this.dSkinLabel8.Size = new System.Drawing.Size(63, 20);
            this.dSkinLabel8.TabIndex = 12;
            this.dSkinLabel8.Text = "Login time:";
            // 
            // labLoginIP
            // 
            this.labLoginIP.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.labLoginIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labLoginIP.Location = new System.Drawing.Point(99, 29);
            this.labLoginIP.Name = "labLoginIP";
            this.labLoginIP.Size = new System.Drawing.Size(10, 19);
            this.labLoginIP.TabIndex = 15;
            this.labLoginIP.Text = "--";
            // 
            // dSkinLabel5
            // 
            this.dSkinLabel5.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dSkinLabel5.Location = new System.Drawing.Point(39, 29);
            this.dSkinLabel5.Name = "dSkinLabel5";
            this.dSkinLabel5.Size = new System.Drawing.Size(48, 20);
            this.dSkinLabel5.TabIndex = 14;
            this.dSkinLabel5.Text = "Login IP:";
            // 
            // labExpireTime
            // 
            this.labExpireTime.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.labExpireTime.Location = new System.Drawing.Point(121, 321);
            this.labExpireTime.Name = "labExpireTime";
            this.labExpireTime.Size = new System.Drawing.Size(10, 19);
            this.labExpireTime.TabIndex = 17;
            this.labExpireTime.Text = "--";
            // 
            // labExpire
            // 
            this.labExpire.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.labExpire.Location = new System.Drawing.Point(50, 321);
            this.labExpire.Name = "labExpire";
            this.labExpire.Size = new System.Drawing.Size(63, 20);
            this.labExpire.TabIndex = 16;
            this.labExpire.Text = "Remaining:";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlBuy
            // 
            this.pnlBuy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBuy.BackColor = System.Drawing.Color.Transparent;
            this.pnlBuy.Controls.Add(this.dSkinLabel6);
            this.pnlBuy.Controls.Add(this.dSkinLabel2);
            this.pnlBuy.Controls.Add(this.dSkinPictureBox2);
            this.pnlBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBuy.Location = new System.Drawing.Point(46, 354);
            this.pnlBuy.Name = "pnlBuy";
            this.pnlBuy.RightBottom = ((System.Drawing.Image)(resources.GetObject("pnlBuy.RightBottom")));
            this.pnlBuy.Size = new System.Drawing.Size(250, 84);
            this.pnlBuy.TabIndex = 18;
            this.pnlBuy.Text = "";
            this.pnlBuy.Click += new System.EventHandler(this.pnlBuy_Click);
            // 
            // dSkinLabel6
            // 
            this.dSkinLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dSkinLabel6.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dSkinLabel6.Location = new System.Drawing.Point(98, 44);
            this.dSkinLabel6.Name = "dSkinLabel6";
            this.dSkinLabel6.Size = new System.Drawing.Size(84, 20);
            this.dSkinLabel6.TabIndex = 18;
            this.dSkinLabel6.Text = "Buy now";
            this.dSkinLabel6.Click += new System.EventHandler(this.pnlBuy_Click);
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dSkinLabel2.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.dSkinLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dSkinLabel2.Location = new System.Drawing.Point(98, 21);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(112, 20);
            this.dSkinLabel2.TabIndex = 17;
            this.dSkinLabel2.Text = "No active plan";
            this.dSkinLabel2.Click += new System.EventHandler(this.pnlBuy_Click);
            // 
            // dSkinPictureBox2
            // 
            this.dSkinPictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dSkinPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("dSkinPictureBox2.Image")));
            this.dSkinPictureBox2.Images = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("dSkinPictureBox2.Images")))};
            this.dSkinPictureBox2.Interval = 40;
            this.dSkinPictureBox2.Location = new System.Drawing.Point(34, 18);
            this.dSkinPictureBox2.Name = "dSkinPictureBox2";
            this.dSkinPictureBox2.Size = new System.Drawing.Size(52, 50);
            this.dSkinPictureBox2.TabIndex = 0;
            this.dSkinPictureBox2.Text = "dSkinPictureBox2";
            this.dSkinPictureBox2.Click += new System.EventHandler(this.pnlBuy_Click);
            // 
            // pnlUserInfo2
            // 
            this.pnlUserInfo2.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserInfo2.Controls.Add(this.dSkinLabel8);
            this.pnlUserInfo2.Controls.Add(this.labLoginTime);
            this.pnlUserInfo2.Controls.Add(this.dSkinLabel5);
            this.pnlUserInfo2.Controls.Add(this.labLoginIP);
            this.pnlUserInfo2.Location = new System.Drawing.Point(18, 357);
            this.pnlUserInfo2.Name = "pnlUserInfo2";
            this.pnlUserInfo2.RightBottom = ((System.Drawing.Image)(resources.GetObject("pnlUserInfo2.RightBottom")));
            this.pnlUserInfo2.Size = new System.Drawing.Size(295, 57);
            this.pnlUserInfo2.TabIndex = 19;
            this.pnlUserInfo2.Text = "";
            // 
            // SubUser
            // 
            this.ClientSize = new System.Drawing.Size(330, 500);
            this.CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.HoverImage")));
            this.CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.NormalImage")));
            this.CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(18, 18);
            this.Controls.Add(this.pnlUserInfo2);
            this.Controls.Add(this.pnlBuy);
            this.Controls.Add(this.labExpireTime);
            this.Controls.Add(this.labExpire);
            this.Controls.Add(this.btnUserCenter);
            this.Controls.Add(this.btnService);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.labExprire);
            this.Controls.Add(this.labUserLevel);
            this.Controls.Add(this.dSkinLabel4);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.dSkinLabel1);
            this.Controls.Add(this.dSkinPictureBox1);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.Name = "SubUser";
            this.Text = "SubUser";
            this.Load += new System.EventHandler(this.SubUser_Load);
            this.pnlBuy.ResumeLayout(false);
            this.pnlBuy.PerformLayout();
            this.pnlUserInfo2.ResumeLayout(false);
            this.pnlUserInfo2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DSkin.Controls.DSkinPictureBox dSkinPictureBox1;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinLabel labUserName;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.Controls.DSkinLabel labUserLevel;
        private DSkin.Controls.DSkinLabel labExprire;
        private DSkin.Controls.DSkinButton btnBuy;
        private DSkin.Controls.DSkinButton btnService;
        private DSkin.Controls.DSkinButton btnUserCenter;
        private DSkin.Controls.DSkinLabel labLoginTime;
        private DSkin.Controls.DSkinLabel dSkinLabel8;
        private DSkin.Controls.DSkinLabel labLoginIP;
        private DSkin.Controls.DSkinLabel dSkinLabel5;
        private DSkin.Controls.DSkinLabel labExpireTime;
        private DSkin.Controls.DSkinLabel labExpire;
        private System.Windows.Forms.Timer timer1;
        private DSkin.Controls.DSkinPanel pnlBuy;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox2;
        private DSkin.Controls.DSkinLabel dSkinLabel6;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinPanel pnlUserInfo2;
    }
}
