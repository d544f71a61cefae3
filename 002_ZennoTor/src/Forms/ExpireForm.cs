using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;

namespace ZennoTor.Forms
{
    /// <summary>
    /// Tells that the membership has run out or is about to, and offers the user centre, where
    /// it is renewed.
    /// </summary>
    public class ExpireForm : BaseFormBase
    {
        public ExpireForm(string message)
        {
            Text = CommonStrings.Hints;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 160);
            BackColor = Color.FromArgb(37, 45, 58);
            ForeColor = Color.White;
            var label = new Label() { Text = message, Location = new Point(20, 40), Size = new Size(280, 60), TextAlign = ContentAlignment.MiddleCenter };
            var center = new Button() { Text = "进入个人中心", Location = new Point(50, 115), Size = new Size(100, 28), ForeColor = Color.Black, BackColor = Color.White };
            var ok = new Button() { Text = CommonStrings.OK, Location = new Point(170, 115), Size = new Size(100, 28), ForeColor = Color.Black, BackColor = Color.White, DialogResult = DialogResult.OK };
            center.Click += (s, e) =>
            {
                // The address is svcUrl joined to centerUrl with one '/'; a centerUrl containing
                // "://" is opened as it stands, and OpenUrl ignores failures.
                Utility.OpenUrl(Utility.CombinURL(Program.appCfg.GetItemStringValue("AppBase", "svcUrl"), Program.appCfg.GetItemStringValue("AppBase", "centerUrl")));
                // This button has no DialogResult, unlike OK, so a caller that shows the form
                // modally gets Cancel.
                Close();
            };
            Controls.AddRange(new Control[] { label, center, ok });
            AcceptButton = ok;
        }
    }
}
