using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StatisticsTests
{
    // Each Statistics menu job through its handler; count is the number of entries in the result
    // window's table, counted against Jobs.Log (dates: all).
    static readonly object[][] Statistics =
    {
        new object[] {"OnHitsPerDayStatsClick", "ALL", 3},        // hits per day
        new object[] {"ShowBytesPerDay", "ALL", 3},            // bandwidth per day
        new object[] {"ShowStatusCodesPerDay", "ALL", 3},           // status codes per day
        new object[] {"ShowTopClientErrorRequests", "ALL", 1},            // top 4xx URLs
        new object[] {"ShowTopClientErrorIps", "ALL", 2},       // top 4xx IPs
        new object[] {"OnTopCountriesStatsClick", "", 3},           // top countries
        new object[] {"OnStatsIpClick", "", 5},
        new object[] {"OnTopRequestsStatsClick", "", 7},              // top requests
        new object[] {"OnTopClientErrorRequestsStatsClick", "", 1},                // top error requests
        new object[] {"OnErrorAddressesStatsClick", "", 0},             // error IPs: more than 10 errors each
        new object[] {"ShowTopReferrers", "", 4},                   // referrers
        new object[] {"ShowTopReferrerDomains", "", 1},                   // referrer domains (domain rule: hidden)
        new object[] {"ShowTopUserAgents", "", 5},                 // user agents
        new object[] {"ShowTopBrowsers", "", 5},               // browsers
        new object[] {"ShowTopUsers", "", 3},              // users
        new object[] {"ShowRobotsTxtIps", "", 1},                 // bots: robots.txt IPs
        new object[] {"ShowRobotsTxtIpsAlternateTitle", "", 1},
        new object[] {"ShowRobotsTxtUserAgents", "", 1},
        new object[] {"ShowBotUserAgents", "", 0},            // bots by user agent (hidden list)
        new object[] {"ShowHitsPerBot", "", 0},
        new object[] {"ShowIpsInCountry", "US", 2},      // country IPs
        new object[] {"ShowIpsInCity", "Boston", 0}, // city IPs: no city data unless chosen in Options
        new object[] {"ShowCommonVisitorPaths@eighthMenuItem30", "", 0}, // behaviour
        new object[] {"ShowCommonVisitorPaths@eighthMenuItem36", "", 0},
        new object[] {"ShowFileTypesPerDay", "ALL", 0},              // file types (hidden extension list)
        new object[] {"ShowHitsPerIp", "ALL", 5},         // hits count
        new object[] {"ShowIpVersionsPerDay", "ALL", 3},             // IPv6 vs IPv4 per day
        new object[] {"ShowHitsPerUrl", "ALL", 7},          // pages
        new object[] {"ShowExternalReferrers", "example", 2},      // external referrers
        new object[] {"ShowReferringSites", "", 1},
        new object[] {"ShowHotlinkingReferrers", "example", 0},      // hotlinking
        new object[] {"ShowTopRequestsWithoutParameters", "ALL", 7},          // request analysis
        new object[] {"ShowTopDirectories", "ALL", 7},
        new object[] {"ShowHitsPerRequestAndIp", "ALL", 10},
        new object[] {"ShowHitsPerDirectoryAndIp", "ALL", 10},
        new object[] {"ShowRequestsFromExternalReferrers", "example", 2},
        new object[] {"ShowSearchTerms", "", 0},                 // search terms (hidden engine list)
        new object[] {"ShowBytesPerUser", "", 3},           // size per user
        new object[] {"ShowBytesPerRequest", "", 7},          // size per request
        new object[] {"ShowTimeTakenPerUser", "", 3},           // time taken per user
        new object[] {"ShowTimeTakenPerRequest", "", 7},          // time taken per request
        new object[] {"ShowDistinctCountries", "ALL", 3},      // distinct countries
        new object[] {"ShowDistinctIps", "ALL", 5},           // ... IPs
        new object[] {"ShowDistinctRequests", "ALL", 7},     // ... requests
        new object[] {"ShowDistinctReferrers", "ALL", 5},      // ... referrers
        new object[] {"ShowDistinctUserAgents", "ALL", 5},     // ... user agents
        new object[] {"ShowDistinctUsers", "ALL", 2},      // ... users
        new object[] {"ShowVisitsPerIp", "ALL", 5},      // visit counts
        new object[] {"ShowHitsPerVirtualHost", "ALL", 1},          // virtual hosts (none in this format)
        new object[] {"ShowVisitsPerVirtualHost", "ALL", 1},
        new object[] {"ShowBytesPerVirtualHost", "ALL", 1},
    };

    [Fact]
    public void StatisticsJobs()
    {
        JobTable.Check(Statistics, (result, row) =>
        {
            var table = result as ICollection;
            return table != null && table.Count == (int)row[2] ? null : "entries " + (table == null ? result : table.Count);
        });
    }

    [Fact]
    public void CountsAreCheckedAgainstTheLogAndTheToolbarWorks()
    {
        MainForm form = Jobs.Start(true, Jobs.Log);
        try
        {
        var hits = (System.Collections.Generic.Dictionary<DateTime, int>)Jobs.Run(form, "OnHitsPerDayStatsClick", "ALL");
        Assert.Equal(new[] { 4, 3, 3 }, hits.OrderBy(h => h.Key).Select(h => h.Value));
        var bytes = (System.Collections.Generic.Dictionary<DateTime, long>)Jobs.Run(form, "ShowBytesPerDay", "ALL");
        Assert.Equal(new long[] { 6300, 3146778, 1200 }, bytes.OrderBy(h => h.Key).Select(h => h.Value));
        var ips = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "OnStatsIpClick", "");
        Assert.Equal(3, ips["192.0.2.10"]);
        var visits = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "ShowVisitsPerIp", "ALL");
        Assert.Equal(2, visits["192.0.2.10"]); // two lines in one minute are one visit
        var countries = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "OnTopCountriesStatsClick", "");
        Assert.Equal(5, countries["US"]);

        // The result window's toolbar: copy, copy with head, save as CSV, close.
        var host = (ChartHost)Jobs.Run(form, "OnStatsIpClick", false);
        AppHarness.Call(host, "copyHeadAndBodyToolStripButton_Click", null, EventArgs.Empty);
        Assert.Equal(host.GetTitle() + Environment.NewLine + host.GetSource(), Clipboard.GetText());
        AppHarness.Call(host, "copyToolStripButton_Click", null, EventArgs.Empty);
        Assert.StartsWith("{\\rtf", Clipboard.GetText(TextDataFormat.Rtf));

        string csv = Path.Combine(AppHarness.Folder, "ips.csv");
        AppHarness.OnDialog("DialogForm", d => SaveAs(d, csv)); // Mono's file dialog
        string saved = null;
        AppHarness.OnDialog("MessageBoxForm", d => { saved = d.Text; d.Close(); });
        AppHarness.Call(host, "saveToolStripButton_Click", null, EventArgs.Empty);
        Assert.Equal("File Save", saved);
        Assert.Contains("192.0.2.10,3", File.ReadAllText(csv));

        // Print, page setup and print preview each open their own dialog; there is no printer
        // here, so page setup (and, over the preview, the preview's pages) say so in an error box.
        Assert.Equal("DialogForm Print", Opens(host, "printToolStripButton"));
        Assert.Equal("MessageBoxForm Error", Opens(host, "pageSetupToolStripButton"));
        Assert.Equal("PrintPreviewDialog ", Opens(host, "printPreviewToolStripButton"));

        AppHarness.Call(host, "closeToolStripButton_Click", null, EventArgs.Empty);
        Assert.True(host.IsDisposed);
        }
        finally { Jobs.Close(form); }
    }

    // Referring sites count one referred hit per address and hour, whoever came first.
    [Fact]
    public void ReferringSitesCountEachAddressOncePerHour()
    {
        MainForm form = Jobs.Start(true,
            "192.0.2.10 - - [10/Oct/2026:08:05:00 +0000] \"GET /a HTTP/1.1\" 200 10 \"http://a.example/x\" \"curl/8.0\" 1500",
            "198.51.100.7 - - [10/Oct/2026:08:15:00 +0000] \"GET /b HTTP/1.1\" 200 10 \"http://a.example/y\" \"curl/8.0\" 1500",
            "198.51.100.7 - - [10/Oct/2026:08:25:00 +0000] \"GET /c HTTP/1.1\" 200 10 \"http://a.example/z\" \"curl/8.0\" 1500");
        try
        {
            var sites = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "ShowReferringSites", "");
            Assert.Equal(2, sites.Values.Sum());
        }
        finally { Jobs.Close(form); }
    }

    // Clicks the toolbar button; returns the type and caption of the first window it opens. Each
    // window it opens is closed again: an error box at once, a dialog after it has shown a while.
    static string Opens(ChartHost host, string button)
    {
        var seen = AppHarness.OpenForms();
        string first = null;
        var timer = new Timer { Interval = 250 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in AppHarness.OpenForms().Where(f => f.Visible && !seen.Contains(f)).ToList())
            {
                seen.Add(f);
                first = first ?? f.GetType().Name + " " + f.Text;
                if (f.GetType().Name == "MessageBoxForm") f.Close();
                else
                {
                    Form dialog = f;
                    var close = new Timer { Interval = 2000 };
                    close.Tick += (s2, e2) => { close.Dispose(); dialog.Close(); };
                    close.Start();
                }
            }
        };
        timer.Start();
        AppHarness.Field<ToolStripItem>(host, button).PerformClick();
        timer.Dispose();
        return first;
    }

    static void SaveAs(Form dialog, string path)
    {
        var controls = dialog.Controls.Cast<Control>().ToList();
        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        controls.OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
    }
}
