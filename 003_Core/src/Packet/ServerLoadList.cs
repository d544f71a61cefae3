using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Core.Packet
{
    /// <summary>
    /// The load of each server, as RemoteDataManage builds it from the load list's records.
    /// </summary>
    [Serializable]
    public class ServerLoadList
    {
        [JsonProperty(PropertyName = "record")]
        public List<ServerLoad> Servers { get; set; }
    }
}
