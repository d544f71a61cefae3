/*
 * Keeps a paged list of game entries and shows one page of it as GameButton items in a
 * DSkinListBox. The full list lives in curGameItemList and is read by GetMyGames from GlobalCache
 * first, then from the user config. PageIndex, the mouse wheel and the PageBar move between pages,
 * and each change slices a page with GetPageList and rebuilds the buttons in BindListBox. AddGame,
 * InsertGame, RemoveGame, TopGame and AddDefaultGame change only the in-memory list and the page
 * bar, and Update writes that list back to the cache and the config. Button clicks and icon loads
 * reach subscribers through three events.
 */
using Core;
using Core.Cache;
using Core.Config;
using Core.Net.Http;
using Core.Net.WebSocket;
using Core.Packet;
using DSkin.Controls;
using Newtonsoft.Json;
using ZennoTor.Controls;
using ZennoTor.Entitys;
using ZennoTor.Helpers;
using ZennoTor.ALRADOR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
namespace ZennoTor.ALRADOR {
    /// <summary>
    /// One instance drives one list box and the PageBar it creates. Every page change, mouse-wheel
    /// turn and RefreshListBox call clears the box and rebuilds its buttons.
    /// </summary>
    public class MyGameManage{
        //定义事件
        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GameButton.DeleteClickHandler _DeleteClicked;
        /// <summary>
        /// The add and remove accessors update the handler field without a lock. Each one reads the
        /// current delegate, builds the combined or reduced one, and swaps it in with
        /// CompareExchange only if the field still holds what was read. It retries if another
        /// thread changed the field in between. sender_DeleteClicked raises this event when a
        /// button's delete action fires.
        /// </summary>
        public event GameButton.DeleteClickHandler DeleteClicked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                GameButton.DeleteClickHandler deleteClickHandler = this._DeleteClicked;
                GameButton.DeleteClickHandler deleteClickHandler2;
                do {
                    deleteClickHandler2 = deleteClickHandler;
                    GameButton.DeleteClickHandler value2 = (GameButton.DeleteClickHandler)Delegate.Combine(deleteClickHandler2, value);
                    deleteClickHandler = Interlocked.CompareExchange<GameButton.DeleteClickHandler>(ref this._DeleteClicked, value2, deleteClickHandler2);
                }
                while((object)deleteClickHandler != deleteClickHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                GameButton.DeleteClickHandler deleteClickHandler = this._DeleteClicked;
                GameButton.DeleteClickHandler deleteClickHandler2;
                do {
                    deleteClickHandler2 = deleteClickHandler;
                    GameButton.DeleteClickHandler value2 = (GameButton.DeleteClickHandler)Delegate.Remove(deleteClickHandler2, value);
                    deleteClickHandler = Interlocked.CompareExchange<GameButton.DeleteClickHandler>(ref this._DeleteClicked, value2, deleteClickHandler2);
                }
                while((object)deleteClickHandler != deleteClickHandler2);
            }
        }
        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GameButton.MouseClickHandler _ButtonClicked;
        /// <summary>
        /// Uses the same retry loop as DeleteClicked. It is raised by sender_Click with the clicked
        /// GameButton as sender, so subscribers can read its GameId or its Tag, which holds the
        /// GameBtnInfo.
        /// </summary>
        public event GameButton.MouseClickHandler ButtonClicked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                GameButton.MouseClickHandler mouseClickHandler = this._ButtonClicked;
                GameButton.MouseClickHandler mouseClickHandler2;
                do {
                    mouseClickHandler2 = mouseClickHandler;
                    GameButton.MouseClickHandler value2 = (GameButton.MouseClickHandler)Delegate.Combine(mouseClickHandler2, value);
                    mouseClickHandler = Interlocked.CompareExchange<GameButton.MouseClickHandler>(ref this._ButtonClicked, value2, mouseClickHandler2);
                }
                while((object)mouseClickHandler != mouseClickHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                GameButton.MouseClickHandler mouseClickHandler = this._ButtonClicked;
                GameButton.MouseClickHandler mouseClickHandler2;
                do {
                    mouseClickHandler2 = mouseClickHandler;
                    GameButton.MouseClickHandler value2 = (GameButton.MouseClickHandler)Delegate.Remove(mouseClickHandler2, value);
                    mouseClickHandler = Interlocked.CompareExchange<GameButton.MouseClickHandler>(ref this._ButtonClicked, value2, mouseClickHandler2);
                }
                while((object)mouseClickHandler != mouseClickHandler2);
            }
        }
        /// <summary>
        /// Raised once per outcome of LoadGameIcon. On success error is null and img is set. On
        /// failure img is null and error says why. sender is whatever the caller passed, which is
        /// the GameButton when the call comes from CreateGameButton.
        /// </summary>
        public delegate void LoadGameIconCompleteHandler(object sender, Exception error, string gameId, Image img);
        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MyGameManage.LoadGameIconCompleteHandler _LoadGameIconComplete;
        /// <summary>
        /// Uses the same lock-free add and remove loop as the other two events.
        /// </summary>
        public event MyGameManage.LoadGameIconCompleteHandler LoadGameIconComplete {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                MyGameManage.LoadGameIconCompleteHandler loadGameIconCompleteHandler = this._LoadGameIconComplete;
                MyGameManage.LoadGameIconCompleteHandler loadGameIconCompleteHandler2;
                do {
                    loadGameIconCompleteHandler2 = loadGameIconCompleteHandler;
                    MyGameManage.LoadGameIconCompleteHandler value2 = (MyGameManage.LoadGameIconCompleteHandler)Delegate.Combine(loadGameIconCompleteHandler2, value);
                    loadGameIconCompleteHandler = Interlocked.CompareExchange<MyGameManage.LoadGameIconCompleteHandler>(ref this._LoadGameIconComplete, value2, loadGameIconCompleteHandler2);
                }
                while((object)loadGameIconCompleteHandler != loadGameIconCompleteHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                MyGameManage.LoadGameIconCompleteHandler loadGameIconCompleteHandler = this._LoadGameIconComplete;
                MyGameManage.LoadGameIconCompleteHandler loadGameIconCompleteHandler2;
                do {
                    loadGameIconCompleteHandler2 = loadGameIconCompleteHandler;
                    MyGameManage.LoadGameIconCompleteHandler value2 = (MyGameManage.LoadGameIconCompleteHandler)Delegate.Remove(loadGameIconCompleteHandler2, value);
                    loadGameIconCompleteHandler = Interlocked.CompareExchange<MyGameManage.LoadGameIconCompleteHandler>(ref this._LoadGameIconComplete, value2, loadGameIconCompleteHandler2);
                }
                while((object)loadGameIconCompleteHandler != loadGameIconCompleteHandler2);
            }
        }
        /// <summary>
        /// Holds the whole list across all pages, in display order. Pages are computed slices of
        /// it, so index 0 is the first item of page 1.
        /// </summary>
        private List<GameBtnInfo> curGameItemList;
        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DSkinListBox _ListBox;
        public DSkinListBox ListBox {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ListBox; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ListBox = value; }
        }
        private int _ItemWidth;
        /// <summary>
        /// Sets the width given to each GameButton that CreateGameButton builds. A change only
        /// shows on the next bind.
        /// </summary>
        public int ItemWidth {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this._ItemWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this._ItemWidth = value;
            }
        }
        private int _ItemHeight;
        /// <summary>
        /// Sets the height given to each new GameButton. Like ItemWidth, it only affects buttons
        /// built after the change.
        /// </summary>
        public int ItemHeight {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this._ItemHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this._ItemHeight = value;
            }
        }
        private int _RecodCount;
        /// <summary>
        /// Each read recomputes the count from curGameItemList, so the cached field never goes
        /// stale. The read throws if the list is null.
        /// </summary>
        public int RecodCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                this._RecodCount = this.curGameItemList.Count;
                return this._RecodCount;
            }
        }

        private int _PageSize;
        public int PageSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this._PageSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Values below 1 are stored as 1, which keeps PageCount's division and modulo from
                // dividing by zero.
                if (value < 1)
                {
                    this._PageSize = 1;
                    return;
                }
                this._PageSize = value;
            }
        }
        /// <summary>
        /// Uses ceiling division. For example, 20 records with page size 9 give 20 % 9 = 2, which
        /// is not zero, so the result is 20 / 9 + 1 = 3. 18 records give exactly 2 pages, and 0
        /// records give 0.
        /// </summary>
        public int PageCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (this.RecodCount % this.PageSize == 0) {
                    return this.RecodCount / this.PageSize;
                }
                return this.RecodCount / this.PageSize + 1;
            }
        }
        private int _PageIndex;
        public int PageIndex {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The getter clamps the stored index to the current page count, so shrinking the
                // list moves the index back. With 0 records PageCount is 0 and the index becomes
                // 0, which GetPageList turns into an empty page.
                if (this._PageIndex > this.PageCount)
                {
                    this._PageIndex = this.PageCount;
                }
                else
                {
                    if (this._PageIndex < 1)
                    {
                        this._PageIndex = 1;
                    }
                }
                return this._PageIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Keeps the old value so the list box and page bar are only touched when clamping
                // actually changed the index. Example: with 3 pages, setting 7 stores 3, and if 3
                // was already stored nothing is refreshed.
                int pageIndex = this._PageIndex;
                if (value < 1)
                {
                    this._PageIndex = 1;
                }
                else
                {
                    if (value > this.PageCount)
                    {
                        this._PageIndex = this.PageCount;
                    }
                    else
                    {
                        this._PageIndex = value;
                    }
                }
                if (pageIndex != this._PageIndex)
                {
                    // RefreshListBox reloads the list and rebinds the new page. The page bar is
                    // then told the new index so both controls agree.
                    this.RefreshListBox();
                    if (this.PagerBar != null)
                    {
                        this.PagerBar.PageIndex = this._PageIndex;
                    }
                }
            }
        }
        private PageBar _PagerBar;
        /// <summary>
        /// Is set to a new PageBar in the constructor. RefreshPageBar and the PageIndex setter skip
        /// it when it is null.
        /// </summary>
        public PageBar PagerBar {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this._PagerBar;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this._PagerBar = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyGameManage(DSkinListBox listBox)
        {
            // The defaults are set before the null check, so a rejected list box still leaves the
            // fields initialized. Each page holds 9 items of 90 by 120 until changed.
            this.curGameItemList = new List<GameBtnInfo>();
            this._ItemWidth = 90;
            this._ItemHeight = 120;
            this._RecodCount = 0;
            this._PageSize = 9;
            this._PageIndex = 1;
            this._PagerBar = null;
            // A list box is required. Every bind, GetGameButton and CreateGameButton read it.
            if (listBox == null){
                throw new Exception(UINotifyX.MsgStrings.MyGameManage_MyGameManage);
            }

            this.PagerBar = new PageBar();
            this.ListBox= listBox;
            // Wheel turns page through the list. See ListBox_MouseWheel for direction.
            this.ListBox.MouseWheel +=new MouseEventHandler(this.ListBox_MouseWheel);
            // Loads the saved list before the page bar is wired. The constructor does not call
            // BindListBox, so the box fills only on a later RefreshListBox or page change.
            this.curGameItemList = this.GetMyGames();
            this.PagerBar.PageChanged += new PageBar.PageChangeHandler(this.PagerBar_PageChanged);
            // Pushes the loaded record count into the page bar so it shows the right page total.
            this.RefreshPageBar();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive Delta goes back a page and any other value goes forward. The PageIndex
            // setter clamps at the ends and refreshes only on a change, and the RefreshListBox
            // call after it rebinds in every case.
            if (e.Delta > 0){
                this.PageIndex--;
                this.RefreshListBox();
            }else{
                this.PageIndex++;
                this.RefreshListBox();
            }
        }
        /// <summary>
        /// Receives the index chosen on the page bar. The setter clamps it to 1..PageCount before
        /// it is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PagerBar_PageChanged(object sender, int newPageIndex, EventArgs e)
        {
            this.PageIndex = newPageIndex;
            this.RefreshListBox();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshListBox()
        {
            // Reloads through GetMyGames, so the page shows what the cache or config returns.
            // Update is the step that writes edits made through this class there.
            this.curGameItemList = this.GetMyGames();
            this.RefreshPageBar();
            // The page bar is refreshed first, because reading PageIndex there clamps the index to
            // the reloaded count before the page is sliced.
            this.BindListBox(this.ListBox, this.GetPageList(this.PageSize, this.PageIndex));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGame(GameBtnInfo gbi)
        {
            // Entries are matched by gid. A game already in the list is left where it is and not
            // added twice.
            bool found = false;
            List<GameBtnInfo>.Enumerator enumerator = this.curGameItemList.GetEnumerator();
            try{
                while (enumerator.MoveNext()){
                    GameBtnInfo current = enumerator.Current;
                    if (current.gid == gbi.gid){
                        found = true;
                        break;
                    }
                }
            }finally{
                enumerator.Dispose();
            }
            // New games go at the end of the list. Only the page bar is updated, so the list box
            // shows the item after the next bind.
            if (!found){
                this.curGameItemList.Add(gbi);
                this.RefreshPageBar();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertGame(GameBtnInfo gbi)
        {
            bool found = false;
            List<GameBtnInfo>.Enumerator enumerator = this.curGameItemList.GetEnumerator();
            try{
                while (enumerator.MoveNext()){
                    GameBtnInfo current = enumerator.Current;
                    if (current.gid == gbi.gid){
                        found = true;
                        break;
                    }
                }
            }finally{
                enumerator.Dispose();
            }
            if (!found){
                // This does the same duplicate check as AddGame, but the new game lands at index
                // 0, the first slot of page 1.
                this.curGameItemList.Insert(0, gbi);
                this.RefreshPageBar();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameButton GetGameButton(string gid)
        {
            // A null or empty gid matches nothing.
            if (string.IsNullOrEmpty(gid))
            {
                return null;
            }
            // Only the buttons on the page currently bound are searched. A game on another page
            // returns null even though it is in curGameItemList.
            foreach (object item in (IEnumerable)this.ListBox.Items){
                // The exact-type test skips anything that is not exactly a GameButton, including
                // subclasses.
                if (item.GetType() == typeof(GameButton)) {
                    GameButton gameButton = (GameButton)item;
                    if (gameButton.GameId == gid)
                    {
                        return gameButton;
                    }
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TopGame(int index){
            // Indexes past the end are ignored. A negative index is not checked here, and the list
            // indexer throws ArgumentOutOfRangeException for it.
            if (index >= this.curGameItemList.Count)
            {
                return;
            }
            // Moves the item to the front. Example: index 3 is copied to slot 0, which shifts the
            // original to slot 4, and RemoveAt(4) drops it. The page bar is not refreshed because
            // the count does not change. SearchGame gives the index this method expects.
            this.curGameItemList.Insert(0, this.curGameItemList[index]);
            this.curGameItemList.RemoveAt(index + 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveGame(string gameId)
        {
            List<GameBtnInfo>.Enumerator enumerator = this.curGameItemList.GetEnumerator();
            try{
                while (enumerator.MoveNext()){
                    GameBtnInfo current = enumerator.Current;
                    if (current.gid == gameId){
                        // Only the first entry with this gid is removed.
                        this.curGameItemList.Remove(current);
                        this.RefreshPageBar();
                        // Breaking right after Remove keeps MoveNext from running on the changed
                        // list. A List enumerator throws InvalidOperationException if it advances
                        // after the list was modified.
                        break;
                    }
                }
            }finally{
                enumerator.Dispose();
            }
        }
        /// <summary>
        /// Returns the list position of the first entry with this gid, or -1 when none matches.
        /// That position can be passed to TopGame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SearchGame(string gameId)
        {
            for (int i = 0; i < this.curGameItemList.Count; i++){
                if (this.curGameItemList[i].gid == gameId){
                    return i;
                }
            }
            return -1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            // Writes the in-memory list to the cache and then to the config file. GetMyGames reads
            // them back in the same order.
            this.UpdateCache(this.curGameItemList);
            this.UpdateConfig(this.curGameItemList);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindListBox(DSkinListBox panel, List<GameBtnInfo> lst)
        {
            if (panel == null)
            {
                return;
            }
            // The box is always cleared first, so an empty or null page leaves it empty rather
            // than showing the old buttons.
            panel.Items.Clear();
            if (lst == null || lst.Count == 0){
            }else{
                foreach (GameBtnInfo current in lst){
                    // Every bind builds new buttons, each with its own handlers and its own icon
                    // load.
                    GameButton gameButton = this.CreateGameButton(this.ItemWidth, this.ItemHeight, current);
                    if (gameButton != null) {
                        panel.Items.Add(gameButton);
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<GameBtnInfo> GetMyGames()
        {
            try{
                // The cache is tried first. A null or empty cached list falls through to the
                // stored config value.
                this.curGameItemList = GlobalCache.GetObject<List<GameBtnInfo>>(UINotifyX.MyGameManage_CacheKey);
                if (this.curGameItemList == null || this.curGameItemList.Count == 0){
                    // Reads the serialized list from the user config under the same section key
                    // that the cache uses.
                    item item = Program.userCfg.GetItem(UINotifyX.MyGameManage_CacheKey, UINotifyX.MyGameManage_FavoriteGames);
                    if (item != null && !string.IsNullOrEmpty(item.cstrvalue)){
                        // Deserialization can give null, for example for a JSON null. That is
                        // replaced by an empty list so callers never get null from this path.
                        this.curGameItemList = JsonConvert.DeserializeObject< List<GameBtnInfo>>(item.cstrvalue);
                        if (this.curGameItemList == null){
                            this.curGameItemList = new List<GameBtnInfo>();
                        }
                        // Refills the cache from the config so the next call is answered from the
                        // cache.
                        this.UpdateCache(this.curGameItemList);
                        return this.curGameItemList;
                    }
                }else{
                    return this.curGameItemList;
                }
            }catch (Exception ex){
                throw ex;
            }
            // This is reached when both the cache and the config are empty: the field and the
            // callers get the same fresh empty list.
            return this.curGameItemList = new List<GameBtnInfo>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<GameBtnInfo> GetPageList(int pageSize, int pageIndex)
        {
            List<GameBtnInfo>   result;
            try{
                List<GameBtnInfo> list = new List<GameBtnInfo>();
                // The window is the half-open range from start up to end. For example, pageSize 9
                // and pageIndex 2 give items 9 to 17. Items past the window end the loop early. A
                // pageIndex of 0 gives end 0, so the result is empty.
                int end = pageSize * pageIndex;
                // Example: pageSize 9 and pageIndex 3 give end 27 and start 18.
                int start = end - pageSize;
                if (this.curGameItemList != null){
                    for (int i = 0; i < this.curGameItemList.Count; i++){
                        if (i < start)
                        {
                        }else{
                            if (i >= end)
                            {
                                // Returning here stops the scan as soon as the window is past, so
                                // items after the page are never visited.
                                return list;
                            }
                            list.Add(this.curGameItemList[i]);
                        }
                    }
                }
                result = list;
            }catch{
                throw;
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDefaultGame(GameInfo g)
        {
            // A null game is ignored. A missing list is created so defaults can be added before
            // anything is loaded.
            if (g == null){
                return;
            }
            bool found = false;
            if (this.curGameItemList == null) {
                this.curGameItemList = new List<GameBtnInfo>();
            }
            List<GameBtnInfo>.Enumerator enumerator = this.curGameItemList.GetEnumerator();
            try{
                while (enumerator.MoveNext()){
                    GameBtnInfo current = enumerator.Current;
                    if (current.gid == g.gid){
                        found = true;
                        break;
                    }
                }
            }finally{
                enumerator.Dispose();
            }
            if (!found){
                GameBtnInfo gameBtnInfo = new GameBtnInfo();
                gameBtnInfo.gid = g.gid;
                gameBtnInfo.gname = g.gname;
                // Marks the entry so CreateGameButton turns off its delete button. These entries
                // are appended at the end, after any user entries, and are skipped if their gid is
                // already listed.
                gameBtnInfo.disableDeleteButton = true;
                this.curGameItemList.Add(gameBtnInfo);
                this.RefreshPageBar();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateConfig(object val)
        {
            item item = new item();
            item.name = UINotifyX.MyGameManage_FavoriteGames;
            item.cstrvalue = JsonConvert.SerializeObject(val);
            // The old item is removed before the new one is added, so the section keeps only one
            // copy of the stored list. SaveConfigFile then writes it to disk.
            Program.userCfg.RemoveItem(UINotifyX.MyGameManage_CacheKey, UINotifyX.MyGameManage_FavoriteGames);
            Program.userCfg.AddItem(UINotifyX.MyGameManage_CacheKey, item);
            Program.userCfg.SaveConfigFile();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCache(object val)
        {
            // This stores the list object under the same key that GetMyGames reads. The third
            // argument is passed through to GlobalCache as it stands.
            GlobalCache.Add(UINotifyX.MyGameManage_CacheKey, val, 1500);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GameButton CreateGameButton(int width, int height, GameBtnInfo node)
        {
            GameButton gameButton = new GameButton();
            // Both button events are forwarded through this class's DeleteClicked and
            // ButtonClicked events.
            gameButton.DeleteClicked += new GameButton.DeleteClickHandler(this  .sender_DeleteClicked);
            gameButton.ButtonClicked += new GameButton.MouseClickHandler(this .sender_Click);
            gameButton.Width = width;
            gameButton.Height = height;
            gameButton.Title = node.gname;
            gameButton.GameId = node.gid;
            // Tag keeps the GameBtnInfo so click subscribers can reach the entry behind the
            // button.
            gameButton.Tag = node;
            gameButton.EnableDeleteButton = !node.disableDeleteButton;
            gameButton.TitleFont = this.ListBox.Font;
            // Passing false means only the in-memory cache or the local icon file is used, and
            // nothing is downloaded while the list is bound. The button is passed as sender, so
            // LoadGameIconComplete subscribers can tell which button the image is for.
            this.LoadGameIcon(node.gid, gameButton, false);
            return gameButton;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshPageBar()
        {
            if (this.PagerBar != null){
                this.PagerBar.PageCount = this.PageCount;
                // Count is set before index. Reading PageIndex clamps it to the new PageCount, so
                // the bar never gets an index past its page total.
                this.PagerBar.PageIndex = this.PageIndex;
            }
        }
        /// <summary>
        /// Every branch reports through LoadGameIconComplete rather than a return value. The order
        /// of attempts is the in-memory cache, then the local file, then, only when remoteDownload
        /// is true and no file exists, a download from the configured host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadGameIcon(string gid, object sender = null, bool remoteDownload = true)
        {
            // An empty or null gid reports an error with a null image and goes no further.
            if (string.IsNullOrEmpty(gid)) {
                if (this._LoadGameIconComplete != null)
                {
                    this._LoadGameIconComplete(sender, new Exception(UINotifyX.MyGameManage_Notify3), gid, null);
                }
            }else{
                // The in-memory lookup key is a fixed prefix plus the gid. This method reads that
                // entry but never writes it.
                Image image = GlobalCache.GetObject<Image>(UINotifyX.MyGameManage_Notify4 + gid);
                if (image == null){
                    // The local icon path is the fixed icon folder, then the gid, then the icon
                    // suffix. The download saves to the same path, so a later call finds the file
                    // locally.
                    string iconFile = UINotifyX.MyGameManage_FileIconPath + gid + UINotifyX.MyGameManage_IconSuffix;
                    if (!File.Exists(iconFile) && remoteDownload) {
                        // The download base comes from the app config. If it is absent or empty,
                        // an error is reported instead of a download.
                        item item = Program.appCfg.GetItem(Setting.SYSTEM_APP, UINotifyX.MyGameManage_CDNHost);
                        if (item != null && !string.IsNullOrEmpty(item.cstrvalue)){
                            string url = item.cstrvalue + gid + UINotifyX.MyGameManage_IconSuffix;
                            HttpHelper httpHelper = new HttpHelper();
                            // This handler reports a failed request's error. On success it reloads
                            // the saved file. It is attached before HttpGetFile is called.
                            httpHelper.HttpCompleted += delegate(object s, HttpCompletedEventArgs e) {
                                // A failed image load inside the completion callback is reported
                                // as the event's error.
                                try{
                                    if (e.Error != null) {
                                        if (this._LoadGameIconComplete != null)
                                        {
                                            this._LoadGameIconComplete(sender, e.Error, gid, null);
                                        }
                                    }else{
                                        Image loadedImage = Image.FromFile(iconFile);
                                        if (this._LoadGameIconComplete != null)
                                        {
                                            this._LoadGameIconComplete(sender, null, gid, loadedImage);
                                        }
                                    }
                                }catch (Exception ex){
                                    if (this._LoadGameIconComplete != null)
                                    {
                                        this._LoadGameIconComplete(sender, ex, gid, null);
                                    }
                                }
                            };
                            // The target folder is created first so the downloaded file can be
                            // written. The call does nothing if the folder already exists.
                            Directory.CreateDirectory(Path.GetDirectoryName(iconFile));
                            try{
                                httpHelper.HttpGetFile(url, iconFile);
                                // After HttpGetFile returns, an existing file is loaded and
                                // reported with no error. Both this code and the HttpCompleted
                                // handler report through LoadGameIconComplete.
                                if (File.Exists(iconFile)) {
                                    Image downloadedImage = Image.FromFile(iconFile);
                                    if (this._LoadGameIconComplete != null)
                                    {
                                        this._LoadGameIconComplete(sender, null, gid, downloadedImage);
                                    }
                                }
                            }catch (Exception ex){
                                if (this._LoadGameIconComplete != null)
                                {
                                    this._LoadGameIconComplete(sender, ex, gid, null);
                                }
                            }
                        }else {
                            // This is the remote branch with no host configured, so the icon
                            // cannot be fetched.
                            if (this._LoadGameIconComplete != null)
                            {
                                this._LoadGameIconComplete(sender, new Exception(UINotifyX.MyGameManage_Notify5), gid, null);
                            }
                        }
                    }else{
                        try{
                            // Reaching here means the file exists or remoteDownload was false. A
                            // missing file here therefore means a local-only call found nothing,
                            // and the error message includes the expected path.
                            if (File.Exists(iconFile)){
                                image = new Bitmap(iconFile);
                                if (this._LoadGameIconComplete != null)
                                {
                                    this._LoadGameIconComplete(sender, null, gid, image);
                                }
                            }else{
                                if (this._LoadGameIconComplete != null)
                                {
                                    this._LoadGameIconComplete(sender, new Exception(UINotifyX.MyGameManage_Notify6 + iconFile + UINotifyX.MyGameManage_Notify7), gid, null);
                                }
                            }
                        }catch (Exception ex){
                            if (this._LoadGameIconComplete != null)
                            {
                                this._LoadGameIconComplete(sender, ex, gid, null);
                            }
                        }
                    }
                }else{
                    if (this._LoadGameIconComplete != null)
                    {
                        this._LoadGameIconComplete(sender, null, gid, image);
                    }
                }
            }
        }
        /// <summary>
        /// Forwards a button's delete event unchanged, so the sender is the GameButton that was
        /// clicked, not this manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sender_DeleteClicked(object sender, EventArgs e)
        {
            if (this._DeleteClicked != null)
            {
                this._DeleteClicked(sender, e);
            }
        }

        /// <summary>
        /// Forwards a button's click event unchanged, with the GameButton as sender.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sender_Click(object sender, EventArgs e)
        {
            if (this._ButtonClicked != null)
            {
                this._ButtonClicked(sender, e);
            }
        }
    }
}
