/*
 * Fetches start configuration, login session, game list, server list, server load, system notices
 * and host list from the current server, parses each response and stores it in GlobalCache. Each
 * public Get method first checks its cache key and, on a hit, raises CompletedEvent at once on the
 * calling thread; on a miss it calls the matching Remote method, which builds a URL from
 * Program.appCfg and starts an async GET or POST. Every request carries its RequestAction, and
 * Hh_DownStringCompleted reads it back to pick a parser in DispatcherAnalysis. The game, server
 * and server-load URLs take ConfigNum from the LoginSession cached by the login parser, so a login
 * should complete before those lists are requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.Packet;
using Core.Cache;
using Core.Common;
using Core.Config;
using Core.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Threading;
using System.Xml;

namespace ZennoTor.ALRADOR
{
    /// <summary>
    /// 异步远程数据加载类
    /// </summary>
    public class RemoteDataManage
    {
        /// <summary>
        /// 异步加载完成后触发的事件 
        /// </summary>
        /// <param name="action"></param>
        /// <param name="error"></param>
        /// <param name="result"></param>
        public delegate void CompletedEventHandler(RequestAction action, HttpCompletedEventArgs error, object result);
        /// <summary>
        /// 异步加载完成事件
        /// </summary>
        public event CompletedEventHandler CompletedEvent;

        //锁超时时间
        private readonly TimeSpan lockTimeOut;
        /// <summary>
        /// 读写锁
        /// </summary>
        private ReaderWriterLock rwLock;

        //下载器
        private HttpHelper hh;
        //处理异步调用用的(每个请求的操作随请求的 userToken 回到完成事件)
        private RequestAction curAction;

        /// <summary>
        /// 构造
        /// </summary>
        public RemoteDataManage()
        {
            // curAction is the shared fallback action; the Get and Remote methods overwrite it
            // before each request, and the completion handler uses it only when a response carries
            // no user state.
            curAction = RequestAction.None;    //空操作
            CompletedEvent = null;    //托管事件
            hh = new HttpHelper();
            // Every request made through this single HttpHelper uses this timeout value of 15000.
            this.hh.Timeout = 15000;    //设置超时时间
            // Most request methods take the writer side of this lock. ReaderWriterLock lets the
            // same thread take the writer lock again, so GetStartConfig can call
            // RemoteGetStartConfig while it already holds the lock, and each release undoes one
            // acquire.
            rwLock = new ReaderWriterLock();            //锁
            // AcquireWriterLock throws ApplicationException if the lock cannot be taken within
            // this one second, for example while another thread is inside a request method or a
            // cache-hit event handler.
            lockTimeOut = TimeSpan.FromMilliseconds(1000);    //超时时间
            // The handler is wired up once here, so the completion of every request sent through
            // hh, whatever its action, goes through Hh_DownStringCompleted.
            this.hh.HttpCompleted += new HttpHelper.HttpCompletedEventHandler(Hh_DownStringCompleted);     //关联事件
        }

        /// <summary>
        /// Runs when an async request finishes. It either reports the transport error or passes the
        /// body on for parsing and caching.
        /// </summary>
        private void Hh_DownStringCompleted(object sender, HttpCompletedEventArgs e)
        {
            // The action sent with the request comes back as UserState. If that is null, the
            // action most recently written to curAction is used instead. A UserState that is not a
            // RequestAction makes this cast throw.
            RequestAction action = (RequestAction)(e.UserState ?? curAction);
            // On a transport error nothing is parsed or cached, and subscribers get the original
            // event args with a null result.
            if (e.Error != null)
            {
                if (CompletedEvent != null)
                {
                    CompletedEvent(action, e, null);
                }
                return ;
            }

            // Only successful bodies reach the parsers, so a cache entry is written only after a
            // request succeeds.
            DispatcherAnalysis(action, e.Result);
        }

        /// <summary>
        /// Runs the parser chosen by action and raises CompletedEvent with the parsed object. An
        /// action with no case, such as None, still raises the event, with a null result.
        /// </summary>
        private void DispatcherAnalysis(RequestAction action, string result)
        {
            object resultData = null;
            try
            {
                // Each parser sees the filtered text. The catch below hands subscribers the
                // unfiltered response instead.
                string fText = FilterScriptTag(result);
                switch (action)
                {
                    case RequestAction.GetGameList:
                        resultData = AnalysisGameList(fText);
                        break;
                    case RequestAction.GetServerList:
                        resultData = AnalysisServerList(fText);
                        break;
                    case RequestAction.GetServerLoadList:
                        resultData = AnalysisServerLoadList(fText);
                        break;
                    case RequestAction.GetStartConfig:
                        resultData = AnalysisStartConfig(fText);
                        break;
                    case RequestAction.GetLoginSessionData:
                        resultData = AnalysisLoginSession(fText);
                        break;
                    case RequestAction.GetNotifyInfo:
                        resultData = AnalysisNotifyInfo(fText);
                        break;
                    case RequestAction.GetHostList:
                        resultData = AnalysisHostList(fText);
                        break;
                }
                // This call sits inside the try, so an exception thrown by a subscriber is also
                // caught below, and the event is raised a second time carrying that exception.
                if (CompletedEvent != null)
                {
                    CompletedEvent(action, null, resultData);
                }
            }catch(Exception exception)
            {
                if (CompletedEvent != null)
                {
                    // Parse failures are turned into a fresh HttpCompletedEventArgs whose Error
                    // holds the exception. The raw response string goes in the result slot instead
                    // of a parsed object.
                    CompletedEvent(action, new HttpCompletedEventArgs()
                    {
                        Error = exception
                    }, result);
                }                
            }
        }

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise each '@' is removed along with
        /// everything up to and including the nearest following '}' on the same line.
        /// </summary>
        private string FilterScriptTag(string src)
        {
            if (string.IsNullOrEmpty(src)) return src;
            // The lazy match stops at the first '}', so "a@{x}b@{y}c" becomes "abc". Because '.'
            // does not cross a newline, an '@' with no '}' later on its line is left in place.
            return System.Text.RegularExpressions.Regex.Replace(src,
                @"[@].*?}", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        #region 数据请求

        #region 请求启动配置
        /// <summary>
        /// 获取启动配置信息
        /// 如果之前已经加载了
        /// 此次就直接使用了
        ///否则就访问服务器
        /// </summary>
        public void GetStartConfig()
        {
            // The writer lock also covers the cache check and any cache-hit callback, so a
            // subscriber that blocks here keeps other request methods waiting until their timeout.
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetStartConfig;
                // A hit means AnalysisStartConfig already ran; it stores the config under
                // "_config" with no timeout argument.
                config _config = GlobalCache.GetObject<config>("_config");
                if (_config != null)
                {
                    //执行回调方法,说明数据已经存在
                    if (CompletedEvent != null)
                    {
                        // On a cache hit the event fires synchronously before this method returns,
                        // and no HTTP request is made.
                        CompletedEvent(curAction, null, _config);
                    }
                }else
                {
                    // This call takes the writer lock again on the same thread, which is allowed
                    // because the lock is re-entrant for its writer.
                    RemoteGetStartConfig();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 强行从服务器加载启动配置
        /// </summary>
        public void RemoteGetStartConfig()
        {
            // RemoteGetStartConfig skips the cache and always sends a request. When it is called
            // on its own, the lock is acquired fresh.
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetStartConfig;
                item _item = Program.appCfg.GetItem("config", "getStartSetting");
                // The config entry holds a relative path that is joined to
                // ServerIPHelper.CurrentServerUrl. If the entry is missing, _item is null, this
                // line throws, and the exception escapes to the caller.
                string url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, _item.cstrvalue);
                // A fresh random parameter makes every request URL different, even for the same
                // resource.
                url = Utility.AddUrlParams(url, this.url_random());
                // The action is sent with the request as its user state, so the completion handler
                // knows which parser to run.
                this.hh.HttpGetAsync(url, this.curAction);
            }
            catch
            {
                throw;
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// Builds a one-entry dictionary whose value is a new GUID in "N" format: 32 hex digits
        /// with no hyphens.
        /// </summary>
        private Dictionary<string,string> url_random()
        {
            Dictionary<string, string> prarms = new Dictionary<string, string>();
            prarms.Add("url_random", Guid.NewGuid().ToString("N"));
            return prarms;
        }

        /// <summary>
        /// 字符串解析成对象
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public config AnalysisStartConfig(string src)
        {
            try
            {
                // An empty body returns null without touching the cache, and the dispatcher still
                // raises CompletedEvent with that null.
                if (string.IsNullOrEmpty(src)) return null;
                //序列化并加载到缓存
                config _cfg = JsonConvert.DeserializeObject<config>(src);
                // Unlike the list parsers, this entry is added with no timeout argument.
                GlobalCache.Add("_config", _cfg);
                return _cfg;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 登录数据包
        /// <summary>
        /// 获取登录数据包
        /// 每次都访问服务器
        /// </summary>
        public void GetLoginSession(string uid,string pwd)
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                // Both credentials are required. If either is null or empty, the method returns
                // without a request or an event, and the finally block still releases the lock.
                if (string.IsNullOrEmpty(uid) || string.IsNullOrEmpty(pwd)) return;
                this.curAction = RequestAction.GetLoginSessionData;
                // RemoteLoginSession acquires the writer lock again on this thread and repeats the
                // empty-credential check.
                RemoteLoginSession(uid, pwd);
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 强行从服务器加载路数据包
        /// 
        /// </summary>
        public void RemoteLoginSession(string uid, string pwd)
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                if (string.IsNullOrEmpty(uid) || string.IsNullOrEmpty(pwd)) return;
                this.curAction = RequestAction.GetLoginSessionData;
                item configItem = Program.appCfg.GetItem("config", "getUser");
                string url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, configItem.cstrvalue);
                //这些参数请求服务器的时候，必须传递过去(放在POST正文中,不放在地址里)
                string postData = "username=" + Uri.EscapeDataString(uid) + "&password=" + Uri.EscapeDataString(pwd);
                url = Utility.AddUrlParams(url, this.url_random());
                // The credentials go in the POST body, each escaped with Uri.EscapeDataString, so
                // "a b&c" is sent as "a%20b%26c". Only the random parameter is added to the URL.
                this.hh.HttpPostAsync(url, postData, this.curAction);
            }
            catch
            {
                throw;
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 字符串解析成对象
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public LoginSession AnalysisLoginSession(string src)
        {
            try
            {
                if (string.IsNullOrEmpty(src)) return null;
                //序列化并加载到缓存
                LoginSession session = new LoginSession();
                // LoginSession.Analysis reads the body into the new session. If it throws, nothing
                // is cached.
                session.Analysis(src);
                // The list request methods read ConfigNum from this "sgActiveID" entry, so they
                // depend on this parse having happened.
                GlobalCache.Add("sgActiveID", session);
                // The same session object is also stored under the key held in Strs.s7594.
                GlobalCache.Add(Core.Handler.Gateway.Ymgr.Strs.s7594, session);
                return session;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 游戏列表
        /// <summary>
        /// 获取游戏列表
        /// 如果之前已经加载了
        /// 此次就直接使用了
        ///否则就访问服务器
        /// </summary>
        public void GetGameList()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetGameList;
                // Game-list cache hits depend on the timeout that AnalysisGameList passes to
                // GlobalCache.Add from the gameListTimeOut setting.
                GameList _list = GlobalCache.GetObject<GameList>("_GameListData");
                if (_list != null)
                {
                    //执行回调方法,说明数据已经存在
                    if (this.CompletedEvent != null)
                    {
                        this.CompletedEvent(this.curAction, null, _list);
                    }
                }
                else
                {
                    RemoteGetGameList();
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }


        /// <summary>
        /// 强行从服务器加载游戏列表
        /// 
        /// </summary>
        public void RemoteGetGameList()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                string cfgNum = "";
                // With no cached login session, cfgNum stays empty, and the {configNum}
                // placeholder is replaced with nothing.
                LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
                if (session != null) cfgNum = session.ConfigNum;

                this.curAction = RequestAction.GetGameList;
                item configItem = Program.appCfg.GetItem("config", "gamelist");
                string url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, configItem.cstrvalue);
                // The placeholder is replaced after the path is joined to the server URL, so it
                // can appear anywhere in the configured path.
                url = url.Replace("{configNum}", cfgNum);
                url = Utility.AddUrlParams(url, this.url_random());
                this.hh.HttpGetAsync(url, this.curAction);
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 解析字符串到游戏列表
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private GameList AnalysisGameList(string src)
        {
            try
            {
                string txt = src;
                // Drops characters one at a time until the first '<', removing any text before the
                // XML. If no '<' exists, txt ends up empty and LoadXml throws. A null input throws
                // here on Length.
                while (txt.Length > 0 && txt.Substring(0, 1) != "<")
                {
                    txt = txt.Substring(1);
                }
                XmlDocument doc = new XmlDocument();
                // With a null resolver, the document does not fetch any external DTDs or entities
                // while it loads.
                doc.XmlResolver = null;
                doc.LoadXml(txt);
                // Every element named "record" is collected, at any depth in the document.
                XmlNodeList nodes = doc.GetElementsByTagName("record");
                List<string> records = new List<string>();
                string message = "";
                foreach (XmlNode node in nodes)
                {
                    // Json.NET wraps each node as {"record":{...}}. For example,
                    // <record><id>1</id></record> becomes {"record":{"id":"1"}}.
                    message = JsonConvert.SerializeXmlNode(node);
                    // The wrapper prefix {"record": is exactly 10 characters, so dropping them and
                    // the closing brace on the next line leaves the inner object {"id":"1"}.
                    message = message.Substring(10);
                    message = message.Substring(0,message.Length-1);
                    records.Add(message);
                }
                // The inner objects are joined under a "games" array so the whole list
                // deserializes in one call. Zero records produce {"games":[]}.
                string jsonData = "{\"games\":["+ string.Join(",", records.ToArray()) + "]}";
                GameList list = JsonConvert.DeserializeObject<GameList>(jsonData);
                // The cache lifetime comes from MySettingConfig/gameListTimeOut and is passed to
                // GlobalCache.Add as its third argument.
                int cacheTimeOut = Program.appCfg.GetItemValue<int>("MySettingConfig", "gameListTimeOut");
                //序列化并加载到缓存
                GlobalCache.Add("_GameListData", list, cacheTimeOut);
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block runs after both success and failure, so a full garbage
                // collection follows every game-list parse.
                GC.Collect();
            }
        }

        #endregion

        #region 服务器列表
        /// <summary>
        /// 获取服务器列表
        /// 如果之前已经加载了
        /// 此次就直接使用了
        ///否则就访问服务器
        /// </summary>
        public void GetServerList()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetServerList;
                ServerList _list = GlobalCache.GetObject<ServerList>("_ServerListData");
                if (_list != null)
                {
                    //执行回调方法,说明数据已经存在
                    if (this.CompletedEvent != null)
                    {
                        this.CompletedEvent(this.curAction, null, _list);
                    }
                }
                else
                {
                    RemoteGetServerList();
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }


        /// <summary>
        /// 强行从服务器加载服务器列表
        /// 
        /// </summary>
        public void RemoteGetServerList()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                string cfgNum = "";
                LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
                if (session != null) cfgNum = session.ConfigNum;

                this.curAction = RequestAction.GetServerList;
                item configItem = Program.appCfg.GetItem("config", "serverlist");
                string url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, configItem.cstrvalue);
                url = url.Replace("{configNum}", cfgNum);
                url = Utility.AddUrlParams(url, this.url_random());
                this.hh.HttpGetAsync(url, this.curAction);
            }finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 解析字符串到服务器列表
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private ServerList AnalysisServerList(string src)
        {
            try
            {
                string txt = src;
                // Only one leading character is removed here. An empty string makes Substring(0,
                // 1) throw, and the catch below wraps that exception.
                if (txt.Substring(0, 1) != "<")
                {
                    txt = txt.Substring(1);
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(txt);
                XmlNodeList nodes = doc.GetElementsByTagName("record");
                List<string> records = new List<string>();
                string message = "";
                foreach (XmlNode node in nodes)
                {
                    message = JsonConvert.SerializeXmlNode(node);
                    message = message.Substring(10);
                    message = message.Substring(0, message.Length - 1);
                    records.Add(message);
                }
                // The same unwrapping as the game list, but the array goes under "servers" to
                // match ServerList, and its cache lifetime comes from serverListTimeOut.
                string jsonData = "{\"servers\":[" + string.Join(",", records.ToArray()) + "]}";
                ServerList list = JsonConvert.DeserializeObject<ServerList>(jsonData);
                int cacheTimeOut = Program.appCfg.GetItemValue<int>("MySettingConfig", "serverListTimeOut");
                //序列化并加载到缓存
                GlobalCache.Add("_ServerListData", list, cacheTimeOut);
                return list;
            }
            catch (Exception ex)
            {
                // Failures reach subscribers as a new exception with the message 解析服务器列表, and the
                // parser's own exception is kept as InnerException.
                throw new Exception("解析服务器列表", ex);
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion

        #region 获取服务器状态
        /// <summary>
        /// 获取服务器状态信息
        /// 如果之前已经加载了
        /// 此次就直接使用了
        ///否则就访问服务器
        /// </summary>
        public void GetServerLoadList()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetServerLoadList;
                ServerLoadList _list = GlobalCache.GetObject<ServerLoadList>("_ServerLoad");
                if (_list != null)
                {
                    //执行回调方法,说明数据已经存在
                    if (this.CompletedEvent != null)
                    {
                        this.CompletedEvent(this.curAction, null, _list);
                    }
                }
                else
                {
                    RemoteGetServerLoadList();
                }
            }finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }            
        }

        /// <summary>
        /// 强行从服务器加载服务器状态
        /// </summary>
        public void RemoteGetServerLoadList()
        {
            // Unlike the other Remote methods above, this one takes no lock itself. When called
            // from GetServerLoadList, it runs under that method's writer lock.
            try
            {
                string cfgNum = "";
                LoginSession session = GlobalCache.GetObject<LoginSession>("sgActiveID");
                if (session != null) cfgNum = session.ConfigNum;

                this.curAction = RequestAction.GetServerLoadList;
                item configItem = Program.appCfg.GetItem("config", "serverload");
                string url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, configItem.cstrvalue);
                url = url.Replace("{configNum}", cfgNum);
                url = Utility.AddUrlParams(url, this.url_random());
                this.hh.HttpGetAsync(url, this.curAction);
            }catch
            {
                throw;
            }
        }

        /// <summary>
        /// 解析字符串到服务器状态列表
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private ServerLoadList AnalysisServerLoadList(string src)
        {
            try
            {
                string txt = src;
                if(txt.Substring(0,1) != "<")
                {
                    txt = txt.Substring(1);
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(txt);
                XmlNodeList nodes = doc.GetElementsByTagName("record");
                List<string> records = new List<string>();
                string message = "";
                foreach (XmlNode node in nodes)
                {
                    message = JsonConvert.SerializeXmlNode(node);
                    message = message.Substring(10);
                    message = message.Substring(0, message.Length - 1);
                    records.Add(message);
                }
                // Here the array key is "record", the property name ServerLoadList is deserialized
                // from. Its cache lifetime comes from serverLoadTimeOut.
                string jsonData = "{\"record\":[" + string.Join(",", records.ToArray()) + "]}";
                ServerLoadList list = JsonConvert.DeserializeObject<ServerLoadList>(jsonData);
                int cacheTimeOut = Program.appCfg.GetItemValue<int>("MySettingConfig", "serverLoadTimeOut");
                //序列化并加载到缓存
                GlobalCache.Add("_ServerLoad", list, cacheTimeOut);
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion

        #region 系统通知
        /// <summary>
        /// 获取系统通知
        /// 如果之前已经加载了
        /// 此次就直接使用了
        ///否则就访问服务器
        /// </summary>
        public void GetNotifyInfo()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetNotifyInfo;
                NotifyInfo _info = GlobalCache.GetObject<NotifyInfo>("_notifyInfo");
                if (_info != null)
                {
                    //执行回调方法,说明数据已经存在
                    if (this.CompletedEvent != null)
                    {
                        this.CompletedEvent(this.curAction, null, _info);
                    }
                }
                else
                {
                    RemoteGetNotifyInfo();
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 强行从服务器加载系统通知
        /// </summary>
        public void RemoteGetNotifyInfo()
        {
            // No lock is taken here either. Notices and host lists use no ConfigNum, so they do
            // not need a cached login session.
            try
            {
                this.curAction = RequestAction.GetNotifyInfo;
                item configItem = Program.appCfg.GetItem("config", "getNotifyInfo");
                // If the getNotifyInfo entry is missing, no request is sent and CompletedEvent is
                // never raised for this call.
                if (configItem != null)
                {
                    string tt_url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, configItem.cstrvalue);
                    //这些参数请求服务器的时候，必须传递过去
                    tt_url = Utility.AddUrlParams(tt_url, this.url_random());
                    this.hh.HttpGetAsync(tt_url, this.curAction);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 字符串解析成对象
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public NotifyInfo AnalysisNotifyInfo(string src)
        {
            try
            {
                if (string.IsNullOrEmpty(src)) return null;
                //序列化并加载到缓存
                NotifyInfo _info = JsonConvert.DeserializeObject<NotifyInfo>(src);
                GlobalCache.Add("_notifyInfo", _info);
                return _info;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region 线路选择
        /// <summary>
        /// 获取线路列表
        /// 如果之前已经加载了
        /// 此次就直接使用了
        ///否则就访问服务器
        /// </summary>
        public void GetHostList()
        {
            rwLock.AcquireWriterLock(this.lockTimeOut);    //加锁
            try
            {
                this.curAction = RequestAction.GetHostList;
                // A hit depends on AnalysisHostList having stored "_hostInfo", which it does with
                // no timeout argument.
                Hosts _info = GlobalCache.GetObject<Hosts>("_hostInfo");
                if (_info != null)
                {
                    //执行回调方法,说明数据已经存在
                    if (this.CompletedEvent != null)
                    {
                        this.CompletedEvent(this.curAction, null, _info);
                    }
                }
                else
                {
                    RemoteGetHostList();
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();    //解锁
            }
        }

        /// <summary>
        /// 强行从服务器加载线路列表
        /// </summary>
        public void RemoteGetHostList()
        {
            try
            {
                this.curAction = RequestAction.GetHostList;
                item configItem = Program.appCfg.GetItem("config", "getHostList");
                // If the getHostList entry is missing, no request is sent and subscribers get no
                // event.
                if (configItem != null)
                {
                    string tt_url = Utility.CombinURL(ServerIPHelper.CurrentServerUrl, configItem.cstrvalue);
                    //这些参数请求服务器的时候，必须传递过去
                    tt_url = Utility.AddUrlParams(tt_url, this.url_random());
                    this.hh.HttpGetAsync(tt_url, this.curAction);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 字符串解析成对象
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public Hosts AnalysisHostList(string src)
        {
            try
            {
                // An empty body returns null without caching anything, so the next GetHostList
                // call goes back to the server.
                if (string.IsNullOrEmpty(src)) return null;
                //序列化并加载到缓存
                Hosts _info = JsonConvert.DeserializeObject<Hosts>(src);
                // The cache is only written once the body has deserialized. A JSON error throws
                // before this line and leaves any earlier entry untouched.
                GlobalCache.Add("_hostInfo", _info);
                return _info;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion
    }
}
