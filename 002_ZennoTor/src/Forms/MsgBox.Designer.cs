namespace ZennoTor.Forms
{
  partial class MsgBox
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgBox));
      DSkin.Forms.SystemButton systemButton1 = new DSkin.Forms.SystemButton();
      this.dSkinPanel2 = new DSkin.Controls.DSkinPanel();
      this.btn3 = new DSkin.Controls.DSkinButton();
      this.btn2 = new DSkin.Controls.DSkinButton();
      this.btn1 = new DSkin.Controls.DSkinButton();
      this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
      this.labMsg = new DSkin.Controls.DSkinLabel();
      this.dSkinPanel2.SuspendLayout();
      this.dSkinPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // dSkinPanel2
      // 
      this.dSkinPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dSkinPanel2.BackColor = System.Drawing.Color.Transparent;
      this.dSkinPanel2.Controls.Add(this.btn3);
      this.dSkinPanel2.Controls.Add(this.btn2);
      this.dSkinPanel2.Controls.Add(this.btn1);
      this.dSkinPanel2.Location = new System.Drawing.Point(7, 137);
      this.dSkinPanel2.Name = "dSkinPanel2";
      this.dSkinPanel2.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel2.RightBottom")));
      this.dSkinPanel2.Size = new System.Drawing.Size(367, 37);
      this.dSkinPanel2.TabIndex = 1;
      this.dSkinPanel2.Text = "dSkinPanel2";
      // 
      // btn3
      // 
      this.btn3.AdaptImage = true;
      this.btn3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn3.BackColor = System.Drawing.Color.DimGray;
      this.btn3.BaseColor = System.Drawing.Color.Transparent;
      this.btn3.ButtonBorderColor = System.Drawing.Color.Gray;
      this.btn3.ButtonBorderWidth = 1;
      this.btn3.ButtonStyle = DSkin.DirectUI.ButtonStyles.Style3;
      this.btn3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn3.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btn3.HoverColor = System.Drawing.Color.Empty;
      this.btn3.HoverImage = null;
      this.btn3.IsPureColor = false;
      this.btn3.Location = new System.Drawing.Point(166, 4);
      this.btn3.Name = "btn3";
      this.btn3.NormalImage = null;
      this.btn3.PressColor = System.Drawing.Color.Empty;
      this.btn3.PressedImage = null;
      this.btn3.Radius = 0;
      this.btn3.ShowButtonBorder = true;
      this.btn3.Size = new System.Drawing.Size(62, 29);
      this.btn3.TabIndex = 2;
      this.btn3.Text = CommonStrings.Retry;
      this.btn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btn3.TextPadding = 0;
      this.btn3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      // 
      // btn2
      // 
      this.btn2.AdaptImage = true;
      this.btn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn2.BackColor = System.Drawing.Color.DimGray;
      this.btn2.BaseColor = System.Drawing.Color.Transparent;
      this.btn2.ButtonBorderColor = System.Drawing.Color.Gray;
      this.btn2.ButtonBorderWidth = 1;
      this.btn2.ButtonStyle = DSkin.DirectUI.ButtonStyles.Style3;
      this.btn2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn2.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btn2.HoverColor = System.Drawing.Color.Empty;
      this.btn2.HoverImage = null;
      this.btn2.IsPureColor = false;
      this.btn2.Location = new System.Drawing.Point(234, 4);
      this.btn2.Name = "btn2";
      this.btn2.NormalImage = null;
      this.btn2.PressColor = System.Drawing.Color.Empty;
      this.btn2.PressedImage = null;
      this.btn2.Radius = 0;
      this.btn2.ShowButtonBorder = true;
      this.btn2.Size = new System.Drawing.Size(62, 29);
      this.btn2.TabIndex = 1;
      this.btn2.Text = CommonStrings.Cancel;
      this.btn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btn2.TextPadding = 0;
      this.btn2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      // 
      // btn1
      // 
      this.btn1.AdaptImage = true;
      this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn1.BackColor = System.Drawing.Color.DimGray;
      this.btn1.BaseColor = System.Drawing.Color.Transparent;
      this.btn1.ButtonBorderColor = System.Drawing.Color.Gray;
      this.btn1.ButtonBorderWidth = 1;
      this.btn1.ButtonStyle = DSkin.DirectUI.ButtonStyles.Style3;
      this.btn1.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btn1.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btn1.HoverColor = System.Drawing.Color.Empty;
      this.btn1.HoverImage = null;
      this.btn1.IsPureColor = false;
      this.btn1.Location = new System.Drawing.Point(302, 4);
      this.btn1.Name = "btn1";
      this.btn1.NormalImage = null;
      this.btn1.PressColor = System.Drawing.Color.Empty;
      this.btn1.PressedImage = null;
      this.btn1.Radius = 0;
      this.btn1.ShowButtonBorder = true;
      this.btn1.Size = new System.Drawing.Size(62, 29);
      this.btn1.TabIndex = 0;
      this.btn1.Text = CommonStrings.OK;
      this.btn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btn1.TextPadding = 0;
      this.btn1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      // 
      // dSkinPanel1
      // 
      this.dSkinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dSkinPanel1.AutoScroll = true;
      this.dSkinPanel1.BackColor = System.Drawing.Color.Transparent;
      this.dSkinPanel1.Controls.Add(this.labMsg);
      this.dSkinPanel1.Font = new System.Drawing.Font("微软雅黑", 10F);
      this.dSkinPanel1.Location = new System.Drawing.Point(7, 37);
      this.dSkinPanel1.Name = "dSkinPanel1";
      this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
      this.dSkinPanel1.Size = new System.Drawing.Size(367, 94);
      this.dSkinPanel1.TabIndex = 0;
      this.dSkinPanel1.Text = "dSkinPanel1";
      // 
      // labMsg
      // 
      this.labMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labMsg.AutoSize = false;
      this.labMsg.EffectColor = System.Drawing.Color.WhiteSmoke;
      this.labMsg.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.labMsg.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.labMsg.Location = new System.Drawing.Point(3, 3);
      this.labMsg.Name = "labMsg";
      this.labMsg.Size = new System.Drawing.Size(339, 19);
      this.labMsg.TabIndex = 0;
      this.labMsg.Text = "dSkinLabel1";
      this.labMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // MsgBox
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
      this.BorderColor = System.Drawing.Color.Gold;
      this.ClientSize = new System.Drawing.Size(381, 181);
      this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      this.CloseBox.NormalColor = System.Drawing.Color.White;
      this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
      this.Controls.Add(this.dSkinPanel2);
      this.Controls.Add(this.dSkinPanel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximumSize = new System.Drawing.Size(680, 540);
      this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      this.MinBox.NormalColor = System.Drawing.Color.White;
      this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(245, 125);
      this.Name = "MsgBox";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      systemButton1.BorderWidth = 0;
      systemButton1.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      systemButton1.HoverImage = global::ZennoTor.Properties.Resources.search_24;
      systemButton1.Name = "Detail";
      systemButton1.NormalBackColor = System.Drawing.Color.White;
      systemButton1.NormalImage = global::ZennoTor.Properties.Resources.search_24;
      systemButton1.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
      systemButton1.PressImage = global::ZennoTor.Properties.Resources.search_24;
      systemButton1.RoundStyle = DSkin.Common.RoundStyle.None;
      systemButton1.Size = new System.Drawing.Size(24, 24);
      systemButton1.ToolTip = "Detail";
      this.SystemButtons.Add(systemButton1);
      this.Text = "MsgBox";
      this.SystemButtonMouseClick += new System.EventHandler<DSkin.Forms.SystemButtonMouseClickEventArgs>(this.MsgBox_SystemButtonMouseClick);
      this.Load += new System.EventHandler(this.MsgBox_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.MsgBox_Paint);
      this.dSkinPanel2.ResumeLayout(false);
      this.dSkinPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private DSkin.Controls.DSkinPanel dSkinPanel1;
    private DSkin.Controls.DSkinPanel dSkinPanel2;
    private DSkin.Controls.DSkinButton btn2;
    private DSkin.Controls.DSkinButton btn1;
    private DSkin.Controls.DSkinButton btn3;
    private DSkin.Controls.DSkinLabel labMsg;
  }
}
