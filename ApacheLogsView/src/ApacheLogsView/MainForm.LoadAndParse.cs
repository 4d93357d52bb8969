/*
 * Loads Apache access logs, Apache error logs and W3C logs into one tab each and keeps re-reading
 * them so new lines appear, all as part of the main window. Opening a file goes from a menu
 * handler or the startup list to addLog(string, bool), which unpacks compressed files and picks a
 * line format. It then goes to addLog(LoggerInfo), which builds the list view and parses every
 * line through parseLine into the LoggerInfo's loglines. Each loaded LoggerInfo is kept in loggers
 * and stored as its tab's Tag. The timer later reopens each file at its saved log_position and
 * parses only the new lines, and changing tabs restores that tab's filter widgets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using DevExpress.XtraTab;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using ApacheLogsView.Utils;
using Organisation.KeyDE;
using GARVEDEX.Reports;
using GARVEDEX.DBHelp;
using System.ComponentModel.Design.Serialization;

namespace ApacheLogsView
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every log that loaded successfully, in load order; timer1_Tick walks this list to pick
        /// up lines appended since the last read.
        /// </summary>
        private List<LoggerInfo> loggers = new List<LoggerInfo>();
        /// <summary>
        /// Characters stripped from a field when it fails to parse as a number, so quoted and
        /// pipe-separated values such as \"200\" from the db1 format still give 200.
        /// </summary>
        private char[] _trims = { '\\',' ', '\"', '|', ',' };
        /// <summary>
        /// Selects the filter menu item whose text goes on the split button: 1 to 4 map to the four
        /// include/exclude items, and any other value, such as the 0 set for unfiltered tabs, shows
        /// "Apply Filter".
        /// </summary>
        int FilterMode = 1;
        /// <summary>
        /// Marked volatile so a read on one thread sees the latest value written on any other
        /// thread.
        /// </summary>
        private volatile bool searchContinue = true;
        /// <summary>
        /// The loading form runs on its own thread so it can show while InitializeComponent and
        /// MainForm_Load do their work; MainForm_Load closes it in its finally block.
        /// </summary>
        public MainForm()
        {
            //use the load form
            tlf = new Thread(new ThreadStart(LoadForm.LoadFormShow));
            tlf.Start();
            InitializeComponent();
            toolStripStatusDonate.Click +=new EventHandler(toolStripStatusDonate_Click);
            // Starts with the gated menu items disabled; MainForm_Load enables them again only
            // when the stored key checks out.
            UnLockGARVEDEX(false);
            toolStripComboBox1.Items.AddRange(StatusToolStripCodes.AccessCodes);
        }

        void toolStripStatusDonate_Click(object sender, EventArgs e)
        {
           // Passing a web address to Process.Start hands it to the shell, which opens it in the
           // default browser.
           System.Diagnostics.Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=donations%40mail%2eexample&item_name=Apache%20Log%20Viewer&no_shipping=1&no_note=1&tax=0&currency_code=EUR&lc=MT&bn=PP%2dDonationsBF&charset=UTF%2d8");

        }

        /// <summary>
        /// Restores window geometry and shared settings, reopens logs, checks the stored key and
        /// finally starts the refresh timer. Each stage swallows its own errors, so one bad log
        /// file or key cannot stop the form from opening.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {

                // Prefs must be set before any addLog call, because addLog reads truncation and
                // column-width settings from it.
                Prefs pr = Prefs.Load(Prefs.Filename);
                // Sizes of 10 or less are treated as unset and leave the designer size; the same
                // threshold applies at the end of this method.
                if (pr.sizex > 10)
                    this.Width = pr.sizex;
                if (pr.sizey > 10)
                    this.Height = pr.sizey;
                if (pr.maximised)
                    this.WindowState = FormWindowState.Maximized;
                if (pr.x >= 0 && pr.y >= 0)
                    this.Location = new Point(pr.x, pr.y);
                prefs = pr;
                // Shared statically with every DummyListView, so all tabs use the same preferences
                // object.
                DummyListView.prefs = pr;
                ip2country = new IP2Country();
                Statistics.topNumber = prefs.topNumber;
                
                //1. check for -auto		
                if (pr.monitorAuto)
                {
                    // Logs saved from an earlier session are reopened with their stored
                    // LoggerInfo, which keeps the format, range and truncation choices they were
                    // opened with.
                    foreach (LoggerInfo li in pr.logsToView)
                    {
                        // A file that fails to open is skipped silently, so the remaining saved
                        // logs still load.
                        try
                        { 
                            addLog(li);
                            if (Program.LowMemory)
                                System.GC.Collect();
                        }
                        catch { }
                    }
                }
                //2. check for command line files
                if (Program.filesToOpen != null)
                {
                    bool errorlog;
                    // IsErrorLog decides the log type for each command-line file, and its result
                    // chooses between the error-log path and the access-log path with its options
                    // dialog.
                    foreach (string str in Program.filesToOpen)
                    {
                        try
                        {
                            errorlog = IsErrorLog(str);
                            addLog(str, !errorlog);
                            if (Program.LowMemory)
                                System.GC.Collect();
                        }
                        catch
                        {
                        }
                    }
                }
                // 3. which tab is selected
                if (prefs.selTab >= 0)
                {
                    // The saved tab index is used only if that many tabs actually opened, since
                    // some files may have failed to load.
                    if (tabControl1.TabPages.Count > prefs.selTab)
                    {
                        tabControl1.SelectedTabPageIndex = prefs.selTab;
                    }
                }
                // A key that cannot be decoded or checked throws, and the catch treats that as a
                // locked copy instead of failing the load.
                try
                {
                    if (!string.IsNullOrEmpty(prefs.Key))
                    {
                        string orgKeyDe = KeyDE.DecodeKey(prefs.Key);
                        unlockedVersion = KeyDE.CheckKey(orgKeyDe);
                    }

                }
                catch (Exception ex) 
                {
                    unlockedVersion = false;
                }
                if (!unlockedVersion)
                {
                    lbStatusStripNotify.Text = "Welcome to ApacheLogsViewer...Please Donate, Thanks";
                    UnLockGARVEDEX(false);
                }
                else
                {
                    lbStatusStripNotify.Text = "Welcome to ApacheLogsViewer";
                    UnLockGARVEDEX(true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error Load: " + ex.Message);
                // Prefs is still null only if Prefs.Load itself threw; a default object replaces
                // it so the timer setup below can read prefs.
                if (prefs == null)
                {
                    prefs = new Prefs();
                }
            }
            finally
            {
                // Runs on success and on failure, so the loading form is always closed once
                // loading ends.
                LoadForm.CloseLoadForm();
            }


                //check for updates
                if (prefs.checkupdates)
                {
                    Thread t = new Thread(new ThreadStart(checkupdate));
                    t.Start();
                }
                // refreshtimeout is stored in seconds, so a value of 5 gives a 5000 ms interval.
                timer1.Interval = prefs.refreshtimeout * 1000; //must be in ms
                timer1.Enabled = true;
                timer1.Start();

                System.GC.Collect();
                // Falls back to 668 x 460 when neither prefs nor the designer left a usable size.
                if (this.Width <= 10)
                    this.Width = 668;
                if (this.Height <= 10)
                    this.Height = 460;
            
        }

        /// <summary>
        /// Optionally forces a collection and then asks Windows to trim the process working set.
        /// The trim runs in a 64-bit process, in low-memory mode, or when force is true.
        /// </summary>
        private static void FreeMem(bool force)
        {
            if (Program.LowMemory)
                System.GC.Collect();

            if ((IntPtr.Size == 8) || (Program.LowMemory) || (force))
            {
                try
                {
                    System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();

                    // With -1 for both the minimum and the maximum, the Win32 call removes as many
                    // pages as possible from the working set; any failure is ignored.
                    SetProcessWorkingSetSize(proc.Handle, -1, -1);
                    proc.Dispose();
                    proc = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Trims memory once the form is first shown, after the start-up loading has finished, then
        /// moves to the tray if that was asked for at launch.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            FreeMem(true);
            if (Program.ToTray)
                minimiseToTrayToolStripMenuItem_Click(sender, e);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Enables or disables the gated drop-down entries together. The six parent items at the
        /// end are always re-enabled, so the menus stay open-able and only their entries follow
        /// enable.
        /// </summary>
        private void UnLockGARVEDEX(bool enable)
        {
            int i = 0;
            foreach (ToolStripItem dditem in statisticsToolStripMenuItem.DropDown.Items)
            {
                // i starts at 0 only for the first statistics entry, which is skipped; after that
                // i is 5 or more and never returns to 0, so every later entry follows enable.
                if (i == 0)
                {
                    i = 5;
                    continue;
                }
                dditem.Enabled = enable;
                i++;
            }
            foreach (ToolStripItem dditem in reportsToolStripMenuItem.DropDown.Items)
            {
                dditem.Enabled = enable;
            }
            foreach (ToolStripItem dditem in visitsToolStripMenuItem.DropDown.Items)
            {
                dditem.Enabled = enable;
            }
            foreach (ToolStripItem dditem in hitsPerHourToolStripMenuItem.DropDown.Items)
            {
                dditem.Enabled = enable;
            }

            userAgentToolStripMenuItem.Enabled = true;
            visitMonthToolStripMenuItem.Enabled = true;
            hitsPerHourToolStripMenuItem.Enabled = true;
            report1ToolStripMenuItem.Enabled = true;
            worldToolStripMenuItem.Enabled = true;
            visitsToolStripMenuItem.Enabled = true;

        }

        /// <summary>
        /// Error logs skip the load-options dialog and are always read in full.
        /// </summary>
        private void toolStripBtnAddErrLog_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All Files|*.*|Log files|*.log|Txt files|*.txt|GZip files|*.gz";
            ofd.Title = "Open Apache Error Log";
            DialogResult dr = ofd.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            string filename = ofd.FileName;
            addLog(filename, false);
            FreeMem(true);
        }

        private void addLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All Files|*.*|Log files|*.log|Txt files|*.txt|GZip files|*.gz";
            ofd.Title = "Open Apache Access Log";
            DialogResult dr = ofd.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            string filename = ofd.FileName;
            addLog(filename, true);
            
            FreeMem(true);
        }

        /// <summary>
        /// Prepares one file for loading. It unpacks gzip or zip input to a temporary .log file,
        /// asks for the line format and date range for access logs, builds a LoggerInfo for the
        /// chosen preset or custom format string, and hands it to addLog(LoggerInfo). It returns
        /// false only if the file is missing or the inner load fails.
        /// </summary>
        private bool addLog(string filename, bool accesslog)
        {
            if (!File.Exists(filename))
                return false;
            bool compressed = false;
            // IsCompressed returns 1 for gzip and 2 for zip; 0 or less means the file is read as
            // it is.
            int res = UnCompress.IsCompressed(filename);
            if (res > 0)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The unpacked copy sits next to the original with a "$_" prefix; for example
                    // C:\logs\access.log.gz becomes C:\logs\$_access.log.log. Any older copy with
                    // that name is deleted first.
                    string tempfilename = Path.GetDirectoryName(filename) + "\\$_" + Path.GetFileNameWithoutExtension(filename) + ".log";
                    if( File.Exists(tempfilename ))
                        File.Delete(tempfilename);
                    bool uncomp = false;
                    if (res == 1)
                    {
                        uncomp = UnCompress.UnGZip(filename, tempfilename);
                    }
                    else if (res == 2 )
                    {
                        uncomp = UnCompress.UnZip(filename, tempfilename);
                    }
                    // If unpacking fails, filename still points at the original file and
                    // compressed stays false, so the raw file is read as text.
                    if (uncomp)
                    {
                        filename = tempfilename;
                        compressed = true;
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            LoggerInfo li;
            string logt;
            DateTime dt_start = DateTime.Now;
            DateTime dt_end = DateTime.Now;
            bool readall = true;
            // For access logs the dialog fills the format name, whether to read everything, and
            // the start and end of the date range used by parseLine when readall is false.
            if (accesslog == true)
                LoadFileOptions.ShowLoadFileOptionsForm(out logt, out readall, out dt_start, out dt_end);
            else
            {
                logt = "error";
                readall = true;
            }

           // Known preset names map to Apache LogFormat strings, "error" and "W3C" select the
           // other parsers, and any other text is used directly as a custom format.
           switch (logt)
            {
                case "common":
                    li = new LoggerInfo(filename, 0);
                    break;
                case "combined":
                    li = new LoggerInfo(filename, 0, "%h %l %u %t \"%r\" %>s %b %{Referer}i %{User-Agent}i");
                    break;
                case "cvh":
                    li = new LoggerInfo(filename, 0, "%v %h %l %u %t \"%r\" %>s %b %{Referer}i %{User-Agent}i");
                    break;
                case "cvh2":
                    li = new LoggerInfo(filename, 0, "%h %l %u %t \"%r\" %>s %b %v %{Referer}i %{User-Agent}i");
                    break;
                case "cvh1":
                    li = new LoggerInfo(filename, 0, "%v %h %l %u %t \"%r\" %>s %b");
                    break;
                case "error":
                    li = new LoggerInfo(filename, 0, "[Date] [Code] [IP Address] Msg");
                    break;
                case "db1":
                    // The db1 format quotes every field and separates them with '|', so split is
                    // changed to match; parseAccessLogEntry then strips the leftover quotes with
                    // _trims.
                    li = new LoggerInfo(filename, 0, "\\\"%h\\\"|\\\"%l\\\"|\\\"%u\\\"|\\\"%t\\\"|\\\"%r\\\"|\\\"%>s\\\"|\\\"%b\\\"|\\\"%{Referer}i\\\"|\\\"%{User-Agent}i\\\"");
                    li.split = '|';
                    break;
                case "w3c":
                    li = new LoggerInfo(filename, 0, "W3C");
                    break;
                default:
                    // Anything the options dialog returns that is not a preset is treated as a
                    // user-typed LogFormat string.
                    li = new LoggerInfo(filename, 0, logt);
                    break;
            }
            li.readAll = readall;
            li.dtStart = dt_start;
            li.dtEnd = dt_end;
            li.compressed = compressed;
            return addLog(li);
        }
        
        /// <summary>
        /// Creates the list view and tab for one log, parses the whole file (or only its tail when
        /// truncation applies) into loginfo.loglines, records the end position for later tailing
        /// and registers the log in loggers. Any exception returns false without adding a tab.
        /// </summary>
        private bool addLog(LoggerInfo loginfo)
        {
            string filename = loginfo.filename;
            if (!File.Exists(filename))
                return false;
            this.Cursor = Cursors.WaitCursor;
            try
            {

                // truncate logs?
                bool truncate = false;
                // A missing or non-positive truncation size defaults to 1048576 bytes (1 MiB).
                if (prefs.truncateSize <= 0) prefs.truncateSize = 1048576;
                
                // Truncation applies only to whole-file reads; a date-range load always scans the
                // entire file so no lines inside the range are lost.
                if (prefs.trunctateLogs && loginfo.readAll)
                {
                    FileInfo fi = new FileInfo(filename);
                    if (fi.Length > prefs.truncateSize)
                    {
                        truncate = true;
                    }
                }
                //create a tab
                DummyListView lv = new DummyListView();
                lv.SuspendLayout();
              
                lv.View = View.Details;
                lv.Dock = DockStyle.Fill;
                ColumnHeader cIPaddr = lv.Columns.Add("IP Address", 150, HorizontalAlignment.Left);
                ColumnHeader cDate = lv.Columns.Add("Date", 150, HorizontalAlignment.Left);
                ColumnHeader cReq = lv.Columns.Add("Request", 250, HorizontalAlignment.Left);
                ColumnHeader cStat = lv.Columns.Add("Status Code", 40, HorizontalAlignment.Right);
                ColumnHeader cSize = lv.Columns.Add("Size", 70, HorizontalAlignment.Right);
                ColumnHeader cCountry = lv.Columns.Add("Country", 70, HorizontalAlignment.Right);
                
                lv.AllowColumnReorder = true;
                // Error logs reuse the access-log columns: Request shows the message, Status Code
                // shows the severity, and Size is removed.
                if (loginfo.errorLog == true)
                {
                    cReq.Text = "Message";
                    cStat.Text = "Code";
                    lv.Columns.Remove(cSize);
                }
                // this is user defined sizes for each column
                if (prefs.columnW1 != -1)
                    cIPaddr.Width = prefs.columnW1;
                if (prefs.columnW2 != -1)
                    cDate.Width = prefs.columnW2;
                if (prefs.columnW3 != -1)
                    cReq.Width = prefs.columnW3;
                if (prefs.columnW4 != -1)
                    cStat.Width = prefs.columnW4;
                if (prefs.columnW5 != -1)
                    cSize.Width = prefs.columnW5;
                if (prefs.columnW6 != -1)
                    cCountry.Width = prefs.columnW6;
                // common log files - no referer and useragent
                if (loginfo.logtype == 2) //w3c
                {
                    // W3C logs always get Referrer and User Agent columns, because their fields
                    // are only known once the #Fields line is read.
                    ColumnHeader cRefer = lv.Columns.Add("Referrer", 250, HorizontalAlignment.Left);
                    loginfo.addReferer = true;
                    if (prefs.columnW7 != -1)
                        cRefer.Width = prefs.columnW7;

                    ColumnHeader cUagent = lv.Columns.Add("User Agent", 150, HorizontalAlignment.Left);
                    loginfo.addUserAgent = true;
                    if (prefs.columnW8 != -1)
                        cUagent.Width = prefs.columnW8;
                }
                else
                {
                    // For Apache formats, the Referrer and User Agent columns are added only when
                    // the format contains those parts; addReferer and addUserAgent record the
                    // choice for the list view.
                    foreach (LogLineComponents l in loginfo.LLC_Formats)
                    {
                        if (l == LogLineComponents.REFERER)
                        {
                            ColumnHeader cRefer = lv.Columns.Add("Referrer", 250, HorizontalAlignment.Left);
                            loginfo.addReferer = true;
                            if (prefs.columnW7 != -1)
                                cRefer.Width = prefs.columnW7;
                        }
                        else if (l == LogLineComponents.USERAGENT)
                        {
                            ColumnHeader cUagent = lv.Columns.Add("User Agent", 150, HorizontalAlignment.Left);
                            loginfo.addUserAgent = true;
                            if (prefs.columnW8 != -1)
                                cUagent.Width = prefs.columnW8;
                        }
                    }
                }

                lv.FullRowSelect = true;
                // right hand clicking menu
                lv.ContextMenuStrip = contextMenuStripItems;
                
                string str = string.Empty;
                loginfo.lv = lv;
                // FileShare.ReadWrite lets the file be opened while the web server still has it
                // open for writing.
                FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, BUFF_SIZE, FileOptions.None);
                StreamReader sr = new StreamReader(fileStream);
                // The seek happens before the reader has buffered anything, so reading starts
                // truncateSize bytes before the end of the file.
                if (truncate == true)
                {
                    // The seek lands in the middle of a line, so that partial first line is read
                    // and dropped.
                    fileStream.Seek(prefs.truncateSize * -1, SeekOrigin.End);
                    sr.ReadLine(); // first line could be incomplete - so ignore it
                }
                // Each line is parsed through the two-argument parseLine, which applies the date
                // range when readAll is false.
                while ((str = sr.ReadLine()) != null)
                {
                    parseLine(ref str, loginfo);
                }
                // Saved so timer1_Tick can resume reading from here and parse only the lines
                // appended later.
                loginfo.log_position = fileStream.Position;
                sr.Close();
                fileStream.Dispose();

                // The log is registered for tailing only after the whole file parsed; a failure
                // above leaves it out of loggers.
                loggers.Add(loginfo);
                lv.AllItems = loginfo.loglines;
                lv.SetFilterMode(false);
                XtraTabPage tp = new XtraTabPage();
                tp.Text = Path.GetFileName(filename);
                // The LoggerInfo in the tab's Tag is how tab changes and other handlers find a
                // page's log state.
                tp.Tag = loginfo;
                tp.Controls.Add(lv);
                tp.CausesValidation = true;
                // Date-range loads show the range in the tooltip so they can be told apart from
                // full loads of the same file.
                if (loginfo.readAll)
                {
                    tp.Tooltip = tp.Text;
                }
                else
                {
                    tp.Tooltip = tp.Text + " " +
                        loginfo.dtStart.ToShortDateString() + " - " +
                        loginfo.dtEnd.ToShortDateString();
                }
                tabControl1.TabPages.Add(tp);
                tabControl1.SelectedTabPage = tp;
                lv.SelectLast();
                lv.ResumeLayout();
                lv.Focus();
                
            }
            catch
            {
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


            return true;
        }

        /// <summary>
        /// Syncs the shared filter toolbar with the newly selected tab. A filtered tab restores its
        /// saved IP text, code, mode and request type; an unfiltered tab clears them. The
        /// status-code list is switched to error or access codes, and the split button shows the
        /// active filter mode.
        /// </summary>
        private void tabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {

            if (e.Page == null)
                return;
            // Every page gets a LoggerInfo in its Tag when addLog creates it.
            LoggerInfo li = (LoggerInfo)e.Page.Tag;
            if (li.filtermode)
            {
                // update the widgets
                try
                {
                    // The saved mode replaces the form-wide FilterMode, which the switch below
                    // uses to choose the split-button text.
                    FilterMode = li.filtermodecode;
                    this.SetFilterModeColors(true);
                    // Long IP filters are cut for display while the full text stays in Tag: a
                    // 580-character filter shows 550 characters, and one of 600 or more shows 600.
                    if (li.filterip.Length > 550)
                    {
                        this.toolStripTboxIP.Text = li.filterip.Length >= 600 ? 
                            li.filterip.Substring(0, 600) : li.filterip.Substring(0, 550);
                    }
                    else
                        this.toolStripTboxIP.Text = li.filterip;
                    this.toolStripTboxIP.Tag = li.filterip;
                    this.toolStripComboBox1.Text = li.filtercode;
                }
                catch
                {
                }
                switch (li.filterrtype)
                {
                    case 0:
                        this.tStripDDBtnRequestType.Text = "All";
                        break;
                    case 1:
                        this.tStripDDBtnRequestType.Text = "GET";
                        break;
                    case 2:
                        this.tStripDDBtnRequestType.Text = "HEAD";
                        break;
                    case 3:
                        this.tStripDDBtnRequestType.Text = "POST";
                        break;
                    case 4:
                        this.tStripDDBtnRequestType.Text = "TRACE";
                        break;
                    case 9:
                        this.tStripDDBtnRequestType.Text = "Others";
                        break;
                    default:
                            break;
                }
                this.tStripDDBtnRequestType.Tag = li.filterrtype.ToString();
            }
            else
            {
                // Mode 0 matches no menu item below, so the split button falls back to "Apply
                // Filter".
                FilterMode = 0;
                this.SetFilterModeColors(false);
                this.toolStripTboxIP.Text = string.Empty;
                this.toolStripTboxIP.Tag = null;
                this.toolStripComboBox1.Text = string.Empty;
                this.tStripDDBtnRequestType.Text = "All";
                this.tStripDDBtnRequestType.Tag = "0";
            }

            // Error logs filter by severity names and have no request method, so the request-type
            // button is disabled for them.
            this.toolStripComboBox1.Items.Clear();
            if (li.errorLog)
            {
                this.toolStripComboBox1.Items.AddRange(StatusToolStripCodes.ErrorCodes);
                this.tStripDDBtnRequestType.Enabled = false;
            }
            else
            {
                this.toolStripComboBox1.Items.AddRange(StatusToolStripCodes.AccessCodes);
                this.tStripDDBtnRequestType.Enabled = true;
            }
            
            ToolStripMenuItem ddItem=null;
            // Only modes 1 to 4 match a menu item; any other value leaves ddItem null.
            switch (FilterMode)
            {
                case 1:
                    ddItem = includeBothToolStripMenuItem;
                    break;
                case 2:
                    ddItem = excludeBothToolStripMenuItem;
                    break;
                case 3:
                    ddItem = includeIPExcludeCodeToolStripMenuItem;
                    break;
                case 4:
                    ddItem = excludeIPIncludeCodeToolStripMenuItem;
                    break;
            }
            if (ddItem != null)
            {
                    string str = ddItem.Text;
                    // Drops the parenthesised part and the character before it, so an item text
                    // such as "Name (x)" becomes "Name".
                    if( str.IndexOf('(') > 0)
                        str = str.Substring(0, str.IndexOf('(')-1);
                    this.toolStripSplitButton1.Text = str;
            }
            else
            {
                this.toolStripSplitButton1.Text = "Apply Filter";
            }
        }

        /// <summary>
        /// Tails every fully loaded log on each tick. Each file is reopened at its saved position,
        /// new lines are parsed into its loglines, and the position is stored again. Errors for one
        /// file are logged and do not stop the others. Every 80th tick also trims memory.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (LoggerInfo li in loggers)
            {
                // Date-range loads are not tailed, so their contents stay fixed to the range
                // chosen when they were opened.
                if (li.readAll == false)
                    continue;
                try
                {

                    // A new stream is opened on each tick, so a file the server replaced or
                    // reopened is simply read again from the saved offset.
                    FileStream fileStream = new FileStream(li.filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, BUFF_SIZE, FileOptions.None);
                    //seek
                    fileStream.Seek(li.log_position, SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(fileStream);
                    string str = string.Empty;

                    //!li.filtermode - if filter mode is on don't add to the list
                    bool addtolist = true;
                    // The three-argument parseLine below appends every parsed line to loglines,
                    // whatever the value passed.
                    if (li.filtermode)
                        addtolist = false;
                    while ((str = sr.ReadLine()) != null)
                    {
                        parseLine(ref str, li, addtolist);
                    }
                    // Saved only after all available lines were read; if an exception skips this
                    // line, the next tick reads from the old position again.
                    li.log_position = fileStream.Position;
                    sr.Close();
                    // The visible count is updated only for unfiltered views; a filtered view
                    // keeps showing its filtered set.
                    if (!li.lv.FilterMode)
                        li.lv.TotalItems = li.loglines.Count;
                    if (prefs.scroll_last == true)
                        li.lv.SelectLast();
                    fileStream.Dispose();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error Timer1: " + ex.Message);
                }
            }
            lbStatusStripNotify.Text = "Update Completed " + DateTime.Now.ToString("HH:mm:ss");
            // With a 5-second interval, 80 ticks means the working set is trimmed about every 400
            // seconds.
            FreeMemCounter++;
            if ((FreeMemCounter % 80) == 0)
                FreeMem(true);
        }

        /// <summary>
        /// Used for the initial load: the parser is chosen by errorLog first, then logtype 0
        /// (Apache format) or 2 (W3C). Any other logtype and unparsable lines add nothing. When
        /// readAll is false, only entries strictly between dtStart and dtEnd are kept.
        /// </summary>
        private void parseLine(ref string str, LoggerInfo loginfo)
        {
            LogLine ll;
            if (loginfo.errorLog)
                ll = parseErrorLogEntry(ref str);
            else if (loginfo.logtype == 0)
                ll = parseAccessLogEntry(ref str, loginfo);
            else if (loginfo.logtype == 2)
                ll = parseAccessLogEntryW3C(ref str, loginfo);
            else
                return;
            // A null result is a line the parser rejected or a W3C directive line, and it is
            // skipped.
            if (ll == null)
                return;
            
            // Both range bounds are exclusive, so an entry stamped exactly at dtStart or dtEnd is
            // left out.
            if (loginfo.readAll == true)
            {
                loginfo.loglines.Add(ll);
            }
            else if (ll.dt > loginfo.dtStart && ll.dt < loginfo.dtEnd)
            {
                loginfo.loglines.Add(ll);
            }

        }

        /// <summary>
        /// Used by the timer for tailing: same parser choice as the overload above, but each parsed
        /// entry is appended with no date-range check, which suits the timer because it only tails
        /// readAll logs.
        /// </summary>
        private void parseLine(ref string str, LoggerInfo loginfo, bool addtolist)
        {
            LogLine ll;
            if (loginfo.errorLog)
                ll = parseErrorLogEntry(ref str);
            else if (loginfo.logtype == 0)
                ll = parseAccessLogEntry(ref str, loginfo);
            else if (loginfo.logtype == 2)
                ll = parseAccessLogEntryW3C(ref str, loginfo);
            else
                return;
            if (ll == null)
                return;

            // Appends to the underlying list only; timer1_Tick updates the view's TotalItems
            // afterwards.
            loginfo.loglines.Add(ll);
        }

        public LogLine parseErrorLogEntry(ref string line)
        {
            LogLine rll = new LogLine();
            try
            {
                // date
                int date_e = line.IndexOf(']', 5);
                // The search for ']' starts at index 5 to skip the opening bracket; the date text
                // between the brackets must match "ddd MMM dd HH:mm:ss yyyy" exactly.
                string datestr = line.Substring(0, date_e).Trim("[] ".ToCharArray());
                rll.dt = DateTime.ParseExact(datestr, "ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture.DateTimeFormat);
                // code
                int code_e = line.IndexOf(']', date_e + 2);
                // Each bracket is cut from the previous ']' up to the next one, and then trimmed
                // of brackets and spaces; for example "] [error" becomes "error".
                string codestr = line.Substring(date_e, code_e - date_e).Trim("[] ".ToCharArray());
                // Allow the codes to be translated
                switch (codestr)
                {
                    case "emerg":
                        rll.code = 1;
                        break;
                    case "alert":
                        rll.code = 2;
                        break;
                    case "crit":
                        rll.code = 3;
                        break;
                    case "error":
                        rll.code = 4;
                        break;
                    case "warn":
                        rll.code = 5;
                        break;
                    case "notice":
                        rll.code = 6;
                        break;
                    case "info":
                        rll.code = 7;
                        break;
                    case "debug":
                        rll.code = 8;
                        break;
                    default:
                        rll.code = 0;
                        break;
                }

                // ip address
                int req_e = line.IndexOf(']', code_e + 2);
                string ipstr = line.Substring(code_e, req_e - code_e).Trim("[] ".ToCharArray());
                // request
                string req = line.Substring(req_e + 2);

                string ipaddress = ipstr.Substring(ipstr.IndexOf(' ') + 1);
                rll.SetCountry(ip2country.getCountryName(ipaddress));
                rll.request = req;
                rll.ipaddr = ipaddress;
                // The referrer and user-agent fields hold the raw third bracket and the severity
                // word, which fill the extra columns of an error log.
                rll.referrer = ipstr;
                rll.useragent = codestr;
            }
            catch(Exception e)
            {
                return null;
            }
            return rll;
        }
        
        /// <summary>
        /// Walks the components in li.LLC_Formats in order, keeping start_e at the delimiter before
        /// the next field and cutting each field out with Substring. Numeric fields are parsed at
        /// the end, falling back to trimmed text. Any out-of-range index or unparsable date throws,
        /// and the catch returns null so the line is dropped.
        /// </summary>
        public LogLine parseAccessLogEntry(ref string s, LoggerInfo li)
        {
            string status = null;
            string size = null;
            string date_str = null;
            string timeshiftstr = null;
            LogLine ll = new LogLine();
            try
            {
                int start_e = 0;
                int end_e = 0;
                LogLineComponents[] LLC = li.LLC_Formats;
                char delimiter = li.split;
                int length = LLC.Length;
                int i;
                // Every case expects start_e to sit on the character just before its field, which
                // is why each case moves start_e to the end of what it consumed.
                for (i = 0; i < length; i++)
                {
                    // Stops early once the cursor has passed the end of a short line; any fields
                    // not reached stay null, and the date parse below throws if no time was read.
                    if (start_e > s.Length)
                        break;
                    switch (LLC[i])
                    {
                        // 0 IP Address
                        case LogLineComponents.HOST:
                            // The first field starts at index 0 because there is no delimiter
                            // before it; later host fields start just after the current delimiter.
                            int host_s = (i == 0) ? 0 : start_e + 1;
                            end_e = stringIndexOf(ref s, delimiter, host_s);
                            ll.ipaddr = s.Substring(host_s, end_e - host_s);
                            start_e = end_e;
                            break;
                        // 1 Logname 
                        case LogLineComponents.LOGNAME:
                            end_e = stringIndexOf(ref s, delimiter, start_e + 1);
                            ll.Logname = s.Substring(start_e + 1, end_e - (start_e + 1));
                            start_e = end_e;
                            break;
                        // 2 Username (password)?
                        case LogLineComponents.USER:
                            end_e = stringIndexOf(ref s, delimiter, start_e + 1);
                            ll.User = s.Substring(start_e + 1, end_e - (start_e + 1));
                            start_e = end_e;
                            break;
                        // 3 date
                        case LogLineComponents.TIME:
                            // For "[10/Oct/2000:13:55:36 -0700]", end_e is the '[' and date_e the
                            // ']'; date_str drops the last six characters to give
                            // "10/Oct/2000:13:55:36".
                            end_e = stringIndexOf(ref s, '[', start_e + 1);
                            int date_e = stringIndexOf(ref s, ']', end_e);
                            date_str = s.Substring(end_e + 1, date_e - (end_e + 1) - 6);
                            // The five characters before ']' are the offset, "-0700", which parses
                            // to the integer -700; start_e then sits on the character after ']'.
                            timeshiftstr = s.Substring(date_e - 5, 5);
                            start_e = date_e +1;
                            break;
                        case LogLineComponents.REQUEST1:
                            end_e = stringIndexOf(ref s, delimiter, start_e + 2);
                            ll.request = s.Substring(start_e + 1, end_e - (start_e + 1));
                            start_e = end_e;
                            break;
                        // The request is whatever lies between the next pair of double quotes, so
                        // spaces inside "GET /a b HTTP/1.0" do not split it; start_e moves past
                        // the closing quote.
                        case LogLineComponents.REQUEST2:
                            end_e = stringIndexOf(ref s, '"', start_e);
                            int end_2 = stringIndexOf(ref s, '"', end_e + 1);
                            ll.request = s.Substring(end_e + 1, end_2 - (end_e +1));
                            start_e = end_2 + 1;
                            break;
                        // 6 status code
                        case LogLineComponents.STATUS:
                        case LogLineComponents.STATUS2:
                            // stringIndexOf returns the string length when no delimiter follows,
                            // so a status or size that ends the line is still cut out whole.
                            int status_e = stringIndexOf(ref s, delimiter, start_e + 1);
                            status = s.Substring(start_e + 1, status_e - (start_e + 1));
                            start_e = status_e;
                            break;
                        // 7 size
                        case LogLineComponents.SIZE:
                            end_e = stringIndexOf(ref s, delimiter, start_e + 1);
                            size = s.Substring(start_e + 1, end_e - (start_e + 1));
                            start_e = end_e;
                            break;
                        // 8 referer
                        case LogLineComponents.REFERER:
                            // Referer and user agent are read from two characters past start_e
                            // (skipping delimiter and opening quote) to the next quote. A -99
                            // result means the line ended first, so the field is left unset.
                            end_e = stringIndexOf(ref s, '"', start_e + 2);
                            if (end_e == -99)
                                break;
                            ll.referrer = s.Substring(start_e + 2, end_e - (start_e + 2));
                            start_e = end_e + 1;
                            break;
                        // 9 useragent
                        case LogLineComponents.USERAGENT:
                            end_e = stringIndexOf(ref s, '"', start_e + 2);
                            if (end_e == -99)
                                break;
                            ll.useragent = s.Substring(start_e + 2, end_e - (start_e + 2));
                            start_e = end_e + 1;
                            break;
                        // The virtual host is only skipped over; its value is not stored.
                        case LogLineComponents.VIRTUALHOST:
                            end_e = stringIndexOf(ref s, delimiter, start_e + 2);
                            start_e = end_e;
                            break;
                        // Any other component is skipped by moving to the next delimiter.
                        default:
                            start_e = stringIndexOf(ref s, delimiter, start_e + 1);
                            break;
                    }
                }
                // The date must match "dd/MMM/yyyy:HH:mm:ss" in the invariant culture; a null
                // date_str from a format without a time field also throws here.
                ll.dt = DateTime.ParseExact(date_str, "dd/MMM/yyyy:HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat);
                int status_i =0;
                // If status is not a plain number it is trimmed of _trims; a value that is still
                // unusable becomes 400. In the same branch the IP and request are trimmed too,
                // since quoted formats leave their quotes on all fields.
                if (!int.TryParse(status, NumberStyles.Integer, CultureInfo.InvariantCulture, out status_i))
                {
                    status = status.Trim(_trims);
                    
                    int.TryParse(status, NumberStyles.Integer, CultureInfo.InvariantCulture, out status_i);
                    if (status_i == 0)
                    {
                        status_i = 400;
                    }
                    ll.ipaddr = ll.ipaddr.Trim(_trims);
                    ll.request = ll.request.Trim(_trims);
                }
                int size_i=0;
                // A size of "-" still fails after trimming, so TryParse leaves size_i at 0.
                if (!int.TryParse(size, NumberStyles.Integer, CultureInfo.InvariantCulture, out size_i))
                {
                    size = size.Trim(_trims);
                    int.TryParse(size, NumberStyles.Integer, CultureInfo.InvariantCulture, out size_i);
                }

                int timeshift = 0;
                // The offset string "-0700" parses directly; only a quoted or padded value needs
                // trimming first.
                if (!int.TryParse(timeshiftstr, NumberStyles.Integer, CultureInfo.InvariantCulture, out timeshift))
                {
                    timeshiftstr = timeshiftstr.Trim(_trims);
                    int.TryParse(timeshiftstr, NumberStyles.Integer, CultureInfo.InvariantCulture, out timeshift);
                }
                // The country is looked up from the final, trimmed IP address.
                ll.SetCountry(ip2country.getCountryName(ll.ipaddr));
                ll.code = status_i;
                ll.size = size_i;
                ll.timeshift = timeshift;
                
            }
            catch(Exception ex)
            {
                return null;
            }
            return ll;
        }

        // this check was done to drop the bottlneck of stringIndexOf with char because that created a 
        // whole new string to cast
        private static int stringIndexOf(ref string s, char c, int start)
        {
            // Returns -99 when start is already past the end of the string, and the string length
            // when the character is not found. Callers can therefore cut a last field up to the
            // line end, and they test for -99 before using the result.
            if (start >= s.Length)
                return -99;
            int pos = s.IndexOf(c, start);
            if (pos == -1)
                pos = s.Length;
            return pos;
        }

        /// <summary>
        /// Handles one W3C line. Directive lines update the field list or default date on li and
        /// return null. Data lines are walked field by field following li.Formats, with start and
        /// end cursors over the delimiter. The date and time, the method, URI and query, the client
        /// IP and the other known fields are combined into a LogLine. Any exception, including an
        /// empty line, returns null.
        /// </summary>
        public LogLine parseAccessLogEntryW3C(ref string line, LoggerInfo li)
        {
            try
            {
                // Directive lines must come before the data they describe, because the #Fields
                // list decides how every following line is cut.
                if (line[0] == '#')
                {
                    //  Find the fields
                    if (line.StartsWith("#Fields:",StringComparison.OrdinalIgnoreCase ))
                    {
                        // "#Fields:" is eight characters, so the rest of the line is the
                        // space-separated field list handed to ResetFormats.
                        string s = line.Substring(8).Trim();
                        li.ResetFormats(s);
                    }
                    else if (line.StartsWith("#Date:",StringComparison.OrdinalIgnoreCase ))
                    {
                        //13/Jul/2009:07:57:49
                        string tmp_d = line.Substring(6, 11).TrimStart();
                        // "#Date: 2009-07-13 07:57:49" gives Substring(6, 11) = " 2009-07-13",
                        // trimmed to "2009-07-13" and stored with a trailing space for time-only
                        // entries.
                        li.strdtstart = tmp_d + " ";
                    }
                    return null;
                }

                // end always points at the delimiter after the last field consumed, while start
                // marks where the current multi-field value began.
                char delimiter = li.split;
                int end = 0;
                int start = 0;
                string logtime = string.Empty;
                string qs = string.Empty;
                string csusr = string.Empty;
                string csip = string.Empty;
                string csuser_agent = string.Empty;
                string status = null;
                string referer = "-";
                string size = null;
                string country;
                // The cursor moves only by searching for the next delimiter, so li.Formats must
                // list the fields in the same order as they appear on the line.
                foreach (string s in li.Formats)
                {
                    switch (s)
                    {
                        // start stays 0, so the date and the time that follows are read together
                        // as one value.
                        case "date":
                            end = line.IndexOf(delimiter, end);
                            break;
                        // For "2009-07-13 07:57:49 ...", logtime becomes "2009-07-13 07:57:49"; a
                        // time-only value such as "07:57:49" is shorter than 11 characters and
                        // gets the #Date prefix.
                        case "time":
                            end = line.IndexOf(delimiter, end + 1);
                            logtime = line.Substring(start, end - start);
                            // if string is less than 11 characters - the date from #Date: is missing, so add it.
                            if (logtime.Length < 11)
                                logtime = li.strdtstart + logtime;
                            break;
                        // start is set at the method, and stem and query only move end, so qs ends
                        // up holding method, stem and query together, such as "GET /index.html -".
                        case "cs-method":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            break;
                        case "cs-uri-stem":
                            end = line.IndexOf(delimiter, end + 1);
                            break;
                        // qs is cut only here, so a line without a cs-uri-query field leaves qs
                        // empty.
                        case "cs-uri-query":
                            end = line.IndexOf(delimiter, end + 1);
                            qs = line.Substring(start, end - start);
                            break;
                        case "cs-username":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            csusr = line.Substring(start, end - start);
                            break;
                        case "c-ip":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            csip = line.Substring(start, end - start);
                            break;
                        case "cs(User-Agent)":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            csuser_agent = line.Substring(start, end - start);
                            break;
                        case "cs(Referer)":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            referer = line.Substring(start, end - start);
                            break;
                        case "sc-bytes":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            size = line.Substring(start, end - start);
                            break;
                        case "sc-status":
                            start = end + 1;
                            end = line.IndexOf(delimiter, end + 1);
                            status = line.Substring(start, end - start);
                            break;
                        // Unknown fields are skipped, and start moves to their trailing delimiter.
                        default:
                            end = line.IndexOf(delimiter, end + 1);
                            start = end;
                            break;
                    }
                }

                country = ip2country.getCountryName(csip);
                // DateTime.Parse uses the current culture, unlike the exact invariant parse used
                // for Apache access logs.
                DateTime dt = DateTime.Parse(logtime);

                int status_i = 0, size_i = 0;
                // A missing or non-numeric size or status leaves TryParse at 0.
                int.TryParse(size, out size_i);
                int.TryParse(status, out status_i);

                // Referer defaults to "-" and the user agent to empty when the log has no such
                // fields.
                return new LogLine(csip, dt, qs, status_i, size_i, 0, string.Empty, csusr, country) { useragent = csuser_agent, referrer = referer };
            }
            catch(Exception e)
            {
                return null;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About aboutf = new About();
            aboutf.ShowDialog();
        }

        /// <summary>
        /// Returns the list view on the selected tab, or null when no tab is open or selected or
        /// the page holds no DummyListView.
        /// </summary>
        private DummyListView getCurrentListView()
        {
            if (tabControl1.TabPages == null)
                return null;
            if (tabControl1.TabPages.Count == 0)
                return null;
            DummyListView lv=null;
            XtraTabPage tp = tabControl1.SelectedTabPage;
            if (tp == null)
                return null;
            // Only the first DummyListView among the page's controls is returned; addLog puts
            // exactly one on each page.
            foreach (Control c in tp.Controls)
            {
                if (c is DummyListView)
                {
                    lv = (DummyListView)c;
                    break;
                }
            }
            return lv;
        }
    }
}
