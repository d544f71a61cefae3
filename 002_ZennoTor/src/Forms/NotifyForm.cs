using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;

namespace ZennoTor.Forms
{
    /// <summary>
    /// Shows a notice of the service; once closed, its address and id are kept in the user
    /// settings so that it is not shown again.
    /// </summary>
    public class NotifyForm : BaseFormBase
    {
        public NotifyForm(string title, string content, string url, DateTime expire, string id)
        {
            Text = title;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 200);
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, Screen.PrimaryScreen.WorkingArea.Bottom - Height);
            BackColor = Color.FromArgb(37, 45, 58);
            ForeColor = Color.White;
            var text = new Label() { Text = content, Location = new Point(15, 35), Size = new Size(270, 120) };
            var more = new LinkLabel() { Text = "查看详情", Location = new Point(15, 165), AutoSize = true, LinkColor = Color.DeepSkyBlue, Visible = !string.IsNullOrEmpty(url) };
            more.LinkClicked += (s, e) => Utility.OpenUrl(url);
            Controls.AddRange(new Control[] { text, more });
            FormClosed += (s, e) =>
            {
                Program.userCfg.SetItemCStringValue("base", "notice_url", url);
                Program.userCfg.SetItemCStringValue("base", "notice_id", id);
                Program.userCfg.SaveConfigFile();
            };
        }
    }
}
