using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core.Packet;

namespace Core.SysTools
{
    /// <summary>
    /// Puts the given ip/domain pairs into the system hosts file: lines that map one of the
    /// domains elsewhere are dropped, then each pair is written once. The environment variable
    /// ZENNOTOR_HOSTS_FILE points it at another file (a scratch copy in test runs).
    /// </summary>
    public class HostsHelper
    {
        public string HostsFile { get; set; } = Environment.GetEnvironmentVariable("ZENNOTOR_HOSTS_FILE") ?? (Environment.OSVersion.Platform == PlatformID.Unix
            ? "/etc/hosts" : Path.Combine(Environment.SystemDirectory, @"drivers\etc\hosts"));

        public void FixHosts(Hosts hs)
        {
            HashSet<string> domains = new HashSet<string>(hs.hosts.Select(h => h.domain), StringComparer.OrdinalIgnoreCase);
            List<string> lines = File.Exists(HostsFile) ? File.ReadAllLines(HostsFile).ToList() : new List<string>();
            lines.RemoveAll(line =>
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                return parts.Length > 1 && !parts[0].StartsWith("#") && parts.Skip(1).Any(domains.Contains);
            });
            lines.AddRange(hs.hosts.Select(h => h.ToString()).Distinct());
            File.WriteAllLines(HostsFile, lines);
        }
    }
}
