/*
 * Holds the server-list data read from and written to JSON, keeping each server's fields as raw
 * strings and adding computed views over them. ServerInfo splits its supported-protocol string
 * into a list, converts route strings to and from Route lists through PacketCommon, and turns a
 * percentage load string into a fraction. ServerList holds the entries and copies load values into
 * them from a separate load list by matching ids. Zone exposes its node string as a list, and
 * EnumMap turns three enums into display text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Core.Common;

namespace Core.Packet
{
    [Serializable]
    [JsonObject(Id = "server")]
    public class ServerInfo : ICloneable
    {
        public string id { get; set; }
        public string area { get; set; }
        public string areaid { get; set; }
        public string zone_type { get; set; }
        public string zoneweight { get; set; }
        public string servername { get; set; }
        public string serverip { get; set; }
        public string pingip { get; set; }
        public string servermemo { get; set; }
        [JsonConverter(typeof(BoolConvert))]
        public bool isrun { get; set; }
        [JsonConverter(typeof(BoolConvert))]
        public bool isopenv { get; set; }
        public int openvport { get; set; }
        public string openvpro { get; set; }
        public string protocal { get; set; }
        public string state { get; set; }
        public string supportpro { get; set; }

        [JsonIgnore]
        public List<string> SupportPro {
            get {
                 List<string> list = PacketCommon.SerializationNodeId(supportpro);
                 // List.Remove drops only the first empty entry, so the list can still hold a
                 // blank if the split produced more than one.
                 if (list.Contains(""))
                     list.Remove("");
                 return list;
            }
        }

        public string rank { get; set; }
        public string level { get; set; }
        public string linetype { get; set; }
        public string lineweight { get; set; }
        public string exgroute { get; set; }

        /// <summary>
        /// Only the exgroute string is stored and serialized; this list is computed from it on each
        /// get, and setting a list replaces the string.
        /// </summary>
        [JsonIgnore]
        public List<Route> ExgRoute {
            set { 
                exgroute = PacketCommon.DeserializationRoute(value);
            }
            get {
                return PacketCommon.SerializationRoute(exgroute);
            }
        }

        public string gsroute { get; set; }

        [JsonIgnore]
        public List<Route> GsRoute
        {
            set
            {
                gsroute = PacketCommon.DeserializationRoute(value);
            }
            get
            {
                return PacketCommon.SerializationRoute(gsroute);
            }
        }

        /// <summary>
        /// These ignored fields hold measurements and scores that are not part of the server JSON.
        /// </summary>
        [JsonIgnore]
        public int pingTime { get; set; }

        [JsonIgnore]
        public int lostTimes { get; set; }

        [JsonIgnore]
        public double lossRate { get; set; }

        /// <summary>
        /// Not read from the server JSON; CombinServerLoadList fills it from a load list by id.
        /// </summary>
        [JsonIgnore]
        public string serverload { get; set; }

        ///<summary>
        /// 服务器负载数值
        ///</summary>
        public double serverloadNum
        {
            get
            {
                string ls = serverload;
                // A missing or empty load counts as 0.
                if (string.IsNullOrEmpty(ls))
                    return 0;
                // The percent sign is stripped before parsing, so "45%" becomes 45 and then 0.45;
                // text that is not a whole number, such as "45.5%", makes Convert.ToInt32 throw.
                int i = Convert.ToInt32(ls.Replace("%", ""));
                return Math.Round(((double)i / 100), 2);
            }
        }

        [JsonIgnore]
        public double serverScore { get; set; }

        ///<summary>
        /// 克隆方法
        ///</summary>
        public object Clone()
        {
            // MemberwiseClone copies each field, and since every field here is a string or a value
            // type, changing a field on the clone does not change the original.
            return MemberwiseClone();
        }
    }

    [Serializable]
    public class ServerList
    {
        private List<ServerInfo> _Servers;

        [JsonProperty(PropertyName="servers")]
        public List<ServerInfo> Servers
        {
            get { return _Servers; }
            set { _Servers = value; }
        }

        ///<summary>
        /// 合併區域服務器列表
        ///</summary>
        public void CombinServerLoadList(ServerLoadList loads)
        {
            if (loads == null)
                return;
            if (Servers == null)
                return;
            // Each load is compared with every server, so all servers sharing an id get the value,
            // a load whose id matches none is ignored, and a later load with the same id
            // overwrites an earlier one.
            foreach (var server in loads.Servers)
            {
                for (int i=0;i<Servers.Count;i++)
                {
                    if (server.id == Servers[i].id)
                    {
                        Servers[i].serverload = server.serverload;
                    }
                }
            }
        }

        public ServerList()
        {
            // Starts with an empty list so Servers is not null until a caller assigns null.
            _Servers = new List<ServerInfo>();
        }
    }

    public class Zone
    {
        public List<string> Nodes {
            // Unlike SupportPro, empty entries from the split are kept.
            get {
                return PacketCommon.SerializationNodeId(nodes);
            }
        }

        public string zid { get; set; }
        public string zname { get; set; }
        public string nodes { get; set; }
    }

    /// <summary>
    /// 枚举变量转换，为了以后转换时方便
    /// </summary>
    public class EnumMap {
        public static string ConnProtocolMap(ConnProtocol p)
        {
            switch (p)
            {
                case ConnProtocol.Auto:
                    return "auto";
                case ConnProtocol.IKEV2:
                    return "IKEV2";
                case ConnProtocol.L2TP:
                    return "L2TP";
                case ConnProtocol.PPTP:
                    return "PPTP";
                case ConnProtocol.OpenVPN:
                    return "OpenVPN";
                case ConnProtocol.GRE:
                    return "GRE";
                case ConnProtocol.IPSec:
                    return "IPSec";
                case ConnProtocol.Socks:
                    return "Socks";
                // Any protocol value without a case shows as "- -".
                default:
                    return "- -";
            }
        }

        public static string ISPMap(ISP isp)
        {
            switch (isp)
            {
                case ISP.ChinaMobile:
                    return "中国移动";
                case ISP.ChinaTelecom:
                    return "中国电信";
                case ISP.ChinaUnicom:
                    return "中国联通";
                case ISP.Other:
                    return "其他";
                // Other and any value without a case both show as "其他".
                default:
                    return "其他";
            }
        }

        public static string GameRouteTypeMap(GameRouteType grt)
        {
            switch (grt)
            {
                case GameRouteType.Auto:
                    return "自适应";
                case GameRouteType.GameRoute:
                    return "游戏线路";
                case GameRouteType.OverseasRoute:
                    return "海外线路";
                // Any route type without a case shows as "其他".
                default:
                    return "其他";
            }
        }
    }

    /// <summary>
    /// 服务器負載對象類
    /// </summary>
    [Serializable]
    public class ServerLoad
    {
        public string id { get; set; }

        public string serverload { get; set; }
    }
}
