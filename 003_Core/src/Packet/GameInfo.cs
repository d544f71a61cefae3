/*
 * Models the JSON packets for game records, host entries and generic server responses. GameInfo
 * stores each route and node list as a raw delimited string and exposes list views that
 * PacketCommon parses on every read and rebuilds on every write, so the string fields are the only
 * stored state. GameList looks up records by gid, and HostItem cleans its destination when it is
 * read. JResult wraps a response's success, message and data: FromJson builds one from text, and
 * the Get*Data methods convert data afterwards.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Core.Common;
using Core.Enum;

namespace Core.Packet
{
    /// <summary>
    /// 游戏信息
    /// </summary>
    [Serializable]
    [Newtonsoft.Json.JsonObject(Id = "game")]
    public class GameInfo
    {

        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 中文名称
        /// </summary>
        public string gname { get; set; }
        /// <summary>
        /// 拼音
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string GNamePY { get { return Utility.GetChineseSimpleString(this.gname); } }
        /// <summary>
        /// 游戏拼音Code
        /// </summary>
        public string gid { get; set; }
        /// <summary>
        /// 原始线路所属区服名称
        /// </summary>
        public string zname { get; set; }
        /// <summary>
        /// 原始线路
        /// </summary>
        public string route { get; set; }

        /// <summary>
        /// 原始线路
        /// </summary>
        public List<Route> Route
        {
            get
            {
                // Parses route into a new list on each read, so adding to or editing the returned
                // list leaves route unchanged. To keep a change, assign the whole list back
                // through the setter.
                return PacketCommon.SerializationRoute(this.route);
            }
            set
            {
                // A null or empty list stores string.Empty, which reads back as an empty list.
                this.route = PacketCommon.DeserializationRoute(value);
            }
        }
        /// <summary>
        /// 原始节点
        /// </summary>
        public string nodes{get;set;}

        /// <summary>
        /// 原始节点
        /// </summary>
        public List<string> Nodes
        {
            get
            {
                // Splits nodes on commas into a new list each time, so changes to the returned
                // list are lost unless assigned back.
                return PacketCommon.SerializationNodeId(nodes);
            }
            set
            {
                this.nodes = PacketCommon.DeserializationNodeId(value);
            }
        }
        /// <summary>
        /// 标志
        /// </summary>
        public string flag { get; set; }
        /// <summary>
        /// pingip
        /// </summary>
        public string pingip { get; set; }
        /// <summary>
        /// 原始游戏交互延迟线路
        /// </summary>
        public string exroute { get; set; }

        /// <summary>
        /// 原始游戏交互延迟线路
        /// </summary>
        public List<Route> ExRoute
        {
            get
            {
                // Same parse-on-read behaviour as Route, but over exroute.
                return PacketCommon.SerializationRoute(this.exroute);
            }
            set
            {
                this.exroute = PacketCommon.DeserializationRoute(value);
            }
        }
        /// <summary>
        /// 原始游戏视讯速度线路
        /// </summary>
        public string gsroute { get; set; }

        /// <summary>
        /// 原始游戏视讯速度线路
        /// </summary>
        public List<Route> GsRoute
        {
            get
            {
                // Same parse-on-read behaviour as Route, but over gsroute.
                return PacketCommon.SerializationRoute(this.gsroute);
            }
            set
            {
                this.gsroute = PacketCommon.DeserializationRoute(value);
            }
        }
        /// <summary>
        /// 是否全区服加速
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(BoolConvert))]
        public bool isallnetspeed { get; set; }
        /// <summary>
        /// 是否全游戏加速
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(BoolConvert))]
        public bool isallnetgamespeed { get; set; }

    }

    /// <summary>
    /// 游戏列表
    /// </summary>
    [Serializable]
    public class GameList
    {
        /// <summary>
        /// The constructor starts this list empty, but the setter accepts null, which is why both
        /// lookups check for null.
        /// </summary>
        private List<GameInfo> _games;
        /// <summary>
        /// 游戏列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "games")]
        public List<GameInfo> Games
        {
            get
            {
                return _games;
            }
            set
            {
                _games = value;
            }
        }

        /// <summary>
        /// 根据游戏简称查询区服列表
        /// </summary>
        /// <param name="gid">游戏标记</param>
        /// <returns></returns>
        public List<Zone> QueryZoneByGameId(string gid)
        {
            // Several GameInfo records can share one gid, one per zone, and each match becomes a
            // Zone whose zid is the record's id. Example: records {gid "abc", id "1"} and {gid
            // "abc", id "2"} yield two zones, "1" and "2".
            List<Zone> lis = new List<Zone>();
            // A null or empty gid, or no games, gives an empty list rather than null.
            if (string.IsNullOrEmpty(gid)) return lis;
            if (this.Games == null || this.Games.Count == 0) return lis;
            foreach (GameInfo g in this.Games)
            {
                // The comparison is exact and case-sensitive.
                if (g.gid == gid)
                {
                    lis.Add(new Zone()
                    {
                        zid=g.id,
                        zname=g.zname,
                        nodes=g.nodes,
                    });
                }
            }
            return lis;
        }
        /// <summary>
        ///  根据游戏简称查询游戏信息
        /// </summary>
        /// <param name="gid">游戏标记</param>
        /// <returns></returns>
        public GameInfo GetGameByGameId(string gid)
        {
            // Returns the first record in list order whose gid matches. Returns null when gid is
            // empty, when the list is null or empty, or when nothing matches.
            if (string.IsNullOrEmpty(gid)) return null;
            if (this.Games == null || this.Games.Count == 0) return null;
            foreach (GameInfo g in this.Games)
            {
                if (g.gid == gid)
                {
                    return g;
                }
            }
            return null;
        }

        public GameList()
        {
            _games = new List<GameInfo>();
        }

    }

    /// <summary>
    /// Host对象
    /// </summary>
    [Serializable]
    public class HostItem
    {
        /// <summary>
        /// Holds the value exactly as assigned, line breaks and tabs included; only the getter
        /// cleans it.
        /// </summary>
        private string _destination;
        /// <summary>
        /// 目的IP
        /// </summary>
        public string destination
        {
            get
            {
                return Regex.Replace(_destination ?? "", "\\r\\n|\\r|\\n|\\t", "");
            }
            set
            {
                _destination = value;

            }
        }
        /// <summary>
        /// 域名
        /// </summary>
        public string domain { get; set; }

        /// <summary>
        /// 转换字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.destination + "\t" + this.domain;
        }

        public HostItem()
        {
            _destination = "";
        }
    }

    /// <summary>
    /// Hosts路径
    /// </summary>
    [Serializable]
    public class Hosts
    {
        /// <summary>
        /// The constructor replaces this with a new empty list, though the setter may still assign
        /// null.
        /// </summary>
        private List<HostItem> _hosts = null;
        /// <summary>
        /// hosts
        /// </summary>
        public List<HostItem> hosts
        {
            get
            {
                return _hosts;
            }
            set
            {
                _hosts = value;
            }
        }

        public Hosts()
        {
            _hosts = new List<HostItem>();
        }
    }

    /// <summary>
    /// 返回数据
    /// </summary>
    [Serializable]
    public class JResult
    {
        private static string json = "";
        /// <summary>
        /// 状态标识
        /// </summary>
        public bool success { get; set; }
        /// <summary>
        /// 状态信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 数据对象
        /// </summary>
        public JToken data { get; set; }

        /// <summary>
        /// 获取Int类型的数据
        /// </summary>
        /// <returns></returns>
        public int GetIntData()
        {
            int result = 0;
            if (this.data == null) return 0;
            // A failed TryParse leaves result at 0, so missing and non-numeric data both give 0.
            // "12" gives 12, but "12.5" gives 0.
            int.TryParse(this.data.ToString(), out result);
            return result;
        }
        /// <summary>
        /// 获取string类型的数据
        /// </summary>
        /// <returns></returns>
        public string GetStringData()
        {
            if (this.data == null) return null;

            // For a JSON string value this is the text without quotes; for an object or array it
            // is the JSON text. GetJsonStringData returns the same value.
            return this.data.ToString();
        }
        /// <summary>
        /// 获取decimal类型的数据
        /// </summary>
        /// <returns></returns>
        public decimal GetDecimalData()
        {
            decimal result = 0M;
            if (this.data == null) return 0M;
            // Unparsable text gives 0: "12.5" gives 12.5, while "abc" gives 0.
            decimal.TryParse(this.data.ToString(), out result);
            return result;
        }
        /// <summary>
        /// 获取Json字符串
        /// </summary>
        /// <returns></returns>
        public string GetJsonStringData()
        {
            if (this.data == null) return null;
            return this.data.ToString();
        }
        /// <summary>
        /// 获取data的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetObjData<T>()
        {
            try
            {
                if (this.data != null)
                {
                    // Round-trips data through JSON text so Json.NET can bind it to T. Any
                    // conversion error is swallowed and returns default(T), which looks the same
                    // as absent data.
                    string jsondata=Newtonsoft.Json.JsonConvert.SerializeObject(this.data);
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsondata);
                }
                return default(T);
            }
            catch
            {
                return default(T);
            }
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="_json"></param>
        /// <returns></returns>
        public static JResult FromJson(string _json)
        {
            json = _json;
            JResult result = null;
            if (string.IsNullOrEmpty(_json)) return result;
            try
            {
                result = new JResult();
                // A top-level array or scalar makes jobj null; the indexer then throws and the
                // catch returns null, as it also does for malformed JSON.
                JObject jobj = Newtonsoft.Json.JsonConvert.DeserializeObject(_json) as JObject;
                // Absent keys keep their defaults: success false, message null, data null.
                // Example: {"success":true,"data":5} gives success true, message null and
                // GetIntData() 5. A success value that can't convert to bool throws, and the whole
                // result becomes null.
                if (jobj["success"] != null) result.success = jobj["success"].Value<bool>();
                if (jobj["message"] != null) result.message = jobj["message"].Value<string>();
                // An explicit "data":null yields a null-valued token rather than a C# null, so
                // data is set and GetStringData returns an empty string instead of null.
                if (jobj["data"] != null ) result.data = jobj["data"];
                return result;
            }
            catch
            {

                return null;
            }
        }
    }
}
