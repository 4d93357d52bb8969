/*
 * Menu and toolbar handlers for the main log viewer form turn the active log, or the current list
 * view, into reports, statistics text, a country-shaded world map, clipboard text or an IP list in
 * the toolbar box. Most statistics handlers share one path: getStatistics builds a Statistics
 * object, an optional date prompt picks a start date, a Statistics method returns a dictionary,
 * and its entries are formatted one per line into StatisticsForm. The report handlers instead scan
 * LogLine records themselves and hand ReportCriteria lists to ShowReportForm. Shared form state
 * used here includes prefs, loggers, currentSearch, searchContinue, unlockedVersion and
 * toolStripTboxIP, whose Tag keeps the full IP list while its Text may be cut short.
 */
#region References
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.IO;
using DevExpress.XtraTab.ViewInfo;
using GARVEDEX.Report;
#endregion References

#pragma warning disable 1591

namespace ApacheLogsView
{
    public partial class MainForm : Form
    {
        #region Report Based Menu Items
        /// <summary>
        /// Builds one ReportCriteria per log line whose referrer names a known search engine, then
        /// shows the RCriteria report; it returns early with a message if no log is open or nothing
        /// matched.
        /// </summary>
        private void searchVisitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var searchVisitsList = new List<ReportCriteria>();

