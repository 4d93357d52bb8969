/*
 * Builds the data behind the form's report graphs from parsed log lines. Each nested class holds
 * its inputs as members and has one method that filters, relabels or regroups the lines, then
 * hands the result to ShowCriteriaGraphWindow or ShowReportGraphWindow on the owning form. Methods
 * that scan lines themselves switch the cursor to AppStarting through Owner.Invoke and restore it
 * in a finally block. On an exception they log the stack trace, show an error and return without a
 * graph. An empty result also ends with an error message instead of a window, except in the two
 * IPv6 filters. The loaders that take search values leave filtering to LogFilter and show nothing
 * when it returns false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GARVEDEX.Parser;
using ApacheLogsView;

public sealed partial class MainForm : Form
{
    private sealed partial class LineListCarrier
    {
        /// <summary>
        /// For each UniqueTuple, only the first line in list order is kept. Lines whose address is
        /// a key of the dictionary from IpsRequestingRobotsTxt are left out.
        /// </summary>
        internal void LoadNewVisitorLines()
        {
            // Holds the tuples already taken. A tuple is recorded only when its line is kept, and
            // each lookup is a linear scan of this list.
            List<string> pickedUniqueTuple = new List<string>();
            List<LogLine> resultList = new List<LogLine>();
            try
            {
                // Control.Invoke runs SetCursor on the form's thread and waits for it, so the busy
                // cursor is in place before the scan starts; the finally block below puts it back.
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                // Only take the LogLines that have a unique IP address and a unique UniqueTuple
                // This way we will remove spiders and browsers
                Dictionary<string, int> hostsAboveTreshold = new Statistics(Lines).IpsRequestingRobotsTxt();
                // Lines is walked in its own order, so that order decides which line stands for a
                // tuple. A line dropped by the address test does not record its tuple, so a later
                // line with the same tuple from another address can still be kept.
                foreach (LogLine logLine in Lines)
                {
                    // Only the dictionary keys are consulted here; the counts stored as values
                    // play no part.
                    if (!hostsAboveTreshold.ContainsKey(logLine.ipaddr) &&
                        !pickedUniqueTuple.Contains(logLine.UniqueTuple))
                    {
                        pickedUniqueTuple.Add(logLine.UniqueTuple);
                        resultList.Add(logLine);
                    }
                }
            }
            catch (Exception error)
            {
                // The stack trace goes to the debug log, while the user sees only the exception
                // message after a localized prefix.
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                // Returning here skips the graph, but the finally block still runs and resets the
                // cursor after the error dialog call.
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            // An empty result ends with a message and no graph window. This happens, for instance,
            // when every address is a key of the dictionary or when Lines is empty.
            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, "DateTime", LocalizedResources.ResourceString207(), false);
        }
    }

    /// <summary>
    /// Inputs for LoadReturningVisitorLines. Owner is used for every cursor, error and graph call,
    /// so both fields have to be set before the call.
    /// </summary>
    private sealed class CodeChartState
    {
        /// <summary>
        /// Source lines, only read here. The result list holds references to these same LogLine
        /// objects, not copies.
        /// </summary>
        public List<LogLine> Lines;
        public MainForm Owner;

        /// <summary>
        /// Keeps every line whose address is a key of BotIps(), in Lines order with repeats intact,
        /// and charts them over time.
        /// </summary>
        internal void LoadReturningVisitorLines()
        {
            List<LogLine> resultList = new List<LogLine>();
            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                // Only take the LogLines that have a IP address whit a high tresshold
                Dictionary<string, int> hostsAboveTreshold = new Statistics(Lines).BotIps();
                // No per-tuple thinning happens here, so an address with many lines contributes
                // all of them.
                foreach (LogLine logLine in Lines)
                {
                    if (hostsAboveTreshold.ContainsKey(logLine.ipaddr))
                    {
                        resultList.Add(logLine);
                    }
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                // As in the other loaders, the message shown is the localized prefix plus the
                // exception message, under a localized caption.
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            if (resultList.Count == 0)
            {
                // Reached when no line's address is a key of the dictionary, or when Lines is
                // empty.
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, "DateTime", LocalizedResources.ResourceString151(), false);
        }
    }

    /// <summary>
    /// Holds the value for LoadPageLines. Path goes unchanged to the filter and is also embedded in
    /// the window title.
    /// </summary>
    private sealed class AddressSearchState
    {
        public string Path;
        public MainForm Owner;

        /// <summary>
        /// Filtering is delegated to LogFilter.FilterByUserAgent with false as its second argument.
        /// PathLoader makes the same call with true, and the two also use different title prefixes.
        /// </summary>
        internal void LoadPageLines()
        {
            List<LogLine> resultList = null;
            // A false return ends the method without a window or any message from this class, and
            // resultList is not read in that case.
            if (!LogFilter.FilterByUserAgent(Owner, false, Path, out resultList))
            {
                return;
            }

            // The title joins a localized prefix, a resolved opening string, Path and a resolved
            // closing string in that order. A null Path adds nothing, because C# string
            // concatenation treats null as empty.
            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString219() + ResourceStrings.ResolveString(-1626724668) + Path + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    private sealed class PathLoader
    {
        public string Path;
        public MainForm Owner;

        internal void LoadPathLines()
        {
            List<LogLine> resultList = null;
            // Same filter as LoadPageLines but with true as the flag; the title uses a different
            // localized prefix.
            if (!LogFilter.FilterByUserAgent(Owner, true, Path, out resultList))
            {
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString205() + ResourceStrings.ResolveString(-1626724668) + Path + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    /// <summary>
    /// FirstValue and SecondValue go, in that order, to the third and fourth parameters of
    /// FilterByRequestAndUserAgent and appear in the title in the same order.
    /// </summary>
    private sealed class FilteredLoader
    {
        public string FirstValue;
        public string SecondValue;
        public MainForm Owner;

        internal void LoadFilteredLines()
        {
            List<LogLine> resultList = null;
            // Only the filter's boolean decides whether a window opens; the returned list is
            // charted without a count check here.
            if (!LogFilter.FilterByRequestAndUserAgent(Owner, true, FirstValue, SecondValue, out resultList))
            {
                return;
            }

            // The two values are joined by a separator resource different from the one RangeLoader
            // and BetweenLoader use.
            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString203() + ResourceStrings.ResolveString(-1626724668) + FirstValue +
                ResourceStrings.ResolveString(-1626724375) + SecondValue + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    private sealed class RangeLoader
    {
        public string FirstValue;
        public string SecondValue;
        public MainForm Owner;

        internal void LoadRangeLines()
        {
            List<LogLine> resultList = null;
            // FirstValue and SecondValue are forwarded in declared order to
            // FilterByIpAddressAndRequest.
            if (!LogFilter.FilterByIpAddressAndRequest(Owner, true, FirstValue, SecondValue, out resultList))
            {
                return;
            }

            // The separator resource between the two values is the same one BetweenLoader uses.
            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString202() + ResourceStrings.ResolveString(-1626724668) + FirstValue +
                ResourceStrings.ResolveString(-1626724477) + SecondValue + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    private sealed class SaveAddressState
    {
        public string Value;
        public MainForm Owner;

        internal void LoadSingleValueLines()
        {
            List<LogLine> resultList = null;
            // Single-value country filter with false as the flag; SaveRequestState calls the same
            // filter with true.
            if (!LogFilter.FilterByCountry(Owner, false, Value, out resultList))
            {
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString266() + ResourceStrings.ResolveString(-1626724668) + Value + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    private sealed class BetweenLoader
    {
        public string FirstValue;
        public string SecondValue;
        public MainForm Owner;

        internal void LoadBetweenLines()
        {
            List<LogLine> resultList = null;
            // Calls FilterByCountryAndRequest with true. Its title prefix, ResourceString201, is
            // also used by SaveRequestState.
            if (!LogFilter.FilterByCountryAndRequest(Owner, true, FirstValue, SecondValue, out resultList))
            {
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString201() + ResourceStrings.ResolveString(-1626724668) + FirstValue +
                ResourceStrings.ResolveString(-1626724477) + SecondValue + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    private sealed class SaveRequestState
    {
        public string Value;
        public MainForm Owner;

        internal void LoadValueLines()
        {
            List<LogLine> resultList = null;
            // Same as LoadSingleValueLines except for the true flag and the title prefix.
            if (!LogFilter.FilterByCountry(Owner, true, Value, out resultList))
            {
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, "DateTime",
                LocalizedResources.ResourceString201() + ResourceStrings.ResolveString(-1626724668) + Value + ResourceStrings.ResolveString(-1626724661), false);
        }
    }

    /// <summary>
    /// Inputs for PagesInRange. StartDate and EndDate bound the lines included, and both ends count
    /// as inside.
    /// </summary>
    private sealed class DetailedReportState
    {
        public List<LogLine> Lines;
        public DateTime StartDate;
        public DateTime EndDate;
        public MainForm Owner;

        internal void PagesInRange()
        {
            // Counts how many in-range lines reduce to each path. Its keys are the values later
            // written into each copy's request, so the lookup in the relabel loop always finds
            // them.
            Dictionary<string, int> pathCounts = new Dictionary<string, int>();
            List<LogLine> resultList = new List<LogLine>();
            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                // A null Lines throws inside the try and is shown through the error dialog like
                // any other exception.
                foreach (LogLine logLine in Lines)
                {
                    // Both bounds compare the full DateTime. A line exactly at StartDate or
                    // EndDate is included, and any time of day on EndDate cuts off the rest of
                    // that day.
                    if (logLine.dt >= StartDate && logLine.dt <= EndDate)
                    {
                        // A new LogLine is built from each kept line, so rewriting request below
                        // changes that new instance and not the object held in Lines.
                        LogLine newLine = new LogLine(logLine);
                        string path = RequestHelper.GetPathFromRequest(newLine.request);
                        if (pathCounts.ContainsKey(path))
                            pathCounts[path]++;
                        else
                            pathCounts.Add(path, 1);

                        // The request is replaced by the extracted path so the chart groups by
                        // path; this also makes it the pathCounts key for the loop below.
                        newLine.request = path;
                        resultList.Add(newLine);
                    }
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            // The cutoff is 4 * (total / 100) with integer division. With 250 lines, 250 / 100 =
            // 2, giving a cutoff of 8, so paths seen fewer than 8 times are relabelled. Under 100
            // lines the cutoff is 0 and nothing is relabelled, since every count is at least 1.
            int total = resultList.Count;
            foreach (LogLine logLine in resultList)
            {
                // Counts come from the dictionary built before relabelling. Each line is tested
                // once while its request still holds its path, so all lines of a rare path are
                // relabelled together.
                if (pathCounts[logLine.request] < 4 * (total / 100))
                    logLine.request = ResourceStrings.ResolveString(-1626724449);
            }

            // This check comes after the relabel loop, which does nothing on an empty list. An
            // empty result means no line fell inside the range.
            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Here the criteria name is a resolved string rather than a literal, and the request
            // values, now paths or the relabel string, are what get charted.
            Owner.ShowCriteriaGraphWindow(resultList, ResourceStrings.ResolveString(-1626724447), LocalizedResources.ResourceString180(), false);
        }
    }

    /// <summary>
    /// Mirrors DetailedReportState; only the way the request is reduced and the window title
    /// differ.
    /// </summary>
    private sealed class ExtendedReportState
    {
        public List<LogLine> Lines;
        public DateTime StartDate;
        public DateTime EndDate;
        public MainForm Owner;

        internal void PagesInRangeStripped()
        {
            Dictionary<string, int> pathCounts = new Dictionary<string, int>();
            List<LogLine> resultList = new List<LogLine>();
            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (LogLine logLine in Lines)
                {
                    if (logLine.dt >= StartDate && logLine.dt <= EndDate)
                    {
                        LogLine newLine = new LogLine(logLine);
                        // RemoveParametersIfAvailable takes the place of GetPathFromRequest. The
                        // counting, the relabel cutoff and the empty check work as in
                        // PagesInRange.
                        string path = RequestHelper.RemoveParametersIfAvailable(newLine.request);
                        if (pathCounts.ContainsKey(path))
                            pathCounts[path]++;
                        else
                            pathCounts.Add(path, 1);

                        newLine.request = path;
                        resultList.Add(newLine);
                    }
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            // Same cutoff as PagesInRange. With 1,000 lines, 1000 / 100 = 10, so requests seen
            // fewer than 40 times are relabelled.
            int total = resultList.Count;
            foreach (LogLine logLine in resultList)
            {
                if (pathCounts[logLine.request] < 4 * (total / 100))
                    logLine.request = ResourceStrings.ResolveString(-1626724449);
            }

            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, ResourceStrings.ResolveString(-1626724447), LocalizedResources.ResourceString181(), false);
        }
    }

    private sealed class MonthReport
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void TruncateToMonth()
        {
            List<LogLine> resultList = new List<LogLine>();

            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (var logLine in Lines)
                {
                    var newLine = new LogLine(logLine);
                    // Each copy's date becomes day 1 of its month at midnight, so every line of a
                    // month shares one DateTime value. The source line keeps its original dt.
                    newLine.dt = new DateTime(logLine.dt.Year, logLine.dt.Month, 1);
                    // Only in this way I can het a correct ordering of DateTimes for view and usage in Excel
                    resultList.Add(newLine);
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }
            // The rewritten dates are charted under the "Maand" criteria name.
            Owner.ShowCriteriaGraphWindow(resultList, "Maand", LocalizedResources.ResourceString160(), false);
        }
    }

    private sealed class IpReportWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void TruncateToWeekStart()
        {
            // The week start comes from the culture of the thread running this method. It is read
            // once before the loop, so every line is grouped by that culture's first day of week.
            var firstDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            List<LogLine> resultList = new List<LogLine>();

            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (var logLine in Lines)
                {
                    // Works on a new LogLine so the source line's dt is not reassigned.
                    var newLine = new LogLine(logLine);

                    DayOfWeek dayOfWeek = newLine.dt.DayOfWeek;
                    // Adding 7 before the modulo keeps the result in 0 to 6 when the day comes
                    // before the week start numerically. With Monday (1) as the first day and a
                    // Sunday line (0): (0 - 1 + 7) % 7 = 6, so the date moves back six days to the
                    // Monday.
                    int daysSinceWeekStart = ((int) dayOfWeek - (int) firstDayOfWeek + 7) % 7;
                    // AddDays runs first, then .Date clears the time of day. All lines of one week
                    // therefore share the midnight at its first day.
                    newLine.dt = newLine.dt.AddDays(-daysSinceWeekStart).Date;

                    resultList.Add(newLine);
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Charted with the "Maand" criteria name and its own localized title.
            Owner.ShowCriteriaGraphWindow(resultList, "Maand", LocalizedResources.ResourceString161(), false);
        }
    }

    private sealed class RequestLogWorker
    {
        public List<LogLine> Lines;
        /// <summary>
        /// Has to be a non-null list before the call. Matching lines are appended to it, it is
        /// never cleared here, and this same list is what gets charted.
        /// </summary>
        public List<LogLine> Ipv6Lines;
        public MainForm Owner;

        internal void FilterIpv6Addresses()
        {
            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (var logLine in Lines)
                {
                    // A colon in the address is the IPv6 test, since IPv4 dotted addresses contain
                    // none. A null ipaddr throws here and takes the error path.
                    if (logLine.ipaddr.IndexOf(':') < 0) continue;
                    Ipv6Lines.Add(logLine);
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            // No empty check here, so the list is charted even when no address contained a colon.
            // It also still holds anything that was in Ipv6Lines before the call.
            Owner.ShowCriteriaGraphWindow(Ipv6Lines, "IP", LocalizedResources.ResourceString174(), false);
        }
    }

    /// <summary>
    /// Same scan as RequestLogWorker; only the criteria name ("DateTime" instead of "IP") and the
    /// title differ.
    /// </summary>
    private sealed class IpLogWorker
    {
        public List<LogLine> Lines;
        public List<LogLine> Ipv6Lines;
        public MainForm Owner;

        internal void FilterIpv6Lines()
        {
            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (var logLine in Lines)
                {
                    if (logLine.ipaddr.IndexOf(':') < 0) continue;
                    Ipv6Lines.Add(logLine);
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            Owner.ShowCriteriaGraphWindow(Ipv6Lines, "DateTime", LocalizedResources.ResourceString173(), false);
        }
    }

    private sealed class RequestWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void ReferrerCriteria()
        {
            List<ReportCriteria> resultList = new List<ReportCriteria>();

            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (var logLine in Lines)
                {
                    // Lines with no referrer, whether null or the log's "-" placeholder, are
                    // skipped before any matching.
                    if (logLine.referrer == null ||
                        logLine.referrer == "-") continue;

                    // Patterns are tested in a fixed order, and the first one found sets the
                    // label, so a referrer containing several patterns is counted once under the
                    // earliest. Each test needs an index greater than zero, so a pattern at the
                    // very start of the referrer does not count. Referrers matching none add
                    // nothing.
                    if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725603), StringComparison.InvariantCultureIgnoreCase) > 0)
                        resultList.Add(new ReportCriteria(logLine.request, ResourceStrings.ResolveString(-1626724495), logLine.dt));
                    else if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725579), StringComparison.InvariantCultureIgnoreCase) > 0)
                        resultList.Add(new ReportCriteria(logLine.request, ResourceStrings.ResolveString(-1626724604), logLine.dt));
                    else if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725600), StringComparison.InvariantCultureIgnoreCase) > 0)
                        resultList.Add(new ReportCriteria(logLine.request, ResourceStrings.ResolveString(-1626724600), logLine.dt));
                    else if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626724579), StringComparison.InvariantCultureIgnoreCase) > 0)
                        resultList.Add(new ReportCriteria(logLine.request, ResourceStrings.ResolveString(-1626724563), logLine.dt));
                    else if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626724547), StringComparison.InvariantCultureIgnoreCase) > 0)
                        resultList.Add(new ReportCriteria(logLine.request, ResourceStrings.ResolveString(-1626725169), logLine.dt));
                    else if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725163), StringComparison.InvariantCultureIgnoreCase) > 0)
                        resultList.Add(new ReportCriteria(logLine.request, ResourceStrings.ResolveString(-1626725152), logLine.dt));
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString186(), false);
        }
    }

    private sealed class PathWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void SearchTermsByDay()
        {
            // One entry per pair of day and keyword. The key encodes both, and the value keeps the
            // running count for that pair.
            Dictionary<DateTime, ReportCount> reportCount = new Dictionary<DateTime, ReportCount>();
            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                // Maps each lower-cased keyword to an index in order of first appearance; that
                // index picks the time slot inside its key.
                Dictionary<string, int> colorsKeyWords = new Dictionary<string, int>();
                // Only terms that are keys of this dictionary are counted; the 110 is passed to
                // Statistics as given.
                Dictionary<string, int> AllSearches = new Statistics(Lines, 110).SearchTerms();

                foreach (var logLine in Lines)
                {
                    if (logLine.referrer == null || 
                        logLine.referrer == "-") continue;

                    // A referrer qualifies if it contains any of the six patterns ReferrerCriteria
                    // uses. Here a match at index zero also counts.
                    if (logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725603), StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                        logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725600), StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                        logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725579), StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                        logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626724579), StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                        logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626724547), StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                        logLine.referrer.IndexOf(ResourceStrings.ResolveString(-1626725163), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {

                        string keyWord = GARVEDEX.Parser.RequestHelper.GetSearchTerms(logLine.referrer);
                        // The membership test uses the term exactly as GetSearchTerms returned it,
                        // before lower-casing, so its case has to match a key of AllSearches.
                        if (keyWord != null && AllSearches.ContainsKey(keyWord))
                        {
                            //set to lower
                            keyWord = keyWord.ToLowerInvariant();
                            // After lower-casing, terms that differ only in case share one index
                            // and one entry per day.
                            if (!colorsKeyWords.ContainsKey(keyWord))
                            {
                                // At most 118 distinct keywords get an index. Once the limit is
                                // reached, a line with a new keyword is skipped by continuing the
                                // foreach, while keywords that already have an index keep
                                // counting.
                                if (colorsKeyWords.Count >= 118) continue;

                                colorsKeyWords.Add(keyWord, colorsKeyWords.Count);
                            }

                            DateTime key;
                            int iColor = colorsKeyWords[keyWord];
                            // Indices 0 to 57 go into the minute of hour 1. Indices 58 to 117 use
                            // minute 59 with the index minus 58 as the second, so index 60 gives
                            // 01:59:02. The largest index, 117, gives second 59, so every key is a
                            // valid DateTime and distinct for each keyword on a day.
                            if (iColor < 58)
                            {
                                key = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, 1, iColor, 0);
                            }
                            else
                            {
                                iColor -= 58;
                                key = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, 1, 59, iColor);
                            }

                            ReportCount rc = null;

                            reportCount.TryGetValue(key, out rc);

                            // Only StatusCodesCount objects are ever stored. The cast therefore
                            // returns the existing entry whenever the key is present, and null
                            // when TryGetValue found nothing.
                            StatusCodesCount si = rc as StatusCodesCount;

                            if (si == null)
                            {
                                // The stored object carries the plain midnight date, not the
                                // encoded key, and the lower-cased keyword as its Name.
                                si = new StatusCodesCount(new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day));
                                si.Name = keyWord;

                                reportCount.Add(key, si);
                            }

                            // Runs for new and existing entries alike, so a new entry ends this
                            // line with a count of 1.
                            si.Count += 1;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            // Empty when no referrer matched, no term was in AllSearches, or Lines was empty.
            if (reportCount.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowReportGraphWindow(reportCount, ResourceStrings.ResolveString(-1626725121), LocalizedResources.ResourceString185(), ResourceStrings.ResolveString(-1626724800), false);
        }
    }

    private sealed class RefererWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void UserAgentCriteria()
        {
            List<ReportCriteria> resultList = new List<ReportCriteria>();

            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (var logLine in Lines)
                {
                    string content = null;
                    // Lines without a user agent are skipped. content stays null when no pattern
                    // matches, and such lines are dropped below.
                    if (logLine.useragent == null) continue;

                    // The first match wins in this fixed order, which decides the category of a
                    // user agent containing several patterns. In some branches the label resolves
                    // from a different id than the pattern it tests.
                    if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626726197)))
                        content = ResourceStrings.ResolveString(-1626726197);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626726181)))
                        content = ResourceStrings.ResolveString(-1626725214);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725195)))
                        content = ResourceStrings.ResolveString(-1626725305);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725303)))
                        content = ResourceStrings.ResolveString(-1626725287);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725267)))
                        content = ResourceStrings.ResolveString(-1626725938);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626726362)))
                        content = ResourceStrings.ResolveString(-1626725252);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725366)))
                        content = ResourceStrings.ResolveString(-1626725366);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725348)))
                        content = ResourceStrings.ResolveString(-1626725348);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725329)))
                        content = ResourceStrings.ResolveString(-1626725328);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626724923)))
                        content = ResourceStrings.ResolveString(-1626724923);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626726358)))
                        content = ResourceStrings.ResolveString(-1626726358);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626724911)))
                        content = ResourceStrings.ResolveString(-1626724911);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626724893)))
                        content = ResourceStrings.ResolveString(-1626724893);
                    else if (logLine.useragent.ExistsInString(ResourceStrings.ResolveString(-1626724876)))
                        content = ResourceStrings.ResolveString(-1626724991);

                    if (content != null)
                        resultList.Add(new ReportCriteria(logLine.request, content, logLine.dt));
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString187(), false);
        }
    }

    private sealed class AgentWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void StatusClassCriteria()
        {
            List<ReportCriteria> resultList = new List<ReportCriteria>();

            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (LogLine logLine in Lines)
                {
                    string content = string.Empty;
                    // Buckets the status code by hundreds: 302 falls in 300 to 399 and is labelled
                    // "Code 3XX". A code below 0 or from 600 up matches no branch and keeps the
                    // empty label, yet the line is still added.
                    if (logLine.code >= 0 && logLine.code < 100)
                        content = "Code 0XX";
                    else if (logLine.code >= 100 && logLine.code < 200)
                        content = "Code 1XX";
                    else if (logLine.code >= 200 && logLine.code < 300)
                        content = "Code 2XX";
                    else if (logLine.code >= 300 && logLine.code < 400)
                        content = "Code 3XX";
                    else if (logLine.code >= 400 && logLine.code < 500)
                        content = "Code 4XX";
                    else if (logLine.code >= 500 && logLine.code < 600)
                        content = "Code.5XX";

                    // Every line yields an entry, so the result is empty only when Lines is.
                    resultList.Add(new ReportCriteria(logLine.request, content, logLine.dt));
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, ResourceStrings.ResolveString(-1626725108), LocalizedResources.ResourceString188(), false);
        }
    }

    private sealed class StatusWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;

        internal void StatusCodeCriteria()
        {
            List<ReportCriteria> resultList = new List<ReportCriteria>();

            try
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);

                foreach (LogLine logLine in Lines)
                {
                    // The raw numeric code is the label, so 404 becomes "404" and each distinct
                    // code forms its own category.
                    string content = logLine.code.ToString();
                    resultList.Add(new ReportCriteria(logLine.request, content, logLine.dt));
                }
            }
            catch (Exception error)
            {
                GARVEDEX.Common.Debug.Error("Exception:" + error.StackTrace);
                Owner.Invoke(new GraphInvoker(Owner.ShowError),
                    LocalizedResources.ResourceString095() + " " + error.Message, LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
            }

            // Only reached when Lines is empty, since every line adds an entry.
            if (resultList.Count == 0)
            {
                Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            Owner.ShowCriteriaGraphWindow(resultList, ResourceStrings.ResolveString(-1626725108), LocalizedResources.ResourceString189(), false);
        }
    }

    private sealed partial class DayWorker
    {
        public List<LogLine> Lines;
        public MainForm Owner;
    }
}
