using System.Drawing;
using System.Windows.Forms;

namespace ZennoTor.Forms.Sub
{
    partial class SubGameRecomend
    {
        private System.ComponentModel.IContainer components = null;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinButton btnSubmit;
        private DSkin.Controls.DSkinTextBox tbxContent;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubGameRecomend));
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.btnSubmit = new DSkin.Controls.DSkinButton();
            this.tbxContent = new DSkin.Controls.DSkinTextBox();
            this.SuspendLayout();
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.dSkinLabel2.Location = new System.Drawing.Point(19, 41);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(156, 22);
            this.dSkinLabel2.TabIndex = 2;
            this.dSkinLabel2.Text = "游戏推荐";
            // 
            // btnSubmit
            // 
            this.btnSubmit.AdaptImage = true;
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
            this.btnSubmit.Location = new System.Drawing.Point(208, 106);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormalImage = null;
            this.btnSubmit.PressColor = System.Drawing.Color.Empty;
            this.btnSubmit.PressedImage = null;
            this.btnSubmit.Radius = 30;
            this.btnSubmit.ShowButtonBorder = true;
            this.btnSubmit.Size = new System.Drawing.Size(104, 32);
            this.btnSubmit.TabIndex = 13;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.TextPadding = 0;
            this.btnSubmit.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // tbxContent
            // 
            this.tbxContent.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.tbxContent.BitmapCache = false;
            this.tbxContent.FocusedBorderColor = System.Drawing.Color.FromArgb(0, 21, 131, 221);
            this.tbxContent.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tbxContent.HoverBorderColor = System.Drawing.Color.FromArgb(0, 21, 131, 221);
            this.tbxContent.Location = new System.Drawing.Point(19, 69);
            this.tbxContent.MaxLength = 100;
            this.tbxContent.Name = "tbxContent";
            this.tbxContent.Size = new System.Drawing.Size(293, 21);
            this.tbxContent.TabIndex = 14;
            this.tbxContent.TransparencyKey = System.Drawing.Color.Empty;
            this.tbxContent.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxContent.WaterText = "";
            this.tbxContent.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // SubGameRecomend
            // 
            this.ClientSize = new System.Drawing.Size(330, 145);
            this.CloseBox.HoverBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("SubGameRecomend.CloseBox.HoverImage")));
            this.CloseBox.ImageSize = new System.Drawing.Size(18, 18);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("SubGameRecomend.CloseBox.NormalImage")));
            this.CloseBox.PressBackColor = System.Drawing.Color.Transparent;
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("SubGameRecomend.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(18, 18);
            this.Controls.Add(this.tbxContent);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.dSkinLabel2);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(50, 100, 100, 100);
            this.Name = "SubGameRecomend";
            this.Text = "游戏推荐";
            this.Load += new System.EventHandler(this.SubGameRecomend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
