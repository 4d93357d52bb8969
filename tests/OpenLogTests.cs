using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using GARVEDEX.Parser;
using Xunit;

// Opening and following logs (File menu, toolbar, drag and drop, tabs, refresh, split), as a user does it.
public class OpenLogTests : IDisposable
{
    const string Access1 = "127.0.0.1 - - [10/Oct/2026:13:55:36 +0000] \"GET /index.html HTTP/1.1\" 200 2326 \"-\" \"curl/8.0\"";
    const string Access2 = "10.0.0.2 - - [11/Oct/2026:14:01:02 +0000] \"GET /missing HTTP/1.1\" 404 128 \"-\" \"curl/8.0\"";
    const string Access3 = "192.0.2.7 - - [02/Nov/2026:09:00:00 +0000] \"POST /form HTTP/1.1\" 500 10 \"-\" \"curl/8.0\"";
    const string Error22 = "[Wed Oct 11 14:32:52 2023] [error] [client 192.0.2.4] File does not exist: /var/www/x";

    MainForm form;
    readonly MessageBoxes messages;

    public OpenLogTests()
    {
        // Each test starts from default settings, in the harness's folder (set before Prefs first reads it).
        if (Directory.Exists(AppHarness.Folder))
            File.Delete(Prefs.Filename);
        messages = new MessageBoxes();
    }

    public void Dispose()
    {
        if (form != null && !form.IsDisposed) { form.Close(); form.Dispose(); }
        messages.Dispose();
        File.Delete(Prefs.Filename);
    }

    static string Log(params string[] lines) { return AppHarness.WriteLog(Guid.NewGuid().ToString("N") + ".log", lines); }
    T Item<T>(string name) { return AppHarness.Field<T>(form, name); }
    XtraTabControl Tabs { get { return Item<XtraTabControl>("logTabs"); } }
    string Counts { get { return Item<ToolStripItem>("eighthStatusLabel01").Text; } }

    // Clicks a menu item or toolbar button that opens files, picking the files and the import dialog's choice.
    void Open(string item, Action<Form> choose, params string[] files)
    {
        FileDialogs.Answer(files);
        if (choose != null)
            AppHarness.OnDialog("LogImportDialog", d => { choose(d); AppHarness.Click(d, "btnCancel"); });
        Item<ToolStripItem>(item).PerformClick();
        AppHarness.Pump(200);
    }

    static void Local(Form d) { AppHarness.Field<RadioButton>(d, "rbLOCAL").Checked = true; }

    static Action<Form> Listed(int index)
    {
        return d => { AppHarness.Field<RadioButton>(d, "rbC").Checked = true; AppHarness.Field<ComboBox>(d, "cbLogFormats").SelectedIndex = index; };
    }

    [Fact]
    public void FileMenuAndToolbarOpenAccessLogsInTabs()
    {
        form = AppHarness.Start();
        string first = Log(Access1, Access2), second = Log(Access3);
        // File > Add log with two files: the first asks for its format, the second joins it.
        Open("fileOpenMenuItem", Local, first, second);
        Assert.Equal(1, Tabs.TabPages.Count);
        Assert.Equal(new[] { "127.0.0.1", "10.0.0.2", "192.0.2.7" }, form.GetCurrentLogLines().Select(l => l.ipaddr));
        Assert.Equal(3, form.GetCurrentListView().VirtualListSize);
        Assert.Contains("Status", form.GetCurrentListView().Columns.Cast<ColumnHeader>().Select(c => (c as DLVColumnHeader).SortOrder));
        // The toolbar's Add log opens a tab of its own, here an IIS log (the dialog's first listed format).
        string iis = Log("192.0.2.1, -, 10/10/2026, 13:55:36, W3SVC1, SRV, 192.0.2.9, 15, 100, 2000, 200, 0, GET, /x.htm, -,");
        Open("openLogFilesButton", Listed(0), iis);
        Assert.Equal(2, Tabs.TabPages.Count);
        LogLine line = form.GetCurrentLogLines().Single();
        Assert.Equal(new object[] { "192.0.2.1", 200, 2000 }, new object[] { line.ipaddr, line.code, line.Bytes_Sent });
        Assert.Empty(messages.Texts);
    }

