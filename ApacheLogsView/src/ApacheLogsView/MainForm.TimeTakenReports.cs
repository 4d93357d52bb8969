/*
 * Builds chart data from parsed log lines for a set of reports and passes each result to the
 * form's report methods. Each nested class that has a Run method is filled by its creator through
 * public fields and then follows the same path. It sets the busy cursor through Invoke and
 * aggregates into either a Dictionary keyed by DateTime or a List of ReportXCriteria. It restores
 * the cursor in finally, shows a message and stops when nothing was gathered, and otherwise hands
 * the data with an embedded .rdlc report name to method_38 or method_39. Several reports pack a
 * category into the hour or minute of the DateTime key so that one dictionary can hold several
 * series per day.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraEditors;

using GARVEDEX.Common;
using GARVEDEX.Parser;
using GARVEDEX.WinStore;

using Microsoft.Reporting.WinForms;

namespace ApacheLogsView
{
    public sealed partial class MainForm : Form
    {
        private sealed partial class Class72
        {
            /// <summary>
            /// Counts, per day, the log lines of each user found in the keys returned by
            /// Statistics(list_0, 50).method_23(), giving one stacked series per user. The key
            /// packs the day and a per-user slot number into one DateTime, so a single dictionary
            /// holds every user on every day.
            /// </summary>
            internal void Run() {
                // Filled inside the try and read after it; an error returns before the read, so
                // only a completed pass reaches the report.
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    // Control.Invoke runs method_32 on the form's thread with the busy cursor, so
                    // Run can be executed from a worker thread. The finally block below puts the
                    // default cursor back on every exit from the try, including the error return.
                    this.mainForm_0.Invoke(new MainForm.GDelegate1(this.mainForm_0.method_32), new object[]{Cursors.AppStarting});
                    Dictionary<string, int> topUsers = new Statistics(this.list_0, 50).method_23();
                    // Gives each user a slot number in the order the user is first met in list_0,
                    // starting at 1.
                    Dictionary<string, int> userOrder = new Dictionary<string, int>();
                    foreach (LogLine current in this.list_0)
                    {
                        // Lines whose user field is "-" are skipped even if "-" is among the keys
                        // of topUsers.
                        if (current.User != "-" && topUsers.ContainsKey(current.User))
                        {
                            int order = 0;
                            if (userOrder.ContainsKey(current.User))
                            {
                                order = userOrder[current.User];
                            }
                            else
                            {
                                // Next free slot: the first user seen gets 1, the second gets 2,
                                // and so on. DateTime accepts minutes only from 0 to 59, so the
                                // key below can be built only while fewer than 60 slots are handed
                                // out.
                                order = userOrder.Count + 1;
                                userOrder.Add(current.User, order);
                            }
                            // Key is the line's day at 00:<slot>, e.g. the second user on day D
                            // becomes D 00:02. Different users on one day, and one user on
                            // different days, never share a key.
                            DateTime timeStamp_ = new DateTime(current.dt.Year, current.dt.Month, current.dt.Day, 0, order, 0);
                            ReportCount count = null;
                            // count stays null when the key is new, which sends the code into the
                            // creation branch below.
                            dictionary.TryGetValue(timeStamp_, out count);
                            StatusCodesCount statusCodesCount = count as StatusCodesCount;
                            if (statusCodesCount == null)
                            {
                                // The stored entry carries the plain midnight date, not the
                                // slotted key, so all users of one day plot at the same date and
                                // are told apart by Name.
                                statusCodesCount = new StatusCodesCount(new DateTime(current.dt.Year, current.dt.Month, current.dt.Day));
                                statusCodesCount.Name = current.User;
                                dictionary.Add(timeStamp_, statusCodesCount);
                            }
                            // One increment per matching log line, so the value is the number of
                            // that user's lines on that day.
                            statusCodesCount.Count++;
                        }
                    }
                }
                catch (Exception value)
                {
                    // Only the stack trace is logged; the exception message goes into the dialog
                    // below.
                    Debug.Error("Report Failed " + value.StackTrace);
                    // Shows the error through method_33 on the form's thread, joining the text
                    // from smethod_96 and the exception message with a blank line.
                    this.mainForm_0.Invoke(new MainForm.GDelegate2(this.mainForm_0.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    // Returning inside catch still runs finally first, so the cursor is restored
                    // before Run ends.
                    return;
                }
                finally
                {
                    this.mainForm_0.Invoke(new MainForm.GDelegate1(this.mainForm_0.method_32), new object[]{Cursors.Default});
                }
                // Empty when no line passed the user filter, or when list_0 had no lines; a
                // message is shown in place of an empty chart.
                if (dictionary.Count == 0)
                {
                    this.mainForm_0.Invoke(new MainForm.GDelegate2(this.mainForm_0.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Hands the dictionary to method_38 with the embedded stacked report definition
                // and the "StatusCodes" name; unlike the cursor and message calls, this call is
                // not wrapped in Invoke here.
                this.mainForm_0.method_38(dictionary, "ApacheLogsView.ReportStacked.rdlc", Class92.smethod_208(), "StatusCodes", false);
            }
        }
        /// <summary>
        /// Shows one bar per tuple from Statistics.method_24, labelled by Value1 and valued Value2
        /// / Value3, for the RepXCriteria report.
        /// </summary>
        private sealed class TimeTakenReport
        {
            public List<LogLine> logLines;
            public MainForm mainForm;
            /// <summary>
            /// The empty constructor leaves logLines and mainForm null; the creator must set both
            /// before Run, which dereferences them.
            /// </summary>
            public TimeTakenReport() {
            }
            internal void Run() {
                // Filled inside the try; an error returns before the list is read, so a partial
                // list never reaches the report.
                List<ReportXCriteria> list_ = new List<ReportXCriteria>();
                try {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    GARVEDEX.Common.Tuple<string, long, int>[] array = new Statistics(this.logLines, 50).method_24();
                    int num = 0;
                    GARVEDEX.Common.Tuple<string, long, int>[] array2 = array;
                    for (int i = 0; i < array2.Length; i++) {
                        GARVEDEX.Common.Tuple<string, long, int> tuple = array2[i];
                        // The division is done on long before the cast to double, so the fraction
                        // is dropped: 1050 / 4 gives 262, not 262.5. A Value3 of 0 throws
                        // DivideByZeroException, which the catch below reports.
                        ReportXCriteria item = new ReportXCriteria(tuple.Value1, (double)(tuple.Value2 / (long)tuple.Value3));
                        list_.Add(item);
                        // num is tested before it is incremented, so the break comes right after
                        // the 22nd item is added (num is 21 then); at most 22 entries reach the
                        // report.
                        if (num++ > 20) {
                            break;
                        }
                    }
                } catch (Exception value) {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                } finally {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                // Empty only when method_24 returned no tuples, since every tuple up to the cap is
                // added.
                if (list_.Count == 0) {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // method_39 gets the list, the RepXCriteria report definition and the title text
                // from smethod_207.
                this.mainForm.method_39(list_, "ApacheLogsView.RepXCriteria.rdlc", Class92.smethod_207(), false);
            }
        }
        /// <summary>
        /// Same bar report as TimeTakenReport, but limited to labels that also appear among the
        /// keys of method_4, matched without regard to case, and with long labels shortened.
        /// </summary>
        private sealed class ResourceTimeTakenReport
        {
            public List<LogLine> logLines;
            public MainForm mainForm;
            public ResourceTimeTakenReport() {
            }
            internal void Run() {
                // Collects at most 22 entries, and only tuples that pass the key filter below
                // count toward that cap.
                List<ReportXCriteria> list_ = new List<ReportXCriteria>();
                try {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    // This Statistics gets 20 where the other reports here pass 25 or 50.
                    Statistics statistics = new Statistics(this.logLines, 20);
                    Dictionary<string, int> resources = statistics.method_4();
                    Dictionary<string, int> dictionary = new Dictionary<string, int>();
                    foreach (string current in resources.Keys) {
                        // Rebuilds the map with lower-cased keys so the lookup below ignores case;
                        // two keys that differ only in case become equal here, and Add then throws
                        // into the catch.
                        dictionary.Add(current.ToLowerInvariant(), resources[current]);
                    }
                    resources = dictionary;
                    // method_0 is called after method_4's result has been copied and before
                    // method_26 is read; that order is kept.
                    statistics.method_0();
                    GARVEDEX.Common.Tuple<string, long, int>[] array = statistics.method_26();
                    int num = 0;
                    GARVEDEX.Common.Tuple<string, long, int>[] array2 = array;
                    for (int i = 0; i < array2.Length; i++) {
                        GARVEDEX.Common.Tuple<string, long, int> tuple = array2[i];
                        // Tuples whose lower-cased label is not in the set are skipped and do not
                        // advance num.
                        if (resources.ContainsKey(tuple.Value1.ToLowerInvariant())) {
                            string value = tuple.Value1;
                            // Labels over 100 characters keep their first 100 and gain "...", so a
                            // 150-character label becomes 103 characters. Only the displayed text
                            // is shortened; the lookup above used the full label.
                            if (value.Length > 100) {
                                value = value.Substring(0, 100) + "...";
                            }
                            // Same truncating long division as in TimeTakenReport; the test below
                            // again caps the list at 22 matching entries.
                            ReportXCriteria item = new ReportXCriteria(value, (double)(tuple.Value2 / (long)tuple.Value3));
                            list_.Add(item);
                            if (num++ > 20) {
                                break;
                            }
                        }
                    }
                } catch (Exception value2) {
                    Debug.Error("Report Failed " + value2.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value2.Message, Class92.smethod_99()});
                    return;
                } finally {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (list_.Count == 0) {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Same report definition as TimeTakenReport, with the title text from smethod_181.
                this.mainForm.method_39(list_, "ApacheLogsView.RepXCriteria.rdlc", Class92.smethod_181(), false);
            }
        }
        /// <summary>
        /// For one chosen day, builds two series per hour from each line's timetaken: the largest
        /// value, named "Maximum", and the mean, named "Average". The creator sets logLines, day
        /// and mainForm before Run.
        /// </summary>
        private sealed class HourlyTimeTakenReport
        {
            public List<LogLine> logLines;
            public DateTime day;
            public MainForm mainForm;
            public HourlyTimeTakenReport() {
            }
            internal void Run() {
                // Holds a pair of entries for each hour that has lines: Maximum at minute 1 and
                // Average at minute 2.
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    foreach (LogLine logLine in this.logLines) {
                        // Only the calendar date of day is compared; its time of day is ignored.
                        if (logLine.dt.Year == this.day.Year && logLine.dt.Month == this.day.Month && logLine.dt.Day == this.day.Day) {
                            // Key for the Maximum entry is the line's hour at minute 1. The
                            // Average entry of the same hour sits at minute 2, so one dictionary
                            // holds both series; a line at 14:37 maps to 14:01 and 14:02.
                            DateTime timeStamp_ = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, logLine.dt.Hour, 1, 0);
                            ReportCount count = null;
                            dictionary.TryGetValue(timeStamp_, out count);
                            // Lookup goes through the Maximum key only; when it is found, the
                            // Average key for that hour exists as well, because both are added
                            // together in the branch below.
                            TimeTakenCount timeTakenCount = count as TimeTakenCount;
                            if (timeTakenCount == null) {
                                // Both entries report the hour at minute 0, so Maximum and Average
                                // plot at the same point in time and differ only by Name.
                                DateTime timeStamp_2 = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, logLine.dt.Hour, 0, 0);
                                // Both entries start from the timetaken of the first line seen in
                                // that hour.
                                timeTakenCount = new TimeTakenCount(timeStamp_2, (long)logLine.timetaken);
                                timeTakenCount.Name = "Maximum";
                                DateTime timeStamp_3 = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, logLine.dt.Hour, 2, 0);
                                TimeTakenCount report3 = new TimeTakenCount(timeStamp_2, (long)logLine.timetaken);
                                report3.Name = "Average";
                                dictionary.Add(timeStamp_, timeTakenCount);
                                dictionary.Add(timeStamp_3, report3);
                            } else {
                                // Keeps the largest timetaken seen in the hour.
                                if ((long)logLine.timetaken > timeTakenCount.TT) {
                                    timeTakenCount.TT = (long)logLine.timetaken;
                                }
                                // Rebuilds the minute-2 key of this hour to reach the Average
                                // entry, which receives every later line's timetaken through
                                // IncrementTT; the loop after this one divides its TT by Count.
                                DateTime timeStamp_4 = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, logLine.dt.Hour, 2, 0);
                                ((TimeTakenCount)dictionary[timeStamp_4]).IncrementTT((long)logLine.timetaken);
                            }
                        }
                    }
                    // Runs once after all lines are in, turning each Average entry into TT / Count
                    // with long division, so the fraction is dropped: 1001 over 4 gives 250. A
                    // Count of 0 would throw into the catch. The loop casts every value to
                    // TimeTakenCount, which holds because only that type is added here.
                    foreach (TimeTakenCount timeTakenCount2 in dictionary.Values) {
                        if (timeTakenCount2.Name == "Average") {
                            timeTakenCount2.TT = timeTakenCount2.TT / timeTakenCount2.Count;
                        }
                    }
                } catch (Exception value) {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                } finally {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                // Empty when no line falls on the chosen day.
                if (dictionary.Count == 0) {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Uses the ReportTimeTaken definition and the "TimeTaken" name in place of the
                // stacked report.
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportTimeTaken.rdlc", Class92.smethod_190(), "TimeTaken", false);
            }
        }
        /// <summary>
        /// Stacked per-day report for a set of IPs chosen by which menu item started it; the
        /// counting into the dictionary is left to method_34.
        /// </summary>
        private sealed class IpVisitsReport
        {
            public List<LogLine> logLines;
            public object menuSender;
            public MainForm mainForm;
            public IpVisitsReport() {
            }
            internal void Run() {
                // Default title text; both branches below assign it again.
                string metricName_ = Class92.smethod_191();
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    Statistics statistics = new Statistics(this.logLines, 50);
                    Dictionary<string, int> ips = null;
                    // Reference comparison with the form's menu item: only that exact sender
                    // selects method_3(true) and the smethod_191 title, and any other sender, null
                    // included, takes the else branch.
                    if (this.menuSender == this.mainForm.topErrorIPVisitsPerDayToolStripMenuItem) {
                        metricName_ = Class92.smethod_191();
                        ips = statistics.method_3(true);
                    } else {
                        metricName_ = Class92.smethod_193();
                        ips = statistics.method_2();
                    }
                    // method_34 receives the still-empty dictionary and the chosen key map; since
                    // the dictionary is passed by reference, the Count test below sees whatever
                    // method_34 added.
                    this.mainForm.method_34(this.logLines, dictionary, ips);
                }
                catch (Exception value)
                {
                    // This catch has no return: after the message and the cursor reset, flow
                    // continues to the Count test. An empty dictionary then shows a second
                    // message, while entries added before the failure still go on to method_38.
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                }
                finally
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (dictionary.Count == 0)
                {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // The title chosen by the menu branch above is passed to method_38.
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportStacked.rdlc", metricName_, "StatusCodes", false);
            }
        }
        /// <summary>
        /// Stacked per-day report for the map that method_45 returns for filterText; method_35
        /// fills the dictionary from the lines and that map.
        /// </summary>
        private sealed class RequestSearchReport
        {
            public List<LogLine> logLines;
            public string filterText;
            public MainForm mainForm;
            public RequestSearchReport() {
            }
            internal void Run() {
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    Statistics statistics = new Statistics(this.logLines, 25);
                    Dictionary<string, int> username = statistics.method_45(this.filterText);
                    this.mainForm.method_35(this.logLines, dictionary, username);
                }
                catch (Exception value)
                {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                }
                finally
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                // Empty when method_35 added nothing for the given lines and keys.
                if (dictionary.Count == 0)
                {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportStacked.rdlc", Class92.smethod_182(), "StatusCodes", false);
            }
        }
        /// <summary>
        /// Works like IpVisitsReport, but passes method_35 the result of method_5 when the sender
        /// is topErrorRequestsPerDayToolStripMenuItem, and the result of method_4 otherwise.
        /// </summary>
        private sealed class RequestsReport
        {
            public List<LogLine> logLines;
            public object menuSender;
            public MainForm mainForm;
            public RequestsReport() {
            }
            internal void Run() {
                string metricName_ = Class92.smethod_192();
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    Statistics statistics = new Statistics(this.logLines, 25);
                    Dictionary<string, int> username = null;
                    if (this.menuSender == this.mainForm.topErrorRequestsPerDayToolStripMenuItem) {
                        metricName_ = Class92.smethod_192();
                        username = statistics.method_5();
                    } else {
                        metricName_ = Class92.smethod_194();
                        username = statistics.method_4();
                    }
                    this.mainForm.method_35(this.logLines, dictionary, username);
                }
                catch (Exception value)
                {
                    // As in IpVisitsReport, there is no return here, so the Count test below still
                    // runs after an error.
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                }
                finally
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (dictionary.Count == 0)
                {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportStacked.rdlc", metricName_, "StatusCodes", false);
            }
        }
        /// <summary>
        /// Stacked per-day report for IPs listed in filterText, which are passed to method_34 as
        /// the key set.
        /// </summary>
        private sealed class SelectedIpsReport
        {
            public string filterText;
            public List<LogLine> logLines;
            public MainForm mainForm;
            public SelectedIpsReport() {
            }
            internal void Run() {
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    Dictionary<string, int> dictionary2 = new Dictionary<string, int>();
                    // Splits on ';' and ',' and drops empty pieces, but does not trim: "a, b;;c"
                    // gives "a", " b" and "c", and " b" keeps its leading space. A null filterText
                    // throws here, and the catch reports it.
                    string[] array = this.filterText.Split(new char[]{';', ','}, System.StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < array.Length; i++)
                    {
                        string key = array[i];
                        // Repeated entries are kept once and every entry gets the value 1, so only
                        // the keys carry the selection.
                        if (!dictionary2.ContainsKey(key))
                        {
                            dictionary2.Add(key, 1);
                        }
                    }
                    this.mainForm.method_34(this.logLines, dictionary, dictionary2);
                }
                catch (Exception value)
                {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                }
                finally
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (dictionary.Count == 0)
                {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Title text comes from smethod_171.
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportStacked.rdlc", Class92.smethod_171(), "StatusCodes", false);
            }
        }
        /// <summary>
        /// Same as SelectedIpsReport, but the entries from filterText go to method_35.
        /// </summary>
        private sealed class SelectedRequestsReport
        {
            public string filterText;
            public List<LogLine> logLines;
            public MainForm mainForm;
            public SelectedRequestsReport() {
            }
            internal void Run() {
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    Dictionary<string, int> dictionary2 = new Dictionary<string, int>();
                    // Same split rules as SelectedIpsReport: ';' or ',' separators, empty pieces
                    // dropped, no trimming.
                    string[] array = this.filterText.Split(new char[]{';', ','}, System.StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < array.Length; i++)
                    {
                        string key = array[i];
                        if (!dictionary2.ContainsKey(key))
                        {
                            dictionary2.Add(key, 1);
                        }
                    }
                    this.mainForm.method_35(this.logLines, dictionary, dictionary2);
                }
                catch (Exception value)
                {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                }
                finally
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (dictionary.Count == 0)
                {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Title text comes from smethod_183.
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportStacked.rdlc", Class92.smethod_183(), "StatusCodes", false);
            }
        }
        /// <summary>
        /// Counts requests per day by file type, read from the extension found in the request path.
        /// </summary>
        private sealed class FileTypesReport
        {
            public List<LogLine> logLines;
            public MainForm mainForm;
            public FileTypesReport() {
            }
            internal void Run() {
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    foreach (LogLine current in this.logLines)
                    {
                        // Lines shorter than 4 characters are skipped; a request of exactly 4
                        // leaves an empty text, which has no '/' and is skipped below.
                        if (current.request.Length >= 4)
                        {
                            // Drops the first four characters, which removes "GET " from "GET
                            // /a.php?x=1 HTTP/1.1". For "DELETE /a" the leftover "TE " stays in
                            // front and is cut off by the search for '/' below.
                            string text = current.request.Substring(4);
                            int num = text.IndexOf("HTTP");
                            // num - 1 also drops the character before "HTTP", normally the space,
                            // so "/a.php?x=1 HTTP/1.1" becomes "/a.php?x=1". A match at index 0 is
                            // ignored by the > 0 test.
                            if (num > 0)
                            {
                                text = text.Substring(0, num - 1);
                            }
                            num = text.IndexOf("/");
                            // Requests with no '/' after the prefix are not counted at all.
                            if (num >= 0)
                            {
                                string text2 = text.Substring(num);
                                // Cuts the query string, so "/a.php?x=1" becomes "/a.php".
                                num = text2.IndexOf('?');
                                if (num > 0)
                                {
                                    text2 = text2.Substring(0, num);
                                }
                                string name = null;
                                int num2 = 0;
                                // Test order matters: each check is a case-insensitive substring
                                // search, not an end-of-path test. ".aspx" must come before
                                // ".asp", ".htm" also catches ".html", ".js" also catches ".json",
                                // and "/x.php/y.jpg" counts as PHP. Paths start with '/', so the >
                                // 0 tests never miss a match at index 0.
                                if (text2 == "/")
                                {
                                    name = "ROOT";
                                    num2 = 1;
                                }
                                else if (text2.IndexOf(".php", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "PHP";
                                    num2 = 2;
                                }
                                else if (text2.IndexOf(".htm", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "HTML";
                                    num2 = 3;
                                }
                                else if (text2.IndexOf(".aspx", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "ASPX";
                                    num2 = 4;
                                }
                                else if (text2.IndexOf(".asp", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "ASP";
                                    num2 = 5;
                                }
                                else if (text2.IndexOf(".js", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "JS";
                                    num2 = 6;
                                }
                                else if (text2.IndexOf(".pdf", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "PDF";
                                    num2 = 7;
                                }
                                else if (text2.IndexOf(".jpg", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "JPG";
                                    num2 = 8;
                                }
                                else if (text2.IndexOf(".gif", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "GIF";
                                    num2 = 9;
                                }
                                else if (text2.IndexOf(".png", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "PNG";
                                    num2 = 10;
                                }
                                else if (text2.IndexOf(".css", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "CSS";
                                    num2 = 11;
                                }
                                else if (text2.IndexOf(".swf", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "SWF";
                                    num2 = 12;
                                }
                                else if (text2.IndexOf(".mp3", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "MP3";
                                    num2 = 13;
                                }
                                else if (text2.IndexOf(".zip", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "ZIP";
                                    num2 = 14;
                                }
                                else if (text2.IndexOf(".rar", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "RAR";
                                    num2 = 15;
                                }
                                else if (text2.IndexOf(".txt", StringComparison.InvariantCultureIgnoreCase) > 0)
                                {
                                    name = "TXT";
                                    num2 = 16;
                                }
                                else
                                {
                                    name = "OTHER";
                                    num2 = 17;
                                }
                                // Key packs the category number 1 to 17 into the hour, all within
                                // DateTime's 0 to 23 range; JPG on day D becomes D 08:00.
                                DateTime timeStamp_ = new DateTime(current.dt.Year, current.dt.Month, current.dt.Day, num2, 0, 0);
                                ReportCount count = null;
                                dictionary.TryGetValue(timeStamp_, out count);
                                StatusCodesCount statusCodesCount = count as StatusCodesCount;
                                if (statusCodesCount == null)
                                {
                                    // The stored entry uses the plain date and the category name,
                                    // so all categories of a day share one date.
                                    statusCodesCount = new StatusCodesCount(new DateTime(current.dt.Year, current.dt.Month, current.dt.Day));
                                    statusCodesCount.Name = name;
                                    dictionary.Add(timeStamp_, statusCodesCount);
                                }
                                // Adds one per request, so the value is the number of requests of
                                // that type on that day.
                                statusCodesCount.Count++;
                            }
                        }
                    }
                }
                catch (Exception value)
                {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                }
                finally
                {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (dictionary.Count == 0)
                {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Uses the ReportFileTypes definition with the title text from smethod_157.
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportFileTypes.rdlc", Class92.smethod_157(), "StatusCodes", false);
            }
        }
        /// <summary>
        /// Same parsing and category keys as FileTypesReport, but sums each line's size in place of
        /// counting lines.
        /// </summary>
        private sealed class FileTypeSizesReport
        {
            public List<LogLine> logLines;
            public MainForm mainForm;
            public FileTypeSizesReport() {
            }
            internal void Run() {
                Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
                try {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.AppStarting});
                    foreach (LogLine logLine in this.logLines) {
                        if (logLine.request.Length >= 4) {
                            string text = logLine.request.Substring(4);
                            int num = text.IndexOf("HTTP");
                            if (num > 0) {
                                text = text.Substring(0, num - 1);
                            }
                            num = text.IndexOf("/");
                            if (num >= 0) {
                                string text2 = text.Substring(num);
                                num = text2.IndexOf('?');
                                if (num > 0) {
                                    text2 = text2.Substring(0, num);
                                }
                                string name = null;
                                int num2 = 0;
                                if (text2 == "/") {
                                    name = "ROOT";
                                    num2 = 1;
                                } else if (text2.IndexOf(".php", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "PHP";
                                    num2 = 2;
                                } else if (text2.IndexOf(".htm", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "HTML";
                                    num2 = 3;
                                } else if (text2.IndexOf(".aspx", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "ASPX";
                                    num2 = 4;
                                } else if (text2.IndexOf(".asp", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "ASP";
                                    num2 = 5;
                                } else if (text2.IndexOf(".js", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "JS";
                                    num2 = 6;
                                } else if (text2.IndexOf(".pdf", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "PDF";
                                    num2 = 7;
                                } else if (text2.IndexOf(".jpg", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "JPG";
                                    num2 = 8;
                                } else if (text2.IndexOf(".gif", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "GIF";
                                    num2 = 9;
                                } else if (text2.IndexOf(".png", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "PNG";
                                    num2 = 10;
                                } else if (text2.IndexOf(".css", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "CSS";
                                    num2 = 11;
                                } else if (text2.IndexOf(".swf", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "SWF";
                                    num2 = 12;
                                } else if (text2.IndexOf(".mp3", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "MP3";
                                    num2 = 13;
                                } else if (text2.IndexOf(".zip", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "ZIP";
                                    num2 = 14;
                                } else if (text2.IndexOf(".rar", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "RAR";
                                    num2 = 15;
                                } else if (text2.IndexOf(".txt", StringComparison.InvariantCultureIgnoreCase) > 0) {
                                    name = "TXT";
                                    num2 = 16;
                                } else {
                                    name = "OTHER";
                                    num2 = 17;
                                }
                                DateTime timeStamp_ = new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day, num2, 0, 0);
                                ReportCount count = null;
                                dictionary.TryGetValue(timeStamp_, out count);
                                StatusCodesCount statusCodesCount = count as StatusCodesCount;
                                if (statusCodesCount == null) {
                                    statusCodesCount = new StatusCodesCount(new DateTime(logLine.dt.Year, logLine.dt.Month, logLine.dt.Day));
                                    statusCodesCount.Name = name;
                                    dictionary.Add(timeStamp_, statusCodesCount);
                                }
                                // Adds the line's size, so Count holds the total size of that
                                // type's requests for the day rather than a number of lines.
                                statusCodesCount.Count += logLine.size;
                            }
                        }
                    }
                } catch (Exception value) {
                    Debug.Error("Report Failed " + value.StackTrace);
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_96() + "\r\n\r\n" + value.Message, Class92.smethod_99()});
                    return;
                } finally {
                    this.mainForm.Invoke(new MainForm.GDelegate1(this.mainForm.method_32), new object[]{Cursors.Default});
                }
                if (dictionary.Count == 0) {
                    this.mainForm.Invoke(new MainForm.GDelegate2(this.mainForm.method_33), new object[]{Class92.smethod_129(), "Apache Logs Viewer"});
                    return;
                }
                // Same report definition as FileTypesReport, with the title text from smethod_146.
                this.mainForm.method_38(dictionary, "ApacheLogsView.ReportFileTypes.rdlc", Class92.smethod_146(), "StatusCodes", false);
            }
        }
        private sealed partial class Class83
        {
            public DateTime dateTime_0;
            public DateTime dateTime_1;
            public List<LogLine> list_0;
            public MainForm mainForm_0;
            /// <summary>
            /// The empty constructor leaves both DateTime fields at DateTime.MinValue and the list
            /// and form fields null until the creator assigns them.
            /// </summary>
            public Class83() {
            }
        }
    }
}
