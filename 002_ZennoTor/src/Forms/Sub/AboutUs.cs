/*
 * Builds a fixed-size about dialog that shows a logo, three text labels, a button and a version
 * label. InitializeComponent creates and places the controls and attaches the Load handler, which
 * then fills in the version text.
 */
namespace ZennoTor.Forms.Sub
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Core.Common;
    using DSkin.Controls;
    using ZennoTor.Properties;
    using System.Runtime.CompilerServices;

    public class AboutUs : BaseSubForm
    {
        private IContainer components = null;
        private DSkinButton dSkinButton1;
        private DSkinLabel dSkinLabel1;
        private DSkinLabel dSkinLabel2;
        private DSkinLabel dSkinLabel3;
        private DSkinPictureBox dSkinPictureBox1;
        private DSkinLabel labVersion;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AboutUs()
        {
            // No code shown here ever assigns a container to components, so Dispose finds it null
            // and skips it.
            this.components = null;
            this.InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AboutUs_Load(object sender, EventArgs e)
        {
            // This runs at Load and replaces the placeholder text set in InitializeComponent with
            // a looked-up prefix followed by the application version.
            this.labVersion.Text = Strings.Get(0x5408) + Utility.GetAppVersion();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs whether or not components exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutUs));
            this.labVersion = new DSkinLabel();
            this.dSkinPictureBox1 = new DSkinPictureBox();
            this.dSkinLabel1 = new DSkinLabel();
            this.dSkinLabel2 = new DSkinLabel();
            this.dSkinLabel3 = new DSkinLabel();
            this.dSkinButton1 = new DSkinButton();
            base.SuspendLayout();
            this.labVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labVersion.Font = new Font(Strings.Get(0x3C56), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labVersion.Location = new Point(7, 0x1da);
            this.labVersion.Name = Strings.Get(0x5412);
            this.labVersion.Size = new Size(0x3e, 0x13);
            this.labVersion.TabIndex = 0;
            this.labVersion.Text = Strings.Get(0x542A);
            this.dSkinPictureBox1.Image = Resources.logo;
            this.dSkinPictureBox1.Images = new Image[] { Resources.logo };
            this.dSkinPictureBox1.Interval = 40;
            this.dSkinPictureBox1.Location = new Point(0x2c, 0x52);
            this.dSkinPictureBox1.Name = Strings.Get(0x4DFC);
            this.dSkinPictureBox1.Size = new Size(100, 100);
            this.dSkinPictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.dSkinPictureBox1.TabIndex = 1;
            this.dSkinPictureBox1.Text = Strings.Get(0x4DFC);
            this.dSkinLabel1.Font = new Font(Strings.Get(0x3C56), 15f);
            this.dSkinLabel1.Location = new Point(0x4e, 0x11e);
            this.dSkinLabel1.Name = Strings.Get(0x5322);
            this.dSkinLabel1.Size = new Size(0xb7, 0x1d);
            this.dSkinLabel1.TabIndex = 2;
            this.dSkinLabel1.Text = Strings.Get(0x5438);
            this.dSkinLabel2.Font = new Font(Strings.Get(0x3C56), 12f);
            this.dSkinLabel2.ForeColor = Color.White;
            this.dSkinLabel2.Location = new Point(0x9f, 0x8f);
            this.dSkinLabel2.Name = Strings.Get(0x5450);
            this.dSkinLabel2.Size = new Size(0x79, 0x18);
            this.dSkinLabel2.TabIndex = 3;
            this.dSkinLabel2.Text = Strings.Get(0x3DB4);
            this.dSkinLabel3.Font = new Font(Strings.Get(0x546A), 18f);
            this.dSkinLabel3.ForeColor = Color.MediumAquamarine;
            this.dSkinLabel3.Location = new Point(0x9f, 0x69);
            this.dSkinLabel3.Name = Strings.Get(0x547C);
            this.dSkinLabel3.Size = new Size(0x86, 0x20);
            this.dSkinLabel3.TabIndex = 4;
            this.dSkinLabel3.Text = Strings.Get(0x5496);
            this.dSkinButton1.AdaptImage = true;
            this.dSkinButton1.BaseColor = Color.Transparent;
            this.dSkinButton1.ButtonBorderColor = Color.Gray;
            this.dSkinButton1.ButtonBorderWidth = 0;
            this.dSkinButton1.DialogResult = DialogResult.None;
            this.dSkinButton1.HoverColor = Color.Empty;
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.IsPureColor = true;
            this.dSkinButton1.Location = new Point(200, 0x1da);
            this.dSkinButton1.Name = Strings.Get(0x3D74);
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 10;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new Size(0x7b, 0x13);
            this.dSkinButton1.TabIndex = 5;
            this.dSkinButton1.Text = Strings.Get(0x54AA);
            this.dSkinButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            base.ClientSize = new Size(330, 0x1f4);
            base.CloseBox.HoverBackColor = Color.Transparent;
            base.CloseBox.HoverImage = (Image) resources.GetObject(Strings.Get(0x54CE));
            base.CloseBox.ImageSize = new Size(0x12, 0x12);
            base.CloseBox.NormalColor = Color.White;
            base.CloseBox.NormalImage = (Image) resources.GetObject(Strings.Get(0x5508));
            base.CloseBox.PressBackColor = Color.Transparent;
            base.CloseBox.PressImage = (Image) resources.GetObject(Strings.Get(0x5544));
            base.CloseBox.Size = new Size(0x12, 0x12);
            base.Controls.Add(this.dSkinButton1);
            base.Controls.Add(this.dSkinLabel3);
            base.Controls.Add(this.dSkinLabel2);
            base.Controls.Add(this.dSkinLabel1);
            base.Controls.Add(this.dSkinPictureBox1);
            base.Controls.Add(this.labVersion);
            base.MinBox.NormalColor = Color.White;
            base.MinBox.PressBackColor = Color.FromArgb(50, 100, 100, 100);
            base.Name = Strings.Get(0x557E);
            this.Text = Strings.Get(0x557E);
            base.Load += new EventHandler(this.AboutUs_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
