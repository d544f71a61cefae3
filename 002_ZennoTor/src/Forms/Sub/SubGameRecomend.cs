/*
 * Collects a game recommendation and sends it as a GET request to a server path read from the app
 * config. Submit disables the button, builds the query from the text, the cached session's uid,
 * the site id and a fixed app id, then starts an async request. The completion handler returns to
 * the UI thread, closes the form on success, or shows the error and re-enables the button.
 */
using Core.Cache;
using Core.Net.Http;
using Core.Packet;
using Core.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;

namespace ZennoTor.Forms.Sub
{
    public partial class SubGameRecomend : BaseSubForm
    {
        /// <summary>
        /// Created on the first submit and reused, so the completion handler is attached only once.
        /// </summary>
        private HttpHelper hh = null;

        public SubGameRecomend()
        {
            InitializeComponent();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                btnSubmit.Enabled = false;
                var site_id = Program.appCfg.GetItemStringValue("server", "site_id");
                var baseUrl = Program.appCfg.GetItemStringValue("server", "hosturl");
                var path = Program.appCfg.GetItemStringValue("server", "test_suggestion");
                var curUser = GlobalCache.GetObject<LoginSession>("sgActiveID");
                Dictionary<string, string> param = new Dictionary<string, string>();
                // Text is URL-encoded before it joins the other parameters; the box accepts at
                // most 100 characters.
                param.Add("content", HttpUtility.UrlEncode(tbxContent.Text));
                param.Add("user_id", curUser.uid);
                param.Add("site_id", site_id);
                param.Add("app_id", "81");
                var apiPath = Utility.CombinURL(baseUrl, path, param);

                if (hh == null)
                {
                    hh = new HttpHelper();
                    hh.HttpCompleted += Hh_DownStringCompleted;
                }
                Busy(null);
                hh.HttpGetAsync(apiPath, null);
            }
            catch (Exception)
            {
                // Lets the user retry before the exception is rethrown.
                btnSubmit.Enabled = true;
                throw;
            }
        }

        private void Hh_DownStringCompleted(object sender, HttpCompletedEventArgs e)
        {
            // BeginInvoke needs a window handle, so without one the result is dropped.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(delegate 
                {
                    if (e.Error != null)
                    {
                        MsgBox.Show("提示", "提交失败\r\n", e.Error.Message);
                        btnSubmit.Enabled = true;
                        UnBusy();
                    }
                    else
                    {
                        Close();
                        btnSubmit.Enabled = true;
                        UnBusy();
                    }
                }));
            }
        }

        private void SubGameRecomend_Load(object sender, EventArgs e)
        {
            tbxContent.Focus();
        }
    }
}
