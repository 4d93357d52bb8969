/*
 * Builds the chart and pie reports of the main form from parsed log lines. Each Get method wraps
 * its own aggregation in an Action over a List<LogLine> and passes it to RunReport, which supplies
 * the list. Inside the action, cursor changes and messages go to the form through Invoke. The
 * lines become either ReportCriteria rows or a dictionary of StatusCodesCount items, which
 * ShowReport then renders with an embedded .rdlc name and a title. Dictionary-based reports pack a
 * category index into the hour, minute or second of the DateTime key, giving one entry per day (or
 * hour) and category. Every action restores the default cursor in a finally block, and on an
 * exception it logs the stack trace, shows an error and skips the report.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Microsoft.Reporting.WinForms;

using GARVEDEX.Parser;
using GARVEDEX.Common;
using GARVEDEX.RTF;
using GARVEDEX.WinStore;
using GARVEDEX.ReportLibrary;



namespace ApacheLogsView
{
    public sealed partial class MainForm : Form
    {        
        /// <summary>
        /// Weekly hits report: each line's date is moved back to the first day of its week, and the
        /// adjusted copies are handed to the hits template.
        /// </summary>
        private void GetReportHitsWeeks() {
            var inStr = new Action<List<LogLine>>(list => {
                // The first day of the week comes from the culture of the thread running the
                // action, so the week boundaries follow that culture's settings.
                var ci = Thread.CurrentThread.CurrentCulture;
                var firstDay = ci.DateTimeFormat.FirstDayOfWeek;

                var outList = new List<LogLine>();

                try {
                    // Invoke runs SetCursor on the thread that owns the form, so this call also
                    // works when the action runs on another thread.
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        // The date is changed on a new LogLine built from item, not on item
                        // itself, so the lines in the list passed in keep their own dt values.
                        var itemClone = new LogLine(item);
                        var currentDay = itemClone.dt.DayOfWeek;
                        // DayOfWeek subtraction can go negative, and C# % keeps the sign, so 7 is
                        // added to keep diff in 0..6. Example: with Monday (1) as the first day
                        // and a Sunday (0) line, (7 + (0 - 1)) % 7 = 6, and the date moves back
                        // six days to Monday.
                        var diff = (7 + (currentDay - firstDay)) % 7;
                        // Date drops the time of day, so every line from the same week ends up
                        // with an identical value.
                        itemClone.dt = itemClone.dt.AddDays(-diff).Date;
                        outList.Add(itemClone);
                    }

                } catch (Exception ex) {
                    // Only the stack trace goes to the log; the exception message is shown to the
                    // user in the next call.
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    // This runs after the catch block's return as well, so the cursor is restored
                    // whether the loop finished or failed.
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                // An empty input list leaves outList empty, and a warning is shown instead of an
                // empty report.
                if (outList.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                // The week-start dates are given to the ReportHitsMonths template under the weekly
                // title.
                ShowReport(outList, "ApacheLogsView.ReportHitsMonths.rdlc", Resources.REP_TITLE_Hits_Weeks, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Passes to the RepHitsMonthUnique template only the lines whose ipaddr contains a colon.
        /// </summary>
        private void GetReportHitsWeeksUnique() {

            var inStr = new Action<List<LogLine>>(list => {
                var newList = new List<LogLine>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        // A colon in the address is used as the IPv6 test; a null ipaddr throws
                        // here and ends in the error message of the catch block.
                        var isIpV6 = item.ipaddr.IndexOf(':') >= 0;
                        if (!isIpV6) continue;
                        
                        newList.Add(item);
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                // This report has no empty-result check, so ShowReport is called even when no line
                // matched.
                ShowReport(newList, "ApacheLogsView.RepHitsMonthUnique.rdlc", Resources.REP_TITLE_Unique_Hits, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Same colon filter as GetReportHitsWeeksUnique, but the result goes to the RepHitsMonth
        /// template with the monthly title.
        /// </summary>
        private void GetReportHitsMonths() {

            var inStr = new Action<List<LogLine>>(list => {
                var newList = new List<LogLine>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        var isIpV6 = item.ipaddr.IndexOf(':') >= 0;
                        if (!isIpV6) continue;

                        newList.Add(item);
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                // As in the method above, no empty-result check comes before ShowReport.
                ShowReport(newList, "ApacheLogsView.RepHitsMonth.rdlc", Resources.REP_TITLE_Unique_Hits_Months, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Labels each line whose referrer names one of six search engines and builds one
        /// ReportCriteria row per matched line, holding its request, engine name and date.
        /// </summary>
        private void GetReportHitsKeywords() {

            var inStr = new Action<List<LogLine>>(list => {
                var newList = new List<ReportCriteria>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        // Lines with no referrer, or with the "-" placeholder, are skipped before
                        // any IndexOf call.
                        if (item.referrer == null) continue;
                        if (item.referrer == "-") continue;

                        // The tests run in order and the first match wins, so a referrer
                        // containing both "google" and "bing" is counted as Google. The test is >
                        // 0, so a referrer that starts with the name (index 0) does not match.
                        if (item.referrer.IndexOf("google", StringComparison.InvariantCultureIgnoreCase) > 0) {
                            newList.Add(new ReportCriteria(item.request, "Google", item.dt));
                            continue;
                        }

                        if (item.referrer.IndexOf("yahoo", StringComparison.InvariantCultureIgnoreCase) > 0) {
                            newList.Add(new ReportCriteria(item.request, "Yahoo", item.dt));
                            continue;
                        }

                        if (item.referrer.IndexOf("bing", StringComparison.InvariantCultureIgnoreCase) > 0) {
                            newList.Add(new ReportCriteria(item.request, "Bing", item.dt));
                            continue;
                        }

                        if (item.referrer.IndexOf("altavista", StringComparison.InvariantCultureIgnoreCase) > 0) {
                            newList.Add(new ReportCriteria(item.request, "Altavista", item.dt));
                            continue;
                        }

                        if (item.referrer.IndexOf("ask.com", StringComparison.InvariantCultureIgnoreCase) > 0) {
                            newList.Add(new ReportCriteria(item.request, "Ask", item.dt));
                            continue;
                        }

                        // A referrer that matches none of the six names adds no row.
                        if (item.referrer.IndexOf("search.aol.com", StringComparison.InvariantCultureIgnoreCase) > 0) {
                            newList.Add(new ReportCriteria(item.request, "Aol Search", item.dt));
                            continue;
                        }
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newList.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                // The same RCriteria template is used by the robots report below, with a different
                // title.
                ShowReport(newList, "ApacheLogsView.RCriteria.rdlc", Resources.REP_TITLE_Hits_Keywords, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Counts search keywords per day. It keeps only referrers from the six engines whose
        /// search terms appear in the dictionary Statistics returns for this list and 110, and
        /// gives each distinct keyword its own slot in the day.
        /// </summary>
        private void GetReportUserAgents() {

            var inStr = new Action<List<LogLine>>(list => {                
                var newDict = new Dictionary<DateTime, ReportCount>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);

                    // Built once, before the loop, from the whole list; only its keys are used
                    // below.
                    var topKeywords = new Statistics(list, 110).GetUsedKeywordsDict();
                    var idxKeyword = new Dictionary<string, int>();

                    foreach (var item in list) {
                        if (item.referrer == null) continue;
                        if (item.referrer == "-") continue;

                        // Unlike GetReportHitsKeywords, this uses >= 0, so a referrer starting
                        // with an engine name also matches.
                        if (item.referrer.IndexOf("google", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                            item.referrer.IndexOf("bing", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                            item.referrer.IndexOf("yahoo", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                            item.referrer.IndexOf("altavista", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                            item.referrer.IndexOf("ask.com", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                            item.referrer.IndexOf("search.aol.com", StringComparison.InvariantCultureIgnoreCase) >= 0) {

                            // Lines whose referrer yields no search terms are skipped.
                            var terms = RequestHelper.GetSearchTerms(item.referrer);
                            if (terms == null) continue;

                            // The lookup uses terms as returned, before they are lowercased on the
                            // next line.
                            if (!topKeywords.ContainsKey(terms)) continue;

                            // Lowercasing makes keywords that differ only in case share one index
                            // and one count.
                            terms = terms.ToLowerInvariant();

                            if (!idxKeyword.ContainsKey(terms)) {
                                // At most 58 + 60 = 118 distinct keywords get an index; further
                                // new keywords are skipped, while keywords already indexed keep
                                // being counted.
                                if (idxKeyword.Count >= 58 + 60) continue;
                                idxKeyword.Add(terms, idxKeyword.Count);
                            }

                            DateTime newDate;
                            // Indexes are assigned in order of first appearance in the list,
                            // starting at 0.
                            var keywordIndex = idxKeyword[terms];

                            // The index must fit into one day's time: indexes 0..57 go to minute
                            // 0..57 of hour 1. Indexes 58..117 go to second 0..59 of minute 59.
                            // Example: index 5 gives 01:05:00 and index 70 gives 01:59:12.
                            if (keywordIndex < 58) {
                                newDate = new DateTime(item.dt.Year, item.dt.Month, item.dt.Day, 1, keywordIndex, 0);
                            } else {
                                keywordIndex -= 58;
                                newDate = new DateTime(item.dt.Year, item.dt.Month, item.dt.Day, 1, 59, keywordIndex);
                            }

                            ReportCount resItem = null;
                            // TryGetValue leaves resItem null when the key is new.
                            newDict.TryGetValue(newDate, out resItem);

                            // The dictionary only ever holds StatusCodesCount items, so the cast
                            // yields the existing item or null for a new key.
                            var statusItem = resItem as StatusCodesCount;

                            if (statusItem == null) {
                                // The stored item carries only the day; the time packed into the
                                // key only keeps keywords apart within that day.
                                statusItem = new StatusCodesCount(new DateTime(item.dt.Year, item.dt.Month, item.dt.Day));
                                statusItem.Name = terms;
                                newDict.Add(newDate, statusItem);
                            }

                            statusItem.Count++;
                        }
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newDict.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                // Dictionary-based reports call the ShowReport overload that takes the extra
                // "StatusCodes" argument.
                ShowReport(newDict, "ApacheLogsView.ReportGenericTypes.rdlc", Resources.REP_TITLE_KEYWORDS, "StatusCodes", false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Labels lines by a crawler name found in the user agent and passes one ReportCriteria row
        /// per matched line to the RCriteria template.
        /// </summary>
        private void GetReportUserRobots() {

            var inStr = new Action<List<LogLine>>(list => {
                var newList = new List<ReportCriteria>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        string botName = null;

                        if (item.useragent != null) {

                            // The checks run in order and the first match wins, so a user agent
                            // containing both "msnbot" and "bingbot" is labelled MSNbot.
                            if (item.useragent.ExistsInString("Googlebot")) {
                                botName = "Googlebot";

                            } else if (item.useragent.ExistsInString("msnbot")) {
                                botName = "MSNbot";

                            } else if (item.useragent.ExistsInString("bingbot")) {
                                botName = "Bingbot";

                            } else if (item.useragent.ExistsInString("baidu.com")) {
                                botName = "Baidu";

                            } else if (item.useragent.ExistsInString("yandex.com")) {
                                botName = "Yandex";

                            } else if (item.useragent.ExistsInString("Slurp")) {
                                botName = "Slurp Yahoo";

                            } else if (item.useragent.ExistsInString("Gigabot")) {
                                botName = "Gigabot";

                            } else if (item.useragent.ExistsInString("Exabot")) {
                                botName = "Exabot";

                            } else if (item.useragent.ExistsInString("soso.com")) {
                                botName = "Soso";

                            } else if (item.useragent.ExistsInString("Speedy Spider")) {
                                botName = "Speedy Spider";

                            } else if (item.useragent.ExistsInString("Ask Jeeves")) {
                                botName = "Ask Jeeves";

                            } else if (item.useragent.ExistsInString("WebAlta")) {
                                botName = "WebAlta";

                            } else if (item.useragent.ExistsInString("NaverBot")) {
                                botName = "NaverBot";

                            } else if (item.useragent.ExistsInString("facebook.com")) {
                                botName = "Facebook External Hit";

                            }

                            // Lines with a null user agent, or with none of the names, add no row.
                            if (botName != null) {
                                newList.Add(new ReportCriteria(item.request, botName, item.dt));
                                continue;
                            }
                        }
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newList.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                ShowReport(newList, "ApacheLogsView.RCriteria.rdlc", Resources.REP_TITLE_BOTS, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Puts every line into one of the HTTP status classes and sends the rows to the pie
        /// template.
        /// </summary>
        private void GetReportStatusCodes() {

            var inStr = new Action<List<LogLine>>(list => {
                var newList = new List<ReportCriteria>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        // Codes below 0 or from 600 up match no range below and keep this empty
                        // label, but they are still added.
                        string statusCodeStr = String.Empty;

                        // The ranges do not overlap, so at most one assignment takes effect.
                        // Example: 404 falls only in 400..499 and gets "4xx: Client Error".
                        if (item.code >= 0 && item.code < 100) statusCodeStr = "Unknown";
                        if (item.code >= 100 && item.code < 200) statusCodeStr = "1xx: Information";
                        if (item.code >= 200 && item.code < 300) statusCodeStr = "2xx: OK";
                        if (item.code >= 300 && item.code < 400) statusCodeStr = "3xx: Redirect";
                        if (item.code >= 400 && item.code < 500) statusCodeStr = "4xx: Client Error";
                        if (item.code >= 500 && item.code < 600) statusCodeStr = "5xx: Server Error";

                        // Every line adds a row, so the empty-result check below only fires for an
                        // empty input list.
                        newList.Add(new ReportCriteria(item.request, statusCodeStr, item.dt));
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newList.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                ShowReport(newList, "ApacheLogsView.RCriteriaPie.rdlc", Resources.REP_TITLE_STATUS_Codes, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Labels lines by operating system from user agent substrings and passes the matches to
        /// the pie template.
        /// </summary>
        private void GetReportOS() {

            var inStr = new Action<List<LogLine>>(list => {
                var newList = new List<ReportCriteria>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {
                        string osName = null;

                        if (item.useragent != null) {

                            // The first match in this chain wins, so order decides overlapping
                            // cases. A user agent containing both "Android" and "Linux" is
                            // labelled Android, and the bare "Windows" test at the end only
                            // catches Windows agents that none of the more specific tests matched.
                            if (item.useragent.ExistsInString("Windows NT 10.0")) {
                                osName = "Microsoft Windows 10";

                            } else if (item.useragent.ExistsInString("Windows NT 6.1")) {
                                osName = "Microsoft Windows 7";

                            } else if (item.useragent.ExistsInString("Windows NT 5.1")) {
                                osName = "Microsoft Windows XP";

                            } else if (item.useragent.ExistsInString("Windows NT 6.2")) {
                                osName = "Microsoft Windows 8";

                            } else if (item.useragent.ExistsInString("Windows NT 6.3")) {
                                osName = "Microsoft Windows 8.1";

                            } else if (item.useragent.ExistsInString("Android")) {
                                osName = "Android";

                            } else if (item.useragent.ExistsInString("Linux")) {
                                osName = "Linux";

                            } else if (item.useragent.ExistsInString("iPod")) {
                                osName = "iOS";

                            } else if (item.useragent.ExistsInString("iPad")) {
                                osName = "iOS";

                            } else if (item.useragent.ExistsInString("iPhone")) {
                                osName = "iOS";

                            } else if (item.useragent.ExistsInString("Macintosh")) {
                                osName = "Macintosh";

                            } else if (item.useragent.ExistsInString("Windows NT 6.0")) {
                                osName = "Microsoft Windows Vista"; ;

                            } else if (item.useragent.ExistsInString("Windows NT 5.0")) {
                                osName = "Microsoft Windows 2000";

                            } else if (item.useragent.ExistsInString("Windows Phone")) {
                                osName = "Windows Phone";

                            } else if (item.useragent.ExistsInString("Windows")) {
                                osName = "Windows OS";

                            }

                            // Lines with a null user agent, or with no matching substring, add no
                            // row.
                            if (osName != null) {
                                newList.Add(new ReportCriteria(item.request, osName, item.dt));
                                continue;
                            }
                        }
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newList.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                ShowReport(newList, "ApacheLogsView.RCriteriaPie.rdlc", Resources.REP_TITLE_OS, false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Counts status classes per hour for the single calendar day of ssDate. The time part of
        /// ssDate is ignored, since only year, month and day are compared.
        /// </summary>
        private void GetReportStatusCodesHours(DateTime ssDate) {

            var inStr = new Action<List<LogLine>>(list => {
                var newDict = new Dictionary<DateTime, ReportCount>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);

                    foreach (var item in list) {
                        if (item.dt.Year != ssDate.Year) continue;
                        if (item.dt.Month != ssDate.Month) continue;
                        if (item.dt.Day != ssDate.Day) continue;

                        // Starts at 0, so codes below 0 or from 600 up land in group 0 together
                        // with 0..99 and are named "Code 0xx".
                        var statusCodeGroup = 0;

                        if (item.code >= 0 && item.code < 100) statusCodeGroup = 0;
                        if (item.code >= 100 && item.code < 200) statusCodeGroup = 1;
                        if (item.code >= 200 && item.code < 300) statusCodeGroup = 2;
                        if (item.code >= 300 && item.code < 400) statusCodeGroup = 3;
                        if (item.code >= 400 && item.code < 500) statusCodeGroup = 4;
                        if (item.code >= 500 && item.code < 600) statusCodeGroup = 5;

                        // The group is packed into the minute so each hour gets one key per status
                        // class. Example: a 404 at 14:37 gives the key 14:04:00, and the stored
                        // item is dated 14:00 with the name "Code 4xx".
                        var newDate = new DateTime(item.dt.Year, item.dt.Month, item.dt.Day, item.dt.Hour, statusCodeGroup, 0);

                        ReportCount resItem = null;
                        newDict.TryGetValue(newDate, out resItem);

                        var statusItem = resItem as StatusCodesCount;

                        if (statusItem == null) {
                            // The item keeps the hour but not the group minute, so all classes of
                            // one hour share this date.
                            statusItem = new StatusCodesCount(new DateTime(item.dt.Year, item.dt.Month, item.dt.Day, item.dt.Hour, 0, 0));
                            statusItem.Name = "Code " + statusCodeGroup + "xx";
                            newDict.Add(newDate, statusItem);
                        }

                        statusItem.Count++;
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newDict.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                // The hourly data uses its own template, ReportStatusCodesHours.
                ShowReport(newDict, "ApacheLogsView.ReportStatusCodesHours.rdlc", Resources.REP_TITLE_STATUS_Codes_Hours, "StatusCodes", false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Counts status classes per day over the whole list, using the same grouping as
        /// GetReportStatusCodesHours without the day filter.
        /// </summary>
        private void GetReportStatusCodesDays() {

            var inStr = new Action<List<LogLine>>(list => {
                var newDict = new Dictionary<DateTime, ReportCount>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);
                    foreach (var item in list) {

                        var statusCodeGroup = 0;

                        if (item.code >= 0 && item.code < 100) statusCodeGroup = 0;
                        if (item.code >= 100 && item.code < 200) statusCodeGroup = 1;
                        if (item.code >= 200 && item.code < 300) statusCodeGroup = 2;
                        if (item.code >= 300 && item.code < 400) statusCodeGroup = 3;
                        if (item.code >= 400 && item.code < 500) statusCodeGroup = 4;
                        if (item.code >= 500 && item.code < 600) statusCodeGroup = 5;

                        // Here the group is packed into the hour instead of the minute. Example: a
                        // 503 on any day gives that day at 05:00 as the key, and an item dated
                        // that midnight with the name "Code 5xx".
                        var newDate = new DateTime(item.dt.Year, item.dt.Month, item.dt.Day, statusCodeGroup, 0, 0);

                        ReportCount resItem = null;
                        newDict.TryGetValue(newDate, out resItem);

                        var statusItem = resItem as StatusCodesCount;

                        if (statusItem == null) {
                            statusItem = new StatusCodesCount(new DateTime(item.dt.Year, item.dt.Month, item.dt.Day));
                            statusItem.Name = "Code " + statusCodeGroup + "xx";
                            newDict.Add(newDate, statusItem);
                        }

                        statusItem.Count++;
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newDict.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                ShowReport(newDict, "ApacheLogsView.ReportStatusCodes.rdlc", Resources.REP_TITLE_STATUS_Codes_Days, "StatusCodes", false);
            });

            RunReport(inStr);
        }

        /// <summary>
        /// Counts hits per day for each referrer domain in the dictionary Statistics returns for
        /// this list and 50, for the stacked chart.
        /// </summary>
        private void GetReportStackedchart() {

            var inStr = new Action<List<LogLine>>(list => {
                var newDict = new Dictionary<DateTime, ReportCount>();

                try {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.AppStarting);

                    // Built once before the loop; only its keys are consulted.
                    var topKeywords = new Statistics(list, 50).GetUsedReferersDict();
                    var idxKeyword = new Dictionary<string, int>();

                    foreach (var item in list) {
                        // This method reads Referrer, not referrer as the methods above do, and it
                        // has no null check before GetDomain.
                        if (item.Referrer == "-") continue;

                        var domain = item.Referrer.GetDomain();
                        if (string.IsNullOrEmpty(domain)) continue;

                        // Here the domain is lowercased before the ContainsKey lookup, unlike the
                        // keyword report.
                        domain = domain.ToLowerInvariant();

                        if (!topKeywords.ContainsKey(domain)) continue;

                        var keywordIndex = 0;

                        if (idxKeyword.ContainsKey(domain)) {
                            keywordIndex = idxKeyword[domain]; ;
                        } else {
                            // Indexes start at 1 and follow first appearance. Each domain keeps
                            // its index for the whole list, so its slot is the same minute on
                            // every day.
                            keywordIndex = idxKeyword.Count + 1;
                            idxKeyword.Add(domain, keywordIndex);
                        }

                        // The index becomes the minute of hour 0. The DateTime constructor only
                        // accepts minutes 0..59, so if a domain reached index 60 it would throw,
                        // and the catch below would show the error message instead of a report.
                        var newDate = new DateTime(item.dt.Year, item.dt.Month, item.dt.Day, 0, keywordIndex, 0);

                        ReportCount resItem = null;
                        newDict.TryGetValue(newDate, out resItem);

                        var statusItem = resItem as StatusCodesCount;

                        if (statusItem == null) {
                            statusItem = new StatusCodesCount(new DateTime(item.dt.Year, item.dt.Month, item.dt.Day));
                            statusItem.Name = domain;
                            newDict.Add(newDate, statusItem);
                        }

                        statusItem.Count++;
                    }

                } catch (Exception ex) {
                    Debug.Error("Report Failed " + ex.StackTrace);
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.ERR_WHILE_RUN_REPORT + "\r\n\r\n" + ex.Message,
                        Resources.ERR_CAPTION);
                    return;

                } finally {
                    Invoke(new SetCursorDelegate(SetCursor), Cursors.Default);
                }

                if (newDict.Count == 0) {
                    Invoke(new ShowStatusDelegate(ShowStatus), Resources.WARN_RUN_NO_ROWS, "Apache Logs Viewer");
                    return;
                }

                // The stacked template receives the per-day, per-domain counts under the referrer
                // title.
                ShowReport(newDict, "ApacheLogsView.ReportStacked.rdlc", Resources.REP_TITLE_REFERRER_Codes, "StatusCodes", false);
            });

            RunReport(inStr);
        }
    }
}
