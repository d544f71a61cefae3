/*
 * Converts between the delimited strings that GameInfo stores and the lists it exposes. Parsing
 * splits route text on '|' into items and each item on ':' into a destination IP and a mask, and
 * it splits node text on ','. Building goes the other way, with separators returned by
 * PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY.
 */
using System.Collections.Generic;
using System.Linq;
using Core.Common;

namespace Core.Packet
{
    public class PacketCommon
    {
        /// <summary>
        /// 将字符串转换为路由表
        /// </summary>
        /// <param name="str">一个|符号分隔了多个ip，一个ip是ip:mask的格式</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Route> SerializationRoute(string str)
        {
            var lst = new List<Route>();
            if (string.IsNullOrEmpty(str))
                return lst;
            var seg = str.Split('|');
            foreach (var item in seg)
            {
                if (string.IsNullOrEmpty(item))
                    continue;
                var route = item.Split(':');
                if (route.Length != 2) continue;
                var obj = new Route();
                obj.DestinationIp = route[0];
                obj.Mask = route[1];
                lst.Add(obj);
            }
            return lst;
        }
        /// <summary>
        /// 将路由表转换为字符串
        /// </summary>
        /// <param name="routes">路由表</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DeserializationRoute(List<Route> routes)
        {
            // Null or empty input gives string.Empty, which the parsers read back as an empty
            // list.
            if (routes == null || routes.Count == 0)
                return string.Empty;
            var tmpList = new List<string>();
            foreach (var route in routes)
            {
                // Each Route becomes destination, separator, mask, kept in list order.
                tmpList.Add(route.DestinationIp + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4880) + route.Mask);
            }
            return string.Join(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4886), tmpList.ToArray());
        }
        /// <summary>
        /// 将字符串转换为节点ID序列
        /// </summary>
        /// <param name="str">the string which is separated by ,</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> SerializationNodeId(string str)
        {
            var lst = new List<string>();
            if (string.IsNullOrEmpty(str))
                return lst;
            // Empty and whitespace entries are kept, so "1,,2" gives "1", "" and "2".
            lst = str.Split(',').ToList();
            return lst;
        }
        /// <summary>
        /// 转换为节点序列ID成字符串
        /// </summary>
        /// <param name="lst">节点ID列表</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DeserializationNodeId(List<string> lst)
        {
            if (lst == null || lst.Count == 0)
                return string.Empty;
            // Uses the same separator call as the outer join in DeserializationRoute.
            return string.Join(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4886), lst.ToArray());
        }
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PacketCommon()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
        }
    }
}