    [Fact]
    public void ImportDialogChoicesRuleTheLogAndAreOfferedAgain()
    {
        form = AppHarness.Start();
        // A listed format with a date range and a GMT offset: only lines inside the range are kept.
        Open("fileOpenMenuItem", d =>
        {
            Listed(2)(d);
            AppHarness.Field<RadioButton>(d, "rbDays").Checked = true;
            AppHarness.Field<DevExpress.XtraEditors.DateEdit>(d, "deFROM").DateTime = new DateTime(2026, 10, 11);
            AppHarness.Field<DevExpress.XtraEditors.DateEdit>(d, "deTIL").DateTime = new DateTime(2026, 10, 12);
            AppHarness.Field<CheckBox>(d, "cbGMT").Checked = true;
            AppHarness.Field<NumericUpDown>(d, "numGMT").Value = 2;
        }, Log(Access1, Access2));
        LoggerInfo info = form.GetCurrentLoggerInfo();
        Assert.Equal(new object[] { "iis7_w3c_ext", 7, false, 2.0 }, new object[] { info.format, info.logtype, info.readAll, info.adjustTimeHours });
        // The choice is kept in the settings, and the next dialog starts from it.
        Prefs prefs = AppHarness.Field<Prefs>(form, "preferences");
        Assert.Equal(3, prefs.addlogType);
        string seen = null;
        Open("fileOpenMenuItem", d => seen = AppHarness.Field<RadioButton>(d, "rbC").Checked + " " + AppHarness.Field<ComboBox>(d, "cbLogFormats").SelectedIndex, Log(Access1));
        Assert.Equal("True 2", seen);
        // Cancelling the dialog opens nothing.
        FileDialogs.Answer(Log(Access1));
        AppHarness.OnDialog("LogImportDialog", d => d.Close());
        Item<ToolStripItem>("fileOpenMenuItem").PerformClick();
        Assert.Equal(2, Tabs.TabPages.Count);
    }

    [Fact]
    public void CustomFormatIsSavedAndOfferedAtTheNextOpen()
    {
        // CustomLogFormats.xml lives in a folder the program does not create itself (its data folder has a hidden name).
        Directory.CreateDirectory(Path.GetDirectoryName(CustomLogFormats.Filename));
        File.Delete(CustomLogFormats.Filename);
        form = AppHarness.Start();
        string prefix = ResourceStrings.ResolveString(-1626723341), custom = prefix + " %h %l %u %t \"%r\" %>s %b";
        Action<string> type = text => Open("fileOpenMenuItem", d =>
        {
            AppHarness.Field<RadioButton>(d, "rbCustom").Checked = true;
            AppHarness.Field<ComboBox>(d, "cbCustom").Text = text;
            if (text == custom) return;
            AppHarness.Click(d, "btnCancel"); // refused: the dialog says so and stays open
            d.Close();
        }, Log("www.example.org " + Access1));
        type("%h %l %u %t");
        type(string.Empty);
        Assert.Equal(2, messages.Texts.Count);
        Assert.Null(form.GetCurrentLoggerInfo());
        type(custom);
        Assert.Equal(custom, form.GetCurrentLoggerInfo().format);
        // The prefix token takes the first field; the rest of the line is read by the format.
        Assert.Equal(new object[] { "GET /index.html HTTP/1.1", 200 }, new object[] { form.GetCurrentLogLines()[0].request, form.GetCurrentLogLines()[0].code });
        Assert.Equal(new[] { custom }, CustomLogFormats.Load(CustomLogFormats.Filename).LogFormats);
        string offered = null;
        Open("fileOpenMenuItem", d => offered = AppHarness.Field<RadioButton>(d, "rbCustom").Checked + " " + AppHarness.Field<ComboBox>(d, "cbCustom").Text, Log(Access1));
        Assert.Equal("True " + custom, offered);
        File.Delete(CustomLogFormats.Filename);
    }

