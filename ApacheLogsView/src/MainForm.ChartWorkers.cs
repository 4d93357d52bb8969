/*
 * Builds the chart and report data for the main form through small worker classes. Each worker's
 * fields are filled, and then its Run method is called on a thread other than the UI thread, which
 * is why every UI action goes through Invoke. A chart worker walks the log lines and buckets them
 * into a Dictionary keyed by a synthetic DateTime. The key's date is the log day, and its hour,
 * millisecond or second carries a category. The shared get-or-create helpers accumulate counts or
 * bytes into those buckets. An empty result shows a message instead of a chart, and a failure is
 * logged and shown. The busy cursor is always reset in finally. Other workers resolve host names
 * for an address table, write a behaviour flow file and open it in a separate program, or forward
 * logger information to the form.
 */
using GARVEDEX.Common;
using GARVEDEX.Parser;
using ApacheLogsView;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Delegate shapes that let worker threads marshal ShowError and SetCursor onto the UI thread.
    /// </summary>
    public delegate void GraphInvoker(string message, string caption);
    public delegate void CursorHandler(Cursor cursor);
    private delegate void ProgressHandler(Int32 percent, string task);

    /// <summary>
    /// Pairs of resource ids. Column 0 is the text searched for in a request path, and column 1 is
    /// the category name shown for it. Row i yields slot i + 2, so the 15 rows cover slots 2 to 16.
    /// </summary>
    static readonly int[,] PathCategoryStrings =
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

    /// <summary>
    /// Invoke blocks the calling worker until the UI thread has run SetCursor.
    /// </summary>
    void InvokeSetCursor(Cursor cursor)
    {
        Invoke(new CursorHandler(SetCursor), new object[] { cursor });
    }

    void InvokeShowError(string message, string caption)
    {
        Invoke(new GraphInvoker(ShowError), new object[] { message, caption });
    }

    /// <summary>
    /// Logs the stack trace, then shows the localized message on the UI thread. Workers call it
    /// from their catch blocks.
    /// </summary>
    void ReportChartFailure(Exception ex)
    {
        Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
        InvokeShowError(LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
            LocalizedResources.ResourceString098());
    }

    /// <summary>
    /// Splits the filter on ';' and ',' into a set of host names, dropping empty pieces and
    /// duplicates. Every value is 1. For example, "a;b,,a" gives the keys a and b. The default
    /// comparer is ordinal, so "A" and "a" are both kept.
    /// </summary>
    static Dictionary<string, int> SplitVhostFilter(string filter)
    {
        Dictionary<string, int> hosts = new Dictionary<string, int>();
        foreach (string host in filter.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (!hosts.ContainsKey(host))
            {
                hosts.Add(host, 1);
            }
        }
        return hosts;
    }

    /// <summary>
    /// Returns slot 1 when the path equals one fixed resource string exactly. Otherwise the first
    /// table row whose search text occurs in the path after its first character wins, returning i +
    /// 2. A path matching no row gets slot 17. For example, a match on row 0 gives 2, and a match
    /// on row 14 gives 16.
    /// </summary>
    static int ClassifyPath(string path, out string name)
    {
        if (path == ResourceStrings.ResolveString(-1626718232))
        {
            name = ResourceStrings.ResolveString(-1626728323);
            return 1;
        }
        for (int i = 0; i < PathCategoryStrings.GetLength(0); i++)
        {
            // An IndexOf result of 0 (text at the very start of the path) is not counted as a
            // match. Row order sets the priority when several rows match.
            if (path.IndexOf(ResourceStrings.ResolveString(PathCategoryStrings[i, 0]), StringComparison.InvariantCultureIgnoreCase) > 0)
            {
                name = ResourceStrings.ResolveString(PathCategoryStrings[i, 1]);
                return i + 2;
            }
        }
        name = ResourceStrings.ResolveString(-1626726714);
        return 17;
    }

    /// <summary>
    /// Extracts the path part of a request and classifies it. It returns false, with slot 0 and a
    /// null name, when the request is shorter than four characters or has no path marker.
    /// </summary>
    static bool TryClassifyRequest(LogLine line, out int slot, out string name)
    {
        slot = 0;
        name = null;
        if (line.request.Length < 4)
        {
            return false;
        }
        // The first four characters of the request are skipped before searching.
        string request = line.request.Substring(4);
        int end = request.IndexOf(ResourceStrings.ResolveString(-1626728344));
        // A marker at index 0 is ignored. When the marker is found further in, the character just
        // before it is dropped as well.
        if (end > 0)
        {
            request = request.Substring(0, end - 1);
        }
        int start = request.IndexOf(ResourceStrings.ResolveString(-1626718232));
        if (start < 0)
        {
            return false;
        }
        string path = request.Substring(start);
        // Drops a query string. A '?' at index 0 would be kept.
        int query = path.IndexOf('?');
        if (query > 0)
        {
            path = path.Substring(0, query);
        }
        slot = ClassifyPath(path, out name);
        return true;
    }

    /// <summary>
    /// Get-or-create: on the first use of a key, a counter tagged with the day and display name is
    /// stored. Later lines with the same key add to that same object.
    /// </summary>
    static StatusCodesCount GetStatusCount(Dictionary<DateTime, ReportCount> counts, DateTime key, DateTime day, string name)
    {
        ReportCount found = null;
        counts.TryGetValue(key, out found);
        StatusCodesCount count = found as StatusCodesCount;
        if (count == null)
        {
            count = new StatusCodesCount(day);
            count.Name = name;
            counts.Add(key, count);
        }
        return count;
    }

    /// <summary>
    /// Get-or-create for byte totals. A new counter starts at 0 bytes and uses the key itself as
    /// its date.
    /// </summary>
    static BandwidthCount GetBandwidthCount(Dictionary<DateTime, ReportCount> counts, DateTime key)
    {
        ReportCount found = null;
        counts.TryGetValue(key, out found);
        BandwidthCount count = found as BandwidthCount;
        if (count == null)
        {
            count = new BandwidthCount(key, 0);
            counts.Add(key, count);
        }
        return count;
    }

    /// <summary>
    /// Counts lines through the form's CountByIp, restricted to the hosts listed in VhostFilter.
    /// </summary>
    private sealed class ChartPathWorker
    {
        public string VhostFilter;
        public List<LogLine> Logs;
        public MainForm Form;

        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            // A throw inside the try reports the error and returns. The finally block still
            // restores the cursor first.
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                Dictionary<string, int> hosts = SplitVhostFilter(VhostFilter);
                Form.CountByIp(Logs, counts, hosts);
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            // Shows a message instead of an empty chart.
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString172(),
                ResourceStrings.ResolveString(-1626724800), false);
        }
    }

    private sealed class ChartAgentWorker
    {
        public List<LogLine> Logs;
        public MainForm Form;

        /// <summary>
        /// Counts requests per day and per path category. Lines whose request cannot be classified
        /// are skipped.
        /// </summary>
        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                foreach (LogLine line in Logs)
                {
                    int slot;
                    string name;
                    if (!TryClassifyRequest(line, out slot, out name))
                    {
                        continue;
                    }
                    // The category slot (1 to 17) is stored in the hour field. For example, a line
                    // in slot 5 lands on its day at 05:00, so categories stay separate per day.
                    // The slot must stay below 24 for this constructor.
                    DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, slot, 0, 0);
                    DateTime day = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day);
                    GetStatusCount(counts, key, day, name).Count++;
                }
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626726710), LocalizedResources.ResourceString158(),
                ResourceStrings.ResolveString(-1626724800), false);
        }
    }

    /// <summary>
    /// Counts lines through the form's CountByRequest, restricted to the hosts in VhostFilter.
    /// </summary>
    private sealed class ChartRefererWorker
    {
        public string VhostFilter;
        public List<LogLine> Logs;
        public MainForm Form;

        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                Dictionary<string, int> hosts = SplitVhostFilter(VhostFilter);
                Form.CountByRequest(Logs, counts, hosts);
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString184(),
                ResourceStrings.ResolveString(-1626724800), false);
        }
    }

    private sealed class ChartStatusWorker
    {
        public List<LogLine> Logs;
        public MainForm Form;

        /// <summary>
        /// Uses the same day-and-category keys as the request count above, but adds each line's
        /// size, so every bucket holds the bytes for that category and day.
        /// </summary>
        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                foreach (LogLine line in Logs)
                {
                    int slot;
                    string name;
                    if (!TryClassifyRequest(line, out slot, out name))
                    {
                        continue;
                    }
                    DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, slot, 0, 0);
                    DateTime day = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day);
                    GetStatusCount(counts, key, day, name).Count += line.size;
                }
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626726710), LocalizedResources.ResourceString146(),
                ResourceStrings.ResolveString(-1626724800), false);
        }
    }

    private sealed class ChartHourWorker
    {
        public List<LogLine> Logs;
        public MainForm Form;

        /// <summary>
        /// Sums bytes per virtual host per day. A host's index is its order of first appearance in
        /// Logs.
        /// </summary>
        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                Dictionary<string, int> hosts = new Dictionary<string, int>();
                foreach (LogLine line in Logs)
                {
                    string host = line.vhost;
                    // Lines without a vhost share one placeholder name.
                    if (host == null)
                    {
                        host = ResourceStrings.ResolveString(-1626726672);
                    }
                    if (!hosts.ContainsKey(host))
                    {
                        hosts.Add(host, hosts.Count);
                    }
                    int index = hosts[host];
                    // The index is used as the millisecond field, which must be 0 to 999. Lines
                    // from the 1001st distinct host onward are therefore left out.
                    if (index < 1000)
                    {
                        // For example, the third distinct host has index 2, so its lines land on
                        // their day at 00:00:00.002.
                        DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, 0, 0, 0, index);
                        DateTime day = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day);
                        GetStatusCount(counts, key, day, host).Count += line.size;
                    }
                }
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString147(),
                ResourceStrings.ResolveString(-1626724800), false);
        }
    }

    private sealed class ChartDayWorker
    {
        public List<LogLine> Logs;
        public MainForm Form;

        /// <summary>
        /// Sums bytes per calendar day. Every line counts, with no host filter.
        /// </summary>
        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                foreach (LogLine line in Logs)
                {
                    DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day);
                    GetBandwidthCount(counts, key).AddBytes(line.size);
                }
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626726784), LocalizedResources.ResourceString148(),
                ResourceStrings.ResolveString(-1626726730), false);
        }
    }

    private sealed class ChartRangeWorker
    {
        public List<LogLine> Logs;
        public DateTime RangeStart;
        public DateTime RangeEnd;
        public MainForm Form;

        /// <summary>
        /// Sums bytes per hour for the lines whose time lies in the inclusive range RangeStart to
        /// RangeEnd.
        /// </summary>
        internal void Run()
        {
            Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                foreach (LogLine line in Logs)
                {
                    if (line.dt >= RangeStart && line.dt <= RangeEnd)
                    {
                        // The hour bucket has its seconds field set to 1.
                        DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 1);
                        GetBandwidthCount(counts, key).AddBytes(line.size);
                    }
                }
            }
            catch (Exception ex)
            {
                Form.ReportChartFailure(ex);
                return;
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
            if (counts.Count == 0)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            // More than 48 hourly buckets is refused with a message. For example, traffic spread
            // over three full days gives up to 72 buckets and no chart.
            if (counts.Count > 48)
            {
                Form.InvokeShowError(LocalizedResources.ResourceString055(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            Form.ShowReportGraphWindow(counts, ResourceStrings.ResolveString(-1626726847), LocalizedResources.ResourceString149(),
                ResourceStrings.ResolveString(-1626726730), false);
        }
    }

    private sealed class ExportTableWorker
    {
        public Dictionary<string, int> IpCounts;
        public System.Text.StringBuilder Output;

        /// <summary>
        /// Looks up a host name for every address in parallel, then writes one text line per
        /// address. It also builds the table rows and shows both the text and the rows in a records
        /// window.
        /// </summary>
        internal void Run()
        {
            LookupCache cache = new LookupCache();
            cache.Entries = new ConcurrentDictionary<string, string>();
            // Parallel.ForEach returns only when every lookup has stored its entry, so the reads
            // below find every address.
            Parallel.ForEach<string>(IpCounts.Keys, cache.ResolveAndStore);
            // The text follows IpCounts key order. The table rows below follow the
            // ConcurrentDictionary's own order, which may differ.
            foreach (string address in IpCounts.Keys)
            {
                // The indexer is safe because each key of IpCounts was stored by the loop above.
                Output.AppendFormat(ResourceStrings.ResolveString(-1626726797), address, cache.Entries[address], IpCounts[address]);
            }
            List<GARVEDEX.Common.Tuple<string, string, int>> rows = new List<GARVEDEX.Common.Tuple<string, string, int>>();
            foreach (string address in cache.Entries.Keys)
            {
                // Each key of Entries came from IpCounts, so the count lookup finds it.
                rows.Add(new GARVEDEX.Common.Tuple<string, string, int>(address, cache.Entries[address], IpCounts[address]));
            }
            // 30, 70 and 13 are passed as the three column widths.
            ChartHost.ShowRecords(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626726899),
                Output.ToString(), new int[] { 30, 70, 13 }, rows.ToArray(), true);
        }
    }

    /// <summary>
    /// Supplies the update callback for AddOrUpdate. It ignores the key and the existing value, so
    /// a repeated address takes the newly looked-up name.
    /// </summary>
    private sealed class ConstantValueHolder
    {
        public string Value;

        internal string GetValue(string key, string existing)
        {
            return Value;
        }
    }

    private sealed class LookupCache
    {
        public ConcurrentDictionary<string, string> Entries;

        /// <summary>
        /// Called once per address from Parallel.ForEach. A failed lookup (null) is stored as a
        /// placeholder string, so every address gets an entry.
        /// </summary>
        internal void ResolveAndStore(string address)
        {
            ConstantValueHolder holder = new ConstantValueHolder();
            holder.Value = DnsHelper.LookupHostName(address);
            if (holder.Value == null)
            {
                holder.Value = ResourceStrings.ResolveString(-1626726860);
            }
            Entries.AddOrUpdate(address, holder.Value, holder.GetValue);
        }
    }

    private sealed class HighlightWorker
    {
        public object Target;
        public List<LogLine> Logs;
        public MainForm Form;

        /// <summary>
        /// Computes a behaviour flow from the logs, writes it to a temporary file, and starts an
        /// executable from the assembly's folder with that file as its argument. It does not wait
        /// for that process.
        /// </summary>
        internal void OpenBehaviourFlow()
        {
            try
            {
                Form.InvokeSetCursor(Cursors.AppStarting);
                BehaviourFlow flow = new BehaviourFlow();
                // The flow's Unlocked flag follows whether highlights are applied on the form.
                flow.Unlocked = Form.hasHighlightsApplied;
                // Bots are excluded only when the worker was started from that particular menu
                // item, compared by reference.
                if (ReferenceEquals(Target, Form.eighthMenuItem35))
                {
                    flow.ExcludeBots = true;
                }
                flow.Compute(Logs);
                BehaviourNode root = flow.BuildUnified();
                // The file name is the temp file name with a resource suffix appended.
                string file = Path.GetTempFileName() + ResourceStrings.ResolveString(-1626726854);
                BehaviourNode.Save(file, root);
                System.Diagnostics.Process.Start(
                    Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ResourceStrings.ResolveString(-1626726451)),
                    file);
            }
            catch (Exception ex)
            {
                Debug.Error(ResourceStrings.ResolveString(-1626726427) + ex.StackTrace);
                Form.InvokeShowError(ResourceStrings.ResolveString(-1626726403) + ex.Message, LocalizedResources.ResourceString098());
            }
            finally
            {
                Form.InvokeSetCursor(Cursors.Default);
            }
        }
    }

    private sealed class LoggerInfoWorker
    {
        public LoggerInfo LoggerInfo;
        public MainForm Form;

        /// <summary>
        /// Holds LoggerInfo so that it can be applied to the form through a parameterless call.
        /// </summary>
        internal void ApplyLoggerInfo()
        {
            Form.SetLoggerInfo(LoggerInfo);
        }
    }
}
