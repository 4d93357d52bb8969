/*
 * Drives the tabbed log views in the main form: it sorts and builds list-view columns, mirrors a
 * tab's saved filter into the filter tool strip, tail-reads open log files on a timer, and runs
 * version and key checks over HTTP. Each tab page holds its LoggerInfo in Tag, and its
 * DummyListView sits among the page's controls, so the helper lookups start from the selected tab
 * to reach either one. On each timer tick, StatswithRefreshLogs seeks every fully read log to its
 * stored log_position and parses only the new lines into the shared loglines list under a lock. It
 * then updates the list view count and the status text. Sort state in logLineCriteria_0 and bool_2
 * is shared between column clicks and tab changes, and a tab change resets it. The network checks
 * raise their dialogs through Invoke into ShowremoteLogVersionDialog.
 */
using System;
using System.Collections.Generic;
using GARVEDEX.RTF;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using GARVEDEX.Parser;
using GARVEDEX.Report;
using GARVEDEX.Common;
using ApacheLogsView.remote;
using System.Net;
using DevExpress.XtraTab;
using GARVEDEX.WinStore;


namespace ApacheLogsView {
    /// <summary>
    /// This is the main form for this app
    /// </summary>
    public sealed partial class MainForm : Form {
        #region Events

        /// <summary>
        /// column click event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">arguments</param>
        void columnheader_Click(object sender, ColumnClickEventArgs e) {
            // The header stays null when the sender is not a DummyListView, so the guard below
            // ends the click without doing anything.
            DLVColumnHeader columnHeader = null;
            var listView = sender as DummyListView;

            if (listView != null) {
                // The cast assumes every column in these views is a DLVColumnHeader, which holds
                // for columns added by CreateColumns.
                columnHeader = (DLVColumnHeader)listView.Columns[e.Column];
            }

            // Custom header and cookie columns get an empty SortOrder in CreateColumns, so clicks
            // on them return here without sorting.
            if (columnHeader == null || string.IsNullOrEmpty(columnHeader.SortOrder)) {
                return;
            }

            try {
                Cursor = Cursors.WaitCursor;
                // RequestType is the fallback, so any SortOrder code outside "1" to "11" sorts by
                // request type.
                var sortType = LogLineCriteria.RequestType;

                // SortOrder holds the text code from LogColumn.GetColumnSortOrder, and each code
                // maps to one sort criterion.
                if (columnHeader.SortOrder == "1") {
                    sortType = LogLineCriteria.RequestType;

                } else if (columnHeader.SortOrder == "2") {
                    sortType = LogLineCriteria.Date;

                } else if (columnHeader.SortOrder == "3") {
                    sortType = LogLineCriteria.Referer;

                } else if (columnHeader.SortOrder == "4") {
                    sortType = LogLineCriteria.UserAgent;

                } else if (columnHeader.SortOrder == "5") {
                    sortType = LogLineCriteria.Request;

                } else if (columnHeader.SortOrder == "6") {
                    sortType = LogLineCriteria.Status;

                } else if (columnHeader.SortOrder == "7") {
                    sortType = LogLineCriteria.RequestTime;

                } else if (columnHeader.SortOrder == "8") {
                    sortType = LogLineCriteria.RequestBytes;

                } else if (columnHeader.SortOrder == "9") {
                    sortType = LogLineCriteria.VHost;

                } else if (columnHeader.SortOrder == "10") {
                    sortType = LogLineCriteria.LogLevel;

                } else if (columnHeader.SortOrder == "11") {
                    sortType = LogLineCriteria.IPAddress;
                }

                // Clicking the same criterion again flips the direction, and a new criterion
                // starts with true. For example, clicking Date, Date, then Status gives true,
                // false, then true.
                if (logLineCriteria_0 == sortType) {
                    bool_2 = !bool_2;
                } else {
                    bool_2 = true;
                }

                // The criterion is stored after the comparison so the next click can tell whether
                // the same column was hit again.
                logLineCriteria_0 = sortType;

                listView.SortColumn(sortType, bool_2);

                // After the sort, the active log's filter, if it has one, is applied again and the
                // filter controls are enabled.
                var cloggerInfo = GetActiveLogger();

                if (cloggerInfo.filter != null) {
                    ApplyFilter(cloggerInfo.filter);
                    SetFilterCtrls(true);
                }

                listView.Refresh();

            } finally {
                // Because this runs in a finally block, the wait cursor is cleared even when
                // sorting or filtering throws.
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Adds the columns of a log to its list view
        /// </summary>
        /// <param name="listView">list view to fill</param>
        /// <param name="loggerInfo">log the columns belong to</param>
        void CreateColumns(DummyListView listView, LoggerInfo loggerInfo) {
            // LLC_Formats lists the parsed components of this log's format, and it decides which
            // optional columns exist for this log.
            LogLineComponents[] formats = loggerInfo.LLC_Formats;

            // Columns are added in the order of the preference list, so that order is the
            // on-screen order.
            foreach (LogColumn column in prefs_0.logColumns) {
                // A negative Show value hides the column entirely.
                if (column.Show < 0) {
                    continue;
                }

                // The line text, line number and country columns do not depend on a format
                // component, so they are added for every log type.
                if (column.Column == LogColumnDef.LogLine) {
                    var columnHeader = new DLVColumnHeader(LogColumn.GetColumnName(column.Column), column.Size, column.LeftA ? HorizontalAlignment.Left : HorizontalAlignment.Right) {
                        Tag = LogColumnDef.LogLine,
                        SortOrder = LogColumn.GetColumnSortOrder(column.Column),
                    };
                    listView.Columns.Add(columnHeader);

                } else if (column.Column == LogColumnDef.LineNumber) {
                    var columnHeader = new DLVColumnHeader(LogColumn.GetColumnName(column.Column), column.Size, column.LeftA ? HorizontalAlignment.Left : HorizontalAlignment.Right) {
                        Tag = LogColumnDef.LineNumber,
                        SortOrder = LogColumn.GetColumnSortOrder(column.Column),
                    };
                    listView.Columns.Add(columnHeader);

                } else if (column.Column == LogColumnDef.Country) {
                    var columnHeader = new DLVColumnHeader(LogColumn.GetColumnName(column.Column), column.Size, column.LeftA ? HorizontalAlignment.Left : HorizontalAlignment.Right) {
                        Tag = LogColumnDef.Country,
                        SortOrder = LogColumn.GetColumnSortOrder(column.Column),
                    };
                    listView.Columns.Add(columnHeader);

                } else {
                    // Any other column is added only if some component of the log's format maps to
                    // it. The break stops a format that repeats a component from adding the column
                    // twice.
                    foreach (var component in formats) {
                        if (column.Column == LogColumn.LLComponentToColumnDef(component)) {
                            var columnHeader = new DLVColumnHeader(LogColumn.GetColumnName(column.Column), column.Size, column.LeftA ? HorizontalAlignment.Left : HorizontalAlignment.Right) {
                                Tag = column.Column,
                                SortOrder = LogColumn.GetColumnSortOrder(column.Column),
                            };
                            listView.Columns.Add(columnHeader);
                            break;
                        }
                    }
                }
            }

            // Columns for response headers and cookies are added only when the preference to parse
            // custom columns is on.
            if (!prefs_0.parseCustomColumns) {
                return;
            }

            for (int i = 0; i < formats.Length; i++) {
                LogLineComponents component = formats[i];

                // Only response header and response cookie components become custom columns.
                if (component != LogLineComponents.HeaderFromResponse && component != LogLineComponents.CookieFromResponse) {
                    continue;
                }

                // The loop relies on Formats being indexed in step with LLC_Formats. Trimming
                // removes spaces, %, quotes, backslashes and asterisks from both ends, so a token
                // such as \"%Foo\" becomes Foo.
                string name = loggerInfo.Formats[i].Trim(new[] { ' ', '%', '"', '\\', '*' });
                int size = prefsColumns_0.GetColumnSize(name);

                // A saved width of 10 or less, such as 0 for a name never sized, is replaced with
                // 160.
                if (size <= 10) {
                    size = 160;
                }

                // Tag keeps the untrimmed format token. The empty SortOrder makes
                // columnheader_Click ignore this column.
                var customHeader = new DLVColumnHeader("C: " + name, size, HorizontalAlignment.Left) {
                    Tag = loggerInfo.Formats[i],
                    SortOrder = string.Empty,
                };
                listView.Columns.Add(customHeader);
            }
        }

        /// <summary>
        /// Back color of a filter box
        /// </summary>
        /// <param name="include">filter mode</param>
        /// <returns>the color</returns>
        static Color GetFilterColor(IncludeExcludeIgnore include) {
            // The regex and plain variants of each mode share one color, and Ignore, like any
            // other value, shows white.
            switch (include) {
                case IncludeExcludeIgnore.ExcludeRegex:
                case IncludeExcludeIgnore.Exclude:
                    return Color.IndianRed;

                case IncludeExcludeIgnore.Include:
                case IncludeExcludeIgnore.IncludeRegex:
                    return Color.LightGreen;

                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Sets the image and tag of a filter drop down button
        /// </summary>
        /// <param name="button">the button</param>
        /// <param name="include">filter mode</param>
        void SetDropDownImage(ToolStripDropDownButton button, IncludeExcludeIgnore include) {
            // The regex and plain variants of each mode share one image, as in GetFilterColor.
            switch (include) {
                case IncludeExcludeIgnore.ExcludeRegex:
                case IncludeExcludeIgnore.Exclude:
                    button.Image = Resource.ddbFilterExcludeSP;
                    break;

                case IncludeExcludeIgnore.Include:
                case IncludeExcludeIgnore.IncludeRegex:
                    button.Image = Resource.ddbFilterInlcudeSP;
                    break;

                default:
                    button.Image = Resource.dropdownbtn;
                    break;
            }

            // Tag keeps the mode's enum name as text, next to the image that shows it.
            button.Tag = include.ToString();
        }

        /// <summary>
        /// Shows a filter in the filter tool strip
        /// </summary>
        /// <param name="filter">the filter</param>
        void DisplayFilterOptions(Filter filter) {
            // The status box is set only if the filter's status is one of its items. Otherwise the
            // current selection is left as it is.
            foreach (string status in toolStripComboBox2.Items) {
                if (filter.Status == status) {
                    toolStripComboBox2.SelectedItem = status;
                    break;
                }
            }

            toolStripComboBox2.BackColor = GetFilterColor(filter.StatusInclude);
            SetDropDownImage(tsddStatus, filter.StatusInclude);

            if (!string.IsNullOrEmpty(filter.IPAddress)) {
                // IP text longer than 550 characters is cut for display. 600 or more keeps the
                // first 600, and 551 to 599 keeps the first 550, so 580 characters show 550 and
                // 700 show 600.
                if (filter.IPAddress.Length > 550) {
                    toolStripTboxIP2.Text = filter.IPAddress.Length >= 600
                        ? filter.IPAddress.Substring(0, 600)
                        : filter.IPAddress.Substring(0, 550);
                } else {
                    toolStripTboxIP2.Text = filter.IPAddress;
                }
            } else {
                toolStripTboxIP2.Text = string.Empty;
            }

            toolStripTboxIP2.BackColor = GetFilterColor(filter.IPAddressInclude);
            SetDropDownImage(tsddIPAddress, filter.IPAddressInclude);
            // The full IP string is kept in Tag, so the text cut for display does not lose the
            // filter value.
            toolStripTboxIP2.Tag = filter.IPAddress;
            uniqueIPsToolStripMenuItem.Checked = filter.UniqueIPs;

            SetDropDownImage(tsddDate, filter.DtRangeInclude);

            // For an active date filter, Tag holds "mode|startTicks|endTicks" and the tooltip
            // shows both ends in the short "g" date-time format.
            if (filter.DtRangeInclude != IncludeExcludeIgnore.Ignore) {
                tsddDate.Tag = filter.DtRangeInclude + "|" + filter.DtStart.Ticks + "|" + filter.DtEnd.Ticks;
                tsddDate.ToolTipText = filter.DtStart.ToString("g") + " to " + filter.DtEnd.ToString("g");
            } else {
                tsddDate.Tag = null;
                tsddDate.ToolTipText = string.Empty;
            }

            toolStripDDBtnRequestType.Text = filter.RequestType;
            // The Tag keeps the text form of RequestTypeB, while the button shows the request type
            // text.
            toolStripDDBtnRequestType.Tag = filter.RequestTypeB.ToString();

            toolStripTBoxRequest2.Text = filter.Request;
            toolStripTBoxRequest2.BackColor = GetFilterColor(filter.RequestInclude);
            SetDropDownImage(tsddRequest, filter.RequestInclude);

            toolStripTBoxReferer2.Text = filter.Referer;
            toolStripTBoxReferer2.BackColor = GetFilterColor(filter.RefererInclude);
            SetDropDownImage(tsddReferer, filter.RefererInclude);

            toolStripTBoxUserAgent2.Text = filter.UserAgent;
            toolStripTBoxUserAgent2.BackColor = GetFilterColor(filter.UserAgentInclude);
            SetDropDownImage(tsddUserAgent, filter.UserAgentInclude);

            toolStripTBoxVHost2.Text = filter.VHost;
            toolStripTBoxVHost2.BackColor = GetFilterColor(filter.VHostInclude);
            SetDropDownImage(tsddVHost, filter.VHostInclude);
        }

        void tabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
            // Filter controls are disabled first, so they stay disabled when no page is selected.
            SetFilterCtrls(false);

            if (e.Page == null) {
                return;
            }

            // Sort state is reset because each tab's list view is sorted on its own, so the first
            // click on the new tab starts fresh.
            bool_2 = false;
            logLineCriteria_0 = LogLineCriteria.None;
            // The page Tag always carries the tab's LoggerInfo.
            var selectedPage = (LoggerInfo)e.Page.Tag;

            // The status choices are rebuilt per tab. Error log types get error codes and disable
            // the request type button, and every other type gets access codes.
            toolStripComboBox2.Items.Clear();

            if ((selectedPage.logtype == LogType.ApacheError)
                || (selectedPage.logtype == LogType.Error24)) {
                toolStripComboBox2.Items.AddRange(StatusToolStripCodes.ErrorCodes);
                toolStripDDBtnRequestType.Enabled = false;

            } else {
                toolStripComboBox2.Items.AddRange(StatusToolStripCodes.AccessCodes);
                toolStripDDBtnRequestType.Enabled = true;
            }

            // A log with a saved filter has it shown in the tool strip. Without one, every control
            // is reset to its Ignore state and the list view leaves filter mode.
            if (selectedPage.filter != null) {
                SetFilterCtrls(true);
                DisplayFilterOptions(selectedPage.filter);

            } else {
                toolStripComboBox2.SelectedText = string.Empty;
                toolStripComboBox2.BackColor = GetFilterColor(IncludeExcludeIgnore.Ignore);
                SetDropDownImage(tsddStatus, IncludeExcludeIgnore.Ignore);

                toolStripTboxIP2.Text = string.Empty;
                toolStripTboxIP2.BackColor = GetFilterColor(IncludeExcludeIgnore.Ignore);
                toolStripTboxIP2.Tag = null;
                SetDropDownImage(tsddIPAddress, IncludeExcludeIgnore.Ignore);

                toolStripDDBtnRequestType.Text = Resource.ToolStripBtn_text;
                toolStripDDBtnRequestType.Tag = "0";

                SetDropDownImage(tsddDate, IncludeExcludeIgnore.Ignore);
                tsddDate.Tag = null;
                tsddDate.ToolTipText = string.Empty;

                toolStripTBoxRequest2.Text = string.Empty;
                toolStripTBoxRequest2.BackColor = GetFilterColor(IncludeExcludeIgnore.Ignore);
                SetDropDownImage(tsddRequest, IncludeExcludeIgnore.Ignore);

                toolStripTBoxReferer2.Text = string.Empty;
                toolStripTBoxReferer2.BackColor = GetFilterColor(IncludeExcludeIgnore.Ignore);
                SetDropDownImage(tsddReferer, IncludeExcludeIgnore.Ignore);

                toolStripTBoxUserAgent2.Text = string.Empty;
                toolStripTBoxUserAgent2.BackColor = GetFilterColor(IncludeExcludeIgnore.Ignore);
                SetDropDownImage(tsddUserAgent, IncludeExcludeIgnore.Ignore);

                toolStripTBoxVHost2.Text = string.Empty;
                toolStripTBoxVHost2.BackColor = GetFilterColor(IncludeExcludeIgnore.Ignore);
                SetDropDownImage(tsddVHost, IncludeExcludeIgnore.Ignore);

                if (selectedPage.lv != null) {
                    selectedPage.lv.SetMode(DummyListViewMode.None);
                    // The count shows the full item total with nothing selected.
                    SetCntText(selectedPage.lv.TotalItems, 0);
                }
            }

            // The count is set again for both branches, so the status always reflects the newly
            // selected tab.
            if (selectedPage.lv != null) {
                SetCntText(selectedPage.lv.TotalItems, 0);
            }
        }

        /// <summary>
        /// Shows the selected and total item counts
        /// </summary>
        /// <param name="total">total items</param>
        /// <param name="selected">selected items</param>
        void SetCntText(int total, int selected) {
            // Shows selected before total, so 3 selected of 120 reads "[3/120]".
            toolStripStatusCount.Text = string.Format("[{0}/{1}]", selected, total);
        }

        /// <summary>
        /// Fetches the remote copy of a log
        /// </summary>
        /// <param name="loggerInfo">the log</param>
        void RefreshRemoteLog(LoggerInfo loggerInfo) {
            // Locking on the LoggerInfo keeps two downloads of the same log from running at once,
            // and any exception from the download is discarded.
            lock (loggerInfo) {
                try {
                    RemoteLogFetcher.Download(loggerInfo.filename, loggerInfo.remoteInfo);
                } catch {
                }
            }
        }

        /// <summary>
        /// Reads the new lines of all open logs
        /// </summary>
        void StatswithRefreshLogs() {
            foreach (var loggerInfo in list_0) {
                // Only logs opened with readAll are tailed. Logs loaded for a date range are left
                // as loaded.
                if (!loggerInfo.readAll) {
                    continue;
                }

                if (loggerInfo.remoteInfo != null) {
                    // The lambda captures a separate local, so each started download refers to its
                    // own log.
                    var remoteLogger = loggerInfo;
                    RunThread(() => RefreshRemoteLog(remoteLogger));
                }

                try {
                    bool changed = false;

                    // FileShare.ReadWrite allows reading a file that the server still has open for
                    // writing. The 20480-byte buffer and SequentialScan suit a forward-only read.
                    using (var stream = new FileStream(loggerInfo.filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.SequentialScan)) {
                        // Seeking to the stored position means only bytes added since the last
                        // pass are parsed.
                        stream.Seek(loggerInfo.log_position, SeekOrigin.Begin);
                        var reader = new StreamReader(stream);

                        // The lock covers both the parse and the position update, so code that
                        // locks loglines never sees a half-appended batch.
                        lock (loggerInfo.loglines) {
                            ReadLogLines(reader, loggerInfo);

                            // A moved position marks the log as changed, which drives the
                            // scroll-to-last step below.
                            if (loggerInfo.log_position != stream.Position) {
                                changed = true;
                            }

                            loggerInfo.log_position = stream.Position;
                            reader.Close();
                        }
                    }

                    // The total is updated only in the unfiltered mode, so a filtered view keeps
                    // its own count.
                    if (loggerInfo.lv.ListMode == DummyListViewMode.None) {
                        loggerInfo.lv.TotalItems = loggerInfo.loglines.Count;
                    }

                    // New lines jump the selection to the last row only when the scroll-to-last
                    // preference is on and this pass actually read something.
                    if (prefs_0.scroll_last & changed) {
                        loggerInfo.lv.SelectLast();
                    }

                    var currentListView = GetCurrentListView();

                    // The status count is updated only for the log on the visible tab.
                    if (loggerInfo.lv == currentListView) {
                        if (currentListView.SelectedIndices != null && currentListView.SelectedIndices.Count > 0) {
                            SetCntText(currentListView.TotalItems, currentListView.SelectedIndices.Count);
                        } else {
                            SetCntText(currentListView.TotalItems, 0);
                        }
                    }

                } catch (Exception ex) {
                    // An error on one log is recorded and the loop goes on with the remaining
                    // logs.
                    GARVEDEX.Common.Debug.Error("Error Timer1: " + ex.Message);
                }
            }

            lbStatusStripNotify.Text = Resource.Refresh + " " + DateTime.Now.ToString("HH:mm:ss");
            // The pass counter triggers Utilities.FreeMem on every 80th refresh, such as the 80th
            // and 160th.
            uint_0++;

            if (uint_0 % 80u == 0u) {
                Utilities.FreeMem(true);
            }
        }

        /// <summary>
        /// Parses the lines of a reader into a log
        /// </summary>
        /// <param name="reader">reader placed at the new lines</param>
        /// <param name="loggerInfo">the log</param>
        void ReadLogLines(StreamReader reader, LoggerInfo loggerInfo) {
            string line;

            // Each log type has its own parser, and a type not listed here reads no lines.
            if (loggerInfo.logtype == LogType.ApacheError) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseErrorLogEntry(ref line, loggerInfo);

                    // A parsed line is kept when the log is read in full, or when its time is
                    // strictly between dtStart and dtEnd, so entries exactly on either bound are
                    // dropped.
                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);
                    }
                }

            } else if (loggerInfo.logtype == LogType.CommonLogFormat) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseAccessLogEntry(ref line, loggerInfo);

                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);

