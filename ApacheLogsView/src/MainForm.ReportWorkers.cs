/*
 * Builds the chart reports for the main form. Each nested worker takes the parsed log lines and
 * the owning form, and sets a busy cursor through the form. It then groups or totals the lines
 * into a report collection and restores the cursor in a finally block. Finally it either shows a
 * message for an empty result or hands the collection to one of the form's graph windows. Most
 * workers key a Dictionary<DateTime, ReportCount> by a synthetic time: the day comes from the line
 * and an hour or minute field carries a group index, so lines of the same day and group add to one
 * counter. The rest build lists, and several hand counting to Statistics or to the form's
 * CountByRequest and CountByIp.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARVEDEX.Common;
using GARVEDEX.Parser;

using ApacheLogsView;

#endregion

/// <summary>
/// The main form.
/// </summary>
public sealed partial class MainForm : Form
{
    /// <summary>
    /// Counts the lines per day, grouped by status code class.
    /// </summary>
    private sealed partial class DayWorker
    {
        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            // Keyed by a synthetic time, the line's date with the status class index as the hour,
            // so each day gets at most six buckets, one per class.
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                // Invoke runs SetCursor on the form's own thread, which lets Execute be called
                // from a background thread; the cursor is put back in the finally block.
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // Every line is counted; this report applies no date filter.
                foreach (LogLine t in this.Lines)
                {
                    // Stays 0 for any code outside 0 to 599, negative codes included, so such
                    // lines are counted together with the 0 to 99 class.
                    int i = 0;

                    // Each branch maps a code to its hundreds digit, for example 404 gives class 4
                    // and 200 gives class 2.
                    if (t.code >= 0 && t.code < 100)
                    {
                        i = 0;
                    }
                    else if (t.code >= 100 && t.code < 200)
                    {
                        i = 1;
                    }
                    else if (t.code >= 200 && t.code < 300)
                    {
                        i = 2;
                    }
                    else if (t.code >= 300 && t.code < 400)
                    {
                        i = 3;
                    }
                    else if (t.code >= 400 && t.code < 500)
                    {
                        i = 4;
                    }
                    else if (t.code >= 500 && t.code < 600)
                    {
                        i = 5;
                    }

                    // A line at 14:35 with code 404 gets the key of that day at 04:00:00; the hour
                    // field only separates classes and is not a clock time.
                    DateTime key = new DateTime(t.dt.Year, t.dt.Month, t.dt.Day, i, 0, 0);
                    ReportCount report;

                    // When the key is missing TryGetValue leaves report null, and the as-cast
                    // below then yields null, which triggers creating the bucket.
                    report1.TryGetValue(key, out report);

                    StatusCodesCount scc = report as StatusCodesCount;

                    // First line of this day and class: the bucket's own time is midnight of the
                    // day, so the graph places it by date while the key keeps the classes apart.
                    if (scc == null)
                    {
                        scc = new StatusCodesCount(new DateTime(t.dt.Year, t.dt.Month, t.dt.Day));
                        // The label starts with the class digit, so code 503 gives a name
                        // beginning with Status code 5, followed by a resolved resource string.
                        scc.Name = "Status code " + i + ResourceStrings.ResolveString(-1626727675);
                        report1.Add(key, scc);
                    }

                    // Counts every line of this day and class, including the line that created the
                    // bucket.
                    scc.Count++;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged; the message text goes to the user in the dialog
                // below.
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                // Shows the error on the form's thread, built from a localized prefix, a resolved
                // separator and the exception message, with a localized caption.
                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                // Leaves without showing a graph; the finally block still resets the cursor before
                // the method returns.
                return;
            }
            finally
            {
                // Runs on success, on the caught-exception path and before the early return, so
                // the busy cursor is reset on every exit from the try block.
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Every line creates or reaches a bucket here, so the dictionary is empty only when
            // Lines is empty; the user then gets a message instead of an empty chart.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Passes the filled dictionary to the form with a resolved title, a localized caption
            // and a second resolved string; false is passed through unchanged.
            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626727668),
                LocalizedResources.ResourceString190(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Groups the requests by the kind of user agent.
    /// </summary>
    private sealed class HourWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            // Unlike the dated workers, this report is a flat list with one entry per matched
            // line, carrying the request, the agent group and the line's time.
            var report1 = new List<ReportCriteria>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // All lines are checked; no date filter applies.
                foreach (LogLine l in this.Lines)
                {
                    // Null means no pattern matched, and such a line is left out of the report.
                    string agentGroup = null;

                    // Lines without a user agent are skipped entirely.
                    if (l.useragent != null)
                    {
                        // The patterns are tried in order and the first one found by
                        // ExistsInString wins, so a more specific pattern has to come before a
                        // broader one that would also match.
                        if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626725067)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727729);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727708)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727681);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727787)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727776);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727867)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727856);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727818)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727935);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626726293)))
                        {
                            // Here the same resolved string serves as both the pattern and the
                            // group name.
                            agentGroup = ResourceStrings.ResolveString(-1626726293);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727899)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727899);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727895)))
                        {
                            // This pattern and the next two all lead to the same group, so three
                            // different agent strings are merged under one name.
                            agentGroup = ResourceStrings.ResolveString(-1626727874);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727484)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727874);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626726312)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727874);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727479)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727479);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727463)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727436);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727530)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727519);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727612)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727612);
                        }
                        else if (l.useragent.ExistsInString(ResourceStrings.ResolveString(-1626727600)))
                        {
                            agentGroup = ResourceStrings.ResolveString(-1626727582);
                        }

                        if (agentGroup != null)
                        {
                            // Nothing is summed here; two lines with the same request and group
                            // stay as two separate items.
                            report1.Add(new ReportCriteria(l.request, agentGroup, l.dt));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when every line lacks a user agent or matches none of the patterns.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Uses the criteria variant of the graph window, since the data is a list rather than
            // a dated dictionary.
            this.Owner.ShowCriteriaGraphWindow(report1, ResourceStrings.ResolveString(-1626725108), LocalizedResources.ResourceString178(), false);
        }
    }

    /// <summary>
    /// Counts the lines per day, grouped by status code.
    /// </summary>
    private sealed class BandwidthWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // Maps each distinct status code to the order in which it first appears; the
                // SortedList keeps keys sorted by code, but the values are arrival ranks.
                var counterList = new SortedList<int, int>();

                foreach (LogLine l1 in this.Lines)
                {
                    int i = 0;

                    if (!counterList.ContainsKey(l1.code))
                    {
                        // The new code's index is the current count, so codes seen as 200, 404,
                        // 200, 301 get the indexes 0, 1, 0 and 2.
                        counterList.Add(l1.code, counterList.Count);
                    }

                    i = counterList[l1.code];

                    // The code's index becomes the hour, so at most 24 distinct codes fit; a 25th
                    // would give hour 24, which the DateTime constructor rejects with an exception
                    // that the catch block reports.
                    var key = new DateTime(l1.dt.Year, l1.dt.Month, l1.dt.Day, i, 0, 0);
                    ReportCount report;

                    report1.TryGetValue(key, out report);

                    StatusCodesCount scc = report as StatusCodesCount;

                    if (scc == null)
                    {
                        scc = new StatusCodesCount(new DateTime(l1.dt.Year, l1.dt.Month, l1.dt.Day));
                        // The label uses the actual code, not its index, so buckets of the same
                        // code on different days share a name.
                        scc.Name = "Status code " + l1.code;
                        report1.Add(key, scc);
                    }

                    // Counts per day and exact code, so unlike the class report 404 and 410 land
                    // in separate buckets.
                    scc.Count++;
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Every line gets a bucket, so this is empty only when Lines is empty.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Same graph call as the class report; only the localized caption differs.
            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626727668),
                LocalizedResources.ResourceString191(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Counts the lines of one day per hour, grouped by status code.
    /// </summary>
    private sealed class RangeWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The day to report on.
        /// </summary>
        public DateTime Day;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // Indexes are assigned only from lines of the chosen day, in the order they appear
                // in Lines.
                var counterList = new SortedList<int, int>();

                foreach (LogLine l in this.Lines)
                {
                    // Compares only the calendar date parts, so the time of day stored in Day is
                    // ignored and every line of that date is included.
                    if (l.dt.Year == this.Day.Year && l.dt.Month == this.Day.Month
                        && l.dt.Day == this.Day.Day)
                    {
                        int i = 0;

                        if (!counterList.ContainsKey(l.code))
                        {
                            counterList.Add(l.code, counterList.Count);
                        }

                        // The code's arrival index, for example 0 for the first code met on that
                        // day.
                        i = counterList[l.code];

                        // The hour is the line's real hour and the minute carries the code index:
                        // index 2 at 09:41 gives 09:02 on that day, and a 61st distinct code would
                        // make the constructor throw.
                        var key = new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, l.dt.Hour, i, 0);
                        ReportCount report;

                        report1.TryGetValue(key, out report);

                        StatusCodesCount scc = report as StatusCodesCount;

                        if (scc == null)
                        {
                            // The bucket's displayed time is the start of the hour, so buckets for
                            // different codes in the same hour share a time and differ only by
                            // name.
                            scc = new StatusCodesCount(new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, l.dt.Hour, 0, 0));
                            // The label shows the real code, not the index used in the key.
                            scc.Name = "Status code " + l.code;
                            report1.Add(key, scc);
                        }

                        scc.Count++;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when no line falls on the chosen day or Lines is empty.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Uses a different resolved title from the daily reports, with the per-hour caption.
            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626727632),
                LocalizedResources.ResourceString193(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Counts the lines of one day per hour, grouped by status code class.
    /// </summary>
    private sealed class RangeDetailWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The day to report on.
        /// </summary>
        public DateTime Day;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                foreach (LogLine t in this.Lines)
                {
                    // Only lines whose calendar date equals Day's date take part.
                    if (t.dt.Year == this.Day.Year && t.dt.Month == this.Day.Month
                        && t.dt.Day == this.Day.Day)
                    {
                        // Codes outside 0 to 599 keep class 0, as in the daily class report.
                        int i = 0;

                        if (t.code >= 0 && t.code < 100)
                        {
                            i = 0;
                        }
                        else if (t.code >= 100 && t.code < 200)
                        {
                            i = 1;
                        }
                        else if (t.code >= 200 && t.code < 300)
                        {
                            i = 2;
                        }
                        else if (t.code >= 300 && t.code < 400)
                        {
                            i = 3;
                        }
                        else if (t.code >= 400 && t.code < 500)
                        {
                            i = 4;
                        }
                        else if (t.code >= 500 && t.code < 600)
                        {
                            i = 5;
                        }

                        // The hour is the line's hour and the minute is the class index, so a 503
                        // at 17:20 lands under 17:05 of that day.
                        DateTime key = new DateTime(t.dt.Year, t.dt.Month, t.dt.Day, t.dt.Hour, i, 0);
                        ReportCount report;

                        report1.TryGetValue(key, out report);

                        StatusCodesCount scc = report as StatusCodesCount;

                        if (scc == null)
                        {
                            // Displayed time is the start of the hour; the six classes of one hour
                            // share it and differ by name.
                            scc = new StatusCodesCount(new DateTime(t.dt.Year, t.dt.Month, t.dt.Day, t.dt.Hour, 0, 0));
                            scc.Name = "Status code " + i + ResourceStrings.ResolveString(-1626727675);
                            report1.Add(key, scc);
                        }

                        scc.Count++;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when no line has the chosen date.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626727632),
                LocalizedResources.ResourceString192(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Counts the clickthroughs per day from the top referring domains.
    /// </summary>
    private sealed class BotWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // The keys of this result decide which referring domains are charted; every other
                // domain is ignored below.
                var domains = new Statistics(this.Lines, 50).ReferrerDomains();

                // Gives each charted domain a rank starting at 1 in order of first appearance in
                // Lines; the rank becomes the minute of the key.
                Dictionary<string, int> topReferrers = new Dictionary<string, int>();

                foreach (LogLine l in this.Lines)
                {
                    // A dash as referrer is skipped before any domain parsing.
                    if (l.Referrer != "-")
                    {
                        string domain = Utilities.GetDomain(l.Referrer);

                        // Referrers from which no domain can be taken are skipped.
                        if (!string.IsNullOrEmpty(domain))
                        {
                            // The lookup below uses the lower-cased domain, so it only matches
                            // keys of domains that are lower case too.
                            domain = domain.ToLowerInvariant();

                            if (domains.ContainsKey(domain))
                            {
                                int value = 0;

                                if (topReferrers.ContainsKey(domain))
                                {
                                    value = topReferrers[domain];
                                }
                                else
                                {
                                    // First sighting of a domain: the rank is one more than the
                                    // number already ranked, so the first domain gets minute 1 and
                                    // the second minute 2; a rank above 59 would make the key
                                    // constructor throw.
                                    value = topReferrers.Count + 1;
                                    topReferrers.Add(domain, value);
                                }

                                // Dictionary's are unsortable, so cheat a little to order the results
                                var key = new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, 0, value, 0);
                                ReportCount report;

                                report1.TryGetValue(key, out report);

                                StatusCodesCount scc = report as StatusCodesCount;

                                if (scc == null)
                                {
                                    // The label is the lower-cased domain and the bucket time is
                                    // midnight of the line's day.
                                    scc = new StatusCodesCount(new DateTime(l.dt.Year, l.dt.Month, l.dt.Day)) { Name = domain };
                                    report1.Add(key, scc);
                                }

                                // Counts this line for its day and domain.
                                scc.Count++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when no line has a referrer whose domain is among the selected ones.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Uses the same resolved title as the referrer and client address reports.
            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626724712),
                LocalizedResources.ResourceString179(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Counts the requests per day of the top users.
    /// </summary>
    private sealed class TrafficWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // Only users that are keys of this result are counted below.
                var users = new Statistics(this.Lines, 50).CountUsers();

                var topUsers = new Dictionary<string, int>();

                foreach (LogLine t in this.Lines)
                {
                    // Lines with a dash as user, or with a user outside the selected set, are
                    // skipped; the user string is used as is, without lower-casing.
                    if (t.User != "-" && users.ContainsKey(t.User))
                    {
                        int value = 0;

                        if (topUsers.ContainsKey(t.User))
                        {
                            value = topUsers[t.User];
                        }
                        else
                        {
                            // Ranks by first appearance starting at 1, so users seen as a, b, a
                            // get the ranks 1, 2, 1.
                            value = topUsers.Count + 1;
                            topUsers.Add(t.User, value);
                        }

                        // Hour 0 and the rank as minute keep each user's daily count separate;
                        // more than 59 ranked users would make this constructor throw.
                        var key = new DateTime(t.dt.Year, t.dt.Month, t.dt.Day, 0, value, 0);
                        ReportCount report;

                        report1.TryGetValue(key, out report);

                        StatusCodesCount scc = report as StatusCodesCount;

                        if (scc == null)
                        {
                            scc = new StatusCodesCount(new DateTime(t.dt.Year, t.dt.Month, t.dt.Day));
                            // The label is the user string itself.
                            scc.Name = t.User;
                            report1.Add(key, scc);
                        }

                        scc.Count++;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when no line belongs to a selected user.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626724712),
                LocalizedResources.ResourceString212(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Lists the average time taken of the most requested resources.
    /// </summary>
    private sealed class PageWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new List<ReportXCriteria>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // One Statistics instance serves both queries below.
                Statistics st = new Statistics(this.Lines, 20);

                var counters = st.CountRequests();
                // Rebuilds the request counts under lower-case keys so the membership test below
                // ignores case; requests differing only in case collapse to one key, and the last
                // count assigned wins.
                var lowered = new Dictionary<string, int>();
                int f;

                foreach (string request in counters.Keys)
                {
                    lowered[request.ToLowerInvariant()] = counters[request];
                }

                counters = lowered;
                // Called on the shared instance between the two queries; keep it after
                // CountRequests and before RequestTimeTotals.
                st.ResetEnumeration();

                // Each tuple carries a request, a total time and a count, and the loop keeps their
                // order.
                GARVEDEX.Common.Tuple<string, long, int>[] relations = st.RequestTimeTotals();

                f = 0;

                foreach (GARVEDEX.Common.Tuple<string, long, int> cr in relations)
                {
                    // Only requests that also appear among the counted requests are listed.
                    if (counters.ContainsKey(cr.Value1.ToLowerInvariant()))
                    {
                        var request = cr.Value1;

                        if (request.Length > 100)
                        {
                            // A 130-character request becomes its first 100 characters plus three
                            // dots, 103 in all; the full text is only used for the lookup above.
                            request = request.Substring(0, 100) + "...";
                        }

                        // The total is divided by the count as whole numbers before the cast, so
                        // 10 and 4 give 2.0, not 2.5; a count of 0 would throw and end in the
                        // catch block.
                        var r = new ReportXCriteria(request, (double)(cr.Value2 / cr.Value3));
                        report1.Add(r);

                        // f is compared before it is incremented, so the loop stops after the 22nd
                        // added entry; tuples that fail the lookup do not advance f.
                        if (f++ > 20)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when no timed request is also among the counted requests.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Shown as criteria because the report is a list of request and average pairs.
            this.Owner.ShowCriteriaGraphWindow(report1, ResourceStrings.ResolveString(-1626728209), LocalizedResources.ResourceString182(), false);
        }
    }

    /// <summary>
    /// Lists the average time taken per user.
    /// </summary>
    private sealed class VisitorWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new List<ReportXCriteria>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // Each tuple holds a user, a total time and a count, taken in the order returned.
                GARVEDEX.Common.Tuple<string, long, int>[] rs = new Statistics(this.Lines, 50).UserTimeTotals();
                int f = 0;

                foreach (GARVEDEX.Common.Tuple<string, long, int> cr in rs)
                {
                    // Same whole-number average as the page report: 7 and 2 give 3.0.
                    ReportXCriteria r = new ReportXCriteria(cr.Value1, (double)(cr.Value2 / cr.Value3));
                    report1.Add(r);

                    // Unlike the page report every tuple advances f, so at most 22 entries are
                    // added.
                    if (f++ > 20)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty only when no tuples are returned.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // Shares its resolved title with the page report; only the caption differs.
            this.Owner.ShowCriteriaGraphWindow(report1, ResourceStrings.ResolveString(-1626728209), LocalizedResources.ResourceString211(), false);
        }
    }

    /// <summary>
    /// Reports the maximum and average time taken per hour of one day.
    /// </summary>
    private sealed class SearchWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The day to report on.
        /// </summary>
        public DateTime Day;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                foreach (LogLine l in this.Lines)
                {
                    // Only lines whose calendar date equals Day's date take part.
                    if (l.dt.Year == this.Day.Year && l.dt.Month == this.Day.Month
                        && l.dt.Day == this.Day.Day)
                    {
                        // Minute 1 of the line's hour holds the maximum; minute 2 of the same hour
                        // holds the average, so each hour present gets both entries.
                        var key = new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, l.dt.Hour, 1, 0);
                        ReportCount report;

                        report1.TryGetValue(key, out report);

                        // Finding the maximum entry means the average entry exists too, because
                        // both are added in the same branch.
                        TimeTakenCount maximum = report as TimeTakenCount;

                        if (maximum == null)
                        {
                            var hour = new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, l.dt.Hour, 0, 0);

                            // The first line of an hour seeds both the maximum and the running
                            // total with its own time taken.
                            maximum = new TimeTakenCount(hour, (long)l.timetaken);
                            maximum.Name = ResourceStrings.ResolveString(-1626728290);

                            var averageKey = new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, l.dt.Hour, 2, 0);
                            var average = new TimeTakenCount(hour, (long)l.timetaken);
                            average.Name = ResourceStrings.ResolveString(-1626728288);

                            report1.Add(key, maximum);
                            report1.Add(averageKey, average);
                        }
                        else
                        {
                            // Keeps the largest time taken seen in this hour.
                            if (l.timetaken > maximum.TT)
                            {
                                maximum.TT = (long)l.timetaken;
                            }

                            // The average entry is fetched with the indexer, which depends on it
                            // having been added together with the maximum.
                            var averageKey = new DateTime(l.dt.Year, l.dt.Month, l.dt.Day, l.dt.Hour, 2, 0);
                            ((TimeTakenCount)report1[averageKey]).IncrementTT((long)l.timetaken);
                        }
                    }
                }

                // Runs after all lines are read; every value in the dictionary is a
                // TimeTakenCount, so the cast in the foreach holds.
                foreach (TimeTakenCount ttc in report1.Values)
                {
                    // Average entries are recognised by name, so the two resolved names have to
                    // stay distinct.
                    if (ttc.Name == ResourceStrings.ResolveString(-1626728288))
                    {
                        // Divides the accumulated TT by Count as whole numbers, for example 900
                        // and 4 give 225.
                        ttc.TT = ttc.TT / ttc.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when no line has the chosen date.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            // The first and last strings differ from the count reports because the plotted values
            // are times.
            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626728270),
                LocalizedResources.ResourceString194(),
                ResourceStrings.ResolveString(-1626728360),
                false);
        }
    }

    /// <summary>
    /// Counts the requests coming from a given referrer.
    /// </summary>
    private sealed class FileWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The referrer to report on.
        /// </summary>
        public string Category;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                // Counts requests that came from external referrers matching Category; the result
                // decides which requests are charted.
                var counters = new Statistics(this.Lines, 25).RequestsFromExternalReferrers(this.Category);
                // The form fills report1 from Lines using these counters; the same helper serves
                // the request chart below.
                this.Owner.CountByRequest(this.Lines, report1, counters);
            }
            catch (Exception ex)
            {
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
                return;
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // Empty when CountByRequest added nothing.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626724712),
                LocalizedResources.ResourceString183(),
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Counts the requests per client address.
    /// </summary>
    private sealed class ChartIpWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The menu item that started the report.
        /// </summary>
        public object Mode;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            // Set before the try so the title has a value even when counting fails.
            string title = LocalizedResources.ResourceString195();
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                Statistics st = new Statistics(this.Lines, 50);
                Dictionary<string, int> counters = null;

                // Mode is compared by reference to one menu item; any other value, null included,
                // selects the top client report.
                if (this.Mode == this.Owner.fifthMenuItem25)
                {
                    title = LocalizedResources.ResourceString195();
                    // Counts client addresses of error responses; the true argument is passed
                    // straight to Statistics.
                    counters = st.CountErrorClientIps(true);
                }
                else
                {
                    title = LocalizedResources.ResourceString197();
                    counters = st.CountTopClientIps();
                }

                // The form turns the per-address counters into dated entries in report1.
                this.Owner.CountByIp(this.Lines, report1, counters);
            }
            catch (Exception ex)
            {
                // This catch has no return, so after the error dialog control goes on to the
                // checks below.
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            // If the failure came before anything was added, the empty message follows the error
            // dialog; entries added before a failure are still charted.
            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626724712),
                title,
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }

    /// <summary>
    /// Counts the lines of the most frequent requests.
    /// </summary>
    private sealed class ChartRequestWorker
    {
        /// <summary>
        /// The log lines.
        /// </summary>
        public List<LogLine> Lines;

        /// <summary>
        /// The menu item that started the report.
        /// </summary>
        public object Mode;

        /// <summary>
        /// The owning form.
        /// </summary>
        public MainForm Owner;

        /// <summary>
        /// Builds the report and shows it.
        /// </summary>
        internal void Execute()
        {
            // Set before the try so the title has a value even when counting fails.
            string title = LocalizedResources.ResourceString196();
            var report1 = new Dictionary<DateTime, ReportCount>();

            try
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.AppStarting);

                Statistics st = new Statistics(this.Lines, 25);
                Dictionary<string, int> counters = null;

                // Reference comparison with one menu item picks the client error request counts;
                // every other Mode picks all request counts.
                if (this.Mode == this.Owner.sixthMenuItem02)
                {
                    title = LocalizedResources.ResourceString196();
                    counters = st.CountClientErrorRequests();
                }
                else
                {
                    title = LocalizedResources.ResourceString198();
                    counters = st.CountRequests();
                }

                // Same filling helper as the referrer report, so both produce entries of the same
                // shape.
                this.Owner.CountByRequest(this.Lines, report1, counters);
            }
            catch (Exception ex)
            {
                // No return here either, so the empty check and the graph call below still run
                // after an error.
                Debug.Error("An unexpected exception has taken place. " + ex.StackTrace);

                this.Owner.Invoke(
                    new GraphInvoker(this.Owner.ShowError),
                    LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message,
                    LocalizedResources.ResourceString098());
            }
            finally
            {
                this.Owner.Invoke(new CursorHandler(this.Owner.SetCursor), Cursors.Default);
            }

            if (report1.Count == 0)
            {
                this.Owner.Invoke(new GraphInvoker(this.Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
                return;
            }

            this.Owner.ShowReportGraphWindow(
                report1,
                ResourceStrings.ResolveString(-1626724712),
                title,
                ResourceStrings.ResolveString(-1626724800),
                false);
        }
    }
}
