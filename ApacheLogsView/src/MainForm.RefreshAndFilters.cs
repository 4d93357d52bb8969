/*
 * Handles the refresh, filter-toolbar and highlight commands of the main log window. A refresh
 * reads whatever each fully read log file has gained since its saved byte position. For a remote
 * log, a worker thread also downloads the new part of the file again. Each filter drop-down button
 * stores its chosen mode text in its Tag. ParseIncludeMode turns that text into an
 * IncludeExcludeIgnore value, and BuildFilterFromControls collects the settings into a Filter.
 * ApplyFilter checks that Filter and passes it to RunFilter, which copies the matching lines into
 * the current list's FilterItems and switches the list to Filter mode. The address-list handlers
 * fill the address box from Statistics, keeping the full list in the box's Tag for
 * BuildFilterFromControls to use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GARVEDEX.Parser;
using DevExpress.XtraTab;
using System.Diagnostics;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using GARVEDEX.RTF;
using ApacheLogsView;

/* end of imports */
public sealed partial class MainForm : Form
{
	#region EVENTS
	//------------------------------------------------------- ^ 
	// The address text box and the date-range button of the filter toolbar.
	private ToolStripTextBox ipAddressTextBox { get { return fourthTextBox01; } }
	private ToolStripDropDownButton dateRangeDropDown { get { return fifthDropDown05; } }
	/// <summary>
	/// Flips the stored auto-refresh preference and mirrors it on the toolbar button; the timer
	/// handler below checks this preference on every tick.
	/// </summary>
	private void ToggleAutoRefresh(object e, EventArgs f) {
		this.preferences.refreshAuto = !this.preferences.refreshAuto;
		autoRefreshButton.CheckState = this.preferences.refreshAuto ? CheckState.Checked : CheckState.Unchecked;
	}
	//------------------------------------------------------- ^ 
	private void OnRefreshClick(object e, EventArgs f) {
		// A manual refresh runs whatever the auto-refresh preference says.
		RefreshActiveLog();
	}
	private void OnRefreshTimerTick(object e, EventArgs f) {
		// With auto refresh off, timer ticks do nothing, so only the refresh button reads new
		// lines.
		if (!this.preferences.refreshAuto) return;
		RefreshActiveLog();
	}
	/// <summary>
	/// Reads the lines added since the last read to every log that was read whole, from its saved
	/// position. A remote log is first downloaded again from its saved offset on a thread of its
	/// own, so its new lines show at the next refresh. One unreadable log does not stop the others.
	/// </summary>
	private void RefreshActiveLog() {
		foreach (LoggerInfo _logInfo in loggerInfos) {
			// Logs not marked readAll are skipped, so their saved position is never used here.
			if (!_logInfo.readAll) continue;
			if (_logInfo.remoteInfo != null) {
				// The worker carries the form and this log entry into ApplyLoggerInfo; the local
				// file is still read below in the same pass.
				LoggerInfoWorker _worker = new LoggerInfoWorker();
				_worker.Form = this;
				_worker.LoggerInfo = _logInfo;
				StartStaThread(new System.Threading.ThreadStart(_worker.ApplyLoggerInfo));
			}
			try {
				bool _changed;
				// ReadWrite sharing lets the server keep appending while the file is read.
				using (FileStream _stream = new FileStream(_logInfo.filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.SequentialScan)) {
					// Starting at the saved byte position means only bytes appended since the last
					// read are parsed.
					_stream.Seek(_logInfo.log_position, SeekOrigin.Begin);
					StreamReader _reader = new StreamReader(_stream);
					// ParseLogLines fills this log's line list, and the saved position is updated
					// inside the same lock, so code that locks loglines sees the lines and the
					// position change together.
					lock (_logInfo.loglines) {
						ParseLogLines(_reader, _logInfo);
						// Compares the old saved position with where the stream ended; for
						// example, saved 1000 and now 1400 gives true, while a file that has not
						// grown gives false.
						_changed = _logInfo.log_position != _stream.Position;
						_logInfo.log_position = _stream.Position;
					}
				}
				// A filtered or sorted view keeps its rows; only the full view grows.
				if (_logInfo.lv.ListMode == DummyListViewMode.All)
					_logInfo.lv.TotalItems = _logInfo.loglines.Count;
				// Jumps to the last row only when something was actually read, so an idle refresh
				// does not move the user's selection.
				if (this.preferences.scroll_last && _changed)
					_logInfo.lv.SelectLast();
				// The status counts describe the visible tab only, so background logs update their
				// list but not the counts.
				if (_logInfo.lv == GetCurrentListView())
					UpdateItemCounts(_logInfo.lv.TotalItems, _logInfo.lv.SelectedIndices.Count);
			} catch (Exception ex) {
				// The error is logged and the loop moves on to the next log.
				GARVEDEX.Common.Debug.Error("Refresh: " + ex.Message);
			}
		}
	}
	/// <summary>
	/// Appends what the remote log gained since the last download to its local copy (the download
	/// resumes at remoteInfo.restart). Runs on a worker thread through LoggerInfoWorker.
	/// </summary>
	private void SetLoggerInfo(LoggerInfo e) {
		// Locks the LoggerInfo object itself, the same object RunFilter and ResetAllFilters lock
		// when they replace its filter, so a download and a filter change on one log never
		// overlap.
		lock (e) {
			FileUtils.DownloadFile(e.filename, e.remoteInfo);
		}
	}
	private void OnSplitLogClick(object e, EventArgs f) {
		OpenLogSplitter(e, f);
	}
	/// <summary>
	/// Shows the size of CurrentItems, which is whatever the list currently presents, not
	/// necessarily the whole log.
	/// </summary>
	private void ShowCurrentItemCount(object e, EventArgs f) {
		DummyListView _origItems = GetCurrentListView();
		if (_origItems == null) { return; }
		MessageBox.Show(this, "Total lines: " + _origItems.CurrentItems.Count, "Total lines", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}
	//------------------------------------------------------- ^ 
	private void SyncReportMenuChecks() {
		// A checked item means the full setting is off; ToggleReportFull and ToggleStatsFull store
		// the same inverse relation.
		manualMenuItem.Checked = this.preferences.repFull ? false : true;
		toggleStatsFullMenuItem.Checked = this.preferences.statFull ? false : true;
	}
	//------------------------------------------------------- ^ 
	private void ToggleReportFull(object e, EventArgs f) {
		// The preference is written as the opposite of the item's check state, matching how
		// SyncReportMenuChecks sets that state.
		this.preferences.repFull = manualMenuItem.Checked ? false : true;
	}
	private void ToggleStatsFull(object e, EventArgs f) {
		this.preferences.statFull = toggleStatsFullMenuItem.Checked ? false : true;
	}
	//------------------------------------------------------- ^
	private void FillIpFilterWithRobotsTxtIps(object e, EventArgs f) {
		#region UNIQUE 1
		// BuildStatistics returns null when there is nothing to analyse; the user is told and the
		// address box is left unchanged.
		Statistics _statistics = BuildStatistics();
		if (_statistics == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString128(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
		}
		Dictionary<string, int> _dict = _statistics.IpsRequestingRobotsTxt();
		StringBuilder _result = new StringBuilder(100);
		// Only the addresses (the dictionary keys) are used; their counts are dropped, and the
		// result is a semicolon list such as "a;b;c".
		foreach (string item in _dict.Keys) {
			_result.AppendFormat("{0};", item);
		}
		//If we found anything remove the last ';'
		if (_result.Length > 1)
		_result.Remove(_result.Length - 1, 1);
		//Check the string length to avoid exceptions
		if (_result.Length > 0) {
			// The visible text is capped at 600 characters; a 900-character list shows its first
			// 600 characters, and BuildFilterFromControls later reads the full list from Tag.
			if (_result.Length > 600) {
				ipAddressTextBox.Text = _result.ToString(0, 600);
			} else {
				ipAddressTextBox.Text = _result.ToString();
			}
			// Tag always gets the untruncated list, which a filter uses once the box text is
			// longer than 550 characters.
			ipAddressTextBox.Tag = _result.ToString();
		} else {
			MessageBox.Show(this, "No unique IP Addresses were found. Check your settings.", "No Log", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
		}
		// Puts the caret at the start so the first addresses are in view.
		ipAddressTextBox.SelectionStart = 0;
		#endregion
	}
	/// <summary>
	/// Same steps as the robots.txt variant, fed from BotIps.
	/// </summary>
	private void FillIpFilterWithBotIps(object e, EventArgs f) {
		#region UNIQUE 2
		Statistics _statistics = BuildStatistics();
		if (_statistics == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString128(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
		}
		Dictionary<string, int> _dict = _statistics.BotIps();
		StringBuilder _result = new StringBuilder(100);
		foreach (string item in _dict.Keys) {
			_result.AppendFormat("{0};", item);
		}
		//If we found anything remove the last ';'
		if (_result.Length > 1)
		_result.Remove(_result.Length - 1, 1);
		//Check the string length to avoid exceptions
		if (_result.Length > 0) {
			if (_result.Length > 600) {
				ipAddressTextBox.Text = _result.ToString(0, 600);
			} else {
				ipAddressTextBox.Text = _result.ToString();
			}
			ipAddressTextBox.Tag = _result.ToString();
		} else {
			MessageBox.Show(this, "No unique IP Addresses were found. Check your settings.", "No Log", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
		}
		ipAddressTextBox.SelectionStart = 0;
		#endregion
	}
	/// <summary>
	/// Same steps as above, but the list comes from IpsInCountry for a value the user types.
	/// </summary>
	private void FillIpFilterWithCountryIps(object e, EventArgs f) {
		#region UNIQUE 3
		Statistics _statistics = BuildStatistics();
		if (_statistics == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString128(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
		}
		// Prompts before doing any work; an empty answer ends the handler without touching the
		// address box.
		string _reqType = InputDialog.Prompt("Request Type Input","Unique Requests By Type", string.Empty);
		if (string.IsNullOrEmpty(_reqType)) return;
		Dictionary<string, int> _dict = _statistics.IpsInCountry(_reqType);
		StringBuilder _result = new StringBuilder(100);
		foreach (string item in _dict.Keys) {
			_result.AppendFormat("{0};", item);
		}
		//If we found anything remove the last ';'
		if (_result.Length > 1)
		_result.Remove(_result.Length - 1, 1);
		//Check the string length to avoid exceptions
		if (_result.Length > 0) {
			if (_result.Length > 600) {
				ipAddressTextBox.Text = _result.ToString(0, 600);
			} else {
				ipAddressTextBox.Text = _result.ToString();
			}
			ipAddressTextBox.Tag = _result.ToString();
		} else {
			MessageBox.Show(this, "No unique requests for " + _reqType + " were found. Check your settings.", "No Log", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
		}
		ipAddressTextBox.SelectionStart = 0;
		#endregion
	}
	/// <summary>
	/// Unlike the three handlers above, an empty result gives no message: the box text and Tag both
	/// become empty strings.
	/// </summary>
	private void FillIpFilterWithTopIps(object e, EventArgs f) {
		#region UNIQUE 4
		Statistics _statistics = BuildStatistics();
		if (_statistics == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString128(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
		}
		Dictionary<string, int> _dict = _statistics.CountTopClientIps();
		StringBuilder _result = new StringBuilder(100);
		foreach (string item in _dict.Keys) {
			_result.AppendFormat("{0};", item);
		}
		//If we found anything remove the last ';'
		if (_result.Length > 1)
		_result.Remove(_result.Length - 1, 1);
		//Check the string length to avoid exceptions
		if (_result.Length > 600) {
			ipAddressTextBox.Text = _result.ToString(0, 600);
		} else {
			ipAddressTextBox.Text = _result.ToString();
		}
		ipAddressTextBox.Tag = _result.ToString();
		ipAddressTextBox.SelectionStart = 0;
		#endregion
	}
	/// <summary>
	/// Same shape as the top-addresses handler, fed from CountErrorClientIps; an empty result
	/// likewise empties the box silently.
	/// </summary>
	private void FillIpFilterWithErrorIps(object e, EventArgs f) {
		#region UNIQUE 5
		Statistics _statistics = BuildStatistics();
		if (_statistics == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString128(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
		}
		Dictionary<string, int> _dict = _statistics.CountErrorClientIps(true);
		StringBuilder _result = new StringBuilder(100);
		foreach (string item in _dict.Keys) {
			_result.AppendFormat("{0};", item);
		}
		//If we found anything remove the last ';'
		if (_result.Length > 1)
		_result.Remove(_result.Length - 1, 1);
		//Check the string length to avoid exceptions
		if (_result.Length > 600) {
			ipAddressTextBox.Text = _result.ToString(0, 600);
		} else {
			ipAddressTextBox.Text = _result.ToString();
		}
		ipAddressTextBox.Tag = _result.ToString();
		ipAddressTextBox.SelectionStart = 0;
		#endregion
	}
	//------------------------------------------------------- ^ 
	private void ClearIpFilterText(object e, EventArgs f) {
		// Clearing Tag as well keeps BuildFilterFromControls from reusing an earlier long list.
		ipAddressTextBox.Text = "";
		ipAddressTextBox.Tag = null;
	}
	//------------------------------------------------------- ^ 
	private void ApplyDropDownItem(object e, EventArgs f) { // change dropdown button
		// Finds the toolbar button whose drop-down owns the clicked item and the input box that
		// goes with it; an item from any other drop-down throws ArgumentException.
		ToolStripMenuItem m1 = (e as ToolStripMenuItem);
		ToolStripDropDownButton _btn = null;
		ToolStripControlHost _txtBox = null;
		if (fourthDropDown01.DropDown == m1.Owner) {
			_btn = fourthDropDown01; _txtBox = fourthComboBox;
		} else if (fourthDropDown02.DropDown == m1.Owner) {
			_btn = fourthDropDown02; _txtBox = ipAddressTextBox;
		} else if (fifthDropDown03.DropDown == m1.Owner) {
			_btn = fifthDropDown03; _txtBox = fifthTextBox03;
		} else if (encodingDropDown.DropDown == m1.Owner) {
			_btn = encodingDropDown; _txtBox = fifthTextBox01;
		} else if (fifthDropDown02.DropDown == m1.Owner) {
			_btn = fifthDropDown02; _txtBox = fifthTextBox02;
		} else if (sixthDropDown01.DropDown == m1.Owner) {
			_btn = sixthDropDown01; _txtBox = sixthTextBox01;
		} else if (seventhDropDown01.DropDown == m1.Owner) {
			_btn = seventhDropDown01; _txtBox = seventhTextBox01;
		} else {
			throw new ArgumentException("Unknown Item");
		}
		// The button's Tag takes the menu text, which ParseIncludeMode later reads to decide
		// Include, Exclude, the regex forms or Ignore.
		_btn.Image = m1.Image;
		_btn.Tag = m1.Text;
		// Colours the paired input: green for the two texts ParseIncludeMode maps to Include and
		// IncludeRegex, red for those mapped to Exclude and ExcludeRegex, white for the
		// ResourceString109 choice; any other text leaves the colour as it was.
		if (m1.Text == LocalizedResources.ResourceString110()) {
			_txtBox.BackColor = Color.LightGreen;
		} else if (m1.Text == LocalizedResources.ResourceString089()) {
			_txtBox.BackColor = Color.IndianRed;
		} else if (m1.Text == LocalizedResources.ResourceString111()) {
			_txtBox.BackColor = Color.LightGreen;
		} else if (m1.Text == LocalizedResources.ResourceString090()) {
			_txtBox.BackColor = Color.IndianRed;
		} else if (m1.Text == LocalizedResources.ResourceString109()) {
			_txtBox.BackColor = Color.White;
		}
	}
	private void SetDateRangeFromMenu(object e, EventArgs f) {
		// Tag format for the date button is "mode|startTicks|endTicks", written here and read back
		// by BuildFilterFromControls.
		ToolStripMenuItem r = (e as ToolStripMenuItem);
		LoggerInfo _activeLogInfo = GetCurrentLoggerInfo();
		DateTime _dTinclStart, _dTinclEnd;
		if (dateRangeDropDown.Tag != null) { // if Date range was selected, keep the filter dates
			//parse tag
			string[] _tagDates = (dateRangeDropDown.Tag as string).Split(new char[] { '|' });
			// A Tag without exactly three parts falls back to the last seven days up to now.
			if (_tagDates.Length == 3) {
				_dTinclStart = new DateTime(long.Parse(_tagDates[1]));
				_dTinclEnd = new DateTime(long.Parse(_tagDates[2]));
			} else {
				_dTinclStart = DateTime.Now.AddDays(-7.0);
				_dTinclEnd = DateTime.Now;
			}
		} else if (_activeLogInfo != null && _activeLogInfo.filter != null) {
			// A filter running from 1970 to the year 2100 or later counts as having no real date
			// range, so the dialog opens on the last seven days instead.
			if (_activeLogInfo.filter.DtStart.Year == 1970 && _activeLogInfo.filter.DtEnd.Year >= 2100) {
				_dTinclStart = DateTime.Now.AddDays(-7.0);
				_dTinclEnd = DateTime.Now;
			} else {
				_dTinclStart = _activeLogInfo.filter.DtStart;
				_dTinclEnd = _activeLogInfo.filter.DtEnd;
			}
		} else {
			_dTinclStart = DateTime.Now.AddDays(-7.0);
			_dTinclEnd = DateTime.Now;
		}
		// Removes the ResourceString053 text from the menu caption and trims trailing spaces,
		// leaving the bare mode text that ParseIncludeMode compares.
		string _newVal = r.Text.Replace(LocalizedResources.ResourceString053(), string.Empty).TrimEnd();
		// Any mode other than ResourceString109 opens the date dialog; ResourceString109 clears
		// the Tag, so the date test becomes Ignore.
		if (_newVal != LocalizedResources.ResourceString109()) {
			// The dialog edits both dates through ref, and the Tag is written from whatever values
			// come back.
			DateTimeForm.Show(LocalizedResources.ResourceString074(), LocalizedResources.ResourceString246(), LocalizedResources.ResourceString066(), ref _dTinclStart, ref _dTinclEnd);
			// Ticks keep full precision; for example, a start of 638000000000000000 ticks is
			// parsed back to exactly the same DateTime.
			dateRangeDropDown.Tag = _newVal + "|" + _dTinclStart.Ticks + "|" + _dTinclEnd.Ticks;
			// The tooltip shows both ends in the short "g" date-and-time format.
			dateRangeDropDown.ToolTipText = _dTinclStart.ToString("g") + " - " + _dTinclEnd.ToString("g");
		} else {
			dateRangeDropDown.Tag = null;
		}
		dateRangeDropDown.Image = r.Image;
	}
	//------------------------------------------------------- ^ 
	private void ResetAllFilters(object e, EventArgs f) { // clear filter
		// Every toolbar control is reset first, so the bar is cleared even when no log is open.
		fourthDropDown01.Image = LocalizedResources.ResourceBitmap005();
		fourthDropDown02.Image = LocalizedResources.ResourceBitmap005();
		fifthDropDown03.Image = LocalizedResources.ResourceBitmap005();
		encodingDropDown.Image = LocalizedResources.ResourceBitmap005();
		fifthDropDown02.Image = LocalizedResources.ResourceBitmap005();
		dateRangeDropDown.Image = LocalizedResources.ResourceBitmap005();
		sixthDropDown01.Image = LocalizedResources.ResourceBitmap005();
		seventhDropDown01.Image = LocalizedResources.ResourceBitmap005();
		seventhMenuItem28.Checked = false;
		fourthDropDown01.Tag = null;
		fourthDropDown02.Tag = null;
		fifthDropDown03.Tag = null;
		encodingDropDown.Tag = null;
		fifthDropDown02.Tag = null;
		dateRangeDropDown.Tag = null;
		sixthDropDown01.Tag = null;
		seventhDropDown01.Tag = null;
		dateRangeDropDown.ToolTipText = "";
		fourthComboBox.SelectedItem = null;
		ipAddressTextBox.Text = null;
		ipAddressTextBox.Tag = null;
		fifthTextBox03.Text = null;
		fifthTextBox01.Text = null;
		fifthTextBox02.Text = null;
		sixthTextBox01.Text = null;
		seventhTextBox01.Text = null;
		fourthComboBox.BackColor = Color.White;
		ipAddressTextBox.BackColor = Color.White;
		fifthTextBox03.BackColor = Color.White;
		fifthTextBox01.BackColor = Color.White;
		fifthTextBox02.BackColor = Color.White;
		sixthTextBox01.BackColor = Color.White;
		seventhTextBox01.BackColor = Color.White;
		// The request-type button goes back to the ResourceString039 text, which
		// BuildFilterFromControls treats as Ignore, so its Tag of "0" is never parsed.
		fourthDropDown04.Text = LocalizedResources.ResourceString039();
		fourthDropDown04.Tag = "0";
		LoggerInfo _activeLogInfo = GetCurrentLoggerInfo();
		if (_activeLogInfo == null)
			return;
		// The filter indicator turns off before the list check, so it is off even if the log has
		// no list.
		SetFilterActive(false);
		if (_activeLogInfo.lv == null)
			return;
		try {
			this.Cursor = Cursors.WaitCursor;
			// Lets the wait cursor show before the list work starts.
			Application.DoEvents();
			_activeLogInfo.lv.SuspendLayout();
			// The list goes back to showing all lines before its FilterItems are cleared below.
			_activeLogInfo.lv.SetMode(DummyListViewMode.All);
			// Same lock as SetLoggerInfo and RunFilter use when they touch this log entry.
			lock (_activeLogInfo) {
				_activeLogInfo.filter = null;
			}
			if (_activeLogInfo.lv.FilterItems != null) {
				_activeLogInfo.lv.FilterItems.Clear(); _activeLogInfo.lv.FilterItems = null;
			}
			// The selected count is reported as zero after the reset.
			UpdateItemCounts(_activeLogInfo.lv.TotalItems, 0);
		} finally {
			this.Cursor = Cursors.Default;
			_activeLogInfo.lv.ResumeLayout();
		}
		statusLabel.Text = LocalizedResources.ResourceString101();
		// Memory is released after the filtered list has been dropped.
		Utilities.FreeMem(true);
	}
	private void SelectRequestType(object e, EventArgs f) {
		// Tag must hold the numeric text of the request-type byte; BuildFilterFromControls parses
		// it with Byte.Parse, so "3" becomes 3.
		ToolStripMenuItem _item = (e as ToolStripMenuItem);
		fourthDropDown04.Text = _item.Text;
		fourthDropDown04.Tag = _item.Tag;
	}
	private Filter BuildFilterFromControls() {
		// Each field's mode comes from its button Tag, and the matching text is read only when
		// that mode is not Ignore, so unused fields keep the Filter defaults.
		Filter _filter = new Filter();
		//Date
		if (dateRangeDropDown.Tag != null) { // if Date range was selected, get the dates
			string[] _tagDates = (dateRangeDropDown.Tag as string).Split(new char[] { '|' });
			// A malformed date Tag leaves the date fields of the new Filter untouched.
			if (_tagDates.Length == 3) {
				_filter.DtRangeInclude = this.ParseIncludeMode(_tagDates[0]);
				_filter.DtStart = new DateTime(long.Parse(_tagDates[1]));
				_filter.DtEnd = new DateTime(long.Parse(_tagDates[2]));
			}
		}
		//IP address
		_filter.IPAddressInclude = this.ParseIncludeMode(fourthDropDown02.Tag);
		// When the typed text exceeds 550 characters and a full list was stored in Tag, the Tag
		// list is used; for example, a 600-character shown prefix of a 900-character list yields
		// all 900.
		if (_filter.IPAddressInclude != IncludeExcludeIgnore.Ignore) {
			_filter.IPAddress = ipAddressTextBox.Text.Trim();
			if (_filter.IPAddress.Length > 550 && ipAddressTextBox.Tag != null) {
				_filter.IPAddress = ipAddressTextBox.Tag as string;
				//IPs not found or null, get the text
				if (string.IsNullOrEmpty(_filter.IPAddress))
				_filter.IPAddress = ipAddressTextBox.Text.Trim();
			}
		}
		// The unique-addresses menu check becomes part of the filter.
		_filter.UniqueIPs = seventhMenuItem28.Checked;
		//Status
		_filter.StatusInclude = this.ParseIncludeMode(fourthDropDown01.Tag);
		if (_filter.StatusInclude != IncludeExcludeIgnore.Ignore) {
			// The status text is passed through as typed; ComputeStatusCode in RunFilter turns it
			// into a range.
			_filter.Status = fourthComboBox.Text;
		}
		//Request Type
		_filter.RequestType = fourthDropDown04.Text;
		// The ResourceString039 text means no request-type test; any other choice is included by
		// its byte value.
		if (_filter.RequestType == LocalizedResources.ResourceString039()) {
			_filter.RequestTypeInclude = IncludeExcludeIgnore.Ignore;
		} else {
			// A Tag that is not numeric text fitting a byte makes Byte.Parse throw.
			_filter.RequestTypeB = Byte.Parse((string)fourthDropDown04.Tag);
			_filter.RequestTypeInclude = IncludeExcludeIgnore.Include;
		}
		//Request
		_filter.RequestInclude = this.ParseIncludeMode(encodingDropDown.Tag);
		if (_filter.RequestInclude != IncludeExcludeIgnore.Ignore) {
			// This text goes with the encodingDropDown button, which ApplyDropDownItem also pairs
			// with fifthTextBox01.
			_filter.Request = fifthTextBox01.Text;
		}
		//Referer
		_filter.RefererInclude = this.ParseIncludeMode(fifthDropDown03.Tag);
		if (_filter.RefererInclude != IncludeExcludeIgnore.Ignore) {
			_filter.Referer = fifthTextBox03.Text;
		}
		//User-Agent
		_filter.UserAgentInclude = this.ParseIncludeMode(fifthDropDown02.Tag);
		if (_filter.UserAgentInclude != IncludeExcludeIgnore.Ignore) {
			_filter.UserAgent = fifthTextBox02.Text;
		}
		//User
		_filter.UserInclude = this.ParseIncludeMode(sixthDropDown01.Tag);
		if (_filter.UserInclude != IncludeExcludeIgnore.Ignore) {
			_filter.User = sixthTextBox01.Text;
		}
		//VHost
		_filter.VHostInclude = this.ParseIncludeMode(seventhDropDown01.Tag);
		if (_filter.VHostInclude != IncludeExcludeIgnore.Ignore) {
			_filter.VHost = seventhTextBox01.Text;
		}
		return _filter;
	}
	private void ApplyFilter(object e, EventArgs f) { // apply
		//Create a new filter
		Filter _filter = this.BuildFilterFromControls();
		// The Filter is checked in two stages, ValidFilter and then ValidRegex; failing either
		// shows a message and leaves the current view unchanged.
		if (!_filter.ValidFilter()) {
			MessageBox.Show(this, LocalizedResources.ResourceString113(), LocalizedResources.ResourceString112(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		//RegEx check
		string _invalidRegEx = null;
		// ValidRegex reports the offending pattern, which is added to the message.
		if (!_filter.ValidRegex(out _invalidRegEx)) {
			MessageBox.Show(this, LocalizedResources.ResourceString114() + "\n" + _invalidRegEx,
				LocalizedResources.ResourceString112(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		//Apply and show
		this.RunFilter(_filter);
		DummyListView _origItems = GetCurrentListView();
		if (_origItems != null) {
			// With no matching rows, the list still switches to the empty filtered view, but the
			// filter indicator stays off and only the status text says so.
			if (_origItems.CurrentItems.Count == 0) {
				statusLabel.Text = LocalizedResources.ResourceString125();
			} else {
				SetFilterActive(true);
			}
			UpdateItemCounts(_origItems.TotalItems, 0);
		}
	}
	/// <summary>
	/// The status label and the apply button's check state are set together, so they always agree.
	/// </summary>
	private void SetFilterActive(bool e) {
		if (e) {
			thirdStatusLabel01.Text = LocalizedResources.ResourceString037();
			applyFilterButton.Checked = true;
		} else {
			thirdStatusLabel01.Text = LocalizedResources.ResourceString124();
			applyFilterButton.Checked = false;
		}
	}
	private IncludeExcludeIgnore ParseIncludeMode(object e) {
		// A null or non-string Tag, and any unknown text, all mean Ignore.
		if (e == null) return IncludeExcludeIgnore.Ignore;
		string _val = e as string;
		if (_val == null) return IncludeExcludeIgnore.Ignore;
		if (_val == LocalizedResources.ResourceString110()) {
			return IncludeExcludeIgnore.Include;
		} else if (_val == LocalizedResources.ResourceString089()) {
			return IncludeExcludeIgnore.Exclude;
		} else if (_val == LocalizedResources.ResourceString090()) {
			return IncludeExcludeIgnore.ExcludeRegex;
		} else if (_val == LocalizedResources.ResourceString111()) {
			return IncludeExcludeIgnore.IncludeRegex;
		} else if (_val == "Include RegEx") {
			return IncludeExcludeIgnore.IncludeRegex;
		} else if (_val == "Exclude RegEx") {
			return IncludeExcludeIgnore.ExcludeRegex;
		} else {
			return IncludeExcludeIgnore.Ignore;
		}
	}
	private void RunFilter(Filter e) {
		Dictionary<string, int> _collectIPs = new Dictionary<string, int>();
		// An empty address text turns the address test off, whatever mode was chosen.
		if (string.IsNullOrEmpty(e.IPAddress)) {
			e.IPAddressInclude = IncludeExcludeIgnore.Ignore;
		} else {
			string[] _ips = e.IPAddress.Split(new char[]{';', ','},StringSplitOptions.RemoveEmptyEntries);
			//Build the initial hash table
			foreach (string item in _ips) {
				if (!_collectIPs.ContainsKey(item))
					_collectIPs.Add(item, 1);
			}
		}
		DummyListView _origItems = GetCurrentListView();
		LoggerInfo _activeLogInfo = GetCurrentLoggerInfo();
		// The address table above is built before this check, so a missing list only wastes that
		// work.
		if (_origItems == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString128(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
		}
		int _statusMin, _statusMax;
		// Turns the status text into inclusive bounds that both the Include and Exclude tests
		// below use.
		e.ComputeStatusCode(out _statusMin, out _statusMax);

		Dictionary<string, byte> _collectIPsFlt = null;
		// This table of kept addresses exists only while the unique-addresses item is checked.
		if (seventhMenuItem28.Checked) {
			_collectIPsFlt = new Dictionary<string, byte>();
		}
		try {
			_origItems.SuspendLayout();
			statusLabel.Text = LocalizedResources.ResourceString103();
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			// The source list is captured before SetMode and the new FilterItems list, and the
			// loop below reads only source.
			List<LogLine> source = _origItems.CurrentItems;
			_origItems.SetMode(DummyListViewMode.None);
			_origItems.FilterItems = new List<LogLine>();
			// Stores the filter under the same lock that SetLoggerInfo holds during a download.
			lock (_activeLogInfo) {
				_activeLogInfo.filter = e;
			}

			// A line is kept only if every enabled test passes. Date and status ranges are
			// inclusive at both ends. For text fields, Include and Exclude use a case-sensitive
			// substring search, while IncludeRegex and ExcludeRegex use a case-insensitive regex.
			foreach (LogLine item in source)
			{
				//Date
				if (e.DtRangeInclude == IncludeExcludeIgnore.Ignore ||
					(e.DtRangeInclude == IncludeExcludeIgnore.Include &&
					item.DateT >= e.DtStart && item.DateT <= e.DtEnd) ||
					(e.DtRangeInclude == IncludeExcludeIgnore.Exclude &&
					(item.DateT < e.DtStart || item.DateT > e.DtEnd))) {
					//Status
					if (e.StatusInclude == IncludeExcludeIgnore.Ignore ||
						(e.StatusInclude == IncludeExcludeIgnore.Include &&
						_statusMax >= item.code && _statusMin <= item.code) ||
						(e.StatusInclude == IncludeExcludeIgnore.Exclude &&
						(item.code > _statusMax || item.code < _statusMin))) {
						//IP
						if (e.IPAddressInclude != IncludeExcludeIgnore.Ignore) {
							if (e.IPAddressInclude == IncludeExcludeIgnore.Include &&
								(_collectIPs.Count == 0
								||
								(_collectIPs.Count > 1 && !_collectIPs.ContainsKey(item.ipaddr))
								||
								(_collectIPs.Count == 1 && item.ipaddr.IndexOf(e.IPAddress) != 0))) {
								continue;
							}
							// Exclude mirrors Include: a prefix match for one address, an exact
							// lookup for several, and every line dropped when the table is empty.
							if (e.IPAddressInclude == IncludeExcludeIgnore.Exclude &&
								(_collectIPs.Count == 0
								||
								(_collectIPs.Count > 1 && _collectIPs.ContainsKey(item.ipaddr))
								||
								(_collectIPs.Count == 1 && item.ipaddr.StartsWith(e.IPAddress)))) {
								continue;
							}
							// The regex modes use the whole address text as a single pattern,
							// separators included, rather than the split table.
							if (e.IPAddressInclude == IncludeExcludeIgnore.IncludeRegex ||
								e.IPAddressInclude == IncludeExcludeIgnore.ExcludeRegex) {
								// Case is ignored here, unlike the plain Include and Exclude
								// tests.
								bool _ipMatch = Regex.IsMatch(item.ipaddr, e.IPAddress, RegexOptions.IgnoreCase);
								if (e.IPAddressInclude == IncludeExcludeIgnore.IncludeRegex && !_ipMatch)
								continue;
								if (e.IPAddressInclude == IncludeExcludeIgnore.ExcludeRegex && _ipMatch)
								continue;
							}
						}
						//Remove duplicate IPs
						if (_collectIPsFlt != null) {
							// This runs after the date, status and address tests but before the
							// request type and text tests. An address is recorded only when one
							// of its lines is kept, and every later line from that address is
							// skipped.
							if (_collectIPsFlt.ContainsKey(item.ipaddr))
								continue;
						}
						//Request Type
						if (e.RequestTypeInclude == IncludeExcludeIgnore.Ignore ||
							(e.RequestTypeInclude == IncludeExcludeIgnore.Include &&
								e.RequestTypeB == item.RType) ||
							(e.RequestTypeInclude == IncludeExcludeIgnore.Exclude &&
								e.RequestTypeB != item.RType))
						{
							//Referer
							if (e.RefererInclude != IncludeExcludeIgnore.Ignore) {
								// The plain tests use IndexOf with no comparison option, which
								// follows the current culture and is case-sensitive; a line with
								// no referrer fails both Include and Exclude.
								if (e.RefererInclude == IncludeExcludeIgnore.Include &&
									(item.referrer == null || item.referrer.IndexOf(e.Referer) < 0)) {
									continue;
								}
								if (e.RefererInclude == IncludeExcludeIgnore.Exclude &&
									(item.referrer == null || item.referrer.IndexOf(e.Referer) >= 0)) {
									continue;
								}
								// A missing referrer is dropped under both regex modes as well.
								if (e.RefererInclude == IncludeExcludeIgnore.IncludeRegex ||
									e.RefererInclude == IncludeExcludeIgnore.ExcludeRegex) {
									if (item.referrer == null)
									continue;
									bool _matchRef = Regex.IsMatch(item.referrer, e.Referer, RegexOptions.IgnoreCase);
									if (e.RefererInclude == IncludeExcludeIgnore.IncludeRegex && !_matchRef)
									continue;
									if (e.RefererInclude == IncludeExcludeIgnore.ExcludeRegex && _matchRef)
									continue;
								}
							}
							//Request
							if (e.RequestInclude != IncludeExcludeIgnore.Ignore) {
								// The request tests follow the same rules as the referrer: null
								// drops the line in every mode, plain tests are case-sensitive,
								// and regex tests ignore case.
								if (e.RequestInclude == IncludeExcludeIgnore.Include &&
									(item.request == null || item.request.IndexOf(e.Request) < 0)) {
									continue;
								}
								if (e.RequestInclude == IncludeExcludeIgnore.Exclude &&
									(item.request == null || item.request.IndexOf(e.Request) >= 0)) {
									continue;
								}
								if (e.RequestInclude == IncludeExcludeIgnore.IncludeRegex ||
									e.RequestInclude == IncludeExcludeIgnore.ExcludeRegex) {
									if (item.request == null)
									continue;
									bool _matchRq = Regex.IsMatch(item.request, e.Request, RegexOptions.IgnoreCase);
									if (e.RequestInclude == IncludeExcludeIgnore.IncludeRegex && !_matchRq)
									continue;
									if (e.RequestInclude == IncludeExcludeIgnore.ExcludeRegex && _matchRq)
									continue;
								}
							}
							//User-Agent
							if (e.UserAgentInclude != IncludeExcludeIgnore.Ignore) {
								// The user-agent tests follow the same pattern, so an Exclude
								// filter also hides lines that have no user agent.
								if (e.UserAgentInclude == IncludeExcludeIgnore.Include &&
									(item.useragent == null || item.useragent.IndexOf(e.UserAgent) < 0)) {
									continue;
								}
								if (e.UserAgentInclude == IncludeExcludeIgnore.Exclude &&
									(item.useragent == null || item.useragent.IndexOf(e.UserAgent) >= 0)) {
									continue;
								}
								if (e.UserAgentInclude == IncludeExcludeIgnore.IncludeRegex ||
									e.UserAgentInclude == IncludeExcludeIgnore.ExcludeRegex) {
									if (item.useragent == null)
									continue;
									bool _matchUsrAgnt = Regex.IsMatch(item.useragent, e.UserAgent, RegexOptions.IgnoreCase);
									if (e.UserAgentInclude == IncludeExcludeIgnore.IncludeRegex && !_matchUsrAgnt)
									continue;
									if (e.UserAgentInclude == IncludeExcludeIgnore.ExcludeRegex && _matchUsrAgnt)
									continue;
								}
							}
							//User
							if (e.UserInclude != IncludeExcludeIgnore.Ignore) {
								// The user tests follow the same rules; a line with no user name
								// never passes any active mode.
								if (e.UserInclude == IncludeExcludeIgnore.Include &&
									(item.User == null || item.User.IndexOf(e.User) < 0)) {
									continue;
								}
								if (e.UserInclude == IncludeExcludeIgnore.Exclude &&
									(item.User == null || item.User.IndexOf(e.User) >= 0)) {
									continue;
								}
								if (e.UserInclude == IncludeExcludeIgnore.IncludeRegex ||
									e.UserInclude == IncludeExcludeIgnore.ExcludeRegex) {
									if (item.User == null)
									continue;
									bool _matchIusr = Regex.IsMatch(item.User, e.User, RegexOptions.IgnoreCase);
									if (e.UserInclude == IncludeExcludeIgnore.IncludeRegex && !_matchIusr)
									continue;
									if (e.UserInclude == IncludeExcludeIgnore.ExcludeRegex && _matchIusr)
									continue;
								}
							}
							//VHost
							if (e.VHostInclude != IncludeExcludeIgnore.Ignore) {
								// The virtual-host tests are the last check before a line is kept,
								// with the same null and case rules.
								if (e.VHostInclude == IncludeExcludeIgnore.Include &&
									(item.VHost == null || item.VHost.IndexOf(e.VHost) < 0)) {
									continue;
								}
								if (e.VHostInclude == IncludeExcludeIgnore.Exclude &&
									(item.VHost == null || item.VHost.IndexOf(e.VHost) >= 0)) {
									continue;
								}
								if (e.VHostInclude == IncludeExcludeIgnore.IncludeRegex ||
									e.VHostInclude == IncludeExcludeIgnore.ExcludeRegex) {
									if (item.VHost == null)
									continue;
									bool _matchVhost = Regex.IsMatch(item.VHost, e.VHost, RegexOptions.IgnoreCase);
									if (e.VHostInclude == IncludeExcludeIgnore.IncludeRegex && !_matchVhost)
									continue;
									if (e.VHostInclude == IncludeExcludeIgnore.ExcludeRegex && _matchVhost)
									continue;
								}
							}

							//add to filter
							if (_collectIPsFlt != null)
								_collectIPsFlt[item.ipaddr] = 1;
							// The address was recorded in the unique table just above, only for a
							// line that passed every test, so later lines from it are skipped at
							// the duplicate check.
							_origItems.FilterItems.Add(item);
						}
					}
				}
			}
		} finally {
			// Layout and cursor are restored even if a test throws, for example on a pattern that
			// fails to compile.
			_origItems.ResumeLayout();
			this.Cursor = Cursors.Default;
			statusLabel.Text = LocalizedResources.ResourceString102();
		}
		// Runs only when the loop finishes without an exception; the list then shows FilterItems.
		_origItems.SetMode(DummyListViewMode.Filter);
	}
	//------------------------------------------------------- ^ 
	private void ExportFilter(object e, EventArgs f) { // save filter (not applied)
		// Saves the controls' current settings without applying them; unlike ApplyFilter and
		// ImportFilter, no validity or regex check runs first.
		Filter _filter = this.BuildFilterFromControls();
		if (_filter == null) {
			MessageBox.Show(this, LocalizedResources.ResourceString112(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		SaveFileDialog _dlgSave = new SaveFileDialog();
		_dlgSave.DefaultExt = ".flt";
		_dlgSave.Title = LocalizedResources.ResourceString237();
		_dlgSave.OverwritePrompt = true;
		_dlgSave.Filter = "Filter Files (*.flt)|*.flt|All Files (*.*)|*.*";
		if (_dlgSave.ShowDialog() != DialogResult.OK)
			return;
		// The file name comes from the dialog, which has already confirmed any overwrite.
		Filter.Save(_dlgSave.FileName, _filter);
	}
	private void ImportFilter(object e, EventArgs f) { // load filter (not applied)
		OpenFileDialog _dlgOpen = new OpenFileDialog();
		_dlgOpen.Filter = "Filter Files (*.flt)|*.flt|All Files (*.*)|*.*";
		_dlgOpen.Title = LocalizedResources.ResourceString137();
		if (_dlgOpen.ShowDialog() != DialogResult.OK)
			return;
		// A null result from Filter.Load ends the import without any message.
		Filter _filter = Filter.Load(_dlgOpen.FileName);
		if (_filter == null)
			return;

		// CheckUnlocked is passed the current highlight state before validation.
		_filter.CheckUnlocked(hasHighlightsApplied);

		// The same two checks as ApplyFilter run here, so an invalid file never reaches the
		// controls.
		if (!_filter.ValidFilter()) {
			MessageBox.Show(this, LocalizedResources.ResourceString113(), LocalizedResources.ResourceString112(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		//RegEx check
		string _invalidRegEx = null;
		if (!_filter.ValidRegex(out _invalidRegEx)) {
			MessageBox.Show(this, LocalizedResources.ResourceString114() + "\n" + _invalidRegEx,
				LocalizedResources.ResourceString112(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// Only the toolbar is filled; the user still has to apply the filter.
		LoadFilterIntoControls(_filter);
	}
	//------------------------------------------------------- ^ 
	private void ToggleFilterBar(object e, EventArgs f) {
		// Shows or hides the whole filter toolbar; hidden settings stay in effect.
		fifthToolStrip.Visible = !fifthToolStrip.Visible;
	}
	private void ClearFilter(object e, EventArgs f) {
		// Unlike ResetAllFilters, the toolbar keeps its settings and FilterItems is left as it is,
		// so pressing apply again rebuilds the same view.
		LoggerInfo _activeLogInfo = GetCurrentLoggerInfo();
		if (_activeLogInfo == null)
			return;
		_activeLogInfo.filter = null;
		GetCurrentListView().SetMode(DummyListViewMode.All);
		SetFilterActive(false);
		statusLabel.Text = LocalizedResources.ResourceString101();
	}
	//------------------------------------------------------- ^ 
	private void OpenWebsite(object e, EventArgs f) {
		// The URL is passed to the shell, which opens it in the default browser.
		Process.Start("http://project-site.example/");
	}
	private void ShowRemoteMessageLog(object e, EventArgs f) {
		// Opens a separate, non-modal window.
		RichTextForm _frm = new RichTextForm();
		_frm.Show();
	}
	private void EditHighlights(object e, EventArgs f) { // Toggle Highlight
		// With no tabs open, the user gets a warning and no editor.
		if (logTabs.TabPages.Count == 0) {
			MessageBox.Show(this, LocalizedResources.ResourceString138(), "No Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		LoggerInfo _activeLogInfo = GetCurrentLoggerInfo();
		if (_activeLogInfo == null)
			return;
		// The editor starts from the log's existing highlights, or from an empty list when there
		// are none.
		HighlightColorCriteriaList _highLight = _activeLogInfo.Highlight;
		if (_highLight == null) {
			_highLight = new HighlightColorCriteriaList();
		}
		// The editor may replace the list through ref; an OK with a null or empty list just
		// removes all highlights.
		if (LogLineColors.ShowHighlightEditor(ref _highLight, hasHighlightsApplied) == DialogResult.OK) {
			if (_highLight == null || _highLight.HighlightCriteria.Count == 0) {
				ClearHighlights(e, f);
				return;
			}
			// Old highlights are cleared before the new list is stored and applied, and the list
			// is then redrawn.
			ClearHighlights(e, f);
			_activeLogInfo.Highlight = _highLight;
			ApplyHighlights(_highLight, false);

			//refresh
			_activeLogInfo.lv.Invalidate();
		}
	}
	#endregion
}
