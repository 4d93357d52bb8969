/*
 * Part of the main window that reads newly appended log data, restores settings at start-up and
 * stores them at shutdown. LogsCheck reopens each fully read log at its saved byte offset, parses
 * only the lines added since, and records the new offset for the next call. frmMain_Load loads
 * Prefs into _debugPrefs, reopens saved and command-line logs, decides the unlocked state from the
 * stored key and starts the refresh timer. At shutdown frmMain_FormClosing runs first and copies
 * the current column widths into _debugPrefs, then frmMain_FormClosed stores window geometry and
 * the logs to reopen, and saves Prefs.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using GARVEDEX.Report;
using ApacheLogsView;


/// <summary>
/// Main form
/// </summary>
public sealed partial class MainForm : Form
{



    /// <summary>
    /// Log files read at each tick
    /// </summary>
    private void LogsCheck()
    {
        // Only entries with readAll set are polled; an error on one file is traced and the loop
        // moves on to the next.
        foreach (LoggerInfo li in _logFileNames)
        {
            if (li.readAll)
            {
                try
                {
                    // FileShare.ReadWrite lets the file be opened while another process still has
                    // it open for writing.
                    FileStream fs = new FileStream(li.filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 10240, FileOptions.None);
                    // Resumes at the offset saved by the previous call, so only lines added since
                    // then are parsed.
                    fs.Seek(li.log_position, SeekOrigin.Begin);

                    StreamReader sr = new StreamReader(fs);
                    String strLine = String.Empty;

                    // ParseLine gets applyFilter true only when this log has no filter object.
                    bool applyFilter = true;
                    if (li.filter != null)
                    {
                        applyFilter = false;
                    }

                    lock (li.loglines) // thread safety
                    {
                        while (strLine != null)
                        {
                            strLine = sr.ReadLine();
                            if (strLine == null) break;
                            ParseLine(ref strLine, li, applyFilter);
                        }
                        // Once ReadLine returns null the reader has reached the end, so
                        // fs.Position is where the next call resumes; it is stored inside the lock
                        // together with the new lines.
                        li.log_position = fs.Position;
                        sr.Close();
                    }

                    // The virtual list size is updated only when FilteredPower returns 0.
                    if (li.lv.FilteredPower() == 0)
                    {
                        li.lv.SetVirtualListSize(li.loglines.Count);
                    }

                    // With scroll_last on, the newest entry is brought into view after each read.
                    if (_debugPrefs.scroll_last)
                    {
                        li.lv.EnsureLastVisible();
                    }

                    fs.Dispose();
                }
                catch (Exception exp)
                {
                    Trace.WriteLine("Log.Check: " + exp.Message);
                }
            }
        }
        msLocked.Text = "My Activity: " + DateTime.Now.ToString("HH:mm:ss");

        // cnt counts calls; every 80th call runs BusyIndicator.Process(true).
        cnt++;
        if (cnt % 80 == 0)
        {
            BusyIndicator.Process(true);
        }
    }

    /// <summary>
    /// Main form loaded
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmMain_Load(object sender, EventArgs e)
    {
        try
        {
            // ResetPrefs deletes the stored preferences before Load runs.
            if (CommandLineOptions.ResetPrefs)
            {
                Prefs.DeletePrefs();
            }
            Prefs p = Prefs.Load(Prefs.Filename);
            // An empty InstallID gets a new GUID, which is kept once the prefs are saved on close.
            if (String.IsNullOrEmpty(p.InstallID))
            {
                p.InstallID = Guid.NewGuid().ToString();
            }
            // Saved sizes of 10 or less are treated as unset, and a negative x or y leaves the
            // default location.
            if (p.sizex > 10) Width = p.sizex;
            if (p.sizey > 10) Height = p.sizey;
            if (p.maximised) WindowState = FormWindowState.Maximized;
            if (p.x >= 0 && p.y >= 0) Location = new Point(p.x, p.y);
            _debugPrefs = p;
            // A missing or empty column list falls back to the eleven defaults.
            if (_debugPrefs.logColumns == null || _debugPrefs.logColumns.Count <= 0)
            {
                _debugPrefs.logColumns = LogColumn.CreateDefaultColumns();
            }
            ShowFilters();
            // LogListView.CurrentPrefs gets the same Prefs object before any log is opened below.
            LogListView.CurrentPrefs = p;
            _gr = new ReportBuilder();

            ReferrerStatistics.TopCount = _debugPrefs.topNumber;
            try
            {
                // Each saved log is reopened in its own try, so one that fails, for example
                // because it is locked, does not stop the rest.
                if (p.monitorAuto)
                {
                    foreach (LoggerInfo o in p.logsToView)
                    {
                        try
                        {
                            addLogFile(o);
                            if (CommandLineOptions.MemRelease)
                            {
                                GC.Collect();
                            }
                        }
                        catch
                        {
                            // not a fatal exception at this point, might have a temporary locks
                        }
                    }
                }

                // check command line
                if (CommandLineOptions.Files != null)
                {
                    foreach (String o in CommandLineOptions.Files)
                    {
                        try
                        {
                            // findView's result is passed negated as the second argument to
                            // openLogToolStripMenuItem_Click.
                            bool ok = findView(o);
                            openLogToolStripMenuItem_Click(o, !ok);
                            if (CommandLineOptions.MemRelease)
                            {
                                GC.Collect();
                            }
                        }
                        catch
                        {
                            // not a fatal exception at this point, might have a temporary locks
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(LangResources.common_errorWhileProcessing);
            }


            // The saved tab index is used only if that tab exists after the logs above were
            // opened.
            if (_debugPrefs.selTab >= 0 && this.tabLog.TabPages.Count > _debugPrefs.selTab)
            {
                tabLog.SelectedTabPageIndex = _debugPrefs.selTab;
            }

            try
            {
                // The key is decoded with FromB62 and checked with AcceptableFormat; any exception
                // leaves the app locked.
                if (!String.IsNullOrEmpty(_debugPrefs.Key))
                {
                    String res = LicenseChecker.FromB62(_debugPrefs.Key);
                    gUnlocked = LicenseChecker.AcceptableFormat(res);
                }
            }
            catch (Exception)
            {
                gUnlocked = false;
            }

            // globalFilterUnlocked receives the resulting state, and the status text shows it.
            if (!gUnlocked)
            {
                msLocked.Text = LangResources.frmMain_UnregisteredApp;
                globalFilterUnlocked(false);
            }
            else
            {
                msLocked.Text = LangResources.frmMain_RegisteredApp;
                globalFilterUnlocked(true);
            }
 
            darkenBackReportsOnDemand(false);
        }
        catch (Exception exp)
        {
            Trace.WriteLine("Main.Load: " + LangResources.common_genericError + exp.Message);
            // Code after this block reads _debugPrefs, so after a failure it is replaced with a
            // fresh Prefs if still null.
            if (_debugPrefs == null) _debugPrefs = new Prefs();
        }
        finally
        {
            ApplicationState.DoEvents();
        }                                   
                    
        ToolStripManager.LoadSettings(this, "msMain_"); 
  

        if (_debugPrefs.checkupdates)
        {
            // The update check runs on its own thread so it does not hold up loading.
            Thread t = new Thread(checkForUpdates);
            t.Start();
        }

        // refreshtimeout is in seconds; for example 5 gives an interval of 5000 ms.
        this.timer1.Interval = _debugPrefs.refreshtimeout*1000;
        timer1.Enabled = true;
        this.timer1.Start();

        GC.Collect();                      

        // Fallback size of 668 by 460 when either side is still 10 or less.
        if (Width <= 10) Width = 668;
        if (Height <= 10) Height = 460;

        this.contentPanel.Visible = true;
        this.cbScroll.CheckState = (_debugPrefs.scroll_last) ? CheckState.Checked : CheckState.Unchecked;
        this.cbRefreshTimer.CheckState = (_debugPrefs.refreshAuto) ? CheckState.Checked : CheckState.Unchecked;
    }

    /// <summary>
    /// Main form closed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
        // The same Prefs object whose column sizes frmMain_FormClosing has just updated.
        Prefs p = this._debugPrefs;

        // Window position and size
        if (WindowState == FormWindowState.Maximized)
        {
            // When maximised only the flag is stored, so the last normal size and position are
            // kept for restoring.
            p.maximised = true;                              
        }
        else if (WindowState == FormWindowState.Normal)
        {
            // Size and position are captured only in the normal state, with the same 10-pixel and
            // non-negative limits used on load; a minimised window changes nothing.
            p.maximised = false;
            if (this.Width > 10) p.sizex = this.Width;
            if (this.Height > 10) p.sizey = this.Height;
            Point q = this.Location;
            if (q.X >= 0) p.x = this.Location.X;
            if (q.Y >= 0) p.y = this.Location.Y;                                                
        }

        // Monitored files uninstall
        p.logsToView.Clear();
        // logsToView is rebuilt from the open logs: a compressed log is deleted and left out when
        // cleancompressed is set, is also left out if deleting throws, and any log is kept only if
        // readAll is set.
        foreach (LoggerInfo li in _logFileNames)
        {
            if (li.compressed)
            {
                try
                {
                    if (p.cleancompressed)
                    {
                        File.Delete(li.filename);
                        continue;
                    }
                }
                catch
                {
                    continue; // do not save this log into default log in case of error during delete
                }
            }
            if (li.readAll)
            {
                p.logsToView.Add(li);
            }
        }            

        
        Prefs.Save(Prefs.Filename, p);

        try
        {
            // Prefs are already saved at this point, and a failure in the report builder's cleanup
            // is only traced.
            _gr.Cleanup();
        }
        catch (Exception exp)
        {
            Trace.WriteLine(exp.Message);
        }

        ToolStripManager.SaveSettings(this, "msMain_");
    }

    /// <summary>
    /// Main form closing
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // Widths are captured here because FormClosing runs before FormClosed, which saves
            // _debugPrefs.
            LoggerInfo li = CurrentLogInfo();
            LogListView lv = CurrentListView();
            // For logtype 1 the first five columns go to columnW1 to columnW4 and columnW6.
            if (li.logtype == 1)
            {
                if (lv != null)
                {
                    _debugPrefs.columnW1 = lv.Columns[0].Width;
                    _debugPrefs.columnW2 = lv.Columns[1].Width;
                    _debugPrefs.columnW3 = lv.Columns[2].Width;
                    _debugPrefs.columnW4 = lv.Columns[3].Width;
                    _debugPrefs.columnW6 = lv.Columns[4].Width;
                }
            }
            else
            {
                if (lv != null)
                {
                    foreach (ColumnHeader c in lv.Columns)
                    {
                        // Otherwise each header's Tag is read as a LogColumnDef and used to find
                        // the matching entry, whose Size takes the header's width.
                        LogColumnDef el = (LogColumnDef)c.Tag;
                        foreach (LogColumn lc in _debugPrefs.logColumns)
                        {
                            if (lc.Column == el)
                            {
                                lc.Size = c.Width;
                                break;
                            }
                        }

                    }
                }
            }

            // Stored so frmMain_Load can reselect this tab on the next start.
            _debugPrefs.selTab = this.tabLog.SelectedTabPageIndex;
        }
        catch (Exception exp)
        {
            Trace.WriteLine("Main.Closing: " + LangResources.common_genericError, exp.Message);
        }

        // Stopped even if capturing widths failed, so the timer raises no more ticks while the
        // form closes.
        timer1.Stop();
    }
}
