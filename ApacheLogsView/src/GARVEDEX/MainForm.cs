/*
 * Filters, highlights and graphs the log lines of the selected tab, and handles the main window's
 * menu and toolbar events. A filter is saved to or loaded from a file and checked before use.
 * ApplyFilter then runs every line the tab's list view holds through a chain of per-field tests
 * and collects the lines that pass into the view's filtered list. Highlighting goes through
 * PrepareColorCriteria, which parses address criteria once and then lets
 * BuildLogLineHighlightColor set per-column colors on each line; the clear handler resets those
 * colors. The per-tab state lives in the LoggerInfo and DummyListView returned by GetLoggerInfo
 * and GetLogListView, which both the filter code and the highlight code read and update.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using GARVEDEX.Parser;

using System.Net.FtpClient;
using GARVEDEX.Common;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace GARVEDEX
{
    public sealed partial class MainForm : Form
    {
        private void saveFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null result means there is no filter to save, so the user is warned and no dialog
            // opens.
            Filter filter = this.SelectedFilter();
            if (filter == null)
            {
                MessageBox.Show(this, "No filter is currently applied.", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // DefaultExt is appended when the user types a name without an extension, and
            // OverwritePrompt asks before an existing file is replaced; cancelling returns without
            // writing anything.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".garvedex";
            dlg.Title = "Save Filter File As";
            dlg.OverwritePrompt = true;
            dlg.Filter = "GARVEDEX Filter Files|*.garvedex";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Filter.Save(dlg.FileName, filter);
        }
        private void loadFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "GARVEDEX Filter Files|*.garvedex";
            dlg.Title = "Open Filter File";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Load's result is checked for null, and a null result is reported as an invalid file
            // below; CheckUnlocked is given bool_0 and runs before the validity checks, only when
            // a filter was produced.
            Filter filter = Filter.Load(dlg.FileName);
            if (filter != null)
            {
                filter.CheckUnlocked(this.bool_0);
            }
            if (filter == null || !filter.ValidFilter())
            {
                MessageBox.Show(this, "Invalid Filter file. Unable to load filter.", "Load Filter File", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string invalidRegex;
            // ValidRegex hands back the offending pattern through invalidRegex, which the message
            // shows; rejecting it here matters because the filter and highlight code pass patterns
            // straight to Regex.IsMatch, which throws on an invalid pattern.
            if (!filter.ValidRegex(out invalidRegex))
            {
                MessageBox.Show(this, "Invalid Regex detected in Filter: " + invalidRegex, "Load Filter File", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (filter != null)
            {
                this.UseLoadedFilter(filter);
            }
        }

        private void toolStripBtnAFEnabled2_Click(object sender, EventArgs e)
        {
            // Each click flips the filter toolbar between shown and hidden.
            this.toolStripAFilter.Visible = !this.toolStripAFilter.Visible;
        }

        private void resetListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoggerInfo loggerInfo = GetLoggerInfo();
            if (loggerInfo == null)
            {
                return;
            }
            // Dropping the stored filter and switching the view back to OrigList shows the
            // unfiltered lines again; the lines themselves are not changed.
            loggerInfo.filter = null;
            DummyListView logListView = GetLogListView();
            logListView.SetMode(DummyListViewMode.OrigList);
            this.SetToolbarState(false);
            this.lbStatusStripNotify.Text = "Showing Apache Logs";
        }

        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the contact page address to the shell, which opens it with the default
            // handler.
            Process.Start("http://www.contact-portal.example/contactus.php");
        }

        private void viewFTPMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every click creates a new non-modal window, so several can be open at once.
            FtpLogVerbose ftplog = new FtpLogVerbose();
            ftplog.Show();
        }
        #region LogLine Highlight

        private void applyLogLineHighlightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without any tab there is no list to color, so the user is told and nothing else
            // happens.
            if (this.tabControl1.TabPages.Count == 0)
            {
                MessageBox.Show(this, "You must have 1 or more log tabs open", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            LoggerInfo loggerInfo = GetLoggerInfo();
            if (loggerInfo == null)
            {
                return;
            }
            // A tab with no saved highlight starts from an empty list so the dialog has something
            // to edit.
            HighlightColorCriteriaList hList = loggerInfo.Highlight;
            if (hList == null)
            {
                hList = new HighlightColorCriteriaList();
            }
            // ShowDlg takes hList by ref and may replace it, and its result is used only when the
            // dialog closes with OK.
            if (LogLineColors.ShowDlg(ref hList, this.bool_0) == DialogResult.OK)
            {
                if (hList != null && hList.HighlightCriteria.Count > 0)
                {
                    // Old colors are cleared first because BuildLogLineHighlightColor only sets
                    // colors on a match and never resets them, so colors from removed criteria
                    // would otherwise stay; the clear also nulls Highlight, which is why Highlight
                    // is assigned after it.
                    this.clearLogLineHighlightToolStripMenuItem_Click(sender, e);
                    loggerInfo.Highlight = hList;
                    // Passing false makes PrepareColorCriteria recolor the current lines now, and
                    // Invalidate repaints the list with the new colors.
                    this.PrepareColorCriteria(hList, false);
                    loggerInfo.lv.Invalidate();
                }
                else
                {
                    // An empty list after OK means all highlighting is removed.
                    this.clearLogLineHighlightToolStripMenuItem_Click(sender, e);
                }
            }
        }
        private void clearLogLineHighlightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.TabPages.Count == 0)
            {
                MessageBox.Show(this, "You must have 1 or more log tabs open", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            LoggerInfo loggerInfo = GetLoggerInfo();
            if (loggerInfo == null)
            {
                return;
            }
            // Nulling Highlight forgets the criteria, and the loop below strips the colors already
            // written onto the lines.
            loggerInfo.Highlight = null;
            DummyListView logListv = GetLogListView();
            try
            {
                logListv.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                // Color.Empty in each of the four color fields marks a line as having no
                // highlight; the finally block restores layout, repaints and resets the cursor
                // even if the loop throws.
                List<LogLine> lines = this.CurrentLogLines();
                foreach (LogLine logLine in lines)
                {
                    logLine.IPAddressColor = Color.Empty;
                    logLine.RequestColor = Color.Empty;
                    logLine.ReferrerColor = Color.Empty;
                    logLine.UserAgentColor = Color.Empty;
                }
            }
            finally
            {
                logListv.ResumeLayout();
                logListv.Invalidate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies the criteria in list order, skipping Ignore entries. Each match assigns its
        /// color, so when two criteria on the same column both match, the later one wins; for
        /// example, a request criterion "/img" colored red followed by "/img/logo" colored blue
        /// leaves "/img/logo.png" blue.
        /// </summary>
        private void BuildLogLineHighlightColor(LogLine logLine, HighlightColorCriteriaList hLst)
        {
            foreach (HighlightColorCriteria hCriteria in hLst.HighlightCriteria)
            {
                if (hCriteria.Column == LogLineCriteria.IPAddress && hCriteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    if (hCriteria.IncludeType == IncludeExcludeIgnore.Include)
                    {
                        if ((hCriteria.ipAddresses.Count > 1 && hCriteria.ipAddresses.ContainsKey(logLine.ipaddr)) ||
                           (hCriteria.ipAddresses.Count <= 1 && logLine.ipaddr.IndexOf(hCriteria.Criteria) == 0))
                        {
                            logLine.IPAddressColor = hCriteria.ColorCode;
                        }
                        // Include is settled at this point, so the regex test below is skipped for
                        // this criterion.
                        continue;
                    }
                    // IgnoreRegex entries still evaluate the pattern, but only Regex entries
                    // assign a color, and Exclude entries set no color in any column.
                    if ((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) || (hCriteria.IncludeType == IncludeExcludeIgnore.IgnoreRegex))
                    {
                        bool matched = Regex.IsMatch(logLine.ipaddr, hCriteria.Criteria, RegexOptions.IgnoreCase);
                        if ((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) && matched)
                        {
                            logLine.IPAddressColor = hCriteria.ColorCode;
                        }
                    }
                }
                else if (hCriteria.Column == LogLineCriteria.Referrer && hCriteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    // Include here is a case-sensitive substring test through IndexOf, while the
                    // regex branch matches case-insensitively; a null referrer is never colored.
                    if (hCriteria.IncludeType == IncludeExcludeIgnore.Include && logLine.referrer != null && logLine.referrer.IndexOf(hCriteria.Criteria) >= 0)
                    {
                        logLine.ReferrerColor = hCriteria.ColorCode;
                    }
                    else if (((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) || (hCriteria.IncludeType == IncludeExcludeIgnore.IgnoreRegex)) && (logLine.referrer != null))
                    {
                        bool matched = Regex.IsMatch(logLine.referrer, hCriteria.Criteria, RegexOptions.IgnoreCase);
                        if ((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) && matched)
                        {
                            logLine.ReferrerColor = hCriteria.ColorCode;
                        }
                    }
                }
                else if (hCriteria.Column == LogLineCriteria.Request && hCriteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    // The request column follows the same rules as the referrer column: a
                    // substring test for Include, a case-insensitive pattern for Regex, and no
                    // color when the field is null.
                    if (hCriteria.IncludeType == IncludeExcludeIgnore.Include && logLine.request != null && logLine.request.IndexOf(hCriteria.Criteria) >= 0)
                    {
                        logLine.RequestColor = hCriteria.ColorCode;
                    }
                    else if (((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) || (hCriteria.IncludeType == IncludeExcludeIgnore.IgnoreRegex))&& (logLine.request != null))
                    {
                        bool matched = Regex.IsMatch(logLine.request, hCriteria.Criteria, RegexOptions.IgnoreCase);
                        if ((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) && matched)
                        {
                            logLine.RequestColor = hCriteria.ColorCode;
                        }
                    }
                }
                else if (hCriteria.Column == LogLineCriteria.UserAgent && hCriteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    // The user agent column follows the same rules, with its own color field.
                    if (hCriteria.IncludeType == IncludeExcludeIgnore.Include && logLine.useragent != null && logLine.useragent.IndexOf(hCriteria.Criteria) >= 0)
                    {
                        logLine.UserAgentColor = hCriteria.ColorCode;
                    }
                    else if (((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) || (hCriteria.IncludeType == IncludeExcludeIgnore.IgnoreRegex))&& logLine.useragent != null)
                    {
                        bool matched = Regex.IsMatch(logLine.useragent, hCriteria.Criteria, RegexOptions.IgnoreCase);
                        if ((hCriteria.IncludeType == IncludeExcludeIgnore.Regex) && matched)
                        {
                            logLine.UserAgentColor = hCriteria.ColorCode;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses the address criteria into lookup sets and then, unless skipUpdate is true,
        /// recolors every line of the current tab; callers that pass true get only the parsing
        /// step.
        /// </summary>
        private void PrepareColorCriteria(HighlightColorCriteriaList list, bool skipUpdate)
        {
            foreach (HighlightColorCriteria item in list.HighlightCriteria)
            {
                if (item.Column == LogLineCriteria.IPAddress)
                {
                    // Empty address text turns the criterion into Ignore on the item itself, so
                    // BuildLogLineHighlightColor skips it from then on.
                    if (string.IsNullOrEmpty(item.Criteria))
                    {
                        item.IncludeType = IncludeExcludeIgnore.Ignore;
                    }
                    else
                    {
                        Dictionary<string, int> list2 = new Dictionary<string, int>();
                        string[] split = item.Criteria.Split(new char[]{';',','}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string ip in split)
                        {
                            if (!list2.ContainsKey(ip))
                            {
                                list2.Add(ip, 1);
                            }
                        }
                        // With only one distinct address, an empty dictionary is stored so that
                        // BuildLogLineHighlightColor's Count <= 1 branch prefix-matches the
                        // Criteria text instead.
                        if (list2.Count > 1)
                        {
                            item.ipAddresses = list2;
                        }
                        else
                        {
                            item.ipAddresses = new Dictionary<string, int>();
                        }
                    }
                }
            }
            if (skipUpdate)
            {
                return;
            }
            DummyListView logListv = GetLogListView();
            LoggerInfo loggerInfo = GetLoggerInfo();
            // Without a list view, the user gets the NullLogTab message and no line is colored.
            if (logListv == null)
            {
                MessageBox.Show(this, NullLogTab, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                logListv.SuspendLayout();
                this.lbStatusStripNotify.Text = "Building Loglines Highlight Color";
                this.Cursor = Cursors.WaitCursor;
                // DoEvents lets the status text and wait cursor paint before the loop, which can
                // run for a long time.
                Application.DoEvents();
                List<LogLine> lines = this.CurrentLogLines();
                // Colors are only added here, never reset; the apply handler clears them
                // beforehand.
                foreach (LogLine logLine in lines)
                {
                    this.BuildLogLineHighlightColor(logLine, list);
                }
            }
            finally
            {
                logListv.ResumeLayout();
                this.Cursor = Cursors.Default;
                // The finally block sets the status text and restores the cursor even when
                // coloring fails.
                this.lbStatusStripNotify.Text = "Built ReqLine Highlight Color";
            }
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (this.icontainer_0 != null))
            {
                this.icontainer_0.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the view's FilterItems from the lines it currently holds, keeping a line only
        /// if it passes every active test. The tests run in order: date, status, address, request
        /// type, referrer, request, user agent, user, virtual host, and then the optional
        /// one-line-per-address rule. A failed test moves on to the next line, and a test whose
        /// mode is Ignore always passes.
        /// </summary>
        private void ApplyFilter(Filter filter)
        {
            Dictionary<string, int> logIpAdresses = new Dictionary<string, int>();
            // Empty address text switches the address test off by changing the filter object
            // itself, which is the object stored on the logger below.
            if (string.IsNullOrEmpty(filter.IPAddress))
            {
                filter.IPAddressInclude = IncludeExcludeIgnore.Ignore;
            }
            else
            {
                // Parsed like PrepareColorCriteria, but the single-address branch below checks
                // Count == 1, so text made only of separators such as ";" gives a count of 0, and
                // then both Include and Exclude fail and every line is dropped.
                string[] split = filter.IPAddress.Split(new char[]{';',','}, StringSplitOptions.RemoveEmptyEntries);
                foreach (string ip in split)
                {
                    if (!logIpAdresses.ContainsKey(ip))
                    {
                        logIpAdresses.Add(ip, 1);
                    }
                }
            }
            DummyListView CurrentLoggerLVFilteredList = this.GetLogListView();
            LoggerInfo currentLogger = this.GetLoggerInfo();
            if (CurrentLoggerLVFilteredList == null)
            {
                MessageBox.Show(this, NullLogTab, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            int upperStatusCode;
            int lowerStatusCode;
            // ComputeStatusCode supplies the bounds, which both comparisons below treat as
            // inclusive.
            filter.ComputeStatusCode(out lowerStatusCode, out upperStatusCode);
            Dictionary<string, byte> UniqueIPsDict = null;
            // The dictionary exists only when the Unique IPs menu item is checked, and its null
            // state turns the uniqueness step off.
            if (this.uniqueIPsToolStripMenuItem.Checked)
            {
                UniqueIPsDict = new Dictionary<string, byte>();
            }

            try
            {
                CurrentLoggerLVFilteredList.SuspendLayout();
                this.lbStatusStripNotify.Text = "Applying Filter";
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // The source lines are taken before SetMode switches to FilterChanging, and
                // FilterItems is then replaced by a fresh list that the loop fills.
                List<LogLine> AllLogLines = CurrentLoggerLVFilteredList.CurrentItems;
                CurrentLoggerLVFilteredList.SetMode(DummyListViewMode.FilterChanging);

                CurrentLoggerLVFilteredList.FilterItems = new List<LogLine>();
                // The assignment is made while holding the lock on the LoggerInfo, so it cannot
                // interleave with other code that locks the same instance.
                lock (currentLogger)
                {
                    currentLogger.filter = filter;
                }
                foreach (LogLine logLine in AllLogLines)
                {
                    // Both date bounds are inclusive, so a line stamped exactly at DtEnd is kept
                    // under Include and dropped under Exclude.
                    if (!((filter.DtRangeInclude == IncludeExcludeIgnore.Ignore) || ((filter.DtRangeInclude == IncludeExcludeIgnore.Include) && logLine.DateT >= filter.DtStart && logLine.DateT <= filter.DtEnd) || ((filter.DtRangeInclude == IncludeExcludeIgnore.Exclude) && (logLine.DateT < filter.DtStart || logLine.DateT > filter.DtEnd))))
                    {
                        continue;
                    }
                    // With bounds 400 and 499, Include keeps a 404 line and drops a 200 line, and
                    // Exclude does the reverse.
                    if (!((filter.StatusInclude == IncludeExcludeIgnore.Ignore) || ((filter.StatusInclude == IncludeExcludeIgnore.Include) && lowerStatusCode <= logLine.code && upperStatusCode >= logLine.code) || ((filter.StatusInclude == IncludeExcludeIgnore.Exclude) && (logLine.code < lowerStatusCode || logLine.code > upperStatusCode))))
                    {
                        continue;
                    }
                    if (filter.IPAddressInclude != IncludeExcludeIgnore.Ignore)
                    {
                        if (((filter.IPAddressInclude == IncludeExcludeIgnore.Include) && ((logIpAdresses.Count > 1 && logIpAdresses.ContainsKey(logLine.ipaddr)) || (logIpAdresses.Count == 1 && logLine.ipaddr.IndexOf(filter.IPAddress) == 0))) || ((filter.IPAddressInclude == IncludeExcludeIgnore.Exclude) && ((logIpAdresses.Count > 1 && !logIpAdresses.ContainsKey(logLine.ipaddr)) || (logIpAdresses.Count == 1 && !logLine.ipaddr.StartsWith(filter.IPAddress)))))
                        {
                        }
                        else if ((filter.IPAddressInclude == IncludeExcludeIgnore.Regex) || (filter.IPAddressInclude == IncludeExcludeIgnore.IgnoreRegex))
                        {
                            // Regex keeps lines whose address matches, and IgnoreRegex keeps lines
                            // whose address does not match; any other mode that failed the test
                            // above falls to the final else and is dropped.
                            bool matched = Regex.IsMatch(logLine.ipaddr, filter.IPAddress, RegexOptions.IgnoreCase);
                            if ((!((filter.IPAddressInclude == IncludeExcludeIgnore.Regex) && matched) && !((filter.IPAddressInclude == IncludeExcludeIgnore.IgnoreRegex) && !matched)))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    // RequestTypeB is compared for equality with the line's RType: Include keeps
                    // lines that are equal and Exclude keeps lines that differ.
                    if (!((filter.RequestTypeInclude == IncludeExcludeIgnore.Ignore) || ((filter.RequestTypeInclude == IncludeExcludeIgnore.Include) && filter.RequestTypeB == logLine.RType) || ((filter.RequestTypeInclude == IncludeExcludeIgnore.Exclude) && filter.RequestTypeB != logLine.RType)))
                    {
                        continue;
                    }
                    if (filter.RefererInclude != IncludeExcludeIgnore.Ignore)
                    {
                        // Include and Exclude are case-sensitive substring tests. A null referrer
                        // fails every mode and reaches the final else, so such lines are dropped
                        // whenever this test is active; with Exclude "search", both referrers
                        // containing "search" and missing referrers are removed.
                        if (((filter.RefererInclude == IncludeExcludeIgnore.Include) && (logLine.referrer != null) && (logLine.referrer.IndexOf(filter.Referer) >= 0)) || ((filter.RefererInclude == IncludeExcludeIgnore.Exclude) && (logLine.referrer != null) && (logLine.referrer.IndexOf(filter.Referer) < 0)))
                        {
                        }
                        else if (((filter.RefererInclude == IncludeExcludeIgnore.Regex) || (filter.RefererInclude == IncludeExcludeIgnore.IgnoreRegex)) && (logLine.referrer != null))
                        {
                            // The pattern matches case-insensitively, the same as in every regex
                            // test in this loop.
                            bool matched = Regex.IsMatch(logLine.referrer, filter.Referer, RegexOptions.IgnoreCase);
                            if ((!((filter.RefererInclude == IncludeExcludeIgnore.Regex) && matched) && !((filter.RefererInclude == IncludeExcludeIgnore.IgnoreRegex) && !matched)))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if (filter.RequestInclude != IncludeExcludeIgnore.Ignore)
                    {
                        // This test uses the same pass rules as the referrer test, applied to the
                        // request text.
                        if (((filter.RequestInclude == IncludeExcludeIgnore.Include) && (logLine.request != null) && (logLine.request.IndexOf(filter.Request) >= 0)) || ((filter.RequestInclude == IncludeExcludeIgnore.Exclude) && (logLine.request != null) && (logLine.request.IndexOf(filter.Request) < 0)))
                        {
                        }
                        else if (((filter.RequestInclude == IncludeExcludeIgnore.Regex) || (filter.RequestInclude == IncludeExcludeIgnore.IgnoreRegex)) && (logLine.request != null))
                        {
                            bool matched = Regex.IsMatch(logLine.request, filter.Request, RegexOptions.IgnoreCase);
                            if ((!((filter.RequestInclude == IncludeExcludeIgnore.Regex) && matched) && !((filter.RequestInclude == IncludeExcludeIgnore.IgnoreRegex) && !matched)))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if (filter.UserAgentInclude != IncludeExcludeIgnore.Ignore)
                    {
                        // The user agent test uses the same rules, so lines without a user agent
                        // are dropped whenever this test is active.
                        if (((filter.UserAgentInclude == IncludeExcludeIgnore.Include) && (logLine.useragent != null) && (logLine.useragent.IndexOf(filter.UserAgent) >= 0)) || ((filter.UserAgentInclude == IncludeExcludeIgnore.Exclude) && (logLine.useragent != null) && (logLine.useragent.IndexOf(filter.UserAgent) < 0)))
                        {
                        }
                        else if (((filter.UserAgentInclude == IncludeExcludeIgnore.Regex) || (filter.UserAgentInclude == IncludeExcludeIgnore.IgnoreRegex)) && (logLine.useragent != null))
                        {
                            bool matched = Regex.IsMatch(logLine.useragent, filter.UserAgent, RegexOptions.IgnoreCase);
                            if ((!((filter.UserAgentInclude == IncludeExcludeIgnore.Regex) && matched) && !((filter.UserAgentInclude == IncludeExcludeIgnore.IgnoreRegex) && !matched)))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if (filter.UserInclude != IncludeExcludeIgnore.Ignore)
                    {
                        // The user test uses the same rules, applied to the line's User field.
                        if (((filter.UserInclude == IncludeExcludeIgnore.Include) && (logLine.User != null) && (logLine.User.IndexOf(filter.User) >= 0)) || ((filter.UserInclude == IncludeExcludeIgnore.Exclude) && (logLine.User != null) && (logLine.User.IndexOf(filter.User) < 0)))
                        {
                        }
                        else if (((filter.UserInclude == IncludeExcludeIgnore.Regex) || (filter.UserInclude == IncludeExcludeIgnore.IgnoreRegex)) && (logLine.User != null))
                        {
                            bool matched = Regex.IsMatch(logLine.User, filter.User, RegexOptions.IgnoreCase);
                            if ((!((filter.UserInclude == IncludeExcludeIgnore.Regex) && matched) && !((filter.UserInclude == IncludeExcludeIgnore.IgnoreRegex) && !matched)))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if (filter.VHostInclude != IncludeExcludeIgnore.Ignore)
                    {
                        // The virtual host test is the last per-field test and uses the same
                        // substring and pattern rules.
                        if (((filter.VHostInclude == IncludeExcludeIgnore.Include) && (logLine.VHost != null) && (logLine.VHost.IndexOf(filter.VHost) >= 0)) || ((filter.VHostInclude == IncludeExcludeIgnore.Exclude) && (logLine.VHost != null) && (logLine.VHost.IndexOf(filter.VHost) < 0)))
                        {
                        }
                        else if (((filter.VHostInclude == IncludeExcludeIgnore.Regex) || (filter.VHostInclude == IncludeExcludeIgnore.IgnoreRegex)) && (logLine.VHost != null))
                        {
                            bool matched = Regex.IsMatch(logLine.VHost, filter.VHost, RegexOptions.IgnoreCase);
                            if ((!((filter.VHostInclude == IncludeExcludeIgnore.Regex) && matched) && !((filter.VHostInclude == IncludeExcludeIgnore.IgnoreRegex) && !matched)))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
        
                    // This runs after all other tests, so only a line that passes them marks its
                    // address as seen.
                    if (UniqueIPsDict != null)
                    {
                        // The first passing line from an address is kept and later ones are
                        // skipped; three passing lines from one address in a row leave only the
                        // first.
                        if (UniqueIPsDict.ContainsKey(logLine.ipaddr))
                        {
                            continue;
                        }
                        UniqueIPsDict.Add(logLine.ipaddr, 1);
                    }
                    // Lines that pass keep the order in which the view held them.
                    CurrentLoggerLVFilteredList.FilterItems.Add(logLine);
                }
            }
            finally
            {
                // The finally block restores layout, the cursor and the status text even when a
                // pattern or other test throws.
                CurrentLoggerLVFilteredList.ResumeLayout();
                this.Cursor = Cursors.Default;
                this.lbStatusStripNotify.Text = "Filter Completed";
            }
            // This call sits outside the finally block, so it runs only when the loop completed;
            // after an exception the view stays in FilterChanging.
            CurrentLoggerLVFilteredList.SetMode(DummyListViewMode.FilteredList);
        }
        private void graphExcludingBotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GraphSourceLogLines picks the lines to graph, and a null result means there is no
            // log tab to draw from.
            List<LogLine> lines = this.GraphSourceLogLines();
            if (lines == null)
            {
                MessageBox.Show(this, NullLogTab, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // When bool_0 is false a notice is shown first, and the graph is still produced
            // afterwards.
            if (!this.bool_0)
            {
                MessageBox.Show(this, "Unlocked version of Apache Logs Viewer\r\nResult is truncated and shows only allows graph of up to 8 nodes. Purchase full version for unlimited access.", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The worker gets the form, the sender and the lines, and its Run method is handed to
            // RunInThread, so the handler returns without waiting for the graph.
            GraphExcludingBotsWorker worker = new GraphExcludingBotsWorker();
            worker.owner = this;
            worker.sender = sender;
            worker.lines = lines;
            MainForm.RunInThread(new ThreadStart(worker.Run));
        }
        private void graphSourceFilteredDataToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // graphFull is always the inverse of this item's checked state: checking it sets
            // graphFull to false.
            if (this.graphSourceFilteredDataToolStripMenuItem.Checked == true)
            {
                this.prefs_0.graphFull = false;
            }
            else
            {
                this.prefs_0.graphFull = true;
            }
        }
    }
}
