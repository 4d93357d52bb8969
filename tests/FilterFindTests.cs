using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVEDEX.Parser;
using Xunit;

// The view jobs (filter, find, select, highlight, copy, export) on a small combined log, run
// through the menu items and buttons as the Designer wires them.
static class ViewJobs
{
    // Lines 2 and 6 come from robot-like agents: "crawler-1156461373" holds the text the hidden bot
    // pattern b.ax(1156461373) stands for under the placeholders; Googlebot is then no robot.
    public static readonly string[] Log =
    {
        "192.0.2.10 - alice [10/Oct/2026:08:05:10 +0000] \"GET /index.html HTTP/1.1\" 200 1000 \"https://www.example.com/start\" \"Mozilla/5.0 Firefox/120.0\"",
        "192.0.2.20 - - [10/Oct/2026:09:15:00 +0000] \"GET /robots.txt HTTP/1.1\" 200 100 \"-\" \"crawler-1156461373\"",
        "198.51.100.1 - bob [11/Oct/2026:09:20:00 +0000] \"GET /missing.html HTTP/1.1\" 404 200 \"-\" \"curl/8.0\"",
        "203.0.113.5 - - [11/Oct/2026:10:30:00 +0000] \"POST /form.php HTTP/1.1\" 500 50 \"http://example.org/a\" \"curl/8.0\"",
        "192.0.2.10 - alice [12/Oct/2026:11:00:00 +0000] \"GET /docs/a.pdf HTTP/1.1\" 200 20000 \"https://other.example.net/page\" \"Mozilla/5.0 Firefox/120.0\"",
        "198.51.100.1 - bob [12/Oct/2026:12:00:00 +0000] \"GET /index.html HTTP/1.1\" 304 0 \"-\" \"Googlebot/2.1\"",
    };

    // Under the placeholders the import dialog opens every access log in the common format (its
    // format choices are hidden strings), so the window starts as it reopens the last session's
    // logs: the combined log is kept in the prefs. Registered only through the store stand-in.
    public static MainForm Start(bool registered = false)
    {
        string dir = Path.GetDirectoryName(typeof(IP2Country).Assembly.Location);
        // CodeBase gives the build output folder even when the test assembly runs from a shadow
        // copy; the data folder is three levels above that output.
        string data = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ViewJobs).Assembly.CodeBase).LocalPath), "..", "..", "..", "data");
        foreach (string db in new[] { "GeoLite2-Country.mmdb", "GeoLite2-City.mmdb" })
            File.Copy(Path.Combine(data, db), Path.Combine(dir, db), true);
        Prefs.CreateDataFolder();
        Prefs prefs = new Prefs(); // the default settings
        // A new file name each start, so one test's log never carries over into the next test's
        // window.
        prefs.logsToView = new List<LoggerInfo> { new LoggerInfo(AppHarness.WriteLog("view" + Guid.NewGuid().ToString("N") + ".log", Log), 0, LogTypes.COMBINED) };
        Prefs.Save(Prefs.Filename, prefs);
        // Registration needs to be in place only while the window starts; the finally puts it back
        // even when the start fails, so later tests start unregistered.
        GARVEDEX.WinStore.IsStoreApp.IsWindowsStoreApp = registered;
        try
        {
            MainForm form = AppHarness.Start();
            // The log loads after the window shows; the test waits until all six lines are in.
            Assert.True(AppHarness.PumpUntil(() => form.GetCurrentLogLines() != null && form.GetCurrentLogLines().Count == Log.Length));
            return form;
        }
        finally { GARVEDEX.WinStore.IsStoreApp.IsWindowsStoreApp = false; }
    }

    // Closes the window (which saves the prefs) and leaves no log to reopen for the next start.
    public static List<LoggerInfo> Close(MainForm form)
    {
        form.Close();
        form.Dispose();
        // Closing the window saved the open logs to the prefs. They are cleared so that a later
        // start that writes no prefs of its own reopens nothing, and they are returned so a test
        // can check what was kept.
        Prefs prefs = Prefs.Load(Prefs.Filename);
        var saved = new List<LoggerInfo>(prefs.logsToView);
        prefs.logsToView.Clear();
        Prefs.Save(Prefs.Filename, prefs);
        return saved;
    }

    public static T Get<T>(MainForm form, string field) { return AppHarness.Field<T>(form, field); }

    // Clicks the named menu item or button; returns the texts of the message boxes it showed.
    public static List<string> Click(MainForm form, string item)
    {
        // Disposing the watcher stops its timer, so it cannot close the boxes of a later step.
        using (var boxes = new MessageBoxes())
        {
            Get<ToolStripItem>(form, item).PerformClick();
            AppHarness.Pump(250);
            return boxes.Texts;
        }
    }

    // Loads a filter file through Filter > Load filter; returns the messages shown.
    public static List<string> Load(MainForm form, Filter filter)
    {
        string path = Path.Combine(AppHarness.Folder, Guid.NewGuid().ToString("N") + ".flt");
        Filter.Save(path, filter);
        // The answer is queued before the click, because the click opens the dialog modally and
        // blocks until it closes.
        FileDialogs.Answer(path);
        return Click(form, "importFilterMenuItem");
    }

    public static string[] Ips(MainForm form) { return form.GetCurrentLogLines().Select(l => l.ipaddr).ToArray(); }

    public static int[] Selected(MainForm form) { return form.GetCurrentListView().SelectedIndices.Cast<int>().ToArray(); }

    // Chooses a mode in a filter drop-down and types the text of its field.
    public static void Mode(MainForm form, string item, string field, string text)
    {
        Click(form, item);
        Get<ToolStripItem>(form, field).Text = text;
    }

    // Answers the find dialog with a request text (and an address prefix).
    public static void Find(string request, string ip = null)
    {
        AppHarness.OnDialog("FilterForm", d =>
        {
            AppHarness.Field<Control>(d, "firstTextEdit").Text = request;
            // Only the fields whose box is checked take part in the search.
            AppHarness.Field<CheckBox>(d, "firstCheckBox").Checked = request != null;
            if (ip != null) AppHarness.Field<Control>(d, "secondTextEdit").Text = ip;
            AppHarness.Field<CheckBox>(d, "secondCheckBox").Checked = ip != null;
            AppHarness.Click(d, "okButton");
        });
    }
}

