using System;
using System.IO;
using System.Net;
using System.Text;

namespace Core.Net.Http
{
    /// <summary>
    /// 请求参数
    /// </summary>
    public class HttpItem
    {
        public string URL { get; set; }
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public string Method { get; set; } = "GET";
        /// <summary>
        /// In milliseconds: 100 seconds. It is also applied to reading and writing the streams.
        /// </summary>
        public int Timeout { get; set; } = 100000;
        public bool Allowautoredirect { get; set; } = true;
        public string ContentType { get; set; }
        public string Postdata { get; set; }
        public ResultType ResultType { get; set; } = ResultType.String;
    }

    /// <summary>
    /// 返回结果
    /// </summary>
    public class HttpResult
    {
        public HttpStatusCode StatusCode { get; set; }
        public string ResponseUri { get; set; }
        public string ResultString { get; set; }
        public byte[] ResultByte { get; set; }
    }

    /// <summary>
    /// Sends one HttpItem through HttpWebRequest. An answer with an error status (404, 500 …) is
    /// returned as a result with that status; a request that gets no answer throws.
    /// </summary>
    public class SfHttpSpider
    {
        public HttpResult GetHtml(HttpItem item)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
            request.Method = item.Method;
            request.Timeout = item.Timeout;
            // Timeout covers only getting the response or the request stream. Reading the body is
            // bounded by ReadWriteTimeout.
            request.ReadWriteTimeout = item.Timeout;
            request.AllowAutoRedirect = item.Allowautoredirect;
            if (item.ContentType != null) request.ContentType = item.ContentType;
            // A body is sent only for POST; Postdata on any other method is ignored.
            if (item.Postdata != null && item.Method == "POST")
            {
                byte[] data = item.Encoding.GetBytes(item.Postdata);
                // The length is the byte count in item.Encoding, not the character count. It must
                // be set before GetRequestStream.
                request.ContentLength = data.Length;
                using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (MemoryStream ms = new MemoryStream())
            {
                // The whole body is buffered in memory before being decoded.
                response.GetResponseStream().CopyTo(ms);
                // ResponseUri is the final address after any redirects.
                HttpResult result = new HttpResult() { StatusCode = response.StatusCode, ResponseUri = response.ResponseUri.ToString() };
                if (item.ResultType == ResultType.Byte)
                    result.ResultByte = ms.ToArray();
                else
                    result.ResultString = item.Encoding.GetString(ms.ToArray());
                return result;
            }
        }
    }
}
