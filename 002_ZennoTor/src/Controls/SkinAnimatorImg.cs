using System;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;

namespace DSKinDemo.Controls
{
    /// <summary>
    /// Plays an image strip of FrameNumber frames side by side (each as wide as the control),
    /// one frame every FrameRate milliseconds while AnimatorStart is set; OneFrame is the frame shown.
    /// </summary>
    public class SkinAnimatorImg : DSkinPanel
    {
        private readonly Timer timer = new Timer();
        private bool animatorStart;

        public SkinAnimatorImg()
        {
            timer.Tick += (s, e) => { OneFrame = OneFrame % Math.Max(1, FrameNumber) + 1; };
        }

        public Image Image { get; set; }
        public int FrameNumber { get; set; } = 1;
        public int StartTime { get; set; }

        public int FrameRate
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        private int oneFrame = 1;
        public int OneFrame
        {
            get { return oneFrame; }
            set { oneFrame = value; Invalidate(); }
        }

        public bool AnimatorStart
        {
            get { return animatorStart; }
            set { animatorStart = value; timer.Enabled = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null || FrameNumber < 1) return;
            int w = Image.Width / FrameNumber;
            e.Graphics.DrawImage(Image, ClientRectangle, new Rectangle((OneFrame - 1) * w, 0, w, Image.Height), GraphicsUnit.Pixel);
        }
    }
}
