/*
 * Loads a log file into the viewer as a tab with a list view. Loggers with remote info first get
 * their local file ready. A copy older than one day is emptied and its cache dropped, and a
 * missing copy is created along with its folder. The list view is built once per logger, with
 * columns chosen by log type. The file, or only its tail when truncation applies, is read into the
 * logger's lines under a lock, and a tab is added the first time the logger is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraTab;

using GARVEDEX.Parser;

public sealed partial class LogViewerForm : Form
{
    /// <summary>
    /// Returns true once the file has been read and shown. Returns false when the file does not
    /// exist or any loading step throws. Later calls for the same logger reuse the view stored in
    /// logger.lv and read the file again.
    /// </summary>
    private bool addToDisplay(LoggerInfo logger)
    {
        string filename = logger.filename;

        // Only remote loggers get this preparation. An exception here is only logged, so the
        // existence check below still decides whether loading goes on.
        if (logger.remoteInfo != null)
        {
            try
            {
                if (File.Exists(filename))
                {
                    DateTime modifiedTime;
                    TimeSpan duration;
                    modifiedTime = File.GetLastWriteTime(filename);
                    duration = System.DateTime.Now - modifiedTime;
                    // For example, a file last written 30 hours ago gives TotalDays 1.25 and is
                    // emptied, while one written 20 hours ago is kept as it is.
                    if (duration.TotalDays > 1)
                    {
                        // remove existing cache for it
                        LogFiles.RemoveLogFileCache(filename);

                        // File.CreateText overwrites an existing file, so this leaves it empty.
                        // Closing at once releases the handle before the file is opened again
                        // below.
                        StreamWriter sw = File.CreateText(filename);
                        sw.Close();
                        sw.Dispose();

                        // The read position goes back to zero because the content it pointed into
                        // is gone.
                        logger.log_position = 0;
                    }
                }
                else
                {
                    // File.CreateText throws when the folder is missing, so the folder is created
                    // first.
                    string dir = Path.GetDirectoryName(filename);
                    if (Directory.Exists(dir) == false)
                    {
                        Directory.CreateDirectory(dir);
                    }
                    StreamWriter sw = File.CreateText(filename);
                    sw.Close();
                    sw.Dispose();

                    logger.log_position = 0;
                }
            }
            catch (Exception ex)
            {
                GARVEDEX.Common.Debug.Error("Error while downloading log file : " + ex.Message);
            }
        }

        // Covers both a local file that was never there and a remote file whose preparation
        // failed.
        if (File.Exists(filename) == false)
        {
            return false;
        }
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // A zero or negative limit is replaced with 1048576 bytes (1 MiB), and that value is
            // written back into AppSettings.
            if (AppSettings.truncateSize <= 0)
            {
                AppSettings.truncateSize = 1048576;
            }

            bool partial_load = false;

            // Only loggers that read the whole file can be cut short. Date-range loggers (readAll
            // false) are always read in full.
            if (AppSettings.trunctateLogs && (logger.readAll == true))
            {
                // check file size
                FileInfo fi = new FileInfo(filename);
                if (fi.Length > AppSettings.truncateSize)
                {
                    partial_load = true;
                }
            }

            DummyListView dlv = null;
            // The view is built on the first call only and is kept in logger.lv for later calls.
            if (logger.lv == null)
            {
                dlv = new DummyListView();
                // Error, Tomcat and AMP logs use the error-log mode of the view. The other types
                // get columns from the logger's formats.
                if ((logger.logtype == LoggerInfo.LoggerTypes.ErrorLog) || (logger.logtype == LoggerInfo.LoggerTypes.Tomcat) ||
                      (logger.logtype == LoggerInfo.LoggerTypes.AMP))
                {
                    dlv.ErrorLogFMode = true;
                }
                dlv.LogType = logger.logtype;

                // Layout stays suspended until the lines are loaded, and it resumes near the end
                // of the method.
                dlv.SuspendLayout();
                dlv.View = System.Windows.Forms.View.Details;
                dlv.Dock = DockStyle.Fill;
                dlv.AllowColumnReorder = true;

                if ((logger.logtype == LoggerInfo.LoggerTypes.ErrorLog) || (logger.logtype == LoggerInfo.LoggerTypes.Tomcat))
                {
                    DLVColumnHeader notifyColumnHeader1 = new DLVColumnHeader("Datetime", 150, HorizontalAlignment.Left);
                    notifyColumnHeader1.SortOrder = "n";
                    dlv.Columns.Add(notifyColumnHeader1);

                    DLVColumnHeader notifyColumnHeader2 = new DLVColumnHeader("Type", 150, HorizontalAlignment.Left);
                    notifyColumnHeader2.SortOrder = "n";
                    dlv.Columns.Add(notifyColumnHeader2);

                    DLVColumnHeader notifyColumnHeader3 = new DLVColumnHeader("src", 250, HorizontalAlignment.Left);
                    notifyColumnHeader3.SortOrder = "x";
                    dlv.Columns.Add(notifyColumnHeader3);

                    DLVColumnHeader notifyColumnHeader4 = new DLVColumnHeader("line", 40, HorizontalAlignment.Right);
                    notifyColumnHeader4.SortOrder = "i";
                    dlv.Columns.Add(notifyColumnHeader4);

                    DLVColumnHeader notifyColumnHeader5 = new DLVColumnHeader("Message", 70, HorizontalAlignment.Right);
                    notifyColumnHeader5.SortOrder = "i";
                    dlv.Columns.Add(notifyColumnHeader5);

                    // A saved width of -1 means no width was saved, so the default width given
                    // above is kept.
                    if (AppSettings.columnE_W1 != -1)
                    {
                        notifyColumnHeader1.Width = AppSettings.columnE_W1;
                    }
                    if (AppSettings.columnE_W2 != -1)
                    {
                        notifyColumnHeader2.Width = AppSettings.columnE_W2;
                    }
                    if (AppSettings.columnE_W3 != -1)
                    {
                        notifyColumnHeader3.Width = AppSettings.columnE_W3;
                    }
                    if (AppSettings.columnE_W4 != -1)
                    {
                        notifyColumnHeader4.Width = AppSettings.columnE_W4;
                    }
                    if (AppSettings.columnE_W5 != -1)
                    {
                        notifyColumnHeader5.Width = AppSettings.columnE_W5;
                    }
                }
                else if (logger.logtype == LoggerInfo.LoggerTypes.AMP)
                {
                    DLVColumnHeader notifyColumnHeader1 = new DLVColumnHeader("Date", 150, HorizontalAlignment.Left);
                    notifyColumnHeader1.SortOrder = "n";
                    dlv.Columns.Add(notifyColumnHeader1);

                    DLVColumnHeader notifyColumnHeader2 = new DLVColumnHeader("Type", 150, HorizontalAlignment.Left);
                    notifyColumnHeader2.SortOrder = "n";
                    dlv.Columns.Add(notifyColumnHeader2);

                    DLVColumnHeader notifyColumnHeader3 = new DLVColumnHeader("FileName", 200, HorizontalAlignment.Left);
                    notifyColumnHeader3.SortOrder = "x";
                    dlv.Columns.Add(notifyColumnHeader3);

                    DLVColumnHeader notifyColumnHeader4 = new DLVColumnHeader("StackTrace", 200, HorizontalAlignment.Left);
                    notifyColumnHeader4.SortOrder = "x";
                    dlv.Columns.Add(notifyColumnHeader4);

                    DLVColumnHeader notifyColumnHeader5 = new DLVColumnHeader("line", 70, HorizontalAlignment.Right);
                    notifyColumnHeader5.SortOrder = "i";
                    dlv.Columns.Add(notifyColumnHeader5);

                    DLVColumnHeader notifyColumnHeader6 = new DLVColumnHeader("Message", 200, HorizontalAlignment.Left);
                    notifyColumnHeader6.SortOrder = "i";
                    dlv.Columns.Add(notifyColumnHeader6);

                    // AMP logs share saved widths W1 to W5 with error logs and add W6 for their
                    // sixth column.
                    if (AppSettings.columnE_W1 != -1)
                    {
                        notifyColumnHeader1.Width = AppSettings.columnE_W1;
                    }
                    if (AppSettings.columnE_W2 != -1)
                    {
                        notifyColumnHeader2.Width = AppSettings.columnE_W2;
                    }
                    if (AppSettings.columnE_W3 != -1)
                    {
                        notifyColumnHeader3.Width = AppSettings.columnE_W3;
                    }
                    if (AppSettings.columnE_W4 != -1)
                    {
                        notifyColumnHeader4.Width = AppSettings.columnE_W4;
                    }
                    if (AppSettings.columnE_W5 != -1)
                    {
                        notifyColumnHeader5.Width = AppSettings.columnE_W5;
                    }
                    if (AppSettings.columnE_W6 != -1)
                    {
                        notifyColumnHeader6.Width = AppSettings.columnE_W6;
                    }
                }
                else if (logger.logtype == LoggerInfo.LoggerTypes.ANALOG)
                {
                    // Looks for the first line that starts with "LogFormat", ignoring case, and
                    // uses the text after those nine characters as the format. For example,
                    // "LogFormat %h %t" gives "%h %t". If no such line exists, the logger's
                    // formats stay unchanged.
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.None);
                    StreamReader sr = new StreamReader(fs);
                    string line = string.Empty;
                    while (line != null)
                    {
                        line = sr.ReadLine();
                        if (line != null && line.StartsWith("LogFormat", StringComparison.OrdinalIgnoreCase) == true)
                        {
                            // parse dynamic log format
                            string value = line.Substring(9).Trim();
                            logger.ResetFormats(value);
                            break;
                        }
                    }
                    fs.Close();
                    sr.Dispose();
                    fs.Dispose();
                    updateDLV(dlv, logger);
                    // Visible columns come from the configured column list together with the
                    // logger's formats.
                    dlv.ColumnsVisible = LogColumn.ColumnsToAdd(AppSettings.logColumns, logger.LLC_Formats);
                }
                else
                {
                    updateDLV(dlv, logger);
                    dlv.ColumnsVisible = LogColumn.ColumnsToAdd(AppSettings.logColumns, logger.LLC_Formats);
                }
                // Every new view gets the form's shared context menu and column-click handler.
                dlv.FullRowSelect = true;
                dlv.ContextMenuStrip = contextMenuStrip1;
                dlv.ColumnClick += new ColumnClickEventHandler(this.dlv_ColumnClick);

                logger.lv = dlv;
            }
            else
            {
                dlv = logger.lv;
            }

            // FileShare.ReadWrite allows reading a file that another process still has open for
            // writing.
            FileStream fs1 = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.SequentialScan);
            StreamReader sr1 = new StreamReader(fs1);
            if (partial_load == true)
            {
                // Starts truncateSize bytes before the end of the file. For example, with a 5 MB
                // file and a 1 MiB limit, only about the last 1 MiB is read. The ReadLine after
                // the seek throws away the broken line the seek lands in.
                fs1.Seek((long)AppSettings.truncateSize * -1, SeekOrigin.End);
                sr1.ReadLine();
                logger.partialLoaded = true;
            }
            List<LogLine> localLines = logger.loglines;
            // The logger's line list is locked while it is filled, so other code that locks the
            // same list never sees it half-built.
            lock (localLines)
            {
                updateDLV(sr1, logger);
                // After reading to the end, this is the file length at read time. It records where
                // reading stopped.
                logger.log_position = fs1.Position;
                sr1.Close();
                fs1.Dispose();
            }
            // The view shows every line now held by the logger.
            dlv.AllItems = logger.loglines;
            dlv.SetMode(DummyListViewMode.All);

            // newLogs keeps one tab per logger. A repeat call refreshes the existing view without
            // adding a second tab.
            if (newLogs.Contains(logger) == false)
            {
                newLogs.Add(logger);

                XtraTabPage xtp = new XtraTabPage();
                xtp.Text = Path.GetFileName(filename);
                xtp.Tag = logger;
                xtp.Controls.Add(dlv);
                xtp.CausesValidation = true;
                // For example, the tooltip reads "error.log (Partial load)" for a truncated file.
                // A date-range logger shows its start and end dates in short format instead.
                if (logger.readAll)
                {
                    if (logger.partialLoaded)
                    {
                        xtp.Tooltip = xtp.Text + " (Partial load)";
                    }
                    else
                    {
                        xtp.Tooltip = xtp.Text;
                    }
                }
                else
                {
                    xtp.Tooltip = xtp.Text + " (" + logger.dtStart.ToShortDateString() + " - " + logger.dtEnd.ToShortDateString() + ")";
                }
                this.xtraTabControl1.TabPages.Add(xtp);
                this.xtraTabControl1.SelectedTabPage = xtp;
            }
            // Selects the last line, then restores layout and focus once all items are in place.
            dlv.SelectLast();
            dlv.ResumeLayout();
            dlv.Focus();
            // The parser cache is cleared after each completed load.
            ParserCache.ClearCache();
        }
        catch (Exception ex)
        {
            // The view may already be stored in logger.lv at this point. The finally block still
            // restores the cursor before false is returned.
            Trace.WriteLine("Error in adding to display : " + ex.Message);
            return false;
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
        return true;
    }
}
