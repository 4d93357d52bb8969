using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GARVEDEX.Parser;
using GARVEDEX.WinStore;
using Xunit;

// Options, the licence key, IP look-ups, help/about and the help switch, as the main window runs them.
public class OptionsLicenceTests
{
    static readonly string GeoFolder;
    static readonly string[] Databases = { "GeoLite2-Country.mmdb", "GeoLite2-City.mmdb" };

    static OptionsLicenceTests()
    {
        // This must run before the next line, so that the ApplicationData path read there is the
        // one the harness sets up.
        RuntimeHelpers.RunClassConstructor(typeof(AppHarness).TypeHandle); // the throw-away settings folder first
        GeoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "apacheloganalyzer");
    }

    static T F<T>(object o, string name) { return AppHarness.Field<T>(o, name); }

    static string Hidden(int n) { return ResourceStrings.ResolveString(n); }

    // The small test databases (tests/data) in the per-user folder where IP2Country looks first.
    static void InstallDatabases([CallerFilePath] string here = "")
    {
        Directory.CreateDirectory(GeoFolder);
        // Copied with overwrite, so a rerun or a second test that installs the same files does not
        // fail.
        foreach (string db in Databases)
            File.Copy(Path.Combine(Path.GetDirectoryName(here), "data", db), Path.Combine(GeoFolder, db), true);
    }

    // Runs the action with no database in either place IP2Country looks; puts back what was there.
    static void WithoutDatabases(Action action)
    {
        // These are both places IP2Country looks: the per-user folder and the folder beside the
        // parser assembly. Only files that exist are moved, so the finally block moves back
        // exactly those.
        string[] files = Databases.SelectMany(db => new[] { Path.Combine(GeoFolder, db), Path.Combine(Path.GetDirectoryName(typeof(IP2Country).Assembly.Location), db) })
            .Where(File.Exists).ToArray();
        foreach (string f in files) File.Move(f, f + ".off");
        try { action(); }
        finally { foreach (string f in files) File.Move(f + ".off", f); }
    }

    // The settings file as it was before the test, so later tests start from it.
    static void KeepingPrefs(Action action)
    {
        // Null means there was no settings file, and then whatever the test wrote is deleted.
        string saved = File.Exists(Prefs.Filename) ? File.ReadAllText(Prefs.Filename) : null;
        try { action(); }
        finally
        {
            // Tests set this static flag to true, and it would otherwise carry into later tests.
            IsStoreApp.IsWindowsStoreApp = false;
            if (saved != null) File.WriteAllText(Prefs.Filename, saved); else File.Delete(Prefs.Filename);
            // A test writes this file to set up its start, so it is removed to keep that state
            // from reaching later tests.
            File.Delete(Prefs.Filename + ".lastversion");
        }
    }

    /// <summary>
    /// Closing is what makes the window save its settings, and Dispose frees the form before the
    /// next Start.
    /// </summary>
    static void Close(Form form) { form.Close(); form.Dispose(); }

    [Fact]
    public void OptionsAreSavedAppliedAndRestoredAtTheNextStart()
    {
        InstallDatabases();
        KeepingPrefs(() =>
        {
            IsStoreApp.IsWindowsStoreApp = true; // the City database is a registered choice
            MainForm form = AppHarness.Start();
            bool saved = false;
            AppHarness.OnDialog("OptionsForm", d =>
            {
                Assert.True(F<RadioButton>(d, "radioCity").Enabled);
                // Each box is flipped from its loaded value, in the same order as the first six
                // values checked after the restart.
                foreach (string c in new[] { "checkUpdates", "truncateLogs", "monitorFiles", "autoRefresh", "scrollLast", "cbParseCustomCols" })
                    F<CheckBox>(d, c).Checked = !F<CheckBox>(d, c).Checked;
                // This is in seconds: 45 becomes a refresh timer interval of 45000 ms.
                F<TextBox>(d, "refreshTimeout").Text = "45";
                // The size is entered in KB and stored in bytes: 2048 * 1024 = 2,097,152.
                F<TextBox>(d, "truncateSize").Text = "2048";
                F<NumericUpDown>(d, "topNumber").Value = 25;
                F<Button>(d, "color4xx").BackColor = Color.Black;
                F<Button>(d, "ec2").BackColor = Color.Navy;
                F<RadioButton>(d, "radioStatFull").Checked = true;
                F<RadioButton>(d, "radioRepFull").Checked = true;
                // An unchecked column is stored with Show = -1.
                F<ListView>(d, "columnsList").Items[1].Checked = false;
                F<RadioButton>(d, "radioCity").Checked = true;
                d.GetType().GetField("fontString", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(d, "Courier New, 12pt"); // what the font dialog leaves
                AppHarness.Click(d, "buttonSave");
                saved = true;
            });
            // The dialog is modal, and the OnDialog callback runs inside it, so saved is true only
            // if the dialog really came up.
            AppHarness.Handler(form, "OnOptionsClick");
            Assert.True(saved);
            Prefs p = F<Prefs>(form, "preferences");
            // Applying the options also sets static state: the statistics limit, and the list view
            // sharing the form's Prefs instance.
            Assert.Equal(25, ApacheLogsView.Statistics.DefaultResultLimit);
            Assert.Same(p, DummyListView.prefs);
            Assert.Equal(CheckState.Checked, F<ToolStripButton>(form, "scrollLastButton").CheckState);
            Assert.Equal(CheckState.Unchecked, F<ToolStripButton>(form, "autoRefreshButton").CheckState);
            Close(form); // the window saves the settings as it closes

            // A second start reads the saved file, so these checks cover persistence and not just
            // the in-memory object.
            form = AppHarness.Start();
            try
            {
                p = F<Prefs>(form, "preferences");
                Assert.Equal(new object[] { false, false, false, false, true, true, 45, 2048 * 1024, 25, true, true, true, "Courier New, 12pt" },
                    new object[] { p.checkupdates, p.trunctateLogs, p.monitorAuto, p.refreshAuto, p.scroll_last, p.parseCustomColumns, p.refreshtimeout, p.truncateSize, p.topNumber, p.statFull, p.repFull, p.useCity, p.font });
                Assert.Equal(Color.Black.ToArgb(), p.C4xx.ToArgb());
                Assert.Equal(Color.Navy.ToArgb(), p.EC2.ToArgb());
                Assert.Equal(-1, p.logColumns[1].Show);
                Assert.Equal(45000, F<Timer>(form, "refreshTimer").Interval);
                IP2Country geo = F<IP2Country>(form, "ip2Country");
                // City data loads here because useCity is saved and the store flag is still true
                // inside KeepingPrefs.
                Assert.True(geo.CityData);
                string country, city;
                geo.getCountryCityName("192.0.2.10", out country, out city);
                Assert.Equal("Boston", city);
            }
            finally { Close(form); }
        });
    }

    [Fact]
    public void TheCityChoiceNeedsRegistrationAndTheCityDatabase()
    {
        InstallDatabases();
        Func<string> cityOption = () =>
        {
            MainForm form = AppHarness.Start();
            string seen = null;
            AppHarness.OnDialog("OptionsForm", d =>
            {
                // The Enabled state and the label text are joined into one string, so each case
                // checks both.
                seen = F<RadioButton>(d, "radioCity").Enabled + " " + F<Label>(d, "maxmindLabel").Text;
                AppHarness.Click(d, "buttonCancel");
            });
            AppHarness.Handler(form, "OnOptionsClick");
            Close(form);
            return seen;
        };
        KeepingPrefs(() =>
        {
            Assert.Equal("False " + Hidden(-1626686708), cityOption()); // unregistered
            IsStoreApp.IsWindowsStoreApp = true;
            // The store flag is already true here, so the second text is due to the missing City
            // database alone.
            WithoutDatabases(() => Assert.Equal("False " + Hidden(-1626687257), cityOption())); // no City database
        });
    }

    [Fact]
    public void AnIPIsLookedUpToCountryAndToHostName()
    {
        InstallDatabases();
        MainForm form = AppHarness.Start();
        try
        {
            using (var boxes = new MessageBoxes())
            {
                // The result box can arrive after the handler returns, so the test pumps messages
                // until one is recorded.
                Action<string, string> ask = (handler, ip) =>
                {
                    AppHarness.OnDialog("InputDialog", d => { F<TextBox>(d, "firstTextEdit").Text = ip; AppHarness.Click(d, "okButton"); });
                    AppHarness.Handler(form, handler);
                    Assert.True(AppHarness.PumpUntil(() => boxes.Texts.Count > 0));
                };
                ask("LookupIpLocation", "192.0.2.10");
                ask("LookupHostName", "127.0.0.1");
                // An input that is not an address still ends in a box, the one carrying the blank
                // not-found text.
                ask("LookupHostName", "not an address");
                // The messages' formats are hidden strings, so they show as their placeholders; the
                // not-found text (LocalizedResources) is blank.
                Assert.Equal(new[] { Hidden(-1626704948), Hidden(-1626704915), "" }, boxes.Texts);
            }
            // The lookups are checked directly because the boxes show only the format texts.
            Assert.Equal("US", F<IP2Country>(form, "ip2Country").getCountryName("192.0.2.10"));
            Assert.Equal("localhost", DnsHelper.LookupHostName("127.0.0.1"));
        }
        finally { Close(form); }
    }

    [Fact]
    public void AMissingGeoIPDatabaseIsReported()
    {
        var trace = new StringWriter();
        var listener = new TextWriterTraceListener(trace);
        // The listener is removed in finally so it does not collect trace output from other tests.
        Trace.Listeners.Add(listener);
        try
        {
            WithoutDatabases(() =>
            {
                MainForm form = AppHarness.Start();
                Close(form);
            });
        }
        finally { Trace.Listeners.Remove(listener); }
        Assert.Contains("MaxMind GeoLite2 database file not found.", trace.ToString()); // Library.MaxMinFileNotFoundException
    }

    [Fact]
    public void AWrongLicenceKeyIsRefusedAndTheProgramStaysUnregistered()
    {
        KeepingPrefs(() =>
        {
            MainForm form = AppHarness.Start();
            try
            {
                using (var boxes = new MessageBoxes())
                {
                    // Neither a short key nor a six-group key is accepted. The boxes are cleared
                    // after each key so the next wait needs a new box.
                    foreach (string key in new[] { "ABCD-1234", "0123-4567-89AB-CDEF-0123-4567" })
                    {
                        AppHarness.OnDialog("InputDialog", d => { F<TextBox>(d, "firstTextEdit").Text = key; AppHarness.Click(d, "okButton"); });
                        AppHarness.Handler(form, "EnterRegistrationKey");
                        Assert.True(AppHarness.PumpUntil(() => boxes.Texts.Count > 0));
                        boxes.Texts.Clear();
                        Assert.False(F<bool>(form, "hasHighlightsApplied"));
                        Assert.True(string.IsNullOrEmpty(F<Prefs>(form, "preferences").Key));
                        Assert.True(F<ToolStripMenuItem>(form, "sixthMenuItem34").Available); // the "enable all" item of the locked state
                    }
                }
            }
            finally { Close(form); }
            // Closing saves the settings, and the file must still hold no key.
            Assert.True(string.IsNullOrEmpty(Prefs.Load(Prefs.Filename).Key));
        });
    }

    [Fact]
    public void ARevokedKeyIsClearedAtStart()
    {
        KeepingPrefs(() =>
        {
            Prefs stored = new Prefs { Key = "a stored key" };
            Prefs.Save(Prefs.Filename, stored);
            // Together with the stored key, this is the start-up state in which the key is cleared
            // and the prompt opens.
            File.WriteAllText(Prefs.Filename + ".lastversion", "0.0.0");
            string prompted = null;
            using (var boxes = new MessageBoxes())
            {
                // This is registered before Start, because the prompt appears during start-up.
                AppHarness.OnDialog("InputDialog", d => { prompted = F<TextBox>(d, "firstTextEdit").Text; AppHarness.Click(d, "cancelButton"); });
                MainForm form = AppHarness.Start();
                try
                {
                    Assert.True(AppHarness.PumpUntil(() => prompted != null));
                    Assert.Single(boxes.Texts);
                    Assert.Equal("", prompted); // the key prompt comes up with the stored key cleared
                    Assert.Equal("", F<Prefs>(form, "preferences").Key);
                    Assert.False(F<bool>(form, "hasHighlightsApplied"));
                }
                finally { Close(form); }
            }
        });
    }

    // A mouse click as the window gets it from X (a posted message), so that a failure takes the message loop's path.
    static void Click(ToolStripMenuItem item)
    {
        ((ToolStripMenuItem)item.OwnerItem).ShowDropDown();
        // The drop-down is shown first so the item has real bounds and its owner has a handle. The
        // lParam holds y in the high 16 bits and x in the low 16 bits. For bounds (10, 20, 100,
        // 22) the centre is x = 60, y = 31, giving 0x001F003C.
        Rectangle b = item.Bounds;
        IntPtr at = (IntPtr)(((b.Y + b.Height / 2) << 16) | (b.X + b.Width / 2));
        Assembly swf = typeof(Form).Assembly;
        // This picks the overload whose first parameter is the window handle.
        MethodInfo post = swf.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4 && m.GetParameters()[0].ParameterType == typeof(IntPtr));
        // wParam 1 on button down is MK_LBUTTON, the left button held.
        foreach (int msg in new[] { 0x200, 0x201, 0x202 }) // mouse move, left button down, up
            post.Invoke(null, new object[] { item.Owner.Handle, Enum.ToObject(swf.GetType("System.Windows.Forms.Msg"), msg), (IntPtr)(msg == 0x201 ? 1 : 0), at });
    }

    [Fact]
    public void HelpAboutContactAndUpdateCheckEndWithoutStoppingTheProgram()
    {
        var seen = new System.Collections.Generic.List<string>();
        bool running = false;
        // Main creates the window itself, so the test runs inside this callback. Closing the form
        // in finally ends Main's message loop.
        AppHarness.OnDialog("MainForm", form =>
        {
            try
            {
                AppHarness.OnDialog("AboutForm", d => { seen.Add("about " + (F<Label>(d, "versionLabel").Text.Length > 0)); d.Close(); });
                AppHarness.Handler(form, "OnAboutClick");
                // The pages open through the shell, which is missing here: each click ends in the exception report.
                foreach (string item in new[] { "trayMenuItem05", "licencePageMenuItem", "helpMenuItem", "newsPageMenuItem", "openWebsiteMenuItem", "mainMenuItem06" })
                {
                    bool reported = false;
                    // A report means the exception reached Application's handler and did not end
                    // the program.
                    AppHarness.OnDialog("ThreadExceptionDialog", d => { reported = true; d.Close(); });
                    Click(F<ToolStripMenuItem>(form, item));
                    AppHarness.PumpUntil(() => reported);
                    seen.Add(item + " " + reported);
                }
                AppHarness.Call(form, "CheckNewVersionAuto"); // no network: it ends quietly
                // This is read before the finally block closes the form.
                running = form.Visible;
            }
            finally { form.Close(); }
        });
        // Cleared so that Main starts with no file list left by another test.
        AppSettings.FilePaths = null;
        KeepingPrefs(() =>
        {
            File.Delete(Prefs.Filename); // no logs of earlier tests to reopen
            // Main is non-public, so it is reached through reflection. It returns once the window
            // is closed.
            try { typeof(AppSettings).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] }); }
            finally { typeof(Application).GetField("ThreadException", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null); } // Main's report, for this run only
        });
        Assert.Equal(new[] { "about True", "trayMenuItem05 True", "licencePageMenuItem True", "helpMenuItem True", "newsPageMenuItem True", "openWebsiteMenuItem True", "mainMenuItem06 True" }, seen);
        Assert.True(running);
    }

    [Fact]
    public void TheHelpSwitchPrintsItsUsageAndExitsWithoutAWindow()
    {
        foreach (string help in new[] { "/?", "-h", "-help" })
        {
            // The help switch ends the process, so the program runs as a separate mono process.
            // The path is quoted in case it contains spaces.
            var start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath + "\" " + help)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables.Remove("DISPLAY"); // a window could not open
            using (Process p = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // process.
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                // Standard error becomes the failure message.
                Assert.True(p.ExitCode == 0, p.StandardError.ReadToEnd());
                Assert.Contains("General usage: ApacheLogsView [options] files", output);
            }
        }
    }
}