public class FilterFindTests
{
    [Fact]
    public void QuickFiltersNarrowTheViewAndClearOrResetBringItBack()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            // IP, as a regular expression (the plain Include/Exclude captions compare with hidden
            // strings, see the report), then unique addresses only.
            ViewJobs.Mode(form, "eighthMenuItem02", "fourthTextBox01", "^192\\.0\\.2\\.");
            Assert.Empty(ViewJobs.Click(form, "applyFilterButton"));
            // Rows 0, 1 and 4 start with 192.0.2., and their order is kept.
            Assert.Equal(new[] { "192.0.2.10", "192.0.2.20", "192.0.2.10" }, ViewJobs.Ips(form));
            Assert.True(ViewJobs.Get<ToolStripButton>(form, "applyFilterButton").Checked);
            ViewJobs.Get<ToolStripMenuItem>(form, "seventhMenuItem28").Checked = true;
            ViewJobs.Click(form, "applyFilterButton");
            Assert.Equal(new[] { "192.0.2.10", "192.0.2.20" }, ViewJobs.Ips(form));

            // Clear keeps the toolbar, shows every row again.
            ViewJobs.Click(form, "fifthMenuItem14");
            Assert.Equal(6, form.GetCurrentLogLines().Count);
            Assert.Equal("^192\\.0\\.2\\.", ViewJobs.Get<ToolStripItem>(form, "fourthTextBox01").Text);

