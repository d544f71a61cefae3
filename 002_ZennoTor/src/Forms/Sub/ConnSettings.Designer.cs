namespace ZennoTor.Forms.Sub
{
    partial class ConnSettings
    {
        private System.ComponentModel.IContainer components;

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
            DSkin.Controls.DSkinGridListColumn dSkinGridListColumn1 = new DSkin.Controls.DSkinGridListColumn();
            DSkin.Controls.DSkinGridListColumn dSkinGridListColumn2 = new DSkin.Controls.DSkinGridListColumn();
            DSkin.Controls.DSkinGridListColumn dSkinGridListColumn3 = new DSkin.Controls.DSkinGridListColumn();
            DSkin.Controls.DSkinGridListColumn dSkinGridListColumn4 = new DSkin.Controls.DSkinGridListColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnSettings));
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.gridServerList = new DSkin.Controls.DSkinGridList();
            this.panelConnProtocol = new DSkin.Controls.DSkinPanel();
            this.dSkinRadioButton1 = new DSkin.Controls.DSkinRadioButton();
            this.dSkinRadioButton4 = new DSkin.Controls.DSkinRadioButton();
            this.dSkinRadioButton3 = new DSkin.Controls.DSkinRadioButton();
            this.dSkinRadioButton2 = new DSkin.Controls.DSkinRadioButton();
            this.chkAutoZone = new DSkin.Controls.DSkinCheckBox();
            this.chkAutoConnMode = new DSkin.Controls.DSkinCheckBox();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.panelRouteType = new DSkin.Controls.DSkinPanel();
            this.radAutoRouteType = new DSkin.Controls.DSkinRadioButton();
            this.radGameRouteType = new DSkin.Controls.DSkinRadioButton();
            this.chkAutoRouteType = new DSkin.Controls.DSkinCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridServerList)).BeginInit();
            this.panelConnProtocol.SuspendLayout();
            this.panelRouteType.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.AutoSize = false;
            this.dSkinLabel1.BackColor = System.Drawing.Color.FromArgb(55, 255, 255, 255);
            this.dSkinLabel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dSkinLabel1.Location = new System.Drawing.Point(8, 33);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(311, 24);
            this.dSkinLabel1.TabIndex = 0;
            this.dSkinLabel1.Text = " 区服选择";
            this.dSkinLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.AutoSize = false;
            this.dSkinLabel2.BackColor = System.Drawing.Color.FromArgb(55, 255, 255, 255);
            this.dSkinLabel2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dSkinLabel2.Location = new System.Drawing.Point(8, 408);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(311, 24);
            this.dSkinLabel2.TabIndex = 1;
            this.dSkinLabel2.Text = " 连接模式";
            this.dSkinLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridServerList
            // 
            this.gridServerList.BackColor = System.Drawing.Color.FromArgb(15, 245, 245, 245);
            this.gridServerList.BackPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridServerList.BackPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.BackPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridServerList.BackPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.BackPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.BackPageButton.IsPureColor = true;
            this.gridServerList.BackPageButton.Location = new System.Drawing.Point(386, 4);
            this.gridServerList.BackPageButton.Name = "BtnBackPage";
            this.gridServerList.BackPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridServerList.BackPageButton.Radius = 0;
            this.gridServerList.BackPageButton.Size = new System.Drawing.Size(50, 24);
            this.gridServerList.BackPageButton.Text = "上一页";
            this.gridServerList.BackPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridServerList.BackPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridServerList.Borders.AllColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.gridServerList.Borders.AllWidth = 0;
            this.gridServerList.Borders.BottomColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.gridServerList.Borders.BottomWidth = 0;
            this.gridServerList.Borders.LeftColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.gridServerList.Borders.LeftWidth = 0;
            this.gridServerList.Borders.RightColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.gridServerList.Borders.RightWidth = 0;
            this.gridServerList.Borders.TopColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.gridServerList.Borders.TopWidth = 0;
            this.gridServerList.ColumnHeight = 25;
            dSkinGridListColumn1.DataPropertyName = "zname";
            dSkinGridListColumn1.EnabledOrder = false;
            dSkinGridListColumn1.Item.Font = new System.Drawing.Font("微软雅黑", 9F);
            dSkinGridListColumn1.Item.ForeColor = System.Drawing.Color.DimGray;
            dSkinGridListColumn1.Item.Location = new System.Drawing.Point(0, 0);
            dSkinGridListColumn1.Item.Name = "";
            dSkinGridListColumn1.Item.Size = new System.Drawing.Size(220, 25);
            dSkinGridListColumn1.Item.Text = "区服";
            dSkinGridListColumn1.MinWidth = 40;
            dSkinGridListColumn1.Name = "区服";
            dSkinGridListColumn1.Visble = true;
            dSkinGridListColumn1.Width = 220;
            dSkinGridListColumn2.DataPropertyName = "delay";
            dSkinGridListColumn2.DockStyle = System.Windows.Forms.DockStyle.None;
            dSkinGridListColumn2.EnabledOrder = false;
            dSkinGridListColumn2.Item.Font = new System.Drawing.Font("微软雅黑", 9F);
            dSkinGridListColumn2.Item.ForeColor = System.Drawing.Color.DimGray;
            dSkinGridListColumn2.Item.Location = new System.Drawing.Point(220, 0);
            dSkinGridListColumn2.Item.Name = "";
            dSkinGridListColumn2.Item.Size = new System.Drawing.Size(40, 25);
            dSkinGridListColumn2.Item.Text = "延迟";
            dSkinGridListColumn2.Name = "延迟";
            dSkinGridListColumn2.Visble = true;
            dSkinGridListColumn2.Width = 40;
            dSkinGridListColumn3.DataPropertyName = "lost";
            dSkinGridListColumn3.DockStyle = System.Windows.Forms.DockStyle.None;
            dSkinGridListColumn3.EnabledOrder = false;
            dSkinGridListColumn3.Item.Font = new System.Drawing.Font("微软雅黑", 9F);
            dSkinGridListColumn3.Item.ForeColor = System.Drawing.Color.DimGray;
            dSkinGridListColumn3.Item.Location = new System.Drawing.Point(260, 0);
            dSkinGridListColumn3.Item.Name = "";
            dSkinGridListColumn3.Item.Size = new System.Drawing.Size(40, 25);
            dSkinGridListColumn3.Item.Text = "丢包";
            dSkinGridListColumn3.Name = "丢包";
            dSkinGridListColumn3.Visble = true;
            dSkinGridListColumn3.Width = 40;
            dSkinGridListColumn4.DataPropertyName = "zid";
            dSkinGridListColumn4.DockStyle = System.Windows.Forms.DockStyle.None;
            dSkinGridListColumn4.Item.Font = new System.Drawing.Font("微软雅黑", 9F);
            dSkinGridListColumn4.Item.ForeColor = System.Drawing.Color.DimGray;
            dSkinGridListColumn4.Item.Location = new System.Drawing.Point(0, 0);
            dSkinGridListColumn4.Item.Name = "";
            dSkinGridListColumn4.Item.Size = new System.Drawing.Size(104, 25);
            dSkinGridListColumn4.Item.Text = "zid";
            dSkinGridListColumn4.Item.Visible = false;
            dSkinGridListColumn4.Name = "zid";
            dSkinGridListColumn4.Visble = false;
            dSkinGridListColumn4.Width = 104;
            this.gridServerList.Columns.AddRange(new DSkin.Controls.DSkinGridListColumn[] {
            dSkinGridListColumn1,
            dSkinGridListColumn2,
            dSkinGridListColumn3,
            dSkinGridListColumn4});
            this.gridServerList.ColumnWidthCanChange = false;
            this.gridServerList.DoubleItemsBackColor = System.Drawing.Color.Transparent;
            this.gridServerList.EnabledOrder = false;
            this.gridServerList.EnablePage = false;
            this.gridServerList.FirstPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridServerList.FirstPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.FirstPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridServerList.FirstPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.FirstPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.FirstPageButton.IsPureColor = true;
            this.gridServerList.FirstPageButton.Location = new System.Drawing.Point(338, 4);
            this.gridServerList.FirstPageButton.Name = "BtnFistPage";
            this.gridServerList.FirstPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridServerList.FirstPageButton.Radius = 0;
            this.gridServerList.FirstPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridServerList.FirstPageButton.Text = "首页";
            this.gridServerList.FirstPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridServerList.FirstPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridServerList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridServerList.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gridServerList.GoPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridServerList.GoPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(30, 0, 0, 0);
            this.gridServerList.GoPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridServerList.GoPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.GoPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.GoPageButton.IsPureColor = true;
            this.gridServerList.GoPageButton.Location = new System.Drawing.Point(290, 4);
            this.gridServerList.GoPageButton.Name = "BtnGoPage";
            this.gridServerList.GoPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridServerList.GoPageButton.Radius = 0;
            this.gridServerList.GoPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridServerList.GoPageButton.Text = "跳转";
            this.gridServerList.GoPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridServerList.GoPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridServerList.GridLineColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);
            this.gridServerList.GridLineShowMode = (DSkin.Controls.GridLineShowModes)2;
            this.gridServerList.HeaderFont = new System.Drawing.Font("微软雅黑", 9F);
            this.gridServerList.HeaderForeColor = System.Drawing.Color.DimGray;
            this.gridServerList.HoverItemsBackColor = System.Drawing.Color.FromArgb(50, 245, 245, 245);
            this.gridServerList.HScrollBar.AutoSize = false;
            this.gridServerList.HScrollBar.Fillet = true;
            this.gridServerList.HScrollBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.HScrollBar.Location = new System.Drawing.Point(0, 269);
            this.gridServerList.HScrollBar.Maximum = 10;
            this.gridServerList.HScrollBar.Name = "";
            this.gridServerList.HScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.gridServerList.HScrollBar.ScrollBarLenght = 277;
            this.gridServerList.HScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.gridServerList.HScrollBar.Size = new System.Drawing.Size(311, 12);
            this.gridServerList.HScrollBar.Visible = false;
            this.gridServerList.LastPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridServerList.LastPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.LastPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridServerList.LastPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.LastPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.LastPageButton.IsPureColor = true;
            this.gridServerList.LastPageButton.Location = new System.Drawing.Point(494, 4);
            this.gridServerList.LastPageButton.Name = "BtnLastPage";
            this.gridServerList.LastPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridServerList.LastPageButton.Radius = 0;
            this.gridServerList.LastPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridServerList.LastPageButton.Text = "尾页";
            this.gridServerList.LastPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridServerList.LastPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridServerList.Location = new System.Drawing.Point(8, 57);
            this.gridServerList.Name = "gridServerList";
            this.gridServerList.NextPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridServerList.NextPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.NextPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridServerList.NextPageButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.NextPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridServerList.NextPageButton.IsPureColor = true;
            this.gridServerList.NextPageButton.Location = new System.Drawing.Point(440, 4);
            this.gridServerList.NextPageButton.Name = "BtnNextPage";
            this.gridServerList.NextPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridServerList.NextPageButton.Radius = 0;
            this.gridServerList.NextPageButton.Size = new System.Drawing.Size(50, 24);
            this.gridServerList.NextPageButton.Text = "下一页";
            this.gridServerList.NextPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridServerList.NextPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridServerList.RowHeight = 26;
            this.gridServerList.SelectedItem = null;
            this.gridServerList.SelectedItemsBackColor = System.Drawing.Color.FromArgb(70, 0, 245, 0);
            this.gridServerList.Size = new System.Drawing.Size(311, 283);
            this.gridServerList.TabIndex = 2;
            this.gridServerList.Text = "dSkinGridList1";
            this.gridServerList.VScrollBar.ArrowHeight = 0;
            this.gridServerList.VScrollBar.ArrowNormalColor = System.Drawing.Color.LightGray;
            this.gridServerList.VScrollBar.ArrowPressColor = System.Drawing.Color.Silver;
            this.gridServerList.VScrollBar.AutoSize = false;
            this.gridServerList.VScrollBar.BackColor = System.Drawing.Color.Transparent;
            this.gridServerList.VScrollBar.BitmapCache = true;
            this.gridServerList.VScrollBar.Fillet = true;
            this.gridServerList.VScrollBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridServerList.VScrollBar.LargeChange = 1000;
            this.gridServerList.VScrollBar.Location = new System.Drawing.Point(300, 1);
            this.gridServerList.VScrollBar.Margin = new System.Windows.Forms.Padding(1);
            this.gridServerList.VScrollBar.Maximum = 10000;
            this.gridServerList.VScrollBar.Name = "";
            this.gridServerList.VScrollBar.ScrollBarHoverColor = System.Drawing.Color.FromArgb(150, 255, 255, 255);
            this.gridServerList.VScrollBar.ScrollBarLenght = 216;
            this.gridServerList.VScrollBar.ScrollBarNormalColor = System.Drawing.Color.FromArgb(120, 255, 255, 255);
            this.gridServerList.VScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.gridServerList.VScrollBar.ScrollBarPressColor = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.gridServerList.VScrollBar.Size = new System.Drawing.Size(10, 255);
            this.gridServerList.VScrollBar.SmallChange = 500;
            this.gridServerList.VScrollBar.Visible = false;
            this.gridServerList.SelectedItemChanged += new System.EventHandler<DSkin.Controls.DSkinGridListEventArgs>(this.gridServerList_SelectedItemChanged);
            // 
            // panelConnProtocol
            // 
            this.panelConnProtocol.BackColor = System.Drawing.Color.FromArgb(15, 245, 245, 245);
            this.panelConnProtocol.Controls.Add(this.dSkinRadioButton1);
            this.panelConnProtocol.Controls.Add(this.dSkinRadioButton4);
            this.panelConnProtocol.Controls.Add(this.dSkinRadioButton3);
            this.panelConnProtocol.Controls.Add(this.dSkinRadioButton2);
            this.panelConnProtocol.Location = new System.Drawing.Point(8, 432);
            this.panelConnProtocol.Name = "panelConnProtocol";
            this.panelConnProtocol.RightBottom = ((System.Drawing.Image)(resources.GetObject("panelConnProtocol.RightBottom")));
            this.panelConnProtocol.Size = new System.Drawing.Size(311, 59);
            this.panelConnProtocol.TabIndex = 3;
            this.panelConnProtocol.Text = "dSkinPanel1";
            // 
            // dSkinRadioButton1
            // 
            this.dSkinRadioButton1.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinRadioButton1.Checked = false;
            this.dSkinRadioButton1.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.dSkinRadioButton1.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton1.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.dSkinRadioButton1.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton1.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton1.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.dSkinRadioButton1.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.dSkinRadioButton1.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton1.CheckRectWidth = 14;
            this.dSkinRadioButton1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.dSkinRadioButton1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.dSkinRadioButton1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton1.InnerPaddingWidth = 2;
            this.dSkinRadioButton1.InnerRectInflate = 4;
            this.dSkinRadioButton1.Location = new System.Drawing.Point(187, 33);
            this.dSkinRadioButton1.Name = "dSkinRadioButton1";
            this.dSkinRadioButton1.Size = new System.Drawing.Size(65, 22);
            this.dSkinRadioButton1.SpaceBetweenCheckMarkAndText = 3;
            this.dSkinRadioButton1.TabIndex = 4;
            this.dSkinRadioButton1.Tag = "TU";
            this.dSkinRadioButton1.Text = "TU";
            this.dSkinRadioButton1.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinRadioButton1.CheckStateChanged += new System.EventHandler(this.dSkinRadioButton2_CheckStateChanged);
            // 
            // dSkinRadioButton4
            // 
            this.dSkinRadioButton4.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinRadioButton4.Checked = false;
            this.dSkinRadioButton4.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.dSkinRadioButton4.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton4.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.dSkinRadioButton4.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton4.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton4.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.dSkinRadioButton4.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.dSkinRadioButton4.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton4.CheckRectWidth = 14;
            this.dSkinRadioButton4.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.dSkinRadioButton4.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.dSkinRadioButton4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton4.InnerPaddingWidth = 2;
            this.dSkinRadioButton4.InnerRectInflate = 4;
            this.dSkinRadioButton4.Location = new System.Drawing.Point(15, 33);
            this.dSkinRadioButton4.Name = "dSkinRadioButton4";
            this.dSkinRadioButton4.Size = new System.Drawing.Size(65, 22);
            this.dSkinRadioButton4.SpaceBetweenCheckMarkAndText = 3;
            this.dSkinRadioButton4.TabIndex = 3;
            this.dSkinRadioButton4.Tag = "TS";
            this.dSkinRadioButton4.Text = "TS";
            this.dSkinRadioButton4.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton4.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinRadioButton4.CheckStateChanged += new System.EventHandler(this.dSkinRadioButton2_CheckStateChanged);
            // 
            // dSkinRadioButton3
            // 
            this.dSkinRadioButton3.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinRadioButton3.Checked = false;
            this.dSkinRadioButton3.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.dSkinRadioButton3.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton3.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.dSkinRadioButton3.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton3.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton3.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.dSkinRadioButton3.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.dSkinRadioButton3.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton3.CheckRectWidth = 14;
            this.dSkinRadioButton3.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.dSkinRadioButton3.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.dSkinRadioButton3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton3.InnerPaddingWidth = 2;
            this.dSkinRadioButton3.InnerRectInflate = 4;
            this.dSkinRadioButton3.Location = new System.Drawing.Point(187, 9);
            this.dSkinRadioButton3.Name = "dSkinRadioButton3";
            this.dSkinRadioButton3.Size = new System.Drawing.Size(65, 22);
            this.dSkinRadioButton3.SpaceBetweenCheckMarkAndText = 3;
            this.dSkinRadioButton3.TabIndex = 2;
            this.dSkinRadioButton3.Tag = "UD";
            this.dSkinRadioButton3.Text = "UD";
            this.dSkinRadioButton3.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinRadioButton3.CheckStateChanged += new System.EventHandler(this.dSkinRadioButton2_CheckStateChanged);
            // 
            // dSkinRadioButton2
            // 
            this.dSkinRadioButton2.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinRadioButton2.Checked = false;
            this.dSkinRadioButton2.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.dSkinRadioButton2.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton2.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.dSkinRadioButton2.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton2.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton2.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.dSkinRadioButton2.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.dSkinRadioButton2.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.dSkinRadioButton2.CheckRectWidth = 14;
            this.dSkinRadioButton2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.dSkinRadioButton2.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.dSkinRadioButton2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton2.InnerPaddingWidth = 2;
            this.dSkinRadioButton2.InnerRectInflate = 4;
            this.dSkinRadioButton2.Location = new System.Drawing.Point(15, 9);
            this.dSkinRadioButton2.Name = "dSkinRadioButton2";
            this.dSkinRadioButton2.Size = new System.Drawing.Size(65, 22);
            this.dSkinRadioButton2.SpaceBetweenCheckMarkAndText = 3;
            this.dSkinRadioButton2.TabIndex = 1;
            this.dSkinRadioButton2.Tag = "TC";
            this.dSkinRadioButton2.Text = "TC";
            this.dSkinRadioButton2.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.dSkinRadioButton2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinRadioButton2.CheckStateChanged += new System.EventHandler(this.dSkinRadioButton2_CheckStateChanged);
            // 
            // chkAutoZone
            // 
            this.chkAutoZone.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoZone.Checked = true;
            this.chkAutoZone.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.chkAutoZone.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoZone.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkAutoZone.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoZone.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoZone.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.chkAutoZone.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkAutoZone.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoZone.CheckRectWidth = 14;
            this.chkAutoZone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoZone.InnerPaddingWidth = 2;
            this.chkAutoZone.InnerRectInflate = 3;
            this.chkAutoZone.Location = new System.Drawing.Point(240, 35);
            this.chkAutoZone.Name = "chkAutoZone";
            this.chkAutoZone.Size = new System.Drawing.Size(75, 19);
            this.chkAutoZone.SpaceBetweenCheckMarkAndText = 3;
            this.chkAutoZone.TabIndex = 4;
            this.chkAutoZone.Text = "自动";
            this.chkAutoZone.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoZone.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkAutoZone.CheckStateChanged += new System.EventHandler(this.chkAutoZone_CheckStateChanged);
            // 
            // chkAutoConnMode
            // 
            this.chkAutoConnMode.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoConnMode.Checked = true;
            this.chkAutoConnMode.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.chkAutoConnMode.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoConnMode.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkAutoConnMode.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoConnMode.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoConnMode.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.chkAutoConnMode.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkAutoConnMode.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoConnMode.CheckRectWidth = 14;
            this.chkAutoConnMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoConnMode.InnerPaddingWidth = 2;
            this.chkAutoConnMode.InnerRectInflate = 3;
            this.chkAutoConnMode.Location = new System.Drawing.Point(240, 411);
            this.chkAutoConnMode.Name = "chkAutoConnMode";
            this.chkAutoConnMode.Size = new System.Drawing.Size(75, 19);
            this.chkAutoConnMode.SpaceBetweenCheckMarkAndText = 3;
            this.chkAutoConnMode.TabIndex = 5;
            this.chkAutoConnMode.Text = "自动";
            this.chkAutoConnMode.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoConnMode.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkAutoConnMode.CheckStateChanged += new System.EventHandler(this.chkAutoConnMode_CheckStateChanged);
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.AutoSize = false;
            this.dSkinLabel3.BackColor = System.Drawing.Color.FromArgb(55, 255, 255, 255);
            this.dSkinLabel3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dSkinLabel3.Location = new System.Drawing.Point(8, 346);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(311, 24);
            this.dSkinLabel3.TabIndex = 6;
            this.dSkinLabel3.Text = " 路由模式";
            this.dSkinLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRouteType
            // 
            this.panelRouteType.BackColor = System.Drawing.Color.FromArgb(15, 245, 245, 245);
            this.panelRouteType.Controls.Add(this.radAutoRouteType);
            this.panelRouteType.Controls.Add(this.radGameRouteType);
            this.panelRouteType.Location = new System.Drawing.Point(8, 370);
            this.panelRouteType.Name = "panelRouteType";
            this.panelRouteType.RightBottom = ((System.Drawing.Image)(resources.GetObject("panelRouteType.RightBottom")));
            this.panelRouteType.Size = new System.Drawing.Size(311, 33);
            this.panelRouteType.TabIndex = 7;
            this.panelRouteType.Text = "dSkinPanel1";
            // 
            // radAutoRouteType
            // 
            this.radAutoRouteType.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radAutoRouteType.Checked = false;
            this.radAutoRouteType.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.radAutoRouteType.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.radAutoRouteType.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.radAutoRouteType.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radAutoRouteType.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radAutoRouteType.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.radAutoRouteType.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.radAutoRouteType.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.radAutoRouteType.CheckRectWidth = 14;
            this.radAutoRouteType.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.radAutoRouteType.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.radAutoRouteType.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radAutoRouteType.InnerPaddingWidth = 2;
            this.radAutoRouteType.InnerRectInflate = 4;
            this.radAutoRouteType.Location = new System.Drawing.Point(187, 5);
            this.radAutoRouteType.Name = "radAutoRouteType";
            this.radAutoRouteType.Size = new System.Drawing.Size(78, 22);
            this.radAutoRouteType.SpaceBetweenCheckMarkAndText = 3;
            this.radAutoRouteType.TabIndex = 2;
            this.radAutoRouteType.Tag = "DOVPN";
            this.radAutoRouteType.Text = "全局路由";
            this.radAutoRouteType.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.radAutoRouteType.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radAutoRouteType.CheckStateChanged += new System.EventHandler(this.radGameRouteType_CheckStateChanged);
            // 
            // radGameRouteType
            // 
            this.radGameRouteType.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radGameRouteType.Checked = false;
            this.radGameRouteType.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.radGameRouteType.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.radGameRouteType.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.radGameRouteType.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radGameRouteType.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.radGameRouteType.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.radGameRouteType.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.radGameRouteType.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.radGameRouteType.CheckRectWidth = 14;
            this.radGameRouteType.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.radGameRouteType.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.radGameRouteType.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radGameRouteType.InnerPaddingWidth = 2;
            this.radGameRouteType.InnerRectInflate = 4;
            this.radGameRouteType.Location = new System.Drawing.Point(15, 6);
            this.radGameRouteType.Name = "radGameRouteType";
            this.radGameRouteType.Size = new System.Drawing.Size(78, 22);
            this.radGameRouteType.SpaceBetweenCheckMarkAndText = 3;
            this.radGameRouteType.TabIndex = 1;
            this.radGameRouteType.Tag = "VPN";
            this.radGameRouteType.Text = "游戏路由";
            this.radGameRouteType.TextColorDisabled = System.Drawing.Color.WhiteSmoke;
            this.radGameRouteType.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radGameRouteType.CheckStateChanged += new System.EventHandler(this.radGameRouteType_CheckStateChanged);
            // 
            // chkAutoRouteType
            // 
            this.chkAutoRouteType.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoRouteType.Checked = true;
            this.chkAutoRouteType.CheckFlagColor = System.Drawing.Color.FromArgb(93, 151, 2);
            this.chkAutoRouteType.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoRouteType.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkAutoRouteType.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoRouteType.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(246, 239, 219);
            this.chkAutoRouteType.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(239, 226, 188);
            this.chkAutoRouteType.CheckRectColor = System.Drawing.Color.DodgerBlue;
            this.chkAutoRouteType.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoRouteType.CheckRectWidth = 14;
            this.chkAutoRouteType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoRouteType.InnerPaddingWidth = 2;
            this.chkAutoRouteType.InnerRectInflate = 3;
            this.chkAutoRouteType.Location = new System.Drawing.Point(240, 348);
            this.chkAutoRouteType.Name = "chkAutoRouteType";
            this.chkAutoRouteType.Size = new System.Drawing.Size(75, 19);
            this.chkAutoRouteType.SpaceBetweenCheckMarkAndText = 3;
            this.chkAutoRouteType.TabIndex = 8;
            this.chkAutoRouteType.Text = "自动";
            this.chkAutoRouteType.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkAutoRouteType.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.chkAutoRouteType.CheckStateChanged += new System.EventHandler(this.chkAutoRouteType_CheckStateChanged);
            // 
            // ConnSettings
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
            this.Controls.Add(this.chkAutoRouteType);
            this.Controls.Add(this.panelRouteType);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.chkAutoConnMode);
            this.Controls.Add(this.chkAutoZone);
            this.Controls.Add(this.panelConnProtocol);
            this.Controls.Add(this.gridServerList);
            this.Controls.Add(this.dSkinLabel2);
            this.Controls.Add(this.dSkinLabel1);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            this.Name = "ConnSettings";
            this.Text = "ConnSettings";
            this.Load += new System.EventHandler(this.ConnSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridServerList)).EndInit();
            this.panelConnProtocol.ResumeLayout(false);
            this.panelRouteType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinGridList gridServerList;
        private DSkin.Controls.DSkinPanel panelConnProtocol;
        private DSkin.Controls.DSkinRadioButton dSkinRadioButton4;
        private DSkin.Controls.DSkinRadioButton dSkinRadioButton3;
        private DSkin.Controls.DSkinRadioButton dSkinRadioButton2;
        private DSkin.Controls.DSkinRadioButton dSkinRadioButton1;
        private DSkin.Controls.DSkinCheckBox chkAutoZone;
        private DSkin.Controls.DSkinCheckBox chkAutoConnMode;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinPanel panelRouteType;
        private DSkin.Controls.DSkinRadioButton radAutoRouteType;
        private DSkin.Controls.DSkinRadioButton radGameRouteType;
        private DSkin.Controls.DSkinCheckBox chkAutoRouteType;
    }
}
