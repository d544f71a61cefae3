/*
 * Runs HTTP GET and POST requests and file downloads, either blocking or on the thread pool. Every
 * public method builds a fresh SfHttpSpider and an HttpItem from the helper's DefaultEncoding and
 * Timeout, then calls GetHtml. The synchronous methods return the result or rethrow errors with
 * the URL attached. The asynchronous methods queue the work, turn the outcome into an
 * HttpCompletedEventArgs, and pass it to RaiseCompleted. RaiseCompleted invokes each HttpCompleted
 * subscriber on its own. Request failures and file-write failures go through OnFailed instead.
 */
using System;
using System.Text;
using Core.Common.File;
using IO = System.IO;
using Core.Common.Helper;
using System.Threading;

namespace Core.Net.Http
{
    /// <summary>
    /// HTTP访问类
    /// </summary>
    public partial class HttpHelper : IDisposable
    {
        #region Httpitem类 请求参数类
        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void HttpCompletedEventHandler(Object sender, HttpCompletedEventArgs e);
        /// <summary>
        /// 事件
        /// </summary>
        public event HttpCompletedEventHandler HttpCompleted;
        #endregion
        /// <summary>
        /// Backing field for DefaultEncoding; its value is copied into HttpItem.Encoding of every
        /// request built by this helper.
        /// </summary>
        private Encoding defaultEncoding;
        /// <summary>
        /// 默认编码类型
        /// </summary>
        public Encoding DefaultEncoding { get => defaultEncoding; set => defaultEncoding = value; }

        /// <summary>
        /// Holds only positive values, because the Timeout setter replaces zero or negative input.
        /// </summary>
        private int _timeOut;
        /// <summary>
        /// 请求与响应的超时时间
        /// </summary>
        public int Timeout
        {
            get => _timeOut;
            set
            {
                // Non-positive input falls back to 10000, so Timeout = 0 or Timeout = -5 both read
                // back as 10000, while Timeout = 30000 is kept as given.
                if (value <= 0)
                    _timeOut = 10000;
                else
                    _timeOut = value;
            }
        }

        public HttpHelper()
        {
            // UTF-8 is used unless the caller sets DefaultEncoding before issuing requests.
            DefaultEncoding = Encoding.UTF8;
            // Goes through the setter, so the same default applies whether set here or by a
            // rejected value.
            Timeout = 10000;
        }

        #region 使用Get方式获取字符串结果（常规方式）【没有处理压缩方式】
        /// <summary>
        /// 根据相传入的数据，得到相应页面数据
        /// </summary>
        /// <param name="url">地址</param>
        /// <returns>返回HttpResult类型</returns>
        public HttpResult HttpGet(string url)
        {
            // A new spider and item per call means no request state is shared between calls, even
            // on the same helper instance.
            SfHttpSpider spider = new SfHttpSpider();
            HttpItem item = new HttpItem()
            {
                URL = url,//URL     必需项    
                Encoding = this.DefaultEncoding,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                Method = "GET",//URL     可选项 默认为Get   
                Timeout = this.Timeout,//连接超时时间     可选项默认为100000    
                Allowautoredirect = true,//是否根据３０１跳转     可选项 默认为True    
            };
            //初始化对像，并设置请求的URL地址   
            HttpResult result = null;
            try
            {
                // A non-200 response is not treated as an error here; the HttpResult is returned
                // as is, and the caller must check StatusCode.
                result = spider.GetHtml(item);
            }
            catch (Exception ex) {
                // Re-wraps the failure with the original message, a fixed suffix and the URL,
                // keeping the original exception as InnerException.
                var e = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex);
                throw e;
            }
            return result;
        }
        #endregion

