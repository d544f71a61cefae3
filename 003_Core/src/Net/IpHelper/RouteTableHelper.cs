/*
 * Keeps IPv4 route lists as DataTables with five string columns and moves them between text files
 * of route ADD commands, binary-serialized files and the live Windows routing table. Text is
 * parsed by LoadRouteTableForString, which both the text file loader and
 * LoadRouteTableForRouteList feed; SaveDataTableToText writes the same line format back. AddRoutes
 * and DeleteRoutes pick a local IPv4 address and ask the IP helper API for the best interface to
 * it. They read that interface's metric and default gateway through GetNetworkInterfaceInfo, then
 * add or remove each row with AddRoute or DeleteRoute. When a row fails, AddRoutes undoes its own
 * additions through DeleteRoutes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Management;
using System.Globalization;
using System.Runtime.CompilerServices;
using Core.Packet;
using Core.Common;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Linq;
namespace Core.Net.IpHelper
{
    public class RouteTableHelper
    {
        /// <summary>
        /// Parses a route text file and writes the table to saveFileName, replacing any existing
        /// file, serialized with the same true flag that LoadRouteTableForDataFileName passes when
        /// deserializing. Returns false for an empty source name, an unreadable or unparsable
        /// source, or a write error; serialization happens before the try block, so its exceptions
        /// reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertToBinData(string srcFileName, string saveFileName)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(srcFileName))
                return ret;
            DataTable dt = LoadRouteTableForTextFileName(srcFileName);
            if (dt == null)
                return ret;
            // Binary remoting format makes the DataTable serialize in binary rather than XML form.
            dt.RemotingFormat = SerializationFormat.Binary;
            byte[] data = dt.SerializeObjectToBytes(true);
            FileStream fs = null;
            try
            {
                fs = new FileStream(saveFileName, FileMode.Create);
                fs.Write(data, 0, data.Length);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Returns null when the name is empty, has no extension, names no existing file, or when
        /// reading or parsing throws. Otherwise it returns the parser's table, which is itself null
        /// for a blank file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable LoadRouteTableForTextFileName(string fileName)
        {

            DataTable dt = null;
            if (string.IsNullOrEmpty(fileName))
                return null;

            // A name without an extension is rejected even if such a file exists.
            if (string.IsNullOrEmpty(Path.GetExtension(fileName)))
                return null;

            if (!System.IO.File.Exists(fileName))
                return null;

            try
            {
                string str = File.ReadAllText(fileName);
                dt = LoadRouteTableForString(str);
            }
            catch (Exception)
            {
                return null;
            }
            return dt;
        }


        /// <summary>
        /// Reads a file written by ConvertToBinData back into a DataTable, with the same name
        /// checks as the text loader. Any read or deserialization failure gives null rather than an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable LoadRouteTableForDataFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;

            if (string.IsNullOrEmpty(Path.GetExtension(fileName)))
                return null;

            if (!System.IO.File.Exists(fileName))
                return null;

            try
            {
                byte[] data = File.ReadAllBytes(fileName);
                return data.DeserializeObjectFromBytes<DataTable>(true);
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Builds a five-column table with one row per line that still has at least five tokens
        /// after the route keywords are stripped. A null, empty or whitespace-only string gives
        /// null, while text with no usable line gives an empty table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable LoadRouteTableForString(string str)
        {
            if (string.IsNullOrEmpty(str))
                return null;
            if (string.IsNullOrEmpty(str.Trim()))
                return null;

            DataTable dt = new DataTable();
            DataColumn dc;
            DataRow dr;

            // Columns take the default string type, which AddRoutes and DeleteRoutes rely on when
            // they read cells with as string.
            dc = new DataColumn("destination");
            dt.Columns.Add(dc);
            dc = new DataColumn("mask");
            dt.Columns.Add(dc);
            dc = new DataColumn("gateway");
            dt.Columns.Add(dc);
            dc = new DataColumn("netmask_value");
            dt.Columns.Add(dc);
            dc = new DataColumn("gateway_value");
            dt.Columns.Add(dc);
            try
            {
                // Lines are split on carriage return only. The line feed after each one stays at
                // the start of the next line and is dropped as a separator below, and a trailing
                // lone line feed yields no tokens and is skipped.
                string[] lines = str.Split('\r');
                foreach (string line in lines)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }

                    string values = line.ToUpper().Replace("ROUTE ADD", "").Replace("METRIC", "").Replace("IF", "").Replace("DELETE", "").Replace("MASK", "").Replace("ADD", "").Replace("0000", "");
                    string[] strs = values.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    values = null;
                    // Lines with fewer than five tokens, such as blank or partial lines, are
                    // skipped silently.
                    if (strs.Length < 5)
                    {
                        continue;
                    }

                    dr = dt.NewRow();
                    // Tokens map by position, and later tokens are ignored. For a line in the
                    // format above, the fourth token is the METRIC number stored as netmask_value,
                    // and the fifth is the IF number stored as gateway_value.
                    dr["destination"] = strs[0];
                    dr["mask"] = strs[1];
                    dr["gateway"] = strs[2];
                    dr["netmask_value"] = strs[3];
                    dr["gateway_value"] = strs[4];
                    dt.Rows.Add(dr);
                    strs = null;
                }
                lines = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        //生成路由表格
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable LoadRouteTableForRouteList(List<Route> lst)
        {
            if (lst == null)
                return null;
            StringBuilder sb = new StringBuilder();
            foreach (Route route in lst)
            {
                sb.Append(string.Format("route ADD {0} mask {1} 0.0.0.0 METRIC 1 IF 1\r\n", route.DestinationIp, route.Mask));
            }
            return LoadRouteTableForString(sb.ToString());
        }


        //保存路由表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveDataTableToText(string fileName, DataTable dt)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;
            if (dt == null)
                return false;
            StringBuilder data = new StringBuilder();
            string str = "";
            FileStream fs = null;
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A DBNull cell is not null, but its ToString is empty, so rows with missing
                    // values are caught by the second test.
                    if (dr["destination"] == null || string.IsNullOrEmpty(dr["destination"].ToString()))
                    {
                        continue;
                    }

                    if (dr["mask"] == null || string.IsNullOrEmpty(dr["mask"].ToString()))
                    {
                        continue;
                    }

                    str = string.Format("route ADD {0} mask {1} 0.0.0.0 METRIC 1 IF 1\r\n", dr["destination"], dr["mask"]);
                    data.Append(str);
                }

                byte[] bytes = Encoding.UTF8.GetBytes(data.ToString());
                fs = new FileStream(fileName, FileMode.Create);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }


        /// <summary>
        ///根据路由表添加路由
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddRoutes(DataTable dt, string clientIp = null, string clientGateway = null, uint metricPms = 0)
        {
            // Adds each row with a destination and mask on the interface that Windows picks as
            // best for a local IPv4 address, using that interface's metric plus metricPms. Returns
            // true only if at least one row was processed and none failed. On a failure, the rows
            // handled so far are removed through DeleteRoutes and false is returned.
            bool ret = false;
            if (dt == null || dt.Rows.Count == 0)
                return false;
            // retDt copies the schema only and collects each row that was added or already
            // existed, which is the set the rollback deletes.
            DataTable retDt = dt.Clone();
            string destination = "";
            string mask = "";
            string gateway = "";
            string netmask_value = "";
            string gateway_value = "";
            string ip = clientIp;
            uint _if_id;
            // Without clientIp an adapter is chosen by name. It is the first whose name holds the
            // wired or local area connection label, then the wireless or WLAN label, then a fixed
            // vendor string, else the first active physical adapter.
            if (string.IsNullOrEmpty(clientIp))
            {
                //取一个活动网卡的 IP地址
                NetworkInterface[] adapters = IpHlpApi.GetActivePhysicalAdapter();
                NetworkInterface adapter = null;
                if (adapters != null && adapters.Length > 0)
                {
                    if (adapter == null)
                    {
                        foreach (NetworkInterface adap in adapters)
                        {
                            if (adap.Name.Contains("有线网络") || adap.Name.Contains("本地连接"))
                            {
                                adapter = adap;
                                break;
                            }
                        }
                    }

                    if (adapter == null)
                    {
                        foreach (NetworkInterface adap in adapters)
                        {
                            if (adap.Name.Contains("无线网络连接") || adap.Name.Contains("WLAN"))
                            {
                                adapter = adap;
                                break;
                            }
                        }
                    }

                    if (adapter == null)
                    {
                        foreach (NetworkInterface adap in adapters)
                        {
                            if (adap.Name.Contains("Realtek"))
                            {
                                adapter = adap;
                                break;
                            }
                        }
                    }

                    if (adapter == null)
                    {
                        adapter = adapters[0];
                    }
                }

                // destination is still the empty string here. Without an adapter or an IPv4
                // address, ip stays empty and each row's own destination is used for the interface
                // lookup.
                ip = destination;

                if (adapter != null)
                {
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                    if (adapterProperties.UnicastAddresses != null && adapterProperties.UnicastAddresses.Any())
                    {
                        foreach (UnicastIPAddressInformation uniIpAddrInfo in adapterProperties.UnicastAddresses)
                        {
                            // Only the first IPv4 unicast address is taken; IPv6 addresses are
                            // passed over.
                            if (uniIpAddrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ip = uniIpAddrInfo.Address.ToString();
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(ip))
                        {
                            ip = destination;
                        }
                    }
                }
            }
            try
            {
                uint ip_uint32 = 0;
                uint if_old= 0;
                string ip_old = "";
                string gateway_old = "";
                uint metric_old = 0;
                int idx = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    if (string.IsNullOrEmpty(Utility.ToString(dr["destination"])) || string.IsNullOrEmpty(Utility.ToString(dr["mask"])))
                    {
                        continue;
                    }
                    destination = dr["destination"] as string;
                    mask = dr["mask"] as string;
                    gateway = dr["gateway"] as string;
                    if (!string.IsNullOrEmpty(gateway) && gateway.ToUpper() == "GATEWAY" && !string.IsNullOrEmpty(clientGateway))
                    {
                        gateway = clientGateway;
                    }
                    netmask_value = dr["netmask_value"] as string;
                    gateway_value = dr["gateway_value"] as string;
                    ip_uint32 = IpHlpApi.ParseToUintIP(string.IsNullOrEmpty(ip) ? destination : ip);
                    // GetNetworkInterfaceInfo, with its WMI query, runs again only when the best
                    // interface changes. With a fixed ip that happens once, so if_old, gateway_old
                    // and metric_old act as a cache across rows.
                    IpHlpApi.GetBestInterface(ip_uint32, out _if_id);
                    if (_if_id!= if_old)
                    {
                        if_old = _if_id;
                        GetNetworkInterfaceInfo(if_old, out ip_old, out gateway_old, out metric_old);
                        if (string.IsNullOrEmpty(gateway_old))
                        {
                            gateway_old = "0.0.0.0";
                        }
                    }
                    if (!string.IsNullOrEmpty(gateway) && gateway.ToUpper() == "GATEWAY")
                    {
                        gateway = gateway_old;
                    }

                    // The metric is the interface metric plus its gateway cost plus metricPms; an
                    // interface metric of 25 with metricPms 5 adds routes with metric 30. A total
                    // of 0 makes AddRoute refuse with ErrorCouldNotFindNetworkInterfaceMetric,
                    // which stops the loop.
                    WinApiRouteManagementResult result = AddRoute(destination, mask, gateway, if_old, metric_old+metricPms);
                    idx++;
                    // The loop sleeps 25 ms after every 50 additions, so 200 routes pause four
                    // times, 100 ms in all.
                    if (idx == 50)
                    {
                        System.Threading.Thread.Sleep(25);
                        idx = 0;
                    }
                    // A route that already exists counts as success and is recorded in retDt, so a
                    // rollback removes it as well.
                    if (result != WinApiRouteManagementResult.Success
                        && result != WinApiRouteManagementResult.ErrorRouteAlreadyExists)
                    {
                        ret = false;
                        break;
                    }
                    DataRow drRet = retDt.NewRow();
                    drRet["destination"] = dr["destination"];
                    drRet["mask"] = dr["mask"];
                    drRet["gateway"] = dr["gateway"];
                    drRet["netmask_value"] = dr["netmask_value"];
                    drRet["gateway_value"] = dr["gateway_value"];
                    retDt.Rows.Add(drRet);
                    ret = true;
                }

                if (!ret)
                {
                    // The rollback passes the same clientIp and clientGateway, so DeleteRoutes
                    // resolves the same interface and placeholders. If no row was valid, retDt is
                    // empty and DeleteRoutes returns false at once.
                    DeleteRoutes(retDt, clientIp, clientGateway);
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///删除路由
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteRoutes(DataTable dt, string clientIp = null, string clientGateway = null)
        {
            // Removes each row with a destination and mask, choosing the interface and resolving
            // GATEWAY placeholders the same way AddRoutes does. Every row is tried even after a
            // failure. The result is true only if at least one row was tried and each deletion
            // returned Success; an exception gives false instead of propagating.
            bool ret = false;
            if (dt == null || dt.Rows.Count == 0)
                return false;
            string destination = "";
            string mask = "";
            string gateway = "";
            string netmask_value = "";
            string gateway_value = "";
            string ip = clientIp;
            uint _if_id;
            if (string.IsNullOrEmpty(clientIp))
            {
                //取一个活动网卡的 IP地址
                NetworkInterface[] adapters = IpHlpApi.GetActivePhysicalAdapter();
                NetworkInterface adapter = null;
                if (adapters != null && adapters.Length > 0)
                {
                    if (adapter == null)
                    {
                        foreach (NetworkInterface adap in adapters)
                        {
                            if (adap.Name.Contains("有线网络") || adap.Name.Contains("本地连接"))
                            {
                                adapter = adap;
                                break;
                            }
                        }
                    }

                    if (adapter == null)
                    {
                        foreach (NetworkInterface adap in adapters)
                        {
                            if (adap.Name.Contains("无线网络连接") || adap.Name.Contains("WLAN"))
                            {
                                adapter = adap;
                                break;
                            }
                        }
                    }

                    if (adapter == null)
                    {
                        foreach (NetworkInterface adap in adapters)
                        {
                            if (adap.Name.Contains("Realtek"))
                            {
                                adapter = adap;
                                break;
                            }
                        }
                    }

                    if (adapter == null)
                    {
                        adapter = adapters[0];
                    }
                }

                ip = destination;

                if (adapter != null)
                {
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                    if (adapterProperties.UnicastAddresses != null && adapterProperties.UnicastAddresses.Any())
                    {
                        foreach (UnicastIPAddressInformation uniIpAddrInfo in adapterProperties.UnicastAddresses)
                        {
                            if (uniIpAddrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ip = uniIpAddrInfo.Address.ToString();
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(ip))
                        {
                            ip = destination;
                        }
                    }
                }
            }
            try
            {
                uint ip_uint32 = 0;
                uint if_old = 0;
                string ip_old = "";
                string gateway_old = "";
                uint metric_old = 0;
                bool failed = false;
                foreach (DataRow dr in dt.Rows)
                {
                    if (string.IsNullOrEmpty(Utility.ToString(dr["destination"])) || string.IsNullOrEmpty(Utility.ToString(dr["mask"])))
                    {
                        continue;
                    }
                    destination = dr["destination"] as string;
                    mask = dr["mask"] as string;
                    gateway = dr["gateway"] as string;
                    if (!string.IsNullOrEmpty(gateway) && gateway.ToUpper() == "GATEWAY" && !string.IsNullOrEmpty(clientGateway))
                    {
                        gateway = clientGateway;
                    }
                    netmask_value = dr["netmask_value"] as string;
                    gateway_value = dr["gateway_value"] as string;
                    ip_uint32 = IpHlpApi.ParseToUintIP(string.IsNullOrEmpty(ip) ? destination : ip);
                    IpHlpApi.GetBestInterface(ip_uint32, out _if_id);
                    if (_if_id!= if_old)
                    {
                        if_old = _if_id;
                        GetNetworkInterfaceInfo(if_old, out ip_old, out gateway_old, out metric_old);
                    }
                    if (!string.IsNullOrEmpty(gateway) && gateway.ToUpper() == "GATEWAY")
                    {
                        if (string.IsNullOrEmpty(gateway_old))
                            gateway = "0.0.0.0";
                        else
                            gateway = gateway_old;
                    }

                    // The metric is the one from GetNetworkInterfaceInfo. A 0 makes DeleteRoute
                    // return an error without touching the table, which marks the whole call as
                    // failed.
                    if (DeleteRoute(destination, mask, gateway, if_old, metric_old) != WinApiRouteManagementResult.Success)
                        failed = true;
                    ret = true;
                }
                return ret && !failed;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Adds a new route to the routing table.
        /// </summary>
        /// <param name="destinationIpAddress">The IP-address of the computer that should be reached by this route. To define the default route, use '0.0.0.0' as value.</param>
        /// <param name="mask">The network mask which determines wether the destination address points the computer itself or a computer in a remote network. For the default route, use '0.0.0.0' as value.</param>
        /// <param name="gatewayIpAddress">The IP-address identifying the local gateway. This must be a reachable address in an attached network. For a local route, use '0.0.0.0' as value.</param>
        /// <param name="interfaceIndex">The interface on which the destination is reachable.</param>
        /// <param name="metric">This is a cost metric, normally associated with the total number of hops between source and destination.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WinApiRouteManagementResult AddRoute(string destinationIpAddress, string mask, string gatewayIpAddress, uint interfaceIndex, uint metric)
        {
            // Fills a MIB_IPFORWARDROW with destination, mask, next hop, interface index and
            // metric, marks it as a network-management route, and returns the native
            // CreateIpForwardEntry code cast to the enum.
            WinApiRouteManagementResult result;

            uint destinationIp = IpHlpApi.ParseToUintIP(destinationIpAddress);

            // A metric of 0 is taken to mean the interface metric was not found, so no native call
            // is made and that error is returned instead.
            if (metric > 0)
            {
                IpHlpApi.MIB_IPFORWARDROW route = new IpHlpApi.MIB_IPFORWARDROW();
                route.dwForwardProto = IpHlpApi.ForwardProtocol.NetMGMT;
                route.dwForwardDest = destinationIp;
                route.dwForwardMask = IpHlpApi.ParseToUintIP(mask);
                route.dwForwardNextHop = IpHlpApi.ParseToUintIP(gatewayIpAddress);
                route.dwForwardIfIndex = interfaceIndex;
                route.dwForwardMetric1 = (int)metric;

                result = (WinApiRouteManagementResult)IpHlpApi.CreateIpForwardEntry(ref route);
            }
            else
            {
                result = WinApiRouteManagementResult.ErrorCouldNotFindNetworkInterfaceMetric;
            }

            return result;
        }

        /// <summary>
        /// Removes a route from the routing table.
        /// </summary>
        /// <param name="destinationIpAddress">The IP-address of the computer that should be reached by this route. To define the default route, use '0.0.0.0' as value.</param>
        /// <param name="mask">The network mask which determines wether the destination address points the computer itself or a computer in a remote network. For the default route, use '0.0.0.0' as value.</param>
        /// <param name="gatewayIpAddress">The IP-address identifying the local gateway. This must be a reachable address in an attached network. For a local route, use '0.0.0.0' as value.</param>
        /// <param name="interfaceIndex">The interface on which the destination is reachable.</param>
        /// <param name="metric">This is a cost metric, normally associated with the total number of hops between source and destination.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WinApiRouteManagementResult DeleteRoute(string destinationIpAddress, string mask, string gatewayIpAddress, uint interfaceIndex, uint metric)
        {
            // Builds the same row as AddRoute and hands it to DeleteIpForwardEntry. The row has to
            // carry the interface index and next hop that AddRoute used, which is why callers
            // resolve them the same way.
            WinApiRouteManagementResult result;

            uint destinationIp = IpHlpApi.ParseToUintIP(destinationIpAddress);

            if (metric > 0)
            {
                IpHlpApi.MIB_IPFORWARDROW route = new IpHlpApi.MIB_IPFORWARDROW();
                route.dwForwardProto = IpHlpApi.ForwardProtocol.NetMGMT;
                route.dwForwardDest = destinationIp;
                route.dwForwardMask = IpHlpApi.ParseToUintIP(mask);
                route.dwForwardNextHop = IpHlpApi.ParseToUintIP(gatewayIpAddress);
                route.dwForwardIfIndex = interfaceIndex;
                route.dwForwardMetric1 = (int)metric;

                result = (WinApiRouteManagementResult)IpHlpApi.DeleteIpForwardEntry(ref route);
            }
            else
            {
                result = WinApiRouteManagementResult.ErrorCouldNotFindNetworkInterfaceMetric;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNetworkInterfaceInfo(uint interfaceIndex, out string ipAddr, out string gateway, out uint metric)
        {
            // Outputs stay null, null and 0 when the IP helper lookup fails. AddRoute and
            // DeleteRoute then treat that 0 as a missing metric.
            ipAddr = null;
            gateway = null;
            metric = 0;
            // First try to get the interface via the API call
            // General interface entry
            IpHlpApi.MIB_IPINTERFACE_ROW entry = new IpHlpApi.MIB_IPINTERFACE_ROW();
            entry.Family = (ushort)AddressFamily.InterNetwork;
            // A zero LUID makes GetIpInterfaceEntry look the interface up by InterfaceIndex.
            entry.InterfaceLuid = 0x0;
            entry.InterfaceIndex = interfaceIndex;

            // A return of 0 means success; on any other code the WMI query is skipped too.
            if (IpHlpApi.GetIpInterfaceEntry(ref entry) == 0)
            {
                // Metric value
                metric = entry.Metric;

                // For gettting additional parameters, use WMI
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(String.Format(CultureInfo.InvariantCulture,
                    "SELECT GatewayCostMetric, IPAddress,DefaultIPGateway FROM Win32_NetworkAdapterConfiguration WHERE InterfaceIndex = {0}", interfaceIndex));
                try
                {
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        // Additional metric (maybe 'null', if identical to interface metric) value
                        ushort[] costMetric = (obj["GatewayCostMetric"] as ushort[]);

                        // IP address
                        string[] ips = (obj["IPAddress"] as string[]);

                        // Gateway
                        string[] gateways = (obj["DefaultIPGateway"] as string[]);

                        if ((costMetric != null) && (costMetric.Any()))
                        {
                            // The gateway cost is added to the interface metric, so 25 with a cost
                            // of 10 becomes 35, and a null or empty cost array leaves 25.
                            metric += costMetric.First();
                        }

                        if ((ips != null) && (ips.Any()))
                        {
                            // Only the first entry of each WMI array is kept, both for the address
                            // and for the default gateway.
                            ipAddr = ips.First();
                        }

                        if ((gateways != null) && (gateways.Any()))
                        {
                            gateway = gateways.First();
                        }
                    }
                }
                }
                catch (NotImplementedException)
                {
                    // Mono has no WMI: the interface entry's metric stands alone
                }
            }
        }
    }
}
