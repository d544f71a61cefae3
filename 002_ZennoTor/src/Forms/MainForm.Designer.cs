namespace ZennoTor.Forms
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DSkin.Forms.SystemButton systemButton1 = new DSkin.Forms.SystemButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.切换账号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员中心ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高级设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出加速器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dSkinToolTip1 = new DSkin.Controls.DSkinToolTip(this.components);
            this.btnBackToMain = new DSkin.Controls.DSkinButton();
            this.btnSpeedSetting = new DSkin.Controls.DSkinButton();
            this.btnReconn = new DSkin.Controls.DSkinButton();
            this.picIcon = new DSkin.Controls.DSkinPictureBox();
            this.labSendRate = new DSkin.Controls.DSkinLabel();
            this.labServerName = new DSkin.Controls.DSkinLabel();
            this.labRouteType = new DSkin.Controls.DSkinLabel();
            this.labConnMode = new DSkin.Controls.DSkinLabel();
            this.connTimer = new System.Windows.Forms.Timer(this.components);
            this.tabMain = new DSkin.Controls.DSkinTabControl();
            this.dSkinTabPage1 = new DSkin.Controls.DSkinTabPage();
            this.pageBarPanel = new DSkin.Controls.DSkinBaseControl();
            this.btnAddGame = new DSkin.Controls.DSkinButton();
            this.gameBox = new DSkin.Controls.DSkinListBox();
            this.dSkinTabPage2 = new DSkin.Controls.DSkinTabPage();
            this.labTimes = new DSkin.Controls.DSkinLabel();
            this.labLog = new DSkin.Controls.DSkinLabel();
            this.panelBottom = new DSkin.Controls.DSkinPanel();
            this.btnSpeedSetting2 = new DSkin.Controls.DSkinButton();
            this.labReciveRate = new DSkin.Controls.DSkinLabel();
            this.labTime = new DSkin.Controls.DSkinLabel();
            this.btnConn = new DSkin.Controls.DSkinButton();
            this.labGameName = new DSkin.Controls.DSkinLabel();
            this.skinAnimatorImg1 = new DSKinDemo.Controls.SkinAnimatorImg();
            this.panelMain = new DSkin.Controls.DSkinPanel();
            this.checkConnTimer = new System.Windows.Forms.Timer(this.components);
            this.changeStateTimer = new System.Windows.Forms.Timer(this.components);
            this.dialStateChecktimer = new System.Windows.Forms.Timer(this.components);
            this.dSkinContextMenuStrip1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.dSkinTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gameBox)).BeginInit();
            this.dSkinTabPage2.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.skinAnimatorImg1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.dSkinContextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "游戏加速器";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // dSkinContextMenuStrip1
            // 
            this.dSkinContextMenuStrip1.Arrow = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinContextMenuStrip1.Back = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinContextMenuStrip1.BackRadius = 4;
            this.dSkinContextMenuStrip1.Base = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.dSkinContextMenuStrip1.DropShadowEnabled = false;
            this.dSkinContextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 9.7F);
            this.dSkinContextMenuStrip1.Fore = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinContextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.ItemAnamorphosis = false;
            this.dSkinContextMenuStrip1.ItemBorder = System.Drawing.Color.Gray;
            this.dSkinContextMenuStrip1.ItemBorderShow = false;
            this.dSkinContextMenuStrip1.ItemHover = System.Drawing.Color.Gray;
            this.dSkinContextMenuStrip1.ItemPressed = System.Drawing.Color.DimGray;
            this.dSkinContextMenuStrip1.ItemRadius = 4;
            this.dSkinContextMenuStrip1.ItemRadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.切换账号ToolStripMenuItem,
            this.会员中心ToolStripMenuItem,
            this.高级设置ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.关于我们ToolStripMenuItem,
            this.退出加速器ToolStripMenuItem});
            this.dSkinContextMenuStrip1.ItemSplitter = System.Drawing.Color.DimGray;
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip1.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.Size = new System.Drawing.Size(144, 178);
            this.dSkinContextMenuStrip1.SkinAllColor = true;
            this.dSkinContextMenuStrip1.TitleAnamorphosis = false;
            this.dSkinContextMenuStrip1.TitleColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinContextMenuStrip1.TitleRadius = 4;
            this.dSkinContextMenuStrip1.TitleRadiusStyle = DSkin.Common.RoundStyle.None;
            // 
            // 切换账号ToolStripMenuItem
            // 
            this.切换账号ToolStripMenuItem.Name = "切换账号ToolStripMenuItem";
            this.切换账号ToolStripMenuItem.Size = new System.Drawing.Size(143, 24);
            this.切换账号ToolStripMenuItem.Text = "切换账号";
            this.切换账号ToolStripMenuItem.Click += new System.EventHandler(this.itemChangeAccount_Click);
            // 
            // 会员中心ToolStripMenuItem
            // 
            this.会员中心ToolStripMenuItem.Name = "会员中心ToolStripMenuItem";
            this.会员中心ToolStripMenuItem.Size = new System.Drawing.Size(143, 24);
            this.会员中心ToolStripMenuItem.Text = "会员中心";
            this.会员中心ToolStripMenuItem.Click += new System.EventHandler(this.itemUser_Click);
            // 
            // 高级设置ToolStripMenuItem
            // 
            this.高级设置ToolStripMenuItem.Name = "高级设置ToolStripMenuItem";
            this.高级设置ToolStripMenuItem.Size = new System.Drawing.Size(143, 24);
            this.高级设置ToolStripMenuItem.Text = "高级设置";
            this.高级设置ToolStripMenuItem.Click += new System.EventHandler(this.itemSettings_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(143, 24);
            this.toolStripMenuItem2.Text = "运行日志";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.itemLog_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(143, 24);
            this.toolStripMenuItem3.Text = "意见反馈";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.itemFeedback);
            // 
            // 关于我们ToolStripMenuItem
            // 
            this.关于我们ToolStripMenuItem.Name = "关于我们ToolStripMenuItem";
            this.关于我们ToolStripMenuItem.Size = new System.Drawing.Size(143, 24);
            this.关于我们ToolStripMenuItem.Text = "关于我们";
            this.关于我们ToolStripMenuItem.Click += new System.EventHandler(this.itemAbout_Click);
            // 
            // 退出加速器ToolStripMenuItem
            // 
            this.退出加速器ToolStripMenuItem.Name = "退出加速器ToolStripMenuItem";
            this.退出加速器ToolStripMenuItem.Size = new System.Drawing.Size(143, 24);
            this.退出加速器ToolStripMenuItem.Text = "退出加速器";
            this.退出加速器ToolStripMenuItem.Click += new System.EventHandler(this.itemExitApp_Click);
            // 
            // dSkinToolTip1
            // 
            this.dSkinToolTip1.AutoPopDelay = 5000;
            this.dSkinToolTip1.BackColor = System.Drawing.Color.DimGray;
            this.dSkinToolTip1.BackColor2 = System.Drawing.Color.Gray;
            this.dSkinToolTip1.ImageSize = new System.Drawing.Size(20, 20);
            this.dSkinToolTip1.InitialDelay = 500;
            this.dSkinToolTip1.OwnerDraw = true;
            this.dSkinToolTip1.ReshowDelay = 800;
            this.dSkinToolTip1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.dSkinToolTip1.TipFore = System.Drawing.Color.WhiteSmoke;
            this.dSkinToolTip1.TitleFore = System.Drawing.Color.WhiteSmoke;
            // 
            // btnBackToMain
            // 
            this.btnBackToMain.AdaptImage = true;
            this.btnBackToMain.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.btnBackToMain.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnBackToMain.ButtonBorderWidth = 1;
            ((DSkin.Controls.DSkinBaseControl)this.btnBackToMain).Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackToMain.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBackToMain.HoverColor = System.Drawing.Color.Empty;
            this.btnBackToMain.HoverImage = global::ZennoTor.Properties.Resources.back_arrow_36_hover;
            this.btnBackToMain.IsPureColor = false;
            this.btnBackToMain.Location = new System.Drawing.Point(12, 16);
            this.btnBackToMain.Name = "btnBackToMain";
            this.btnBackToMain.NormalImage = global::ZennoTor.Properties.Resources.back_arrow_36_nomal;
            this.btnBackToMain.PressColor = System.Drawing.Color.Empty;
            this.btnBackToMain.PressedImage = global::ZennoTor.Properties.Resources.back_arrow_36_press;
            this.btnBackToMain.Radius = 10;
            this.btnBackToMain.ShowButtonBorder = true;
            this.btnBackToMain.Size = new System.Drawing.Size(36, 36);
            this.btnBackToMain.TabIndex = 12;
            ((DSkin.Controls.DSkinLabel)this.btnBackToMain).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBackToMain.TextPadding = 0;
            this.btnBackToMain.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinToolTip1.SetToolTip(this.btnBackToMain, "返回");
            this.btnBackToMain.Click += new System.EventHandler(this.btnBackToMain_Click);
            // 
            // btnSpeedSetting
            // 
            this.btnSpeedSetting.AdaptImage = true;
            this.btnSpeedSetting.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.btnSpeedSetting.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSpeedSetting.ButtonBorderWidth = 1;
            ((DSkin.Controls.DSkinBaseControl)this.btnSpeedSetting).Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpeedSetting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSpeedSetting.HoverColor = System.Drawing.Color.Empty;
            this.btnSpeedSetting.HoverImage = global::ZennoTor.Properties.Resources.settings_hover_24;
            this.btnSpeedSetting.IsPureColor = false;
            this.btnSpeedSetting.Location = new System.Drawing.Point(3, 174);
            this.btnSpeedSetting.Name = "btnSpeedSetting";
            this.btnSpeedSetting.NormalImage = global::ZennoTor.Properties.Resources.settings_monal_24;
            this.btnSpeedSetting.PressColor = System.Drawing.Color.Empty;
            this.btnSpeedSetting.PressedImage = global::ZennoTor.Properties.Resources.settings_press_24;
            this.btnSpeedSetting.Radius = 10;
            this.btnSpeedSetting.ShowButtonBorder = true;
            this.btnSpeedSetting.Size = new System.Drawing.Size(24, 24);
            this.btnSpeedSetting.TabIndex = 17;
            ((DSkin.Controls.DSkinLabel)this.btnSpeedSetting).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSpeedSetting.TextPadding = 0;
            this.btnSpeedSetting.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinToolTip1.SetToolTip(this.btnSpeedSetting, "加速设置");
            this.btnSpeedSetting.Click += new System.EventHandler(this.btnSpeedSetting_Click);
            // 
            // btnReconn
            // 
            this.btnReconn.AdaptImage = true;
            this.btnReconn.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.btnReconn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnReconn.ButtonBorderWidth = 1;
            ((DSkin.Controls.DSkinBaseControl)this.btnReconn).Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReconn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReconn.HoverColor = System.Drawing.Color.Empty;
            this.btnReconn.HoverImage = global::ZennoTor.Properties.Resources.refresh_hover_24;
            this.btnReconn.IsPureColor = false;
            this.btnReconn.Location = new System.Drawing.Point(173, 173);
            this.btnReconn.Name = "btnReconn";
            this.btnReconn.NormalImage = global::ZennoTor.Properties.Resources.refresh_monal_24;
            this.btnReconn.PressColor = System.Drawing.Color.Empty;
            this.btnReconn.PressedImage = global::ZennoTor.Properties.Resources.refresh_press_24;
            this.btnReconn.Radius = 10;
            this.btnReconn.ShowButtonBorder = true;
            this.btnReconn.Size = new System.Drawing.Size(24, 24);
            this.btnReconn.TabIndex = 18;
            ((DSkin.Controls.DSkinLabel)this.btnReconn).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReconn.TextPadding = 0;
            this.btnReconn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinToolTip1.SetToolTip(this.btnReconn, "重新选择加速线路");
            this.btnReconn.Click += new System.EventHandler(this.btnReconn_Click);
            // 
            // picIcon
            // 
            ((DSkin.Controls.DSkinBaseControl)this.picIcon).Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIcon.Image = global::ZennoTor.Properties.Resources.game_default_48;
            this.picIcon.Images = new System.Drawing.Image[] {
        global::ZennoTor.Properties.Resources.game_default_48};
            this.picIcon.Interval = 40;
            this.picIcon.Location = new System.Drawing.Point(144, 133);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(48, 48);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 14;
            this.picIcon.Text = "dSkinPictureBox1";
            this.dSkinToolTip1.SetToolTip(this.picIcon, "查看日志");
            this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
            // 
            // labSendRate
            // 
            this.labSendRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((DSkin.Controls.DSkinBaseControl)this.labSendRate).Cursor = System.Windows.Forms.Cursors.Hand;
            this.labSendRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labSendRate.ForeColor = System.Drawing.Color.White;
            this.labSendRate.Location = new System.Drawing.Point(13, 62);
            this.labSendRate.Name = "labSendRate";
            this.labSendRate.Size = new System.Drawing.Size(14, 18);
            this.labSendRate.TabIndex = 23;
            this.labSendRate.Text = "上传";
            this.labSendRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinToolTip1.SetToolTip(this.labSendRate, "上传速度");
            // 
            // labServerName
            // 
            this.labServerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((DSkin.Controls.DSkinBaseControl)this.labServerName).Cursor = System.Windows.Forms.Cursors.Hand;
            this.labServerName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labServerName.ForeColor = System.Drawing.Color.White;
            this.labServerName.Location = new System.Drawing.Point(13, 16);
            this.labServerName.Name = "labServerName";
            this.labServerName.Size = new System.Drawing.Size(54, 18);
            this.labServerName.TabIndex = 19;
            this.labServerName.Text = "线路名称";
            this.labServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labServerName.SizeChanged += new System.EventHandler(this.labServerName_SizeChanged);
            // 
            // labRouteType
            // 
            this.labRouteType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((DSkin.Controls.DSkinBaseControl)this.labRouteType).Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labRouteType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labRouteType.ForeColor = System.Drawing.Color.White;
            this.labRouteType.Location = new System.Drawing.Point(218, 16);
            this.labRouteType.Name = "labRouteType";
            this.labRouteType.Size = new System.Drawing.Size(54, 18);
            this.labRouteType.TabIndex = 20;
            this.labRouteType.Text = "路由模式";
            this.labRouteType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labConnMode
            // 
            this.labConnMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((DSkin.Controls.DSkinBaseControl)this.labConnMode).Cursor = System.Windows.Forms.Cursors.Hand;
            this.labConnMode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labConnMode.ForeColor = System.Drawing.Color.White;
            this.labConnMode.Location = new System.Drawing.Point(13, 40);
            this.labConnMode.Name = "labConnMode";
            this.labConnMode.Size = new System.Drawing.Size(54, 18);
            this.labConnMode.TabIndex = 21;
            this.labConnMode.Text = "连接方式";
            this.labConnMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // connTimer
            // 
            this.connTimer.Interval = 1000;
            this.connTimer.Tick += new System.EventHandler(this.connTimer_Tick);
            // 
            // tabMain
            // 
            this.tabMain.BitmapCache = false;
            this.tabMain.Controls.Add(this.dSkinTabPage1);
            this.tabMain.Controls.Add(this.dSkinTabPage2);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent,
        System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.tabMain.ItemBackgroundImage = null;
            this.tabMain.ItemBackgroundImageHover = null;
            this.tabMain.ItemBackgroundImageSelected = null;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.NormalBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 128, 128, 128),
        System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.tabMain.PageImagePosition = DSkin.Controls.ePageImagePosition.Left;
            this.tabMain.SelectedBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 255, 255, 255),
        System.Drawing.Color.FromArgb(200, 255, 255, 255)};
            this.tabMain.SelectedIndex = 1;
            this.tabMain.Size = new System.Drawing.Size(323, 455);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 0;
            this.tabMain.UpdownBtnArrowNormalColor = System.Drawing.Color.Black;
            this.tabMain.UpdownBtnArrowPressColor = System.Drawing.Color.Gray;
            this.tabMain.UpdownBtnBackColor = System.Drawing.Color.White;
            this.tabMain.UpdownBtnBorderColor = System.Drawing.Color.Black;
            // 
            // dSkinTabPage1
            // 
            this.dSkinTabPage1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage1.Controls.Add(this.pageBarPanel);
            this.dSkinTabPage1.Controls.Add(this.btnAddGame);
            this.dSkinTabPage1.Controls.Add(this.gameBox);
            this.dSkinTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage1.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage1.Name = "dSkinTabPage1";
            this.dSkinTabPage1.Size = new System.Drawing.Size(323, 433);
            this.dSkinTabPage1.TabIndex = 0;
            this.dSkinTabPage1.TabItemImage = null;
            this.dSkinTabPage1.Text = "游戏列表";
            // 
            // pageBarPanel
            // 
            this.pageBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageBarPanel.Location = new System.Drawing.Point(6, 359);
            this.pageBarPanel.Name = "pageBarPanel";
            this.pageBarPanel.Size = new System.Drawing.Size(317, 20);
            this.pageBarPanel.TabIndex = 10;
            this.pageBarPanel.Text = "dSkinBaseControl1";
            // 
            // btnAddGame
            // 
            this.btnAddGame.AdaptImage = true;
            this.btnAddGame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddGame.BaseColor = System.Drawing.Color.DimGray;
            this.btnAddGame.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAddGame.ButtonBorderWidth = 1;
            ((DSkin.Controls.DSkinBaseControl)this.btnAddGame).Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGame.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddGame.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnAddGame.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddGame.HoverColor = System.Drawing.Color.Empty;
            this.btnAddGame.HoverImage = null;
            this.btnAddGame.IsPureColor = true;
            this.btnAddGame.Location = new System.Drawing.Point(107, 391);
            this.btnAddGame.Name = "btnAddGame";
            this.btnAddGame.NormalImage = null;
            this.btnAddGame.PressColor = System.Drawing.Color.Empty;
            this.btnAddGame.PressedImage = null;
            this.btnAddGame.Radius = 30;
            this.btnAddGame.ShowButtonBorder = true;
            this.btnAddGame.Size = new System.Drawing.Size(104, 32);
            this.btnAddGame.TabIndex = 11;
            this.btnAddGame.Text = "添加游戏";
            ((DSkin.Controls.DSkinLabel)this.btnAddGame).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddGame.TextPadding = 0;
            this.btnAddGame.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnAddGame.Click += new System.EventHandler(this.btnAddGame_Click);
            // 
            // gameBox
            // 
            this.gameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameBox.BackColor = System.Drawing.Color.Transparent;
            this.gameBox.EnabledFloat = true;
            this.gameBox.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.gameBox.ItemSize = new System.Drawing.Size(100, 120);
            this.gameBox.Location = new System.Drawing.Point(15, 2);
            this.gameBox.Name = "gameBox";
            this.gameBox.RollSize = 120;
            this.gameBox.ScrollBarWidth = 4;
            this.gameBox.Size = new System.Drawing.Size(308, 361);
            this.gameBox.TabIndex = 8;
            this.gameBox.Text = "dSkinListBox1";
            this.gameBox.Ulmul = true;
            this.gameBox.Value = 0D;
            // 
            // dSkinTabPage2
            // 
            this.dSkinTabPage2.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage2.Controls.Add(this.labTimes);
            this.dSkinTabPage2.Controls.Add(this.picIcon);
            this.dSkinTabPage2.Controls.Add(this.labLog);
            this.dSkinTabPage2.Controls.Add(this.panelBottom);
            this.dSkinTabPage2.Controls.Add(this.btnConn);
            this.dSkinTabPage2.Controls.Add(this.labGameName);
            this.dSkinTabPage2.Controls.Add(this.btnBackToMain);
            this.dSkinTabPage2.Controls.Add(this.skinAnimatorImg1);
            this.dSkinTabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage2.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage2.Name = "dSkinTabPage2";
            this.dSkinTabPage2.Size = new System.Drawing.Size(323, 433);
            this.dSkinTabPage2.TabIndex = 1;
            this.dSkinTabPage2.TabItemImage = null;
            this.dSkinTabPage2.Text = "加速";
            // 
            // labTimes
            // 
            this.labTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labTimes.AutoEllipsis = true;
            this.labTimes.AutoSize = false;
            this.labTimes.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTimes.ForeColor = System.Drawing.Color.Gray;
            this.labTimes.Location = new System.Drawing.Point(1, 418);
            this.labTimes.Name = "labTimes";
            this.labTimes.Size = new System.Drawing.Size(15, 14);
            this.labTimes.TabIndex = 26;
            this.labTimes.Text = "日志";
            this.labTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLog
            // 
            this.labLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labLog.AutoEllipsis = true;
            this.labLog.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLog.ForeColor = System.Drawing.Color.Gray;
            this.labLog.Location = new System.Drawing.Point(17, 418);
            this.labLog.Name = "labLog";
            this.labLog.Size = new System.Drawing.Size(73, 14);
            this.labLog.TabIndex = 24;
            this.labLog.Text = "日志";
            this.labLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Controls.Add(this.btnSpeedSetting2);
            this.panelBottom.Controls.Add(this.labReciveRate);
            this.panelBottom.Controls.Add(this.labSendRate);
            this.panelBottom.Controls.Add(this.labServerName);
            this.panelBottom.Controls.Add(this.labTime);
            this.panelBottom.Controls.Add(this.labRouteType);
            this.panelBottom.Controls.Add(this.labConnMode);
            this.panelBottom.Location = new System.Drawing.Point(4, 335);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.RightBottom = ((System.Drawing.Image)(resources.GetObject("panelBottom.RightBottom")));
            this.panelBottom.Size = new System.Drawing.Size(319, 83);
            this.panelBottom.TabIndex = 23;
            this.panelBottom.Text = "dSkinPanel1";
            // 
            // btnSpeedSetting2
            // 
            this.btnSpeedSetting2.AdaptImage = true;
            this.btnSpeedSetting2.BaseColor = System.Drawing.Color.Transparent;
            this.btnSpeedSetting2.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSpeedSetting2.ButtonBorderWidth = 1;
            ((DSkin.Controls.DSkinBaseControl)this.btnSpeedSetting2).Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpeedSetting2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSpeedSetting2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpeedSetting2.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnSpeedSetting2.HoverColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.btnSpeedSetting2.HoverImage = null;
            this.btnSpeedSetting2.IsPureColor = true;
            this.btnSpeedSetting2.Location = new System.Drawing.Point(69, 16);
            this.btnSpeedSetting2.Name = "btnSpeedSetting2";
            this.btnSpeedSetting2.NormalImage = null;
            this.btnSpeedSetting2.PressColor = System.Drawing.Color.Empty;
            this.btnSpeedSetting2.PressedImage = null;
            this.btnSpeedSetting2.Radius = 0;
            this.btnSpeedSetting2.ShowButtonBorder = false;
            this.btnSpeedSetting2.Size = new System.Drawing.Size(73, 18);
            this.btnSpeedSetting2.TabIndex = 26;
            this.btnSpeedSetting2.Text = "更改线路";
            ((DSkin.Controls.DSkinLabel)this.btnSpeedSetting2).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSpeedSetting2.TextPadding = 0;
            this.btnSpeedSetting2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSpeedSetting2.Click += new System.EventHandler(this.btnSpeedSetting_Click);
            // 
            // labReciveRate
            // 
            this.labReciveRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((DSkin.Controls.DSkinBaseControl)this.labReciveRate).Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labReciveRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labReciveRate.ForeColor = System.Drawing.Color.White;
            this.labReciveRate.Location = new System.Drawing.Point(218, 62);
            this.labReciveRate.Name = "labReciveRate";
            this.labReciveRate.Size = new System.Drawing.Size(14, 18);
            this.labReciveRate.TabIndex = 24;
            this.labReciveRate.Text = "下载";
            this.labReciveRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTime
            // 
            this.labTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((DSkin.Controls.DSkinBaseControl)this.labTime).Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labTime.ForeColor = System.Drawing.Color.White;
            this.labTime.Location = new System.Drawing.Point(218, 40);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(36, 18);
            this.labTime.TabIndex = 22;
            this.labTime.Text = "加速时长";
            this.labTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConn
            // 
            this.btnConn.AdaptImage = true;
            this.btnConn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConn.BaseColor = System.Drawing.Color.DimGray;
            this.btnConn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnConn.ButtonBorderWidth = 1;
            ((DSkin.Controls.DSkinBaseControl)this.btnConn).Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConn.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnConn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnConn.HoverColor = System.Drawing.Color.Empty;
            this.btnConn.HoverImage = null;
            this.btnConn.Image = global::ZennoTor.Properties.Resources.rocket_monal_32;
            this.btnConn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConn.ImageOffset = new System.Drawing.Point(10, 0);
            this.btnConn.IsPureColor = true;
            this.btnConn.Location = new System.Drawing.Point(68, 284);
            this.btnConn.Name = "btnConn";
            this.btnConn.NormalImage = null;
            this.btnConn.PressColor = System.Drawing.Color.Empty;
            this.btnConn.PressedImage = null;
            this.btnConn.Radius = 40;
            this.btnConn.ShowButtonBorder = true;
            this.btnConn.Size = new System.Drawing.Size(200, 42);
            this.btnConn.TabIndex = 16;
            this.btnConn.Text = "立即畅通";
            ((DSkin.Controls.DSkinLabel)this.btnConn).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConn.TextPadding = 0;
            this.btnConn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // labGameName
            // 
            this.labGameName.AutoEllipsis = true;
            this.labGameName.AutoSize = false;
            this.labGameName.Font = new System.Drawing.Font("微软雅黑", 10.25F, System.Drawing.FontStyle.Bold);
            this.labGameName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labGameName.Location = new System.Drawing.Point(51, 12);
            this.labGameName.Name = "labGameName";
            this.labGameName.Size = new System.Drawing.Size(237, 24);
            this.labGameName.TabIndex = 15;
            this.labGameName.Text = "游戏名称";
            this.labGameName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinAnimatorImg1
            // 
            this.skinAnimatorImg1.BackColor = System.Drawing.Color.Transparent;
            this.skinAnimatorImg1.Controls.Add(this.btnReconn);
            this.skinAnimatorImg1.Controls.Add(this.btnSpeedSetting);
            this.skinAnimatorImg1.FrameNumber = 25;
            this.skinAnimatorImg1.FrameRate = 60;
            this.skinAnimatorImg1.Image = global::ZennoTor.Properties.Resources.speed_200_25;
            this.skinAnimatorImg1.Location = new System.Drawing.Point(68, 57);
            this.skinAnimatorImg1.Name = "skinAnimatorImg1";
            this.skinAnimatorImg1.OneFrame = 2;
            this.skinAnimatorImg1.RightBottom = ((System.Drawing.Image)(resources.GetObject("skinAnimatorImg1.RightBottom")));
            this.skinAnimatorImg1.Size = new System.Drawing.Size(200, 200);
            this.skinAnimatorImg1.StartTime = 10;
            this.skinAnimatorImg1.TabIndex = 25;
            this.skinAnimatorImg1.Text = "skinAnimatorImg1";
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Borders.BottomWidth = 0;
            this.panelMain.Borders.LeftWidth = 0;
            this.panelMain.Borders.RightWidth = 0;
            this.panelMain.Borders.TopWidth = 2;
            this.panelMain.Controls.Add(this.tabMain);
            this.panelMain.Location = new System.Drawing.Point(2, 39);
            this.panelMain.Name = "panelMain";
            this.panelMain.RightBottom = ((System.Drawing.Image)(resources.GetObject("panelMain.RightBottom")));
            this.panelMain.Size = new System.Drawing.Size(323, 455);
            this.panelMain.TabIndex = 9;
            this.panelMain.Text = "dSkinPanel1";
            // 
            // checkConnTimer
            // 
            this.checkConnTimer.Interval = 5000;
            this.checkConnTimer.Tick += new System.EventHandler(this.checkConnTimer_Tick);
            // 
            // changeStateTimer
            // 
            this.changeStateTimer.Interval = 1000;
            this.changeStateTimer.Tick += new System.EventHandler(this.changeStateTimer_Tick);
            // 
            // dialStateChecktimer
            // 
            this.dialStateChecktimer.Interval = 1000;
            this.dialStateChecktimer.Tick += new System.EventHandler(this.dialStateChecktimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(330, 500);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            this.Controls.Add(this.panelMain);
            this.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.HaloColor = System.Drawing.Color.Empty;
            this.HaloSize = 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            this.MoveMode = DSkin.Forms.MoveModes.Whole;
            this.Name = "MainForm";
            systemButton1.Image = global::ZennoTor.Properties.Resources.main_menu_24;
            systemButton1.Name = "btnMainMenu";
            systemButton1.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            systemButton1.ToolTip = "主菜单";
            this.SystemButtons.Add(systemButton1);
            this.Text = "游戏加速器";
            this.SystemButtonMouseClick += new System.EventHandler<DSkin.Forms.SystemButtonMouseClickEventArgs>(this.MainForm_SystemButtonMouseClick);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.dSkinContextMenuStrip1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.dSkinTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gameBox)).EndInit();
            this.dSkinTabPage2.ResumeLayout(false);
            this.dSkinTabPage2.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.skinAnimatorImg1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private DSkin.Controls.DSkinToolTip dSkinToolTip1;
        private System.Windows.Forms.Timer connTimer;
        private DSkin.Controls.DSkinTabControl tabMain;
        private DSkin.Controls.DSkinTabPage dSkinTabPage1;
        private DSkin.Controls.DSkinBaseControl pageBarPanel;
        private DSkin.Controls.DSkinButton btnAddGame;
        private DSkin.Controls.DSkinListBox gameBox;
        private DSkin.Controls.DSkinTabPage dSkinTabPage2;
        private DSkin.Controls.DSkinPictureBox picIcon;
        private DSkin.Controls.DSkinLabel labLog;
        private DSkin.Controls.DSkinPanel panelBottom;
        private DSkin.Controls.DSkinLabel labServerName;
        private DSkin.Controls.DSkinLabel labTime;
        private DSkin.Controls.DSkinLabel labRouteType;
        private DSkin.Controls.DSkinLabel labConnMode;
        private DSkin.Controls.DSkinButton btnReconn;
        private DSkin.Controls.DSkinButton btnSpeedSetting;
        private DSkin.Controls.DSkinButton btnConn;
        private DSkin.Controls.DSkinLabel labGameName;
        private DSkin.Controls.DSkinButton btnBackToMain;
        private DSkin.Controls.DSkinPanel panelMain;
        private DSKinDemo.Controls.SkinAnimatorImg skinAnimatorImg1;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 切换账号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员中心ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 高级设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于我们ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出加速器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Timer checkConnTimer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private DSkin.Controls.DSkinLabel labReciveRate;
        private DSkin.Controls.DSkinLabel labSendRate;
        private System.Windows.Forms.Timer changeStateTimer;
        private DSkin.Controls.DSkinButton btnSpeedSetting2;
        private System.Windows.Forms.Timer dialStateChecktimer;
        private DSkin.Controls.DSkinLabel labTimes;
    }
}
