/*
 * Turns the main form's report menu commands into background report jobs, and builds the filtered,
 * time-bucketed data those reports can draw from. Each handler creates a job object and points its
 * Owner at this form. It then gathers inputs: the loaded log lines from GetReportLines, a text
 * value from InputDialog, or dates from DateTimeForm. It returns early when any input is missing
 * or cancelled, and only then hands one of the job's methods to StartStaThread.
 * BuildUniqueCriteria, BuildCriteria and BuildStatusCodeCounts share one filter scheme keyed by an
 * int type from 0 to 4, tell the user about failures themselves, and return null so a caller can
 * simply stop. They set the cursor and show errors through Invoke with SetCursor and ShowError, so
 * they can run on a thread other than the one that owns the form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using ApacheLogsView;

public sealed partial class MainForm : Form
{
    #region event handlers
    /// <summary>
    /// Fetches the loaded lines on the UI thread and stores them in the job before any thread
    /// exists, so the job starts with its list in hand. A null list means nothing is loaded: the
    /// user gets a stop-icon box and no thread is started.
    /// </summary>
    private void OnReportAllVisits(object sender, EventArgs e)
    {
        LineListSaveJob job = new LineListSaveJob();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.Save));
    }

    /// <summary>
    /// Asks for one text value with the ResourceString083/081 prompt pair and stores it in
    /// job.Name. A cancelled or blank answer (null or empty) ends the handler before a thread is
    /// created. Otherwise the job's Load method runs on the new thread.
    /// </summary>
    private void OnReportVisitsForRequest(object sender, EventArgs e)
    {
        FileLoadSimpleJob job = new FileLoadSimpleJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString081(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Same prompt pair and flow as the handler above, but the answer goes to a PortLoadJob.
    /// </summary>
    private void OnReportUniqueVisitsForRequest(object sender, EventArgs e)
    {
        PortLoadJob job = new PortLoadJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString081(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Uses the ResourceString082/077 prompt pair; an empty answer aborts before any thread is
    /// created.
    /// </summary>
    private void OnReportVisitsForReferrer(object sender, EventArgs e)
    {
        HostLoadJob job = new HostLoadJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString082(), LocalizedResources.ResourceString077(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Shares the prompt pair of the handler above and differs only in the job type whose Load
    /// runs.
    /// </summary>
    private void OnReportUniqueVisitsForReferrer(object sender, EventArgs e)
    {
        RefererLoadJob job = new RefererLoadJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString082(), LocalizedResources.ResourceString077(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Uses the ResourceString080/076 prompt pair, the same pair every IP-address handler in this
    /// file shows.
    /// </summary>
    private void OnReportVisitsForIpAddress(object sender, EventArgs e)
    {
        AgentLoadJob job = new AgentLoadJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString080(), LocalizedResources.ResourceString076(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Passes ResourceString085 as both prompt arguments. Unlike most single-value handlers here,
    /// it runs the job's Run method rather than Load.
    /// </summary>
    private void OnReportVisitsForUser(object sender, EventArgs e)
    {
        FileLoadJob job = new FileLoadJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString085(), LocalizedResources.ResourceString085(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Same IP-address prompt as OnReportVisitsForIpAddress, feeding a UrlFilterLoadJob's Load.
    /// </summary>
    private void OnReportUniqueVisitsForIpAddress(object sender, EventArgs e)
    {
        UrlFilterLoadJob job = new UrlFilterLoadJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString080(), LocalizedResources.ResourceString076(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Same single-resource prompt as OnReportVisitsForUser, but this job's entry point is Load.
    /// </summary>
    private void OnReportUniqueVisitsForUser(object sender, EventArgs e)
    {
        LoadByHostJob job = new LoadByHostJob();
        job.Owner = this;
        job.Name = InputDialog.Prompt(LocalizedResources.ResourceString085(), LocalizedResources.ResourceString085(), string.Empty);
        if (string.IsNullOrEmpty(job.Name))
            return;
        StartStaThread(new ThreadStart(job.Load));
    }

    /// <summary>
    /// Two-step input: a key, then a date from PromptEndDate. A blank key or any dialog result
    /// other than OK ends the handler, so the thread starts only with both values set. job.Date is
    /// passed as an out argument, so it has to stay a field; a property there would not compile.
    /// </summary>
    private void OnReportHitsPerHourFromDateForIpAddress(object sender, EventArgs e)
    {
        ReportCriteriaOneJob job = new ReportCriteriaOneJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString080(), LocalizedResources.ResourceString076(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Same key-then-date sequence, with the single-resource user prompt.
    /// </summary>
    private void OnReportHitsPerHourFromDateForUser(object sender, EventArgs e)
    {
        ReportCriteriaFourJob job = new ReportCriteriaFourJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString085(), LocalizedResources.ResourceString085(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Key prompt uses the ResourceString083/078 pair, shared by every request-prefix handler here.
    /// </summary>
    private void OnReportHitsPerHourFromDateForRequestPrefix(object sender, EventArgs e)
    {
        ReportCriteriaTwoJob job = new ReportCriteriaTwoJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString078(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Key prompt uses the ResourceString084/081 pair, shared by every request-substring handler
    /// here.
    /// </summary>
    private void OnReportHitsPerHourFromDateForRequestSubstring(object sender, EventArgs e)
    {
        ReportCriteriaThreeJob job = new ReportCriteriaThreeJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString084(), LocalizedResources.ResourceString081(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// No key is asked for; the date alone is collected before the job's Run starts.
    /// </summary>
    private void OnReportHitsPerHourFromDate(object sender, EventArgs e)
    {
        ReportCriteriaZeroJob job = new ReportCriteriaZeroJob();
        job.Owner = this;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Date only, like the handler above, but with a ReportCriteriaZeroUnfilteredJob.
    /// </summary>
    private void OnReportUniqueVisitsPerHourFromDate(object sender, EventArgs e)
    {
        ReportCriteriaZeroUnfilteredJob job = new ReportCriteriaZeroUnfilteredJob();
        job.Owner = this;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Key and date as in the per-hour IP-address handler, but with the Unfiltered job variant.
    /// </summary>
    private void OnReportUniqueVisitsPerHourFromDateForIpAddress(object sender, EventArgs e)
    {
        ReportCriteriaOneUnfilteredJob job = new ReportCriteriaOneUnfilteredJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString080(), LocalizedResources.ResourceString076(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// User key and date, feeding the Unfiltered variant of the user job.
    /// </summary>
    private void OnReportUniqueVisitsPerHourFromDateForUser(object sender, EventArgs e)
    {
        ReportCriteriaFourUnfilteredJob job = new ReportCriteriaFourUnfilteredJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString085(), LocalizedResources.ResourceString085(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Request-prefix key and date, feeding the Unfiltered variant.
    /// </summary>
    private void OnReportUniqueVisitsPerHourFromDateForRequestPrefix(object sender, EventArgs e)
    {
        ReportCriteriaTwoUnfilteredJob job = new ReportCriteriaTwoUnfilteredJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString078(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Request-substring key and date, feeding the Unfiltered variant.
    /// </summary>
    private void OnReportUniqueVisitsPerHourFromDateForRequestSubstring(object sender, EventArgs e)
    {
        ReportCriteriaThreeUnfilteredJob job = new ReportCriteriaThreeUnfilteredJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString084(), LocalizedResources.ResourceString081(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Checks up front that lines are loaded, then runs the form's own ShowDailyReport on the new
    /// thread instead of a job object. The fetched list is not kept; the check only stops the
    /// thread from starting when nothing is loaded.
    /// </summary>
    private void OnCountHitsPerHour(object sender, EventArgs e)
    {
        if (GetReportLines() == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(ShowDailyReport));
    }

    /// <summary>
    /// The key is asked for before the loaded-lines check, so cancelling the prompt never shows the
    /// no-data box. The lines are only checked here, not handed to the job.
    /// </summary>
    private void OnCountHitsPerHourForIpAddress(object sender, EventArgs e)
    {
        DailyCountByKeyJob job = new DailyCountByKeyJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString080(), LocalizedResources.ResourceString076(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (GetReportLines() == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// No loaded-lines check is made here; only a blank or cancelled key stops the thread from
    /// starting.
    /// </summary>
    private void OnCountHitsPerHourForUser(object sender, EventArgs e)
    {
        MonthlyCountByKeyJob job = new MonthlyCountByKeyJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString085(), LocalizedResources.ResourceString085(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Request-prefix key for a WeeklyCountByKeyJob; as above, only the key is validated.
    /// </summary>
    private void OnCountHitsPerHourForRequestPrefix(object sender, EventArgs e)
    {
        WeeklyCountByKeyJob job = new WeeklyCountByKeyJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString078(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Request-substring key for a YearlyCountByKeyJob; only the key is validated.
    /// </summary>
    private void OnCountHitsPerHourForRequestSubstring(object sender, EventArgs e)
    {
        YearlyCountByKeyJob job = new YearlyCountByKeyJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString084(), LocalizedResources.ResourceString081(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Collects only a date, like OnReportHitsPerHourFromDate, but starts a
    /// ReportCriteriaZeroDatedJob.
    /// </summary>
    private void OnReportHitsPerMinuteFromDate(object sender, EventArgs e)
    {
        ReportCriteriaZeroDatedJob job = new ReportCriteriaZeroDatedJob();
        job.Owner = this;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// IP-address key and date for the Dated job family; either cancel ends the handler.
    /// </summary>
    private void OnReportHitsPerMinuteFromDateForIpAddress(object sender, EventArgs e)
    {
        ReportCriteriaOneDatedJob job = new ReportCriteriaOneDatedJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString080(), LocalizedResources.ResourceString076(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// User key and date, feeding a ReportCriteriaOneDatedAltJob.
    /// </summary>
    private void OnReportHitsPerMinuteFromDateForUser(object sender, EventArgs e)
    {
        ReportCriteriaOneDatedAltJob job = new ReportCriteriaOneDatedAltJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString085(), LocalizedResources.ResourceString085(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Request-prefix key and date for the Dated job family.
    /// </summary>
    private void OnReportHitsPerMinuteFromDateForRequestPrefix(object sender, EventArgs e)
    {
        ReportCriteriaTwoDatedJob job = new ReportCriteriaTwoDatedJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString078(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Request-substring key and date for the Dated job family.
    /// </summary>
    private void OnReportHitsPerMinuteFromDateForRequestSubstring(object sender, EventArgs e)
    {
        ReportCriteriaThreeDatedJob job = new ReportCriteriaThreeDatedJob();
        job.Owner = this;
        job.Key = InputDialog.Prompt(LocalizedResources.ResourceString084(), LocalizedResources.ResourceString081(), string.Empty);
        if (string.IsNullOrEmpty(job.Key))
            return;
        if (!PromptEndDate(out job.Date))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }
    #endregion

    /// <summary>
    /// Collects one ReportCriteria for each log line that falls in a one-day window after fromDate
    /// and passes the type filter, labelled with the line's hour. Type 0 keeps every line, 1 lines
    /// whose ipaddr starts with filter, 2 requests starting with filter, 3 requests containing it,
    /// and 4 lines whose User equals it ignoring case. With unique set, only the first line for
    /// each UniqueTuple, in list order, is kept. Returns null, after telling the user, when no
    /// lines are loaded, an exception is thrown or nothing matched.
    /// </summary>
    private List<ReportCriteria> BuildUniqueCriteria(int type, string filter, DateTime fromDate, bool unique)
    {
        // The window is one day long and open at both ends. With fromDate at 14:30, lines stamped
        // after 14:30 and before 14:30 the next day pass the tests below; a line stamped exactly
        // at either bound does not.
        DateTime toDate = fromDate.AddDays(1);
        // A fromDate in year 1980 or earlier keeps its lower bound but swaps the one-day upper
        // bound for the fixed date below, so the window takes in every line between them.
        if (fromDate.Year <= 1980)
        {
            toDate = new DateTime(2030, 1, 1);
        }
        // Holds the UniqueTuple values already reported; only its keys are read. It lives for the
        // whole call, so a tuple seen in one hour is skipped in every later hour too, not just
        // within its own bucket.
        Dictionary<string, int> seen = new Dictionary<string, int>();
        List<ReportCriteria> lineList = new List<ReportCriteria>();
        try
        {
            // Invoke runs SetCursor on the thread that owns the form. The matching reset sits in
            // finally, so the busy cursor is cleared on every exit, including the early null
            // return and the catch.
            this.Invoke(new CursorHandler(SetCursor), new object[] { Cursors.AppStarting });
            List<LogLine> lines = GetReportLines();
            // Null means nothing is loaded. This return still passes through finally, so the
            // cursor is reset.
            if (lines == null)
            {
                MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            // A type outside 0 to 4 matches no case and leaves the list empty, so it ends in the
            // no-results error below.
            switch (type)
            {
                case 0:
                    foreach (LogLine line in lines)
                    {
                        if (line.dt > fromDate && line.dt < toDate)
                        {
                            // Truncates the stamp to the hour, e.g. 14:37:12 becomes 14:00:00, so
                            // every line in the same hour gets the same label. The format comes
                            // from a resolved resource string.
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString(ResourceStrings.ResolveString(-1626733512));
                            if (unique)
                            {
                                // Checking ContainsKey before Add keeps duplicates out; Add on a
                                // repeated key would throw and send the whole call to the catch.
                                if (!seen.ContainsKey(line.UniqueTuple))
                                {
                                    seen.Add(line.UniqueTuple, 1);
                                    lineList.Add(new ReportCriteria(line.ipaddr, d, line.dt));
                                }
                            }
                            else
                            {
                                lineList.Add(new ReportCriteria(line.ipaddr, d, line.dt));
                            }
                        }
                    }
                    break;
                case 1:
                    foreach (LogLine line in lines)
                    {
                        // Prefix match on leading characters, not on whole address parts, so a
                        // short filter also keeps addresses whose next part merely begins with the
                        // same digits.
                        if (line.dt > fromDate && line.dt < toDate && line.ipaddr.StartsWith(filter))
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString(ResourceStrings.ResolveString(-1626733512));
                            if (unique)
                            {
                                if (!seen.ContainsKey(line.UniqueTuple))
                                {
                                    seen.Add(line.UniqueTuple, 1);
                                    lineList.Add(new ReportCriteria(line.ipaddr, d, line.dt));
                                }
                            }
                            else
                            {
                                lineList.Add(new ReportCriteria(line.ipaddr, d, line.dt));
                            }
                        }
                    }
                    break;
                case 2:
                    foreach (LogLine line in lines)
                    {
                        // Cases 2 and 3 label entries with the request rather than the address.
                        // Here the request must begin with filter, so "/docs" keeps both "/docs/a"
                        // and "/docsearch".
                        if (line.dt > fromDate && line.dt < toDate && line.request.StartsWith(filter))
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString(ResourceStrings.ResolveString(-1626733512));
                            if (unique)
                            {
                                if (!seen.ContainsKey(line.UniqueTuple))
                                {
                                    seen.Add(line.UniqueTuple, 1);
                                    lineList.Add(new ReportCriteria(line.request, d, line.dt));
                                }
                            }
                            else
                            {
                                lineList.Add(new ReportCriteria(line.request, d, line.dt));
                            }
                        }
                    }
                    break;
                case 3:
                    foreach (LogLine line in lines)
                    {
                        // IndexOf >= 0 means the filter occurs anywhere in the request, not only
                        // at its start as in case 2.
                        if (line.dt > fromDate && line.dt < toDate && line.request.IndexOf(filter) >= 0)
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString(ResourceStrings.ResolveString(-1626733512));
                            if (unique)
                            {
                                if (!seen.ContainsKey(line.UniqueTuple))
                                {
                                    seen.Add(line.UniqueTuple, 1);
                                    lineList.Add(new ReportCriteria(line.request, d, line.dt));
                                }
                            }
                            else
                            {
                                lineList.Add(new ReportCriteria(line.request, d, line.dt));
                            }
                        }
                    }
                    break;
                case 4:
                    foreach (LogLine line in lines)
                    {
                        // User must equal filter in full, ignoring case under invariant-culture
                        // rules, so a partial name does not match.
                        if (line.dt > fromDate && line.dt < toDate && line.User.Equals(filter, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString(ResourceStrings.ResolveString(-1626733512));
                            if (unique)
                            {
                                if (!seen.ContainsKey(line.UniqueTuple))
                                {
                                    seen.Add(line.UniqueTuple, 1);
                                    lineList.Add(new ReportCriteria(line.User, d, line.dt));
                                }
                            }
                            else
                            {
                                lineList.Add(new ReportCriteria(line.User, d, line.dt));
                            }
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            // Only the stack trace goes to Debug.Error; the exception message reaches the user
            // through ShowError, invoked onto the form's thread.
            Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
            this.Invoke(new GraphInvoker(ShowError), new object[] { LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098() });
            // Like the other failure paths, null here means the user has already been told why.
            return null;
        }
        finally
        {
            this.Invoke(new CursorHandler(SetCursor), new object[] { Cursors.Default });
        }

        // An empty result counts as a failure: the user gets a message and the caller gets null,
        // never an empty list.
        if (lineList.Count == 0)
        {
            this.Invoke(new GraphInvoker(ShowError), new object[] { LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142) });
            return null;
        }

        return lineList;
    }

    /// <summary>
    /// Same window, type filters and failure handling as BuildUniqueCriteria, but with no unique
    /// option and labels cut to the minute rather than the hour. Every matching line yields exactly
    /// one entry.
    /// </summary>
    private List<ReportCriteria> BuildCriteria(int type, string filter, DateTime fromDate)
    {
        // Bounds work as in BuildUniqueCriteria: one day, open at both ends, widened to the fixed
        // end date for early years.
        DateTime toDate = fromDate.AddDays(1);
        if (fromDate.Year <= 1980)
        {
            toDate = new DateTime(2030, 1, 1);
        }
        List<ReportCriteria> lineList = new List<ReportCriteria>();
        try
        {
            this.Invoke(new CursorHandler(SetCursor), new object[] { Cursors.AppStarting });
            List<LogLine> lines = GetReportLines();
            if (lines == null)
            {
                MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            switch (type)
            {
                case 0:
                    foreach (LogLine line in lines)
                    {
                        if (line.dt > fromDate && line.dt < toDate)
                        {
                            // Keeps the hour and minute and drops the seconds, so 14:37:12 becomes
                            // 14:37:00. The format string differs from the hourly one used in
                            // BuildUniqueCriteria.
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, line.dt.Minute, 0).ToString(ResourceStrings.ResolveString(-1626733111));
                            lineList.Add(new ReportCriteria(line.ipaddr, d, line.dt));
                        }
                    }
                    break;
                case 1:
                    foreach (LogLine line in lines)
                    {
                        if (line.dt > fromDate && line.dt < toDate && line.ipaddr.StartsWith(filter))
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, line.dt.Minute, 0).ToString(ResourceStrings.ResolveString(-1626733111));
                            lineList.Add(new ReportCriteria(line.ipaddr, d, line.dt));
                        }
                    }
                    break;
                case 2:
                    foreach (LogLine line in lines)
                    {
                        if (line.dt > fromDate && line.dt < toDate && line.request.StartsWith(filter))
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, line.dt.Minute, 0).ToString(ResourceStrings.ResolveString(-1626733111));
                            lineList.Add(new ReportCriteria(line.request, d, line.dt));
                        }
                    }
                    break;
                case 3:
                    foreach (LogLine line in lines)
                    {
                        if (line.dt > fromDate && line.dt < toDate && line.request.IndexOf(filter) >= 0)
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, line.dt.Minute, 0).ToString(ResourceStrings.ResolveString(-1626733111));
                            lineList.Add(new ReportCriteria(line.request, d, line.dt));
                        }
                    }
                    break;
                case 4:
                    foreach (LogLine line in lines)
                    {
                        if (line.dt > fromDate && line.dt < toDate && line.User.Equals(filter, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string d = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, line.dt.Minute, 0).ToString(ResourceStrings.ResolveString(-1626733111));
                            lineList.Add(new ReportCriteria(line.User, d, line.dt));
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
            this.Invoke(new GraphInvoker(ShowError), new object[] { LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098() });
            return null;
        }
        finally
        {
            this.Invoke(new CursorHandler(SetCursor), new object[] { Cursors.Default });
        }

        // As in BuildUniqueCriteria, a filter that matched nothing turns into an error message and
        // a null result.
        if (lineList.Count == 0)
        {
            this.Invoke(new GraphInvoker(ShowError), new object[] { LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142) });
            return null;
        }

        return lineList;
    }

    /// <summary>
    /// Counts lines per hour across all loaded lines, with no date window. The type codes mean the
    /// same as in the builders above, and ipAddrFilter is the value tested for every type,
    /// including the request and user filters. Returns null, after telling the user, when nothing
    /// is loaded, an exception is thrown or the result is empty.
    /// </summary>
    private Dictionary<DateTime, ReportCount> BuildStatusCodeCounts(int type, string ipAddrFilter)
    {
        Dictionary<DateTime, ReportCount> summary = new Dictionary<DateTime, ReportCount>();
        try
        {
            this.Invoke(new CursorHandler(SetCursor), new object[] { Cursors.AppStarting });
            List<LogLine> lines = GetReportLines();
            if (lines == null)
            {
                MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            // Each line creates or reuses its hour bucket before the filter is checked. So every
            // hour with any line gets an entry, and a Count of 0 means lines existed in that hour
            // but none passed.
            foreach (LogLine line in lines)
            {
                // Hour key: minutes and seconds are dropped, so 14:05 and 14:59 on the same day
                // share a bucket.
                DateTime index = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0);
                StatusCodesCount counter = null;
                if (summary.ContainsKey(index))
                {
                    // The dictionary's value type is ReportCount, so the stored StatusCodesCount
                    // is cast back. The Add below compiles only because StatusCodesCount is
                    // assignable to ReportCount.
                    counter = (StatusCodesCount)summary[index];
                }
                else
                {
                    counter = new StatusCodesCount();
                    counter.Count = 0;
                    counter.Date = index;
                    // Name is the same hour, formatted with the hourly format string used in
                    // BuildUniqueCriteria.
                    counter.Name = index.ToString(ResourceStrings.ResolveString(-1626733512));
                    summary.Add(index, counter);
                }
                // An unknown type leaves every counter at zero but still creates the buckets.
                switch (type)
                {
                    case 0:
                        counter.Count++;
                        break;
                    case 1:
                        if (line.ipaddr.StartsWith(ipAddrFilter))
                        {
                            counter.Count++;
                        }
                        break;
                    case 2:
                        if (line.request.StartsWith(ipAddrFilter))
                        {
                            counter.Count++;
                        }
                        break;
                    case 3:
                        if (line.request.IndexOf(ipAddrFilter) >= 0)
                        {
                            counter.Count++;
                        }
                        break;
                    case 4:
                        if (line.User.Equals(ipAddrFilter, StringComparison.InvariantCultureIgnoreCase))
                        {
                            counter.Count++;
                        }
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
            this.Invoke(new GraphInvoker(ShowError), new object[] { LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098() });
            return null;
        }
        finally
        {
            this.Invoke(new CursorHandler(SetCursor), new object[] { Cursors.Default });
        }

        // Buckets are made before filtering, so this branch is reached only when the loaded list
        // held no lines at all, not when the filter matched nothing.
        if (summary.Count == 0)
        {
            this.Invoke(new GraphInvoker(ShowError), new object[] { LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142) });
            return null;
        }

        return summary;
    }

    /// <summary>
    /// Lines are fetched before any date prompt, and the sender is stored on the job as Source.
    /// From and To both default to now. Only when the command came from fifthMenuItem22 is the user
    /// asked for a range starting 30 days back, and cancelling that dialog ends the handler. Any
    /// other sender starts the job with From and To both set to now.
    /// </summary>
    private void OnReportUniqueVisits(object sender, EventArgs e)
    {
        RangeFilterJob job = new RangeFilterJob();
        job.Owner = this;
        job.Source = sender;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        job.From = DateTime.Now;
        job.To = DateTime.Now;
        // && short-circuits, so the range dialog opens only for that one menu item.
        if (job.Source == fifthMenuItem22 && !PromptDateRange(30, out job.From, out job.To))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.Run));
    }

    /// <summary>
    /// Hands the loaded lines to the job and runs its TruncateToMonth method, the same method name
    /// OnReportHitsPerMonth runs on a MonthReport.
    /// </summary>
    private void OnReportUniqueVisitsPerMonth(object sender, EventArgs e)
    {
        MonthTruncateJob job = new MonthTruncateJob();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.TruncateToMonth));
    }

    /// <summary>
    /// No prompt: the loaded lines go to the job and its LoadNewVisitorLines runs.
    /// </summary>
    private void OnReportUniqueVisitsWithoutRobotsTxtAddresses(object sender, EventArgs e)
    {
        LineListCarrier job = new LineListCarrier();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.LoadNewVisitorLines));
    }

    /// <summary>
    /// No prompt: the loaded lines go to the job and its FilterByIp runs.
    /// </summary>
    private void OnReportVisitsFromRobotsTxtAddresses(object sender, EventArgs e)
    {
        IpStatisticsFilterJob job = new IpStatisticsFilterJob();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.FilterByIp));
    }

    /// <summary>
    /// No prompt: the loaded lines go to a CodeChartState and its LoadReturningVisitorLines runs.
    /// </summary>
    private void OnReportVisitsFromBotAddresses(object sender, EventArgs e)
    {
        CodeChartState job = new CodeChartState();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.LoadReturningVisitorLines));
    }

    /// <summary>
    /// The answer goes to job.Path rather than to a Name or Key, using the ResourceString086/079
    /// prompt pair. The job's LoadPageLines runs on the thread.
    /// </summary>
    private void OnReportVisitsForUserAgent(object sender, EventArgs e)
    {
        AddressSearchState job = new AddressSearchState();
        job.Owner = this;
        job.Path = InputDialog.Prompt(LocalizedResources.ResourceString086(), LocalizedResources.ResourceString079(), string.Empty);
        if (string.IsNullOrEmpty(job.Path))
            return;
        StartStaThread(new ThreadStart(job.LoadPageLines));
    }

    /// <summary>
    /// Same prompt and Path field as the handler above; the job's LoadPathLines runs instead.
    /// </summary>
    private void OnReportUniqueVisitsForUserAgent(object sender, EventArgs e)
    {
        PathLoader job = new PathLoader();
        job.Owner = this;
        job.Path = InputDialog.Prompt(LocalizedResources.ResourceString086(), LocalizedResources.ResourceString079(), string.Empty);
        if (string.IsNullOrEmpty(job.Path))
            return;
        StartStaThread(new ThreadStart(job.LoadPathLines));
    }

    /// <summary>
    /// Asks for two values in one dialog. Both fields start as empty strings and are passed by ref,
    /// so the dialog's answers land directly in the job, and they must stay fields for ref to
    /// compile. The thread starts only when the prompt returns true; unlike the single-value
    /// handlers, blank answers are not rejected.
    /// </summary>
    private void OnReportUniqueVisitsForRequestAndUserAgent(object sender, EventArgs e)
    {
        FilteredLoader job = new FilteredLoader();
        job.Owner = this;
        job.FirstValue = string.Empty;
        job.SecondValue = string.Empty;
        if (!InputDialog.Prompt(ResourceStrings.ResolveString(-1626733081), ResourceStrings.ResolveString(-1626733061), ref job.FirstValue, ResourceStrings.ResolveString(-1626733158), ref job.SecondValue))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.LoadFilteredLines));
    }

    /// <summary>
    /// Two-value prompt as above, with its own resolved labels, feeding a RangeLoader's
    /// LoadRangeLines.
    /// </summary>
    private void OnReportUniqueVisitsForIpAddressAndRequest(object sender, EventArgs e)
    {
        RangeLoader job = new RangeLoader();
        job.Owner = this;
        job.FirstValue = string.Empty;
        job.SecondValue = string.Empty;
        if (!InputDialog.Prompt(ResourceStrings.ResolveString(-1626733244), ResourceStrings.ResolveString(-1626733209), ref job.FirstValue, ResourceStrings.ResolveString(-1626733299), ref job.SecondValue))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.LoadRangeLines));
    }

    /// <summary>
    /// Two-value prompt whose second label matches the one in the handler above; the job is a
    /// BetweenLoader.
    /// </summary>
    private void OnReportUniqueVisitsForCountryAndRequest(object sender, EventArgs e)
    {
        BetweenLoader job = new BetweenLoader();
        job.Owner = this;
        job.FirstValue = string.Empty;
        job.SecondValue = string.Empty;
        if (!InputDialog.Prompt(ResourceStrings.ResolveString(-1626733280), ResourceStrings.ResolveString(-1626703162), ref job.FirstValue, ResourceStrings.ResolveString(-1626733299), ref job.SecondValue))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.LoadBetweenLines));
    }

    /// <summary>
    /// The answer is stored in job.Value, and a blank or cancelled input stops the handler.
    /// </summary>
    private void OnReportVisitsForCountry(object sender, EventArgs e)
    {
        SaveAddressState job = new SaveAddressState();
        job.Owner = this;
        job.Value = InputDialog.Prompt(LocalizedResources.ResourceString071(), LocalizedResources.ResourceString145(), string.Empty);
        if (string.IsNullOrEmpty(job.Value))
            return;
        StartStaThread(new ThreadStart(job.LoadSingleValueLines));
    }

    /// <summary>
    /// Same country prompt as above; the job's LoadValueLines runs.
    /// </summary>
    private void OnReportUniqueVisitsForCountry(object sender, EventArgs e)
    {
        SaveRequestState job = new SaveRequestState();
        job.Owner = this;
        job.Value = InputDialog.Prompt(LocalizedResources.ResourceString071(), LocalizedResources.ResourceString145(), string.Empty);
        if (string.IsNullOrEmpty(job.Value))
            return;
        StartStaThread(new ThreadStart(job.LoadValueLines));
    }

    #region static method
    /// <summary>
    /// Offers a date that defaults to the given number of days before now, keeping the current time
    /// of day; for example, days = 30 offers now minus 30 days. fromDate is passed by ref, so the
    /// out value is whatever the dialog leaves in it, and the result is true only when the dialog
    /// returns OK.
    /// </summary>
    private static bool PromptStartDate(int days, out DateTime fromDate)
    {
        fromDate = DateTime.Now.Subtract(new TimeSpan(days, 0, 0, 0));
        if (DateTimeForm.Show(LocalizedResources.ResourceString053(), LocalizedResources.ResourceString241(), ref fromDate) != System.Windows.Forms.DialogResult.OK)
            return false;
        return true;
    }
    /// <summary>
    /// Two-date variant: start defaults to now minus days and end to now, so days = 2 offers the
    /// last 48 hours. Both out values are assigned before the dialog because C# requires out
    /// parameters to be set on every path, including the false return.
    /// </summary>
    private static bool PromptDateRange(int days, out DateTime fromDate, out DateTime toDate)
    {
        fromDate = DateTime.Now.Subtract(new TimeSpan(days, 0, 0, 0));
        toDate = DateTime.Now;
        if (DateTimeForm.Show(LocalizedResources.ResourceString054(), LocalizedResources.ResourceString241(), LocalizedResources.ResourceString240(), ref fromDate, ref toDate) != System.Windows.Forms.DialogResult.OK)
            return false;
        return true;
    }
    /// <summary>
    /// Single date defaulting to the current moment rather than an earlier day; the handlers store
    /// the result in job.Date.
    /// </summary>
    private static bool PromptEndDate(out DateTime fromDate)
    {
        fromDate = DateTime.Now;
        if (
            DateTimeForm.Show(LocalizedResources.ResourceString053(), LocalizedResources.ResourceString242(), ref fromDate) !=
            System.Windows.Forms.DialogResult.OK)
            return false;
        return true;
    }
    #endregion

    /// <summary>
    /// Target of the CursorHandler delegates the builders pass to Invoke, so the cursor change
    /// happens on the form's own thread.
    /// </summary>
    public void SetCursor(Cursor cursor)
    {
        this.Cursor = cursor;
    }

    /// <summary>
    /// Target of the GraphInvoker delegates. Resets the cursor first, then shows a modal box with
    /// an exclamation icon that stays open until the user closes it.
    /// </summary>
    public void ShowError(string message, string title)
    {
        this.Cursor = Cursors.Default;
        MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Lines are checked first, so with nothing loaded the date dialog never appears. The range
    /// defaults to the last two days, and cancelling it ends the handler before PagesInRange runs.
    /// StartDate and EndDate are passed as out arguments, so they must be fields.
    /// </summary>
    private void OnReportRequestFoldersInDateRange(object sender, EventArgs e)
    {
        DetailedReportState job = new DetailedReportState();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        if (!PromptDateRange(2, out job.StartDate, out job.EndDate))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.PagesInRange));
    }

    /// <summary>
    /// Same inputs and order as the handler above; only the job type and its PagesInRangeStripped
    /// method differ.
    /// </summary>
    private void OnReportRequestPagesInDateRange(object sender, EventArgs e)
    {
        ExtendedReportState job = new ExtendedReportState();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        if (!PromptDateRange(2, out job.StartDate, out job.EndDate))
        {
            return;
        }
        StartStaThread(new ThreadStart(job.PagesInRangeStripped));
    }

    /// <summary>
    /// Runs TruncateToMonth on a MonthReport built from the loaded lines, with no further input.
    /// </summary>
    private void OnReportHitsPerMonth(object sender, EventArgs e)
    {
        MonthReport job = new MonthReport();
        job.Owner = this;
        job.Lines = GetReportLines();
        if (job.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        StartStaThread(new ThreadStart(job.TruncateToMonth));
    }
}
