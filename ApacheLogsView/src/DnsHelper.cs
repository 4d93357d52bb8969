/*
 * Reverse-resolves an IP address string to a host name; an unparsable address or a failed lookup
 * is logged and yields null.
 */
using System;
using GARVEDEX.Common;

internal sealed class DnsHelper {
    public DnsHelper() {
    }

    public static string LookupHostName(string ipString) {
        try {
            return System.Net.Dns.GetHostEntry(System.Net.IPAddress.Parse(ipString)).HostName;
        } catch (Exception e) {
            Debug.Error(e.Message);
            return null;
        }
    }
}