    [Fact]
    public void ErrorLogsAreReadWholeWhetherChosenOrRecognised()
    {
        form = AppHarness.Start();
        Action<Form> range = d => AppHarness.Field<RadioButton>(d, "rbDays").Checked = true;
        // File > Add error log: the range asked for is overridden, an error log is read whole.
        Open("openLogFileMenuMenuItem", range, Log(Error22));
        Assert.True(form.GetCurrentLoggerInfo().readAll);
        // Dropped: an error log is recognised as one and read whole, an access log keeps the range.
        foreach (var drop in new[] { Tuple.Create(Error22, true), Tuple.Create(Access1, false) })
        {
            AppHarness.OnDialog("LogImportDialog", d => { range(d); AppHarness.Click(d, "btnCancel"); });
            Drop(Log(drop.Item1));
            Assert.Equal(drop.Item2, form.GetCurrentLoggerInfo().readAll);
        }
        Assert.Equal(3, Tabs.TabPages.Count);
        // The error layouts the dialog would give are hidden strings; an error log kept in the session opens as one.
        form.Close();
        form.Dispose();
        var prefs = new Prefs();
        prefs.logsToView.Add(new LoggerInfo(Log(Error22, Error22), 0, LogTypes.ERROR));
        Prefs.Save(Prefs.Filename, prefs);
        form = AppHarness.Start();
        Assert.True(form.GetCurrentListView().ErrorLogFMode);
        Assert.Equal(new object[] { 2, "192.0.2.4" }, new object[] { form.GetCurrentLogLines().Count, form.GetCurrentLogLines()[0].ipaddr });
    }

    void Drop(params string[] files)
    {
        var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        AppHarness.Call(form, "HandleFileDrop", form, args);
        AppHarness.Pump(200);
    }

    [Fact]
    public void AppendAddsFilesToTheCurrentTab()
    {
        form = AppHarness.Start();
        // With no tab open, File > Append log opens as Add log does.
        Open("openMultipleLogFilesMenuItem", Local, Log(Access1));
        Assert.Equal(1, form.GetCurrentLogLines().Count);
        // Then the files join the current tab without asking for a format again.
        Open("openMultipleLogFilesMenuItem", null, Log(Access2), Log(Access3));
        Assert.Equal(1, Tabs.TabPages.Count);
        Assert.Equal(new[] { "127.0.0.1", "10.0.0.2", "192.0.2.7" }, form.GetCurrentLogLines().Select(l => l.ipaddr));
    }

    [Fact]
    public void DroppedFilesOpenAsLogs()
    {
        form = AppHarness.Start();
        var enter = new DragEventArgs(new DataObject(DataFormats.Text, "x"), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy);
        AppHarness.Call(form, "HandleDragEnter", form, enter);
        Assert.Equal(DragDropEffects.None, enter.Effect);
        string log = Log(Access1, Access2);
        enter = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { log }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        AppHarness.Call(form, "HandleDragEnter", form, enter);
        Assert.Equal(DragDropEffects.Copy, enter.Effect);
        // A folder and a missing file in the drop are passed over.
        AppHarness.OnDialog("LogImportDialog", d => { Local(d); AppHarness.Click(d, "btnCancel"); });
        Drop(AppHarness.Folder, log, Path.Combine(AppHarness.Folder, "gone.log"));
        Assert.Equal(1, Tabs.TabPages.Count);
        Assert.Equal(2, form.GetCurrentLogLines().Count);
    }

