using System;
using System.Configuration;
using System.Net;
using Core.Net.Http;
using Newtonsoft.Json.Linq;

namespace Core.Net.IpHelper
{
    /// <summary>
    /// IP 归属地信息
    /// </summary>
    [Serializable]
    public class IpInfo
    {
        public string ip { get; set; }
        public string country { get; set; }
        public string area { get; set; }
        public string region { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string isp { get; set; }
        public string area_id { get; set; }
        public string city_id { get; set; }
    }

    /// <summary>
    /// IP-location lookup at the service: GET {ServiceUrl}?ip=&lt;ip&gt; answers
    /// {"code":0,"data":{ip,country,…}}, or a non-zero code for an unknown address.
    /// </summary>
    public class TaobaoIPHelper
    {
        /// <summary>
        /// The service address, from the setting "ip_lookup_url".
        /// </summary>
        public static string ServiceUrl = ConfigurationManager.AppSettings["ip_lookup_url"];

        /// <summary>
        /// Location of the address, or null when the lookup fails.
        /// </summary>
        public static IpInfo GetIP(string ip)
        {
            try
            {
                HttpResult result = new HttpHelper().HttpGet(ServiceUrl + "?ip=" + Uri.EscapeDataString(ip ?? ""));
                if (result.StatusCode != HttpStatusCode.OK)
                    return null;
                JObject json = JObject.Parse(result.ResultString);
                if (json.Value<int>("code") != 0)
                    return null;
                return json["data"].ToObject<IpInfo>();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
