namespace ZennoTor.Forms.Sub
{
    partial class SubOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubOptions));
            this.dSkinTabBar1 = new DSkin.Controls.DSkinTabBar();
            this.dSkinTabItem2 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem1 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem3 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabControl1 = new DSkin.Controls.DSkinTabControl();
            this.dSkinTabPage2 = new DSkin.Controls.DSkinTabPage();
            this.btnTestISP = new DSkin.Controls.DSkinButton();
            this.radISP_Other = new DSkin.Controls.DSkinRadioButton();
            this.radISP_ChinaUnicom = new DSkin.Controls.DSkinRadioButton();
            this.radISP_ChinaMobile = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.radIPS_ChinaTelecom = new DSkin.Controls.DSkinRadioButton();
            this.dSkinTabPage1 = new DSkin.Controls.DSkinTabPage();
            this.chkLongRoute = new DSkin.Controls.DSkinCheckBox();
            this.chkAutoLogin = new DSkin.Controls.DSkinCheckBox();
            this.dSkinTabPage3 = new DSkin.Controls.DSkinTabPage();
            this.dSkinGroupBox1 = new DSkin.Controls.DSkinGroupBox();
            this.cmbDns = new DSkin.Controls.DSkinComboBox();
            this.btnSetDNSAly = new DSkin.Controls.DSkinButton();
            this.btnResetTap = new DSkin.Controls.DSkinButton();
            this.btnHost = new DSkin.Controls.DSkinButton();
            this.btnDeleteDial = new DSkin.Controls.DSkinButton();
            this.btnRegedit = new DSkin.Controls.DSkinButton();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.labLog = new DSkin.Controls.DSkinLabel();
            this.btnResetNetwork = new DSkin.Controls.DSkinButton();
            this.btnFixSysServers = new DSkin.Controls.DSkinButton();
            this.dSkinTabControl1.SuspendLayout();
            this.dSkinTabPage2.SuspendLayout();
            this.dSkinTabPage1.SuspendLayout();
            this.dSkinTabPage3.SuspendLayout();
            this.dSkinGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDns.InnerListBox)).BeginInit();
            this.dSkinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinTabBar1
            // 
            this.dSkinTabBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinTabBar1.BackColor = System.Drawing.Color.FromArgb(30, 221, 221, 221);
            this.dSkinTabBar1.EnabledLayoutContent = true;
            this.dSkinTabBar1.Items.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.dSkinTabItem2,
            this.dSkinTabItem1,
            this.dSkinTabItem3});
            this.dSkinTabBar1.Location = new System.Drawing.Point(7, 34);
            this.dSkinTabBar1.Name = Core.Handler.Gateway.Ymgr.Strs.s25394;
            this.dSkinTabBar1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dSkinTabBar1.Size = new System.Drawing.Size(316, 31);
            this.dSkinTabBar1.TabControl = this.dSkinTabControl1;
            this.dSkinTabBar1.TabIndex = 1;
            this.dSkinTabBar1.Text = Core.Handler.Gateway.Ymgr.Strs.s25394;
            // 
            // dSkinTabItem2
            // 
            this.dSkinTabItem2.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s17638, 9.5F);
            this.dSkinTabItem2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinTabItem2.HoverColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem2.IsPureColor = true;
            this.dSkinTabItem2.Location = new System.Drawing.Point(0, 0);
            this.dSkinTabItem2.Name = Core.Handler.Gateway.Ymgr.Strs.s25470;
            this.dSkinTabItem2.PressColor = System.Drawing.Color.Gray;
            this.dSkinTabItem2.Radius = 0;
            this.dSkinTabItem2.Size = new System.Drawing.Size(95, 30);
            this.dSkinTabItem2.TabPage = null;
            this.dSkinTabItem2.Text = Core.Handler.Gateway.Ymgr.Strs.s26656;
            this.dSkinTabItem2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabItem1
            // 
            this.dSkinTabItem1.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s17638, 9.5F);
            this.dSkinTabItem1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinTabItem1.HoverColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem1.IsPureColor = true;
            this.dSkinTabItem1.Location = new System.Drawing.Point(95, 0);
            this.dSkinTabItem1.Name = Core.Handler.Gateway.Ymgr.Strs.s25422;
            this.dSkinTabItem1.PressColor = System.Drawing.Color.Gray;
            this.dSkinTabItem1.Radius = 0;
            this.dSkinTabItem1.Size = new System.Drawing.Size(80, 30);
            this.dSkinTabItem1.TabPage = null;
            this.dSkinTabItem1.Text = Core.Handler.Gateway.Ymgr.Strs.s26670;
            this.dSkinTabItem1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabItem3
            // 
            this.dSkinTabItem3.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s17638, 9.5F);
            this.dSkinTabItem3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinTabItem3.HoverColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem3.IsPureColor = true;
            this.dSkinTabItem3.Location = new System.Drawing.Point(175, 0);
            this.dSkinTabItem3.Name = Core.Handler.Gateway.Ymgr.Strs.s25520;
            this.dSkinTabItem3.PressColor = System.Drawing.Color.Gray;
            this.dSkinTabItem3.Radius = 0;
            this.dSkinTabItem3.Size = new System.Drawing.Size(80, 30);
            this.dSkinTabItem3.TabPage = null;
            this.dSkinTabItem3.Text = Core.Handler.Gateway.Ymgr.Strs.s26682;
            this.dSkinTabItem3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabControl1
            // 
            this.dSkinTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinTabControl1.BackColor = System.Drawing.Color.FromArgb(30, 221, 221, 221);
            this.dSkinTabControl1.BitmapCache = false;
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage2);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage1);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage3);
            this.dSkinTabControl1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinTabControl1.HoverBackColors = new System.Drawing.Color[] {
            System.Drawing.Color.Transparent,
            System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.dSkinTabControl1.IcoStateSwitch = true;
            this.dSkinTabControl1.ItemBackgroundImage = null;
            this.dSkinTabControl1.ItemBackgroundImageHover = null;
            this.dSkinTabControl1.ItemBackgroundImageSelected = null;
            this.dSkinTabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.dSkinTabControl1.Location = new System.Drawing.Point(7, 64);
            this.dSkinTabControl1.Name = Core.Handler.Gateway.Ymgr.Strs.s25192;
            this.dSkinTabControl1.NormalBackColors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(100, 128, 128, 128),
            System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.dSkinTabControl1.PageImagePosition = DSkin.Controls.ePageImagePosition.Left;
            this.dSkinTabControl1.SelectedBackColors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(100, 255, 255, 255),
            System.Drawing.Color.FromArgb(200, 255, 255, 255)};
            this.dSkinTabControl1.SelectedIndex = 2;
            this.dSkinTabControl1.Size = new System.Drawing.Size(316, 429);
            this.dSkinTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.dSkinTabControl1.TabIndex = 0;
            this.dSkinTabControl1.UpdownBtnArrowNormalColor = System.Drawing.Color.Black;
            this.dSkinTabControl1.UpdownBtnArrowPressColor = System.Drawing.Color.Gray;
            this.dSkinTabControl1.UpdownBtnBackColor = System.Drawing.Color.White;
            this.dSkinTabControl1.UpdownBtnBorderColor = System.Drawing.Color.Black;
            // 
            // dSkinTabPage2
            // 
            this.dSkinTabPage2.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage2.Controls.Add(this.btnTestISP);
            this.dSkinTabPage2.Controls.Add(this.radISP_Other);
            this.dSkinTabPage2.Controls.Add(this.radISP_ChinaUnicom);
            this.dSkinTabPage2.Controls.Add(this.radISP_ChinaMobile);
            this.dSkinTabPage2.Controls.Add(this.dSkinLabel1);
            this.dSkinTabPage2.Controls.Add(this.radIPS_ChinaTelecom);
            this.dSkinTabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage2.Location = new System.Drawing.Point(0, 1);
            this.dSkinTabPage2.Name = Core.Handler.Gateway.Ymgr.Strs.s20384;
            this.dSkinTabPage2.Size = new System.Drawing.Size(316, 428);
            this.dSkinTabPage2.TabIndex = 1;
            this.dSkinTabPage2.TabItemImage = null;
            this.dSkinTabPage2.Text = Core.Handler.Gateway.Ymgr.Strs.s20384;
            // 
            // btnTestISP
            // 
            this.btnTestISP.AdaptImage = true;
            this.btnTestISP.BaseColor = System.Drawing.Color.Gray;
            this.btnTestISP.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnTestISP.ButtonBorderWidth = 1;
            this.btnTestISP.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTestISP.HoverColor = System.Drawing.Color.Empty;
            this.btnTestISP.HoverImage = null;
            this.btnTestISP.IsPureColor = true;
            this.btnTestISP.Location = new System.Drawing.Point(213, 12);
            this.btnTestISP.Name = Core.Handler.Gateway.Ymgr.Strs.s26694;
            this.btnTestISP.NormalImage = null;
            this.btnTestISP.PressColor = System.Drawing.Color.Empty;
            this.btnTestISP.PressedImage = null;
            this.btnTestISP.Radius = 0;
            this.btnTestISP.ShowButtonBorder = true;
            this.btnTestISP.Size = new System.Drawing.Size(70, 24);
            this.btnTestISP.TabIndex = 7;
            this.btnTestISP.Text = Core.Handler.Gateway.Ymgr.Strs.s26718;
            this.btnTestISP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestISP.TextPadding = 0;
            this.btnTestISP.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnTestISP.Click += new System.EventHandler(this.btnTestISP_Click);
            // 
            // radISP_Other
            // 
            this.radISP_Other.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radISP_Other.Checked = false;
            this.radISP_Other.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.radISP_Other.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.radISP_Other.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.radISP_Other.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radISP_Other.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radISP_Other.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.radISP_Other.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.radISP_Other.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.radISP_Other.CheckRectWidth = 14;
            this.radISP_Other.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.radISP_Other.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.5F);
            this.radISP_Other.InnerPaddingWidth = 2;
            this.radISP_Other.InnerRectInflate = 4;
            this.radISP_Other.Location = new System.Drawing.Point(180, 65);
            this.radISP_Other.Name = Core.Handler.Gateway.Ymgr.Strs.s26730;
            this.radISP_Other.Size = new System.Drawing.Size(52, 22);
            this.radISP_Other.SpaceBetweenCheckMarkAndText = 3;
            this.radISP_Other.TabIndex = 4;
            this.radISP_Other.Tag = Core.Handler.Gateway.Ymgr.Strs.s26758;
            this.radISP_Other.Text = Core.Handler.Gateway.Ymgr.Strs.s25658;
            this.radISP_Other.TextColorDisabled = System.Drawing.Color.Gray;
            this.radISP_Other.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radISP_Other.CheckStateChanged += new System.EventHandler(this.radIPS_ChinaTelecom_CheckStateChanged);
            this.radISP_Other.Click += new System.EventHandler(this.current_chkbox);
            // 
            // radISP_ChinaUnicom
            // 
            this.radISP_ChinaUnicom.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radISP_ChinaUnicom.Checked = false;
            this.radISP_ChinaUnicom.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.radISP_ChinaUnicom.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.radISP_ChinaUnicom.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.radISP_ChinaUnicom.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radISP_ChinaUnicom.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radISP_ChinaUnicom.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.radISP_ChinaUnicom.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.radISP_ChinaUnicom.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.radISP_ChinaUnicom.CheckRectWidth = 14;
            this.radISP_ChinaUnicom.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.radISP_ChinaUnicom.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.5F);
            this.radISP_ChinaUnicom.InnerPaddingWidth = 2;
            this.radISP_ChinaUnicom.InnerRectInflate = 4;
            this.radISP_ChinaUnicom.Location = new System.Drawing.Point(26, 65);
            this.radISP_ChinaUnicom.Name = Core.Handler.Gateway.Ymgr.Strs.s26768;
            this.radISP_ChinaUnicom.Size = new System.Drawing.Size(113, 22);
            this.radISP_ChinaUnicom.SpaceBetweenCheckMarkAndText = 3;
            this.radISP_ChinaUnicom.TabIndex = 3;
            this.radISP_ChinaUnicom.Tag = Core.Handler.Gateway.Ymgr.Strs.s26808;
            this.radISP_ChinaUnicom.Text = Core.Handler.Gateway.Ymgr.Strs.s26818;
            this.radISP_ChinaUnicom.TextColorDisabled = System.Drawing.Color.Gray;
            this.radISP_ChinaUnicom.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radISP_ChinaUnicom.CheckStateChanged += new System.EventHandler(this.radIPS_ChinaTelecom_CheckStateChanged);
            this.radISP_ChinaUnicom.Click += new System.EventHandler(this.current_chkbox);
            // 
            // radISP_ChinaMobile
            // 
            this.radISP_ChinaMobile.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radISP_ChinaMobile.Checked = false;
            this.radISP_ChinaMobile.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.radISP_ChinaMobile.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.radISP_ChinaMobile.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.radISP_ChinaMobile.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radISP_ChinaMobile.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radISP_ChinaMobile.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.radISP_ChinaMobile.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.radISP_ChinaMobile.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.radISP_ChinaMobile.CheckRectWidth = 14;
            this.radISP_ChinaMobile.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.radISP_ChinaMobile.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.5F);
            this.radISP_ChinaMobile.InnerPaddingWidth = 2;
            this.radISP_ChinaMobile.InnerRectInflate = 4;
            this.radISP_ChinaMobile.Location = new System.Drawing.Point(180, 42);
            this.radISP_ChinaMobile.Name = Core.Handler.Gateway.Ymgr.Strs.s26838;
            this.radISP_ChinaMobile.Size = new System.Drawing.Size(113, 22);
            this.radISP_ChinaMobile.SpaceBetweenCheckMarkAndText = 3;
            this.radISP_ChinaMobile.TabIndex = 2;
            this.radISP_ChinaMobile.Tag = Core.Handler.Gateway.Ymgr.Strs.s26878;
            this.radISP_ChinaMobile.Text = Core.Handler.Gateway.Ymgr.Strs.s26888;
            this.radISP_ChinaMobile.TextColorDisabled = System.Drawing.Color.Gray;
            this.radISP_ChinaMobile.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radISP_ChinaMobile.CheckStateChanged += new System.EventHandler(this.radIPS_ChinaTelecom_CheckStateChanged);
            this.radISP_ChinaMobile.Click += new System.EventHandler(this.current_chkbox);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel1.Location = new System.Drawing.Point(26, 15);
            this.dSkinLabel1.Name = Core.Handler.Gateway.Ymgr.Strs.s21282;
            this.dSkinLabel1.Size = new System.Drawing.Size(169, 19);
            this.dSkinLabel1.TabIndex = 1;
            this.dSkinLabel1.Text = Core.Handler.Gateway.Ymgr.Strs.s26908;
            // 
            // radIPS_ChinaTelecom
            // 
            this.radIPS_ChinaTelecom.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radIPS_ChinaTelecom.Checked = true;
            this.radIPS_ChinaTelecom.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.radIPS_ChinaTelecom.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.radIPS_ChinaTelecom.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.radIPS_ChinaTelecom.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radIPS_ChinaTelecom.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radIPS_ChinaTelecom.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.radIPS_ChinaTelecom.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.radIPS_ChinaTelecom.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.radIPS_ChinaTelecom.CheckRectWidth = 14;
            this.radIPS_ChinaTelecom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radIPS_ChinaTelecom.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.5F);
            this.radIPS_ChinaTelecom.InnerPaddingWidth = 2;
            this.radIPS_ChinaTelecom.InnerRectInflate = 4;
            this.radIPS_ChinaTelecom.Location = new System.Drawing.Point(26, 42);
            this.radIPS_ChinaTelecom.Name = Core.Handler.Gateway.Ymgr.Strs.s26938;
            this.radIPS_ChinaTelecom.Size = new System.Drawing.Size(78, 22);
            this.radIPS_ChinaTelecom.SpaceBetweenCheckMarkAndText = 3;
            this.radIPS_ChinaTelecom.TabIndex = 0;
            this.radIPS_ChinaTelecom.Tag = Core.Handler.Gateway.Ymgr.Strs.s26980;
            this.radIPS_ChinaTelecom.Text = Core.Handler.Gateway.Ymgr.Strs.s26990;
            this.radIPS_ChinaTelecom.TextColorDisabled = System.Drawing.Color.Gray;
            this.radIPS_ChinaTelecom.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radIPS_ChinaTelecom.CheckStateChanged += new System.EventHandler(this.radIPS_ChinaTelecom_CheckStateChanged);
            this.radIPS_ChinaTelecom.Click += new System.EventHandler(this.current_chkbox);
            // 
            // dSkinTabPage1
            // 
            this.dSkinTabPage1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage1.Controls.Add(this.chkLongRoute);
            this.dSkinTabPage1.Controls.Add(this.chkAutoLogin);
            this.dSkinTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage1.Location = new System.Drawing.Point(0, 1);
            this.dSkinTabPage1.Name = Core.Handler.Gateway.Ymgr.Strs.s20204;
            this.dSkinTabPage1.Size = new System.Drawing.Size(316, 428);
            this.dSkinTabPage1.TabIndex = 0;
            this.dSkinTabPage1.TabItemImage = null;
            this.dSkinTabPage1.Text = Core.Handler.Gateway.Ymgr.Strs.s20204;
            // 
            // chkLongRoute
            // 
            this.chkLongRoute.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkLongRoute.Checked = false;
            this.chkLongRoute.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.chkLongRoute.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkLongRoute.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkLongRoute.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkLongRoute.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkLongRoute.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.chkLongRoute.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkLongRoute.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkLongRoute.CheckRectWidth = 14;
            this.chkLongRoute.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkLongRoute.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.5F);
            this.chkLongRoute.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkLongRoute.InnerPaddingWidth = 2;
            this.chkLongRoute.InnerRectInflate = 3;
            this.chkLongRoute.Location = new System.Drawing.Point(128, 19);
            this.chkLongRoute.Name = Core.Handler.Gateway.Ymgr.Strs.s27002;
            this.chkLongRoute.Size = new System.Drawing.Size(104, 22);
            this.chkLongRoute.SpaceBetweenCheckMarkAndText = 3;
            this.chkLongRoute.TabIndex = 1;
            this.chkLongRoute.Text = Core.Handler.Gateway.Ymgr.Strs.s27030;
            this.chkLongRoute.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkLongRoute.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkLongRoute.CheckStateChanged += new System.EventHandler(this.chkLongRoute_CheckStateChanged);
            this.chkLongRoute.Click += new System.EventHandler(this.current_chkbox);
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoLogin.Checked = false;
            this.chkAutoLogin.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.chkAutoLogin.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoLogin.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkAutoLogin.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoLogin.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoLogin.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.chkAutoLogin.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkAutoLogin.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoLogin.CheckRectWidth = 14;
            this.chkAutoLogin.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAutoLogin.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.5F);
            this.chkAutoLogin.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkAutoLogin.InnerPaddingWidth = 2;
            this.chkAutoLogin.InnerRectInflate = 3;
            this.chkAutoLogin.Location = new System.Drawing.Point(24, 19);
            this.chkAutoLogin.Name = Core.Handler.Gateway.Ymgr.Strs.s27046;
            this.chkAutoLogin.Size = new System.Drawing.Size(78, 22);
            this.chkAutoLogin.SpaceBetweenCheckMarkAndText = 3;
            this.chkAutoLogin.TabIndex = 0;
            this.chkAutoLogin.Text = Core.Handler.Gateway.Ymgr.Strs.s16916;
            this.chkAutoLogin.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoLogin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkAutoLogin.CheckStateChanged += new System.EventHandler(this.chkAutoLogin_CheckStateChanged);
            this.chkAutoLogin.Click += new System.EventHandler(this.current_chkbox);
            // 
            // dSkinTabPage3
            // 
            this.dSkinTabPage3.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage3.Controls.Add(this.dSkinGroupBox1);
            this.dSkinTabPage3.Controls.Add(this.btnResetTap);
            this.dSkinTabPage3.Controls.Add(this.btnHost);
            this.dSkinTabPage3.Controls.Add(this.btnDeleteDial);
            this.dSkinTabPage3.Controls.Add(this.btnRegedit);
            this.dSkinTabPage3.Controls.Add(this.dSkinPanel1);
            this.dSkinTabPage3.Controls.Add(this.btnResetNetwork);
            this.dSkinTabPage3.Controls.Add(this.btnFixSysServers);
            this.dSkinTabPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage3.Location = new System.Drawing.Point(0, 1);
            this.dSkinTabPage3.Name = Core.Handler.Gateway.Ymgr.Strs.s25258;
            this.dSkinTabPage3.Size = new System.Drawing.Size(316, 428);
            this.dSkinTabPage3.TabIndex = 2;
            this.dSkinTabPage3.TabItemImage = null;
            this.dSkinTabPage3.Text = Core.Handler.Gateway.Ymgr.Strs.s25258;
            // 
            // dSkinGroupBox1
            // 
            this.dSkinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinGroupBox1.BorderColor = System.Drawing.Color.Gray;
            this.dSkinGroupBox1.Controls.Add(this.cmbDns);
            this.dSkinGroupBox1.Controls.Add(this.btnSetDNSAly);
            this.dSkinGroupBox1.ForeColor = System.Drawing.Color.Gray;
            this.dSkinGroupBox1.Location = new System.Drawing.Point(5, 82);
            this.dSkinGroupBox1.Name = Core.Handler.Gateway.Ymgr.Strs.s27074;
            this.dSkinGroupBox1.RightBottom = ((System.Drawing.Image)(resources.GetObject(Core.Handler.Gateway.Ymgr.Strs.s27106)));
            this.dSkinGroupBox1.Size = new System.Drawing.Size(308, 46);
            this.dSkinGroupBox1.TabIndex = 1;
            this.dSkinGroupBox1.Text = Core.Handler.Gateway.Ymgr.Strs.s27162;
            // 
            // cmbDns
            // 
            this.cmbDns.AdaptImage = true;
            this.cmbDns.AutoDrawSelecedItem = true;
            this.cmbDns.BackColor = System.Drawing.Color.DimGray;
            this.cmbDns.BaseColor = System.Drawing.Color.Transparent;
            this.cmbDns.ButtonBorderColor = System.Drawing.Color.Gray;
            this.cmbDns.ButtonBorderWidth = 1;
            this.cmbDns.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmbDns.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDns.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmbDns.HoverColor = System.Drawing.Color.Empty;
            this.cmbDns.HoverImage = null;
            this.cmbDns.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.cmbDns.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.cmbDns.InnerListBox.Name = "";
            this.cmbDns.InnerListBox.ScrollBarWidth = 12;
            this.cmbDns.InnerListBox.TabIndex = 0;
            this.cmbDns.InnerListBox.Value = 0D;
            this.cmbDns.IsDrawText = false;
            this.cmbDns.IsPureColor = true;
            this.cmbDns.ItemHoverBackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.cmbDns.Location = new System.Drawing.Point(8, 16);
            this.cmbDns.Name = Core.Handler.Gateway.Ymgr.Strs.s27176;
            this.cmbDns.NormalImage = null;
            this.cmbDns.PaddingLeft = 2;
            this.cmbDns.PressColor = System.Drawing.Color.Empty;
            this.cmbDns.PressedImage = null;
            this.cmbDns.Radius = 0;
            this.cmbDns.SelectedIndex = -1;
            this.cmbDns.ShowArrow = true;
            this.cmbDns.ShowButtonBorder = true;
            this.cmbDns.Size = new System.Drawing.Size(195, 25);
            this.cmbDns.TabIndex = 15;
            this.cmbDns.Text = Core.Handler.Gateway.Ymgr.Strs.s23368;
            this.cmbDns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbDns.TextPadding = 3;
            this.cmbDns.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.cmbDns.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.cmbDns.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.cmbDns.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.cmbDns.ToolStripDropDown.Name = "";
            this.cmbDns.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.cmbDns.ToolStripDropDown.Resizable = false;
            this.cmbDns.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(125, 125, 125);
            this.cmbDns.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.cmbDns.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.cmbDns.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            // 
            // btnSetDNSAly
            // 
            this.btnSetDNSAly.AdaptImage = true;
            this.btnSetDNSAly.BaseColor = System.Drawing.Color.Gray;
            this.btnSetDNSAly.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnSetDNSAly.ButtonBorderWidth = 1;
            this.btnSetDNSAly.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetDNSAly.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDNSAly.HoverColor = System.Drawing.Color.Empty;
            this.btnSetDNSAly.HoverImage = null;
            this.btnSetDNSAly.IsPureColor = true;
            this.btnSetDNSAly.Location = new System.Drawing.Point(209, 16);
            this.btnSetDNSAly.Name = Core.Handler.Gateway.Ymgr.Strs.s27192;
            this.btnSetDNSAly.NormalImage = null;
            this.btnSetDNSAly.PressColor = System.Drawing.Color.Empty;
            this.btnSetDNSAly.PressedImage = null;
            this.btnSetDNSAly.Radius = 0;
            this.btnSetDNSAly.ShowButtonBorder = true;
            this.btnSetDNSAly.Size = new System.Drawing.Size(94, 25);
            this.btnSetDNSAly.TabIndex = 14;
            this.btnSetDNSAly.Text = Core.Handler.Gateway.Ymgr.Strs.s27220;
            this.btnSetDNSAly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetDNSAly.TextPadding = 0;
            this.btnSetDNSAly.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSetDNSAly.Click += new System.EventHandler(this.btnSetDNSAly_Click);
            // 
            // btnResetTap
            // 
            this.btnResetTap.AdaptImage = true;
            this.btnResetTap.BaseColor = System.Drawing.Color.Gray;
            this.btnResetTap.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnResetTap.ButtonBorderWidth = 1;
            this.btnResetTap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnResetTap.HoverColor = System.Drawing.Color.Empty;
            this.btnResetTap.HoverImage = null;
            this.btnResetTap.IsPureColor = true;
            this.btnResetTap.Location = new System.Drawing.Point(213, 45);
            this.btnResetTap.Name = Core.Handler.Gateway.Ymgr.Strs.s27228;
            this.btnResetTap.NormalImage = null;
            this.btnResetTap.PressColor = System.Drawing.Color.Empty;
            this.btnResetTap.PressedImage = null;
            this.btnResetTap.Radius = 0;
            this.btnResetTap.ShowButtonBorder = true;
            this.btnResetTap.Size = new System.Drawing.Size(100, 33);
            this.btnResetTap.TabIndex = 12;
            this.btnResetTap.Text = Core.Handler.Gateway.Ymgr.Strs.s27254;
            this.btnResetTap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnResetTap.TextPadding = 0;
            this.btnResetTap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnResetTap.Click += new System.EventHandler(this.btnResetTap_Click);
            // 
            // btnHost
            // 
            this.btnHost.AdaptImage = true;
            this.btnHost.BaseColor = System.Drawing.Color.Gray;
            this.btnHost.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnHost.ButtonBorderWidth = 1;
            this.btnHost.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHost.HoverColor = System.Drawing.Color.Empty;
            this.btnHost.HoverImage = null;
            this.btnHost.IsPureColor = true;
            this.btnHost.Location = new System.Drawing.Point(213, 6);
            this.btnHost.Name = Core.Handler.Gateway.Ymgr.Strs.s27270;
            this.btnHost.NormalImage = null;
            this.btnHost.PressColor = System.Drawing.Color.Empty;
            this.btnHost.PressedImage = null;
            this.btnHost.Radius = 0;
            this.btnHost.ShowButtonBorder = true;
            this.btnHost.Size = new System.Drawing.Size(100, 33);
            this.btnHost.TabIndex = 11;
            this.btnHost.Text = Core.Handler.Gateway.Ymgr.Strs.s27288;
            this.btnHost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHost.TextPadding = 0;
            this.btnHost.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnHost.Click += new System.EventHandler(this.btnHost_Click);
            // 
            // btnDeleteDial
            // 
            this.btnDeleteDial.AdaptImage = true;
            this.btnDeleteDial.BaseColor = System.Drawing.Color.Gray;
            this.btnDeleteDial.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnDeleteDial.ButtonBorderWidth = 1;
            this.btnDeleteDial.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeleteDial.HoverColor = System.Drawing.Color.Empty;
            this.btnDeleteDial.HoverImage = null;
            this.btnDeleteDial.IsPureColor = true;
            this.btnDeleteDial.Location = new System.Drawing.Point(3, 45);
            this.btnDeleteDial.Name = Core.Handler.Gateway.Ymgr.Strs.s27304;
            this.btnDeleteDial.NormalImage = null;
            this.btnDeleteDial.PressColor = System.Drawing.Color.Empty;
            this.btnDeleteDial.PressedImage = null;
            this.btnDeleteDial.Radius = 0;
            this.btnDeleteDial.ShowButtonBorder = true;
            this.btnDeleteDial.Size = new System.Drawing.Size(100, 33);
            this.btnDeleteDial.TabIndex = 10;
            this.btnDeleteDial.Text = Core.Handler.Gateway.Ymgr.Strs.s27334;
            this.btnDeleteDial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteDial.TextPadding = 0;
            this.btnDeleteDial.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnDeleteDial.Click += new System.EventHandler(this.btnDeleteDial_Click);
            // 
            // btnRegedit
            // 
            this.btnRegedit.AdaptImage = true;
            this.btnRegedit.BaseColor = System.Drawing.Color.Gray;
            this.btnRegedit.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnRegedit.ButtonBorderWidth = 1;
            this.btnRegedit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRegedit.HoverColor = System.Drawing.Color.Empty;
            this.btnRegedit.HoverImage = null;
            this.btnRegedit.IsPureColor = true;
            this.btnRegedit.Location = new System.Drawing.Point(108, 6);
            this.btnRegedit.Name = Core.Handler.Gateway.Ymgr.Strs.s27350;
            this.btnRegedit.NormalImage = null;
            this.btnRegedit.PressColor = System.Drawing.Color.Empty;
            this.btnRegedit.PressedImage = null;
            this.btnRegedit.Radius = 0;
            this.btnRegedit.ShowButtonBorder = true;
            this.btnRegedit.Size = new System.Drawing.Size(100, 33);
            this.btnRegedit.TabIndex = 9;
            this.btnRegedit.Text = Core.Handler.Gateway.Ymgr.Strs.s27374;
            this.btnRegedit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRegedit.TextPadding = 0;
            this.btnRegedit.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnRegedit.Click += new System.EventHandler(this.btnRegedit_Click);
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.AutoScroll = true;
            this.dSkinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel1.Controls.Add(this.labLog);
            this.dSkinPanel1.Location = new System.Drawing.Point(3, 134);
            this.dSkinPanel1.Name = Core.Handler.Gateway.Ymgr.Strs.s15604;
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject(Core.Handler.Gateway.Ymgr.Strs.s15630)));
            this.dSkinPanel1.Size = new System.Drawing.Size(312, 291);
            this.dSkinPanel1.TabIndex = 8;
            this.dSkinPanel1.Text = Core.Handler.Gateway.Ymgr.Strs.s15604;
            // 
            // labLog
            // 
            this.labLog.Font = new System.Drawing.Font(Core.Handler.Gateway.Ymgr.Strs.s15446, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLog.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labLog.Location = new System.Drawing.Point(10, 8);
            this.labLog.Name = Core.Handler.Gateway.Ymgr.Strs.s20472;
            this.labLog.Size = new System.Drawing.Size(11, 19);
            this.labLog.TabIndex = 0;
            this.labLog.Text = Core.Handler.Gateway.Ymgr.Strs.s11056;
            // 
            // btnResetNetwork
            // 
            this.btnResetNetwork.AdaptImage = true;
            this.btnResetNetwork.BaseColor = System.Drawing.Color.Gray;
            this.btnResetNetwork.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnResetNetwork.ButtonBorderWidth = 1;
            this.btnResetNetwork.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnResetNetwork.HoverColor = System.Drawing.Color.Empty;
            this.btnResetNetwork.HoverImage = null;
            this.btnResetNetwork.IsPureColor = true;
            this.btnResetNetwork.Location = new System.Drawing.Point(108, 45);
            this.btnResetNetwork.Name = Core.Handler.Gateway.Ymgr.Strs.s27388;
            this.btnResetNetwork.NormalImage = null;
            this.btnResetNetwork.PressColor = System.Drawing.Color.Empty;
            this.btnResetNetwork.PressedImage = null;
            this.btnResetNetwork.Radius = 0;
            this.btnResetNetwork.ShowButtonBorder = true;
            this.btnResetNetwork.Size = new System.Drawing.Size(100, 33);
            this.btnResetNetwork.TabIndex = 7;
            this.btnResetNetwork.Text = Core.Handler.Gateway.Ymgr.Strs.s26300;
            this.btnResetNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnResetNetwork.TextPadding = 0;
            this.btnResetNetwork.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnResetNetwork.Click += new System.EventHandler(this.btnResetNetwork_Click);
            // 
            // btnFixSysServers
            // 
            this.btnFixSysServers.AdaptImage = true;
            this.btnFixSysServers.BaseColor = System.Drawing.Color.Gray;
            this.btnFixSysServers.ButtonBorderColor = System.Drawing.Color.DimGray;
            this.btnFixSysServers.ButtonBorderWidth = 1;
            this.btnFixSysServers.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFixSysServers.HoverColor = System.Drawing.Color.Empty;
            this.btnFixSysServers.HoverImage = null;
            this.btnFixSysServers.IsPureColor = true;
            this.btnFixSysServers.Location = new System.Drawing.Point(3, 6);
            this.btnFixSysServers.Name = Core.Handler.Gateway.Ymgr.Strs.s27422;
            this.btnFixSysServers.NormalImage = null;
            this.btnFixSysServers.PressColor = System.Drawing.Color.Empty;
            this.btnFixSysServers.PressedImage = null;
            this.btnFixSysServers.Radius = 0;
            this.btnFixSysServers.ShowButtonBorder = true;
            this.btnFixSysServers.Size = new System.Drawing.Size(100, 33);
            this.btnFixSysServers.TabIndex = 6;
            this.btnFixSysServers.Text = Core.Handler.Gateway.Ymgr.Strs.s27458;
            this.btnFixSysServers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFixSysServers.TextPadding = 0;
            this.btnFixSysServers.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFixSysServers.Click += new System.EventHandler(this.btnFixSysServers_Click);
            // 
            // SubOptions
            // 
            this.ClientSize = new System.Drawing.Size(330, 500);
            this.CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(Core.Handler.Gateway.Ymgr.Strs.s27474)));
            this.CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(Core.Handler.Gateway.Ymgr.Strs.s27538)));
            this.CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject(Core.Handler.Gateway.Ymgr.Strs.s27604)));
            this.CloseBox.Size = new System.Drawing.Size(18, 18);
            this.Controls.Add(this.dSkinTabBar1);
            this.Controls.Add(this.dSkinTabControl1);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            this.Name = Core.Handler.Gateway.Ymgr.Strs.s27668;
            this.Text = Core.Handler.Gateway.Ymgr.Strs.s27668;
            this.Load += new System.EventHandler(this.SubOptions_Load);
            this.Shown += new System.EventHandler(this.SubOptions_Shown);
            this.dSkinTabControl1.ResumeLayout(false);
            this.dSkinTabPage2.ResumeLayout(false);
            this.dSkinTabPage2.PerformLayout();
            this.dSkinTabPage1.ResumeLayout(false);
            this.dSkinTabPage3.ResumeLayout(false);
            this.dSkinGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDns.InnerListBox)).EndInit();
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DSkin.Controls.DSkinTabControl dSkinTabControl1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage2;
        private DSkin.Controls.DSkinTabPage dSkinTabPage3;
        private DSkin.Controls.DSkinTabBar dSkinTabBar1;
        private DSkin.Controls.DSkinTabItem dSkinTabItem1;
        private DSkin.Controls.DSkinTabItem dSkinTabItem2;
        private DSkin.Controls.DSkinTabItem dSkinTabItem3;
        private DSkin.Controls.DSkinRadioButton radISP_Other;
        private DSkin.Controls.DSkinRadioButton radISP_ChinaUnicom;
        private DSkin.Controls.DSkinRadioButton radISP_ChinaMobile;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinRadioButton radIPS_ChinaTelecom;
        private DSkin.Controls.DSkinCheckBox chkAutoLogin;
        private DSkin.Controls.DSkinButton btnFixSysServers;
        private DSkin.Controls.DSkinButton btnResetNetwork;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinLabel labLog;
        private DSkin.Controls.DSkinButton btnRegedit;
        private DSkin.Controls.DSkinButton btnDeleteDial;
        private DSkin.Controls.DSkinButton btnTestISP;
        private DSkin.Controls.DSkinButton btnHost;
        private DSkin.Controls.DSkinButton btnResetTap;
        private DSkin.Controls.DSkinCheckBox chkLongRoute;
        private DSkin.Controls.DSkinButton btnSetDNSAly;
        private DSkin.Controls.DSkinGroupBox dSkinGroupBox1;
        private DSkin.Controls.DSkinComboBox cmbDns;
    }
}
