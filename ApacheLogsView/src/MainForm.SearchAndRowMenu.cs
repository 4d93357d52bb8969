/*
 * Runs the main window's search commands, the row context-menu actions, view export, and the
 * summary and filter commands, all against the log view of the selected tab. A search is kept in
 * statusModel. StartNewSearch and the two row Find commands store a LogSearcher only after it
 * finds a match. ContinueSearch and OnFindAll then step that searcher with FindNext, but neither
 * will step a search made on another tab's view. Row actions read the first selected index of the
 * current view and act on the LogLine at that index. SaveCurrentViewToFile writes the view or its
 * selection as CSV, Excel XML or raw lines, chosen by file extension, and most remaining commands
 * pass the current log lines to a job object run through StartStaThread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using GARVEDEX.Parser;

public sealed partial class MainForm : Form
{
    #region Control Event Handlers

    /// <summary>
    /// Steps the search held in statusModel to its next match. The position lives inside the
    /// LogSearcher, so repeated calls walk forward through the same view rather than starting over.
    /// </summary>
    private void ContinueSearch( object sender, System.EventArgs e )
    {
        // With no search held, the call falls through to StartNewSearch, which asks for criteria
        // and stores a searcher only if it finds a first match.
        if (statusModel == null)
        {
            StartNewSearch(sender, e);
            return;
        }

        // Find the next matching line

        DummyListView view10 = statusModel.GetListView();
        // A searcher is bound to the list view it was created on. When another tab is shown, the
        // user is warned and the search is left untouched, so it can resume once its own tab is
        // active again.
        if( view10 != GetCurrentListView() )
        {
            // Warning text and caption both come from resources; the caption resource is shared by
            // every message box in this file.
            MessageBox.Show( this, 
                LocalizedResources.ResourceString139(), 
                ResourceStrings.ResolveString(-1626720142), 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Exclamation );
            return;
        }

        // Any exception from the search is swallowed by the empty catch below and leaves
        // statusModel as it was; finally restores the default cursor either way.
        try
        {
            // hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // Pumping messages here lets the wait cursor appear before the search blocks the UI
            // thread.
            Application.DoEvents();

            // When no further match exists, the user is told and statusModel is cleared, so the
            // next Find next starts over with a new criteria prompt.
            if (!statusModel.FindNext())
            {
                MessageBox.Show(this, LocalizedResources.ResourceString130(), ResourceStrings.ResolveString(-1626720142),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                statusModel = null;
                return;
            }
            // Focus returns to the view that holds the newly selected match.
            view10.Focus();
        }
        catch
        {
        }
        finally
        {
            // hourglass cursor
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Asks for the search criteria and selects the first matching line of the current view. The
    /// search is kept only when it finds a match, so Find next can resume from it.
    /// </summary>
    private void StartNewSearch(object sender, System.EventArgs e)
    {
        // With no tab open there is no view to search, so a warning is shown and statusModel is
        // not touched.
        if (logTabs.TabPages.Count == 0)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString138(), ResourceStrings.ResolveString(-1626720142),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // A null logger info ends the command silently, keeping any earlier search.
        LoggerInfo li = GetCurrentLoggerInfo();
        if (li == null)
            return;

        // As in Find all, log types 1 and 4 use the older column layout.
        bool oldLogTypeColumns = (li.logtype == 1) || (li.logtype == 4);
        // The dialog gets true for every log type other than 1 and 4. A null result means the
        // dialog was cancelled, and the earlier search, if any, stays in place.
        FilterCriteria fd = FilterForm.ShowFilter(!oldLogTypeColumns);
        if (fd == null)
            return;

        // The view is fetched after the dialog closes, so it is the view of the tab that is
        // current at that moment.
        DummyListView view = GetCurrentListView();
        if (view == null)
            return;

        // There is no catch here, so an exception from the searcher reaches the caller after
        // finally has restored the cursor.
        try
        {
            // hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // A new searcher starts at the top of the view. On no match statusModel is set to
            // null, which discards any earlier search as well, not just the new one.
            LogSearcher searcher = new LogSearcher(view, fd);
            if (!searcher.FindFirst())
            {
                MessageBox.Show(this, LocalizedResources.ResourceString133(), ResourceStrings.ResolveString(-1626720142),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                statusModel = null;
                return;
            }
            view.Focus();
            statusModel = searcher;
        }
        finally
        {
            // hourglass cursor
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Repeats FindNext on the held search until it reports no further match, pumping events now
    /// and then so the window stays usable on long runs.
    /// </summary>
    private void OnFindAll(object sender, System.EventArgs e)
    {
        // Find the next matching line

        try
        {
            // hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // Lets the wait cursor show before the search work begins.
            Application.DoEvents();

            // The loop below continues only while isShuttingDown stays true, so anything that sets
            // it false while events are pumped stops the run at its next pass.
            isShuttingDown = true;

            // Continue any existing search
            if (statusModel == null)
            {
                // No existing search so start a new one; it is kept only after a first match.
                StartNewSearch(sender, e);
                // After StartNewSearch, a null statusModel means the prompt was cancelled or
                // nothing matched; either way there is nothing further to find.
                if (statusModel == null)
                    return;
            }
            // As in ContinueSearch, a search made on another tab is not run on this one.
            if (statusModel.GetListView() != GetCurrentListView())
            {
                // Same tab check and message as in ContinueSearch; the search is kept for its own
                // tab.
                MessageBox.Show(this, LocalizedResources.ResourceString139(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // do the find
            bool finished = true;
            // leafRun starts at 1 and is increased before each FindNext, so events are pumped when
            // it reaches 60, 120 and so on. That is after the 59th call and then after every 60
            // further calls, which avoids pumping on every match.
            int leafRun = 1;
            // finished holds the last FindNext result, so the loop ends on the first call that
            // finds nothing. Unlike ContinueSearch, statusModel is not cleared when the matches
            // run out.
            while (finished)
            {
                // Checked before each step, so a stop request takes effect before the next
                // FindNext runs.
                if (!isShuttingDown)
                    break;
                leafRun++;
                finished = statusModel.FindNext();
                if ((leafRun % 60) == 0)
                    Application.DoEvents();
            }
            // The cursor is reset by finally on this path and on the early returns above.
            return;
        }
        catch
        {
            // Any exception ends the run quietly; finally still restores the cursor.
            return;
        }
        finally
        {
            // hourglass cursor
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Copies the IP address of the first selected row to the clipboard. With nothing selected it
    /// does nothing, and only the first index is used when several rows are selected.
    /// </summary>
    private void OnCopyRowIpAddress( object sender, System.EventArgs e )
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];
            // GetLogLine maps the view row index to its parsed log line; the copy actions below
            // read their field from it the same way.
            LogLine décortiquer = view.GetLogLine(itemIndex);
            CopyToClipboard( this, décortiquer.ipaddr );
        }	
    }

    /// <summary>
    /// Resolves the first selected row's IP address to a host name through DnsHelper and reports
    /// the result in a message box.
    /// </summary>
    private void OnLookupRowHostName( object sender, System.EventArgs e )
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];
            LogLine décortiquer = view.GetLogLine(itemIndex);
            string ip = décortiquer.ipaddr;

            // The wait cursor covers the lookup, and finally restores it even if the lookup
            // throws.
            try
            {
                // hourglass cursor
                this.Cursor = Cursors.WaitCursor;

                // A null or empty address skips the lookup and shows no message at all.
                if (!string.IsNullOrEmpty(ip))
                {
                    // The lookup runs on the UI thread, so the window does not respond until it
                    // returns.
                    var ctry = DnsHelper.LookupHostName(ip);
                    // An empty result, or one equal to the address itself, counts as no name found
                    // and shows the not-found message.
                    if (string.IsNullOrEmpty(ctry) || (ctry == ip))
                    {
                        MessageBox.Show(this, LocalizedResources.ResourceString099(),
                            ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The found message fills a resource format with four arguments, in order:
                        // a localized label, the address, a second label and the resolved name.
                        MessageBox.Show( this,
                            string.Format(ResourceStrings.ResolveString(-1626731795), LocalizedResources.ResourceString116(), ip, LocalizedResources.ResourceString236(), ctry),
                            ResourceStrings.ResolveString(-1626720142), 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Information );
                    }
                }
            }
            finally
            {
                // hourglass cursor
                this.Cursor = Cursors.Default;
            }
        }	
    }
    
    /// <summary>
    /// Copies the request field of the first selected row; unlike the user agent copy, no empty
    /// check is made first.
    /// </summary>
    private void OnCopyRowRequest(object sender, System.EventArgs e)
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];
            LogLine décortiquer = view.GetLogLine(itemIndex);
            CopyToClipboard(this, décortiquer.request);
        }	
    }
 	
    /// <summary>
    /// Copies the first selected row's user agent to the clipboard.
    /// </summary>
    private void OnCopyRowUserAgent( object sender, System.EventArgs e )
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];
            LogLine décortiquer = view.GetLogLine(itemIndex);
            // An empty or null user agent leaves the clipboard unchanged and shows nothing.
            if (!string.IsNullOrEmpty(décortiquer.useragent))
                CopyToClipboard(this, décortiquer.useragent);
        }	
    }

    /// <summary>
    /// Opens the filter dialog prefilled with the selected row's request, then searches starting
    /// from that row instead of the top of the view.
    /// </summary>
    private void OnFindRowRequest( object sender, System.EventArgs e )
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];

            LogLine décortiquer = view.GetLogLine(itemIndex);

            // The selected index is kept as the starting point for StepFrom below.
            int WhichEntry = itemIndex;
            LoggerInfo loggerInfo = GetCurrentLoggerInfo();
            if (loggerInfo == null)
                return;

            // Log types 1 and 4 set the older-layout flag, as in StartNewSearch, and the dialog
            // receives its negation.
            bool oldLogTypeColumns = false;
            if ((loggerInfo.logtype == 1)
            || (loggerInfo.logtype == 4))
                oldLogTypeColumns = true;

            // The null third argument leaves the IP criterion empty. Cancel returns null and
            // leaves statusModel unchanged.
            FilterCriteria Parsey = FilterForm.ShowFilter(!oldLogTypeColumns, décortiquer.request, null);
            if (Parsey == null)
                return;

            LogSearcher parsey = new LogSearcher(view, Parsey);
            // On success the searcher becomes statusModel, so Find next and Find all continue from
            // the match it reached.
            if (parsey.StepFrom(WhichEntry))
            {
                statusModel = parsey;
                return;
            }

            // No match clears statusModel, dropping any earlier search as well.
            MessageBox.Show(this,
                LocalizedResources.ResourceString133(),
                ResourceStrings.ResolveString(-1626720142),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            statusModel = null;
            return;
        }
    }
    
    /// <summary>
    /// Works like OnFindRowRequest, but prefills both the request and the IP address of the
    /// selected row.
    /// </summary>
    private void OnFindRowIpAndRequest(object sender, System.EventArgs e)
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];

            LogLine décortiquer = view.GetLogLine(itemIndex);

            // A null logger info ends the command before any dialog is shown.
            LoggerInfo loggerInfo = GetCurrentLoggerInfo();
            if (loggerInfo == null)
                return;

            bool oldLogTypeColumns = false;
            if ((loggerInfo.logtype == 1)
            || (loggerInfo.logtype == 4))
                oldLogTypeColumns = true;

            // Filter By assigned to URL and IP address
            FilterCriteria Parsey = FilterForm.ShowFilter(!oldLogTypeColumns, décortiquer.request, décortiquer.ipaddr);
            // Cancel leaves any earlier search untouched.
            if (Parsey == null)
                return;

            int WhichEntry = itemIndex;
            LogSearcher parsey = new LogSearcher(view, Parsey);
            // Searching starts at the selected row index; a match stores the searcher so Find next
            // can resume from it.
            if (parsey.StepFrom(WhichEntry))
            {
                statusModel = parsey;
                return;
            }

            // No match shows the same message as OnFindRowRequest and clears the held search.
            MessageBox.Show(this,
                LocalizedResources.ResourceString133(),
                ResourceStrings.ResolveString(-1626720142),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            statusModel = null;
            return;
        }
    }

    /// <summary>
    /// Saves every row of the current view and, on success, shows the chosen file name in a
    /// confirmation.
    /// </summary>
    private void OnSaveView(object sender, System.EventArgs e)
    {
        string fileName = null;
        // fileName starts null and is set only after the save dialog is accepted. A false result
        // shows no confirmation: no view, cancel, or a declined Excel size prompt.
        if (SaveCurrentViewToFile(false, ref fileName))
        {
            // Message text joins a localized label, a resource separator and the file name; the
            // caption also joins a resource string with a localized one.
            MessageBox.Show(LocalizedResources.ResourceString250() + ResourceStrings.ResolveString(-1626728604) + fileName,
                ResourceStrings.ResolveString(-1626729049) + LocalizedResources.ResourceString092(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Works like OnSaveView with selectedOnly true, so the call warns and returns false when no
    /// row is selected.
    /// </summary>
    private void OnSaveSelected(object sender, System.EventArgs e)
    {
        string fileName = null;
        if (SaveCurrentViewToFile(true, ref fileName))
        {
            MessageBox.Show(LocalizedResources.ResourceString249() + ResourceStrings.ResolveString(-1626728604) + fileName,
                ResourceStrings.ResolveString(-1626729049) + LocalizedResources.ResourceString092(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Writes rows of the current view to a file chosen in a save dialog, and returns true once the
    /// file has been written and closed. The order is: check the selection, ask for a file, pick
    /// the format from the extension, pick the column layout from the logger's formats and
    /// preferences, then write the header, the rows and, for Excel, a footer.
    /// </summary>
    private bool SaveCurrentViewToFile(bool selectedOnly, ref string filename)
    {
        DummyListView view = GetCurrentListView();
        if( view == null )
            return false;

        // Checked before the dialog, so the user is not asked for a file name when there would be
        // nothing to write.
        if( selectedOnly &&
            ( view.SelectedIndices.Count <= 0 ) )
        {
            MessageBox.Show( this, 
                LocalizedResources.ResourceString128(), 
                ResourceStrings.ResolveString(-1626720142), 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Exclamation );
            return false;
        }

        // OverwritePrompt makes the dialog confirm replacing an existing file, and DefaultExt
        // supplies .csv when a name is typed without an extension.
        SaveFileDialog saveDlg = new SaveFileDialog();
        saveDlg.DefaultExt = ".csv";
        saveDlg.OverwritePrompt = true;
        saveDlg.Filter = ResourceStrings.ResolveString(-1626731897);
        if( saveDlg.ShowDialog() != DialogResult.OK )
            return false;
        // The chosen path is stored in the ref parameter straight away, so the caller can show it
        // after a successful save.
        filename = saveDlg.FileName;

        // exportType is 1 for CSV, 2 for Excel XML and 3 for raw log lines. The extension is
        // compared in lower case, so "Access.CSV" gives ".csv" and type 1, ".xls" gives 2, and
        // ".log", ".txt" or no extension all give 3.
        int exportType = 0;
        string ext = Path.GetExtension( filename ).ToLowerInvariant();
        if( ext == ".csv" )
            exportType = 1;
        else if( ext == ".xls" )
            exportType = 2;
        else if( ext == ".log" )
            exportType = 3;
        else
            exportType = 3;

        // combined_referrer is set when any of TIMETAKEN, TIMETAKEN_MS or TIMETAKEN_COMB is among
        // the current logger's formats, and combined_useragent when VIRTUALHOST is. Together with
        // de_vhost, taken from preferences.useCity, they pick one of four header and row layouts
        // for each format.
        bool combined_referrer = false;
        bool combined_useragent = false;
        bool de_vhost = preferences.useCity;

        // The else-if chain tests each format entry against these four values only; all other
        // components leave both flags as they are.
        foreach (LogLineComponents zype in GetCurrentLoggerInfo().LLC_Formats)
        {
            if (zype == LogLineComponents.TIMETAKEN) combined_referrer = true;
            else if (zype == LogLineComponents.TIMETAKEN_MS) combined_referrer = true;
            else if (zype == LogLineComponents.TIMETAKEN_COMB) combined_referrer = true;
            else if (zype == LogLineComponents.VIRTUALHOST) combined_useragent = true;
        }

        try
        {
            // hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // Constructing the StreamWriter creates or truncates the file before any line is
            // written.
            StreamWriter outFile = new StreamWriter( filename );

            // header lines
            if( exportType == 1 )
            {
                // CSV
                if (de_vhost)
                {
                    // Each of the four CSV headers pairs with the row format chosen by the same
                    // flags further down, so a change to one layout needs the matching change to
                    // the other.
                    if ((combined_referrer) && (combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731922));
                    else if ((combined_referrer) && (!combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731554));
                    else if ((combined_useragent) && (!combined_referrer))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731707));
                    else
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731744));
                }
                else
                {
                    if ((combined_referrer) && (combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626732414));
                    else if ((combined_referrer) && (!combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626732440));
                    else if ((combined_useragent) && (!combined_referrer))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626732075));
                    else
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626732106));
                }
            }
            else if( exportType == 2 )
            {
                // Excel XML
                outFile.WriteLine( ResourceStrings.ResolveString(-1626732274) );
                // Fixed preamble lines for the Excel XML document are written in order before the
                // column header row.
                outFile.WriteLine( ResourceStrings.ResolveString(-1626732264) );
                outFile.WriteLine( ResourceStrings.ResolveString(-1626732239) );
                outFile.WriteLine(ResourceStrings.ResolveString(-1626730765));
                outFile.WriteLine(ResourceStrings.ResolveString(-1626730555));
                // This line fills a resource format with DateTime.Now formatted in the current
                // culture, unlike the invariant format used for row dates.
                outFile.WriteLine( ResourceStrings.ResolveString(-1626730537), DateTime.Now.ToString() );
                outFile.WriteLine( ResourceStrings.ResolveString(-1626730497) );

                // The same four-way choice as for the CSV header selects the Excel header row.
                if (de_vhost)
                {
                    if ((combined_referrer) && (combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626730635));
                    else if ((combined_referrer) && (!combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731364));
                    else if ((combined_useragent) && (!combined_referrer))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731463));
                    else
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626731174));
                }
                else
                {
                    // Without de_vhost, the Excel header variants come from a second set of
                    // resource strings.
                    if ((combined_referrer) && (combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626733945));
                    else if ((combined_referrer) && (!combined_useragent))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626734045));
                    else if ((combined_useragent) && (!combined_referrer))
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626733756));
                    else
                        outFile.WriteLine(ResourceStrings.ResolveString(-1626734353));
                }
            }

            // indices lists the view rows to write. For a selection it copies SelectedIndices in
            // the order the collection yields them; otherwise it holds 0 to TotalItems - 1, so a
            // view of 3 rows gives {0, 1, 2}. An empty view gives an empty array, and the file
            // then holds only the header and, for Excel, the footer.
            int[] indices = null;
            if( selectedOnly )
            {
                // only selected rows
                int count = 0;
                indices = new int[ view.SelectedIndices.Count ];
                foreach( int WhichEntry in view.SelectedIndices )
                {
                    indices[ count++ ] = WhichEntry;
                }
            }
            else
            {
                // all rows
                indices = new int[ view.TotalItems ];
                for( int Counter=0; Counter<view.TotalItems; Counter++ )
                {
                    indices[ Counter ] = Counter;
                }
            }

            // Only the Excel format is limited. Above 19000 rows the user is asked whether to
            // continue, and any answer other than Yes closes the file, which already holds its
            // header lines, and returns false.
            if( ( indices.Length > 19000 ) && ( exportType == 2 ) )
            {
                if( MessageBox.Show( this, 
                    LocalizedResources.ResourceString120(), 
                    ResourceStrings.ResolveString(-1626720142), 
                    MessageBoxButtons.YesNoCancel, 
                    MessageBoxIcon.Exclamation ) != DialogResult.Yes )
                {
                    outFile.Close();
                    return false;
                }
            }

            // Each index is turned into a LogLine through the view and written in the chosen
            // format.
            for( int Counter=0; Counter<indices.Length; Counter++ )
            {
                LogLine décortiquer = view.GetLogLine(indices[Counter]);

                // Raw export writes the line rebuilt by ToRawLogLine and skips the date formatting
                // below.
                if( exportType == 3 )
                {
                    // raw
                    outFile.WriteLine(décortiquer.ToRawLogLine());
                }
                else
                {
                    // The date uses the invariant culture, so month names do not depend on the
                    // user's locale. The timeshift value follows in brackets: a shift of 60 ends
                    // the field with " [60]", and -300 with " [-300]". Both branches produce the
                    // same text.
                    string TimeZoneShifted = null;
                    if (décortiquer.timeshift >= 0)
                        TimeZoneShifted = string.Format("{0} [{1}]", décortiquer.dt.ToString("dd/MMM/yyyy:HH:mm:ss", DateTimeFormatInfo.InvariantInfo), décortiquer.timeshift);
                    else
                        TimeZoneShifted = string.Format("{0} [{1}]", décortiquer.dt.ToString("dd/MMM/yyyy:HH:mm:ss", DateTimeFormatInfo.InvariantInfo), décortiquer.timeshift);

                    // In CSV rows only the referrer and user agent pass through CSVEscape; every
                    // other field is written as it is.
                    if( exportType == 1 )
                    {
                        // CSV
                        if (de_vhost)
                        {
                            // With both flags set, a row appends timetaken and then vhost after
                            // the user agent; with one flag, only the matching field is appended.
                            // The argument count therefore follows the flags: 13 arguments here
                            // with City, 12 in the matching branch without it.
                            if ((combined_referrer) && (combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734535), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent), décortiquer.timetaken, décortiquer.vhost));
                            else if ((combined_referrer) && (!combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734088), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent), décortiquer.timetaken));
                            else if ((combined_useragent) && (!combined_referrer))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734088), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent), décortiquer.vhost));
                            else
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734148), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent)));
                        }
                        else
                        {
                            // Without de_vhost the City field is left out, so each argument list
                            // is one shorter than its counterpart above.
                            if ((combined_referrer) && (combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734088), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent), décortiquer.timetaken, décortiquer.vhost));
                            else if ((combined_referrer) && (!combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734148), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent), décortiquer.timetaken));
                            else if ((combined_useragent) && (!combined_referrer))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734148), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent), décortiquer.vhost));
                            else
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734219), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, ApacheLogsView.Utilities.CSVEscape(décortiquer.referrer), ApacheLogsView.Utilities.CSVEscape(décortiquer.useragent)));
                        }
                    }
                    else if( exportType == 2 )
                    {
                        // Excel
                        if (de_vhost)
                        {
                            // Excel rows pass the referrer and user agent without CSVEscape; apart
                            // from that, the argument order matches the CSV rows.
                            if ((combined_referrer) && (combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626734301), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, décortiquer.referrer, décortiquer.useragent, décortiquer.timetaken, décortiquer.vhost));
                            else if ((combined_referrer) && (!combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626732884), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, décortiquer.referrer, décortiquer.useragent, décortiquer.timetaken));
                            else if ((combined_useragent) && (!combined_referrer))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626732884), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, décortiquer.referrer, décortiquer.useragent, décortiquer.vhost));
                            else 
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626733015), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.City, décortiquer.referrer, décortiquer.useragent));
                        }
                        else
                        {
                            // The non-City Excel variants follow the same flag rules as the CSV
                            // rows.
                            if ((combined_referrer) && (combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626732884), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.referrer, décortiquer.useragent, décortiquer.timetaken, décortiquer.vhost));
                            else if ((combined_referrer) && (!combined_useragent))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626733015), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.referrer, décortiquer.useragent, décortiquer.timetaken));
                            else if ((combined_useragent) && (!combined_referrer))
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626733015), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.referrer, décortiquer.useragent, décortiquer.vhost));
                            else 
                                outFile.WriteLine(string.Format(ResourceStrings.ResolveString(-1626732629), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size, décortiquer.CountryNC, décortiquer.referrer, décortiquer.useragent));
                        }
                    }
                    else
                    {
                        outFile.WriteLine( string.Format( ResourceStrings.ResolveString(-1626732767), décortiquer.ipaddr, décortiquer.Logname, décortiquer.User, TimeZoneShifted, décortiquer.request, décortiquer.code, décortiquer.size ) );
                    }
                }
            }

            // footer lines (excel xml)
            if( exportType == 2 )
            {
                // The Excel footer closes the document; its middle line fills a resource format
                // with another resource string.
                outFile.WriteLine( ResourceStrings.ResolveString(-1626733365) );
                outFile.WriteLine( ResourceStrings.ResolveString(-1626733348), ResourceStrings.ResolveString(-1626719591) );
                outFile.WriteLine( ResourceStrings.ResolveString(-1626733378) );
            }

            // Close flushes the buffered rows to disk. An exception raised while writing
            // propagates to the caller, and finally still restores the cursor.
            outFile.Close();
            outFile.Dispose();
            return true;
        }
        finally
        {
            // hourglass cursor
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Each of these page commands hands a resource string to Process.Start, which opens it with
    /// the shell's default handler for that target.
    /// </summary>
    private void OnSupportGARVEDEXPages(object sender, System.EventArgs e)
    {
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626733495));
    }

    /// <summary>
    /// Same pattern as the command above, with a different resource string.
    /// </summary>
    private void OnLicencePage(object sender, System.EventArgs e)
    {
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626719591));
    }

    private void OnInformationPage(object sender, System.EventArgs e)
    {
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626719512));
    }

    private void OnHowToUnlockPage(object sender, System.EventArgs e)
    {
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626733442));
    }

    private void OnNewsPage(object sender, System.EventArgs e)
    {
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626719673));
    }
    
    /// <summary>
    /// The tray icon is made visible before the window hides, so the window can still be brought
    /// back from the tray.
    /// </summary>
    private void OnMinimiseToTray(object sender, System.EventArgs e)
    {
        trayNotifyIcon.Visible = true;
        this.Hide();
    }

    /// <summary>
    /// Makes the hidden window visible and brings it to the front; the tray icon's visibility is
    /// not changed here.
    /// </summary>
    private void OnRestoreGarvedexWindow(object sender, System.EventArgs e)
    {
        this.Visible = true;
        Activate();
    }

    /// <summary>
    /// Double-clicking the tray icon does the same as the restore command.
    /// </summary>
    private void OnTrayIconDoubleClick(object sender, System.EventArgs e)
    {
        this.Visible = true;
        Activate();
    }


    /// <summary>
    /// Close runs the form's normal closing sequence, including any closing handlers.
    /// </summary>
    private void OnExit(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Forwards the event arguments unchanged to ShowRemoteMessageLog.
    /// </summary>
    private void OnDragInfo(object sender, System.EventArgs e)
    {
        ShowRemoteMessageLog(sender, e);
    }

    /// <summary>
    /// Copies the first selected row's referrer to the clipboard, or warns when there is none to
    /// copy.
    /// </summary>
    private void OnCopyRowReferrer(object sender, System.EventArgs e)
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];
            LogLine décortiquer = view.GetLogLine(itemIndex);
            // A referrer counts as present only when it is non-null, non-empty and different from
            // a value read from resources. Every other case falls through to the warning.
            if ((décortiquer.referrer != null) && (décortiquer.referrer != string.Empty) && (décortiquer.referrer != ResourceStrings.ResolveString(-1626721432)))
            {
                CopyToClipboard(this, décortiquer.referrer);
                return;
            }
            MessageBox.Show( this, 
                LocalizedResources.ResourceString132(),
                ResourceStrings.ResolveString(-1626720142), 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Exclamation );
        }	
    }

    /// <summary>
    /// Opens the first selected row's referrer with the shell's default handler.
    /// </summary>
    private void OnViewRowWebReferrer(object sender, System.EventArgs e)
    {
        DummyListView view = GetCurrentListView();
        if( view.SelectedIndices.Count > 0 )
        {
            int itemIndex = view.SelectedIndices[0];
            LogLine décortiquer = view.GetLogLine(itemIndex);
            if ((décortiquer.referrer != null) && (décortiquer.referrer != string.Empty) && (décortiquer.referrer != ResourceStrings.ResolveString(-1626721432)))
            {
                string Referred = décortiquer.referrer;
                // A referrer that does not start with one resource string, compared without regard
                // to case, gets another resource string put in front of it before parsing.
                if (!(Referred.StartsWith(ResourceStrings.ResolveString(-1626733535), StringComparison.InvariantCultureIgnoreCase)))
                {
                    Referred = ResourceStrings.ResolveString(-1626733514) + Referred;
                }
                Uri referredUri;
                // TryCreate with UriKind.Absolute rejects values that are not absolute URIs.
                // Together with the scheme test, only http and https addresses reach
                // Process.Start, which receives the parsed AbsoluteUri rather than the raw text;
                // everything else ends at the warning.
                if (Uri.TryCreate(Referred, UriKind.Absolute, out referredUri)
                    && ((referredUri.Scheme == Uri.UriSchemeHttp) || (referredUri.Scheme == Uri.UriSchemeHttps)))
                {
                    System.Diagnostics.Process.Start(referredUri.AbsoluteUri);
                    return;
                }
            }
            MessageBox.Show(this,
                LocalizedResources.ResourceString131(),
                ResourceStrings.ResolveString(-1626720142),
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }	
    }

    /// <summary>
    /// The summary commands share one pattern: build a job object, set Owner to this form and Lines
    /// to the current log lines, show an error when there are none, and otherwise run the job's
    /// method on a thread started by StartStaThread.
    /// </summary>
    private void OnSummaryHits(object sender, System.EventArgs e)
    {
        LogLineHolder oData = new LogLineHolder();
        oData.Owner = this;
        // A null result means there are no lines to summarize, so the error is shown and no thread
        // starts.
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // The job's Run method executes on the new thread, with Owner and Lines already set before
        // it starts.
        StartStaThread(new System.Threading.ThreadStart(oData.Run));
    }

    private void OnSummaryFiles(object sender, System.EventArgs e)
    {
        // OtherLines starts as an empty list, so the job begins with no lines in it.
        LogLinePairHolder oData = new LogLinePairHolder();
        oData.Owner = this;
        oData.OtherLines = new List<LogLine>();
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Run));
    }

    private void OnSummarizeIPs(object sender, System.EventArgs e)
    {
        // Same setup as the file summary, using a different job type.
        SplitLinesHolder oData = new SplitLinesHolder();
        oData.Owner = this;
        oData.OtherLines = new List<LogLine>();
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Run));
    }

    private void OnSummarizeURLS(object sender, System.EventArgs e)
    {
        // Same setup pattern, for the URL summary job.
        LineListPairHolder oData = new LineListPairHolder();
        oData.Owner = this;
        oData.OtherLines = new List<LogLine>();
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Run));
    }

    private void OnSummaryAgents(object sender, System.EventArgs e)
    {
        // CountsByKey is created empty before the null check; when there are no lines, the whole
        // object is simply discarded.
        SortedCountLinesHolder oData = new SortedCountLinesHolder();
        oData.Owner = this;
        oData.OtherLines = new List<LogLine>();
        oData.Lines = GetCurrentLogLines();
        oData.CountsByKey = new SortedList<string, int>();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Run));
    }

    private void OnAnalyseByHits( object sender, System.EventArgs e )
    {
        // Same pattern without an OtherLines list; only Owner and Lines are set.
        LineListHolder oData = new LineListHolder();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if( oData.Lines == null )
        {
            MessageBox.Show( this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand );
            return;
        }

        StartStaThread( new System.Threading.ThreadStart( oData.Run ) );
    }

    private void OnAnalyseByFiles( object sender, System.EventArgs e )
    {
        SingleLineListHolder oData = new SingleLineListHolder();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if( oData.Lines == null )
        {
            MessageBox.Show( this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand );
            return;
        }

        StartStaThread( new System.Threading.ThreadStart( oData.Run ) );
    }

    private void OnSplitByDevice(object sender, System.EventArgs e)
    {
        // This job runs its Split method instead of Run.
        DeviceSplitJob oData = new DeviceSplitJob();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Split));
    }

    private void OnFilterRequestContains(object sender, System.EventArgs e)
    {
        // Text starts null and is passed by reference to InputDialog.Prompt, which fills it. A
        // false return means the prompt was dismissed, and no thread starts.
        RequestContainsJob oData = new RequestContainsJob();
        oData.Owner = this;
        oData.Text = null;
        oData.Lines = GetCurrentLogLines();
        // The lines are checked before prompting, so no prompt appears when there is nothing to
        // filter.
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        if (!InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString081(), ref oData.Text))
            return;

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    private void OnFilterByCountry(object sender, System.EventArgs e)
    {
        // Country is filled by the prompt in the same way as Text in the request filter.
        CountryFilterJob oData = new CountryFilterJob();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        oData.Country = null;
        // Dismissing the prompt ends the command before any thread starts.
        if (!InputDialog.Prompt(LocalizedResources.ResourceString071(), LocalizedResources.ResourceString145(), ref oData.Country))
            return;

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    private void OnFilterMobileBrowsers(object sender, System.EventArgs e)
    {
        // The two browser filters and the mobile filter need no input; they run their Filter
        // method directly once lines are present.
        MobileBrowserJob oData = new MobileBrowserJob();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    private void OnFilterDesktopBrowsers(object sender, System.EventArgs e)
    {
        DesktopBrowserJob oData = new DesktopBrowserJob();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    private void OnFilterMobile(object sender, System.EventArgs e)
    {
        MobileFilterJob oData = new MobileFilterJob();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    private void OnFilterRequestText(object sender, System.EventArgs e)
    {
        // Uses the same prompt strings as OnFilterRequestContains, but a different job type.
        RequestTextFilterJob oData = new RequestTextFilterJob();
        oData.Owner = this;
        oData.Text = null;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        if (!InputDialog.Prompt(LocalizedResources.ResourceString083(), LocalizedResources.ResourceString081(), ref oData.Text))
            return;

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    private void OnFilterCountryMatch(object sender, System.EventArgs e)
    {
        // Uses the same country prompt as OnFilterByCountry, but a different job type.
        CountryMatchJob oData = new CountryMatchJob();
        oData.Owner = this;
        oData.Lines = GetCurrentLogLines();
        if (oData.Lines == null)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        oData.Country = null;
        // A false return from the prompt leaves Country unused and starts no thread.
        if (!InputDialog.Prompt(LocalizedResources.ResourceString071(), LocalizedResources.ResourceString145(), ref oData.Country))
            return;

        StartStaThread(new System.Threading.ThreadStart(oData.Filter));
    }

    #endregion
}
