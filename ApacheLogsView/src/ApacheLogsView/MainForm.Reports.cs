/*
 * Report menu handlers for the main form live here, along with three data-gathering helpers. Each
 * handler builds a task object and gives it the form as Owner. It collects any filter text or
 * start date from dialogs on the UI thread and only then passes the task's Run method to
 * StartThread, so those inputs are fixed before the thread starts. A blank or cancelled prompt
 * ends the handler without starting anything. The helpers GetDataNoLog, GetDataByMinute and
 * GetHourlyCounts scan the list from FillData, send cursor changes and messages through Invoke,
 * and return null when there is no log, a failure or no result, so callers must check for null.
 */
namespace ApacheLogsView {
    using GARVEDEX.Common;
    using GARVEDEX.Parser;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public sealed partial class MainForm : Form {
        /// <summary>
        /// Builds the referer-visits task; the object initializer runs the prompt before
        /// StartThread is reached, so Filter is settled on the UI thread.
        /// </summary>
        private void visitsByRefererToolStripMenuItem_Click(object sender, EventArgs e) {
            RefererVisitsTask class2 = new RefererVisitsTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.RefererTitle(), Strings.RefererPrompt(), string.Empty)
            };
            // IsNullOrEmpty covers both a null and an empty reply from the prompt, so either one
            // ends the handler without starting a thread.
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Same shape as the referer handler, with the IP title and prompt; the typed filter goes
        /// to IpVisitsTask unchanged.
        /// </summary>
        private void visitsByIPToolStripMenuItem_Click(object sender, EventArgs e) {
            IpVisitsTask class2 = new IpVisitsTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.IpTitle(), Strings.IpPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// The user prompt string serves as both the dialog title and its prompt text here.
        /// </summary>
        private void vistsByUserToolStripMenuItem_Click(object sender, EventArgs e) {
            UserVisitsTask class2 = new UserVisitsTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserPrompt(), Strings.UserPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// IpVisitsTask1 is a distinct task type that reuses the IP prompt; the two IP visit
        /// handlers collect the filter the same way and differ only in which task runs.
        /// </summary>
        private void visitsByIPToolStripMenuItem1_Click(object sender, EventArgs e) {
            IpVisitsTask1 class2 = new IpVisitsTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.IpTitle(), Strings.IpPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Mirrors the user handler above, but starts UserVisitsTask1.
        /// </summary>
        private void visitsByUserToolStripMenuItem_Click(object sender, EventArgs e) {
            UserVisitsTask1 class2 = new UserVisitsTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserPrompt(), Strings.UserPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Handlers that also take a start date write it straight into the task's StartDate through
        /// an out argument, which C# allows only because StartDate is a field, not a property.
        /// </summary>
        private void fromIPToolStripMenuItem_Click(object sender, EventArgs e) {
            IpFromDateTask class2 = new IpFromDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.IpTitle(), Strings.IpPrompt(), string.Empty)
            };
            // The && short-circuits: AskDate is shown only after a non-empty filter, so a blank
            // first prompt never opens the date dialog. Both steps must succeed for the thread to
            // start.
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// User filter plus start date, behind the same two-step gate as the IP-from-date handler.
        /// </summary>
        private void fromUserToolStripMenuItem_Click(object sender, EventArgs e) {
            UserFromDateTask class2 = new UserFromDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserPrompt(), Strings.UserPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// The request filter is taken as typed; the same filter-then-date order applies.
        /// </summary>
        private void forRequestToolStripMenuItem_Click(object sender, EventArgs e) {
            RequestFromDateTask class2 = new RequestFromDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestTitle(), Strings.RequestPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request-substring variant; the prompt order and the gate are unchanged.
        /// </summary>
        private void forRequestsubstringToolStripMenuItem_Click(object sender, EventArgs e) {
            RequestSubstringFromDateTask class2 = new RequestSubstringFromDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestSubstringTitle(), Strings.RequestSubstringPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// No filter is asked for, so the date dialog is the only gate; Filter is never set here.
        /// </summary>
        private void anyToolStripMenuItem_Click(object sender, EventArgs e) {
            AnyFromDateTask class2 = new AnyFromDateTask {
                Owner = this
            };
            // Starts only when AskDate succeeds; otherwise the task object is simply dropped.
            if (AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// AnyFromDateTask2 follows the same date-only path as AnyFromDateTask.
        /// </summary>
        private void anyToolStripMenuItem2_Click(object sender, EventArgs e) {
            AnyFromDateTask2 class2 = new AnyFromDateTask2 {
                Owner = this
            };
            if (AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// This group of handlers repeats the IP, user, request and substring flows with the "2"
        /// task types; prompts and gating are identical.
        /// </summary>
        private void fromIPToolStripMenuItem2_Click(object sender, EventArgs e) {
            IpFromDateTask2 class2 = new IpFromDateTask2 {
                Owner = this,
                Filter = InputForm.Ask(Strings.IpTitle(), Strings.IpPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// User filter, then start date, for UserFromDateTask2.
        /// </summary>
        private void fromUserToolStripMenuItem2_Click(object sender, EventArgs e) {
            UserFromDateTask2 class2 = new UserFromDateTask2 {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserPrompt(), Strings.UserPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request filter, then start date, for RequestFromDateTask2.
        /// </summary>
        private void forRequestToolStripMenuItem2_Click(object sender, EventArgs e) {
            RequestFromDateTask2 class2 = new RequestFromDateTask2 {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestTitle(), Strings.RequestPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request-substring filter, then start date, for RequestSubstringFromDateTask2.
        /// </summary>
        private void forRequestsubstringToolStripMenuItem2_Click(object sender, EventArgs e) {
            RequestSubstringFromDateTask2 class2 = new RequestSubstringFromDateTask2 {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestSubstringTitle(), Strings.RequestSubstringPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Whole-log report: it asks for nothing, so the only precondition is that FillData returns
        /// a list.
        /// </summary>
        private void anyallLogToolStripMenuItem_Click(object sender, EventArgs e) {
            // FillData runs here on the UI thread as a check; a null result means no log is loaded
            // and the report is refused with an error box. anyAll is a method of this form, not a
            // task object.
            if (this.FillData() == null) {
                MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                StartThread(new ThreadStart(this.anyAll));
            }
        }

        /// <summary>
        /// The log check comes after the filter prompt, so an empty filter ends the handler without
        /// calling FillData.
        /// </summary>
        private void fromIPnoDateToolStripMenuItem_Click(object sender, EventArgs e) {
            IpNoDateTask class2 = new IpNoDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.IpTitle(), Strings.IpPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                // A null log is reported on the UI thread right away and no thread is started.
                if (this.FillData() == null) {
                    MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                } else {
                    StartThread(new ThreadStart(class2.Run));
                }
            }
        }

        /// <summary>
        /// Unlike the IP no-date handler, this one starts the task without first checking FillData.
        /// </summary>
        private void fromUsernoDateToolStripMenuItem_Click(object sender, EventArgs e) {
            UserNoDateTask class2 = new UserNoDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserPrompt(), Strings.UserPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request filter only, with no date and no up-front log check.
        /// </summary>
        private void forRequestnoDateToolStripMenuItem_Click(object sender, EventArgs e) {
            RequestNoDateTask class2 = new RequestNoDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestTitle(), Strings.RequestPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request-substring filter only; the thread starts as soon as the filter is non-empty.
        /// </summary>
        private void forRequestnoDatesubstringToolStripMenuItem_Click(object sender, EventArgs e) {
            RequestSubstringNoDateTask class2 = new RequestSubstringNoDateTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestSubstringTitle(), Strings.RequestSubstringPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Date-only flow again, for AnyFromDateTask1.
        /// </summary>
        private void anyToolStripMenuItem1_Click(object sender, EventArgs e) {
            AnyFromDateTask1 class2 = new AnyFromDateTask1 {
                Owner = this
            };
            if (AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// This group repeats the filter-then-date flows for IP, user, request and request
        /// substring with the "1" task types.
        /// </summary>
        private void fromIPToolStripMenuItem1_Click(object sender, EventArgs e) {
            IpFromDateTask1 class2 = new IpFromDateTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.IpTitle(), Strings.IpPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// User filter then date, for UserFromDateTask1.
        /// </summary>
        private void fromUserToolStripMenuItem1_Click(object sender, EventArgs e) {
            UserFromDateTask1 class2 = new UserFromDateTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserPrompt(), Strings.UserPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request filter then date, for RequestFromDateTask1.
        /// </summary>
        private void forRequestToolStripMenuItem1_Click(object sender, EventArgs e) {
            RequestFromDateTask1 class2 = new RequestFromDateTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestTitle(), Strings.RequestPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Request-substring filter then date, for RequestSubstringFromDateTask1.
        /// </summary>
        private void forRequestsubstringToolStripMenuItem1_Click(object sender, EventArgs e) {
            RequestSubstringFromDateTask1 class2 = new RequestSubstringFromDateTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.RequestSubstringTitle(), Strings.RequestSubstringPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter) && AskDate(out class2.StartDate)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Collects one ReportCriteria per matching line in a one-day window after findDate,
        /// labelled with the line's hour. Type picks the test: 0 any line, 1 IP prefix, 2 request
        /// prefix, 3 request contains, 4 user equal ignoring case; any other value matches nothing
        /// and ends in the no-data message. With uniques, only the first line for each UniqueTuple
        /// is kept. Returns null when no log is loaded, when the scan throws, or when nothing
        /// matched.
        /// </summary>
        private List<ReportCriteria> GetDataNoLog(int type, string findString, DateTime findDate, bool uniques) {
            // The upper bound is one day after findDate. With findDate 10 March 14:00 the window
            // holds lines strictly after 14:00 on the 10th and strictly before 14:00 on the 11th.
            DateTime time = findDate.AddDays(1.0);
            // If findDate's year is at or below 0x7b4, the upper bound becomes 1 January of year
            // 0x7ee, so the report covers everything after findDate up to that fixed date instead
            // of a single day.
            if (findDate.Year <= 0x7b4) {
                time = new DateTime(0x7ee, 1, 1);
            }
            // Serves only as a set of UniqueTuple keys already reported; the stored value 1 is
            // never read.
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            List<ReportCriteria> list = new List<ReportCriteria>();
            try {
                // The cursor change goes through Invoke to the UI thread. The finally block below
                // restores the default cursor on every exit path, including the early returns
                // inside the try.
                this.Invoke(new CursorCallback(this.SetCursor), new object[] { Cursors.AppStarting });
                List<LogLine> list2 = this.FillData();
                // No log: return null at once; the finally block still resets the cursor before
                // the caller gets null.
                if (list2 == null) {
                    MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                // Each case repeats the same window test and labelling; only the field tested and
                // the field stored as the row's name differ.
                switch (type) {
                    case 0:
                        foreach (LogLine line in list2) {
                            // Lines exactly at findDate or exactly at the upper bound are skipped,
                            // because both rejecting comparisons include equality.
                            if ((line.dt <= findDate) || (line.dt >= time)) {
                                continue;
                            }
                            // Minutes and seconds are zeroed, then month, day and hour are
                            // printed, so a line at 10 March 15:42:07 gets "03/10 15".
                            string label = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString("MM/dd HH");
                            // Without uniques every line in the window becomes a row; with uniques
                            // a repeated UniqueTuple is dropped, so the first occurrence in list
                            // order wins.
                            if (!uniques) {
                                list.Add(new ReportCriteria(line.ipaddr, label, line.dt));
                            } else if (!dictionary.ContainsKey(line.UniqueTuple)) {
                                dictionary.Add(line.UniqueTuple, 1);
                                list.Add(new ReportCriteria(line.ipaddr, label, line.dt));
                            }
                        }
                        break;

                    case 1:
                        foreach (LogLine line in list2) {
                            if ((line.dt <= findDate) || (line.dt >= time)) {
                                continue;
                            }
                            if (!line.ipaddr.StartsWith(findString)) {
                                continue;
                            }
                            string label = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString("MM/dd HH");
                            if (!uniques) {
                                list.Add(new ReportCriteria(line.ipaddr, label, line.dt));
                            } else if (!dictionary.ContainsKey(line.UniqueTuple)) {
                                dictionary.Add(line.UniqueTuple, 1);
                                list.Add(new ReportCriteria(line.ipaddr, label, line.dt));
                            }
                        }
                        break;

                    case 2:
                        foreach (LogLine line in list2) {
                            if ((line.dt <= findDate) || (line.dt >= time)) {
                                continue;
                            }
                            // Request prefix match; the row is named by the full request, not by
                            // the filter.
                            if (!line.request.StartsWith(findString)) {
                                continue;
                            }
                            string label = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString("MM/dd HH");
                            if (!uniques) {
                                list.Add(new ReportCriteria(line.request, label, line.dt));
                            } else if (!dictionary.ContainsKey(line.UniqueTuple)) {
                                dictionary.Add(line.UniqueTuple, 1);
                                list.Add(new ReportCriteria(line.request, label, line.dt));
                            }
                        }
                        break;

                    case 3:
                        foreach (LogLine line in list2) {
                            if ((line.dt <= findDate) || (line.dt >= time)) {
                                continue;
                            }
                            // An IndexOf result of 0 or more means the filter appears anywhere in
                            // the request; an empty findString matches at 0 and keeps every line.
                            if (line.request.IndexOf(findString) < 0) {
                                continue;
                            }
                            string label = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString("MM/dd HH");
                            if (!uniques) {
                                list.Add(new ReportCriteria(line.request, label, line.dt));
                            } else if (!dictionary.ContainsKey(line.UniqueTuple)) {
                                dictionary.Add(line.UniqueTuple, 1);
                                list.Add(new ReportCriteria(line.request, label, line.dt));
                            }
                        }
                        break;

                    case 4:
                        foreach (LogLine line in list2) {
                            if ((line.dt <= findDate) || (line.dt >= time)) {
                                continue;
                            }
                            // The user match is whole-string and case-insensitive under the
                            // invariant culture, so "Admin" matches "admin" but not "admin2".
                            if (!line.User.Equals(findString, StringComparison.InvariantCultureIgnoreCase)) {
                                continue;
                            }
                            string label = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0).ToString("MM/dd HH");
                            if (!uniques) {
                                list.Add(new ReportCriteria(line.User, label, line.dt));
                            } else if (!dictionary.ContainsKey(line.UniqueTuple)) {
                                dictionary.Add(line.UniqueTuple, 1);
                                list.Add(new ReportCriteria(line.User, label, line.dt));
                            }
                        }
                        break;
                }
            } catch (Exception exception1) {
                Debug.Error("Report Failed " + exception1.StackTrace);
                this.Invoke(new MessageCallback(this.ShowMessage), new object[] { Strings.ReportFailed() + "\r\n\r\n" + exception1.Message, Strings.ErrorTitle() });
                return null;
            } finally {
                this.Invoke(new CursorCallback(this.SetCursor), new object[] { Cursors.Default });
            }
            // This runs after the finally, so the cursor is already back to default when the
            // no-data message appears; an empty list is never returned.
            if (list.Count == 0) {
                this.Invoke(new MessageCallback(this.ShowMessage), new object[] { Strings.NoDataFound(), "Apache Logs Viewer" });
                return null;
            }
            return list;
        }

        /// <summary>
        /// Minute-level counterpart of GetDataNoLog: same window, same type codes and same null
        /// returns. Labels carry hour and minute, and there is no uniques option, so every matching
        /// line becomes a row.
        /// </summary>
        private List<ReportCriteria> GetDataByMinute(int type, string findString, DateTime findDate) {
            // Same bound rule as GetDataNoLog: one day after findDate, or the fixed end date when
            // findDate's year is at or below 0x7b4.
            DateTime time = findDate.AddDays(1.0);
            if (findDate.Year <= 0x7b4) {
                time = new DateTime(0x7ee, 1, 1);
            }
            List<ReportCriteria> list = new List<ReportCriteria>();
            try {
                this.Invoke(new CursorCallback(this.SetCursor), new object[] { Cursors.AppStarting });
                List<LogLine> list2 = this.FillData();
                if (list2 == null) {
                    MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                switch (type) {
                    case 0:
                        // An explicit enumerator replaces foreach; the using block disposes it
                        // even when the loop ends by exception.
                        using (List<LogLine>.Enumerator enumerator = list2.GetEnumerator()) {
                            while (enumerator.MoveNext()) {
                                LogLine line15 = enumerator.Current;
                                if (   (line15.dt <= findDate) || (line15.dt >= time)) {
                                    continue;
                                }
                                // Seconds are dropped but minutes kept: a line at 10 March
                                // 15:42:07 gets "03/10 15:42", so lines within the same minute
                                // share a label.
                                string item = new DateTime(line15.dt.Year, line15.dt.Month, line15.dt.Day, line15.dt.Hour, line15.dt.Minute, 0).ToString("MM/dd HH:mm");
                                list.Add(new ReportCriteria(line15.ipaddr, item, line15.dt));
                            }
                        }
                        break;

                    case 1:
                        using (List<LogLine>.Enumerator enumerator2 = list2.GetEnumerator()) {
                            while (enumerator2.MoveNext()) {
                                LogLine line5 = enumerator2.Current;
                                if (   (line5.dt <= findDate) || (line5.dt >= time)) {
                                    continue;
                                }
                                // IP prefix filter, with the same culture-sensitive StartsWith as
                                // the hourly report.
                                if (!line5.ipaddr.StartsWith(findString)) {
                                    continue;
                                }
                                string str2 = new DateTime(line5.dt.Year, line5.dt.Month, line5.dt.Day, line5.dt.Hour, line5.dt.Minute, 0).ToString("MM/dd HH:mm");
                                list.Add(new ReportCriteria(line5.ipaddr, str2, line5.dt));
                            }
                        }
                        break;

                    case 2:
                        using (List<LogLine>.Enumerator enumerator3 = list2.GetEnumerator()) {
                            while (enumerator3.MoveNext()) {
                                LogLine line10 = enumerator3.Current;
                                if (   (line10.dt <= findDate) || (line10.dt >= time)) {
                                    continue;
                                }
                                if (!line10.request.StartsWith(findString)) {
                                    continue;
                                }
                                string str3 = new DateTime(line10.dt.Year, line10.dt.Month, line10.dt.Day, line10.dt.Hour, line10.dt.Minute, 0).ToString("MM/dd HH:mm");
                                list.Add(new ReportCriteria(line10.request, str3, line10.dt));
                            }
                        }
                        break;

                    case 3:
                        using (List<LogLine>.Enumerator enumerator4 = list2.GetEnumerator()) {
                            while (enumerator4.MoveNext()) {
                                LogLine line13 = enumerator4.Current;
                                if ((line13.dt <= findDate) || (line13.dt >= time)) {
                                    continue;
                                }
                                // Contains test by IndexOf; an empty findString would keep every
                                // line in the window.
                                if (line13.request.IndexOf(findString) < 0) {
                                    continue;
                                }
                                string str4 = new DateTime(line13.dt.Year, line13.dt.Month, line13.dt.Day, line13.dt.Hour, line13.dt.Minute, 0).ToString("MM/dd HH:mm");
                                list.Add(new ReportCriteria(line13.request, str4, line13.dt));
                            }
                        }
                        break;

                    case 4:
                        using (List<LogLine>.Enumerator enumerator5 = list2.GetEnumerator()) {
                            while (enumerator5.MoveNext()) {
                                LogLine line18 = enumerator5.Current;
                                if (   (line18.dt <= findDate) || (line18.dt >= time)) {
                                    continue;
                                }
                                // Whole-string, case-insensitive user match.
                                if (!line18.User.Equals(findString, StringComparison.InvariantCultureIgnoreCase)) {
                                    continue;
                                }
                                string str5 = new DateTime(line18.dt.Year, line18.dt.Month, line18.dt.Day, line18.dt.Hour, line18.dt.Minute, 0).ToString("MM/dd HH:mm");
                                list.Add(new ReportCriteria(line18.User, str5, line18.dt));
                            }
                        }
                        break;
                }
            } catch (Exception exception1) {
                Debug.Error("Report Failed " + exception1.StackTrace);
                this.Invoke(new MessageCallback(this.ShowMessage), new object[] { Strings.ReportFailed() + "\r\n\r\n" + exception1.Message, Strings.ErrorTitle() });
                return null;
            } finally {
                this.Invoke(new CursorCallback(this.SetCursor), new object[] { Cursors.Default });
            }
            // An empty result becomes the no-data message and null, never an empty list.
            if (list.Count == 0) {
                this.Invoke(new MessageCallback(this.ShowMessage), new object[] { Strings.NoDataFound(), "Apache Logs Viewer" });
                return null;
            }
            return list;
        }

        /// <summary>
        /// Counts lines per clock hour over the whole log, with no date window; type uses the same
        /// codes as the other helpers. Each line creates or reuses its hour bucket before the
        /// filter is tested, so hours that have lines but no matches still appear with Count 0.
        /// </summary>
        private Dictionary<DateTime, ReportCount> GetHourlyCounts(int type, string findString) {
            // Keyed by the hour-truncated timestamp; the values are the StatusCodesCount objects
            // created below, held as ReportCount.
            Dictionary<DateTime, ReportCount> dictionary = new Dictionary<DateTime, ReportCount>();
            try {
                this.Invoke(new CursorCallback(this.SetCursor), new object[] { Cursors.AppStarting });
                List<LogLine> list = this.FillData();
                if (list == null) {
                    MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                foreach (LogLine line in list) {
                    // Truncating to the hour puts every line from 15:00:00 to 15:59:59 on 10 March
                    // under one key, named "03/10 15".
                    DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 0);
                    StatusCodesCount item = null;
                    if (dictionary.ContainsKey(key)) {
                        // The cast back succeeds because this method only ever inserts
                        // StatusCodesCount values.
                        item = (StatusCodesCount) dictionary[key];
                    } else {
                        item = new StatusCodesCount {
                            Count = 0,
                            Date = key,
                            Name = key.ToString("MM/dd HH")
                        };
                        dictionary.Add(key, item);
                    }
                    // An unknown type leaves every bucket at zero but still returns the
                    // dictionary, since the buckets were already added.
                    switch (type) {
                        case 0:
                            item.Count++;
                            break;

                        case 1:
                            if (line.ipaddr.StartsWith(findString)) {
                                item.Count++;
                            }
                            break;

                        case 2:
                            if (line.request.StartsWith(findString)) {
                                item.Count++;
                            }
                            break;

                        case 3:
                            if (line.request.IndexOf(findString) >= 0) {
                                item.Count++;
                            }
                            break;

                        case 4:
                            if (line.User.Equals(findString, StringComparison.InvariantCultureIgnoreCase)) {
                                item.Count++;
                            }
                            break;
                    }
                }
            } catch (Exception exception1) {
                Debug.Error("Report Failed " + exception1.StackTrace);
                this.Invoke(new MessageCallback(this.ShowMessage), new object[] { Strings.ReportFailed() + "\r\n\r\n" + exception1.Message, Strings.ErrorTitle() });
                return null;
            } finally {
                this.Invoke(new CursorCallback(this.SetCursor), new object[] { Cursors.Default });
            }
            // The dictionary is empty only when the log has no lines, because a bucket is added
            // for every line whether or not it matched.
            if (dictionary.Count == 0) {
                this.Invoke(new MessageCallback(this.ShowMessage), new object[] { Strings.NoDataFound(), "Apache Logs Viewer" });
                return null;
            }
            return dictionary;
        }

        /// <summary>
        /// Unique-hits report: Lines comes from FillData on the UI thread and is handed to the
        /// task, and Sender records which menu item fired.
        /// </summary>
        private void uniqueHitsstartDateToolStripMenuItem_Click(object sender, EventArgs e) {
            UniqueHitsTask class2 = new UniqueHitsTask {
                Owner = this,
                Sender = sender,
                Lines = this.FillData()
            };
            // A null Lines means no log is loaded; the error box appears and no thread starts.
            if (class2.Lines == null) {
                MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                // Both dates default to now and stay that way unless the date-range dialog below
                // is shown and accepted.
                class2.StartDate = DateTime.Now;
                class2.EndDate = DateTime.Now;
                // The dialog is shown only when uniqueHitsstartDateToolStripMenuItem raised this
                // handler; if AskDateRange then returns false, the handler returns. If any other
                // item is wired here, the dialog is skipped and the task runs with both dates set
                // to now.
                if (!((class2.Sender != this.uniqueHitsstartDateToolStripMenuItem) || AskDateRange(30, out class2.StartDate, out class2.EndDate))) {
                    return;
                }
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Monthly unique hits need no prompts; the only gate is a loaded log.
        /// </summary>
        private void uniqueHitsbyMonthToolStripMenuItem_Click(object sender, EventArgs e) {
            UniqueHitsByMonthTask class2 = new UniqueHitsByMonthTask {
                Owner = this,
                Lines = this.FillData()
            };
            if (class2.Lines == null) {
                MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Same log-loaded gate, for the bot-excluded unique-hits task.
        /// </summary>
        private void uniqueHitsbotsExcludedToolStripMenuItem1_Click(object sender, EventArgs e) {
            UniqueHitsBotsExcludedTask class2 = new UniqueHitsBotsExcludedTask {
                Owner = this,
                Lines = this.FillData()
            };
            if (class2.Lines == null) {
                MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Bot hits task, gated only by a loaded log.
        /// </summary>
        private void botHitsToolStripMenuItem1_Click(object sender, EventArgs e) {
            BotHitsTask class2 = new BotHitsTask {
                Owner = this,
                Lines = this.FillData()
            };
            if (class2.Lines == null) {
                MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Bot hits by user agent, gated only by a loaded log.
        /// </summary>
        private void botHitsbyUserAgentToolStripMenuItem_Click(object sender, EventArgs e) {
            BotHitsByUserAgentTask class2 = new BotHitsByUserAgentTask {
                Owner = this,
                Lines = this.FillData()
            };
            if (class2.Lines == null) {
                MessageBox.Show((IWin32Window) this, Strings.NoLogLoaded(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// User agent filter from a single prompt; like the other single-filter handlers here, it
        /// starts without checking for a loaded log.
        /// </summary>
        private void vistsByUserAgentToolStripMenuItem_Click(object sender, EventArgs e) {
            UserAgentVisitsTask class2 = new UserAgentVisitsTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserAgentTitle(), Strings.UserAgentPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// UserAgentVisitsTask1 shares the same prompt and gate.
        /// </summary>
        private void visitsByUserAgentToolStripMenuItem_Click(object sender, EventArgs e) {
            UserAgentVisitsTask1 class2 = new UserAgentVisitsTask1 {
                Owner = this,
                Filter = InputForm.Ask(Strings.UserAgentTitle(), Strings.UserAgentPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Both filters start as string.Empty and are passed by ref to AskTwo, which works only
        /// because Filter and SecondFilter are fields.
        /// </summary>
        private void visitsByRequestAndUserAgentToolStripMenuItem_Click(object sender, EventArgs e) {
            RequestAndUserAgentTask class2 = new RequestAndUserAgentTask {
                Owner = this,
                Filter = string.Empty,
                SecondFilter = string.Empty
            };
            // Only AskTwo's result gates the thread; unlike the single-prompt handlers, neither
            // filter is checked for emptiness here.
            if (InputForm.AskTwo("Request and UserAgent", "Enter part of the Request:", ref class2.Filter, "Enter part of UserAgent string:", ref class2.SecondFilter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// The IP prefix and request part come from one two-field dialog with the same ref pattern.
        /// </summary>
        private void visitsByIPRequestToolStripMenuItem_Click(object sender, EventArgs e) {
            IpAndRequestTask class2 = new IpAndRequestTask {
                Owner = this,
                Filter = string.Empty,
                SecondFilter = string.Empty
            };
            if (InputForm.AskTwo("IP Address and Request", "Enter first part of the IP Address:", ref class2.Filter, "Enter part of Request:", ref class2.SecondFilter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Country and request part come from the same two-field dialog; its titles and prompts are
        /// literal strings rather than Strings calls.
        /// </summary>
        private void visitsByCountryRequestToolStripMenuItem_Click(object sender, EventArgs e) {
            CountryAndRequestTask class2 = new CountryAndRequestTask {
                Owner = this,
                Filter = string.Empty,
                SecondFilter = string.Empty
            };
            if (InputForm.AskTwo("Country and Request", "Enter Country:", ref class2.Filter, "Enter part of Request:", ref class2.SecondFilter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Country from a single prompt; blank input ends the handler.
        /// </summary>
        private void visitsFromCountryToolStripMenuItem_Click(object sender, EventArgs e) {
            FromCountryTask class2 = new FromCountryTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.CountryTitle(), Strings.CountryPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// CountryVisitsTask uses the same country prompt and empty-filter gate.
        /// </summary>
        private void visitsByCountryToolStripMenuItem_Click(object sender, EventArgs e) {
            CountryVisitsTask class2 = new CountryVisitsTask {
                Owner = this,
                Filter = InputForm.Ask(Strings.CountryTitle(), Strings.CountryPrompt(), string.Empty)
            };
            if (!string.IsNullOrEmpty(class2.Filter)) {
                StartThread(new ThreadStart(class2.Run));
            }
        }

        /// <summary>
        /// Returns true only when the date dialog is closed with OK; startDate should be used only
        /// in that case.
        /// </summary>
        private static bool PickStartDate(int days, out DateTime startDate) {
            // The dialog opens at the given number of days before now: with days 7 at 10 March
            // 15:00, the default is 3 March 15:00.
            startDate = DateTime.Now.Subtract(new TimeSpan(days, 0, 0, 0));
            return (DateTimeForm.Ask(Strings.StartDateTitle(), Strings.StartDatePrompt(), ref startDate) == DialogResult.OK);
        }
    }
}