        #region 使用Get方式获取字符串结果（常规方式）【没有处理压缩方式】
        /// <summary>
        /// 根据相传入的数据，得到相应页面数据
        /// </summary>
        /// <param name="url">地址</param>
        public void HttpGetAsync(string url, object userToken = null)
        {
            // When a DownStringCompleted handler is attached, the download goes through
            // NewWebClient().DownloadStringAsync, and this method returns without raising
            // HttpCompleted.
            if (DownStringCompleted != null) { NewWebClient().DownloadStringAsync(new Uri(url), userToken); return; }
            // The item is filled in now, on the caller's thread, so changing DefaultEncoding or
            // Timeout after this call does not affect the queued request.
            SfHttpSpider spider = new SfHttpSpider();
            HttpItem item = new HttpItem()
            {
                URL = url,//URL     必需项    
                Encoding = this.DefaultEncoding,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                Method = "GET",//URL     可选项 默认为Get   
                Timeout = this.Timeout,//连接超时时间     可选项默认为100000    
                Allowautoredirect = true,//是否根据３０１跳转     可选项 默认为True    
            };
            try
            {
                // The try/catch around this call only catches failures to queue the work item. A
                // GetHtml failure inside the work item is reported through HttpCompleted with Error set.
                ThreadPool.QueueUserWorkItem(obj =>
                {
                    //初始化对像，并设置请求的URL地址   
                    HttpResult result;
                    // On an exception, OnFailed reports the failure and the return stops the work
                    // item, so exactly one completion is raised per request.
                    try { result = spider.GetHtml(item); }
                    catch (Exception ex) { OnFailed(url, userToken, ex); return; }
                    //请求SUCCESS 返回200
                    if (result.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        // Each HttpCompleted handler runs on its own thread-pool thread, so Windows
                        // Forms handlers must marshal back to the UI thread themselves.
                        RaiseCompleted(result, new HttpCompletedEventArgs()
                        {
                            Url = result.ResponseUri,
                            Cancelled = true,
                            Error = new Exception(result.StatusCode.ToString()),
                            Result = result.ResultString,
                            UserState = userToken,
                            StatusCode = result.StatusCode
                        });
                    }
                    else
                    {
                        // Only status 200 yields Cancelled false and a null Error. Any other
                        // status, for example 404, yields Cancelled true and an Error whose
                        // message is the enum name, here "NotFound", with the response body still
                        // in Result.
                        RaiseCompleted(result, new HttpCompletedEventArgs()
                        {
                            Url = result.ResponseUri,
                            Cancelled = false,
                            Error = null,
                            Result = result.ResultString,
                            UserState = userToken,
                            StatusCode = result.StatusCode
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                var e = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex);
                throw e;
            }
        }
        #endregion

        #region 使用Post方式获取字符串结果（常规方式）
        /// <summary>
        /// 根据相传入的数据，得到相应页面数据
        /// </summary>
        /// <param name="url">地址</param>
        /// <returns>返回HttpResult类型</returns>
        public HttpResult HttpPost(string url, string postData)
        {
            // Sends a form-urlencoded POST; Allowautoredirect is not set here, so it keeps
            // whatever default HttpItem has.
            SfHttpSpider spider = new SfHttpSpider();
            // postData is placed into the item unchanged, so the caller must supply it already in
            // form encoding, for example "a=1&b=2", to match the declared ContentType.
            HttpItem item = new HttpItem()
            {
                URL = url,//URL     必需项    
                Encoding = this.DefaultEncoding,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                Method = "POST",//URL     可选项 默认为Get   
                ContentType = "application/x-www-form-urlencoded",//返回类型    可选项有默认值
                Timeout = this.Timeout,//连接超时时间     可选项默认为100000       
                Postdata = postData
            };
            //初始化对像，并设置请求的URL地址   
            HttpResult result = null;
            try
            {
                // As with HttpGet, any status code comes back in the result, and only thrown
                // exceptions are wrapped.
                result = spider.GetHtml(item);
            }
            catch (Exception ex)
            {
                var e = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex);
                throw e;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 异步版post
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <param name="userToken"></param>
        public void HttpPostAsync(string url, string postData, object userToken = null)
        {
            // Unlike HttpGetAsync there is no alternate download path here, so completion is
            // always reported through HttpCompleted.
            SfHttpSpider spider = new SfHttpSpider();
            HttpItem item = new HttpItem()
            {
                URL = url,//URL     必需项    
                Encoding = this.DefaultEncoding,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                Method = "POST",//URL     可选项 默认为Get   
                ContentType = "application/x-www-form-urlencoded",//返回类型    可选项有默认值
                Timeout = this.Timeout,//连接超时时间     可选项默认为100000       
                Postdata = postData
            };
            try
            {
                // Same flow as the GET work item: a GetHtml exception goes to OnFailed, status 200
                // counts as success, and any other status is reported with Cancelled and Error
                // set.
                ThreadPool.QueueUserWorkItem((f) =>
                {
                    //初始化对像，并设置请求的URL地址   
                    HttpResult result;
                    try { result = spider.GetHtml(item); }
                    catch (Exception ex) { OnFailed(url, userToken, ex); return; }
                    //请求SUCCESS 返回200
                    if (result.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        // The Error message is just the status name, such as "InternalServerError"
                        // for 500.
                        RaiseCompleted(result, new HttpCompletedEventArgs()
                        {
                            Url = result.ResponseUri,
                            Cancelled = true,
                            Error = new Exception(result.StatusCode.ToString()),
                            Result = result.ResultString,
                            UserState = userToken,
                            StatusCode = result.StatusCode
                        });
                    }
                    else
                    {
                        RaiseCompleted(result, new HttpCompletedEventArgs()
                        {
                            Url = result.ResponseUri,
                            Cancelled = false,
                            Error = null,
                            Result = result.ResultString,
                            UserState = userToken,
                            StatusCode = result.StatusCode
                        });
                    }

                });
            }
            catch (Exception ex)
            {
                var e = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex);
                throw e;
            }
        }
        #region 使用Get方式获取字符串结果（常规方式）【没有处理压缩方式】
        /// <summary>
        /// 根据相传入的数据，得到相应页面数据
        /// </summary>
        /// <param name="url">地址</param>
        /// <returns>返回是否成功保存文件</returns>
        public bool HttpGetFile(string url, string fileName)
        {
            // Requests the body as bytes, so the file receives the raw response without any text
            // decoding through DefaultEncoding.
            SfHttpSpider spider = new SfHttpSpider();
            HttpItem item = new HttpItem()
            {
                URL = url,//URL     必需项    
                Encoding = this.DefaultEncoding,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                Method = "GET",//URL     可选项 默认为Get   
                Timeout = this.Timeout,//连接超时时间     可选项默认为100000    
                Allowautoredirect = true,//是否根据３０１跳转     可选项 默认为True    
                ResultType = ResultType.Byte//返回数据类型，是Byte还是String
            };
            //初始化对像，并设置请求的URL地址   
            HttpResult result = null;
            try
            {
                result = spider.GetHtml(item);
                // FileMode.Create overwrites an existing file of the same name, so a successful
                // download replaces it completely.
                if (result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    //生成文件
                    IO.FileStream fs = new IO.FileStream(fileName, IO.FileMode.Create);
                    fs.Write(result.ResultByte, 0, result.ResultByte.Length);
                    fs.Flush();
                    fs.Close();
                    return true;
                }
                // Any status other than 200 returns false without creating or touching the file.
                // Exceptions from GetHtml or from writing the file are wrapped and rethrown
                // instead.
                return false;
            }
            catch (Exception ex)
            {
                var e = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex);
                throw e;
            }
        }
        #endregion
        /// <summary>
        /// 异步版 相传入的数据，得到相应页面数据
        /// </summary>
        /// <param name="url">地址</param>
        public void HttpGetFileAsync(string url, string fileName, object userToken = null)
        {
            // When a DownFileComplete or DownProgressChanged handler is attached,
            // NewWebClient().DownloadFileAsync saves the file instead, and HttpCompleted is not
            // raised by this call.
            if (DownFileComplete != null || DownProgressChanged != null) { NewWebClient().DownloadFileAsync(new Uri(url), fileName, userToken); return; }
            SfHttpSpider spider = new SfHttpSpider();
            HttpItem item = new HttpItem()
            {
                URL = url,//URL     必需项    
                Encoding = this.DefaultEncoding,//编码格式（utf-8,gb2312,gbk）     可选项 默认类会自动识别
                Method = "GET",//URL     可选项 默认为Get   
                Timeout = this.Timeout,//连接超时时间     可选项默认为100000    
                Allowautoredirect = true,//是否根据３０１跳转     可选项 默认为True    
                ResultType = ResultType.Byte//返回数据类型，是Byte还是String
            };
            try
            {
                // The file name is captured by the closure, so the file is written on the
                // thread-pool thread, after this method has already returned.
                ThreadPool.QueueUserWorkItem((f) =>
                {
                    //初始化对像，并设置请求的URL地址   
                    HttpResult result;
                    try { result = spider.GetHtml(item); }
                    catch (Exception ex) { OnFailed(url, userToken, ex); return; }
                    //请求SUCCESS 返回200
                    if (result.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        // In the byte mode both Result and ResultByte are passed on, so handlers
                        // for file downloads should read ResultByte.
                        RaiseCompleted(result, new HttpCompletedEventArgs()
                        {
                            Url = result.ResponseUri,
                            Cancelled = true,
                            Error = new Exception(result.StatusCode.ToString()),
                            Result = result.ResultString,
                            ResultByte = result.ResultByte,
                            UserState = userToken,
                            StatusCode = result.StatusCode
                        });
                    }
                    else
                    {
                        // The file is written only for status 200. A write failure is reported
                        // through OnFailed, so handlers see Cancelled and Error rather than a
                        // success whose file is missing.
                        try { IO.File.WriteAllBytes(fileName, result.ResultByte); }
                        catch (Exception ex) { OnFailed(url, userToken, ex); return; }
                        // Success is raised only after WriteAllBytes has returned, so a handler
                        // can open fileName straight away.
                        RaiseCompleted(result, new HttpCompletedEventArgs()
                        {
                            Url = result.ResponseUri,
                            Cancelled = false,
                            Error = null,
                            Result = result.ResultString,
                            ResultByte = result.ResultByte,
                            UserState = userToken,
                            StatusCode = result.StatusCode
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                var e = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex);
                throw e;
            }
        }

        /// <summary>
        /// 异步请求未得到应答（网络错误、超时）或文件未能写入时，以 Error 报告完成
        /// </summary>
        private void OnFailed(string url, object userToken, Exception ex)
        {
            // The sender is the helper itself, not an HttpResult. Result, ResultByte and
            // StatusCode keep their defaults, and Url is the requested address because no response
            // URI exists.
            RaiseCompleted(this, new HttpCompletedEventArgs()
            {
                Url = url,
                Cancelled = true,
                Error = new Exception(ex.Message + " 抓取URL网页错误！" + url, ex),
                UserState = userToken
            });
        }

        /// <summary>
        /// 逐个处理函数异步调用（多播委托不能直接 BeginInvoke）
        /// </summary>
        private void RaiseCompleted(object sender, HttpCompletedEventArgs e)
        {
            // Copying the event to a local means a subscriber removed between the null check and
            // the loop cannot cause a null dereference.
            HttpCompletedEventHandler handler = HttpCompleted;
            if (handler == null) return;
            // Each subscriber is started separately and RaiseCompleted does not wait for any of
            // them. All subscribers receive the same args object, so a change one handler makes to
            // it can be seen by the others.
            foreach (HttpCompletedEventHandler h in handler.GetInvocationList())
                h.BeginInvoke(sender, e, null, null);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Every event raised through RaiseCompleted sets Cancelled to true exactly when Error is
    /// non-null, so either property can be tested to detect failure.
    /// </summary>
    public class HttpCompletedEventArgs : Exception
    {
        /// <summary>
        /// For a response this holds result.ResponseUri, which can differ from the requested URL
        /// after a redirect; for a failure reported by OnFailed it holds the requested URL.
        /// </summary>
        public string Url { get; set; }
        public string Result { get; set; }
        /// <summary>
        /// Filled only by HttpGetFileAsync; it stays null for the string-based GET and POST events.
        /// </summary>
        public byte[] ResultByte { get; set; }
        public bool Cancelled { get; set; }
        public Exception Error { get; set; }
        /// <summary>
        /// Left at its default value when the request failed before any response arrived.
        /// </summary>
        public System.Net.HttpStatusCode StatusCode { get; set; }
        public object UserState { get; set; }
    }
}
