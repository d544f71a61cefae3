/*
 * Collects a star score, tag choices and free-text feedback and sends them, with the user's
 * location, as query parameters of an HTTP GET to a configured endpoint. A click disables the
 * button, marks the form busy and hands SubmitInfo to AsyncInvoke. SubmitInfo builds the parameter
 * set, forms the URL and starts the request. Hh_DownStringCompleted then marshals back through
 * BeginInvoke and either reports the error or closes the form. On any path the busy state is
 * cleared and the button re-enabled.
 */
using System;
using System.Web;
using System.Windows.Forms;

using DSkin.Forms;
using Core.Common;
using ZennoTor.Forms.Main;
using Core.Packet;
using Core.Cache;
using Core.Net.IpHelper;
using Core.Net;
using System.Collections.Generic;
using Core.Net.Http;
using ZennoTor;
using System.Threading;
using ZennoTor.Controls;

namespace ZennoTor.Forms.Sub
{
    public partial class SpeedUpScore : BaseSubForm
    {
        StarBar starBar = null;
        /// <summary>
        /// Created on the first submit and reused, so the completion handler is attached only once
        /// however many times the user submits.
        /// </summary>
        HttpHelper hh = null;
        Dictionary<string, object> _params = new Dictionary<string, object>();
        public SpeedUpScore()
        {
            InitializeComponent();
            // InitializeComponent must run first so that starBarPanel exists to host the star bar;
            // SubmitInfo later reads its Score.
            starBar = new StarBar();
            this.starBarPanel.DUIControls.Add(starBar);
        }

        private void SpeedUpScore_Load(object sender, EventArgs e)
        {

        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Disabling the button keeps a second submit from starting while one is in flight;
            // only the catch block or the completion handler turns it back on.
            this.btnSubmit.Enabled = false;
            this.Busy();
            this.AsyncInvoke(SubmitInfo);
        }

        /// <summary>
        /// 向服务器发送评分
        /// </summary>
        void SubmitInfo()
        {
            try
            {
                // A fresh dictionary per submit matters because Dictionary.Add throws on a
                // duplicate key, so reusing the previous one would fail on the second attempt.
                _params = new Dictionary<string, object>();

                if(this.Params != null)
                {
                    // Base-form Params are copied first; if they already hold a key added below,
                    // such as "star", Add throws and the catch path runs.
                    foreach(var key in this.Params.Keys)
                    {
                        _params.Add(key, this.Params[key]);
                    }
                }

                // 登录Session
                LoginSession loginSession = Core.Cache.GlobalCache.GetObject<LoginSession>("sgActiveID");
                // Without a login session nothing is sent; the catch below ends the busy state.
                if (loginSession == null) throw new InvalidOperationException("sgActiveID");

                // 获取用户的物理位置
                Core.Net.IpHelper.IpInfo ipInfo = Core.Cache.GlobalCache.GetObject<Core.Net.IpHelper.IpInfo>("LocalIP");
                // On a cache miss the location is looked up from the session's UserIP, with one
                // retry after a 3000 ms sleep.
                if(ipInfo == null)
                {
                    ipInfo = TaobaoIPHelper.GetIP(loginSession.UserIP);
                    if(ipInfo == null)
                    {
                        Program.log.Put("下载时获取不到客户端物理地址，请休息30秒后重试...", LoggerName, null, Core.Log.LogLevel.DEBUG);
                        System.Threading.Thread.Sleep(3000);
                        ipInfo = TaobaoIPHelper.GetIP(loginSession.UserIP);
                    }
                }

                if(ipInfo != null)
                {
                    Program.log.Put(string.Format("getLocalIPFinished: {0}, {1}, {2}, {3}, {4}, {5}", ipInfo.country, ipInfo.area, ipInfo.region, ipInfo.city, ipInfo.county, ipInfo.isp), LoggerName, null, Core.Log.LogLevel.DEBUG);
                }

                // If both lookups fail, the location keys are left out entirely rather than sent
                // empty.
                if (ipInfo != null)
                {
                    _params.Add("country", HttpUtility.UrlEncode(ipInfo.country));
                    _params.Add("area", HttpUtility.UrlEncode(ipInfo.area));
                    _params.Add("region", HttpUtility.UrlEncode(ipInfo.region));
                    _params.Add("city", HttpUtility.UrlEncode(ipInfo.city));
                    _params.Add("county", HttpUtility.UrlEncode(ipInfo.county));
                    _params.Add("isp", HttpUtility.UrlEncode(ipInfo.isp));
                }
                else
                {
                    Program.log.Put("getLocalIP " + loginSession.UserIP + " Fail", LoggerName, null, Core.Log.LogLevel.DEBUG);
                }

                _params.Add("star", this.starBar.Score);

                // Tags keep the fixed order O, K, P, N; for example, O and P checked gives "O|P",
                // and none checked gives an empty string.
                List<string> list = new List<string>();
                if (this.chkO.Checked) list.Add("O");
                if (this.chkK.Checked) list.Add("K");
                if (this.chkP.Checked) list.Add("P");
                if (this.chkN.Checked) list.Add("N");

                _params.Add("tags", string.Join("|", list.ToArray()));
                _params.Add("content", HttpUtility.UrlEncode(this.tbxContent.Text));

                string A_Version = Program.appCfg.GetItemStringValue("UpdateInfo", "A_Version");
                _params.Add("A_Version", A_Version);
                _params.Add("A_Code", "SK");

                Dictionary<string, string> tmp = new Dictionary<string, string>();
                // CombinURL takes string values, so each object, including the numeric score, is
                // converted with Utility.ToString.
                foreach(var key in _params.Keys)
                {
                    tmp.Add(key, Utility.ToString(_params[key]));
                }

                string APIDomain = Program.appCfg.GetItemStringValue("UpdateInfo", "APIDomain");
                string APIPath = Program.appCfg.GetItemStringValue("UpdateInfo", "getspeedscore2");
                string APIUrl = Utility.CombinURL(APIDomain, APIPath, tmp);

                if (hh == null)
                {
                    hh = new HttpHelper();
                    hh.HttpCompleted += new HttpHelper.HttpCompletedEventHandler(Hh_DownStringCompleted);
                }

                // Returns at once; the outcome arrives through Hh_DownStringCompleted.
                hh.HttpGetAsync(APIUrl);
            }
            catch(Exception)
            {
                // The work runs off the UI thread, so the busy state is cleared and the button
                // re-enabled through BeginInvoke, and only while the window handle exists.
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        this.UnBusy();
                        this.btnSubmit.Enabled = true;
                    }));
                throw;
            }
        }

        void Hh_DownStringCompleted(object sender, HttpCompletedEventArgs e)
        {
            // If the form has already been closed there is no handle to invoke on, so the result
            // is dropped.
            if (!this.IsHandleCreated) return;
            this.BeginInvoke(new Action(() =>
            {
                // On failure the form stays open so the user can retry; on success it closes with
                // an animation.
                if (e.Error != null)
                {
                    MsgBox.Show("提交反馈信息失败", "操作异常", e.Error.Message);
                    this.UnBusy();
                    this.btnSubmit.Enabled = true;
                }
                else
                {
                    this.AnimationClose();
                    this.UnBusy();
                    this.btnSubmit.Enabled = true;
                }
            }));
        }
    }
}