            try
            {
                Cursor = Cursors.WaitCursor;
                // Lets the form repaint and show the wait cursor before the loop blocks the UI
                // thread.
                Application.DoEvents();
                List<LogLine> lines = getActiveLogLineList();
                if (lines == null)
                {
                    MessageBox.Show(this, "Error No Log Open! Please open a log first.", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The engines are tested in a fixed order and the first hit wins, so a referrer
                // that contains both "google" and "bing" is counted as Google only. The comparison
                // ignores case.
                foreach (var log in lines)
                {
                    // In Apache logs a referrer of "-" means none was sent, so such lines are
                    // skipped along with null referrers.
                    if (log.referrer != null && log.referrer != "-")
                    {
                        if (log.referrer.IndexOf("google", StringComparison.InvariantCultureIgnoreCase) > 0)
                            searchVisitsList.Add(new ReportCriteria(log.request, "Google", log.dt));
                        else if (log.referrer.IndexOf("yahoo", StringComparison.InvariantCultureIgnoreCase) > 0)
                            searchVisitsList.Add(new ReportCriteria(log.request, "Yahoo", log.dt));
                        else if (log.referrer.IndexOf("bing", StringComparison.InvariantCultureIgnoreCase) > 0)
                            searchVisitsList.Add(new ReportCriteria(log.request, "Bing", log.dt));
                        else if (log.referrer.IndexOf("altavista", StringComparison.InvariantCultureIgnoreCase) > 0)
                            searchVisitsList.Add(new ReportCriteria(log.request, "Altavista", log.dt));
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try, including the early return when no log is open,
                // so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }

            if (searchVisitsList.Count == 0)
            {
                MessageBox.Show(this, "No Matches", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ShowReportForm(searchVisitsList, "ApacheLogsView.RCriteria.rdlc", "Search Visits");

            // Runs only after a report has been shown; both early returns above skip it.
            FreeMem(false);
        }

        /// <summary>
        /// Same flow as the search visit report, but it classifies each line by user agent into a
        /// named spider and skips lines that match none.
        /// </summary>
        private void spiderVisitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var spiderVisitList = new List<ReportCriteria>();

            try
            {
                Cursor = Cursors.WaitCursor;
                List<LogLine> lines = getActiveLogLineList();
                if (lines == null)
                {
                    MessageBox.Show(this, "Error No Log Open! Please open a log first.",
                                    "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (var log in lines)
                {
                    String spiderName = null;
                    // Contains is case-sensitive and the first matching test wins, so the order of
                    // these checks decides the label for user agents that mention more than one
                    // name.
                    if (log.useragent.Contains("Googlebot"))
                        spiderName = "Googlebot";
                    else if (log.useragent.Contains("msnbot"))
                        spiderName = "MSNbot";
                    else if (log.useragent.Contains("Slurp"))
                        spiderName = "Slurp Yahoo";
                    else if (log.useragent.Contains("Gigabot"))
                        spiderName = "Gigabot";
                    else if (log.useragent.Contains("Speedy Spider"))
                        spiderName = "Speedy Spider";
                    else if (log.useragent.Contains("Ask Jeeves"))
                        spiderName = "Ask Jeeves";
                    else if (log.useragent.Contains("WebAlta"))
                        spiderName = "WebAlta";
                    else if (log.useragent.Contains("NaverBot"))
                        spiderName = "NaverBot";
                    if (spiderName != null)
                    {
                        spiderVisitList.Add(new ReportCriteria(log.request, spiderName, log.dt));
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (spiderVisitList.Count == 0)
            {
                MessageBox.Show(this, "No Matches", "ApacheLogsViewer", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

            ShowReportForm(spiderVisitList, "ApacheLogsView.RCriteria.rdlc", "Spider Visits");

            FreeMem(false);
        }


        /// <summary>
        /// Opens a non-modal report window bound to a list of raw log lines; the data source name
        /// must match the dataset name used inside the given report file.
        /// </summary>
        private void ShowReportForm(List<LogLine> ds, string report, String title)
        {
            var rform = new ReportForm();
            rform.SetDataSource("ApacheLogsView_LogLine", ds);
            rform.ReportFile = report;
            rform.ReportTitle = title;
            rform.Show();
        }

        /// <summary>
        /// Overload for ReportCriteria lists; it differs only in the data source name, which has to
        /// match the ReportCriteria dataset in the report definition.
        /// </summary>
        private void ShowReportForm(List<ReportCriteria> ds, string report, String title)
        {
            var rform = new ReportForm();
            rform.SetDataSource("ApacheLogsView_ReportCriteria", ds);
            rform.ReportFile = report;
            rform.ReportTitle = title;
            rform.Show();
        }

        #endregion Report Based Menu Items

        /// <summary>
        /// Clears the selection in the list view of the active tab; nothing happens when no list
        /// view is current.
        /// </summary>
        private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DummyListView lvi = getCurrentListView();
            if (lvi == null) return;
            lvi.SelectedIndices.Clear();
        }

        /// <summary>
        /// Reports how many rows are selected in the current list view.
        /// </summary>
        private void countSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DummyListView lvi = getCurrentListView();
            if (lvi == null) return;
            int cnt = lvi.SelectedIndices.Count;
            MessageBox.Show(this, "The Number of Selected Items is " + cnt, "ApacheLogsViewer", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        /// <summary>
        /// Picks the input for every statistics handler: with prefs.statFull set it uses the whole
        /// active log line list, otherwise the rows of the current list view. It returns null when
        /// that source is missing, and callers then return without a message.
        /// </summary>
        private Statistics getStatistics()
        {
            if (prefs.statFull)
            {
                List<LogLine> logs = getActiveLogLineList();
                if (logs == null) return null;
                return new Statistics(logs);
            }
            DummyListView lvi = getCurrentListView();
            if (lvi == null) return null;
            return new Statistics(lvi);
        }

        /// <summary>
        /// Each dictionary entry becomes one "key - count" line, in the dictionary's own
        /// enumeration order, so any ranking comes from GetTopIP.
        /// </summary>
        private void top10IPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetTopIP();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Top 10 IP", strb.ToString());
        }

        private void topErrorIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            // The false argument here and true in errorIPAddressesToolStripMenuItem_Click is the
            // only difference between the two GetErrorIP calls.
            Dictionary<String, int> dic = stats.GetErrorIP(false);
            var strb = new System.Text.StringBuilder(100);
            strb.Append("IP Address - Error Hit Count\r\n");
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Error IP Addresses", strb.ToString());
        }

        private void top10RequestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetTopRequest();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Top 10 Request", strb.ToString());
        }

        private void top10CountriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetTopCountry();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Top 10 Countries", strb.ToString());
        }

        private void hitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            DateTime dt;
            // The date prompt returns false when the user cancels, and the handler then stops
            // without showing anything.
            if (!ShowDateTimeForm(7, out dt))
                return;

            // Keys are dates printed as dd-MM-yyyy with the hit count for that date.
            Dictionary<DateTime, int> dic = stats.GetHits(dt);
            var strb = new System.Text.StringBuilder(100);
            foreach (DateTime kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk.ToString("dd-MM-yyyy"), dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Hits", strb.ToString());
        }

        private void statusCodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            DateTime dt;
            if (!ShowDateTimeForm(7, out dt))
                return;

            Dictionary<DateTime, int[]> dic = stats.GetStatusCodes(dt);
            var strb = new System.Text.StringBuilder(100);
            // The header has five columns, 1xx to 5xx, matched by row[1] to row[5] below, so
            // row[0] is never printed and each array needs at least six elements.
            strb.AppendLine("Date          - 1xx\t2xx\t3xx\t4xx\t5xx");
            foreach (DateTime kk in dic.Keys)
            {
                int[] row = dic[kk];
                strb.AppendFormat("{0} -  {1}\t{2}\t{3}\t{4}\t{5}\r\n", kk.ToString("dd-MM-yyyy"), row[1], row[2], row[3], row[4], row[5]);
            }
            StatisticsForm.ShowStatistics("Statistics - Status Codes", strb.ToString());
        }

        private void bandwidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            DateTime dt;
            if (!ShowDateTimeForm(7, out dt))
                return;

            Dictionary<DateTime, int> dic = stats.GetBandwidth(dt);
            var strb = new System.Text.StringBuilder(100);
            foreach (DateTime kk in dic.Keys)
            {
                // Converts the byte total to megabytes by dividing twice by 1024; for example
                // 5242880 bytes prints as 5MB.
                double inMB = dic[kk] / 1024.0 / 1024.0;
                strb.AppendFormat("{0} - {1}MB\r\n", kk.ToString("dd-MM-yyyy"), inMB);
            }
            StatisticsForm.ShowStatistics("Statistics - Total Bandwidth", strb.ToString());
        }

        private void top404URLsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            DateTime dt;
            if (!ShowDateTimeForm(7, out dt))
                return;

            Dictionary<String, int> dic = stats.GetTop404(dt);
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk, dic[kk]);

            // The title says 4xx although the method is GetTop404; the text comes from the
            // Statistics method alone.
            StatisticsForm.ShowStatistics("Statistics - Top 4xx Requests", strb.ToString());
        }

        private void top10ReferrersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetTopReferrer();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0} - {1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Top 10 Referers", strb.ToString());
        }


        private void botIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            // Only the keys are listed; the counts in the dictionary are not shown.
            Dictionary<String, int> dic = stats.GetBotIPAddresses();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0}\r\n", kk);

            StatisticsForm.ShowStatistics("Statistics - Bot IP Addresses", strb.ToString());
        }

        private void fileTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            DateTime dt;
            if (!ShowDateTimeForm(7, out dt))
                return;

            Dictionary<DateTime, Dictionary<string, int>> dic = stats.GetPageTypeCounts(dt);
            var strb = new System.Text.StringBuilder(100);
            strb.Append("Date\t\tROOT\tPHP\tHTML\tJS\r\n");
            foreach (DateTime kk in dic.Keys)
                strb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", kk.ToString("dd-MM-yyyy"), dic[kk]["ROOT"], dic[kk]["PHP"], dic[kk]["HTML"], dic[kk]["JS"]);

            StatisticsForm.ShowStatistics("Statistics - File Types", strb.ToString());
        }


