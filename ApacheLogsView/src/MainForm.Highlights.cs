/*
 * Applies and clears per-field colour highlighting on the log lines of the current tab, and
 * launches a behaviour-flow view on a worker thread. ApplyHighlights first prepares each IP
 * criterion by splitting its text into distinct addresses. Unless asked only to prepare, it then
 * runs ApplyLineColors over every line of the current view. ApplyLineColors reads the prepared
 * ipAddresses dictionary, so the preparation pass must come before it. ClearHighlights undoes the
 * result by resetting the four colour fields and dropping the logger's stored highlight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GARVEDEX.Parser;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Warns and does nothing when no log tab is open. Otherwise it drops the current logger's
    /// Highlight and sets the IP, request, referrer and user-agent colours of every line back to
    /// Color.Empty.
    /// </summary>
    private void ClearHighlights(object sender, EventArgs e)
    {
        if (logTabs.TabPages.Count == 0)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString138(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        LoggerInfo loggerInfo = GetCurrentLoggerInfo();
        if (loggerInfo == null)
        {
            return;
        }
        loggerInfo.Highlight = null;
        DummyListView listView = GetCurrentListView();
        try
        {
            listView.SuspendLayout();
            Cursor = Cursors.WaitCursor;
            foreach (LogLine line in GetCurrentLogLines())
            {
                line.IPAddressColor = Color.Empty;
                line.RequestColor = Color.Empty;
                line.ReferrerColor = Color.Empty;
                line.UserAgentColor = Color.Empty;
            }
            return;
        }
        finally
        {
            // Runs even on the early return above, so layout is always resumed and the cursor
            // restored; Invalidate forces the list to repaint with the cleared colours.
            listView.ResumeLayout();
            listView.Invalidate();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Sets a line's field colours from each criterion in list order, so when several criteria
    /// match the same field the last one wins. Exclude criteria colour a field when their text is
    /// found in it. Include criteria colour it when their pattern matches, ignoring case. Null
    /// fields are skipped, and Ignore criteria have no effect.
    /// </summary>
    private void ApplyLineColors(LogLine line, HighlightColorCriteriaList criteriaList)
    {
        foreach (HighlightColorCriteria criteria in criteriaList.HighlightCriteria)
        {
            if (criteria.Column == LogLineCriteria.IP)
            {
                if (criteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    if (criteria.IncludeType == IncludeExcludeIgnore.Exclude)
                    {
                        if (((criteria.ipAddresses.Count > 1) && criteria.ipAddresses.ContainsKey(line.ipaddr)) || ((criteria.ipAddresses.Count <= 1) && (line.ipaddr.IndexOf(criteria.Criteria) == 0)))
                        {
                            line.IPAddressColor = criteria.ColorCode;
                            continue;
                        }
                    }
                    if ((criteria.IncludeType == IncludeExcludeIgnore.Include) || (criteria.IncludeType == IncludeExcludeIgnore.IncludeRegex))
                    {
                        // The pattern is run for both Include and IncludeRegex, but only Include
                        // assigns a colour, so an IncludeRegex criterion never colours an address
                        // here.
                        bool ipMatches = Regex.IsMatch(line.ipaddr, criteria.Criteria, RegexOptions.IgnoreCase);
                        if ((criteria.IncludeType == IncludeExcludeIgnore.Include) && ipMatches)
                        {
                            line.IPAddressColor = criteria.ColorCode;
                        }
                    }
                }
            }
            else if (criteria.Column == LogLineCriteria.Referer)
            {
                if (criteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    // Unlike the IP branch, this is a substring test anywhere in the referrer,
                    // using IndexOf without case folding; the request and user-agent branches
                    // below follow the same pattern.
                    if (((criteria.IncludeType == IncludeExcludeIgnore.Exclude) && (line.referrer != null)) && (line.referrer.IndexOf(criteria.Criteria) >= 0))
                    {
                        line.ReferrerColor = criteria.ColorCode;
                    }
                    else if (((criteria.IncludeType == IncludeExcludeIgnore.Include) || (criteria.IncludeType == IncludeExcludeIgnore.IncludeRegex)) && (line.referrer != null))
                    {
                        bool referrerMatches = Regex.IsMatch(line.referrer, criteria.Criteria, RegexOptions.IgnoreCase);
                        if ((criteria.IncludeType == IncludeExcludeIgnore.Include) && referrerMatches)
                        {
                            line.ReferrerColor = criteria.ColorCode;
                        }
                    }
                }
            }
            else if (criteria.Column == LogLineCriteria.Request)
            {
                if (criteria.IncludeType != IncludeExcludeIgnore.Ignore)
                {
                    if (((criteria.IncludeType == IncludeExcludeIgnore.Exclude) && (line.request != null)) && (line.request.IndexOf(criteria.Criteria) >= 0))
                    {
                        line.RequestColor = criteria.ColorCode;
                    }
                    else if (((criteria.IncludeType == IncludeExcludeIgnore.Include) || (criteria.IncludeType == IncludeExcludeIgnore.IncludeRegex)) && (line.request != null))
                    {
                        bool requestMatches = Regex.IsMatch(line.request, criteria.Criteria, RegexOptions.IgnoreCase);
                        if ((criteria.IncludeType == IncludeExcludeIgnore.Include) && requestMatches)
                        {
                            line.RequestColor = criteria.ColorCode;
                        }
                    }
                }
            }
            else if ((criteria.Column == LogLineCriteria.UserAgent) && (criteria.IncludeType != IncludeExcludeIgnore.Ignore))
            {
                if (((criteria.IncludeType == IncludeExcludeIgnore.Exclude) && (line.useragent != null)) && (line.useragent.IndexOf(criteria.Criteria) >= 0))
                {
                    line.UserAgentColor = criteria.ColorCode;
                }
                else if (((criteria.IncludeType == IncludeExcludeIgnore.Include) || (criteria.IncludeType == IncludeExcludeIgnore.IncludeRegex)) && (line.useragent != null))
                {
                    bool agentMatches = Regex.IsMatch(line.useragent, criteria.Criteria, RegexOptions.IgnoreCase);
                    if ((criteria.IncludeType == IncludeExcludeIgnore.Include) && agentMatches)
                    {
                        line.UserAgentColor = criteria.ColorCode;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Prepares the IP criteria and, unless prepareOnly is set, colours every line of the current
    /// view. Preparation changes the criteria themselves, so it persists for later ApplyLineColors
    /// calls.
    /// </summary>
    private void ApplyHighlights(HighlightColorCriteriaList criteriaList, bool prepareOnly)
    {
        DummyListView listView;
        foreach (HighlightColorCriteria criteria in criteriaList.HighlightCriteria)
        {
            if (criteria.Column == LogLineCriteria.IP)
            {
                // An empty IP criterion is switched to Ignore for good, so ApplyLineColors skips
                // it on this run and every later one.
                if (string.IsNullOrEmpty(criteria.Criteria))
                {
                    criteria.IncludeType = IncludeExcludeIgnore.Ignore;
                    continue;
                }
                Dictionary<string, int> addresses = new Dictionary<string, int>();
                foreach (string address in criteria.Criteria.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!addresses.ContainsKey(address))
                    {
                        addresses.Add(address, 1);
                    }
                }
                // Only two or more distinct addresses are kept for exact lookup. A single address
                // leaves an empty dictionary, which sends ApplyLineColors to its prefix test on
                // the raw criterion text.
                if (addresses.Count > 1)
                {
                    criteria.ipAddresses = addresses;
                    continue;
                }
                criteria.ipAddresses = new Dictionary<string, int>();
            }
        }
        if (!prepareOnly)
        {
            listView = GetCurrentListView();
            GetCurrentLoggerInfo();
            if (listView == null)
            {
                MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    listView.SuspendLayout();
                    statusLabel.Text = LocalizedResources.ResourceString104();
                    Cursor = Cursors.WaitCursor;
                    // Lets the status text and wait cursor repaint before the colouring loop runs
                    // on the UI thread.
                    Application.DoEvents();
                    foreach (LogLine line in GetCurrentLogLines())
                    {
                        ApplyLineColors(line, criteriaList);
                    }
                }
                finally
                {
                    listView.ResumeLayout();
                    Cursor = Cursors.Default;
                    statusLabel.Text = LocalizedResources.ResourceString105();
                }
            }
        }
    }

    /// <summary>
    /// Gathers report lines into a HighlightWorker, together with this form and the sender, and
    /// starts worker.OpenBehaviourFlow through StartStaThread. It stops with an error message only
    /// when no lines are returned. If no highlights have been applied it shows an information
    /// message but still goes on.
    /// </summary>
    private void ShowBehaviourFlowAsync(object sender, EventArgs e)
    {
        HighlightWorker worker = new HighlightWorker();
        worker.Form = this;
        worker.Target = sender;
        worker.Logs = GetReportLines(preferences.graphFull);
        if (worker.Logs == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            if (!hasHighlightsApplied)
            {
                MessageBox.Show(this, ResourceStrings.ResolveString(-1626705473), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            StartStaThread(new ThreadStart(worker.OpenBehaviourFlow));
        }
    }

    /// <summary>
    /// Sets graphFull to the opposite of the menu item's Checked value as read during the click;
    /// GetReportLines reads that preference in ShowBehaviourFlowAsync.
    /// </summary>
    private void ToggleGraphFull(object sender, EventArgs e)
    {
        if (toggleGraphFullMenuItem.Checked)
        {
            preferences.graphFull = false;
            return;
        }
        preferences.graphFull = true;
    }

    /// <summary>
    /// Disposes the designer components container only on an explicit dispose, not from the
    /// finaliser path, then lets the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
