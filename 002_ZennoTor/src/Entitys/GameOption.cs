using Core.Packet;
using System;

namespace ZennoTor.Entitys
{
    /// <summary>
    /// 游戏选项信息
    /// </summary>
    internal class GameOption
    {
        /// <summary>
        /// 游戏ID
        /// </summary>
        public String GameId { get; set; }
        /// <summary>
        /// 游戏名称
        /// </summary>
        public String GameName { get; set; }
        /// <summary>
        /// 自定义区服ID
        /// </summary>
        public String CustomZoneId { get; set; }
        /// <summary>
        /// 自定义区服名称
        /// </summary>
        public String CustomZoneName { get; internal set; }
        /// <summary>
        /// 路由模式
        /// </summary>
        public GameRouteType RouteType { get; set; }
        /// <summary>
        /// 传输协议
        /// </summary>
        public ConnProtocol CustomConnProt { get; set; }
        /// <summary>
        /// 优选服务器ID
        /// </summary>
        public String OptimalServerId { get; set; }
        /// <summary>
        /// 优选服务器名称
        /// </summary>
        public String OptimalServerName { get; set; }
        /// <summary>
        /// 加速终端自动优选服务器
        /// </summary>
        public bool AutoOptimalServer { get; set; }
    }
}