        private void searchTermsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetSearchTerms();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0}\t\t\t{1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Search Terms", strb.ToString());
        }

        private void visitsCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            DateTime dt;
            if (!ShowDateTimeForm(7, out dt))
                return;

            Dictionary<String, int> dic = stats.GetVisitsCount(dt);
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0}\t\t\t{1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Visit Count by IP", strb.ToString());
        }

        private void referrerVisitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetReferrerVisits();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0}\t\t\t{1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Referrer Visits", strb.ToString());
        }

        private void referrerHotlinkingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            // The entered domain is passed to GetHotLinkedURLs; an empty or cancelled entry stops
            // the handler.
            String domain = InputForm.ShowInputForm("Enter your domain", "Enter your domain (this will be excluded [eg mysite.example])", "");
            if (string.IsNullOrEmpty(domain)) return;

            Dictionary<String, int> dic = stats.GetHotLinkedURLs(domain);
            var strb = new System.Text.StringBuilder(100);
            strb.AppendLine("Referrer\t\tNumber of hotlinked hits");
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0}\t\t\t{1}\r\n", kk, dic[kk]);
            // The note lists the file extensions that the hotlink text describes; the filtering
            // itself happens in GetHotLinkedURLs.
            strb.AppendLine("\r\n[The above are all hits that requested a .jpg, .png, .gif, .zip, .pdf, .rar, .exe or .bmp file.]");

            StatisticsForm.ShowStatistics("Statistics - Referrer Hotlinking", strb.ToString());
        }

        private void countryIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            String cnty = InputForm.ShowInputForm("Enter Country Name", "Enter country for which to fetch IP Addresses", "");
            if (string.IsNullOrEmpty(cnty)) return;

            Dictionary<String, int> dic = stats.GetCountryIPAddresses(cnty);
            var strb = new System.Text.StringBuilder(100);
            strb.AppendLine("IP Addresses\t\tNumber of hits");
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0}\t\t\t{1}\r\n", kk, dic[kk]);

            StatisticsForm.ShowStatistics("Statistics - Country IP Addresses", strb.ToString());
        }

        /// <summary>
        /// Asks for an unlock code, prefilled with the stored prefs.Key, and on success saves it
        /// and sets unlockedVersion. Codes shorter than 22 characters after trimming are sent to
        /// the catch block as failures, and any exception from decoding also ends there.
        /// </summary>
        private void unlockCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String unlockCode = InputForm.ShowInputForm("ApacheLogsViewer Unlock Code", "Please enter unlock code:", prefs.Key);

            if (unlockCode != null) unlockCode = unlockCode.Trim();
            if (string.IsNullOrEmpty(unlockCode)) return;

            try
            {
                if (unlockCode.Length < 22) throw new ApplicationException("Failed");
                String unlockedKey = KeyDE.DecodeKey(unlockCode);
                // If the decoded key fails CheckKey, no message is shown and unlockedVersion keeps
                // its previous value.
                if (KeyDE.CheckKey(unlockedKey))
                {
                    prefs.Key = unlockCode;
                    // The accepted code is written to the prefs file at once, so it is restored on
                    // the next start.
                    Prefs.Save(Prefs.Filename, prefs);

                    lbStatusStripNotify.Text = "Thankyou for your donation to ApacheLogsViewer.";
                    unlockedVersion = true;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(this, "Error in Unlock code. Please enter a valid unlock code.", "ApacheLogsViewer Unlock Code", MessageBoxButtons.OK, MessageBoxIcon.Error);
                unlockedVersion = false;
            }
            // Called after every attempt with a non-empty code, so the GARVEDEX state always
            // follows the final unlockedVersion value.
            UnLockGARVEDEX(unlockedVersion);
        }


        

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape clears searchContinue, the shared flag that tells search code to stop; the
            // base handler still runs afterwards.
            if (e.KeyCode == Keys.Escape) searchContinue = false;
            base.OnKeyDown(e);
        }

        #region IP2Country / IP2Hostname Event
        private void iPAddressToCountryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ipAddress = InputForm.ShowInputForm("IP Address to Country", "Enter IP Address:", "");
            if (!string.IsNullOrEmpty(ipAddress))
            {
                // The typed text is passed to getCountryName unchecked, and whatever it returns is
                // shown.
                string country = ip2country.getCountryName(ipAddress);
                MessageBox.Show(this, string.Format("IP {0} is located in {1}", ipAddress, country), "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void iPAddressToHostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String ipAddress = InputForm.ShowInputForm("IP Address to Host", "Enter IP Address:", "");
            if (!string.IsNullOrEmpty(ipAddress))
            {
                String hostname = IPUtils.GetHostFromIPAddress(ipAddress);
                // A result equal to the input address is treated as a failed lookup, like an empty
                // one.
                if (string.IsNullOrEmpty(hostname) || hostname == ipAddress)
                    MessageBox.Show(this, "Failed to Resolve IP Address", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, string.Format("IP {0} resolves to {1}", ipAddress, hostname), "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion IP2Country / IP2Hostname Event

        /// <summary>
        /// Copies the selected rows as raw log lines: one row is copied without a line break, and
        /// several rows are each followed by CRLF in selection order.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DummyListView lvi = getCurrentListView();
            if (lvi == null) return;
            if (lvi.SelectedIndices.Count == 1)
            {
                int index = lvi.SelectedIndices[0];
                LogLine ll = lvi.GetLogLine(index);
                ClipboardCopy(this, ll.ToRawLogLine());
            }
            else if (lvi.SelectedIndices.Count > 0)
            {
                var strb = new System.Text.StringBuilder();
                foreach (int index in lvi.SelectedIndices)
                {
                    LogLine ll = lvi.GetLogLine(index);
                    strb.AppendFormat("{0}\r\n", ll.ToRawLogLine());
                }
                ClipboardCopy(this, strb.ToString());
            }
        }

        /// <summary>
        /// Closing a tab removes its LoggerInfo from loggers and the page from the tab control. If
        /// the log was decompressed to a file and prefs.cleancompressed is set, that file is
        /// deleted, and any delete error is ignored so closing still finishes.
        /// </summary>
        void tabControl1_CloseButtonClick(object sender, EventArgs e)
        {
            var args = e as ClosePageButtonEventArgs;
            var page = args.Page as DevExpress.XtraTab.XtraTabPage;
            var info = page.Tag as LoggerInfo;
            loggers.Remove(info);            
            tabControl1.TabPages.Remove(page);
            try
            {
                if (info.compressed && prefs.cleancompressed)
                {
                    File.Delete(info.filename);
                }
            }
            catch { }
            // Forces a collection after the large log list is released, before FreeMem runs.
            GC.Collect();
            FreeMem(false);
        }


        /// <summary>
        /// Accepts a drag only when it carries files, which makes the copy cursor appear; anything
        /// else is refused.
        /// </summary>
        void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                bool match;
                foreach (var fileName in fileNames)
                { 
                    if (File.Exists(fileName))
                    {
                        match = IsErrorLog(fileName);
                        // Each dropped file that exists is opened as a new log, with the negated
                        // IsErrorLog result as the second argument. Missing paths are skipped
                        // without a message.
                        addLog(fileName, !match);
                    }
                }
            }
        }

        /// <summary>
        /// Counts visits per country, optionally from a chosen start date, and shades each country
        /// on the world map by its share of the largest count, then shows the image.
        /// </summary>
        private void worldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string time = string.Empty;
            PaintWorld pw = null;
            try
            {
                var exedir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var worldMap = Path.Combine(exedir, "world.png");
                var worldMapCoord = Path.Combine(exedir, "world.txt");
                // Prefers the map files next to the executable and falls back to the bare names,
                // which resolve against the current working directory.
                if (!File.Exists(worldMap)) worldMap = "world.png";
                if (!File.Exists(worldMapCoord)) worldMapCoord = "world.txt";
                pw = new PaintWorld(worldMap, worldMapCoord);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "Error in World Image/Coordinates " + ex.Message, "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Dictionary<String, int> dic = new Dictionary<string, int>();
            try
            {
                Cursor = Cursors.WaitCursor;

                List<LogLine> lst = getActiveLogLineList();
                if (lst == null)
                {
                    MessageBox.Show(this, "Error No Log Open! Please open a log first.", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The same handler serves two menu items, and only the start-date item filters
                // lines at or after the chosen date and adds the date to the title.
                if (sender == visualCountryVisitsstartDateToolStripMenuItem)
                {
                    DateTime startDt;
                    if (!ShowDateTimeForm(7, out startDt))
                        return;

                    var tmp = new List<LogLine>();
                    foreach (var ll in lst)
                    {
                        if (ll.dt >= startDt) tmp.Add(ll);
                    }
                    lst = tmp;
                    time = " (from: " + startDt.ToString("dd/MMM/yyyy") + ")";
                }

                foreach (LogLine ll in lst)
                {
                    String cntry = ll.Country;
                    if (dic.ContainsKey(cntry))
                        dic[cntry] = dic[cntry] + 1;
                    else
                        dic.Add(cntry, 1);
                }
                int max = -1;
                int min = Int32.MaxValue;
                foreach (int xx in dic.Values)
                {
                    if (xx > max) max = xx;
                    if (xx < min) min = xx;
                }
                // Raises the cut-off to the smallest count plus 10, so countries with at most that
                // many visits stay unshaded. For example, with counts 3, 40 and 200 the cut-off is
                // 13, and only the countries with 40 and 200 are filled.
                min += 10;
                foreach (string ss in dic.Keys) 
                {
                    int v = dic[ss];
                    if (v <= min) continue;
                    // Maps the count linearly onto a green value from 70 to 255. The busiest
                    // country gets 255, and one with 100 of a 200 maximum gets 92.5, which
                    // Convert.ToInt32 rounds to even as 92, giving 162.
                    int p = Convert.ToInt32(((double)v / (double)max) * (255 - 70)) + 70;
                    Color c = Color.FromArgb(180, 20, p, 50);
                    // Country names are converted to short codes before filling, because the
                    // counts are keyed by long name.
                    pw.FillCountry(ip2country.LongNameToShort(ss), c); 
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            WorldReport.ShowWorldReport(pw.BMP, "ApacheLogsViewer Report :: Geo Country Visits" + time);
        }

        /// <summary>
        /// Puts the bot IP addresses, separated by semicolons, into the toolbar IP box, or shows a
        /// message when none were found.
        /// </summary>
        private void botsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetBotIPAddresses();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0};", kk);

            if (strb.Length <= 0)
            {
                MessageBox.Show(this, "No Bots IP Addresses were found.", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The box shows at most the first 600 characters, while Tag keeps the full list for
            // later use.
            if (strb.Length > 600)
                toolStripTboxIP.Text = strb.ToString(0, 600);
            else
                toolStripTboxIP.Text = strb.ToString();
            toolStripTboxIP.Tag = strb.ToString();
            // Scrolls the box back to the start so the first addresses are visible.
            toolStripTboxIP.SelectionStart = 0;
        }

        /// <summary>
        /// Same as the country IP statistics report, but it loads the addresses into the toolbar IP
        /// box instead of a text window.
        /// </summary>
        private void countryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            String cnty = InputForm.ShowInputForm("Enter Country Name", "Enter country for which to fetch IP Addresses", "");
            if (string.IsNullOrEmpty(cnty)) return;

            Dictionary<String, int> dic = stats.GetCountryIPAddresses(cnty);
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0};", kk);

            if (strb.Length <= 0)
            {
                MessageBox.Show(this, "No IP Addresses for Country were found.", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (strb.Length > 600)
                toolStripTboxIP.Text = strb.ToString(0, 600);
            else
                toolStripTboxIP.Text = strb.ToString();
            toolStripTboxIP.Tag = strb.ToString();
            toolStripTboxIP.SelectionStart = 0;
        }

        /// <summary>
        /// Unlike the bot and country versions, this handler does not check for an empty result, so
        /// it can leave the box blank.
        /// </summary>
        private void topIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetTopIP();
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0};", kk);

            if (strb.Length > 600)
                toolStripTboxIP.Text = strb.ToString(0, 600);
            else
                toolStripTboxIP.Text = strb.ToString();
            toolStripTboxIP.Tag = strb.ToString();
            toolStripTboxIP.SelectionStart = 0;
        }

        private void errorIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statistics stats = getStatistics();
            if (stats == null) return;

            Dictionary<String, int> dic = stats.GetErrorIP(true);
            var strb = new System.Text.StringBuilder(100);
            foreach (String kk in dic.Keys)
                strb.AppendFormat("{0};", kk);

            if (strb.Length > 600)
                toolStripTboxIP.Text = strb.ToString(0, 600);
            else
                toolStripTboxIP.Text = strb.ToString();
            toolStripTboxIP.Tag = strb.ToString();
            toolStripTboxIP.SelectionStart = 0;
        }

        /// <summary>
        /// Clears both the visible text and the full list held in Tag.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripTboxIP.Text = string.Empty;
            toolStripTboxIP.Tag = null;
        }

        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {
            toolSDDBtnGetIPAddrs.ShowDropDown();
        }
        /// <summary>
        /// Shared handler for the request type items, which copies the chosen item's Tag and Text
        /// onto the drop-down button so the button holds the current choice.
        /// </summary>
        private void RTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var mi = (ToolStripMenuItem)sender;
            tStripDDBtnRequestType.Tag = mi.Tag;
            tStripDDBtnRequestType.Text = mi.Text;
        }

        /// <summary>
        /// Asks for a log file and passes its path to the split-log window; a cancelled dialog does
        /// nothing.
        /// </summary>
        private void toolStripBtnSplitLog_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Title = "Split Log File - Select Log";

            DialogResult result = ofd.ShowDialog();
            if (result != DialogResult.OK) return;

            String fileName = ofd.FileName;
            SplitLog.ShowSplitLog(fileName, this);
        }

        /// <summary>
        /// Starts a new search when none exists, continues the current one on the same list view,
        /// and otherwise asks the user. Only Yes starts a new search, while No and Cancel leave
        /// things as they are.
        /// </summary>
        private void toolStripBtnFind_Click(object sender, EventArgs e)
        {
            if (currentSearch == null)
            {
                findToolStripMenuItem_Click(sender, e);
                return;
            }

            DummyListView lvi = currentSearch.ApplicableListView;
            if (lvi != getCurrentListView())
            {
                DialogResult dr = MessageBox.Show(this, "Search was initiated on another file. Do you want to start a new search?", "ApacheLogsViewer", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                    findToolStripMenuItem_Click(sender, e);
            }
            else
            {
                findNextToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Clipboard.SetText throws on null or empty text and when the clipboard is busy, and in
        /// those cases a warning is shown instead.
        /// </summary>
        static void ClipboardCopy(Form f, String text)
        {
            try
            {
                Clipboard.SetText(text);
            }
            catch (System.Exception)
            {
                MessageBox.Show(f, "Failed to Copy to Clipboard", "ApacheLogsViewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