            // Reset empties the toolbar; then the request type alone: POST.
            ViewJobs.Click(form, "resetAllFiltersButton");
            Assert.Equal("", ViewJobs.Get<ToolStripItem>(form, "fourthTextBox01").Text);
            Assert.False(ViewJobs.Get<ToolStripMenuItem>(form, "seventhMenuItem28").Checked);
            ViewJobs.Click(form, "fourthMenuItem13");
            ViewJobs.Click(form, "applyFilterButton");
            Assert.Equal(new[] { "203.0.113.5" }, ViewJobs.Ips(form));
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void AFilterWithNoCriterionOrABadRegexIsReportedAndNotApplied()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            // The status drop-down has no regex mode; its Include caption is not the hidden
            // string ParseIncludeMode compares with, so the filter is empty.
            ViewJobs.Click(form, "fourthMenuItem01");
            ViewJobs.Get<ToolStripItem>(form, "fourthComboBox").Text = "404";
            // Exactly one message is shown, about the empty filter.
            Assert.Single(ViewJobs.Click(form, "applyFilterButton"));
            ViewJobs.Mode(form, "eighthMenuItem02", "fourthTextBox01", "([");
            List<string> shown = ViewJobs.Click(form, "applyFilterButton");
            Assert.StartsWith("\n", Assert.Single(shown)); // no caption (hidden), then the field named
            // The rejected filter leaves all six rows and the indicator off.
            Assert.Equal(6, form.GetCurrentLogLines().Count);
            Assert.False(ViewJobs.Get<ToolStripButton>(form, "applyFilterButton").Checked);
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void AdvancedFiltersAreLockedUnregisteredAndNarrowTheViewWhenRegistered()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            // Each of these is disabled when unregistered; the item name is the assertion message.
            foreach (string locked in new[] { "fifthTextBox01", "fifthTextBox02", "fifthTextBox03", "sixthTextBox01", "seventhTextBox01", "encodingDropDown", "fifthDropDown05", "clearFilterMenuItem" })
                Assert.False(ViewJobs.Get<ToolStripItem>(form, locked).Enabled, locked);
        }
        finally { ViewJobs.Close(form); }
        form = ViewJobs.Start(true);
        try
        {
            Assert.True(ViewJobs.Get<ToolStripItem>(form, "fifthTextBox01").Enabled);
            ViewJobs.Mode(form, "seventhMenuItem20", "fifthTextBox01", "robots|pdf");   // request, exclude
            ViewJobs.Mode(form, "seventhMenuItem21", "fifthTextBox02", "curl|firefox"); // user agent, include
            ViewJobs.Mode(form, "seventhMenuItem25", "sixthTextBox01", "^(alice|bob)$"); // user, include
            ViewJobs.Click(form, "applyFilterButton");
            // Request excludes rows 1 and 4; agent keeps 0, 2 and 3 ("firefox" matches "Firefox",
            // so matching ignores case); user drops row 3's "-". Rows 0 and 2 remain.
            Assert.Equal(new[] { "192.0.2.10", "198.51.100.1" }, ViewJobs.Ips(form));
            ViewJobs.Mode(form, "seventhMenuItem23", "fifthTextBox03", "example\\.com"); // referrer, include
            ViewJobs.Click(form, "applyFilterButton");
            Assert.Equal(new[] { "192.0.2.10" }, ViewJobs.Ips(form));
            // A date range, from a filter file: the date menu stops on a hidden caption (report).
            ViewJobs.Click(form, "resetAllFiltersButton");
            ViewJobs.Load(form, new Filter { DtStart = new DateTime(2026, 10, 11), DtEnd = new DateTime(2026, 10, 12), DtRangeInclude = IncludeExcludeIgnore.Include });
            // Only rows 2 and 3 (11 Oct) remain. The 12 Oct lines, at 11:00 and 12:00, fall after
            // the end of midnight on the 12th.
            Assert.Equal(new[] { "198.51.100.1", "203.0.113.5" }, ViewJobs.Ips(form));
            // No line of this log names a virtual host ("-"): nothing is left, and an empty
            // result leaves the filter indicator off.
            ViewJobs.Click(form, "resetAllFiltersButton");
            ViewJobs.Mode(form, "seventhMenuItem45", "seventhTextBox01", "[a-z]");
            ViewJobs.Click(form, "applyFilterButton");
            Assert.Empty(form.GetCurrentLogLines());
            Assert.False(ViewJobs.Get<ToolStripButton>(form, "applyFilterButton").Checked);
            // Unique addresses with a request test: 198.51.100.1's first line fails it, its
            // later line passes and stands for the address.
            ViewJobs.Click(form, "resetAllFiltersButton");
            ViewJobs.Mode(form, "seventhMenuItem19", "fifthTextBox01", "index"); // request, include
            ViewJobs.Get<ToolStripMenuItem>(form, "seventhMenuItem28").Checked = true;
            ViewJobs.Click(form, "applyFilterButton");
            Assert.Equal(new[] { "192.0.2.10", "198.51.100.1" }, ViewJobs.Ips(form));
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void IpPresetsFillTheAddressBox()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            ToolStripItem box = ViewJobs.Get<ToolStripItem>(form, "fourthTextBox01");
            ViewJobs.Click(form, "fillIpFilterWithRobotsTxtIpsMenuItem"); // asked for /robots.txt
            Assert.Equal("192.0.2.20", box.Text);
            ViewJobs.Click(form, "fillIpFilterWithBotIpsMenuItem"); // robots by agent (hidden patterns)
            Assert.Equal("192.0.2.20", box.Text);
            ViewJobs.Click(form, "fillIpFilterWithTopIpsMenuItem"); // top addresses
            // All four distinct addresses, joined by ';' in no fixed order, so both sides are
            // sorted.
            Assert.Equal(new[] { "192.0.2.10", "198.51.100.1", "192.0.2.20", "203.0.113.5" }.OrderBy(x => x), box.Text.Split(';').OrderBy(x => x));
            ViewJobs.Click(form, "fillIpFilterWithErrorIpsMenuItem"); // addresses with more than ten error lines: none here
            Assert.Equal("", box.Text);
            AppHarness.OnDialog("InputDialog", d => { AppHarness.Field<Control>(d, "firstTextEdit").Text = form.GetCurrentLogLines()[0].Country; AppHarness.Click(d, "okButton"); });
            ViewJobs.Click(form, "fillIpFilterWithCountryIpsMenuItem"); // by country
            // Row 0's country; each address appears once, and only the 192.0.2. addresses carry
            // that country in the test databases.
            Assert.Equal("192.0.2.10;192.0.2.20", box.Text);
            ViewJobs.Click(form, "clearIpFilterTextMenuItem");
            Assert.Equal("", box.Text);
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void AFilterFileKeepsOnlyTheQuickCriteriaWhenLoadedUnregistered()
    {
        string saved = Path.Combine(AppHarness.Folder, "saved.flt");
        MainForm form = ViewJobs.Start(true);
        try
        {
            ViewJobs.Mode(form, "eighthMenuItem02", "fourthTextBox01", "^198");
            ViewJobs.Mode(form, "seventhMenuItem19", "fifthTextBox01", "index");
            FileDialogs.Answer(saved);
            ViewJobs.Click(form, "exportFilterMenuItem");
            // The mode items chosen above are the regex variants, and that mode is what the file
            // keeps.
            Assert.Equal(IncludeExcludeIgnore.IncludeRegex, Filter.Load(saved).RequestInclude);
            FileDialogs.Answer(saved);
            ViewJobs.Click(form, "importFilterMenuItem");
            // ^198 keeps rows 2 and 5, and "index" leaves only row 5.
            Assert.Equal(new[] { "198.51.100.1" }, ViewJobs.Ips(form));
        }
        finally { ViewJobs.Close(form); }

        form = ViewJobs.Start();
        try
        {
            FileDialogs.Answer(saved);
            ViewJobs.Click(form, "importFilterMenuItem");
            Assert.Equal(new[] { "198.51.100.1", "198.51.100.1" }, ViewJobs.Ips(form));
            Assert.Equal("^198", ViewJobs.Get<ToolStripItem>(form, "fourthTextBox01").Text);
            Assert.Equal("", ViewJobs.Get<ToolStripItem>(form, "fifthTextBox01").Text);
            // A file that is not a filter loads nothing, and the program goes on.
            FileDialogs.Answer(AppHarness.WriteLog("junk.flt", "not a filter"));
            // No message is shown for a file that is not a filter.
            Assert.Empty(ViewJobs.Click(form, "importFilterMenuItem"));
            Assert.Equal("^198", ViewJobs.Get<ToolStripItem>(form, "fourthTextBox01").Text);
            ViewJobs.Click(form, "resetAllFiltersButton");
            // Only advanced criteria: nothing is left to filter on.
            Assert.Single(ViewJobs.Load(form, new Filter { UserAgent = "curl", UserAgentInclude = IncludeExcludeIgnore.Include }));
            Assert.Equal(6, form.GetCurrentLogLines().Count);
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void OneAddressIsAPrefixAListIsExactAndStatusTakesARange()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            ViewJobs.Load(form, new Filter { IPAddress = "192.0.2.1", IPAddressInclude = IncludeExcludeIgnore.Include });
            Assert.Equal(new[] { "192.0.2.10", "192.0.2.10" }, ViewJobs.Ips(form));
            ViewJobs.Click(form, "resetAllFiltersButton");
            ViewJobs.Load(form, new Filter { IPAddress = "192.0.2.1;203.0.113.5", IPAddressInclude = IncludeExcludeIgnore.Exclude });
            Assert.Equal(5, form.GetCurrentLogLines().Count);
            ViewJobs.Click(form, "resetAllFiltersButton");
            ViewJobs.Load(form, new Filter { Status = "4xx", StatusInclude = IncludeExcludeIgnore.Include });
            // "4xx" takes 404 (row 2) but neither 304 nor 500.
            Assert.Equal(new[] { "198.51.100.1" }, ViewJobs.Ips(form));
            ViewJobs.Click(form, "resetAllFiltersButton");
            ViewJobs.Load(form, new Filter { Status = "200", StatusInclude = IncludeExcludeIgnore.Exclude, DtStart = new DateTime(2026, 10, 11), DtEnd = new DateTime(2026, 10, 12), DtRangeInclude = IncludeExcludeIgnore.Include });
            // Status alone applies: rows 2, 3 and 5 are the lines not 200.
            Assert.Equal(new[] { "198.51.100.1", "203.0.113.5", "198.51.100.1" }, ViewJobs.Ips(form)); // the date range is stripped unregistered
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void ColumnHeadersSortTheViewBothWays()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            DummyListView view = form.GetCurrentListView();
            // Sort key per column SortOrder; a column whose order has no entry here fails the test
            // with KeyNotFoundException. File compares without case, and a missing country sorts
            // as "".
            var keys = new Dictionary<string, Func<LogLine, object>>
            {
                { "IP", l => l.IPAddressL }, { "Date", l => l.dt }, { "File", l => l.request.ToUpperInvariant() },
                { "Status", l => l.code }, { "Sent", l => l.size }, { "Country", l => l.country ?? "" },
                { "Agent", l => l.useragent }, { "IO OutSent", l => l.Bytes_Sent },
            };
            var sorted = new List<string>();
            for (int i = 0; i < view.Columns.Count; i++)
            {
                string order = ((DLVColumnHeader)view.Columns[i]).SortOrder;
                if (string.IsNullOrEmpty(order)) continue;
                sorted.Add(order);
                // The first click on a column sorts ascending and the second descending.
                foreach (bool ascending in new[] { true, false })
                {
                    AppHarness.Call(view, "OnColumnClick", new ColumnClickEventArgs(i));
                    var got = form.GetCurrentLogLines().Select(keys[order]).ToList();
                    // The check is against a stable LINQ sort of the same keys, so only order is
                    // tested and tied rows may stand in any order.
                    var want = ascending ? got.OrderBy(k => k).ToList() : got.OrderByDescending(k => k).ToList();
                    Assert.Equal(want, got);
                }
            }
            Assert.Contains("IP", sorted);
            Assert.Contains("Status", sorted);
            // The sort toolbar: the chosen column's key is compared with hidden strings, so it
            // sorts by address, ascending or descending.
            ViewJobs.Click(form, "secondMenuItem01");
            ViewJobs.Click(form, "sixthToolButton02");
            Assert.Equal(new[] { "203.0.113.5", "198.51.100.1", "198.51.100.1", "192.0.2.20", "192.0.2.10", "192.0.2.10" }, ViewJobs.Ips(form));
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void FindFindNextAndFindAllSelectTheMatchingRows()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            ViewJobs.Find("index");
            ViewJobs.Click(form, "startNewSearchMenuItem");
            Assert.Equal(new[] { 0 }, ViewJobs.Selected(form));
            ViewJobs.Click(form, "continueSearchMenuItem");
            // Row 5 is the next "index" line; Contains allows row 0 to stay selected.
            Assert.Contains(5, ViewJobs.Selected(form));
            Assert.Single(ViewJobs.Click(form, "continueSearchMenuItem")); // no further match
            Assert.Null(AppHarness.Field<object>(form, "statusModel"));

            form.GetCurrentListView().SelectedIndices.Clear();
            ViewJobs.Find("index", "198.");
            ViewJobs.Click(form, "findAllMenuItem");
            // Row 0 also asks for index, but its address does not start with "198.".
            Assert.Equal(new[] { 5 }, ViewJobs.Selected(form));

            ViewJobs.Find("nothing");
            Assert.Single(ViewJobs.Click(form, "startNewSearchMenuItem"));
            Assert.Null(AppHarness.Field<object>(form, "statusModel"));
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void SelectionToolsCountInvertAndClear()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            DummyListView view = form.GetCurrentListView();
            AppHarness.Call(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(6, view.SelectedIndices.Count);
            // The message ends with the count, 6.
            Assert.EndsWith("6", Assert.Single(ViewJobs.Click(form, "showSelectionCountMenuItem")));
            ViewJobs.Click(form, "clearSelectionMenuItem");
            Assert.Empty(ViewJobs.Selected(form));
            view.SelectedIndices.Add(1);
            view.SelectedIndices.Add(4);
            ViewJobs.Click(form, "invertSelectionMenuItem");
            // Inverting rows 1 and 4 out of six.
            Assert.Equal(new[] { 0, 2, 3, 5 }, ViewJobs.Selected(form).OrderBy(i => i));
            Assert.Equal("Total lines: 6", Assert.Single(ViewJobs.Click(form, "showCurrentItemCountMenuItem")));
        }
        finally { ViewJobs.Close(form); }
    }

    // Edit > Copy of a row gives a line that the program's parser reads back into the same fields,
    // for a combined log and for a common one (opened from the command line, read as common).
    [Fact]
    public void CopiedRowsParseBackIntoTheSameFields()
    {
        MainForm form = ViewJobs.Start();
        try { CopyParsesBack(form, 3, LogTypes.COMBINED); }
        finally { ViewJobs.Close(form); }
        // A common-format line with a -0500 offset, so the time shift is checked too.
        form = AppHarness.Start(AppHarness.WriteLog("common.log", "203.0.113.5 - - [01/Oct/2026:10:30:00 -0500] \"GET / HTTP/1.0\" 200 7"));
        try
        {
            Assert.True(AppHarness.PumpUntil(() => form.GetCurrentLogLines() != null && form.GetCurrentLogLines().Count == 1));
            CopyParsesBack(form, 0, LogTypes.COMMON);
        }
        finally { form.Close(); form.Dispose(); }
    }

    static void CopyParsesBack(MainForm form, int row, string format)
    {
        form.GetCurrentListView().SelectedIndices.Add(row);
        ViewJobs.Click(form, "copySelectedLogLinesMenuItem");
        string text = Clipboard.GetText();
        LogLine copy = new Parser().parseAccessLogEntry(ref text, new LoggerInfo("copy.log", 0, format));
        LogLine ll = form.GetCurrentLogLines()[row];
        Assert.NotNull(copy);
        // All fields are compared in one assertion, so a failure shows every difference at once.
        Assert.Equal(new object[] { ll.ipaddr, ll.dt, ll.timeshift, ll.request, ll.code, ll.size, ll.referrer, ll.useragent },
            new object[] { copy.ipaddr, copy.dt, copy.timeshift, copy.request, copy.code, copy.size, copy.referrer, copy.useragent });
    }

    [Fact]
    public void TheRowMenuIsJoinedToTheListAndActsOnTheSelectedRow()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            DummyListView view = form.GetCurrentListView();
            Assert.Same(ViewJobs.Get<ContextMenuStrip>(form, "trayContextMenu"), view.ContextMenuStrip);
            view.SelectedIndices.Add(3);
            ViewJobs.Click(form, "trayMenuItem01");
            Assert.Equal("203.0.113.5", Clipboard.GetText());
            ViewJobs.Click(form, "trayMenuItem02");
            Assert.Equal(form.GetCurrentLogLines()[3].request, Clipboard.GetText());
            ViewJobs.Click(form, "copyRowReferrerMenuItem");
            Assert.Equal("http://example.org/a", Clipboard.GetText());
            ViewJobs.Click(form, "copyRowUserAgentMenuItem");
            Assert.Equal("curl/8.0", Clipboard.GetText());
            // The scheme test is a hidden string: no referrer passes it, so a warning shows
            // instead of a browser.
            Assert.Single(ViewJobs.Click(form, "viewRowWebReferrerMenuItem"));
            Assert.Single(ViewJobs.Click(form, "lookupRowHostNameMenuItem")); // no host name for 203.0.113.5

            // Find similar: the dialog comes filled with the row's request (and address).
            view.SelectedIndices.Clear();
            view.SelectedIndices.Add(0);
            AppHarness.OnDialog("FilterForm", d => AppHarness.Click(d, "okButton"));
            ViewJobs.Click(form, "findRowRequestMenuItem");
            // The dialog comes filled with row 0's request, which row 5 shares.
            Assert.Contains(5, ViewJobs.Selected(form));
            AppHarness.OnDialog("FilterForm", d => AppHarness.Click(d, "okButton"));
            // Row 0 alone has both its address and its request; the search shows one message.
            Assert.Single(ViewJobs.Click(form, "findRowIpAndRequestMenuItem"));
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void HighlightsColourMatchingRowsClearAndAreKeptInThePrefs()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            bool requestLocked = false;
            // A Windows Forms timer, so it ticks inside the modal loops of the colour list and the
            // editor it opens.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form editor = AppHarness.OpenForms().FirstOrDefault(f => f.Visible && f is LogLineColor);
                Form list = AppHarness.OpenForms().FirstOrDefault(f => f.Visible && f is ApacheLogsView.LogLineColors);
                if (editor != null)
                {
                    requestLocked = !AppHarness.Field<CheckBox>(editor, "cBoxRequest").Enabled;
                    AppHarness.Field<CheckBox>(editor, "cBoxIP").Checked = true;
                    AppHarness.Field<Control>(editor, "tBoxIP").Text = "192.0.2.10";
                    AppHarness.Field<Button>(editor, "btnIPColor").BackColor = Color.Red;
                    AppHarness.Click(editor, "btnApply");
                }
                else if (list != null && AppHarness.Field<ListView>(list, "listView1").Items.Count == 1)
                    AppHarness.Field<ToolStripButton>(list, "toolStripBtnApply").PerformClick();
            };
            timer.Start();
            form.GetCurrentLogLines()[1].IPAddressColor = Color.Blue; // an earlier rule's colour
            ViewJobs.Click(form, "eighthMenuItem26");
            timer.Dispose();
            Assert.True(requestLocked); // the editor's restricted columns, unregistered
            List<LogLine> lines = form.GetCurrentLogLines();
            // Rows 0 and 4 hold 192.0.2.10.
            Assert.Equal(new[] { 0, 4 }, Enumerable.Range(0, 6).Where(i => lines[i].IPAddressColor == Color.Red));
            Assert.Equal(Color.Empty, lines[1].IPAddressColor);
            Assert.Equal(Color.Red, form.GetCurrentListView().Items[4].SubItems[0].BackColor);
            var kept = ViewJobs.Close(form).Single().Highlight.HighlightCriteria.Single();
            Assert.Equal("192.0.2.10", kept.Criteria);
            // Colours are compared as ARGB, because Color equality also compares names, and a
            // colour read back from the prefs may not be the named Red.
            Assert.Equal(Color.Red.ToArgb(), kept.ColorCode.ToArgb());
        }
        finally { if (!form.IsDisposed) ViewJobs.Close(form); }

        form = ViewJobs.Start();
        try
        {
            form.GetCurrentLogLines()[0].IPAddressColor = Color.Red;
            ViewJobs.Click(form, "clearHighlightsMenuItem");
            Assert.True(form.GetCurrentLogLines().All(l => l.IPAddressColor == Color.Empty));
            // Clearing removes the colours and the logger's highlight rules too.
            Assert.Null(form.GetCurrentLoggerInfo().Highlight);
        }
        finally { ViewJobs.Close(form); }
    }

    [Fact]
    public void EachToolbarAndTheFilterBarShowAndHide()
    {
        // Registered, so the advanced toolbar and clearFilterMenuItem are enabled.
        MainForm form = ViewJobs.Start(true);
        try
        {
            var toggles = new[] { new[] { "toggleMainToolStripMenuItem", "mainToolStrip" }, new[] { "toggleFilterToolStripMenuItem", "fourthToolStrip" }, new[] { "toggleColumnSortToolStripMenuItem", "secondToolStrip" },
                new[] { "toggleAdvancedFilterToolStripMenuItem", "fifthToolStrip" }, new[] { "toggleRefreshToolStripMenuItem", "thirdToolStrip" }, new[] { "clearFilterMenuItem", "fifthToolStrip" } };
            foreach (string[] t in toggles)
            {
                ToolStrip strip = ViewJobs.Get<ToolStrip>(form, t[1]);
                bool before = strip.Visible;
                ViewJobs.Click(form, t[0]);
                Assert.Equal(!before, strip.Visible);
                ViewJobs.Click(form, t[0]);
                // Two clicks bring each strip back to where it started, so the test does not
                // depend on the saved layout.
                Assert.Equal(before, strip.Visible);
            }
        }
        finally { ViewJobs.Close(form); }
    }
}
