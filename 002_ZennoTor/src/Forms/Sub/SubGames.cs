/*
 * Loads the game catalogue through a RemoteDataManage, keeps the full result in curGameList, and
 * fills gameListBox with one button per game for the selected category or the typed search text.
 * The form goes busy on load, and the completion event clears it, reports errors, or marshals the
 * result onto the UI thread. Category tabs and the search box both filter the same stored list
 * through QueryGame, and clicking a game hands it to MainForm.
 */
using Core.Common;
using Core.Packet;
using ZennoTor.Entitys;
using ZennoTor.ALRADOR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Sk = ZennoTor.Controls;
using Skd = DSkin.DirectUI;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace ZennoTor.Forms.Sub
{
    public partial class SubGames : BaseSubForm
    {
        public SubGames()
        {
            InitializeComponent();

            // Subscribed once here, so every download this form starts, including the failure path
            // in SetupUI, reports through Rdm_CompletedEvent.
            rdm.CompletedEvent += Rdm_CompletedEvent;
        }

        #region variable

        private RemoteDataManage rdm = new RemoteDataManage();

        /// <summary>
        /// Holds the full downloaded catalogue; every filter reads from it, so switching tabs or
        /// searching never downloads again.
        /// </summary>
        private GameList curGameList = new GameList();



        #endregion

        #region UI Event
        private void SubGames_Load(object sender, EventArgs e)
        {
            // Shows the busy state until Rdm_CompletedEvent calls UnBusy, which happens for both
            // success and error.
            this.Busy(null);
            
            this.SetupUI();
        }

        public void SetupUI()
        {
            this.dSkinTabControl1.Visible = false;
            // Category lookups read the tab bar item at this index, so the first load filters by
            // the first item's Tag.
            this.dSkinTabControl1.SelectedIndex = 0;
            try
            {
                rdm.GetGameList();
            }
            catch (Exception ex)
            {
                // A request that fails before it is sent ends as a failed download.
                Rdm_CompletedEvent(RequestAction.GetGameList, ex, null);
            }
        }
        #endregion

        #region private method
        private void Rdm_CompletedEvent(RequestAction action, Exception error, object result)
        {
            // UnBusy runs before any branch, so a null result with no error still leaves the form
            // idle with the list untouched.
            this.UnBusy();
            if (error != null)
            {
                Program.log.Put("RemoteDataMng", "Exception", error, Core.Log.LogLevel.Error);
                MsgBox.Show("下载数据失败", "错误", error.Message);
            }
            else if (result != null)
            {
                //大量数据的加载需要放在UI线程
                if (this.IsHandleCreated)
                    this.BeginInvoke(new Action(() =>
                    {
                        this.curGameList = (GameList)result;
                        // Relies on tab bar item order matching tab page index, so that both have
                        // five entries and index 0 maps to the item tagged "category1".
                        var category = Utility.ToString(this.dSkinTabBar1.Items[this.dSkinTabControl1.SelectedIndex].Tag);
                        var list = new GameList();
                        list.Games = QueryGame(category, null);
                        BindingList(list);
                    }));
            }
        }
        /// <summary>
        /// bing the game list
        /// </summary>
        /// <param name="gameList"></param>
        private void BindingList(GameList gameList)
        {
            // Returns without clearing when there is nothing to show, so the previous list stays
            // visible.
            if (gameList == null || gameList.Games == null)
                return;

            this.gameListBox.Items.Clear();
            for (int i = 0; i < gameList.Games.Count; i++)
            {
                var g = gameList.Games[i];
                //判断游戏是否已经存在
                var exist = false;
                // Drops a repeated gid by scanning the buttons added so far, so only the first
                // game with each gid is shown.
                foreach (var item in this.gameListBox.Items)
                {
                    if ((item as Sk.ListItemButton).Id == g.gid)
                    {
                        exist = true;
                        break;
                    }
                }
                if (exist)
                {
                    continue;
                }

                var btn = CreateItem(g);
                this.gameListBox.Items.Add(btn);
            }
        }
        /// <summary>
        /// 创建游戏列表item button
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private Skd.DuiBaseControl CreateItem(GameInfo g)
        {
            var btn = new Sk.ListItemButton();
            btn.Text = g.gname;
            btn.Id = g.gid;
            // The Tag carries the gid and name that Btn_MouseClick passes to the main form.
            btn.Tag = new GameBtnInfo { gid = g.gid, gname = g.gname };
            btn.Width = this.gameListBox.ItemSize.Width;
            btn.Height = this.gameListBox.ItemSize.Height;
            btn.Font = this.gameListBox.Font;

            btn.MouseClick += Btn_MouseClick;

            return btn;
        }

        private void Btn_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (this.CurParent != null && !this.CurParent.IsDisposed)
            {
                // Requires the exact MainForm type; a parent of any other type, derived ones
                // included, ignores the click.
                if (this.CurParent.GetType() == typeof(MainForm))
                {
                    MainForm frm = this.CurParent as MainForm;
                    var g = (GameBtnInfo)(sender as Sk.ListItemButton).Tag;
                    frm.AddGame(g);
                }
            }
        }
        #endregion

        #region method
        /// <summary>
        /// 查询游戏
        /// </summary>
        /// <param name="category"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private List<GameInfo> QueryGame(string category, string keyword)
        {
            // Returns null here, which BindingList treats as nothing to show.
            if (curGameList == null)
                return null;

            var games = new List<GameInfo>();
            foreach(GameInfo g in curGameList.Games)
            {
                // A game matches by category when its flag contains the tag as a substring, e.g.
                // flag "category1,category3" matches "category1". If both arguments are empty, no
                // game matches and the result is an empty list.
                var inCategory = !string.IsNullOrEmpty(category) && g.flag.IndexOf(category) != -1;
                var matchKeyword = !string.IsNullOrEmpty(keyword) && (like(g.GNamePY, keyword) || like(g.gname, keyword));

                if (inCategory || matchKeyword)
                    games.Add(g);
            }
            return games;
        }

        private bool like(string name, string keyword)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            // QueryGame never reaches this case, because it checks the keyword before calling.
            if (string.IsNullOrEmpty(keyword))
                return true;

            if (name.ToUpper().Contains(keyword.ToUpper()))
                return true;
                
            return false;
        }
        #endregion

        private void dSkinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tag = Utility.ToString(dSkinTabBar1.Items[dSkinTabControl1.SelectedIndex].Tag);
            var list = new GameList();
            list.Games = QueryGame(tag, null);
            BindingList(list);
        }

        private void tbxSearch_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke restarts the countdown, so filtering waits until typing pauses.
            timer1.Interval = 100;
            timer1.Enabled = true;
            times = 0;
        }

        /// <summary>
        /// Milliseconds counted since the last keystroke, advanced by 100 on each tick.
        /// </summary>
        int times = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks see 0, 100, 200, then 300, so the search runs on the fourth tick, about 400 ms
            // after the last change.
            if (times == 300)
            {
                timer1.Enabled = false;

                var list = new GameList();
                var kw = this.tbxSearch.Text.Trim();
                if (!string.IsNullOrEmpty(kw))
                {
                    list.Games = QueryGame(null, tbxSearch.Text.Trim());
                }
                else
                {
                    // An empty or blank search box falls back to the selected category instead of
                    // clearing the list.
                    var tag = Utility.ToString(dSkinTabBar1.Items[dSkinTabControl1.SelectedIndex].Tag);
                    list.Games = QueryGame(tag, null);
                }
                BindingList(list);
            }
            times += 100;
        }

        private void dSkinButton1_Click(object sender, EventArgs e)
        {
            SubGameRecomend frm = new SubGameRecomend();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.BorderColor = Color.Yellow;
            frm.Shown += (s, ea) =>
            {
                // Runs after CenterParent placement and moves the dialog so its left edge sits
                // half this form's width left of this form, e.g. 165 px for a 330 px form.
                frm.Left = this.Left - this.Width/2;
            };
            frm.ShowDialog();
        }
    }
}
