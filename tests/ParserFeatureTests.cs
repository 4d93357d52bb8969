using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using GARVEDEX.Parser;
using Xunit;

// The parser library's helpers as the program calls them: filters, user agents, requests,
// behaviour flow, highlight rules, preferences, GeoIP lookups and sorting.
public class ParserFeatureTests
{
    /// <summary>
    /// Only a name is made here, so loading a fresh name covers the missing-file case.
    /// </summary>
    static string Temp() { return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()); }

    static LogLine Line(string ip, int minute, string request, int code = 200)
    {
        return new LogLine { ipaddr = ip, dt = new DateTime(2023, 10, 10, 12, minute, 0), request = request, code = code };
    }

    [Fact]
    public void FilterFileIsSavedLoadedAndStrippedWhenLocked()
    {
        var f = new Filter { Request = "^GET /a", RequestInclude = IncludeExcludeIgnore.IncludeRegex, IPAddress = "192.0.2.", IPAddressInclude = IncludeExcludeIgnore.Include, DtRangeInclude = IncludeExcludeIgnore.Include, DtStart = new DateTime(2023, 1, 1) };
        string file = Temp();
        Assert.True(Filter.Save(file, f));
        var loaded = Filter.Load(file);
        Assert.Equal("^GET /a", loaded.Request);
        Assert.Equal(new DateTime(2023, 1, 1), loaded.DtStart);

        // Locked mode sets the regex and date-range conditions to Ignore and keeps the plain IP
        // include.
        loaded.CheckUnlocked(false);
        Assert.Equal(IncludeExcludeIgnore.Ignore, loaded.RequestInclude);
        Assert.Equal(IncludeExcludeIgnore.Ignore, loaded.DtRangeInclude);
        Assert.Equal(IncludeExcludeIgnore.Include, loaded.IPAddressInclude);
        // The filter stays valid because the IP condition remains. An empty filter is not valid.
        Assert.True(loaded.ValidFilter());
        Assert.False(new Filter().ValidFilter());
        Assert.Null(Filter.Load(Temp()));
    }

    [Fact]
    public void BadRegexInAFilterIsReported()
    {
        string error;
        var f = new Filter { Request = "([a-", RequestInclude = IncludeExcludeIgnore.IncludeRegex };
        Assert.False(f.ValidRegex(out error));
        Assert.NotEmpty(error);
        string requestError = error;

        // The request here is a plain include, so its text is not compiled. The error comes from
        // "*bot", whose leading quantifier is invalid.
        f = new Filter { Request = "([a-", RequestInclude = IncludeExcludeIgnore.Include, UserAgent = "*bot", UserAgentInclude = IncludeExcludeIgnore.ExcludeRegex };
        Assert.False(f.ValidRegex(out error));
        Assert.NotEqual(requestError, error);

        f.UserAgent = "bot$";
        Assert.True(f.ValidRegex(out error));
        // On success the error is empty, not null.
        Assert.Equal(string.Empty, error);
    }

    /// <summary>
    /// "4xx" gives its whole hundred. A code followed by a description gives that code only. Text
    /// with no number, or null, gives -1 for both.
    /// </summary>
    [Theory]
    [InlineData("4xx", 400, 499)]
    [InlineData("404 - Not Found", 404, 404)]
    [InlineData("ab", -1, -1)]
    [InlineData(null, -1, -1)]
    public void StatusChoiceGivesACodeRange(string status, int low, int high)
    {
        int lo, hi;
        new Filter { Status = status }.ComputeStatusCode(out lo, out hi);
        Assert.Equal(low, lo);
        Assert.Equal(high, hi);
    }

    [Theory]
    [InlineData("Mozilla/5.0 (X11; Linux x86_64; rv:118.0) Gecko/20100101 Firefox/118.0", "Firefox", "Firefox", 0, null)]
    [InlineData("Mozilla/5.0 (Linux; Android 13; Pixel 7) AppleWebKit/537.36 (KHTML, like Gecko) Mobile Safari/537.36", "Android", "Android", 1, "Android")]
    [InlineData("Mozilla/5.0 (compatible; Googlebot/2.1; +http://www.google.com/bot.html)", "Googlebot", "Googlebot", 0, null)]
    [InlineData("curl/8.0", "Unknown", "", 4, null)]
    public void UserAgentsAreLabelled(string ua, string label, string desktop, int kind, string mobile)
    {
        // Each call rewrites its ref argument with a label, so each call gets its own copy.
        string a = ua, d = ua, m = ua;
        Assert.True(Browsers.DetermineUserAgent(ref a));
        Assert.Equal(label, a);
        // An empty expected name means the call returns false and blanks the string.
        Assert.Equal(desktop != "", Browsers.DetermineDesktopBrowser(ref d));
        Assert.Equal(desktop, d);
        Assert.Equal(kind, Browsers.DesktopVsMobile(ref ua));
        Assert.Equal(mobile != null, Browsers.MobileBrowser(ref m));
        // ua has been through DesktopVsMobile by ref, so this compares against the string as that
        // call left it.
        Assert.Equal(mobile ?? ua, m);
    }

    [Fact]
    public void RequestHelpersSplitRequests()
    {
        Assert.Equal("/shop", RequestHelper.GetPathFromRequest("GET /shop/item.php?id=3 HTTP/1.1"));
        Assert.Equal("/shop/item.php", RequestHelper.RemoveParametersIfAvailable("GET /shop/item.php?id=3").Trim());
        Assert.True(RequestHelper.IsPageNotResource("/about"));
        Assert.False(RequestHelper.IsPageNotResource("/img/logo.png"));
        Assert.Null(RequestHelper.GetSearchTerms("GET /find?x=1 HTTP/1.1"));
        // Empty requests and URLs that cannot be read give a fixed text rather than an error.
        Assert.Equal(RequestHelper.GetPathFromRequest(null), RequestHelper.RemoveParametersIfAvailable(""));
        Assert.NotNull(RequestHelper.ExtractDomainNameFromURL("::"));
    }

    // Requests carry no protocol here: the protocol marker is a hidden string (placeholder text).
    static List<LogLine> Visits()
    {
        // Visitor 1's "/About" and "/style.css" add no step, so visitors 1 and 2 share one path.
        // Visitor 3 has only a 404.
        return new List<LogLine> {
            Line("192.0.2.1", 1, "GET /"), Line("192.0.2.1", 1, "GET /about"), Line("192.0.2.1", 1, "GET /About"),
            Line("192.0.2.1", 1, "GET /style.css"), Line("192.0.2.1", 1, "GET /contact"),
            Line("192.0.2.2", 2, "GET /"), Line("192.0.2.2", 2, "GET /about"), Line("192.0.2.2", 2, "GET /contact"),
            Line("192.0.2.3", 3, "GET /missing", 404) };
    }

    [Fact]
    public void BehaviourFlowFollowsVisitors()
    {
        var flow = new BehaviourFlow { Unlocked = true };
        flow.Compute(Visits());
        var common = flow.CommonBehaviour().Single();
        // Pages are joined with "*", and "/" shows as [DEFAULT].
        Assert.Equal("[DEFAULT]*about*contact", common.Key);
        Assert.Equal(2, common.Count());

        BehaviourNode root = flow.BuildUnified();
        // The root counts all three visitors, but the 404-only visitor adds no branch, so the
        // first node counts 2.
        Assert.Equal(3, root.Count);
        var first = root.Next.Single();
        Assert.Equal("[DEFAULT]", first.Name);
        Assert.Equal(2, first.Count);
        Assert.Equal("about", first.Next.Single().Name);

        string file = Temp();
        Assert.True(BehaviourNode.Save(file, root));
        Assert.Equal("about", BehaviourNode.Load(file).Next[0].Next[0].Name);
    }

    [Fact]
    public void LockedBehaviourFlowStopsAfterFivePages()
    {
        var pages = Enumerable.Range(1, 8).Select(n => Line("192.0.2.9", 5, "GET /p" + n)).ToList();
        Func<bool, int> depth = unlocked =>
        {
            var flow = new BehaviourFlow { Unlocked = unlocked };
            flow.Compute(pages);
            int d = 0;
            // This counts links followed along the first child until a node has none.
            for (var n = flow.BuildUnified(); n.Next.Count > 0; n = n.Next[0]) d++;
            return d;
        };
        // Eight pages from one visitor give a chain nine deep when unlocked and four deep when
        // locked.
        Assert.Equal(9, depth(true));
        Assert.Equal(4, depth(false));
    }

    [Fact]
    public void HighlightRulesAreSavedAndLoaded()
    {
        var list = new HighlightColorCriteriaList();
        list.HighlightCriteria.Add(new HighlightColorCriteria { Criteria = "192.0.2.", Column = LogLineCriteria.IP, IncludeType = IncludeExcludeIgnore.Include, ColorCode = Color.Red });
        list.HighlightCriteria.Add(new HighlightColorCriteria { Criteria = "^GET", Column = LogLineCriteria.Request, IncludeType = IncludeExcludeIgnore.IncludeRegex, ColorCode = Color.Blue });
        string file = Temp();
        Assert.True(HighlightColorCriteriaList.Save(file, list));

        var loaded = HighlightColorCriteriaList.Load(file).HighlightCriteria;
        Assert.Equal(Color.Red.ToArgb(), loaded[0].ColorCode.ToArgb());
        Assert.Equal(LogLineCriteria.Request, loaded[1].Column);
        // Index 2 is the criteria text. Rules with different columns and include types differ at
        // indices 0 and 1.
        string[] a = loaded[0].Describe(), b = loaded[1].Describe();
        Assert.Equal("^GET", b[2]);
        Assert.NotEqual(a[0], b[0]);
        Assert.NotEqual(a[1], b[1]);
        Assert.Null(HighlightColorCriteriaList.Load(Temp()));
    }

    [Fact]
    public void PrefsAreSavedWithABackupAndLoaded()
    {
        string dir = Temp();
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "prefs.xml");
        var p = new Prefs { refreshtimeout = 45, useCity = true, C4xx = Color.Purple };
        var log = new LoggerInfo("/var/log/access.log", 0, LogTypes.COMBINED) { adjustTimeHours = 2, Highlight = new HighlightColorCriteriaList() };
        p.logsToView.Add(log);
        Assert.True(Prefs.Save(file, p));
        // The second save keeps the first file as a backup, so the folder then holds two files.
        Assert.True(Prefs.Save(file, p));
        Assert.Equal(2, Directory.GetFiles(dir).Length);

        var loaded = Prefs.Load(file);
        Assert.Equal(45, loaded.refreshtimeout);
        Assert.True(loaded.useCity);
        Assert.Equal(Color.Purple.ToArgb(), loaded.C4xx.ToArgb());
        Assert.Equal(LogTypes.COMBINED, loaded.logsToView[0].format);
        Assert.Equal(2, loaded.logsToView[0].adjustTimeHours);

        File.WriteAllText(file, "<Prefs><broken");
        // Broken XML and a missing file both give default settings, where refreshtimeout is 30.
        Assert.Equal(30, Prefs.Load(file).refreshtimeout);
        Assert.Equal(30, Prefs.Load(Temp()).refreshtimeout);
    }

    [Fact]
    public void RemotePasswordsAreStoredEncrypted()
    {
        string stored = StringCipher.Encrypt("s3cret", StringCipher.Passphrase);
        Assert.NotEqual("s3cret", stored);
        Assert.Equal("s3cret", StringCipher.Decrypt(stored, StringCipher.Passphrase));
    }

    static string Data(string name, [CallerFilePath] string here = "")
    {
        return Path.Combine(Path.GetDirectoryName(here), "data", name);
    }

    // Small GeoLite2-style databases made by data/make-mmdb.pl, copied beside the parser where
    // IP2Country looks for them.
    [Fact]
    public void IPsResolveToCountryAndCity()
    {
        string dir = Path.GetDirectoryName(typeof(IP2Country).Assembly.Location);
        foreach (string db in new[] { "GeoLite2-Country.mmdb", "GeoLite2-City.mmdb" })
            File.Copy(Data(db), Path.Combine(dir, db), true);

        // With the second argument true, city data is loaded, as CityData shows below.
        using (var countries = new IP2Country(false, false))
        {
            Assert.Equal("US", countries.getCountryName("192.0.2.10"));
            // The name is taken from the database as stored, and this range gives "Europe".
            Assert.Equal("Europe", countries.getCountryName("198.51.100.1"));
            // An address with no entry, or text that is not an address, gives an empty string
            // rather than an error.
            Assert.Equal(string.Empty, countries.getCountryName("203.0.113.1"));
            Assert.Equal(string.Empty, countries.getCountryName("not an address"));
            Assert.Equal("US", countries.LongNameToShort(countries.getCountryName("192.0.2.10")));
        }

        using (var cities = new IP2Country(false, true))
        {
            Assert.True(cities.CityData);
            string line = "192.0.2.10 - - [10/Oct/2023:13:55:36 +0000] \"GET / HTTP/1.1\" 200 5";
            var ll = new Parser(cities).parseAccessLogEntry(ref line, new LoggerInfo("access.log", 0, LogTypes.COMMON));
            Assert.Equal("US", ll.country);
            Assert.Equal("Boston", ll.city);
        }
    }

    [Fact]
    public void ListSortsByAColumn()
    {
        var lv = new DummyListView();
        lv.AllItems = new List<LogLine> { Line("192.0.2.1", 1, "GET /b"), Line("192.0.2.2", 2, "GET /a"), Line("192.0.2.3", 3, "GET /c") };
        lv.AllItems[0].size = 10; lv.AllItems[1].size = 30; lv.AllItems[2].size = 20;
        // The sort column is set before switching to Sort mode. false gives descending order: 30,
        // 20, 10.
        lv.SortColumn(LogLineCriteria.Size, false);
        lv.SetMode(DummyListViewMode.Sort);
        Assert.Equal(new[] { 30, 20, 10 }, lv.CurrentItems.Select(l => l.size));
        // Once in Sort mode, a new sort column takes effect at once.
        lv.SortColumn(LogLineCriteria.Request, true);
        Assert.Equal("GET /a", lv.CurrentItems[0].request);
    }

    [Fact]
    public void RowsAreSelectedByIndex()
    {
        var lv = new DummyListView { AllItems = new List<LogLine> { new LogLine(), new LogLine(), new LogLine() } };
        lv.SetMode(DummyListViewMode.All);
        lv.SelectItems(new[] { 0, 2 });
        Assert.Equal(new[] { 0, 2 }, lv.SelectedIndices.Cast<int>());
    }
}
