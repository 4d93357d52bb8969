/*
 * Builds summary statistics from parsed access-log lines, such as counts, byte and time totals,
 * and distinct values. Each public method makes one pass over the lines through NextItem. NextItem
 * reads from a list view's filtered or full item set, or from a plain list, depending on the
 * constructor used. The enumerator and the first flag are shared by all methods, so one method
 * uses up the sequence and a caller must call ResetEnumeration before running another method on
 * the same instance. Most methods tally into a Dictionary, sort the pairs by count in descending
 * order, and copy them into a fresh result, some cutting it at numberOfItemsToScan. Date-bounded
 * methods keep only lines whose timestamp lies between dtStart and dtEnd, both ends included.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using System.Linq;

namespace ApacheLogsView
{
    /// <summary>
    /// One instance stays bound to one source of lines for its lifetime. Each constructor sets
    /// either dummylv or parsedList, never both, and NextItem looks at dummylv first.
    /// </summary>
    internal sealed class Statistics
    {
        /// <summary>
        /// Source used when the instance is built from a list view. While it is non-null, NextItem
        /// reads only from it and ignores parsedList.
        /// </summary>
        private DummyListView dummylv;
        /// <summary>
        /// Cursor shared by every statistic method. NextItem creates it on its first call after
        /// construction or after ResetEnumeration, so one enumerator covers exactly one pass.
        /// </summary>
        private IEnumerator<LogLine> enumerator;
        /// <summary>
        /// Source used when the instance is built from a plain list, and read only when dummylv is
        /// null. It is held by reference, so a null list fails when the first pass creates its
        /// enumerator, and changing the list during a pass makes the list enumerator throw.
        /// </summary>
        private List<LogLine> parsedList;
        /// <summary>
        /// Static and mutable. The constructors without an explicit limit copy its value when they
        /// run, so a later change affects only instances created afterwards.
        /// </summary>
        internal static int DefaultResultLimit = 10;
        /// <summary>
        /// Cap on the number of entries in the trimmed results. It is tested after an entry has
        /// been added, so a value of zero or below still yields one entry when there is any data;
        /// for example, a limit of 0 over three keys returns only the top key.
        /// </summary>
        private int numberOfItemsToScan;
        /// <summary>
        /// True until NextItem has created the enumerator for the current pass. ResetEnumeration
        /// sets it back so that the next call starts again from the first line.
        /// </summary>
        private bool first = true;
        /// <summary>
        /// Reads from the list view and uses the current DefaultResultLimit.
        /// </summary>
        public Statistics(DummyListView lv)
        {
            dummylv = lv;
            numberOfItemsToScan = DefaultResultLimit;
        }

        /// <summary>
        /// Reads from the supplied list and uses the current DefaultResultLimit.
        /// </summary>
        public Statistics(List<LogLine> parsedList)
        {
            this.parsedList = parsedList;
            numberOfItemsToScan = DefaultResultLimit;
        }

        /// <summary>
        /// Reads from the list view with an explicit result cap.
        /// </summary>
        public Statistics(DummyListView lv, int numberOfItemsToScan)
        {
            dummylv = lv;
            this.numberOfItemsToScan = numberOfItemsToScan;
        }

        /// <summary>
        /// Reads from the supplied list with an explicit result cap.
        /// </summary>
        public Statistics(List<LogLine> parsedList, int numberOfItemsToScan)
        {
            this.parsedList = parsedList;
            this.numberOfItemsToScan = numberOfItemsToScan;
        }

        /// <summary>
        /// Only sets the flag; NextItem replaces the enumerator on its next call. Call this between
        /// two statistics on one instance, or the second one sees an exhausted sequence and returns
        /// empty or all-zero results.
        /// </summary>
        public void ResetEnumeration()
        {
            first = true;
        }

        /// <summary>
        /// Returns the next line, or null once the source is exhausted, and every statistic loop
        /// stops on that null. A null entry inside the source therefore ends a pass early, and the
        /// lines after it are not seen.
        /// </summary>
        private LogLine NextItem()
        {
            if (dummylv != null)
            {
                // ListMode is read only when a pass starts, so switching the view's mode during a
                // pass has no effect until ResetEnumeration and the next call.
                if (first)
                {
                    // Filter mode enumerates FilterItems, and any other mode enumerates AllItems.
                    if (dummylv.ListMode == DummyListViewMode.Filter)
                    {
                        enumerator = dummylv.FilterItems.GetEnumerator();
                    }
                    else
                    {
                        enumerator = dummylv.AllItems.GetEnumerator();
                    }
                    // Cleared right after creation so that the following calls keep advancing the
                    // same enumerator instead of starting over.
                    first = false;
                }
                // After the end is reached, later calls ask the exhausted enumerator again and
                // keep getting null until the next reset.
                if (!enumerator.MoveNext()) return null;
                return enumerator.Current;

            }
            else
            {
                if (first)
                {
                    // Same lazy start for the plain list. Without the reset flag, a second method
                    // call would keep receiving null here.
                    enumerator = parsedList.GetEnumerator();
                    first = false;
                }
                if (!enumerator.MoveNext()) return null;
                return enumerator.Current;
            }
        }

        /// <summary>
        /// Counts lines per client address over the whole source, with no date bound, and returns
        /// the most frequent addresses up to the limit. For example, the addresses A, B, A, C, A, B
        /// with a limit of 2 yield A=3 and B=2, and C is dropped.
        /// </summary>
        public Dictionary<string, int> CountTopClientIps()
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                // The ContainsKey-then-increment pattern used throughout this class starts a key
                // at 1 on first sight and adds 1 on each repeat.
                if (clients.ContainsKey(ll.IPAddress))
                {
                    clients[ll.IPAddress]++;
                }
                else
                {
                    clients.Add(ll.IPAddress, 1);
                }
            }
            // The tallies are copied into a list because a Dictionary has no order that can be
            // sorted in place.
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(clients);
            // Negating the comparison sorts by count in descending order. List.Sort is not stable,
            // so keys with equal counts come out in no fixed order, and which of them survive the
            // cut is not determined.
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int> .Default.Compare(pair1.Value, pair2.Value);
            });

            // The result is rebuilt by inserting entries in sorted order. The limit test runs
            // after each Add, so the result holds at most numberOfItemsToScan entries, and at
            // least one when any exist.
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key,list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }
        
        /// <summary>
        /// Counts lines with a status of 400 or above per client address and keeps only addresses
        /// with more than 10 such lines. The result cap applies only when however is true. For
        /// example, an address with 11 error lines is kept and one with exactly 10 is dropped.
        /// </summary>
        public Dictionary<string, int> CountErrorClientIps(bool however)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                // The lower bound alone means 4xx, 5xx and any higher code all count here, unlike
                // CountClientErrorRequests, which stops at 499.
                if (ll.code >= 400)
                {
                    if (clients.ContainsKey(ll.IPAddress))
                    {
                        clients[ll.IPAddress]++;
                    }
                    else
                    {
                        clients.Add(ll.IPAddress, 1);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(clients);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                KeyValuePair<string,int> kvp=list[i];
                // The threshold is strictly greater than 10. Because the list is sorted in
                // descending order, once one entry fails this test every later entry fails too,
                // but the loop still runs to the end when however is false.
                if (kvp.Value>10)
                {
                    result.Add(kvp.Key, kvp.Value);
                }
                // With however false, every address over the threshold is returned. With true, the
                // result is cut at numberOfItemsToScan, and the test runs after every item,
                // including skipped ones.
                if (however)
                {
                    if (result.Count >= numberOfItemsToScan) break;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts identical request strings over all lines and returns the most frequent up to the
        /// limit. The raw Request text is the key, unlike TopParameterlessRequests, which first
        /// passes requests through RequestHelper.RemoveParametersIfAvailable.
        /// </summary>
        public Dictionary<string, int> CountRequests()
        {
            Dictionary<string, int> requests = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (requests.ContainsKey(ll.Request))
                {
                    requests[ll.Request]++;
                }
                else
                {
                    requests.Add(ll.Request, 1);
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(requests);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Works like CountRequests but counts only lines whose status is between 400 and 499, both
        /// included, over the whole source.
        /// </summary>
        public Dictionary<string, int> CountClientErrorRequests()
        {
            Dictionary<string, int> requests = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.code >= 400 && ll.code <= 499)
                {
                    if (requests.ContainsKey(ll.Request))
                    {
                        requests[ll.Request]++;
                    }
                    else
                    {
                        requests.Add(ll.Request,1);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(requests);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts lines per country value over all lines and returns the top countries up to the
        /// limit.
        /// </summary>
        public Dictionary<string, int> CountCountries()
        {
            Dictionary<string, int> countries = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                if (countries.ContainsKey(ll.Country))
                {
                    countries[ll.Country]++;
                }
                else
                {
                    countries.Add(ll.Country,1);
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(countries);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                // The "-" entry is tallied during the scan but dropped here. The skip happens
                // before the limit test, so it uses no slot and the result can still hold
                // numberOfItemsToScan other countries.
                if (list[i].Key == "-") continue;
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;            
        }

        /// <summary>
        /// Counts lines per calendar day within the range. Days without lines are absent rather
        /// than zero, and the result is neither sorted nor cut. Keys are midnight of each day,
        /// built from the line's own year, month and day without conversion, so day boundaries
        /// follow whatever time zone the timestamps carry.
        /// </summary>
        public Dictionary<DateTime, int> CountDailyHits(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<DateTime,int> dates = new Dictionary<DateTime,int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                // The two nested tests form an inclusive range, so a line exactly at dtEnd counts.
                // If dtStart is later than dtEnd, no line passes and the result is empty.
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        // Dropping the time of day gives every line of one date the same key; for
                        // example, 14:32 and 23:59 on the same date both map to midnight.
                        DateTime date = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, 0, 0, 0);
                        if (!dates.ContainsKey(date))
                        {
                            dates.Add(date, 1);
                        }
                        else
                        {
                            dates[date]++;
                        }
                    }
                }
            }
            return dates;
        }

        /// <summary>
        /// Returns each distinct client address in the range once. The Dictionary serves only as a
        /// set, and its counts are discarded. Unlike UniqueUsers, this method does not filter out
        /// the "-" placeholder.
        /// </summary>
        public List<String> UniqueClientIps(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (!clients.ContainsKey(ll.IPAddress))
                        {
                            clients.Add(ll.IPAddress, 1);
                        }
                        else
                        {
                            clients[ll.IPAddress]++;
                        }
                    }
                }
            }
            return new List<string>(clients.Keys);
        }

        /// <summary>
        /// Distinct request strings in the range, with no placeholder filtering.
        /// </summary>
        public List<String> UniqueRequests(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (!clients.ContainsKey(ll.Request))
                        {
                            clients.Add(ll.Request, 1);
                        }
                        else
                        {
                            clients[ll.Request]++;
                        }
                    }
                }
            }
            return new List<string>(clients.Keys);
        }

        /// <summary>
        /// Distinct referrer strings in the range. Here "-" is kept as a value of its own, whereas
        /// TopReferrers leaves it out.
        /// </summary>
        public List<String> UniqueReferrers(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (!clients.ContainsKey(ll.Referrer))
                        {
                            clients.Add(ll.Referrer, 1);
                        }
                        else
                        {
                            clients[ll.Referrer]++;
                        }
                    }
                }
            }
            return new List<string>(clients.Keys);
        }

        /// <summary>
        /// Distinct user agents in the range, with "-" excluded.
        /// </summary>
        public List<String> UniqueUserAgents(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (ll.UserAgent != "-")
                        {
                            if (!clients.ContainsKey(ll.UserAgent))
                            {
                                clients.Add(ll.UserAgent, 1);
                            }
                            else
                            {
                                clients[ll.UserAgent]++;
                            }
                        }
                    }
                }
            }
            return new List<string>(clients.Keys);
        }

        /// <summary>
        /// Distinct user names in the range, with "-" excluded.
        /// </summary>
        public List<String> UniqueUsers(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (ll.User != "-")
                        {
                            if (!clients.ContainsKey(ll.User))
                            {
                                clients.Add(ll.User, 1);
                            }
                            else
                            {
                                clients[ll.User]++;
                            }
                        }
                    }
                }
            }
            return new List<string>(clients.Keys);
        }

        /// <summary>
        /// Distinct countries in the range, with "-" excluded.
        /// </summary>
        public List<String> UniqueCountries(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (ll.Country != "-")
                        {
                            if (!clients.ContainsKey(ll.Country))
                            {
                                clients.Add(ll.Country, 1);
                            }
                            else
                            {
                                clients[ll.Country]++;
                            }
                        }
                    }
                }
            }
            return new List<string>(clients.Keys);
        }

        /// <summary>
        /// Counts lines per day and per status class within the range. The class is the code
        /// divided by 100, with any value above 5 folded into 0, and the key joins that number with
        /// a resolved suffix. For example, 404 gives class 4, 302 gives 3, and 650 gives 6, which
        /// becomes 0.
        /// </summary>
        public Dictionary<DateTime, Dictionary<string, int>> StatusClassesByDay(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<DateTime, Dictionary<string, int>> days = new Dictionary<DateTime, Dictionary<string, int>>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        DateTime date = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, 0, 0, 0);
                        // Integer division truncates, so 199 gives 1 and 99 gives 0.
                        int statusClass = ll.Code / 100;
                        if (statusClass > 5) statusClass = 0;
                        string key = statusClass + ResourceStrings.ResolveString(-1626727675);
                        // A new day gets five preset keys at zero so that those classes appear on
                        // every day. The line's own key is then set to 1, overwriting its preset
                        // if it is one of them.
                        if (!days.ContainsKey(date))
                        {
                            days.Add(date, new Dictionary<string, int>());
                            days[date][ResourceStrings.ResolveString(-1626703697)] = 0;
                            days[date][ResourceStrings.ResolveString(-1626703691)] = 0;
                            days[date][ResourceStrings.ResolveString(-1626703685)] = 0;
                            days[date][ResourceStrings.ResolveString(-1626703807)] = 0;
                            days[date][ResourceStrings.ResolveString(-1626703785)] = 0;
                            days[date][key] = 1;
                        }
                        else
                        {
                            // Later lines of a day increment by direct indexing, so their key must
                            // already be in that day's dictionary, either as one of the presets or
                            // from the direct assignment when the day was created; otherwise the
                            // indexer throws KeyNotFoundException.
                            days[date][key]++;
                        }
                    }
                }
            }
            return days;
        }

        /// <summary>
        /// Counts lines per day and per exact status code text within the range. The same set of
        /// code keys is kept on every day, with zeros filled in. Codes above 600 are folded into
        /// "0", while 600 itself stays.
        /// </summary>
        public Dictionary<DateTime, Dictionary<string, int>> StatusCodesByDay(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<DateTime, Dictionary<string, int>> days = new Dictionary<DateTime, Dictionary<string, int>>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        DateTime date = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, 0, 0, 0);
                        int code = ll.Code;
                        // For example, 200 becomes "200" and 601 becomes "0".
                        if (code > 600) code = 0;
                        string codeText = code.ToString();

                        // A new day copies the known codes at zero from whichever day days.Keys
                        // yields first, and the break stops after that one day. The step below
                        // adds each new code to all days, so every existing day carries the same
                        // key set and any one of them is enough to copy from.
                        if (!days.ContainsKey(date))
                        {
                            days.Add(date, new Dictionary<string, int>());
                            // take the known codes over from the first day
                            foreach (DateTime existing in days.Keys)
                            {
                                // Only inner dictionaries change while days.Keys is being
                                // enumerated, and the outer dictionary is left unchanged during
                                // that loop.
                                foreach (string knownCode in days[existing].Keys)
                                {
                                    if (!days[date].ContainsKey(knownCode))
                                    {
                                        days[date].Add(knownCode, 0);
                                    }
                                }
                                break;
                            }
                        }
                        // A code missing from this day is new to all days. For example, if day A
                        // holds {"200":5} and a line on day B has 404, B first copies "200":0,
                        // then gets "404":1, and A gets "404":0.
                        if (!days[date].ContainsKey(codeText))
                        {
                            days[date].Add(codeText, 1);
                            foreach (DateTime other in days.Keys)
                            {
                                if (!days[other].ContainsKey(codeText))
                                {
                                    days[other].Add(codeText, 0);
                                }
                            }
                            // The continue skips the increment below because the count for this
                            // code has just been started at 1.
                            continue;
                        }
                        days[date][codeText]++;
                    }
                }
            }
            return days;
        }

        /// <summary>
        /// Counts lines per day within the range, split into two resolved labels by whether the
        /// address contains a '.'. Both labels are preset to zero on a new day, so every day has
        /// both keys and the later increment always finds its key.
        /// </summary>
        public Dictionary<DateTime, Dictionary<string, int>> IpVersionByDay(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<DateTime, Dictionary<string, int>> days = new Dictionary<DateTime, Dictionary<string, int>>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        DateTime date = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, 0, 0, 0);
                        string version;
                        // Only the presence of a dot is tested, with no further address check. An
                        // address without a dot gets one label and an address with a dot gets the
                        // other.
                        if (ll.ipaddr.IndexOf('.') < 0)
                        {
                            version = ResourceStrings.ResolveString(-1626703848);
                        }
                        else
                        {
                            version = ResourceStrings.ResolveString(-1626703853);
                        }
                        if (!days.ContainsKey(date))
                        {
                            days.Add(date, new Dictionary<string, int>());
                            days[date][ResourceStrings.ResolveString(-1626703853)] = 0;
                            days[date][ResourceStrings.ResolveString(-1626703848)] = 0;
                            days[date][version] = 1;
                        }
                        else
                        {
                            days[date][version]++;
                        }
                    }
                }
            }
            return days;
        }

        /// <summary>
        /// Counts page requests per day within the range by category. A page's category is the
        /// first of an ordered set of substring patterns found in it. Only lines whose request
        /// starts with a resolved prefix are considered. Any exception while a line is parsed is
        /// swallowed, so that line is simply not counted.
        /// </summary>
        public Dictionary<DateTime, Dictionary<string, int>> PageHitsByDay(DateTime dtStart, DateTime dtEnd)
        {
            // Every key a line can be counted under: 17 ids made up of the 15 pattern categories,
            // the exact-match key and the fallback key. Because each is preset per day, the
            // increment at the end finds its key.
            int[] categories =
            {
                -1626728323, -1626728425, -1626728389, -1626727979, -1626728414, -1626727967,
                -1626727939, -1626728056, -1626728002, -1626728029, -1626728119, -1626728092,
                -1626728065, -1626728182, -1626728155, -1626728144, -1626726714
            };
            // pattern and category, checked in this order
            int[,] patterns =
            {
                { -1626728446, -1626728425 },
                { -1626728419, -1626728414 },
                { -1626728393, -1626728389 },
                { -1626728000, -1626727979 },
                { -1626727973, -1626727967 },
                { -1626727960, -1626727939 },
                { -1626728061, -1626728056 },
                { -1626728034, -1626728029 },
                { -1626728023, -1626728002 },
                { -1626728124, -1626728119 },
                { -1626728097, -1626728092 },
                { -1626728086, -1626728065 },
                { -1626728187, -1626728182 },
                { -1626728176, -1626728155 },
                { -1626728149, -1626728144 }
            };
            Dictionary<DateTime, Dictionary<string, int>> days = new Dictionary<DateTime, Dictionary<string, int>>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        DateTime date = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, 0, 0, 0);
                        // The prefix test runs before the day is created, so a day appears only if
                        // at least one of its lines passes this test.
                        if (!ll.request.StartsWith(ResourceStrings.ResolveString(-1626698040))) continue;

                        // The day is created before any parsing, so a day whose passing lines all
                        // fail to classify still shows up with all categories at zero.
                        if (!days.ContainsKey(date))
                        {
                            days.Add(date, new Dictionary<string, int>());
                            foreach (int category in categories)
                            {
                                days[date].Add(ResourceStrings.ResolveString(category), 0);
                            }
                        }
                        try
                        {
                            // Requests shorter than 4 characters are skipped, and the path is
                            // taken as everything after the first four characters; a request of
                            // exactly 4 characters leaves an empty path.
                            if (ll.request.Length < 4) continue;
                            string path = ll.request.Substring(4);
                            // If the resolved separator appears after position 0, the path is cut
                            // to end-1 characters, which also drops the character just before the
                            // separator. For example, a separator at index 10 keeps characters 0
                            // to 8. A separator at position 0, or none at all, leaves the path
                            // whole.
                            int end = path.IndexOf(ResourceStrings.ResolveString(-1626728344));
                            if (end > 0) path = path.Substring(0, end - 1);
                            // The page starts at the first occurrence of the resolved marker, and
                            // lines without the marker are skipped. Everything from a '?' onward
                            // is then dropped, unless the '?' is at position 0.
                            int start = path.IndexOf(ResourceStrings.ResolveString(-1626718232));
                            if (start < 0) continue;
                            string page = path.Substring(start);
                            int query = page.IndexOf('?');
                            if (query > 0) page = page.Substring(0, query);

                            string key = ResourceStrings.ResolveString(-1626726714);
                            // A page equal to the marker alone gets its own key. Otherwise the
                            // patterns are tried in array order and the first one found wins; a
                            // page that matches none keeps the fallback key set above.
                            if (page == ResourceStrings.ResolveString(-1626718232))
                            {
                                key = ResourceStrings.ResolveString(-1626728323);
                            }
                            else
                            {
                                for (int i = 0; i < patterns.GetLength(0); i++)
                                {
                                    // The test is > 0, so a pattern found only at the very start
                                    // of the page does not match. Case is ignored under the
                                    // invariant culture.
                                    if (page.IndexOf(ResourceStrings.ResolveString(patterns[i, 0]), StringComparison.InvariantCultureIgnoreCase) > 0)
                                    {
                                        key = ResourceStrings.ResolveString(patterns[i, 1]);
                                        break;
                                    }
                                }
                            }
                            // An exception anywhere in this block, for example from ResolveString
                            // or Substring, lands in the empty catch and the line is silently left
                            // uncounted.
                            days[date][key]++;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return days;
        }

        /// <summary>
        /// Counts the paths that RequestHelper.GetPathFromRequest extracts from lines in the range
        /// and returns the top ones up to the limit. Unlike most ranged methods here, it filters on
        /// the dt field rather than DateT.
        /// </summary>
        public Dictionary<string, int> TopPaths(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> paths = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.dt >= dtStart)
                {
                    if (ll.dt <= dtEnd)
                    {
                        string path = RequestHelper.GetPathFromRequest(ll.request);
                        if (paths.ContainsKey(path))
                        {
                            paths[path]++;
                        }
                        else
                        {
                            paths.Add(path, 1);
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(paths);
            list.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts request-and-address pairs in the range. The key is the request after
        /// RequestHelper.RemoveParametersIfAvailable, joined directly to the address. The stored
        /// Tuple holds the full request text of the first line seen for that key, the address and a
        /// running count. Every pair is returned, sorted by count, with no cap.
        /// </summary>
        public Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> TopRequestsByIp(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> requests = new Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.dt >= dtStart)
                {
                    if (ll.dt <= dtEnd)
                    {
                        string key = RequestHelper.RemoveParametersIfAvailable(ll.request) + ll.ipaddr;
                        if (requests.ContainsKey(key))
                        {
                            // Incrementing Value3 through the indexer is legal C# only because
                            // Tuple is a reference type, so this updates the stored tuple in
                            // place.
                            requests[key].Value3++;
                        }
                        else
                        {
                            requests.Add(key, new GARVEDEX.Common.Tuple<string, string, int>(ll.request, ll.ipaddr, 1));
                        }
                    }
                }
            }
            List<KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>>> list = new List<KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>>>();
            list.AddRange(requests);
            list.Sort(delegate(KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>> pair1, KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value.Value3, pair2.Value.Value3);
            });

            Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> result = new Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Works like TopRequestsByIp, but the key part comes from GetPathFromRequest. The Tuple
        /// still stores the full request text of the first matching line, not the path, so lines
        /// with different requests for one path share an entry labelled with the earliest request.
        /// </summary>
        public Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> TopPathsByIp(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> requests = new Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.dt >= dtStart)
                {
                    if (ll.dt <= dtEnd)
                    {
                        string key = RequestHelper.GetPathFromRequest(ll.request) + ll.ipaddr;
                        if (requests.ContainsKey(key))
                        {
                            requests[key].Value3++;
                        }
                        else
                        {
                            requests.Add(key, new GARVEDEX.Common.Tuple<string, string, int>(ll.request, ll.ipaddr, 1));
                        }
                    }
                }
            }
            List<KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>>> list = new List<KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>>>();
            list.AddRange(requests);
            list.Sort(delegate(KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>> pair1, KeyValuePair<string, GARVEDEX.Common.Tuple<string, string, int>> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value.Value3, pair2.Value.Value3);
            });

            Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> result = new Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts requests in the range after RequestHelper.RemoveParametersIfAvailable, so
        /// variants that the helper reduces to the same text merge into one entry. Returns the top
        /// entries up to the limit.
        /// </summary>
        public Dictionary<string, int> TopParameterlessRequests(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> requests = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.dt >= dtStart)
                {
                    if (ll.dt <= dtEnd)
                    {
                        string request = RequestHelper.RemoveParametersIfAvailable(ll.request);
                        if (requests.ContainsKey(request))
                        {
                            requests[request]++;
                        }
                        else
                        {
                            requests.Add(request, 1);
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(requests);
            list.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts lines per user value over all lines, including "-", and returns the top users up
        /// to the limit.
        /// </summary>
        public Dictionary<string, int> CountUsers()
        {
            Dictionary<string, int> users = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (users.ContainsKey(ll.User))
                {
                    users[ll.User]++;
                }
                else
                {
                    users.Add(ll.User, 1);
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(users);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }
        
        /// <summary>
        /// Sums Size per day within the range as a long. The first line of a day seeds the total
        /// with its own size, which gives the same sum as starting from zero; for example, sizes
        /// 500 and 1200 on one day give 1700. The result is not sorted, and days without lines are
        /// absent.
        /// </summary>
        public Dictionary<System.DateTime,long> DailyBytes(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<System.DateTime, long> users = new Dictionary<System.DateTime, long>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        DateTime date = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, 0, 0, 0);
                        if (!users.ContainsKey(date))
                        {
                            users.Add(date, ll.Size);
                        }
                        else
                        {
                            users[date] = users[date] + ll.Size;
                        }
                    }
                }
            }
            return users;
        }        

        /// <summary>
        /// Per user, totals timetaken and counts lines into a Tuple of (user, total time, line
        /// count), then returns every user sorted by total time in descending order. For example,
        /// two lines of 100 and 250 give (user, 350, 2). Unlike the top lists, this result is not
        /// cut at numberOfItemsToScan.
        /// </summary>
        public GARVEDEX.Common.Tuple<string, long, int>[] UserTimeTotals()
        {
            Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>> users = new Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                if (users.ContainsKey(ll.User))
                {
                    // t refers to the stored Tuple itself, so changing it here updates the entry
                    // in users without writing it back.
                    GARVEDEX.Common.Tuple<string, long, int> t = users[ll.User];
                    t.Value2 += ll.timetaken;
                    t.Value3++;
                }
                else
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = new GARVEDEX.Common.Tuple<string, long, int>(ll.User, ll.timetaken, 1);
                    users.Add(ll.User, t);
                }
            }
            List<GARVEDEX.Common.Tuple<string, long, int>> list = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            list.AddRange(users.Values);
            // The sort uses Value2, the total, not Value3, the line count.
            list.Sort(delegate(GARVEDEX.Common.Tuple<string, long, int> pair1, GARVEDEX.Common.Tuple<string, long, int> pair2)
            {
                return -1 * Comparer<long>.Default.Compare(pair1.Value2, pair2.Value2);
            });
            List<GARVEDEX.Common.Tuple<string, long, int>> result = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i]);
            }
            return result.ToArray();
        }
        /// <summary>
        /// Works like UserTimeTotals but sums size instead of timetaken; for example, two lines of
        /// 300 and 700 bytes give (user, 1000, 2).
        /// </summary>
        public GARVEDEX.Common.Tuple<string, long, int>[] UserSizeTotals()
        {
            Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>> users = new Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (users.ContainsKey(ll.User))
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = users[ll.User];
                    t.Value2 += ll.size;
                    t.Value3++;
                }
                else
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = new GARVEDEX.Common.Tuple<string, long, int>(ll.User, ll.size, 1);
                    users.Add(ll.User, t);
                }
            }
            List<GARVEDEX.Common.Tuple<string, long, int>> list = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            list.AddRange(users.Values);
            list.Sort(delegate(GARVEDEX.Common.Tuple<string, long, int> pair1, GARVEDEX.Common.Tuple<string, long, int> pair2)
            {
                return -1 * Comparer<long>.Default.Compare(pair1.Value2, pair2.Value2);
            });
            List<GARVEDEX.Common.Tuple<string, long, int>> result = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i]);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Works like UserTimeTotals but groups by the raw Request string, so each entry is
        /// (request, total time, line count), sorted by total time.
        /// </summary>
        public GARVEDEX.Common.Tuple<string, long, int>[] RequestTimeTotals()
        {
            Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>> requests = new Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (requests.ContainsKey(ll.Request))
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = requests[ll.Request];
                    t.Value2 += ll.timetaken;
                    t.Value3++;
                }
                else
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = new GARVEDEX.Common.Tuple<string, long, int>(ll.Request, ll.timetaken, 1);
                    requests.Add(ll.Request, t);
                }
            }
            List<GARVEDEX.Common.Tuple<string, long, int>> list = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            list.AddRange(requests.Values);
            list.Sort(delegate(GARVEDEX.Common.Tuple<string, long, int> pair1, GARVEDEX.Common.Tuple<string, long, int> pair2)
            {
                return -1 * Comparer<long>.Default.Compare(pair1.Value2, pair2.Value2);
            });
            List<GARVEDEX.Common.Tuple<string, long, int>> result = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i]);
            }
            return result.ToArray();
        }
        /// <summary>
        /// Groups by the raw Request string and sums size, sorting by total size in descending
        /// order and returning every request.
        /// </summary>
        public GARVEDEX.Common.Tuple<string, long, int>[] RequestSizeTotals()
        {
            Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>> requests = new Dictionary<string, GARVEDEX.Common.Tuple<string, long, int>>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (requests.ContainsKey(ll.Request))
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = requests[ll.Request];
                    t.Value2 += ll.size;
                    t.Value3++;
                }
                else
                {
                    GARVEDEX.Common.Tuple<string, long, int> t = new GARVEDEX.Common.Tuple<string, long, int>(ll.Request, ll.size, 1);
                    requests.Add(ll.Request, t);
                }
            }
            List<GARVEDEX.Common.Tuple<string, long, int>> list = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            list.AddRange(requests.Values);
            list.Sort(delegate(GARVEDEX.Common.Tuple<string, long, int> pair1, GARVEDEX.Common.Tuple<string, long, int> pair2)
            {
                return -1 * Comparer<long>.Default.Compare(pair1.Value2, pair2.Value2);
            });
            List<GARVEDEX.Common.Tuple<string, long, int>> result = new List<GARVEDEX.Common.Tuple<string, long, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i]);
            }
            return result.ToArray();
        }
        
        /// <summary>
        /// For each client address in the range, counts how many distinct clock hours it appears
        /// in, rather than how many lines. For example, hits at 10:05, 10:40 and 11:15 on one day
        /// give 2. Every address is returned, sorted in descending order, with no cap.
        /// </summary>
        public Dictionary<string, int> UniqueIpsPerHour(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            Dictionary<string, int> already_tried = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        // Truncating the time to the hour gives every line in the same hour the
                        // same key.
                        DateTime hour = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, ll.DateT.Hour, 0, 0);
                        
                        // The key is the address followed by the hour text formatted under the
                        // invariant culture, so the same line yields the same key whatever the
                        // machine's culture.
                        string s = ll.ipaddr + hour.ToString("M/d/yyyy HH",CultureInfo.InvariantCulture);
                        // already_tried acts as a set, so only the first line of each
                        // address-and-hour pair raises that address's count.
                        if (!already_tried.ContainsKey(s))
                        {
                            already_tried.Add(s, 0);

                            if (!clients.ContainsKey(ll.ipaddr))
                            {
                                clients.Add(ll.ipaddr, 1);
                            }
                            else
                            {
                                clients[ll.ipaddr] += 1;
                            }
                        }
                    }
                }
            }
            // Clearing this local set before returning does not affect the result.
            already_tried.Clear();
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(clients);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts lines per client address in the range and returns every address sorted by count,
        /// with no cap.
        /// </summary>
        public Dictionary<string, int> CountClientIps(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (!clients.ContainsKey(ll.ipaddr))
                        {
                            clients.Add(ll.ipaddr, 1);
                        }
                        else
                        {
                            clients[ll.ipaddr] += 1;
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(clients);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts lines per virtual host in the range and returns every host sorted by count. Lines
        /// without a host are grouped under "(blank)".
        /// </summary>
        public Dictionary<string, int> CountVhosts(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        string vhost = ll.vhost;
                        // The substitution is needed because a Dictionary key cannot be null, so
                        // every line without a host still gets counted.
                        if (vhost == null) vhost = "(blank)";

                        if (!clients.ContainsKey(vhost))
                        {
                            clients.Add(vhost, 1);
                        }
                        else
                        {
                            clients[vhost] += 1;
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(clients);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
            }
            return result;
        }

        /// <summary>
        /// For each virtual host in the range, counts the distinct clock hours in which it appears,
        /// using the same host-plus-hour set as UniqueIpsPerHour. For example, three lines for one
        /// host within the 09 hour count as 1.
        /// </summary>
        public Dictionary<string, int> CountVhostsPerHour(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();
            Dictionary<string, int> already_tried = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        DateTime hour = new DateTime(ll.DateT.Year, ll.DateT.Month, ll.DateT.Day, ll.DateT.Hour, 0, 0);
                        string vhost = ll.vhost;
                        if (vhost == null) vhost = "(blank)";

                        string s = vhost + hour.ToString("M/d/yyyy HH",CultureInfo.InvariantCulture);
                        if (!already_tried.ContainsKey(s))
                        {
                            already_tried.Add(s, 0);

                            if (!clients.ContainsKey(vhost))
                            {
                                clients.Add(vhost, 1);
                            }
                            else
                            {
                                clients[vhost] += 1;
                            }
                        }
                    }
                }
            }
            already_tried.Clear();
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(clients);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
            }
            return result;
        }
        
        /// <summary>
        /// Sums size per virtual host in the range and returns every host sorted by total. The
        /// totals are held as int, unlike the long totals of DailyBytes, so they are limited to the
        /// int range.
        /// </summary>
        public Dictionary<string, int> VhostBytes(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> clients = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        string vhost = ll.vhost;
                        if (vhost == null) vhost = "(blank)";

                        if (!clients.ContainsKey(vhost))
                        {
                            clients.Add(vhost, ll.size);
                        }
                        else
                        {
                            clients[vhost] += ll.size;
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(clients);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts request strings in the range whose code divided by 100 equals 4, which covers 400
        /// to 499. Returns the top requests up to the limit.
        /// </summary>
        public Dictionary<string, int> ClientErrorPaths(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> requests = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (ll.Code / 100 == 4)
                        {
                            if (requests.ContainsKey(ll.Request))
                            {
                                requests[ll.Request]++;
                            }
                            else
                            {
                                requests.Add(ll.Request, 1);
                            }
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(requests);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts client addresses in the range whose lines have a 4xx status, and returns the top
        /// ones up to the limit.
        /// </summary>
        public Dictionary<string, int> ClientErrorIps(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> requests = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        if (ll.Code / 100 == 4)
                        {
                            if (requests.ContainsKey(ll.ipaddr))
                            {
                                requests[ll.ipaddr]++;
                            }
                            else
                            {
                                requests.Add(ll.ipaddr, 1);
                            }
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> result1 = new List<KeyValuePair<string, int>>();
            result1.AddRange(requests);
            result1.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < result1.Count; i++)
            {
                result.Add(result1[i].Key, result1[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }
        /// <summary>
        /// Counts referrer strings over all lines, leaving out null, empty and "-", and returns the
        /// top ones up to the limit.
        /// </summary>
        public Dictionary<string, int> TopReferrers()
        {
            Dictionary<string, int> referrers = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                if (!string.IsNullOrEmpty(ll.Referrer))
                {
                    // Existing keys are incremented before "-" is tested. Because "-" is tested
                    // when it would be added and is never added, it can never be incremented
                    // either.
                    if (referrers.ContainsKey(ll.Referrer))
                    {
                        referrers[ll.Referrer]++;
                    }
                    else if (ll.Referrer != "-")
                    {
                        referrers.Add(ll.Referrer, 1);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(referrers);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts referrer domains from Utilities.GetDomain over all lines. Domains are lower-cased
        /// under the invariant culture so that differently cased forms merge, and null or empty
        /// domains are skipped. Returns the top domains up to the limit.
        /// </summary>
        public Dictionary<string, int> ReferrerDomains()
        {
            Dictionary<string, int> domains = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.Referrer != "-")
                {
                    string domain = Utilities.GetDomain(ll.Referrer);
                    if (!string.IsNullOrEmpty(domain))
                    {
                        domain = domain.ToLowerInvariant();
                        if (domains.ContainsKey(domain))
                        {
                            domains[domain]++;
                        }
                        else
                        {
                            domains.Add(domain, 1);
                        }
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(domains);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts user-agent strings over all lines, leaving out null, empty and "-", and returns
        /// the top ones up to the limit.
        /// </summary>
        public Dictionary<string, int> TopUserAgents()
        {
            Dictionary<string, int> userAgents = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                if (!string.IsNullOrEmpty(ll.useragent))
                {
                    if (userAgents.ContainsKey(ll.useragent))
                    {
                        userAgents[ll.useragent]++;
                    }
                    else if (ll.useragent != "-")
                    {
                        userAgents.Add(ll.useragent, 1);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(userAgents);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts user agents after Browsers.DetermineUserAgent, which may replace ua through the
        /// ref parameter, so different raw strings can merge into one entry. The "-" test applies
        /// to the replaced value.
        /// </summary>
        public Dictionary<string, int> TopBrowsers() // uses Browsers helper
        {
            Dictionary<string, int> userAgents = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;

                if (!string.IsNullOrEmpty(ll.useragent))
                {
                    string ua = ll.useragent;
                    Browsers.DetermineUserAgent(ref ua);
                    if (userAgents.ContainsKey(ua))
                    {
                        userAgents[ua]++;
                    }
                    else if (ua != "-")
                    {
                        userAgents.Add(ua, 1);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(userAgents);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
                if (result.Count >= numberOfItemsToScan) break;
            }
            return result;
        }

        /// <summary>
        /// Counts lines per client address whose request ExtensionMethods.ExistsInString reports as
        /// containing "/robots.txt". The tally is returned as collected, unsorted and uncut.
        /// </summary>
        public Dictionary<string, int> IpsRequestingRobotsTxt()
        {
            Dictionary<string, int> robots = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ExtensionMethods.ExistsInString(ll.request, "/robots.txt"))
                {
                    if (!robots.ContainsKey(ll.ipaddr))
                    {
                        robots.Add(ll.ipaddr, 1);
                    }
                    else
                    {
                        robots[ll.ipaddr]++;
                    }
                }
            }
            return robots;
        }

        /// <summary>
        /// Works like IpsRequestingRobotsTxt but is keyed by user agent. A null user agent on such
        /// a line makes ContainsKey throw, because Dictionary keys cannot be null.
        /// </summary>
        public Dictionary<string, int> UserAgentsRequestingRobotsTxt()
        {
            Dictionary<string, int> robots = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ExtensionMethods.ExistsInString(ll.request, "/robots.txt"))
                {
                    if (!robots.ContainsKey(ll.useragent))
                    {
                        robots.Add(ll.useragent, 1);
                    }
                    else
                    {
                        robots[ll.useragent]++;
                    }
                }
            }
            return robots;
        }

        /// <summary>
        /// Counts lines per full user-agent string for the lines that Bots.IsABot accepts; the
        /// result is unsorted and uncut.
        /// </summary>
        public Dictionary<string, int> BotUserAgents()
        {
            Dictionary<string, int> robots = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (Bots.IsABot(ll.useragent))
                {
                    if (!robots.ContainsKey(ll.useragent))
                    {
                        robots.Add(ll.useragent, 1);
                    }
                    else
                    {
                        robots[ll.useragent]++;
                    }
                }
            }
            return robots;
        }
        /// <summary>
        /// Counts lines per bot name returned by Bots.GetBot, skipping lines where it returns null
        /// or empty. The result is unsorted.
        /// </summary>
        public Dictionary<string, int> BotNames()
        {
            Dictionary<string, int> robots = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                string botname = Bots.GetBot(ll.useragent);
                if (!string.IsNullOrEmpty(botname))
                {
                    if (!robots.ContainsKey(botname))
                    {
                        robots.Add(botname, 1);
                    }
                    else
                    {
                        robots[botname]++;
                    }
                }
            }
            return robots;
        }
        /// <summary>
        /// Counts lines per client address for the lines that Bots.IsABot accepts; the result is
        /// unsorted.
        /// </summary>
        public Dictionary<string, int> BotIps()
        {
            Dictionary<string, int> robots = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (Bots.IsABot(ll.useragent))
                {
                    if (!robots.ContainsKey(ll.ipaddr))
                    {
                        robots.Add(ll.ipaddr, 1);
                    }
                    else
                    {
                        robots[ll.ipaddr]++;
                    }
                }
            }
            return robots;
        }

        /// <summary>
        /// Counts search terms taken from referrers. A referrer is used only if it contains at
        /// least one of five resolved markers, ignoring case. RequestHelper.GetSearchTerms then
        /// extracts the terms, and a null result skips the line. Every term is returned, sorted by
        /// count, with no cap.
        /// </summary>
        public Dictionary<string, int> SearchTerms()
        {
            Dictionary<string, int> searches = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.referrer == null) continue;
                if (ll.referrer == "-") continue;

                // Each test is < 0, so a line is skipped only when none of the five markers is
                // present, and a marker at position 0 counts as present.
                if (ll.referrer.IndexOf(ResourceStrings.ResolveString(-1626725603), StringComparison.InvariantCultureIgnoreCase) < 0
                    && ll.referrer.IndexOf(ResourceStrings.ResolveString(-1626725600), StringComparison.InvariantCultureIgnoreCase) < 0
                    && ll.referrer.IndexOf(ResourceStrings.ResolveString(-1626725579), StringComparison.InvariantCultureIgnoreCase) < 0
                    && ll.referrer.IndexOf(ResourceStrings.ResolveString(-1626724579), StringComparison.InvariantCultureIgnoreCase) < 0
                    && ll.referrer.IndexOf(ResourceStrings.ResolveString(-1626724547), StringComparison.InvariantCultureIgnoreCase) < 0
                    )
                {
                    continue;
                }

                string terms = RequestHelper.GetSearchTerms(ll.referrer);
                if (terms == null) continue;
                if (!searches.ContainsKey(terms))
                {
                    searches.Add(terms, 1);
                }
                else
                {
                    searches[terms]++;
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(searches);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts referring domains at most once per client address per hour. The first line in an
        /// hour whose referrer yields a domain is counted, and later lines from that address in
        /// that hour are skipped even when their referrer differs. Every domain is returned, sorted
        /// by count.
        /// </summary>
        public Dictionary<string, int> ReferrerSites()
        {
            Dictionary<string, int> searches = new Dictionary<string, int>();
            SortedList<string, int> already_tried = new SortedList<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (string.IsNullOrEmpty(ll.referrer)) continue;
                if (ll.referrer == "-") continue;

                // The hour key formats dt without a culture argument, so it follows the current
                // culture's calendar. The address and hour text are joined directly.
                string fullip = ll.ipaddr + ll.dt.ToString("yyyyMMdd HH");
                if (already_tried.ContainsKey(fullip))
                {
                    continue;
                }

                try
                {
                    string domain = RequestHelper.ExtractDomainNameFromURL(ll.referrer);
                    if (domain.StartsWith("www.")) domain = domain.Substring(4);
                    if (!searches.ContainsKey(domain))
                    {
                        searches.Add(domain, 1);
                    }
                    else
                    {
                        searches[domain]++;
                    }
                    // The pair is marked only after a successful count. If domain extraction
                    // throws, a later line from the same address in that hour can still be
                    // counted.
                    already_tried.Add(fullip, 0);

                }
                catch
                {
                    // The failing referrer is passed to Debug.Error and the loop moves on to the
                    // next line.
                    Debug.Error(ll.referrer);
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(searches);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts full referrer strings for requests containing any of eight resolved markers,
        /// leaving out referrers that contain domain, ignoring case under the current culture. Six
        /// of those ids are the same ones used as patterns in PageHitsByDay. An empty domain is
        /// found at position 0 of every referrer, so every line is skipped and the result is empty.
        /// </summary>
        public Dictionary<string, int> HotlinkingReferrers(string domain)
        {
            Dictionary<string, int> searches = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (!string.IsNullOrEmpty(ll.referrer))
                {
                    if (ll.referrer == "-") continue;
                    if (ll.referrer.IndexOf(domain, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        continue;
                    }
                    try
                    {
                        string r = ll.referrer;

                        // Each marker must appear after position 0 of the request, and the first
                        // match stops the remaining tests.
                        if (ll.request.IndexOf(ResourceStrings.ResolveString(-1626728061), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626728023), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626728034), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626728187), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626727960), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626728176), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626698084), StringComparison.CurrentCultureIgnoreCase) > 0
                            || ll.request.IndexOf(ResourceStrings.ResolveString(-1626698079), StringComparison.CurrentCultureIgnoreCase) > 0
                            )
                        {
                            if (!searches.ContainsKey(r))
                            {
                                searches.Add(r, 1);
                            }
                            else
                            {
                                searches[r]++;
                            }
                        }
                    }
                    catch
                    {
                        Debug.Error(ll.referrer);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(searches);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts every referrer that is not empty or "-" and does not contain domain, ignoring
        /// case. Every entry is returned, sorted, with no cap. As with HotlinkingReferrers, an
        /// empty domain excludes every line.
        /// </summary>
        public Dictionary<string, int> ReferrersExcluding(string domain)
        {
            Dictionary<string, int> searches = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (!string.IsNullOrEmpty(ll.referrer))
                {
                    if (ll.referrer == "-") continue;
                    if (ll.referrer.IndexOf(domain, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        continue;
                    }
                    try
                    {
                        string r = ll.referrer;
                        {
                            if (!searches.ContainsKey(r))
                            {
                                searches.Add(r, 1);
                            }
                            else
                            {
                                searches[r]++;
                            }
                        }
                    }
                    catch
                    {
                        Debug.Error(ll.referrer);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(searches);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// For lines whose referrer is present and does not contain target, counts the request
        /// string rather than the referrer. Every request is returned sorted by count, with no cap.
        /// </summary>
        public Dictionary<string, int> RequestsFromExternalReferrers(string target)
        {
            Dictionary<string, int> searches = new Dictionary<string, int>();

            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (!string.IsNullOrEmpty(ll.referrer))
                {
                    if (ll.referrer == "-") continue;
                    if (ll.referrer.IndexOf(target, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        continue;
                    }
                    try
                    {
                        string r = ll.request;
                        {
                            if (!searches.ContainsKey(r))
                            {
                                searches.Add(r, 1);
                            }
                            else
                            {
                                searches[r]++;
                            }
                        }
                    }
                    catch
                    {
                        Debug.Error(ll.referrer);
                    }
                }
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(searches);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }

        /// <summary>
        /// Counts lines per client address whose Country equals s, ignoring case under the current
        /// culture. string.Equals returns true for two nulls, so passing null matches lines whose
        /// Country is null. The result is unsorted.
        /// </summary>
        public Dictionary<string, int> IpsInCountry(string s)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (string.Equals(ll.Country, s, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (!result.ContainsKey(ll.ipaddr))
                    {
                        result.Add(ll.ipaddr, 1);
                    }
                    else
                    {
                        result[ll.ipaddr]++;
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Works like IpsInCountry, matching the city field instead.
        /// </summary>
        public Dictionary<string, int> IpsInCity(string s)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (string.Equals(ll.city, s, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (!result.ContainsKey(ll.ipaddr))
                    {
                        result.Add(ll.ipaddr, 1);
                    }
                    else
                    {
                        result[ll.ipaddr]++;
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Counts the text between the first and last space of each Request in the range. For
        /// example, "GET /index.html HTTP/1.1" yields "/index.html", and "GET /a b HTTP/1.1" keeps
        /// its inner space as "/a b". Every segment is returned, sorted, with no cap.
        /// </summary>
        public Dictionary<string, int> RequestSegments(DateTime dtStart, DateTime dtEnd)
        {
            Dictionary<string, int> sources = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (ll.DateT >= dtStart)
                {
                    if (ll.DateT <= dtEnd)
                    {
                        int i1 = ll.Request.IndexOf(' ');
                        int i2 = ll.Request.LastIndexOf(' ');
                        // A request without any space has no segment and is skipped.
                        if (i1 < 0) continue;
                        if (i2 < 0) continue;
                        // Equal positions mean there is exactly one space, which leaves no middle
                        // part, so the line is skipped.
                        if (i1 == i2) continue;
                        string s = ll.Request.Substring(i1 + 1, i2 - (i1 + 1));

                        if (!sources.ContainsKey(s))
                        {
                            sources.Add(s, 1);
                        }
                        else
                        {
                            sources[s] += 1;
                        }
                    }
                }
            }

            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(sources);
            list.Sort(delegate(KeyValuePair<string, int> pair1, KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result.Add(list[i].Key, list[i].Value);
            }
            return result;
        }


        /// <summary>
        /// Feeds lines to a BehaviourFlow built with !showall and counts the items in each group
        /// that CommonBehaviour returns. When showall is false, bot lines are not fed in and groups
        /// whose key contains "/robots.txt" are left out. Groups are sorted by size and cut at the
        /// limit.
        /// </summary>
        public Dictionary<string, int> BehaviourCounts(bool showall)
        {
            BehaviourFlow rr = new BehaviourFlow(!showall);
            Dictionary<string, int> result = new Dictionary<string, int>();
            for (; ; )
            {
                LogLine ll = NextItem();
                if (ll == null) break;
                if (!showall)
                {
                    if (Bots.IsABot(ll.useragent)) continue;
                }
                // ComputeInner is called once per kept line, in source order, and the flow object
                // holds whatever it builds until CommonBehaviour is read after the pass.
                rr.ComputeInner(ll);
            }
            var r = rr.CommonBehaviour();
            foreach (var rrr in r)
            {
                if (!showall)
                {
                    if (rrr.Key.IndexOf("/robots.txt") >= 0) continue;
                }
                // Count() is the LINQ extension, so it enumerates each group to get its size.
                result.Add(rrr.Key, rrr.Count());
            }
            List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
            list.AddRange(result);
            list.Sort(delegate(KeyValuePair<string, int> pair1,KeyValuePair<string, int> pair2)
            {
                return -1 * Comparer<int>.Default.Compare(pair1.Value, pair2.Value);
            });

            // The same sorted copy with a post-Add limit test as in CountTopClientIps, so at most
            // numberOfItemsToScan groups are returned.
            Dictionary<string, int> result2 = new Dictionary<string, int>();
            for (int i = 0; i < list.Count; i++)
            {
                result2.Add(list[i].Key, list[i].Value);
                if (result2.Count >= numberOfItemsToScan) break;
            }
            return result2;
        }
    }
}