    [Fact]
    public void CompressedLogsOpenFromTheirUnpackedCopy()
    {
        form = AppHarness.Start();
        string gz = Path.Combine(AppHarness.Folder, Guid.NewGuid().ToString("N") + ".log.gz");
        using (var s = new GZipStream(File.Create(gz), CompressionMode.Compress))
        using (var w = new StreamWriter(s)) { w.WriteLine(Access1); w.WriteLine(Access2); }
        string zip = Path.Combine(AppHarness.Folder, Guid.NewGuid().ToString("N") + ".zip");
        using (var z = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zip)))
        {
            z.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("access.log"));
            byte[] b = System.Text.Encoding.ASCII.GetBytes(Access3 + "\n");
            z.Write(b, 0, b.Length);
        }
        var unpacked = new List<string>();
        foreach (string file in new[] { gz, zip })
        {
            Open("fileOpenMenuItem", Local, file);
            LoggerInfo info = form.GetCurrentLoggerInfo();
            Assert.True(info.compressed);
            Assert.Equal(Path.ChangeExtension(file, ".UNCOMPRESSED"), info.filename);
            unpacked.Add(info.filename);
        }
        Assert.Equal(new[] { 2, 1 }, Tabs.TabPages.Cast<XtraTabPage>().Select(p => ((LoggerInfo)p.Tag).loglines.Count));
        // A broken archive is opened as it is: no lines, and the program says so.
        string broken = Path.Combine(AppHarness.Folder, Guid.NewGuid().ToString("N") + ".gz");
        File.WriteAllText(broken, "not gzip");
        Open("fileOpenMenuItem", Local, broken);
        Assert.False(form.GetCurrentLoggerInfo().compressed);
        Assert.Single(messages.Texts);
        // The unpacked copies are removed when the window closes.
        form.Close();
        Assert.All(unpacked, f => Assert.False(File.Exists(f)));
    }

    [Fact]
    public void TabsSwitchAndCloseWithTheStatusCountsFollowing()
    {
        form = AppHarness.Start();
        Open("fileOpenMenuItem", Local, Log(Access1, Access2));
        Open("fileOpenMenuItem", Local, Log(Access3));
        Assert.Equal("[0/1]", Counts);
        Tabs.SelectedTabPageIndex = 0;
        AppHarness.Pump(100);
        Assert.Equal("[0/2]", Counts);
        Assert.Equal(2, form.GetCurrentLogLines().Count);
        // The close gesture on the second tab's header closes that tab, whichever is selected.
        var rect = Tabs.GetTabRect(1);
        AppHarness.Call(Tabs, "OnMouseUp", new MouseEventArgs(MouseButtons.Middle, 1, rect.X + 5, rect.Y + 5, 0));
        Assert.Equal(1, Tabs.TabPages.Count);
        Assert.Equal(2, form.GetCurrentLogLines().Count);
        // File > Close closes the selected tab; with none left it does nothing.
        Item<ToolStripItem>("closeLogMenuItem").PerformClick();
        Item<ToolStripItem>("closeLogMenuItem").PerformClick();
        Assert.Equal(0, Tabs.TabPages.Count);
        Assert.Empty(AppHarness.Field<List<LoggerInfo>>(form, "loggerInfos"));
    }

    [Fact]
    public void GrowingLogIsFollowedByRefreshAndTimer()
    {
        form = AppHarness.Start();
        string log = Log(Enumerable.Repeat(Access1, 100).ToArray());
        Open("fileOpenMenuItem", Local, log);
        form.GetCurrentListView().EnsureVisible(0);
        Item<ToolStripItem>("scrollLastButton").PerformClick();
        File.AppendAllLines(log, new[] { Access2 });
        Item<ToolStripItem>("thirdToolButton03").PerformClick(); // refresh now
        AppHarness.Pump(100);
        Assert.Equal(101, form.GetCurrentListView().VirtualListSize);
        Assert.Equal("[0/101]", Counts);
        Assert.True(form.GetCurrentListView().TopItem.Index > 50); // scrolled to the last line
        File.AppendAllLines(log, new[] { Access3 });
        Assert.Equal(30000, Item<Timer>("refreshTimer").Interval);
        AppHarness.Handler(form, "OnRefreshTimerTick"); // auto-refresh is on by default
        Assert.Equal(102, form.GetCurrentListView().VirtualListSize);
        Assert.Equal("192.0.2.7", form.GetCurrentLogLines().Last().ipaddr);
        // With auto-refresh off the timer reads nothing; a log read for a date range is never refreshed.
        Item<ToolStripItem>("autoRefreshButton").PerformClick();
        File.AppendAllLines(log, new[] { Access1 });
        AppHarness.Handler(form, "OnRefreshTimerTick");
        Assert.Equal(102, form.GetCurrentListView().VirtualListSize);
        form.GetCurrentLoggerInfo().readAll = false;
        Item<ToolStripItem>("pageMenuItem03").PerformClick();
        Assert.Equal(102, form.GetCurrentListView().VirtualListSize);
    }

    [Fact]
    public void SplitBySizeGivesPartsHoldingExactlyTheOriginalLines()
    {
        form = AppHarness.Start();
        string folder = Path.Combine(AppHarness.Folder, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string log = Path.Combine(folder, "big.log");
        File.WriteAllLines(log, Enumerable.Range(0, 600).Select(i => Access1.Replace("index", "page" + i)));
        Split(log, d => AppHarness.Field<NumericUpDown>(d, "mbSizeUpDown").Value = 0); // 0 MB: a part per 20 KB block, cut at a line end
        string pattern = "big" + ResourceStrings.ResolveString(-1626727045) + "*.log";
        string[] parts = Directory.GetFiles(AppHarness.Folder, Path.GetFileName(folder) + ResourceStrings.ResolveString(-1626699719) + pattern)
            .OrderBy(f => f.Length).ThenBy(f => f).ToArray();
        Assert.True(parts.Length > 1);
        Assert.All(parts, p => Assert.EndsWith("\n", File.ReadAllText(p)));
        Assert.Equal(File.ReadAllText(log), string.Concat(parts.Select(File.ReadAllText)));
        Assert.Single(messages.Texts); // the splitter's "done"
        // Split again: the parts are there already, so the splitter shows the error, not "done".
        Split(log, d => AppHarness.Field<NumericUpDown>(d, "mbSizeUpDown").Value = 0);
        Assert.Equal(2, messages.Texts.Count);
        Assert.NotEqual(messages.Texts[0], messages.Texts[1]);
    }

    [Fact]
    public void SplitByDateCutsTheLogAtEachMonth()
    {
        form = AppHarness.Start();
        string folder = Path.Combine(AppHarness.Folder, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string log = Path.Combine(folder, "dated.log");
        File.WriteAllLines(log, new[] { Access1, Access2, "not a log line", Access3 });
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder; // the part names rest on a hidden pattern: all parts get the same relative name
        try
        {
            Split(log, d =>
            {
                AppHarness.Field<RadioButton>(d, "dateRadioButton").Checked = true;
                AppHarness.Field<ComboBox>(d, "daysComboBox").SelectedIndex = 0;
            });
        }
        finally { Environment.CurrentDirectory = cwd; }
        // October's part was written first and replaced by November's under the same name.
        Assert.Equal(new[] { Access3 }, File.ReadAllLines(Path.Combine(folder, ResourceStrings.ResolveString(-1626699371))));
    }

    void Split(string log, Action<Form> choose)
    {
        FileDialogs.Answer(log);
        bool done = false;
        AppHarness.OnDialog("LogSplitterForm", d =>
        {
            choose(d);
            AppHarness.Click(d, "splitButton");
            AppHarness.PumpUntil(() => !d.Visible, 30000);
            done = true;
        });
        Item<ToolStripItem>("openLogSplitterButton").PerformClick();
        Assert.True(done);
    }

    [Fact]
    public void SessionIsSavedAtCloseAndRestoredAtTheNextStart()
    {
        string first = Log(Access1, Access2), second = Log(Access3);
        form = AppHarness.Start(first);
        Open("fileOpenMenuItem", Local, second);
        Tabs.SelectedTabPageIndex = 0;
        ColumnHeader status = form.GetCurrentListView().Columns.Cast<ColumnHeader>().First(c => (c as DLVColumnHeader).SortOrder == "Status");
        status.Width = 77;
        form.Size = new System.Drawing.Size(700, 500);
        form.Close();
        Prefs saved = Prefs.Load(Prefs.Filename);
        Assert.Equal(new[] { first }, saved.logsToView.Select(l => l.filename)); // a log of one line is not reopened
        form.Dispose();

        form = AppHarness.Start();
        Assert.Equal(new object[] { 1, first, 2, 77, 700 }, new object[] { Tabs.TabPages.Count, form.GetCurrentFileName(), form.GetCurrentLogLines().Count,
            form.GetCurrentListView().Columns.Cast<ColumnHeader>().First(c => (c as DLVColumnHeader).SortOrder == "Status").Width, form.Width });
    }

    [Fact]
    public void UnusableFilesAreReportedAndTheProgramGoesOn()
    {
        form = AppHarness.Start();
        // An empty file and a file of another format give a tab without lines, and a warning.
        Open("fileOpenMenuItem", Local, Log());
        Open("fileOpenMenuItem", Local, Log("hello world", "<html></html>"));
        Assert.Equal(2, messages.Texts.Count);
        Assert.Equal(new[] { 0, 0 }, Tabs.TabPages.Cast<XtraTabPage>().Select(p => ((LoggerInfo)p.Tag).loglines.Count));
        // A missing file is refused by the file dialog, which says so.
        Open("fileOpenMenuItem", null, Path.Combine(AppHarness.Folder, "missing.log"));
        Assert.Equal(3, messages.Texts.Count);
        Assert.Contains("missing.log", messages.Texts.Last());
        // A file that cannot be read opens no tab.
        string locked = Log(Access1);
        using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            Open("fileOpenMenuItem", Local, locked);
        Assert.Equal(2, Tabs.TabPages.Count);
        // Then a good log still opens.
        Open("fileOpenMenuItem", Local, Log(Access1));
        Assert.Equal(1, form.GetCurrentLogLines().Count);
    }
}
