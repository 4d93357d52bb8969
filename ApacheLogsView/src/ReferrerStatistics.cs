/*
 * Counts referrers from the records returned by GetNextRecord, reading until it returns null.
 * CountReferrers tallies referring hosts and counts each client address at most once per calendar
 * day, while CountSearchReferrers tallies whole referrer strings that mention a given search
 * network and carry a recognised search query. Both skip empty and "-" referrers and fill a new
 * dictionary in descending order of count.
 */
using System;
using System.Diagnostics;

using System.Collections.Generic;
using ApacheLogsView;


internal sealed partial class ReferrerStatistics
{
    public Dictionary<String, int> CountReferrers()
    {
        Dictionary<String, int> d = new Dictionary<String, int>();
        SortedList<String, int> ipsVisited = new SortedList<string, int>();

        for (; ; )
        {
            LogLine ll = GetNextRecord();
            if (ll == null)
            {
                break;
            }

            if (String.IsNullOrEmpty(ll.referrer) || ll.referrer == "-")
            {
                continue;
            }

            // The key is the address followed by the eight-digit day, so one address is counted
            // once per day overall; later requests from it that day are skipped whatever their
            // referrer.
            String onlyOnceIPDate = ll.ipaddr + ll.dt.ToString("yyyyMMdd");
            if (ipsVisited.ContainsKey(onlyOnceIPDate))
            {
                continue;
            }

            try
            {
                String foo = GetHostFromReferer(ll.referrer);
                // strip www
                if (foo.StartsWith("www."))
                {
                    foo = foo.Substring(4);
                }

                if (!d.ContainsKey(foo))
                {
                    d.Add(foo, 1);
                }
                else
                {
                    d[foo]++;
                }
                // The address-day key is recorded only after a successful count, so a referrer
                // that throws above leaves the address free to be counted later that day.
                ipsVisited.Add(onlyOnceIPDate, 0);
            }
            catch
            {
                Trace.WriteLine(ll.referrer);
            }
        }

        List<KeyValuePair<String, int>> lst = new List<KeyValuePair<string, int>>();
        lst.AddRange(d);
        // Sorted by descending count; List.Sort is not stable, so equal counts come in no fixed
        // order.
        lst.Sort((firstPair, nextPair) =>
        {
            return nextPair.Value.CompareTo(firstPair.Value);
        }
        );

        // Entries are added to the result in that sorted order.
        Dictionary<String, int> dd = new Dictionary<String, int>();
        for (int i = 0; i < lst.Count; i++)
        {
            dd.Add(lst[i].Key, lst[i].Value);
        }
        return dd;
    }

    public Dictionary<String, int> CountSearchReferrers(String aSearchNetwork)
    {
        Dictionary<String, int> d = new Dictionary<String, int>();
        
        for (; ; )
        {
            LogLine ll = GetNextRecord();
            if (ll == null)
            {
                break;
            }

            if (String.IsNullOrEmpty(ll.referrer) || ll.referrer == "-")
            {
                continue;
            }

            // Matches the search network name anywhere in the referrer, ignoring case under the
            // current culture.
            if (ll.referrer.IndexOf(aSearchNetwork, StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                try
                {
                    String optimise = ll.referrer;
                    // A query marker counts only when found after the first character, and the
                    // whole referrer string is the key, so the same search from different pages
                    // gives separate entries; unlike CountReferrers there is no per-address,
                    // per-day limit.
                    if (optimise.IndexOf("search?q=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?as_q=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?as_epq=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?p=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?encquery=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?query=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?w=", StringComparison.CurrentCultureIgnoreCase) > 0 ||
                        optimise.IndexOf("search?qt=", StringComparison.CurrentCultureIgnoreCase) > 0
                        )
                    {
                        if (!d.ContainsKey(optimise))
                        {
                            d.Add(optimise, 1);
                        }
                        else
                        {
                            d[optimise]++;
                        }
                    }
                }
                catch
                {
                    Trace.WriteLine(ll.referrer);
                }
            }
        }

        List<KeyValuePair<String, int>> lst = new List<KeyValuePair<string, int>>();
        lst.AddRange(d);
        lst.Sort((firstPair, nextPair) =>
        {
            return nextPair.Value.CompareTo(firstPair.Value);
        }
        );

        Dictionary<String, int> dd = new Dictionary<String, int>();
        for (int i = 0; i < lst.Count; i++)
        {
            dd.Add(lst[i].Key, lst[i].Value);
        }
        return dd;
    }

}
