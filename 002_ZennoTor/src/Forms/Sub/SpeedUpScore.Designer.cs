namespace ZennoTor.Forms.Sub
{
    partial class SpeedUpScore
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeedUpScore));
            this.starBarPanel = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.chkO = new DSkin.Controls.DSkinCheckBox();
            this.chkK = new DSkin.Controls.DSkinCheckBox();
            this.chkP = new DSkin.Controls.DSkinCheckBox();
            this.chkN = new DSkin.Controls.DSkinCheckBox();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.tbxContent = new DSkin.Controls.DSkinTextBox();
            this.btnSubmit = new DSkin.Controls.DSkinButton();
            this.SuspendLayout();
            // 
            // starBarPanel
            // 
            this.starBarPanel.BackColor = System.Drawing.Color.Transparent;
            this.starBarPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.starBarPanel.Location = new System.Drawing.Point(17, 81);
            this.starBarPanel.Name = "starBarPanel";
            this.starBarPanel.RightBottom = ((System.Drawing.Image)(resources.GetObject("starBarPanel.RightBottom")));
            this.starBarPanel.Size = new System.Drawing.Size(115, 25);
            this.starBarPanel.TabIndex = 0;
            this.starBarPanel.Text = "starBarPanel";
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel1.Location = new System.Drawing.Point(17, 51);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(237, 24);
            this.dSkinLabel1.TabIndex = 1;
            this.dSkinLabel1.Text = "请为本次加速评分";
            // 
            // chkO
            // 
            this.chkO.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkO.Checked = false;
            this.chkO.CheckFlagColor = System.Drawing.Color.Black;
            this.chkO.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkO.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkO.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkO.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkO.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkO.CheckRectColor = System.Drawing.Color.Gainsboro;
            this.chkO.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkO.CheckRectWidth = 14;
            this.chkO.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkO.InnerPaddingWidth = 2;
            this.chkO.InnerRectInflate = 3;
            this.chkO.Location = new System.Drawing.Point(17, 166);
            this.chkO.Name = "chkO";
            this.chkO.Size = new System.Drawing.Size(50, 19);
            this.chkO.SpaceBetweenCheckMarkAndText = 3;
            this.chkO.TabIndex = 2;
            this.chkO.Text = "O";
            this.chkO.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkO.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // chkK
            // 
            this.chkK.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkK.Checked = false;
            this.chkK.CheckFlagColor = System.Drawing.Color.Black;
            this.chkK.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkK.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkK.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkK.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkK.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkK.CheckRectColor = System.Drawing.Color.Gainsboro;
            this.chkK.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkK.CheckRectWidth = 14;
            this.chkK.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkK.InnerPaddingWidth = 2;
            this.chkK.InnerRectInflate = 3;
            this.chkK.Location = new System.Drawing.Point(73, 166);
            this.chkK.Name = "chkK";
            this.chkK.Size = new System.Drawing.Size(50, 19);
            this.chkK.SpaceBetweenCheckMarkAndText = 3;
            this.chkK.TabIndex = 3;
            this.chkK.Text = "K";
            this.chkK.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkK.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // chkP
            // 
            this.chkP.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkP.Checked = false;
            this.chkP.CheckFlagColor = System.Drawing.Color.Black;
            this.chkP.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkP.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkP.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkP.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkP.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkP.CheckRectColor = System.Drawing.Color.Gainsboro;
            this.chkP.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkP.CheckRectWidth = 14;
            this.chkP.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkP.InnerPaddingWidth = 2;
            this.chkP.InnerRectInflate = 3;
            this.chkP.Location = new System.Drawing.Point(131, 166);
            this.chkP.Name = "chkP";
            this.chkP.Size = new System.Drawing.Size(63, 19);
            this.chkP.SpaceBetweenCheckMarkAndText = 3;
            this.chkP.TabIndex = 4;
            this.chkP.Text = "P";
            this.chkP.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkP.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // chkN
            // 
            this.chkN.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkN.Checked = false;
            this.chkN.CheckFlagColor = System.Drawing.Color.Black;
            this.chkN.CheckFlagColorDisabled = System.Drawing.Color.Gray;
            this.chkN.CheckRectBackColorDisabled = System.Drawing.Color.Silver;
            this.chkN.CheckRectBackColorHighLight = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkN.CheckRectBackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(239)))), ((int)(((byte)(219)))));
            this.chkN.CheckRectBackColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(226)))), ((int)(((byte)(188)))));
            this.chkN.CheckRectColor = System.Drawing.Color.Gainsboro;
            this.chkN.CheckRectColorDisabled = System.Drawing.Color.Gray;
            this.chkN.CheckRectWidth = 14;
            this.chkN.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkN.InnerPaddingWidth = 2;
            this.chkN.InnerRectInflate = 3;
            this.chkN.Location = new System.Drawing.Point(200, 166);
            this.chkN.Name = "chkN";
            this.chkN.Size = new System.Drawing.Size(100, 19);
            this.chkN.SpaceBetweenCheckMarkAndText = 3;
            this.chkN.TabIndex = 5;
            this.chkN.Text = "N";
            this.chkN.TextColorDisabled = System.Drawing.Color.Gray;
            this.chkN.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel2.Location = new System.Drawing.Point(17, 138);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(121, 24);
            this.dSkinLabel2.TabIndex = 6;
            this.dSkinLabel2.Text = "选择标签";
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel3.Location = new System.Drawing.Point(17, 213);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(145, 24);
            this.dSkinLabel3.TabIndex = 7;
            this.dSkinLabel3.Text = "反馈内容";
            // 
            // tbxContent
            // 
            this.tbxContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tbxContent.BitmapCache = false;
            this.tbxContent.FocusedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(131)))), ((int)(((byte)(221)))));
            this.tbxContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tbxContent.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(131)))), ((int)(((byte)(221)))));
            this.tbxContent.Location = new System.Drawing.Point(17, 241);
            this.tbxContent.MaxLength = 100;
            this.tbxContent.Multiline = true;
            this.tbxContent.Name = "tbxContent";
            this.tbxContent.Size = new System.Drawing.Size(295, 177);
            this.tbxContent.TabIndex = 8;
            this.tbxContent.TransparencyKey = System.Drawing.Color.Empty;
            this.tbxContent.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxContent.WaterText = "";
            this.tbxContent.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // btnSubmit
            // 
            this.btnSubmit.AdaptImage = true;
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSubmit.BaseColor = System.Drawing.Color.DimGray;
            this.btnSubmit.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSubmit.ButtonBorderWidth = 1;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnSubmit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSubmit.HoverColor = System.Drawing.Color.Empty;
            this.btnSubmit.HoverImage = null;
            this.btnSubmit.IsPureColor = true;
            this.btnSubmit.Location = new System.Drawing.Point(111, 442);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormalImage = null;
            this.btnSubmit.PressColor = System.Drawing.Color.Empty;
            this.btnSubmit.PressedImage = null;
            this.btnSubmit.Radius = 30;
            this.btnSubmit.ShowButtonBorder = true;
            this.btnSubmit.Size = new System.Drawing.Size(104, 32);
            this.btnSubmit.TabIndex = 12;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.TextPadding = 0;
            this.btnSubmit.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // SpeedUpScore
            // 
            this.ClientSize = new System.Drawing.Size(330, 500);
            this.CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("SpeedUpScore.CloseBox.HoverImage")));
            this.CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("SpeedUpScore.CloseBox.NormalImage")));
            this.CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("SpeedUpScore.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(18, 18);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.tbxContent);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.dSkinLabel2);
            this.Controls.Add(this.chkN);
            this.Controls.Add(this.chkP);
            this.Controls.Add(this.chkK);
            this.Controls.Add(this.chkO);
            this.Controls.Add(this.dSkinLabel1);
            this.Controls.Add(this.starBarPanel);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.Name = "SpeedUpScore";
            this.Text = "SpeedUpScore";
            this.Load += new System.EventHandler(this.SpeedUpScore_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DSkin.Controls.DSkinPanel starBarPanel;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinCheckBox chkO;
        private DSkin.Controls.DSkinCheckBox chkK;
        private DSkin.Controls.DSkinCheckBox chkP;
        private DSkin.Controls.DSkinCheckBox chkN;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinTextBox tbxContent;
        private DSkin.Controls.DSkinButton btnSubmit;
    }
}
