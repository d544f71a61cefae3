using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZennoTor.Forms.Sub
{
    /// <summary>
    /// The run log ("运行日志"): the entries so far, and each new one as it is written.
    /// </summary>
    public class SubLogs : BaseSubForm
    {
        private readonly TextBox txtLogs;

        public SubLogs()
        {
            Text = "运行日志";
            ClientSize = new Size(330, 500);
            BackColor = Color.FromArgb(37, 45, 58);
            ForeColor = Color.White;
            txtLogs = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(8, 32), Size = new Size(314, 460) };
            Controls.Add(txtLogs);
            Load += (s, e) =>
            {
                // Shows the same PrintLevel filter that LogChangeCallback applies, so the initial
                // text and later entries match.
                txtLogs.Text = Program.log.PrintLogs(Program.log.PrintLevel);
                Program.log.AddLogChangeCallback(LogChangeCallback);
            };
            // A new delegate from the same method on the same form compares equal to the one added
            // in Load.
            FormClosed += (s, e) => Program.log.RemoveChangeCallback(LogChangeCallback);
        }

        private void LogChangeCallback(IAsyncResult ar)
        {
            var item = (Core.Log.LogItem)ar.AsyncState;
            // May run on any thread. BeginInvoke needs a window handle, hence the IsHandleCreated
            // test, and it posts the append to the UI thread.
            if ((item.Level & Program.log.PrintLevel) != 0 && IsHandleCreated)
                BeginInvoke(new Action(() => txtLogs.AppendText(Program.log.PrintLog(item) + Environment.NewLine)));
        }
    }
}
