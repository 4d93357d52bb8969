/*
 * Launches report and chart jobs from menu clicks, opens graph windows, changes the current list's
 * selection and shows summary statistics for the loaded log lines. Each launch handler follows the
 * same steps. It builds a worker and gives it this form and the lines from GetReportLines. It
 * stops with an error box when those lines are null, asks for any extra input, and only then hands
 * one worker method to StartStaThread. The graph-window methods run a ReportForm with its own
 * message loop and send failures back through Invoke on this form. The statistics handlers get
 * their data from BuildStatistics, which a preference points at either all processed data or the
 * current list view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GARVEDEX.Parser;
using ApacheLogsView;

/// <summary>Main GARVEDEX form</summary>
public sealed partial class MainForm : Form
{
    #region Report windows

    /// <summary>
    /// The report and chart handlers below all follow this shape. The worker is filled in on the UI
    /// thread, and no job starts when GetReportLines yields null.
    /// </summary>
    private void OnHitsPerWeekReportClick(object sender, EventArgs e)
    {
        IpReportWorker worker = new IpReportWorker();
        worker.Owner = this;
        // GetReportLines is called once and its result is stored straight on the worker, so the
        // null test below checks the very list the worker would receive.
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            // Null lines mean there is nothing to report on. The error box is modal to this form,
            // and the worker built above is simply dropped, because no thread has been started for
            // it yet.
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // Owner and Lines are assigned before the method is handed over, so its entry method finds
        // them set. The handler then returns without waiting for the job to finish.
        StartStaThread(new ThreadStart(worker.TruncateToWeekStart));
    }

    private void OnIpv6VisitsPerDayReportClick(object sender, EventArgs e)
    {
        IpLogWorker worker = new IpLogWorker();
        worker.Owner = this;
        // Ipv6Lines is given an empty list, not left null, before the worker's method is handed to
        // StartStaThread.
        worker.Ipv6Lines = new List<LogLine>();
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // FilterIpv6Lines, not Execute, is this worker's entry point. Which method runs is fixed
        // only by the delegate built on this line.
        StartStaThread(new ThreadStart(worker.FilterIpv6Lines));
    }

    private void OnIpv6VisitsByAddressReportClick(object sender, EventArgs e)
    {
        RequestLogWorker worker = new RequestLogWorker();
        worker.Owner = this;
        // As in the previous handler, this worker also receives an empty Ipv6Lines list before its
        // entry method is handed over.
        worker.Ipv6Lines = new List<LogLine>();
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // FilterIpv6Addresses is the entry point for this RequestLogWorker.
        StartStaThread(new ThreadStart(worker.FilterIpv6Addresses));
    }

    private void OnSearchEngineVisitsReportClick(object sender, EventArgs e)
    {
        // Here the entry point is RequestWorker.ReferrerCriteria. The checks and their order are
        // the same as in the handlers above.
        RequestWorker worker = new RequestWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // Only the delegate differs from the other handlers, so changing which method runs means
        // changing this line alone.
        StartStaThread(new ThreadStart(worker.ReferrerCriteria));
    }

    private void OnSearchTermsPerDayReportClick(object sender, EventArgs e)
    {
        // PathWorker gets the same Owner and Lines set-up, then runs through SearchTermsByDay.
        PathWorker worker = new PathWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.SearchTermsByDay));
    }

    private void OnSpiderVisitsReportClick(object sender, EventArgs e)
    {
        // RefererWorker runs through UserAgentCriteria once its lines pass the null check.
        RefererWorker worker = new RefererWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.UserAgentCriteria));
    }

    private void OnStatusClassesReportClick(object sender, EventArgs e)
    {
        // AgentWorker runs through StatusClassCriteria after the same null check.
        AgentWorker worker = new AgentWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.StatusClassCriteria));
    }

    private void OnStatusCodesReportClick(object sender, EventArgs e)
    {
        // StatusWorker runs through StatusCodeCriteria after the same null check.
        StatusWorker worker = new StatusWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.StatusCodeCriteria));
    }

    private void OnOperatingSystemsReportClick(object sender, EventArgs e)
    {
        // From this handler on, most report workers are started through a method named Execute
        // instead of a report-specific one.
        HourWorker worker = new HourWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnStatusClassesPerDayReportClick(object sender, EventArgs e)
    {
        // DayWorker needs no input beyond Owner and Lines before Execute is handed over.
        DayWorker worker = new DayWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnStatusCodesPerDayReportClick(object sender, EventArgs e)
    {
        // BandwidthWorker is launched the same way, with no extra prompt.
        BandwidthWorker worker = new BandwidthWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnStatusCodesPerHourReportClick(object sender, EventArgs e)
    {
        // Two checks must pass before RangeWorker starts: the lines must exist, and then the
        // end-date prompt must succeed.
        RangeWorker worker = new RangeWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // worker.Day is filled directly by the out parameter; a false result leaves the worker
        // unused.
        if (!PromptEndDate(out worker.Day))
        {
            return;
        }
        // This line is reached only after both checks, so worker.Day holds the value that
        // PromptEndDate wrote.
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnStatusClassesPerHourReportClick(object sender, EventArgs e)
    {
        // RangeDetailWorker repeats the two-step check of the previous handler: lines first, then
        // the end date.
        RangeDetailWorker worker = new RangeDetailWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // The lines check comes first, so the date prompt is never shown when there is no data.
        if (!PromptEndDate(out worker.Day))
        {
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnReferringDomainsPerDayReportClick(object sender, EventArgs e)
    {
        // BotWorker starts right after the lines check, with no prompt.
        BotWorker worker = new BotWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnUserRequestsPerDayReportClick(object sender, EventArgs e)
    {
        // TrafficWorker is started the same way, with no prompt.
        TrafficWorker worker = new TrafficWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnAverageTimeTakenPerUserReportClick(object sender, EventArgs e)
    {
        // VisitorWorker is started the same way, with no prompt.
        VisitorWorker worker = new VisitorWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnAverageTimeTakenPerRequestReportClick(object sender, EventArgs e)
    {
        // PageWorker is started the same way, with no prompt.
        PageWorker worker = new PageWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnTimeTakenPerHourReportClick(object sender, EventArgs e)
    {
        // SearchWorker, like RangeWorker, needs both loaded lines and a successful end-date prompt
        // before it starts.
        SearchWorker worker = new SearchWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // A false result from PromptEndDate leaves worker.Day unused and ends the handler before
        // any thread starts.
        if (!PromptEndDate(out worker.Day))
        {
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnExternallyReferredRequestsPerDayReportClick(object sender, EventArgs e)
    {
        FileWorker worker = new FileWorker();
        worker.Owner = this;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // The prompt opens with an empty default. Any null or empty result, whether from
        // cancelling or from a blank entry, fails the test below and ends the handler before a
        // thread starts.
        worker.Category = InputDialog.Prompt(LocalizedResources.ResourceString075(), LocalizedResources.ResourceString087(), string.Empty);
        if (string.IsNullOrEmpty(worker.Category))
        {
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    // The country and traffic-source reports start the jobs of MainView.dev.cs through their
    // starters in MainForm.SearchAndRowMenu.cs.
    private void OnVisitsByCountryReportClick(object sender, EventArgs e)
    {
        // sender and e are passed on unchanged, so the called handler sees the same event source
        // as this one.
        OnSummaryHits(sender, e);
    }

    private void OnVisitsByMainCountriesReportClick(object sender, EventArgs e)
    {
        OnSummarizeIPs(sender, e);
    }

    private void OnVisitsByTopCountriesReportClick(object sender, EventArgs e)
    {
        OnSummarizeURLS(sender, e);
    }

    private void OnVisitsByRegionReportClick(object sender, EventArgs e)
    {
        OnSummaryFiles(sender, e);
    }

    private void OnTrafficSourcesReportClick(object sender, EventArgs e)
    {
        OnSummaryAgents(sender, e);
    }

    #endregion

    #region Daily counters

    /// <summary>
    /// Counts the requests of each selected address per calendar day, in a map that several
    /// addresses share. The key is the day at midnight plus a millisecond offset, and that offset
    /// is the address's order of first appearance in lines. For example, if "a" is seen first and
    /// "b" second, b's lines on a given day all land on that day plus 2 ms. The offset starts at 1
    /// and is added as milliseconds, so it may run past 999 and still stay within the day. Lines
    /// whose address is not a key in selected are skipped.
    /// </summary>
    private void CountByIp(List<LogLine> lines, Dictionary<DateTime, ReportCount> counts, Dictionary<string, int> selected)
    {
        // order is a local map, so offsets are numbered afresh on each call, while counts may
        // already hold entries left by earlier calls.
        Dictionary<string, int> order = new Dictionary<string, int>();
        foreach (LogLine line in lines)
        {
            // A line counts only if its address is a key of selected. The int values stored in
            // selected are never read here.
            if (selected.ContainsKey(line.ipaddr))
            {
                int index = 0;
                if (order.ContainsKey(line.ipaddr))
                {
                    index = order[line.ipaddr];
                }
                else
                {
                    // A new address gets order.Count + 1 before it is added, so the first address
                    // gets 1, the second 2, and so on. A repeated address keeps the number it got
                    // first.
                    index = order.Count + 1;
                    order.Add(line.ipaddr, index);
                }
                // Worked example: if b got index 2, its line at 14:30 on day D maps to D at
                // 00:00:00.002. All of b's lines on D share that one key whatever their time, and
                // a's lines on D sit 1 ms earlier.
                DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day).AddMilliseconds(index);
                ReportCount found = null;
                // TryGetValue leaves found null when the key is missing, so the cast and test that
                // follow decide whether a new entry must be made.
                counts.TryGetValue(key, out found);
                // If the key already holds a ReportCount of some other type, the as-cast yields
                // null and the Add below throws, because the key is already taken.
                StatusCodesCount scc = found as StatusCodesCount;
                if (scc == null)
                {
                    // The entry stores the plain midnight date without the offset, so it carries
                    // the real day while the map key keeps different addresses apart.
                    scc = new StatusCodesCount(new DateTime(line.dt.Year, line.dt.Month, line.dt.Day));
                    scc.Name = line.ipaddr;
                    counts.Add(key, scc);
                }
                // Each matching line adds exactly one to its day's entry, so a count equals that
                // address's number of lines on that day.
                scc.Count++;
            }
        }
    }

    /// <summary>
    /// Same as CountByIp, but it groups by the request string. Offsets follow the order in which
    /// requests first appear, starting at 1, and are added as milliseconds in the same way.
    /// </summary>
    private void CountByRequest(List<LogLine> lines, Dictionary<DateTime, ReportCount> counts, Dictionary<string, int> selected)
    {
        // As in CountByIp, offsets restart at 1 on every call, because this order map is created
        // anew each time.
        Dictionary<string, int> order = new Dictionary<string, int>();
        foreach (LogLine line in lines)
        {
            // Only requests that are keys of selected are counted. Lines with any other request
            // are passed over without touching order or counts.
            if (selected.ContainsKey(line.request))
            {
                int index = 0;
                if (order.ContainsKey(line.request))
                {
                    index = order[line.request];
                }
                else
                {
                    // Requests are told apart by the default comparer of order, which is ordinal
                    // and case-sensitive, so requests that differ only in case get separate
                    // offsets.
                    index = order.Count + 1;
                    order.Add(line.request, index);
                }
                // A request with offset 3 that appears several times on day D always maps to D
                // plus 3 ms, so its lines on that day add up in one entry.
                DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day).AddMilliseconds(index);
                ReportCount found = null;
                counts.TryGetValue(key, out found);
                StatusCodesCount scc = found as StatusCodesCount;
                if (scc == null)
                {
                    // The stored date is midnight without the offset, and Name records the request
                    // string that this entry counts.
                    scc = new StatusCodesCount(new DateTime(line.dt.Year, line.dt.Month, line.dt.Day));
                    scc.Name = line.request;
                    counts.Add(key, scc);
                }
                scc.Count++;
            }
        }
    }

    #endregion

    #region Chart windows

    private void OnChartIpClick(object sender, EventArgs e)
    {
        ChartIpWorker worker = new ChartIpWorker();
        worker.Owner = this;
        // Mode receives the sender object itself, so the worker gets whichever control raised the
        // click.
        worker.Mode = sender;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnChartRequestClick(object sender, EventArgs e)
    {
        ChartRequestWorker worker = new ChartRequestWorker();
        worker.Owner = this;
        // As with the IP chart, the raising sender is handed on as Mode before the lines are
        // fetched.
        worker.Mode = sender;
        worker.Lines = GetReportLines();
        if (worker.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Execute));
    }

    private void OnEnteredAddressesChartClick(object sender, EventArgs e)
    {
        ChartPathWorker worker = new ChartPathWorker();
        // From here the chart workers use Form, Logs and Run in place of Owner, Lines and Execute,
        // so the null check tests Logs.
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // A null or empty answer to this prompt stops the chart. The check comes after the lines
        // check, so no prompt is shown when there is no data.
        worker.VhostFilter = InputDialog.Prompt(LocalizedResources.ResourceString067(), LocalizedResources.ResourceString143(), string.Empty);
        if (string.IsNullOrEmpty(worker.VhostFilter))
        {
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    private void OnEnteredRequestsChartClick(object sender, EventArgs e)
    {
        ChartRefererWorker worker = new ChartRefererWorker();
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // Same prompt-then-check order as the previous chart, with its own prompt texts and its
        // own VhostFilter.
        worker.VhostFilter = InputDialog.Prompt(LocalizedResources.ResourceString068(), LocalizedResources.ResourceString144(), string.Empty);
        if (string.IsNullOrEmpty(worker.VhostFilter))
        {
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    private void OnFileTypeHitsPerDayChartClick(object sender, EventArgs e)
    {
        // ChartAgentWorker needs only Form and Logs before Run is handed over.
        ChartAgentWorker worker = new ChartAgentWorker();
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    private void OnFileTypeBytesPerDayChartClick(object sender, EventArgs e)
    {
        // ChartStatusWorker is started the same way, with no prompt.
        ChartStatusWorker worker = new ChartStatusWorker();
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    private void OnVhostBytesPerDayChartClick(object sender, EventArgs e)
    {
        // ChartHourWorker is started the same way, with no prompt.
        ChartHourWorker worker = new ChartHourWorker();
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    private void OnBandwidthPerDayChartClick(object sender, EventArgs e)
    {
        // ChartDayWorker is started the same way, with no prompt.
        ChartDayWorker worker = new ChartDayWorker();
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    private void OnBandwidthPerHourChartClick(object sender, EventArgs e)
    {
        ChartRangeWorker worker = new ChartRangeWorker();
        worker.Form = this;
        worker.Logs = GetReportLines();
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        // PromptDateRange writes both ends of the range straight into the worker's fields, and a
        // false result means no thread is started. The first argument is passed as given.
        if (!PromptDateRange(2, out worker.RangeStart, out worker.RangeEnd))
        {
            return;
        }
        StartStaThread(new ThreadStart(worker.Run));
    }

    /// <summary>
    /// Shows the lines in a ReportForm and blocks the calling thread until that window closes.
    /// Application.Run starts a message loop for the form on the current thread, and the using
    /// block disposes the form once the loop ends.
    /// </summary>
    private void ShowCriteriaGraphWindow(List<LogLine> lines, string subtitle, string header, bool extended)
    {
        try
        {
            using (ReportForm report = new ReportForm(extended, preferences))
            {
                report.SetData(ResourceStrings.ResolveString(-1626703151), lines);
                report.SetSubtitle(subtitle);
                report.SetHeader(header + ResourceStrings.ResolveString(-1626724668) + GetCurrentFileName() + ResourceStrings.ResolveString(-1626724661));
                // The saved size is applied only when both width and height are positive. A zero
                // or negative value in either keeps the form's own size.
                if (preferences.graphsizex > 0 && preferences.graphsizey > 0)
                {
                    report.Size = new Size(preferences.graphsizex, preferences.graphsizey);
                }
                // This call returns only after the report window is closed, so code placed after
                // it runs once the user is done with the graph.
                Application.Run(report);
            }
        }
        catch (Exception ex)
        {
            // The stack trace goes to the debug log first, then the message is shown to the user.
            GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626703116) + ex.StackTrace);
            // Invoke runs ShowError on this form's thread and waits for it to return. The message
            // text is a localized prefix, a separator and the exception message, followed by a
            // localized title.
            this.Invoke(new GraphInvoker(this.ShowError), new object[] { LocalizedResources.ResourceString096() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString097() });
        }
    }

    /// <summary>
    /// Same steps as the overload for lines, but for a list of ReportCriteria, with its own data
    /// name and its own log prefix on failure.
    /// </summary>
    private void ShowCriteriaGraphWindow(List<ReportCriteria> criteria, string subtitle, string header, bool extended)
    {
        try
        {
            using (ReportForm report = new ReportForm(extended, preferences))
            {
                report.SetData(ResourceStrings.ResolveString(-1626703210), criteria);
                report.SetSubtitle(subtitle);
                report.SetHeader(header + ResourceStrings.ResolveString(-1626724668) + GetCurrentFileName() + ResourceStrings.ResolveString(-1626724661));
                if (preferences.graphsizex > 0 && preferences.graphsizey > 0)
                {
                    report.Size = new Size(preferences.graphsizex, preferences.graphsizey);
                }
                Application.Run(report);
            }
        }
        catch (Exception ex)
        {
            GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626703182) + ex.StackTrace);
            this.Invoke(new GraphInvoker(this.ShowError), new object[] { LocalizedResources.ResourceString096() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString097() });
        }
    }

    /// <summary>
    /// Unlike the criteria overloads, here the caller supplies the data name. The day-keyed map has
    /// the shape that CountByIp and CountByRequest fill.
    /// </summary>
    private void ShowReportGraphWindow(Dictionary<DateTime, ReportCount> counts, string subtitle, string header, string dataName, bool extended)
    {
        try
        {
            using (ReportForm report = new ReportForm(extended, preferences))
            {
                // SetData receives the map as passed, including the millisecond-offset keys that
                // separate entries for different names on the same day.
                report.SetData(dataName, counts);
                report.SetSubtitle(subtitle);
                report.SetHeader(header + ResourceStrings.ResolveString(-1626724668) + GetCurrentFileName() + ResourceStrings.ResolveString(-1626724661));
                if (preferences.graphsizex > 0 && preferences.graphsizey > 0)
                {
                    report.Size = new Size(preferences.graphsizex, preferences.graphsizey);
                }
                Application.Run(report);
            }
        }
        catch (Exception ex)
        {
            GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626703267) + ex.StackTrace);
            this.Invoke(new GraphInvoker(this.ShowError), new object[] { LocalizedResources.ResourceString096() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString097() });
        }
    }

    /// <summary>
    /// Overload for ReportXCriteria lists. Apart from the data type, the data name and the log
    /// prefix, it matches the other graph windows step for step.
    /// </summary>
    private void ShowCriteriaGraphWindow(List<ReportXCriteria> criteria, string subtitle, string header, bool extended)
    {
        try
        {
            using (ReportForm report = new ReportForm(extended, preferences))
            {
                report.SetData(ResourceStrings.ResolveString(-1626703237), criteria);
                report.SetSubtitle(subtitle);
                report.SetHeader(header + ResourceStrings.ResolveString(-1626724668) + GetCurrentFileName() + ResourceStrings.ResolveString(-1626724661));
                if (preferences.graphsizex > 0 && preferences.graphsizey > 0)
                {
                    report.Size = new Size(preferences.graphsizex, preferences.graphsizey);
                }
                Application.Run(report);
            }
        }
        catch (Exception ex)
        {
            GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626703339) + ex.StackTrace);
            this.Invoke(new GraphInvoker(this.ShowError), new object[] { LocalizedResources.ResourceString096() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString097() });
        }
    }

    #endregion

    #region Selection

    private void OnClearSelectionClick(object sender, EventArgs e)
    {
        // A null list view means there is no current list, and the click does nothing.
        DummyListView _this = this.GetCurrentListView();
        if (_this == null)
        {
            return;
        }
        _this.SelectedIndices.Clear();
    }

    private void OnInvertSelectionClick(object sender, EventArgs e)
    {
        DummyListView _this = this.GetCurrentListView();
        if (_this == null)
        {
            return;
        }
        // The SortedDictionary serves as a set of the selected indices; its byte values are never
        // read.
        SortedDictionary<int, byte> sel = new SortedDictionary<int, byte>();
        foreach (int i in _this.SelectedIndices)
        {
            sel.Add(i, 1);
        }
        List<int> sActive = new List<int>();
        // Worked example: with 5 items and indices 1 and 3 selected, the loop collects 0, 2 and 4.
        for (int i = 0; i < _this.Items.Count; ++i)
        {
            if (!sel.ContainsKey(i))
            {
                sActive.Add(i);
            }
        }
        try
        {
            // BeginUpdate holds off redrawing during the bulk change, and the finally block calls
            // EndUpdate even if clearing or selecting throws, so the list does not stay frozen.
            _this.BeginUpdate();
            // Clearing has to come before SelectItems. Done the other way round, it would wipe the
            // inverted selection just made.
            _this.SelectedIndices.Clear();
            _this.SelectItems(sActive.ToArray());
        }
        finally
        {
            _this.EndUpdate();
        }
    }

    private void OnShowSelectionCountClick(object sender, EventArgs e)
    {
        DummyListView _this = this.GetCurrentListView();
        if (_this == null)
        {
            return;
        }
        // The count is read once from SelectedIndices and shown in an information box, after a
        // localized label and a separator.
        int sCount = _this.SelectedIndices.Count;
        MessageBox.Show(this, LocalizedResources.ResourceString134() + ResourceStrings.ResolveString(-1626728604) + sCount.ToString(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Information);
    }

    #endregion

    #region Statistics

    /// <summary>
    /// Returns null when the chosen source is missing. Every statistics handler treats that null as
    /// no data and shows the same error box.
    /// </summary>
    private Statistics BuildStatistics()
    {
        // When statFull is set, the statistics cover all processed data; otherwise they cover only
        // what the current list view holds.
        if (preferences.statFull)
        {
            List<LogLine> data = this.GetProcessedData();
            if (data == null)
            {
                return null;
            }
            return new Statistics(data);
        }
        DummyListView _this = this.GetCurrentListView();
        if (_this == null)
        {
            return null;
        }
        // This path builds the statistics from the list view object itself rather than from a list
        // of lines.
        return new Statistics(_this);
    }

    private void OnStatsIpClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }

        // The key order of the returned map sets the row order of the text below. No sorting
        // happens in this handler.
        Dictionary<string, int> statistics1 = statistics.CountTopClientIps();

        StringBuilder str = new StringBuilder(100);
        str.AppendLine(ResourceStrings.ResolveString(-1626703297));
        foreach (string key in statistics1.Keys)
        {
            // Each row uses the same format string with two values, the key and its count, and the
            // same format serves every statistics window except the status-class one.
            str.AppendFormat(ResourceStrings.ResolveString(-1626702889), key, statistics1[key]);
        }
        // ChartHost receives the formatted text, a two-entry widths array, the map itself and
        // false.
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626702874), str.ToString(),
            new int[] { 50, 15 }, //column_widths
            statistics1, false);
    }

    private void OnErrorAddressesStatsClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }

        // false is passed to CountErrorClientIps as given, and the returned map is written out the
        // same way as the top addresses.
        Dictionary<string, int> statistics1 = statistics.CountErrorClientIps(false);

        StringBuilder str = new StringBuilder(100);
        // The header is added with Append, not AppendLine, so this line adds no line break after
        // it.
        str.Append(ResourceStrings.ResolveString(-1626702852));
        foreach (string key in statistics1.Keys)
        {
            str.AppendFormat(ResourceStrings.ResolveString(-1626702889), key, statistics1[key]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626702952), str.ToString(),
            new int[] { 50, 20 }, //column_widths
            statistics1, false);
    }

    private void OnTopRequestsStatsClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }

        // CountRequests supplies the map, and its key order becomes the row order.
        Dictionary<string, int> statistics1 = statistics.CountRequests();

        StringBuilder str = new StringBuilder(500);
        str.AppendLine(ResourceStrings.ResolveString(-1626702916));
        foreach (string key in statistics1.Keys)
        {
            str.AppendFormat(ResourceStrings.ResolveString(-1626702889), key, statistics1[key]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626703017), str.ToString(),
            new int[] { 70, 15 }, //column_widths
            statistics1, false);
    }

    private void OnTopClientErrorRequestsStatsClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }

        // CountClientErrorRequests fills the map. The header and row format are the same as for
        // the top requests, but the widths array is 80 and 15.
        Dictionary<string, int> statistics1 = statistics.CountClientErrorRequests();

        StringBuilder str = new StringBuilder(500);
        str.AppendLine(ResourceStrings.ResolveString(-1626702916));
        foreach (string key in statistics1.Keys)
        {
            str.AppendFormat(ResourceStrings.ResolveString(-1626702889), key, statistics1[key]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626703006), str.ToString(),
            new int[] { 80, 15 }, //column_widths
            statistics1, false);
    }

    private void OnTopCountriesStatsClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }

        // CountCountries supplies the map, and its rows use the shared two-value format.
        Dictionary<string, int> statistics1 = statistics.CountCountries();

        StringBuilder str = new StringBuilder(100);
        str.AppendLine(ResourceStrings.ResolveString(-1626703097));
        foreach (string key in statistics1.Keys)
        {
            str.AppendFormat(ResourceStrings.ResolveString(-1626702889), key, statistics1[key]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626703086), str.ToString(),
            new int[] { 70, 15 }, //column_widths
            statistics1, false);
    }

    private void OnHitsPerDayStatsClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }
        DateTime dtStart, dtEnd;
        // The date prompt comes after BuildStatistics, so cancelling still leaves that work done
        // but shows nothing.
        if (!PromptDateRange(7, out dtStart, out dtEnd))
        {
            return;
        }
        // Both ends of the chosen range are passed to CountDailyHits, which returns counts keyed
        // by DateTime.
        Dictionary<DateTime, int> statistics1 = statistics.CountDailyHits(dtStart, dtEnd);

        StringBuilder str = new StringBuilder(100);
        str.AppendLine(ResourceStrings.ResolveString(-1626703061));
        foreach (DateTime key in statistics1.Keys)
        {
            // Each day key becomes text through a fixed format string for the row, while ChartHost
            // still receives the map with its DateTime keys.
            str.AppendFormat(ResourceStrings.ResolveString(-1626702889), key.ToString(ResourceStrings.ResolveString(-1626703047)), statistics1[key]);
        }
        // Unlike the other statistics windows, this title is a single resolved string with no
        // localized prefix.
        ChartHost.ShowCountsByDate(ResourceStrings.ResolveString(-1626703672), str.ToString(),
            new int[] { 50, 15 }, //column_widths
            statistics1, false);
    }

    private void OnStatusClassesPerDayStatsClick(object sender, EventArgs e)
    {
        Statistics statistics = BuildStatistics();
        if (statistics == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK,
MessageBoxIcon.Error);
            return;
        }

        DateTime dtStart, dtEnd;
        // As in the daily hits handler, the statistics are built before the range is asked for.
        if (!PromptDateRange(7, out dtStart, out dtEnd))
        {
            return;
        }

        // The result maps each day to an inner map of counts keyed by string.
        Dictionary<DateTime, Dictionary<string, int>> statistics1 = statistics.StatusClassesByDay(dtStart, dtEnd);

        StringBuilder str = new StringBuilder(100);
        str.AppendLine(ResourceStrings.ResolveString(-1626703648));
        foreach (DateTime key in statistics1.Keys)
        {
            // The inner map for each day is fetched once and read five times below.
            Dictionary<string, int> DictValues = statistics1[key];

            // The indexer throws KeyNotFoundException when a key is missing, so every day's inner
            // map must hold all five keys read here.
            str.AppendFormat(ResourceStrings.ResolveString(-1626703744), key.ToString(ResourceStrings.ResolveString(-1626703047)),
             DictValues[ResourceStrings.ResolveString(-1626703697)],
             DictValues[ResourceStrings.ResolveString(-1626703691)],
             DictValues[ResourceStrings.ResolveString(-1626703685)],
             DictValues[ResourceStrings.ResolveString(-1626703807)],
             DictValues[ResourceStrings.ResolveString(-1626703785)]
                );
        }
        // null is passed for the column widths, where every other statistics window passes an
        // explicit array.
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString248(), str.ToString(),
            null, //column_widths
            statistics1, false);
    }

    #endregion
}
