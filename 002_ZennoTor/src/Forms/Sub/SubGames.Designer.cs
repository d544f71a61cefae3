namespace ZennoTor.Forms.Sub
{
    partial class SubGames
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubGames));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dSkinTabControl1 = new DSkin.Controls.DSkinTabControl();
            this.dSkinTabPage2 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage5 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage3 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage1 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage4 = new DSkin.Controls.DSkinTabPage();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.tbxSearch = new DSkin.Controls.DSkinTextBox();
            this.gameListBox = new DSkin.Controls.DSkinListBox();
            this.dSkinTabBar1 = new DSkin.Controls.DSkinTabBar();
            this.dSkinTabItem1 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem2 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem3 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem4 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem5 = new DSkin.Controls.DSkinTabItem();
            this.dSkinBaseControl1 = new DSkin.Controls.DSkinBaseControl();
            this.dSkinButton1 = new DSkin.Controls.DSkinButton();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinTabControl1.SuspendLayout();
            this.dSkinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gameListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dSkinTabControl1
            // 
            this.dSkinTabControl1.BackColor = System.Drawing.Color.White;
            this.dSkinTabControl1.BitmapCache = false;
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage4);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage2);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage5);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage3);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage1);
            this.dSkinTabControl1.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.Transparent,
        System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.dSkinTabControl1.ItemBackgroundImage = null;
            this.dSkinTabControl1.ItemBackgroundImageHover = null;
            this.dSkinTabControl1.ItemBackgroundImageSelected = null;
            this.dSkinTabControl1.Location = new System.Drawing.Point(13, 151);
            this.dSkinTabControl1.Name = "dSkinTabControl1";
            this.dSkinTabControl1.NormalBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 128, 128, 128),
        System.Drawing.Color.FromArgb(100, 255, 255, 255)};
            this.dSkinTabControl1.PageImagePosition = DSkin.Controls.ePageImagePosition.Left;
            this.dSkinTabControl1.SelectedBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(100, 255, 255, 255),
        System.Drawing.Color.FromArgb(200, 255, 255, 255)};
            this.dSkinTabControl1.SelectedIndex = 0;
            this.dSkinTabControl1.Size = new System.Drawing.Size(182, 46);
            this.dSkinTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.dSkinTabControl1.TabIndex = 3;
            this.dSkinTabControl1.UpdownBtnArrowNormalColor = System.Drawing.Color.Black;
            this.dSkinTabControl1.UpdownBtnArrowPressColor = System.Drawing.Color.Gray;
            this.dSkinTabControl1.UpdownBtnBackColor = System.Drawing.Color.White;
            this.dSkinTabControl1.UpdownBtnBorderColor = System.Drawing.Color.Black;
            this.dSkinTabControl1.SelectedIndexChanged += new System.EventHandler(this.dSkinTabControl1_SelectedIndexChanged);
            // 
            // dSkinTabPage2
            // 
            this.dSkinTabPage2.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage2.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage2.Name = "dSkinTabPage2";
            this.dSkinTabPage2.Size = new System.Drawing.Size(182, 24);
            this.dSkinTabPage2.TabIndex = 1;
            this.dSkinTabPage2.TabItemImage = null;
            this.dSkinTabPage2.Text = "dSkinTabPage2";
            // 
            // dSkinTabPage5
            // 
            this.dSkinTabPage5.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage5.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage5.Name = "dSkinTabPage5";
            this.dSkinTabPage5.Size = new System.Drawing.Size(182, 24);
            this.dSkinTabPage5.TabIndex = 4;
            this.dSkinTabPage5.TabItemImage = null;
            this.dSkinTabPage5.Text = "dSkinTabPage5";
            // 
            // dSkinTabPage3
            // 
            this.dSkinTabPage3.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage3.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage3.Name = "dSkinTabPage3";
            this.dSkinTabPage3.Size = new System.Drawing.Size(182, 24);
            this.dSkinTabPage3.TabIndex = 2;
            this.dSkinTabPage3.TabItemImage = null;
            this.dSkinTabPage3.Text = "dSkinTabPage3";
            // 
            // dSkinTabPage1
            // 
            this.dSkinTabPage1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage1.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage1.Name = "dSkinTabPage1";
            this.dSkinTabPage1.Size = new System.Drawing.Size(182, 24);
            this.dSkinTabPage1.TabIndex = 0;
            this.dSkinTabPage1.TabItemImage = null;
            this.dSkinTabPage1.Text = "dSkinTabPage1";
            // 
            // dSkinTabPage4
            // 
            this.dSkinTabPage4.BackColor = System.Drawing.Color.Transparent;
            this.dSkinTabPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinTabPage4.Location = new System.Drawing.Point(0, 22);
            this.dSkinTabPage4.Name = "dSkinTabPage4";
            this.dSkinTabPage4.Size = new System.Drawing.Size(182, 24);
            this.dSkinTabPage4.TabIndex = 3;
            this.dSkinTabPage4.TabItemImage = null;
            this.dSkinTabPage4.Text = "dSkinTabPage4";
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.dSkinLabel2.Location = new System.Drawing.Point(13, 37);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(66, 22);
            this.dSkinLabel2.TabIndex = 8;
            this.dSkinLabel2.Text = "Games";
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel1.BackgroundImage = global::ZennoTor.Properties.Resources.search;
            this.dSkinPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.dSkinPanel1.Borders.AllWidth = 0;
            this.dSkinPanel1.Borders.BottomWidth = 0;
            this.dSkinPanel1.Borders.LeftWidth = 0;
            this.dSkinPanel1.Borders.RightWidth = 0;
            this.dSkinPanel1.Borders.TopWidth = 0;
            this.dSkinPanel1.Controls.Add(this.tbxSearch);
            this.dSkinPanel1.Location = new System.Drawing.Point(115, 33);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(208, 27);
            this.dSkinPanel1.TabIndex = 7;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // tbxSearch
            // 
            this.tbxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxSearch.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.tbxSearch.BitmapCache = false;
            this.tbxSearch.BorderColor = System.Drawing.Color.Transparent;
            this.tbxSearch.Borders.AllWidth = 0;
            this.tbxSearch.Borders.BottomWidth = 0;
            this.tbxSearch.Borders.LeftWidth = 0;
            this.tbxSearch.Borders.RightWidth = 0;
            this.tbxSearch.Borders.TopWidth = 0;
            this.tbxSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxSearch.FocusBorderBold = false;
            this.tbxSearch.FocusedBorderColor = System.Drawing.Color.Gray;
            this.tbxSearch.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.tbxSearch.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbxSearch.HoverBorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tbxSearch.Location = new System.Drawing.Point(34, 6);
            this.tbxSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tbxSearch.Name = "tbxSearch";
            this.tbxSearch.Size = new System.Drawing.Size(158, 15);
            this.tbxSearch.TabIndex = 0;
            this.tbxSearch.TransparencyKey = System.Drawing.Color.Empty;
            this.tbxSearch.WaterFont = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            this.tbxSearch.WaterText = "Search games";
            this.tbxSearch.WaterTextOffset = new System.Drawing.Point(2, 3);
            this.tbxSearch.TextChanged += new System.EventHandler(this.tbxSearch_TextChanged);
            // 
            // gameListBox
            // 
            this.gameListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameListBox.BackColor = System.Drawing.Color.Transparent;
            this.gameListBox.ItemSize = new System.Drawing.Size(95, 28);
            this.gameListBox.Location = new System.Drawing.Point(16, 119);
            this.gameListBox.Name = "gameListBox";
            this.gameListBox.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.gameListBox.ScrollBarWidth = 5;
            this.gameListBox.Size = new System.Drawing.Size(304, 327);
            this.gameListBox.SmoothScroll = true;
            this.gameListBox.TabIndex = 1;
            this.gameListBox.Text = "gameListBox";
            this.gameListBox.Ulmul = true;
            this.gameListBox.Value = 0D;
            // 
            // dSkinTabBar1
            // 
            this.dSkinTabBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinTabBar1.BackColor = System.Drawing.Color.FromArgb(50, 221, 221, 221);
            this.dSkinTabBar1.EnabledLayoutContent = true;
            this.dSkinTabBar1.Items.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.dSkinTabItem1,
            this.dSkinTabItem2,
            this.dSkinTabItem3,
            this.dSkinTabItem4,
            this.dSkinTabItem5});
            this.dSkinTabBar1.Location = new System.Drawing.Point(8, 74);
            this.dSkinTabBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dSkinTabBar1.Name = "dSkinTabBar1";
            this.dSkinTabBar1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dSkinTabBar1.Size = new System.Drawing.Size(317, 30);
            this.dSkinTabBar1.TabControl = this.dSkinTabControl1;
            this.dSkinTabBar1.TabIndex = 2;
            this.dSkinTabBar1.Text = "dSkinTabBar1";
            // 
            // dSkinTabItem1
            // 
            this.dSkinTabItem1.ButtonBorderColor = System.Drawing.Color.White;
            this.dSkinTabItem1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTabItem1.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinTabItem1.HoverColor = System.Drawing.Color.Gray;
            this.dSkinTabItem1.IsPureColor = true;
            this.dSkinTabItem1.Location = new System.Drawing.Point(0, 0);
            this.dSkinTabItem1.Name = "dSkinTabItem1";
            this.dSkinTabItem1.PressColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem1.Radius = 0;
            this.dSkinTabItem1.ShowBorder = false;
            this.dSkinTabItem1.Size = new System.Drawing.Size(70, 30);
            this.dSkinTabItem1.TabPage = null;
            this.dSkinTabItem1.Tag = "category1";
            this.dSkinTabItem1.Text = "Category 1";
            this.dSkinTabItem1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabItem2
            // 
            this.dSkinTabItem2.ButtonBorderColor = System.Drawing.Color.White;
            this.dSkinTabItem2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTabItem2.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinTabItem2.HoverColor = System.Drawing.Color.Gray;
            this.dSkinTabItem2.IsPureColor = true;
            this.dSkinTabItem2.Location = new System.Drawing.Point(70, 0);
            this.dSkinTabItem2.Name = "dSkinTabItem2";
            this.dSkinTabItem2.PressColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem2.Radius = 0;
            this.dSkinTabItem2.ShowBorder = false;
            this.dSkinTabItem2.Size = new System.Drawing.Size(50, 30);
            this.dSkinTabItem2.TabPage = null;
            this.dSkinTabItem2.Tag = "category2";
            this.dSkinTabItem2.Text = "Category 2";
            this.dSkinTabItem2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabItem3
            // 
            this.dSkinTabItem3.ButtonBorderColor = System.Drawing.Color.White;
            this.dSkinTabItem3.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTabItem3.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinTabItem3.HoverColor = System.Drawing.Color.Gray;
            this.dSkinTabItem3.IsPureColor = true;
            this.dSkinTabItem3.Location = new System.Drawing.Point(120, 0);
            this.dSkinTabItem3.Name = "dSkinTabItem3";
            this.dSkinTabItem3.PressColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem3.Radius = 0;
            this.dSkinTabItem3.ShowBorder = false;
            this.dSkinTabItem3.Size = new System.Drawing.Size(60, 30);
            this.dSkinTabItem3.TabPage = null;
            this.dSkinTabItem3.Tag = "category3";
            this.dSkinTabItem3.Text = "Category 3";
            this.dSkinTabItem3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabItem4
            // 
            this.dSkinTabItem4.ButtonBorderColor = System.Drawing.Color.White;
            this.dSkinTabItem4.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTabItem4.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinTabItem4.HoverColor = System.Drawing.Color.Gray;
            this.dSkinTabItem4.IsPureColor = true;
            this.dSkinTabItem4.Location = new System.Drawing.Point(180, 0);
            this.dSkinTabItem4.Name = "dSkinTabItem4";
            this.dSkinTabItem4.PressColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem4.Radius = 0;
            this.dSkinTabItem4.ShowBorder = false;
            this.dSkinTabItem4.Size = new System.Drawing.Size(80, 30);
            this.dSkinTabItem4.TabPage = null;
            this.dSkinTabItem4.Tag = "category4";
            this.dSkinTabItem4.Text = "Category 4";
            this.dSkinTabItem4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinTabItem5
            // 
            this.dSkinTabItem5.ButtonBorderColor = System.Drawing.Color.White;
            this.dSkinTabItem5.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTabItem5.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.dSkinTabItem5.HoverColor = System.Drawing.Color.Gray;
            this.dSkinTabItem5.IsPureColor = true;
            this.dSkinTabItem5.Location = new System.Drawing.Point(260, 0);
            this.dSkinTabItem5.Name = "dSkinTabItem5";
            this.dSkinTabItem5.PressColor = System.Drawing.Color.DimGray;
            this.dSkinTabItem5.Radius = 0;
            this.dSkinTabItem5.ShowBorder = false;
            this.dSkinTabItem5.Size = new System.Drawing.Size(50, 30);
            this.dSkinTabItem5.TabPage = null;
            this.dSkinTabItem5.Tag = "category5";
            this.dSkinTabItem5.Text = "Category 5";
            this.dSkinTabItem5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinBaseControl1
            // 
            this.dSkinBaseControl1.BackColor = System.Drawing.Color.FromArgb(10, 221, 221, 221);
            this.dSkinBaseControl1.Location = new System.Drawing.Point(9, 105);
            this.dSkinBaseControl1.Name = "dSkinBaseControl1";
            this.dSkinBaseControl1.Size = new System.Drawing.Size(316, 350);
            this.dSkinBaseControl1.TabIndex = 6;
            this.dSkinBaseControl1.Text = "dSkinBaseControl1";
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.AdaptImage = true;
            this.dSkinButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinButton1.BaseColor = System.Drawing.Color.DimGray;
            this.dSkinButton1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.IsPureColor = true;
            this.dSkinButton1.Location = new System.Drawing.Point(244, 467);
            this.dSkinButton1.Name = "dSkinButton1";
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 0;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new System.Drawing.Size(81, 26);
            this.dSkinButton1.TabIndex = 5;
            this.dSkinButton1.Text = "Recommend";
            this.dSkinButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinButton1.Click += new System.EventHandler(this.dSkinButton1_Click);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinLabel1.Location = new System.Drawing.Point(9, 472);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(122, 16);
            this.dSkinLabel1.TabIndex = 4;
            this.dSkinLabel1.Text = "Game not listed?";
            // 
            // SubGames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(330, 500);
            this.CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.HoverImage")));
            this.CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.NormalImage")));
            this.CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(18, 18);
            this.Controls.Add(this.dSkinTabControl1);
            this.Controls.Add(this.dSkinLabel2);
            this.Controls.Add(this.dSkinPanel1);
            this.Controls.Add(this.gameListBox);
            this.Controls.Add(this.dSkinTabBar1);
            this.Controls.Add(this.dSkinBaseControl1);
            this.Controls.Add(this.dSkinButton1);
            this.Controls.Add(this.dSkinLabel1);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            this.Name = "SubGames";
            this.Text = "SubGames";
            this.Load += new System.EventHandler(this.SubGames_Load);
            this.dSkinTabControl1.ResumeLayout(false);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gameListBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DSkin.Controls.DSkinTextBox tbxSearch;
        private DSkin.Controls.DSkinListBox gameListBox;
        private DSkin.Controls.DSkinTabBar dSkinTabBar1;
        private DSkin.Controls.DSkinTabItem dSkinTabItem1;
        private DSkin.Controls.DSkinTabItem dSkinTabItem2;
        private DSkin.Controls.DSkinTabItem dSkinTabItem3;
        private DSkin.Controls.DSkinTabItem dSkinTabItem4;
        private DSkin.Controls.DSkinTabItem dSkinTabItem5;
        private DSkin.Controls.DSkinTabControl dSkinTabControl1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage2;
        private DSkin.Controls.DSkinTabPage dSkinTabPage3;
        private DSkin.Controls.DSkinTabPage dSkinTabPage4;
        private DSkin.Controls.DSkinTabPage dSkinTabPage5;
        private System.Windows.Forms.Timer timer1;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinButton dSkinButton1;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl1;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
    }
}
