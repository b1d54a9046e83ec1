/*
 * Carries one host's resolved IPv4 and IPv6 addresses and time-to-live as decoded from the HttpDNS
 * JSON reply.
 */
using System;
using System.Collections.Generic;

namespace LibCore.Network
{
    public class HostData
    {
        public string host { get; set; }
        public string[] ips { get; set; }
        public String[] ipsv6 { get; set; }
        public Int32 ttl { get; set; }
        public Int32 origin_ttl { get; set; }
        public List<string> IpList { get; set; }
    }
}
