/*
 * Shows the signed-in account's details and remaining paid time, and opens the account web pages
 * in a browser. On load it reads the session cached under "sgActiveID", fills the labels and picks
 * which of two overlapping panels to show. The buy, user-center and buy-panel handlers each read
 * that cache entry again and join the "AppBase" svcUrl base with a page segment, passing uid and
 * pwdHash as parameters. A one-second timer, enabled from construction, recomputes the countdown
 * from Program.loginSession, a separate session reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;
using DSkin.Forms;


using Core.Cache;
using Core.Common;
using Core.Packet;
using DSkin;

namespace ZennoTor.Forms.Sub
{
    public partial class SubUser : BaseSubForm
    {
        #region Constructors & Destructor

        public SubUser()
        {

            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void SubUser_Load(object sender, EventArgs e)
        {
            LoginSession sess = GlobalCache.GetObject<LoginSession>("sgActiveID");
            // With no cached session, every label keeps its "--" or placeholder text from the
            // designer.
            if (sess == null) return;
            

            // 更新界面
            labUserName.Text = sess.uid;
            labUserLevel.Text = sess.levelName;
            labLoginIP.Text = sess.UserIP;
            labLoginTime.Text = sess.ServerTime.ToDateString("yyyy-MM-dd HH:mm:ss");
            labExprire.Text = sess.expireTime.ToDateString("yyyy-MM-dd HH:mm:ss");

            int lev = sess.level.ToInt32();
            // The numeric level is cast straight to UserLevel, so a level value that matches no
            // enum member simply falls to the else branch.
            UserLevel _level = (UserLevel)lev;

            // pnlBuy and pnlUserInfo2 occupy nearly the same area, so exactly one of them is made
            // visible.
            if (_level == UserLevel.Mistake)
            {
                pnlBuy.Visible = true;
                pnlUserInfo2.Visible = false;
            }
            else
            {
                pnlBuy.Visible = false;
                pnlUserInfo2.Visible = true;
            }
 
        }

        private void btnService_Click(object sender, EventArgs e)
        {
            string url = Program.appCfg.GetItemStringValue("AppBase","svcUrl");
            string seg = Program.appCfg.GetItemStringValue("AppBase", "centerUrl");
            // No user parameters are added here, unlike the buy and user-center pages.
            string target = Utility.CombinURL(url,seg);

            Utility.OpenUrl(target);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            LoginSession sess = GlobalCache.GetObject<LoginSession>("sgActiveID");
            if (sess == null) return;


            string urlbase = Program.appCfg.GetItemStringValue("AppBase", "svcUrl");

            string cmdAdd = Program.appCfg.GetItemStringValue("AppBase", "buyUrl");

            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("uid", sess.uid);
            pars.Add("upwd", sess.pwdHash);

            // The query parameters are the account id and the stored password hash from the
            // session.
            string target = Utility.CombinURL(urlbase, cmdAdd,pars);

            Utility.OpenUrl(target);
        }

        private void btnUserCenter_Click(object sender, EventArgs e)
        {
            LoginSession sess = GlobalCache.GetObject<LoginSession>("sgActiveID");
            if (sess == null) return;


            string urlbase = Program.appCfg.GetItemStringValue("AppBase", "svcUrl");

            string cmdAdd = Program.appCfg.GetItemStringValue("AppBase", "rechargeUrl");

            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("uid",sess.uid);
            pars.Add("upwd", sess.pwdHash);

            string target = Utility.CombinURL(urlbase, cmdAdd,pars);

            Utility.OpenUrl(target);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stops early, without changing the label, when there is no session or no expiry date.
            if(Program.loginSession == null)return;
            if (!Program.loginSession.expireTime.HasValue) return;

            // The remaining time is the expiry minus GetNow(); a zero or negative span shows the
            // expired text.
            var trytime = Program.loginSession.expireTime.Value - GetNow();
            if(trytime.Ticks <=0)
            {
                labExpireTime.Text = "已到期，请续费";
                return;
            }

            labExpireTime.Text ="";
            if(trytime.Days>0)
            {
                labExpireTime.Text += trytime.Days + "  天";
                
            }
            if(trytime.Hours>0)
            {
                labExpireTime.Text += trytime.Hours + "  小时";
            }

            // Minutes appear only when under one hour remains, and they replace the text built
            // above.
            if(trytime.Days<=0 && trytime.Hours<=0 && trytime.Minutes>0)
            {
                labExpireTime.Text = trytime.Minutes + "   分钟";
            }

            // For example, 1 day 5 hours gives days and hours, then turns red and gets the renew
            // suffix because days is below 3.
            if(trytime.Days<3)
            {
                labExpireTime.ForeColor = Color.Red;
                labExpireTime.Text += "，请续费";
            }


        }

        private void pnlBuy_Click(object sender, EventArgs e)
        {

            try
            {
                LoginSession sess = GlobalCache.GetObject<LoginSession>("sgActiveID");
                if (sess == null) return;

                string urlbase = Program.appCfg.GetItemStringValue("AppBase", "svcUrl");

                string cmdAdd = Program.appCfg.GetItemStringValue("AppBase", "buyUrl");

                Dictionary<string, string> pars = new Dictionary<string, string>();
                pars.Add("uid", sess.uid);
                pars.Add("upwd", sess.pwdHash);

                string target = Utility.CombinURL(urlbase, cmdAdd, pars);

                Utility.OpenUrl(target);

            }
            catch (Exception)
            {
                // Any exception from the lookup or URL opening propagates to the caller unchanged.
                throw;
            }
            
        }

        #endregion

    }
}