                        // Of all the branches, only the common log format applies highlighting to
                        // each kept line.
                        if (loggerInfo.Highlight != null) {
                            HighlightLogLine(logLine, loggerInfo.Highlight);
                        }
                    }
                }

            } else if (loggerInfo.logtype == LogType.W3C) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseAccessLogEntryW3C(ref line, loggerInfo);

                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);
                    }
                }

            } else if (loggerInfo.logtype == LogType.Error24) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseError24LogEntry(ref line, loggerInfo);

                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);
                    }
                }

            } else if (loggerInfo.logtype == LogType.NginxError) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseNginxErrorLogEntry(ref line, loggerInfo);

                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);
                    }
                }

            } else if (loggerInfo.logtype == LogType.IIS6) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseAccessLogEntryIIS6(ref line, loggerInfo);

                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);
                    }
                }

            } else if (loggerInfo.logtype == LogType.GlassFish) {
                while ((line = reader.ReadLine()) != null) {
                    var logLine = parser_0.parseAccessLogEntryGlassFish(ref line, loggerInfo);

                    if (logLine != null
                        && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd))) {
                        loggerInfo.loglines.Add(logLine);
                    }
                }
            }
        }

        /// <summary>
        /// Timer event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">arguments</param>
        void timer1_Tick(object sender, EventArgs e) {
            // With automatic refresh off, ticks do nothing.
            if (!prefs_0.refreshAuto) {
                return;
            }

            StatswithRefreshLogs();

        }

        void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            About.Show(bool_0, bool_1);
        }

        /// <summary>
        /// List view of the selected tab
        /// </summary>
        /// <returns>the list view or null</returns>
        DummyListView GetCurrentListView() {
            // The lookup returns the first DummyListView among the selected page's controls, or
            // null when there are no tabs or no selection.
            if (tabControl1.TabPages == null) {
                return null;
            }

            if (tabControl1.TabPages.Count == 0) {
                return null;
            }

            XtraTabPage selectedTabPage = tabControl1.SelectedTabPage;

            if (selectedTabPage == null) {
                return null;
            }

            foreach (Control control in selectedTabPage.Controls) {
                var listView = control as DummyListView;

                if (listView != null) {
                    return listView;
                }
            }

            return null;
        }

        /// <summary>
        /// Text of the selected tab
        /// </summary>
        /// <returns>the text or an empty string</returns>
        string GetCurrentTabText() {
            // Returns an empty string rather than null when no tab is selected.
            if (tabControl1.TabPages == null) {
                return string.Empty;
            }

            if (tabControl1.TabPages.Count == 0) {
                return string.Empty;
            }

            XtraTabPage selectedTabPage = tabControl1.SelectedTabPage;

            if (selectedTabPage == null) {
                return string.Empty;
            }

            return selectedTabPage.Text;
        }

        /// <summary>
        /// Log of the selected tab
        /// </summary>
        /// <returns>the log or null</returns>
        LoggerInfo GetActiveLogger() {
            if (tabControl1.TabPages == null) {
                return null;
            }

            if (tabControl1.TabPages.Count == 0) {
                return null;
            }

            XtraTabPage selectedTabPage = tabControl1.SelectedTabPage;

            if (selectedTabPage == null) {
                return null;
            }

            // The page Tag always carries the tab's LoggerInfo.
            return (LoggerInfo)selectedTabPage.Tag;
        }

        /// <summary>
        /// Finds the log whose list view is on screen and returns its live loglines list, which the
        /// timer keeps appending to. It returns null when no list view or matching log exists.
        /// </summary>
        internal List<LogLine> PopulateRepGraphFullMethod() {
            List<LogLine> result = null;
            var currentlistview = GetCurrentListView();

            if (currentlistview == null) {
                return null;
            }

            foreach (LoggerInfo current in list_0) {
                if (current.lv == currentlistview) {
                    result = current.loglines;
                    break;
                }
            }

            return result;
        }

        internal List<LogLine> GetCurrentItems() {
            var currentlistview = GetCurrentListView();

            if (currentlistview == null) {
                return null;
            }

            // CurrentItems are the rows the list view currently holds, which may be a filtered
            // subset.
            return currentlistview.CurrentItems;
        }

        internal List<LogLine> GetReportLines() {
            List<LogLine> list;

            // The repFull preference picks the whole log over the rows currently shown.
            if (prefs_0.repFull) {
                list = PopulateRepGraphFullMethod();
            } else {
                list = GetCurrentItems();
            }

            if (list == null) {
                return null;
            }

            // The copy shields the caller from lines the refresh timer adds to the shared list
            // later.
            return new List<LogLine>(list);
        }

        internal List<LogLine> GetGraphLines() {
            List<LogLine> list;

            // The graphFull preference picks the whole log over the rows currently shown, as in
            // GetReportLines.
            if (prefs_0.graphFull) {
                list = PopulateRepGraphFullMethod();
            } else {
                list = GetCurrentItems();
            }

            if (list == null) {
                return null;
            }

            return new List<LogLine>(list);
        }

        /// <summary>
        /// Checks the user's key against the remote site to allow the use of remote logs.
        /// </summary>
        public void CheckRemoteLogUse() {
            // When bool_1 is set, the fixed key "winStore" is sent in place of the stored
            // preference key.
            if (bool_1) {
                CheckRemoteLogUse("winStore");
                return;
            }

            CheckRemoteLogUse(prefs_0.Key);
        }

        /// <summary>
        /// Checks whether a key may use remote logs
        /// </summary>
        /// <param name="version">the key to check</param>
        public void CheckRemoteLogUse(String version) {
            try {
                using (var wc = new WebClient()) {
                    // The key and install id are sent as query parameters, and the reply is
                    // checked by its prefix alone.
                    string res = wc.DownloadString("http://www.product-updates.example/k/c5.php?k=" + version + "&id=" + prefs_0.InstallID);

                    // A reply starting with "failed", in any case, writes a ".chk" file holding
                    // "0" next to the preferences file and then shows message 5, which closes the
                    // app. Any other reply deletes that file.
                    if (res.StartsWith("failed", StringComparison.OrdinalIgnoreCase)) {
                        try {
                            using (var sw = File.CreateText(Prefs.Filename + ".chk")) {
                                sw.Write("0");
                            }
                        } catch {
                        }

                        // Invoke runs the dialog on the form's UI thread, so this method can be
                        // called from a worker thread.
                        this.Invoke(new UpdateDialogHandler(ShowremoteLogVersionDialog), new object[] { 5, string.Empty });

                    } else {
                        try {
                            if (File.Exists(Prefs.Filename + ".chk")) {
                                File.Delete(Prefs.Filename + ".chk");
                            }
                        } catch {
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        public void PopUpdateDialog() {
            try {
                String res = null;

                using (var wc = new WebClient()) {
                    // bool_0 picks the r1 value sent with the version query, "U" or "F".
                    if (bool_0) {
                        res = wc.DownloadString("http://www.product-updates.example/currentver5.php?v=" + About.LiveVersion
                        + "&r1=U&id=" + prefs_0.InstallID);
                    } else {
                        res = wc.DownloadString("http://www.product-updates.example/currentver5.php?v=" + About.LiveVersion
                        + "&r1=F&id=" + prefs_0.InstallID);
                    }
                }

                if (string.IsNullOrEmpty(res)) {
                    return;
                }

                double iRes = 0;
                // The reply is parsed with the invariant culture, and text that does not parse
                // leaves 0, which returns below.
                Double.TryParse(res, NumberStyles.Any, CultureInfo.InvariantCulture, out iRes);

                if (iRes <= 0) {
                    return;
                }

                // Only a version newer than the running one prompts. For example, if the running
                // version were 5.1 and the must-update version 6.0, a reply of 5.3 gives message 1
                // and 6.0 gives message 2.
                if (iRes <= About.LiveVersion) {
                    return;
                }

                // At or above the must-update version, a separate message text is fetched and
                // shown in place of the version number.
                if (iRes >= About.MustUpdateVersion) {
                    using (var wc = new WebClient()) {
                        res = wc.DownloadString("http://www.product-updates.example/upgrademsg.php");
                    }

                    this.Invoke(new UpdateDialogHandler(ShowremoteLogVersionDialog), new Object[] { 2, res.Trim() });
                } else {
                    this.Invoke(new UpdateDialogHandler(ShowremoteLogVersionDialog), new Object[] { 1, res.Trim() });
                }
            } catch (Exception) {
            }
        }

        private void ShowremoteLogVersionDialog(int iMsgType, String sMsg) {
            // Codes 1 and 2 ask yes or no and open the download page on yes. Code 5 informs, opens
            // the site, then exits the application. Any other code throws.
            switch (iMsgType) {
                case 1:
                    if (MessageBox.Show(Resource.AppName + " v" + sMsg + " " + Resource.AVAILABLE + ".\r\n " + Resource.DOWNLOAD_QUESTION,
                           "Apache Logs Viewer " + Resource.version_check, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                        Process.Start("http://www.product-updates.example/download.php?up=1");
                    }
                    break;
                case 2:
                    if (MessageBox.Show(sMsg + "\r\n" + Resource.DOWNLOAD_QUESTION,
                            "Apache Logs Viewer " + Resource.version_check, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                        Process.Start("http://www.product-updates.example/download.php?up=1");
                    }
                    break;
                case 5:
                    MessageBox.Show(Resource.msg_remote_logs_expired,
                                "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Process.Start("http://www.product-updates.example");
                    Application.Exit();
                    break;
                default:
                    throw new ApplicationException("Unknown Update UI Command");
            }
        }
        #endregion

    }
}
