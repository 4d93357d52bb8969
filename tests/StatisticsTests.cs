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
        new object[] {"OnStatsDateRangeClick", "ALL", 3},        // hits per day
        new object[] {"ShowHourlyTraffic", "ALL", 3},            // bandwidth per day
        new object[] {"ShowDailyBreakdown", "ALL", 3},           // status codes per day
        new object[] {"ShowCountsInRange", "ALL", 1},            // top 4xx URLs
        new object[] {"ShowCountsInRangeShort", "ALL", 2},       // top 4xx IPs
        new object[] {"OnStatsBandwidthClick", "", 3},           // top countries
        new object[] {"OnStatsIpClick", "", 5},
        new object[] {"OnStatsStatusClick", "", 7},              // top requests
        new object[] {"OnStatsHourClick", "", 1},                // top error requests
        new object[] {"OnStatsRequestClick", "", 0},             // error IPs: more than 10 errors each
        new object[] {"ShowAllCounts", "", 4},                   // referrers
        new object[] {"ShowTopCounts", "", 1},                   // referrer domains (domain rule: hidden)
        new object[] {"ShowCountsTotal", "", 5},                 // user agents
        new object[] {"ShowCountsSummary", "", 5},               // browsers
        new object[] {"ShowCountsOverview", "", 3},              // users
        new object[] {"ShowNamedCounts", "", 1},                 // bots: robots.txt IPs
        new object[] {"ShowNamedCountsList", "", 1},
        new object[] {"ShowNamedCountsExtra", "", 1},
        new object[] {"ShowNamedCountsTable", "", 0},            // bots by user agent (hidden list)
        new object[] {"ShowNamedCountsDetail", "", 0},
        new object[] {"ShowCountForEnteredValue", "US", 2},      // country IPs
        new object[] {"ShowCountForEnteredFilter", "Boston", 0}, // city IPs: no city data unless chosen in Options
        new object[] {"ShowStatusCodes@eighthMenuItem30", "", 0}, // behaviour
        new object[] {"ShowStatusCodes@eighthMenuItem36", "", 0},
        new object[] {"ShowDailyMatrix", "ALL", 0},              // file types (hidden extension list)
        new object[] {"ShowDailyCountsByKey", "ALL", 5},         // hits count
        new object[] {"ShowDailySummary", "ALL", 3},             // IPv6 vs IPv4 per day
        new object[] {"ShowCountsForPeriod", "ALL", 7},          // pages
        new object[] {"ShowFilteredCountsB", "example", 2},      // external referrers
        new object[] {"ShowCountsByCategory", "", 1},
        new object[] {"ShowFilteredCountsA", "example", 0},      // hotlinking
        new object[] {"ShowCountStatistics", "ALL", 7},          // request analysis
        new object[] {"ShowDailyCountsDetail", "ALL", 7},
        new object[] {"ShowTupleStatistics", "ALL", 10},
        new object[] {"ShowTupleCountsInRange", "ALL", 10},
        new object[] {"ShowFilteredCountsC", "example", 2},
        new object[] {"ShowTimedCounts", "", 0},                 // search terms (hidden engine list)
        new object[] {"ShowEntryRatiosByName", "", 3},           // size per user
        new object[] {"ShowEntryRatiosByCount", "", 7},          // size per request
        new object[] {"ShowEntryRatiosByHits", "", 3},           // time taken per user
        new object[] {"ShowEntryRatiosByTotal", "", 7},          // time taken per request
        new object[] {"ShowFifthListStatistics", "ALL", 3},      // distinct countries
        new object[] {"ShowListStatistics", "ALL", 5},           // ... IPs
        new object[] {"ShowSecondListStatistics", "ALL", 7},     // ... requests
        new object[] {"ShowThirdListStatistics", "ALL", 5},      // ... referrers
        new object[] {"ShowFourthListStatistics", "ALL", 5},     // ... user agents
        new object[] {"ShowSixthListStatistics", "ALL", 2},      // ... users
        new object[] {"ShowDailyCountsFiltered", "ALL", 5},      // visit counts
        new object[] {"ShowCountByCategory", "ALL", 1},          // virtual hosts (none in this format)
        new object[] {"ShowCountByRegion", "ALL", 1},
        new object[] {"ShowMemoryUsage", "ALL", 1},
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
        var hits = (System.Collections.Generic.Dictionary<DateTime, int>)Jobs.Run(form, "OnStatsDateRangeClick", "ALL");
        Assert.Equal(new[] { 4, 3, 3 }, hits.OrderBy(h => h.Key).Select(h => h.Value));
        var bytes = (System.Collections.Generic.Dictionary<DateTime, long>)Jobs.Run(form, "ShowHourlyTraffic", "ALL");
        Assert.Equal(new long[] { 6300, 3146778, 1200 }, bytes.OrderBy(h => h.Key).Select(h => h.Value));
        var ips = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "OnStatsIpClick", "");
        Assert.Equal(3, ips["192.0.2.10"]);
        var visits = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "ShowDailyCountsFiltered", "ALL");
        Assert.Equal(2, visits["192.0.2.10"]); // two lines in one minute are one visit
        var countries = (System.Collections.Generic.Dictionary<string, int>)Jobs.Run(form, "OnStatsBandwidthClick", "");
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
