/*
 * Menu and toolbar handlers of the main form that turn the current log lines into reports and run
 * small tools. Most report handlers take the same path: BuildStatistics yields a Statistics object
 * or null, the user gives a date range or a text filter, a Statistics query returns counts or
 * distinct values, a StringBuilder renders them as text, and ChartHost shows that text beside the
 * same collection. The other handlers check and store a registration key, look up an IP's location
 * or host name, copy selected lines, accept dropped files, paint a country heat map and drive
 * sorting. The three sort handlers share one piece of state, the Tag of secondSplitButton, which
 * SelectSortColumn sets and they read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GARVEDEX.Parser;
using GARVEDEX.Report;
using ApacheLogsView;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Reports TopRequestsByIp for a chosen date range, one text row per dictionary entry built
    /// from the three tuple values. The int array passed to ChartHost has three entries, one for
    /// each value shown in a row.
    /// </summary>
    private void ShowHitsPerRequestAndIp(object sender, EventArgs e)
    {
        // A null result means no statistics can be built, so the handler shows an error box and
        // stops. Each Show handler below opens with this same guard, except the heat map, which
        // checks the current log lines instead.
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        // A false result ends the handler without a report, so start and end are read only after a
        // true result. Every date-range report here passes the same first argument, 7.
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        // The dictionary keys are used only to look up each tuple. The rows come out in the
        // dictionary's enumeration order, and no sorting happens in this handler.
        Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> sorted = stats.TopRequestsByIp(start, end);
        StringBuilder sb = new StringBuilder(1000);
        sb.AppendLine(ResourceStrings.ResolveString(-1626702527));
        foreach (string str in sorted.Keys)
        {
            GARVEDEX.Common.Tuple<string, string, int> tuple1 = sorted[str];
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702454), tuple1.Value1, tuple1.Value2, tuple1.Value3);
        }
        // The title joins three resource strings. ChartHost receives both the rendered text and
        // the dictionary itself, so the chart and the text come from the same data.
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString233(), sb.ToString(), new int[] { 100, 20, 20 }, sorted, false);
    }

    /// <summary>
    /// Same flow as the request-and-IP report, but each entry is a single count, so rows have two
    /// values and the int array has two entries.
    /// </summary>
    private void ShowTopRequestsWithoutParameters(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        Dictionary<string, int> countedItems = stats.TopParameterlessRequests(start, end);
        StringBuilder sb = new StringBuilder(1000);
        sb.AppendLine(ResourceStrings.ResolveString(-1626702483));
        foreach (string str in countedItems.Keys)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702613), str, countedItems[str]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString232(), sb.ToString(), new int[] { 80, 20 }, countedItems, false);
    }

    /// <summary>
    /// Unlike the date-range reports, this one asks for free text and passes it straight to
    /// IpsInCountry, so no date range applies.
    /// </summary>
    private void ShowIpsInCountry(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        string filter = InputDialog.Prompt(LocalizedResources.ResourceString072(), LocalizedResources.ResourceString073(), string.Empty);
        // A null or empty answer ends the handler before any query runs, so the query never
        // receives an empty filter.
        if (string.IsNullOrEmpty(filter))
        {
            return;
        }
        Dictionary<string, int> countedItems = stats.IpsInCountry(filter);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626702577));
        foreach (string str in countedItems.Keys)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702613), str, countedItems[str]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString052(), sb.ToString(), new int[] { 50, 20 }, countedItems, false);
    }

    /// <summary>
    /// Mirrors ShowIpsInCountry, but the typed text goes to IpsInCity. Both reports write the same
    /// header line.
    /// </summary>
    private void ShowIpsInCity(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        string filter = InputDialog.Prompt(LocalizedResources.ResourceString069(), LocalizedResources.ResourceString070(), string.Empty);
        if (string.IsNullOrEmpty(filter))
        {
            return;
        }
        Dictionary<string, int> countedItems = stats.IpsInCity(filter);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626702577));
        foreach (string str in countedItems.Keys)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702613), str, countedItems[str]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString050(), sb.ToString(), new int[] { 50, 20 }, countedItems, false);
    }

    /// <summary>
    /// The distinct-value reports return a List rather than a dictionary, and they call
    /// ChartHost.ShowLines with null in place of the int array.
    /// </summary>
    private void ShowDistinctIps(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        List<string> foundLines = stats.UniqueClientIps(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626722702));
        foreach (string str in foundLines)
        {
            // Every distinct-value report formats its rows through this one format string, which
            // takes a single argument. CopySelectedLogLines uses it for each line too.
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702548), str);
        }
        ChartHost.ShowLines(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString059(), sb.ToString(), null, foundLines, false);
    }

    /// <summary>
    /// Same pattern as ShowDistinctIps, with rows taken from UniqueRequests.
    /// </summary>
    private void ShowDistinctRequests(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        List<string> foundLines = stats.UniqueRequests(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626722815));
        foreach (string str in foundLines)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702548), str);
        }
        ChartHost.ShowLines(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString061(), sb.ToString(), null, foundLines, false);
    }

    /// <summary>
    /// Same pattern as ShowDistinctIps, with rows taken from UniqueReferrers.
    /// </summary>
    private void ShowDistinctReferrers(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        List<string> foundLines = stats.UniqueReferrers(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626728525));
        foreach (string str in foundLines)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702548), str);
        }
        ChartHost.ShowLines(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString060(), sb.ToString(), null, foundLines, false);
    }

    /// <summary>
    /// Same pattern as ShowDistinctIps, with rows taken from UniqueUserAgents.
    /// </summary>
    private void ShowDistinctUserAgents(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        List<string> foundLines = stats.UniqueUserAgents(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626702544));
        foreach (string str in foundLines)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702548), str);
        }
        ChartHost.ShowLines(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString062(), sb.ToString(), null, foundLines, false);
    }

    /// <summary>
    /// Same pattern as ShowDistinctIps, with rows taken from UniqueCountries.
    /// </summary>
    private void ShowDistinctCountries(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        List<string> foundLines = stats.UniqueCountries(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626728548));
        foreach (string str in foundLines)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702548), str);
        }
        ChartHost.ShowLines(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString058(), sb.ToString(), null, foundLines, false);
    }

    /// <summary>
    /// Same pattern as ShowDistinctIps, with rows taken from UniqueUsers.
    /// </summary>
    private void ShowDistinctUsers(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        List<string> foundLines = stats.UniqueUsers(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626705201));
        foreach (string str in foundLines)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702548), str);
        }
        ChartHost.ShowLines(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString063(), sb.ToString(), null, foundLines, false);
    }

    /// <summary>
    /// Keys are dates and values are long byte totals, unlike the int counts of the other reports.
    /// </summary>
    private void ShowBytesPerDay(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        Dictionary<DateTime, long> countedItems = stats.DailyBytes(start, end);
        StringBuilder sb = new StringBuilder(500);
        // The header goes through the same two-argument format string as the data rows, so the
        // column titles line up with the values beneath them.
        sb.AppendFormat(ResourceStrings.ResolveString(-1626701868), ResourceStrings.ResolveString(-1626728464), ResourceStrings.ResolveString(-1626705196));
        foreach (DateTime time in countedItems.Keys)
        {
            // Each date key is turned into text with a format string from the resources before it
            // is written, so the row shows that form rather than the default DateTime text.
            sb.AppendFormat(ResourceStrings.ResolveString(-1626701868), time.ToString(ResourceStrings.ResolveString(-1626703047)), countedItems[time]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString041(), sb.ToString(), new int[] { 30, 30 }, countedItems, false);
    }

    /// <summary>
    /// This report takes no date range. The only input is which menu item raised the event.
    /// </summary>
    private void ShowCommonVisitorPaths(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        bool small = false;
        // Only eighthMenuItem36 sets small to true. Any other sender, including a toolbar button
        // wired to this handler, gets the full result of BehaviourCounts.
        if (sender == this.eighthMenuItem36)
        {
            small = true;
        }
        Dictionary<string, int> countedItems = stats.BehaviourCounts(small);
        StringBuilder sb = new StringBuilder(500);
        sb.AppendFormat(ResourceStrings.ResolveString(-1626701868), ResourceStrings.ResolveString(-1626705172), ResourceStrings.ResolveString(-1626705167));
        foreach (string item in countedItems.Keys)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626701868), item, countedItems[item]);
        }
        string str2 = string.Empty;
        // The extra title suffix is added only in the small case, so the two variants of the
        // report carry different titles.
        if (small)
        {
            str2 = LocalizedResources.ResourceString049();
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString043() + str2, sb.ToString(), new int[] { 90, 15 }, countedItems, false);
    }

    /// <summary>
    /// Counts hits per virtual host over the chosen range through CountVhosts, using the same
    /// two-value row format as the other count reports.
    /// </summary>
    private void ShowHitsPerVirtualHost(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        Dictionary<string, int> countedItems = stats.CountVhosts(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626705275));
        foreach (string str in countedItems.Keys)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702613), str, countedItems[str]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString107(), sb.ToString(), new int[] { 50, 15 }, countedItems, false);
    }

    /// <summary>
    /// Same layout as ShowHitsPerVirtualHost, but the counts come from CountVhostsPerHour and a
    /// different header and title are used.
    /// </summary>
    private void ShowVisitsPerVirtualHost(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        Dictionary<string, int> countedItems = stats.CountVhostsPerHour(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626705241));
        foreach (string str in countedItems.Keys)
        {
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702613), str, countedItems[str]);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString267(), sb.ToString(), new int[] { 50, 15 }, countedItems, false);
    }

    /// <summary>
    /// Reports byte totals per virtual host. The values arrive as int, and only the text rows below
    /// convert them.
    /// </summary>
    private void ShowBytesPerVirtualHost(object sender, EventArgs e)
    {
        Statistics stats = this.BuildStatistics();
        if (stats == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        DateTime start, end;
        if (!PromptDateRange(7, out start, out end))
        {
            return;
        }
        Dictionary<string, int> countedItems = stats.VhostBytes(start, end);
        StringBuilder sb = new StringBuilder(100);
        sb.AppendLine(ResourceStrings.ResolveString(-1626705337));
        foreach (string str in countedItems.Keys)
        {
            // The text shows mebibytes with their fraction; the chart still receives the raw byte
            // counts.
            sb.AppendFormat(ResourceStrings.ResolveString(-1626702613), str, countedItems[str] / 1024.0 / 1024.0);
        }
        ChartHost.ShowCountsByDate(LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString042(), sb.ToString(), new int[] { 50, 15 }, countedItems, false);
    }

    /// <summary>
    /// The dialog is prefilled with the stored key, and cancelling leaves everything unchanged. A
    /// blank answer removes the key, while any other answer is checked, and the flag is stored only
    /// if the check passes. Whatever the outcome, SetRegisteredState receives the final value of
    /// hasHighlightsApplied at the end.
    /// </summary>
    private void EnterRegistrationKey(object sender, EventArgs e)
    {
        string input = this.preferences.Key;
        if (!InputDialog.Prompt(ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString262(), LocalizedResources.ResourceString141(), ref input))
        {
            return;
        }
        // Trim runs only on a non-null answer, so surrounding spaces are removed before the empty
        // check and before the key is decoded or stored.
        if (input != null)
        {
            input = input.Trim();
        }
        if (string.IsNullOrEmpty(input))
        {
            // Clearing a key is saved at once and the registered state is switched off. The
            // handler then returns before the try block, so it never shows the wait cursor.
            this.preferences.Key = string.Empty;
            this.hasHighlightsApplied = false;
            Prefs.Save(Prefs.Filename, this.preferences);
            this.SetRegisteredState(this.hasHighlightsApplied);
            return;
        }
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Keys shorter than 22 characters (0x16) are rejected before decoding by throwing.
            // They reach the catch and get the same message as a key that fails to decode.
            if (input.Length < 0x16)
            {
                throw new ApplicationException(ResourceStrings.ResolveString(-1626705288));
            }
            // If DecodeKey or ValidateKey throws, control lands in the catch below. A key that
            // decodes but does not validate gets its own message in the else branch.
            if (LicenseKey.ValidateKey(LicenseKey.DecodeKey(input)))
            {
                // The key must be stored before RefreshRegistration, because that method reads
                // preferences.Key. The save comes after the refresh, so only a key that was just
                // validated is written.
                this.preferences.Key = input;
                this.RefreshRegistration();
                Prefs.Save(Prefs.Filename, this.preferences);
                this.Cursor = Cursors.Default;
                this.statusLabel.Text = LocalizedResources.ResourceString251() + ResourceStrings.ResolveString(-1626705397);
                MessageBox.Show(this, LocalizedResources.ResourceString251() + ResourceStrings.ResolveString(-1626705397), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // RefreshRegistration has already set this flag from the stored key. The
                // assignment here repeats it after the messages are shown.
                this.hasHighlightsApplied = true;
            }
            else
            {
                MessageBox.Show(this, LocalizedResources.ResourceString115(), ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString262(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.hasHighlightsApplied = false;
            }
        }
        catch (Exception)
        {
            // The cursor is reset before the message box so the dialog is not shown under the wait
            // cursor. The finally block resets it again.
            this.Cursor = Cursors.Default;
            MessageBox.Show(this, LocalizedResources.ResourceString088(), ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString262(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.hasHighlightsApplied = false;
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
        // Runs on every path that reaches the end, valid, invalid or thrown. A cancel or a blank
        // key returns earlier and does not reach this call.
        this.SetRegisteredState(this.hasHighlightsApplied);
    }

    /// <summary>
    /// Runs the start-up check again on the stored key, so the registered flag follows the key
    /// just stored. A key that fails to decode throws into the caller's catch.
    /// </summary>
    private void RefreshRegistration()
    {
        this.hasHighlightsApplied = LicenseKey.ValidateKey(LicenseKey.DecodeKey(this.preferences.Key));
    }

    /// <summary>
    /// Escape sets isShuttingDown to false before normal key handling. Every key, Escape included,
    /// still passes on to the base class.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
            this.isShuttingDown = false;
        base.OnKeyDown(e);
    }

    /// <summary>
    /// The lookup runs only for a non-empty answer. Which lookup is used depends on whether
    /// ip2Country reports city data.
    /// </summary>
    private void LookupIpLocation(object sender, EventArgs e)
    {
        string ip = InputDialog.Prompt(LocalizedResources.ResourceString117(), LocalizedResources.ResourceString142(), string.Empty);
        if (!string.IsNullOrEmpty(ip))
        {
            string country = null;
            string city = null;
            // With city data, one call fills both country and city, and the early return makes
            // sure only this message box appears.
            if (this.ip2Country.CityData)
            {
                this.ip2Country.getCountryCityName(ip, out country, out city);
                MessageBox.Show(this, string.Format(ResourceStrings.ResolveString(-1626705376), ip, country, city), ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString117(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Without city data, only the country name is looked up and shown, through a
            // two-argument message format.
            country = this.ip2Country.getCountryName(ip);
            MessageBox.Show(this, string.Format(ResourceStrings.ResolveString(-1626704948), ip, country), ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString117(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Asks for an IP and shows the host name that DnsHelper.LookupHostName returns for it.
    /// </summary>
    private void LookupHostName(object sender, EventArgs e)
    {
        string ip = InputDialog.Prompt(LocalizedResources.ResourceString118(), LocalizedResources.ResourceString142(), string.Empty);
        if (!string.IsNullOrEmpty(ip))
        {
            string domain = DnsHelper.LookupHostName(ip);
            // An empty result, or one equal to the IP itself, is treated as no name found. The
            // user then sees a plain notice instead of the IP mapped to itself.
            if (string.IsNullOrEmpty(domain) || domain == ip)
            {
                MessageBox.Show(this, LocalizedResources.ResourceString094(), ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString118(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageBox.Show(this, string.Format(ResourceStrings.ResolveString(-1626704915), ip, domain), ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString118(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Copies the raw text of the selected log lines from the current list view. Nothing is copied
    /// when no view is open or nothing is selected.
    /// </summary>
    private void CopySelectedLogLines(object sender, EventArgs e)
    {
        DummyListView listview = this.GetCurrentListView();
        if (listview == null)
        {
            return;
        }
        // A single selected line is copied as its raw text alone, without the per-line format used
        // for several lines.
        if (listview.SelectedIndices.Count == 1)
        {
            int index = listview.SelectedIndices[0];
            LogLine fileRecord = listview.GetLogLine(index);
            CopyToClipboard(this, fileRecord.ToRawLogLine());
            return;
        }
        if (listview.SelectedIndices.Count > 0)
        {
            StringBuilder str = new StringBuilder();
            // Lines are visited in the order SelectedIndices yields them, and each one passes
            // through the shared per-line format before the whole text goes to the clipboard.
            foreach (int index in listview.SelectedIndices)
            {
                LogLine fileRecord = listview.GetLogLine(index);
                str.AppendFormat(ResourceStrings.ResolveString(-1626702548), fileRecord.ToRawLogLine());
            }
            CopyToClipboard(this, str.ToString());
        }
    }

    /// <summary>
    /// Only file drops get the Copy effect. WinForms raises DragDrop only when the effect is not
    /// None, so other data never reaches HandleFileDrop.
    /// </summary>
    private void HandleDragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
            return;
        }
        e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Each dropped path that exists is handled on its own. Files whose lower-cased extension
    /// matches one resource string are loaded as filters, and all other files are loaded as logs.
    /// </summary>
    private void HandleFileDrop(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            foreach (string fileName in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                // Paths that no longer exist, and directories, fail File.Exists and are skipped
                // without any message.
                if (File.Exists(fileName))
                {
                    string str = Path.GetExtension(fileName);
                    // The extension is lower-cased with the invariant culture before the
                    // comparison, so upper-case extensions match too. A null extension is treated
                    // as a log file.
                    if (str != null && str.ToLowerInvariant() == ResourceStrings.ResolveString(-1626705024))
                    {
                        try
                        {
                            // Any exception from loading, checking or applying the filter is
                            // swallowed, and the drop goes on with the next file.
                            Filter filter = Filter.Load(fileName);
                            filter.CheckUnlocked(this.hasHighlightsApplied);
                            if (filter != null)
                            {
                                this.LoadFilterIntoControls(filter);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The parser decides whether the file is an error log, and LoadLogFile
                        // receives the negation of that as its second argument.
                        bool errorLog = this.logParser.IsErrorLog(fileName);
                        this.LoadLogFile(fileName, !errorLog, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Paints a country heat map. Two image files are loaded into a PaintWorld, hits are counted
    /// per country from the current lines, and each country well above the least-hit one is filled
    /// with a colour scaled by its share of the highest count.
    /// </summary>
    private void ShowCountryHeatMap(object sender, EventArgs e)
    {
        string name = string.Empty;
        PaintWorld world = null;
        Dictionary<string, int> dictionary;
        try
        {
            // Both image files are looked for beside the executing assembly first. If a file is
            // missing there, its bare resource name is used, so it is resolved against the current
            // directory.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string imagePath = Path.Combine(path, ResourceStrings.ResolveString(-1626705003));
            string waterPath = Path.Combine(path, ResourceStrings.ResolveString(-1626704987));
            if (!File.Exists(imagePath))
            {
                imagePath = ResourceStrings.ResolveString(-1626705003);
            }
            if (!File.Exists(waterPath))
            {
                waterPath = ResourceStrings.ResolveString(-1626704987);
            }
            world = new PaintWorld(imagePath, waterPath);
        }
        catch (Exception exception1)
        {
            // If PaintWorld cannot be built, the exception message is shown and the handler stops
            // before any counting or change of cursor.
            MessageBox.Show(this, ResourceStrings.ResolveString(-1626704971) + exception1.Message, ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        dictionary = new Dictionary<string, int>();
        try
        {
            this.Cursor = Cursors.WaitCursor;
            List<LogLine> attachedLines = this.GetCurrentLogLines();
            // Returning from inside the try still runs the finally block, so the cursor is reset,
            // and no report is shown.
            if (attachedLines == null)
            {
                MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only mainMenuItem23 asks for a start date and narrows the lines. Other senders map
            // every current line.
            if (sender == this.mainMenuItem23)
            {
                DateTime time;
                if (!PromptStartDate(7, out time))
                {
                    return;
                }
                List<LogLine> lines = new List<LogLine>();
                foreach (LogLine line in attachedLines)
                {
                    // Lines at or after the chosen time are kept, and there is no upper bound.
                    if (line.dt >= time)
                    {
                        lines.Add(line);
                    }
                }
                attachedLines = lines;
                // The title suffix records the chosen start date. For other senders name stays
                // empty.
                name = ResourceStrings.ResolveString(-1626724770) + time.ToString(ResourceStrings.ResolveString(-1626724753)) + ResourceStrings.ResolveString(-1626705059);
            }
            foreach (LogLine line in attachedLines)
            {
                string country = line.Country;
                // Lines whose Country equals this one resource value are left out of the counts
                // entirely.
                if (country != ResourceStrings.ResolveString(-1626726860))
                {
                    if (dictionary.ContainsKey(country))
                    {
                        dictionary[country]++;
                    }
                    else
                    {
                        dictionary.Add(country, 1);
                    }
                }
            }
            // The minimum starts at int.MaxValue and the maximum at -1, so the first count
            // replaces both.
            int maxCount = -1;
            int minCount = int.MaxValue;
            foreach (int hitCount in dictionary.Values)
            {
                if (hitCount > maxCount)
                {
                    maxCount = hitCount;
                }
                if (hitCount < minCount)
                {
                    minCount = hitCount;
                }
            }
            // Only countries with more than minimum plus 10 hits are filled. For example, with a
            // minimum of 3, only countries above 13 hits get a colour. With no countries counted,
            // the fill loop has no keys to visit and the map stays plain.
            minCount += 10;
            foreach (string country in dictionary.Keys)
            {
                int hitCount = dictionary[country];
                if (hitCount > minCount)
                {
                    // colorStrength runs from 70 up to 255 at the maximum count. Worked example:
                    // 100 hits against a maximum of 200 gives 0.5 times 185, which is 92.5;
                    // Convert.ToInt32 rounds half to even, giving 92, so the strength is 162.
                    int colorStrength = Convert.ToInt32((double)hitCount / maxCount * 185.0) + 70;
                    // With a strength of 162, cB is round(32.4), which is 32, and cG is
                    // round(113.4), which is 113.
                    int cB = Convert.ToInt32(Math.Round(colorStrength * 0.2));
                    int cG = Convert.ToInt32(Math.Round(colorStrength * 0.7));
                    // Color.FromArgb takes alpha, red, green and blue in that order, so cB becomes
                    // the red part, cG the green part and colorStrength the blue part. The example
                    // gives ARGB 180, 32, 113, 162.
                    Color clr = Color.FromArgb(180, cB, cG, colorStrength);
                    // The counted name is converted by LongNameToShort before it reaches
                    // FillCountry.
                    world.FillCountry(this.ip2Country.LongNameToShort(country), clr);
                }
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
        // Runs only when the try block did not return early, and shows the painted bitmap under a
        // title that ends with the optional date suffix.
        WorldReport.ShowReport(world.BMP, ResourceStrings.ResolveString(-1626729049) + LocalizedResources.ResourceString230() + name);
    }

    /// <summary>
    /// Only a confirmed file choice opens the splitter, which is handed the chosen path and the
    /// form's logParser.
    /// </summary>
    private void OpenLogSplitter(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = ResourceStrings.ResolveString(-1626705051);
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        LogSplitterForm.Open(dialog.FileName, this.logParser);
    }

    /// <summary>
    /// With no search state, a new search starts. If the search belongs to another list view, a new
    /// search starts only after a Yes answer. Otherwise the existing search continues.
    /// </summary>
    private void StartOrContinueSearch(object sender, EventArgs e)
    {
        if (this.statusModel == null)
        {
            this.StartNewSearch(sender, e);
            return;
        }
        if (this.statusModel.GetListView() != this.GetCurrentListView())
        {
            // No and Cancel both leave the earlier search untouched and do nothing further.
            if (MessageBox.Show(this, LocalizedResources.ResourceString123(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                this.StartNewSearch(sender, e);
            }
        }
        else
        {
            this.ContinueSearch(sender, e);
        }
    }

    /// <summary>
    /// Clipboard.SetText throws for null or empty text and when the clipboard cannot be opened. Any
    /// of these failures shows a warning instead of raising the exception to the caller.
    /// </summary>
    private static void CopyToClipboard(Form owner, string text)
    {
        try
        {
            Clipboard.SetText(text);
        }
        catch (Exception)
        {
            MessageBox.Show(owner, ResourceStrings.ResolveString(-1626705149), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Turns the Tag string of secondSplitButton into a LogLineCriteria and sorts the current list
    /// view by it in the given direction. Nothing happens when no list view is open.
    /// </summary>
    private void ApplySavedFilterSort(bool ascending)
    {
        DummyListView listview = this.GetCurrentListView();
        if (listview == null)
        {
            return;
        }
        // IP is the fallback when the Tag matches none of the names below. The Tag must be a
        // string or null, since it is cast before every comparison.
        LogLineCriteria criteria = LogLineCriteria.IP;
        if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728690))
        {
            criteria = LogLineCriteria.IP;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728682))
        {
            criteria = LogLineCriteria.VirtualHost;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728674))
        {
            criteria = LogLineCriteria.User;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728666))
        {
            criteria = LogLineCriteria.Request;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728658))
        {
            criteria = LogLineCriteria.StatusCode;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728650))
        {
            criteria = LogLineCriteria.Referer;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626728642))
        {
            criteria = LogLineCriteria.Size;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626729274))
        {
            criteria = LogLineCriteria.BytesSent;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626729266))
        {
            criteria = LogLineCriteria.Date;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626729258))
        {
            criteria = LogLineCriteria.UserAgent;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626729251))
        {
            criteria = LogLineCriteria.BytesRec;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626705119))
        {
            criteria = LogLineCriteria.TimeTaken;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626705112))
        {
            criteria = LogLineCriteria.Country;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626705089))
        {
            criteria = LogLineCriteria.City;
        }
        else if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626705722))
        {
            criteria = LogLineCriteria.BytesTran;
        }
        // The sort is applied even when the Tag matched nothing, in which case the view is sorted
        // by IP.
        listview.SortColumn(criteria, ascending);
    }

    /// <summary>
    /// Acts on the column last picked in the drop-down. Two special Tag values, and a missing Tag,
    /// are handled before any sort; otherwise the view is sorted ascending.
    /// </summary>
    private void SortBySelectedColumn(object sender, EventArgs e)
    {
        DummyListView listview = this.GetCurrentListView();
        if (listview == null)
        {
            return;
        }
        // This Tag value does not sort. It switches the view back to showing all lines and
        // refreshes it.
        if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626705715))
        {
            listview.SetMode(DummyListViewMode.All);
            listview.Refresh();
            return;
        }
        // This Tag value, like a null or empty one, only opens the drop-down so the user can pick
        // a column.
        if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626727341))
        {
            this.secondSplitButton.ShowDropDown();
            return;
        }
        if (this.secondSplitButton.Tag == null || string.IsNullOrEmpty((string)this.secondSplitButton.Tag))
        {
            this.secondSplitButton.ShowDropDown();
            return;
        }
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ApplySavedFilterSort(true);
            // When the current logger has a filter, it is run again after the sort and the filter
            // is marked active, before the view refreshes.
            LoggerInfo attachedInfo = this.GetCurrentLoggerInfo();
            if (attachedInfo.filter != null)
            {
                this.RunFilter(attachedInfo.filter);
                this.SetFilterActive(true);
            }
            listview.Refresh();
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Same flow as SortBySelectedColumn, except that the sender picks the direction.
    /// </summary>
    private void SortAscendingOrDescending(object sender, EventArgs e)
    {
        DummyListView listview = this.GetCurrentListView();
        if (listview == null)
        {
            return;
        }
        if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626705715))
        {
            listview.SetMode(DummyListViewMode.All);
            listview.Refresh();
            return;
        }
        if ((string)this.secondSplitButton.Tag == ResourceStrings.ResolveString(-1626727341))
        {
            this.secondSplitButton.ShowDropDown();
            return;
        }
        // Unlike SortBySelectedColumn, a null or empty Tag reaches the sort here, which then falls
        // back to Ip.
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // sixthToolButton01 sorts ascending, and any other sender sorts descending.
            if (sender == this.sixthToolButton01)
            {
                this.ApplySavedFilterSort(true);
            }
            else
            {
                this.ApplySavedFilterSort(false);
            }
            LoggerInfo attachedInfo = this.GetCurrentLoggerInfo();
            if (attachedInfo.filter != null)
            {
                this.RunFilter(attachedInfo.filter);
                this.SetFilterActive(true);
            }
            listview.Refresh();
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Copies the Text and Tag of the clicked menu item to secondSplitButton without sorting. The
    /// sort runs later, when a sort handler reads this Tag. The cast throws if the sender is not a
    /// ToolStripMenuItem.
    /// </summary>
    private void SelectSortColumn(object sender, EventArgs e)
    {
        ToolStripMenuItem menuitem = (ToolStripMenuItem)sender;
        this.secondSplitButton.Text = menuitem.Text;
        this.secondSplitButton.Tag = menuitem.Tag;
    }

    /// <summary>
    /// Each toggle handler here flips the Visible property of one tool strip and changes no other
    /// state.
    /// </summary>
    private void ToggleMainToolStrip(object sender, EventArgs e)
    {
        this.mainToolStrip.Visible = !this.mainToolStrip.Visible;
    }

    private void ToggleFilterToolStrip(object sender, EventArgs e)
    {
        this.fourthToolStrip.Visible = !this.fourthToolStrip.Visible;
    }

    private void ToggleColumnSortToolStrip(object sender, EventArgs e)
    {
        this.secondToolStrip.Visible = !this.secondToolStrip.Visible;
    }

    private void ToggleAdvancedFilterToolStrip(object sender, EventArgs e)
    {
        this.fifthToolStrip.Visible = !this.fifthToolStrip.Visible;
    }

    private void ToggleRefreshToolStrip(object sender, EventArgs e)
    {
        this.thirdToolStrip.Visible = !this.thirdToolStrip.Visible;
    }

    private void ToggleScrollLast(object sender, EventArgs e)
    {
        // The button's check state is taken from the flipped preference, so the two always match
        // after a click.
        this.preferences.scroll_last = !this.preferences.scroll_last;
        this.scrollLastButton.CheckState = this.preferences.scroll_last ? CheckState.Checked : CheckState.Unchecked;
    }
}
