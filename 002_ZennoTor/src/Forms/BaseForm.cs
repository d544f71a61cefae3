using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Forms;
using ZennoTor.Forms.Sub;

namespace ZennoTor.Forms
{
    /// <summary>
    /// Base of every window: work on pool threads, a busy overlay, the server-corrected time and
    /// the parameters a sub window is opened with.
    /// </summary>
    public class BaseFormBase : DSkinForm
    {
        public delegate void VoidAction();
        public delegate void VoidAction<T1>(T1 a);

        private Label busyLabel;

        public BaseFormBase()
        {
            AllowExitWindow = true;
        }

        /// <summary>Runs the method on a pool thread; the callback follows it there.</summary>
        public IAsyncResult AsyncInvoke(VoidAction method, AsyncCallback callback = null)
        {
            return method.BeginInvoke(callback, null);
        }

        public IAsyncResult AsyncInvoke<T1>(VoidAction<T1> method, T1 p1, AsyncCallback callback = null)
        {
            return method.BeginInvoke(p1, callback, p1);
        }

        /// <summary>Local time corrected by the offset to the server's time at login.</summary>
        public DateTime GetNow()
        {
            var session = Program.loginSession;
            return DateTime.Now.AddTicks(-(session == null ? 0 : session.Mistiming));
        }

        public bool IsBusy { get; private set; }

        /// <summary>Covers the window with a message until UnBusy; either may be called from any thread.</summary>
        public void Busy(string msg = null)
        {
            IsBusy = true;
            OnUI(() =>
            {
                if (busyLabel == null)
                {
                    busyLabel = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(128, 0, 0, 0), ForeColor = Color.White };
                    Controls.Add(busyLabel);
                }
                busyLabel.Text = msg ?? "加载中...";
                busyLabel.Visible = true;
                busyLabel.BringToFront();
            });
        }

        public void UnBusy()
        {
            IsBusy = false;
            OnUI(() => { if (busyLabel != null) busyLabel.Visible = false; });
        }

        private void OnUI(Action action)
        {
            if (!InvokeRequired) action();
            else if (IsHandleCreated) BeginInvoke(action);
        }

        /// <summary>The parameters the window was opened with (ActiveSubForm).</summary>
        public Dictionary<string, object> Params { get; set; }

        /// <summary>The window that opened this one.</summary>
        public Form CurParent { get; set; }

        public string LoggerName { get { return GetType().Name; } }

        /// <summary>When false, the user's close hides the window instead.</summary>
        public bool AllowExitWindow { get; set; }

        public void AnimationClose()
        {
            OnUI(Close);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!AllowExitWindow && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// A main window, with at most one sub window kept at its right edge.
    /// </summary>
    public class BaseForm : BaseFormBase
    {
        public BaseSubForm CurSubForm { get; private set; }

        /// <summary>True while the window is dragged with the left button.</summary>
        public bool FormMoving { get { return Control.MouseButtons == MouseButtons.Left; } }

        /// <summary>Closes the current sub window and opens a new T beside the parent.</summary>
        public T ActiveSubForm<T>(Form parent, string key, Dictionary<string, object> param) where T : BaseSubForm, new()
        {
            CloseCurSubForm();
            T form = new T();
            form.Name = key;
            form.CurParent = parent;
            form.Params = param;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(parent.Right - 1, parent.Top);
            form.Height = parent.Height;
            form.FormClosed += (s, e) => { if (CurSubForm == form) CurSubForm = null; };
            CurSubForm = form;
            form.Show(parent);
            return form;
        }

        public void CloseCurSubForm()
        {
            var form = CurSubForm;
            CurSubForm = null;
            if (form != null && !form.IsDisposed) form.Close();
        }
    }
}
