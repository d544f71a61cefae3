/*
 * Calls a remote test API whose base address is held in a static field. Each public static method
 * checks a boolean config switch and the shared login session, builds a GET URL from an endpoint
 * name plus query parameters, and reads the response through AES decryption into a JResult. All
 * methods share Program.loginSession, and getTk is the one that writes session.Token. heart,
 * getNSList, getND, getGSList, getGD and getIp only send a request once that token is non-empty,
 * so getTk has to succeed before them. Each method catches every exception raised in its body and
 * returns void.
 */
using System;
using System.Net;
using System.Collections.Generic;

using Core.Common;
using Core.Packet;
using Core.Net.Http;


namespace ZennoTor.ALRADOR
{
    /// <summary>
    /// 新接口测试
    /// </summary>
    public class IFTest
    {
        /// <summary>
        /// Base address that every endpoint name is combined with by Utility.CombinURL to form the
        /// request URL.
        /// </summary>
        static string s_url;

        /// <summary>
        /// Static constructor, run once before the class is first used, so s_url is assigned before
        /// any method builds a URL from it.
        /// </summary>
        static IFTest()
        {
            s_url = "https://iftest.example/api/mod3/";
        }

        /// <summary>
        /// Reads the boolean if_test_enable item of the app section from Program.appCfg. Each
        /// public method returns at once when this is false, before touching the session or the
        /// network. The call sits inside each method's try, so a failure while reading the setting
        /// is swallowed as well.
        /// </summary>
        static bool AllowTest()
        {
            return Program.appCfg.GetItemValue<bool>("app", "if_test_enable");
        }

        /// <summary>
        /// 获取 TK
        /// </summary>
        public static void getTk()
        {
            // Any exception from the config read, URL building, request, decryption or parsing is
            // caught below and discarded. The caller sees no failure other than session.Token
            // keeping its previous value.
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                // Only a logged-in session gets a token request. Unlike heart and the list and
                // detail calls, this one does not require an existing Token, since it is the
                // method that supplies one.
                if (session.loginState)
                {
                    var url = Utility.CombinURL(s_url, "getTk");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("uid", session.uid);
                    // The token parameter is a fixed literal written in the code, not
                    // session.Token; lgOutS sends the same literal.
                    dataMap.Add("token", "YOUR_TK_HERE");
                    // uid and token travel as query-string parameters of the GET, added to the URL
                    // from the dictionary by Utility.AddUrlParams.
                    url = Utility.AddUrlParams(url, dataMap);

                    // The using block disposes the HttpHelper even when the request or the parsing
                    // throws.
                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        // A non-200 response is not decrypted, and the session is left untouched.
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            // The body is decrypted by AesUtility.Decrypt before JSON parsing. A
                            // null result, or one with success false, leaves the token as it was.
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                                // The data part of a successful reply becomes the session token
                                // that lgOut, heart and the list and detail calls send next. This
                                // is the only assignment of session.Token in the class.
                                session.Token = r.GetStringData();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 登出
        /// </summary>
        public static void lgOutS()
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                // Same request shape as getTk, but sent to lgOutS. It has no requirement that
                // session.Token be set, since it sends the fixed literal token instead.
                if (session.loginState)
                {
                    var url = Utility.CombinURL(s_url, "lgOutS");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("uid", session.uid);
                    dataMap.Add("token", "YOUR_TK_HERE");
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            // Neither branch changes session state, so loginState and Token keep
                            // their values whatever the reply says.
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 用户登出
        /// </summary>
        public static void lgOut()
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                // Only loginState is checked here. If getTk has not run or did not succeed,
                // session.Token may be null or empty and is still added as the token parameter.
                if (session.loginState)
                {
                    var url = Utility.CombinURL(s_url, "lgOut");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("uid", session.uid);
                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 心跳
        /// </summary>
        public static void heart()
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                // Skipped until getTk has stored a non-empty token, so calling heart before getTk
                // sends no request.
                if (session.loginState && !string.IsNullOrEmpty(session.Token) )
                {
                    var url = Utility.CombinURL(s_url, "heart");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("uid", session.uid);
                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        public static void getNSList(string gid, string aid)
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                // Sends the caller's gid and aid together with the session's UserIP, level, uid
                // and token.
                if (session.loginState && !string.IsNullOrEmpty(session.Token))
                {
                    var url = Utility.CombinURL(s_url, "getNSList");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("ip", session.UserIP);
                    dataMap.Add("level", session.level);
                    dataMap.Add("gid", gid);
                    dataMap.Add("aid", aid);
                    // goaip is a fixed comma-separated list of two addresses, taken from neither
                    // the session nor the arguments.
                    dataMap.Add("goaip", "203.0.113.10,203.0.113.11");

                    dataMap.Add("uid", session.uid);
                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 按节点id获取节点详细信息
        /// </summary>
        public static void getND(string nid)
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                // Unlike getNSList, this request carries level, nid and token but no uid or IP.
                if (session.loginState && !string.IsNullOrEmpty(session.Token))
                {
                    var url = Utility.CombinURL(s_url, "getND");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("level", session.level);
                    dataMap.Add("nid", nid);

                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// 获取区域列表
        /// </summary>
        public static void getGSList()
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                if (session.loginState && !string.IsNullOrEmpty(session.Token))
                {
                    // Takes no argument: only session.level and the token are sent.
                    var url = Utility.CombinURL(s_url, "getGSList");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("level", session.level);

                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// 按区域id获取区域详细信息
        /// </summary>
        public static void getGD(string gid)
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                if (session.loginState && !string.IsNullOrEmpty(session.Token))
                {
                    // Same parameters as getND, with the region id gid in place of the node id
                    // nid.
                    var url = Utility.CombinURL(s_url, "getGD");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("level", session.level);
                    dataMap.Add("gid", gid);

                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 获取ip
        /// </summary>
        public static void getIp()
        {
            try
            {
                if (!AllowTest()) return;

                var session = Program.loginSession;
                if (session.loginState && !string.IsNullOrEmpty(session.Token))
                {
                    // The token is the only parameter, so uid, level and IP are not included.
                    var url = Utility.CombinURL(s_url, "getIp");
                    Dictionary<string, string> dataMap = new Dictionary<string, string>();
                    dataMap.Add("token", session.Token);
                    url = Utility.AddUrlParams(url, dataMap);

                    using (var http = new HttpHelper())
                    {
                        var rr = http.HttpGet(url);
                        if (rr.StatusCode == HttpStatusCode.OK)
                        {
                            // Parsed the same way as the other calls, but no session field is read
                            // from or written by the reply.
                            var r = JResult.FromJson(AesUtility.Decrypt(rr.ResultString));
                            if (r != null && r.success)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
