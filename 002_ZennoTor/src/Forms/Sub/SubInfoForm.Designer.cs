using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace ZennoTor.Forms.Sub
{
	public class SubInfoForm : BaseSubForm
	{
		public SubInfoForm()
		{
			this.gameid = "";
			this.jsOpenUrl = new jsNativeFunction(SubInfoForm.OpenUrlFromJs);
			this.components = null;
			this.InitializeComponent();
		}

		private void SubInfoForm_Load(object sender, EventArgs e)
		{
			this.dSkinBrowser1.JsBindFun("wntCI3eoiA9tA5gh", this.jsOpenUrl, 1);
		}

		private void dSkinBrowser1_Navigating(object sender, NavigationEventArgs e)
		{
		}

		private void dSkinBrowser1_LoadingFinish(object sender, LoadingFinishEventArgs e)
		{
			SubInfoForm.curUrl = this.dSkinBrowser1.Url;
			base.UnBusy();
		}

		private void SubInfoForm_Shown(object sender, EventArgs e)
		{
			if (this.Params["gameId"] != null)
			{
				this.gameid = this.Params["gameId"] as string;
				string noticeServer = Program.appCfg.GetItemStringValue("Server", "NoticeServer");
				string noticeWebPath = Program.appCfg.GetItemStringValue("Server", "NoticeWebPath");
				if (!string.IsNullOrEmpty(noticeServer) && !string.IsNullOrEmpty(noticeWebPath))
				{
					string url = Core.Common.Utility.CombinURL(noticeServer, noticeWebPath);
					var urlparams = new Dictionary<string, string>
					{
						{
							"gameId",
							this.gameid
						}
					};
					url = Core.Common.Utility.AddUrlParams(url, urlparams);
					base.Busy(null);
					this.dSkinBrowser1.Url = url;
				}
			}
		}

		private static long OpenUrlFromJs(IntPtr f)
		{
			JsValue jsValue = new JsValue(f, 0);
			if (jsValue != null)
			{
				Uri pageUri = new Uri(SubInfoForm.curUrl);
				Uri uri = null;
				try
				{
					uri = new Uri(jsValue.ToString());
				}
				catch
				{
					uri = new Uri(pageUri, jsValue.ToString());
				}
				if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				{
					Core.Common.Utility.OpenUrl(uri.AbsoluteUri);
				}
			}
			return JsValue.JsTrue();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SubInfoForm));
			this.dSkinBrowser1 = new DSkinBrowser();
			this.SuspendLayout();
			this.dSkinBrowser1.Dock = DockStyle.Fill;
			this.dSkinBrowser1.Location = new Point(4, 30);
			this.dSkinBrowser1.Margin = new Padding(0);
			this.dSkinBrowser1.Name = "dSkinBrowser1";
			this.dSkinBrowser1.Size = new Size(322, 466);
			this.dSkinBrowser1.TabIndex = 0;
			this.dSkinBrowser1.Text = "dSkinBrowser1";
			this.dSkinBrowser1.Url = "";
			this.dSkinBrowser1.ZoomFactor = 1f;
			this.dSkinBrowser1.Navigating += new EventHandler<NavigationEventArgs>(this.dSkinBrowser1_Navigating);
			this.dSkinBrowser1.LoadingFinish += new EventHandler<LoadingFinishEventArgs>(this.dSkinBrowser1_LoadingFinish);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(330, 500);
			this.CloseBox.HoverBackColor = Color.Transparent;
			this.CloseBox.HoverImage = (Image)componentResourceManager.GetObject("SubInfoForm.CloseBox.HoverImage");
			this.CloseBox.ImageSize = new Size(18, 18);
			this.CloseBox.NormalColor = Color.White;
			this.CloseBox.NormalImage = (Image)componentResourceManager.GetObject("SubInfoForm.CloseBox.NormalImage");
			this.CloseBox.PressBackColor = Color.Transparent;
			this.CloseBox.PressImage = (Image)componentResourceManager.GetObject("SubInfoForm.CloseBox.PressImage");
			this.CloseBox.Size = new Size(18, 18);
			this.Controls.Add(this.dSkinBrowser1);
			this.MinBox.NormalColor = Color.White;
			this.MinBox.PressBackColor = Color.FromArgb(50, 100, 100, 100);
			this.Name = "SubInfoForm";
			this.Text = "信息公告";
			this.Load += new EventHandler(this.SubInfoForm_Load);
			this.Shown += new EventHandler(this.SubInfoForm_Shown);
			this.ResumeLayout(false);
		}

		private string gameid;

		private static string curUrl = "";

		private DSkin.DirectUI.jsNativeFunction jsOpenUrl;

		private IContainer components;

		private DSkinBrowser dSkinBrowser1;
	}
}
