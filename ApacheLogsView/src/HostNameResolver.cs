using System;
using System.Diagnostics;
using System.Net;


/// <summary>
/// Reverse lookup of IP addresses
/// </summary>
internal sealed class HostNameResolver
{
    /// <summary>
    /// Returns the host name for an IP address, null if it cannot be resolved
    /// </summary>
    /// <param name="aAddress"></param>
    /// <returns></returns>
    public static string ResolveHostName(string aAddress)
    {
        try
        {
            IPAddress ip = IPAddress.Parse(aAddress);
            IPHostEntry entry = Dns.GetHostEntry(ip);
            return entry.HostName;
        }
        catch (Exception exp)
        {
            Trace.WriteLine(exp.Message);
            return null;
        }
    }
}
