using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;

using GARVEDEX.Parser;
using GARVEDEX.Common;
using GARVEDEX.ReportLibrary;
using GARVEDEX.WinStore;

using ApacheLogsView;

using Microsoft.Reporting.WinForms;

using Renci.SshNet;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;
using System.Security.Cryptography;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Filtering;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Builds the window state from saved prefs, reopens logs, then sets the registered state. On
	/// any failure, preferences is left non-null because the code after the try dereferences it.
	/// </summary>
	private void OnFormLoad(System.Object sender, System.EventArgs e)
	{
		try
		{
			if (AppSettings.clearRegKeys)
			{
				Prefs.DeletePrefs();
			}
			Debug.Info("Loading Prefs");
			Prefs lastPrefs = Prefs.Load(Prefs.Filename);
			if (string.IsNullOrEmpty (lastPrefs.InstallID))
			{
				lastPrefs.InstallID = Guid.NewGuid().ToString();
			}

			// Sizes of 10 or less are treated as unset, and the fallback 668x460 is applied at the
			// end.
			if (lastPrefs.sizex > 10)
				this.Width = lastPrefs.sizex;
			if (lastPrefs.sizey > 10)
				this.Height = lastPrefs.sizey;
			if (lastPrefs.maximised)
				this.WindowState = FormWindowState.Maximized;
			// A negative coordinate keeps the default placement.
			if (lastPrefs.x >= 0 && lastPrefs.y >= 0)
				this.Location = new Point(lastPrefs.x, lastPrefs.y);

			preferences = lastPrefs;
			// An empty column list is replaced with the defaults so later column code always has
			// entries.
			if ((preferences.logColumns == null) || (preferences.logColumns.Count <= 0))
			{
				preferences.logColumns = LogColumn.ResetLogColumns ();
			}
			Debug.Info("Loading Columns");
			preferenceColumns = PrefsColumns.Load(PrefsColumns.Filename);
			InitFilterToolbars();

			DummyListView.prefs = lastPrefs;
			Debug.Info("Preparing Data");

			ip2Country = new IP2Country(true, preferences.useCity);
			logParser = new Parser(ip2Country);
			logParser.ParseCustomColumns = preferences.parseCustomColumns;
			ApacheLogsView.Statistics.TopNumber = preferences.topNumber;

			try
			{
				if (lastPrefs.monitorAuto)
				{
					Debug.Info("Loading automatic logs");
					// Each saved log has its own catch, so one failing log does not stop the rest
					// from opening.
					foreach (LoggerInfo item in lastPrefs.logsToView)
					{
						if (item.Highlight != null)
							ApplyHighlights (item.Highlight, true);
						try
						{
							LogWin_AddLogByLoggerInfo(item);
							if (AppSettings.garbageCollect)
								GC.Collect();
						}
						catch { }
					}
				}
				if (AppSettings.autoOpen != null)
				{
					foreach (string arg in AppSettings.autoOpen)
					{
						try
						{
							bool isErrorLog = logParser.IsErrorLog(arg);
							LoadLogFile(arg, !isErrorLog, false);
							if (AppSettings.garbageCollect)
								GC.Collect();
						}
						catch { }
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(LocalizedResources.ResourceString245());
			}

			// Select selTab after TABS were loaded
			if ((lastPrefs.selTab >= 0) && (this.logTabs.TabPages.Count > lastPrefs.selTab))
			{
				logTabs.SelectedTabPageIndex = lastPrefs.selTab;
			}
			try
			{
				if (string.IsNullOrEmpty(preferences.Key) == false)
				{
					string cod = LicenseKey.DecodeKey(preferences.Key);

					hasHighlightsApplied = LicenseKey.ValidateKey(cod);

				}
			}
			catch (Exception)
			{
				hasHighlightsApplied = false;
			}

			try
			{
				// A store build counts as registered and sets isBusy, which skips the .lastversion
				// check below.
				if (IsStoreApp.IsWindowsStoreApp)
				{
					hasHighlightsApplied = true;
					isBusy = true;
					HideStoreOnlyItems();
				}
			}
			catch { }

			if (!hasHighlightsApplied)
			{
				statusLabel.Text = LocalizedResources.ResourceString268() + ResourceStrings.ResolveString(-1626727217) + LocalizedResources.ResourceString065();
				SetRegisteredState(false);
			}
			else
			{
				statusLabel.Text = LocalizedResources.ResourceString268() + ResourceStrings.ResolveString(-1626727198);
				SetRegisteredState(true);
			}

			Debug.Info("Ending LoadStartupLogs");
			LogWin_ShowFilter_Refresh(false);
			UpdateColumnMenus();

			Debug.Info("OPENING LOGS ENDED");

		}
		catch (Exception ex)
		{
			Debug.Error("Fatal error: " + ex.Message);
			if (preferences == null)
				preferences = new Prefs();
		}
		finally
		{
			SplashForm.RefreshStatus();
		}
		if (preferences.checkupdates)
		{
			Thread t = new Thread(new ThreadStart(CheckNewVersionAuto));
			t.Start();
		}

		// Look for Last Version info
		if (!isBusy)
		{
			if (System.IO.File.Exists(GARVEDEX.Parser.Prefs.Filename + ".lastversion"))
			{
				Debug.Info("Has lastversion");
				string tv = File.ReadAllText(GARVEDEX.Parser.Prefs.Filename + ".lastversion");
				// The value 0.0.0 in .lastversion clears the stored key and switches to the
				// unregistered state.
				if (tv == "0.0.0")
				{
					// Invalid license Key
					System.Windows.Forms.MessageBox.Show(this, LocalizedResources.ResourceString051(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					preferences.Key = string.Empty;
					unregisterToolStripMenuItem_Click(this, null);
					if (System.IO.File.Exists(GARVEDEX.Parser.Prefs.Filename + ".lastversion"))
					{
						if (hasHighlightsApplied)
							Application.Exit();
					}
				}
				else if (hasHighlightsApplied)
				{
					Thread t = new Thread(new ThreadStart(RunRegisteredCheck));
					t.Start();
				}
			}
		}
		else
		{
			if (hasHighlightsApplied)
			{
				Thread t = new Thread(new ThreadStart(RunRegisteredCheck));
				t.Start();
			}
		}

		// Activate Refresh timer
		refreshTimer.Interval = (preferences.refreshtimeout) * 1000;
		refreshTimer.Enabled = true;
		refreshTimer.Start();

		// GC
		GC.Collect();

		// Last Visual
		if (this.Width <= 10)
			this.Width = 668;
		if (this.Height <= 10)
			this.Height = 460;

		mainMenu.Visible = true;

		scrollLastButton.CheckState = preferences.scroll_last ? CheckState.Checked : CheckState.Unchecked;
		autoRefreshButton.CheckState = preferences.refreshAuto ? CheckState.Checked : CheckState.Unchecked;
		Debug.Info("Logs opended");
	}


	private void OnRefreshFocus(object sender, EventArgs e)
	{
		ApacheLogsView.Utilities.FreeMem(true);
		if (AppSettings.fake4)
			aboutToolStripMenuItem_Click(sender, e);
		else
			this.Focus();
	}

	private void OnExitClicked(object sender, EventArgs e)
	{
		this.Close();
	}

	public void HideStoreOnlyItems()
	{
		fileOpenMenuItem2.Visible = false;
		mainMenuItem06.Visible = false;
		helpMenuItem.Visible = false;
		statusLabel03.Visible = false;
		firstSeparator.Visible = false;
	}

	/// <summary>
	/// The Referer column controls the agent filter controls, and the Status column controls the
	/// status filter controls. These are shown only if that column is visible.
	/// </summary>
	private void UpdateColumnMenus()
	{
		bool anyAgentColumn = false;
		bool anyErrorColumn = false;

		foreach (var l in preferences.logColumns)
		{
			if ((l.Column == LogColumnDef.Referer) && (l.Show > 0))
			{
				anyAgentColumn = true;
			}
			else if ((l.Column == LogColumnDef.Status) && (l.Show > 0))
			{
				anyErrorColumn = true;
			}
		}
		// Agents
		age.Visible = anyAgentColumn;
		sixthDropDown01.Visible = anyAgentColumn;
		sixthTextBox01.Visible = anyAgentColumn;
		sixthSeparator01.Visible = anyAgentColumn;
		// Status
		seventhToolLabel01.Visible = anyErrorColumn;
		seventhDropDown01.Visible = anyErrorColumn;
		seventhTextBox01.Visible = anyErrorColumn;
		seventhSeparator08.Visible = anyErrorColumn;
	}

	/// <summary>
	/// Sets Enabled on the drop-down items after the first startPos items. Example: startPos 5
	/// leaves items 1 to 5 alone and sets item 6 onward. Passing -1 or 0 affects every item.
	/// </summary>
	private static void SetSubItemsEnabled(ToolStripMenuItem parentMenu, bool enabled, int startPos)
	{
		int count = 0;
		foreach (ToolStripItem item in parentMenu.DropDown.Items)
		{
			if (++count > startPos)
				item.Enabled = enabled;
		}
	}

	private void SetRegisteredState(bool registered)
	{

		if (registered)
		{
			statusLabel03.Text = ResourceStrings.ResolveString(-1626727319);
			statusLabel04.Visible = false;
		}
		else
		{
			statusLabel03.Text = LocalizedResources.ResourceString261();
			statusLabel04.Visible = true;
		}

		// Sub-items are switched first, then the parent items are re-enabled below, so the
		// top-level menus stay open in both states and only their contents follow the registered
		// flag.
		SetSubItemsEnabled(columnsMenuItem, registered, 5);
		SetSubItemsEnabled(showAllMenuItem, registered, 1);
		SetSubItemsEnabled(exitMenuItem, registered, -1);
		SetSubItemsEnabled(sixthMenuItem14, registered, -1);
		SetSubItemsEnabled(bandwidthMenuItem, registered, -1);
		SetSubItemsEnabled(browsersMenuItem, registered, -1);
		SetSubItemsEnabled(errorsMenuItem, registered, -1);
		SetSubItemsEnabled(seventhMenuItem31, registered, -1);
		SetSubItemsEnabled(eighthMenuItem11, registered, -1);
		SetSubItemsEnabled(daysMenuItem, registered, -1);
		SetSubItemsEnabled(eighthMenuItem42, registered, -1);

		showAllMenuItem.Enabled = true;
		exitMenuItem.Enabled = true;
		sixthMenuItem14.Enabled = true;
		bandwidthMenuItem.Enabled = true;
		browsersMenuItem.Enabled = true;
		errorsMenuItem.Enabled = true;
		seventhMenuItem31.Enabled = true;
		eighthMenuItem11.Enabled = true;
		daysMenuItem.Enabled = true;
		eighthMenuItem42.Enabled = true;

		SetSubItemsEnabled(pageMenuItem06, registered, 1);
		SetSubItemsEnabled(sixthMenuItem31, registered, -1);
		SetSubItemsEnabled(openLogMenuItem, registered, -1);
		SetSubItemsEnabled(exportMenuItem, registered, -1);
		SetSubItemsEnabled(clearMenuItem, registered, -1);
		SetSubItemsEnabled(bandwidthStatsMenuItem, registered, -1);
		SetSubItemsEnabled(closeMenuItem, registered, -1);
		SetSubItemsEnabled(refreshMenuItem, registered, -1);
		SetSubItemsEnabled(aboutMenuItem, registered, -1);
		SetSubItemsEnabled(thirdMenuItem13, registered, -1);
		SetSubItemsEnabled(optionsMenuItem, registered, -1);
		SetSubItemsEnabled(mainMenuItem26, registered, -1);
		SetSubItemsEnabled(fifthMenuItem23, registered, -1);
		SetSubItemsEnabled(fifthMenuItem29, registered, -1);
		SetSubItemsEnabled(sixthMenuItem21, registered, -1);
		SetSubItemsEnabled(sixthMenuItem35, registered, -1);
		SetSubItemsEnabled(operatingSystemsMenuItem, registered, -1);
		SetSubItemsEnabled(eighthMenuItem14, registered, -1);

		sixthMenuItem31.Enabled = true;
		pageMenuItem06.Enabled = true;
		copyMenuItem.Enabled = true;
		closeMenuItem.Enabled = true;
		clearMenuItem.Enabled = true;
		bandwidthStatsMenuItem.Enabled = true;
		sixthMenuItem32.Enabled = true;
		mainMenuItem21.Enabled = true;
		exportMenuItem.Enabled = true;
		refreshMenuItem.Enabled = true;
		aboutMenuItem.Enabled = true;
		thirdMenuItem13.Enabled = true;
		optionsMenuItem.Enabled = true;
		mainMenuItem26.Enabled = true;
		fifthMenuItem23.Enabled = true;
		fifthMenuItem29.Enabled = true;
		sixthMenuItem21.Enabled = true;
		sixthMenuItem35.Enabled = true;
		operatingSystemsMenuItem.Enabled = true;
		eighthMenuItem14.Enabled = true;
		fifthMenuItem13.Enabled = true;
		manualMenuItem.Enabled = true;

		// The first four items of this menu are left as they are.
		SetSubItemsEnabled(all, registered, 4);

		clearFilterMenuItem.Enabled = registered;
		clearFilterMenuItem.ToolTipText = LocalizedResources.ResourceString036();
		if (!registered)
		{
			clearFilterMenuItem.Checked = false;
			clearFilterMenuItem.ToolTipText = LocalizedResources.ResourceString038();
		}

		// New Toolstrip
		fifthTextBox03.Enabled = registered;
		fifthTextBox01.Enabled = registered;
		fifthTextBox02.Enabled = registered;
		sixthTextBox01.Enabled = registered;
		seventhTextBox01.Enabled = registered;
		fifthDropDown03.Enabled = registered;
		sixthDropDown01.Enabled = registered;
		seventhDropDown01.Enabled = registered;
		encodingDropDown.Enabled = registered;
		fifthDropDown02.Enabled = registered;
		fifthDropDown05.Enabled = registered;

		// These three items show only while unregistered, and are always enabled when shown.
		sixthMenuItem34.Visible = !registered;
		sixthMenuItem34.Enabled = true;

		eighthMenuItem20.Visible = !registered;
		eighthMenuItem20.Enabled = true;

		eighthMenuItem34.Visible = !registered;
		eighthMenuItem34.Enabled = true;
	}

	private void OpenLogFile(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "All Files|*.*";
		openFileDialog.Title = LocalizedResources.ResourceString136();

		if (openFileDialog.ShowDialog() != DialogResult.OK)
			return;

		try
		{
			this.Cursor = Cursors.WaitCursor;
			string ff = openFileDialog.FileName;
			LoadLogFile(ff, false, false);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}

		ApacheLogsView.Utilities.FreeMem(true);
	}

	private void OpenMultipleLogFiles(object sender, EventArgs e)
	{
		// With no current log, this falls back to the variant that prompts for the log type on the
		// first file.
		if (Generic_GetLoggerInfo_Current() == null)
		{
			OpenLogFilesAndRefresh(sender, e);
			return;
		}

		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "All Files|*.*";
		openFileDialog.Title = LocalizedResources.ResourceString135();
		openFileDialog.Multiselect = true;

		if (openFileDialog.ShowDialog() != DialogResult.OK)
			return;

		try
		{
			this.Cursor = Cursors.WaitCursor;
			foreach (string ff in openFileDialog.FileNames)
			{
				// noChange is true for every file here, so all files are opened as combined into
				// the current log.
				LoadLogFile(ff, true, true);
				// DoEvents lets the UI repaint between files while the loop runs on the UI thread.
				Application.DoEvents();
			}
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}

		ApacheLogsView.Utilities.FreeMem(true);
	}

	private void OpenRemoteLog(object sender, EventArgs e)
	{
		RemoteLoginForm bb = new RemoteLoginForm(!hasHighlightsApplied, true);
		if (bb.ShowDialog() == DialogResult.OK)
		{
			string fname = "ftp://" + bb.Input_User + ":" + bb.Input_Pass + "@" + bb.Input_Host + ":" + bb.Input_Port + bb.Input_File;

			RemoteInfo ri = new RemoteInfo();
			ri.Protocol = bb.Input_SFTP;
			ri.Host = bb.Input_Host;
			ri.Port = bb.Input_Port;
			ri.User = bb.Input_User;
			ri.Pass = StringCipher.Encrypt(bb.Input_Pass, "<REMOTE_PASSWORD_KEY>");
			ri.Path = bb.Input_File;
			ri.KeyFile = bb.Input_Key;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				LoadLogFileSource(fname, true, false, ri);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			WarnIfNoLines();
		}
	}


	private void WarnIfNoLines()
	{
		List<LogLine> log = LogWin_Current_LogLines();
		// A null list means there is no current log, so the warning appears only for a log that
		// loaded with zero lines.
		if ((log != null) && (log.Count <= 0))
		{
			System.Windows.Forms.MessageBox.Show(this, ResourceStrings.ResolveString(-1626727368), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	private void AddRemoteLog(object sender, EventArgs e)
	{
		RemoteLoginForm bb = new RemoteLoginForm(!hasHighlightsApplied, false);
		if (bb.ShowDialog() == DialogResult.OK)
		{
			string fname = "ftp://" + bb.Input_User + ":" + bb.Input_Pass + "@" + bb.Input_Host + ":" + bb.Input_Port + bb.Input_File;

			RemoteInfo ri = new RemoteInfo();
			ri.Protocol = bb.Input_SFTP;
			ri.Host = bb.Input_Host;
			ri.Port = bb.Input_Port;
			ri.User = bb.Input_User;
			ri.Pass = StringCipher.Encrypt(bb.Input_Pass, "<REMOTE_PASSWORD_KEY>");
			ri.Path = bb.Input_File;
			ri.KeyFile = bb.Input_Key;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				LoadLogFileSource(fname, false, false, ri);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			WarnIfNoLines();
		}
	}

	private void OpenLogFilesAndRefresh(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "All Files|*.*";
		openFileDialog.Title = LocalizedResources.ResourceString135();
		openFileDialog.Multiselect = true;

		if (openFileDialog.ShowDialog() != DialogResult.OK)
			return;

		try
		{
			this.Cursor = Cursors.WaitCursor;
			// Only the first file shows the import dialog. The rest reuse the combined type.
			bool noChange = false;
			foreach (string ff in openFileDialog.FileNames)
			{
				LoadLogFile(ff, true, noChange);
				Application.DoEvents();
				noChange = true;
			}
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}

		WarnIfNoLines();
		ApacheLogsView.Utilities.FreeMem(true);
	}

	private void OpenLogFileMenu(object sender, EventArgs e)
	{
		OpenLogFile(sender, e);
	}

	/// <summary>
	/// Turns a path's folder into a single file-name-safe token ending in "_". Example:
	/// /var/log/a.log gives \var\log, which becomes _var_log_. A path with no folder, or one where
	/// GetDirectoryName throws or returns null, gives an empty string.
	/// </summary>
	private static string SafeFolderName(string txt)
	{
		try
		{
			string dp = Path.GetDirectoryName(txt);
			if (dp.Length > 0)
			{
				dp = dp.Replace(' ', '_').Replace('\\', '_').Replace('/', '_').Replace('?', '_').Replace('*', '_')
					.Replace('>', '_').Replace('<', '_');
				return dp.Trim() + "_";
			}
			return string.Empty;
		}
		catch
		{
			return string.Empty;
		}
	}

	private bool LoadLogFile(string path, bool monitor, bool noChange)
	{
		return LoadLogFileSource(path, monitor, noChange, null);
	}

	private bool LoadLogFileSource(string path, bool monitor, bool noChange, RemoteInfo ri)
	{
		bool isCompressed = false;
		if (ri != null)
		{
			string tempDir = Path.Combine(Path.GetTempPath() + "a.lv");
			if (!Directory.Exists(tempDir))
				Directory.CreateDirectory(tempDir);

			// The host and sanitised remote folder go into the name, so same-named files from
			// different hosts or folders get separate temp files. Example: host h and path
			// /var/log/a.log give tmph__var_log_a.log.
			path = "tmp" + ri.Host + "_" + SafeFolderName(ri.Path) + Path.GetFileName(ri.Path);
			path = Path.Combine(tempDir, path);

			// Any earlier copy is removed and restart set to 0, so the download always starts from
			// the beginning.
			if (System.IO.File.Exists(path))
			{
				FileUtils.DeleteFile(path);
			}
			ri.restart = 0;
			ProgressForm.DownloadRemote(path, ri);
		}

		if (System.IO.File.Exists(path) == false)
			return false;


		// Uncompress if needed
		int compr = UnCompress.IsCompressed(path);
		// 1 means gzip and 2 means zip. If unpacking fails, path stays on the compressed file and
		// compressed stays false.
		if (compr > 0)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The unpacked copy sits beside the source as name.UNCOMPRESSED, and a stale one
				// is deleted first.
				string uncompressed = Path.GetDirectoryName(path) + "\\" + Path.GetFileNameWithoutExtension(path) + ".UNCOMPRESSED";
				if (System.IO.File.Exists(uncompressed))
					System.IO.File.Delete(uncompressed);
				bool uncompressOk = false;
				if (compr == 1)
					uncompressOk = UnCompress.UnGZip(path, uncompressed);
				else if (compr == 2)
					uncompressOk = UnCompress.UnZip(path, uncompressed);
				if (uncompressOk)
				{
					path = uncompressed;
					isCompressed = true;
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		// Get File type (server, cpanel, plesk, vhost)
		DateTime dateRestart = System.DateTime.Now;
		DateTime dateEnd = System.DateTime.Now;
		bool readAll = true;
		double hours = 0;
		string logType;

		// noChange skips both dialogs and forces the combined type. This is how later files in a
		// multi-file open reuse the first file's choice.
		if (noChange)
		{
			logType = "combined";
			readAll = true;
		}
		else if (monitor)
		{
			if (LogImportDialog.PromptForPrefs(out logType, out readAll, out dateRestart, out dateEnd, out hours, preferences) == false)
				return false;
		}
		else
		{
			if (LogFilterDialog.Prompt(out logType, out readAll, out dateRestart, out dateEnd, out hours, preferences) == false)
				return false;
			// The filter dialog's readAll answer is overridden; only the monitor path keeps it.
			readAll = true;
		}

		// Create Info object and let the logwin decide logwin & column types
		LoggerInfo newLog;

		if (logType == ResourceStrings.ResolveString(-1626723407)) { newLog = new LoggerInfo(path, 0); }
		else if (logType == ResourceStrings.ResolveString(-1626723516)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626727106)); }
		else if (logType == ResourceStrings.ResolveString(-1626723472)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729743)); }
		else if (logType == ResourceStrings.ResolveString(-1626723578)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729807)); }
		else if (logType == ResourceStrings.ResolveString(-1626723573)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729871)); }
		else if (logType == ResourceStrings.ResolveString(-1626722091)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729968)); }
		else if (logType == ResourceStrings.ResolveString(-1626722087)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729925)); }
		else if (logType == ResourceStrings.ResolveString(-1626722069)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729483)); }
		else if (logType == ResourceStrings.ResolveString(-1626723568)) { newLog = new LoggerInfo(path, 0, "wwowza"); newLog.split = '|'; }
		else if (logType == ResourceStrings.ResolveString(-1626723499)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729691)); }
		else if (logType == ResourceStrings.ResolveString(-1626723546)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626729685)); }
		else if (logType == ResourceStrings.ResolveString(-1626723541)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730272)); }
		else if (logType == ResourceStrings.ResolveString(-1626723536)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730353)); }
		else if (logType == ResourceStrings.ResolveString(-1626724156)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730417)); }
		else if (logType == ResourceStrings.ResolveString(-1626724149)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730493)); }
		else if (logType == ResourceStrings.ResolveString(-1626724143)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730013)); }
		else if (logType == ResourceStrings.ResolveString(-1626724136)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730109)); }
		else if (logType == ResourceStrings.ResolveString(-1626724114)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730173)); }
		else if (logType == ResourceStrings.ResolveString(-1626724107)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626730237)); }
		else if (logType == ResourceStrings.ResolveString(-1626723493)) { newLog = new LoggerInfo(path, 0, "iis7_w3c"); newLog.logtype = 6; }
		else if (logType == ResourceStrings.ResolveString(-1626722129)) { newLog = new LoggerInfo(path, 0, ResourceStrings.ResolveString(-1626728734)); }
		else if (logType == ResourceStrings.ResolveString(-1626723488)) { newLog = new LoggerInfo(path, 0, "iis7_w3c_ext"); newLog.logtype = 7; }
		else if (logType == "combined")
		{
			// Combined reuses the current tab's LoggerInfo when there is one. Its position and
			// partial flag are reset so the new file is read from the start.
			newLog = Generic_GetLoggerInfo_Current();
			if (newLog == null)
			{
				newLog = new LoggerInfo(path, 0);
			}
			// Force refresh & show
			newLog.log_position = 0;
			newLog.filename = path;
			newLog.partialLoaded = false;
		}
		else
		{
			// Example: firewall "a' 'b" has the prefix removed, then the outer double quotes,
			// which gives a'|'b. A bare firewall with nothing after it is rejected.
			if (logType.StartsWith("firewall"))
			{
				logType = logType.Replace("firewall", String.Empty).Trim();
				if (string.IsNullOrEmpty(logType))
				{
					return false; // Invalid (internally)
				}
				// Firewall uses either ' or " for values, combined with spaces as dely
				// We need to remove those, and replace the ' 'space' by '|'pipe'
				if (logType[0] == '"')
				{
					int pos = logType.LastIndexOf('"');
					// pos is the last double quote, so only text between the first and last double
					// quote is kept.
					logType = logType.Substring(1, pos - 1).Trim(' ');
				}
				logType = logType.Replace(@"' '", @"'|'");
			}
			newLog = new LoggerInfo(path, 0, logType);
		}

		// Get actual prefs for current log (may be overriden by the dialog's previous instructions)
		newLog.adjustTimeHours = hours;
		newLog.readAll = readAll;
		newLog.dtStart = dateRestart;
		newLog.dtEnd = dateEnd;
		newLog.compressed = isCompressed;
		newLog.remoteInfo = ri;

		bool opened = LogWin_AddLogByLoggerInfo(newLog);
		if (opened)
		{
			// A partial load keeps its own status text and returns before the normal loaded
			// message.
			if (newLog.partialLoaded)
			{
				statusLabel.Text = "Loaded Partial Data";
				return opened ;
			}
			else
			{
				statusLabel.Text = ResourceStrings.ResolveString(-1626728918);
			}
		}
		return opened;
	}

	// EVENT FIRED
	private void UpdateStatusCounts(object sender, EventArgs e)
	{
		DummyListView log_window_lv = sender as DummyListView;
		if (log_window_lv != null)
		{
			// The second count is 0 when nothing is selected.
			if ((log_window_lv.SelectedIndices != null) && (log_window_lv.SelectedIndices.Count > 0))
			{
				SummaryData_Change_Update_Label(log_window_lv.TotalItems, log_window_lv.SelectedIndices.Count);
			}
			else
			{
				SummaryData_Change_Update_Label(log_window_lv.TotalItems, 0);
			}
		}
	}


	// EVENT FIRED
	private void SortByColumn(object sender, ColumnClickEventArgs e)
	{
		// Get the column that the user clicked.
		DLVColumnHeader clickedCol = null;
		DummyListView log_window_lv = sender as DummyListView;
		if (log_window_lv != null)
		{
			clickedCol = (DLVColumnHeader)log_window_lv.Columns[e.Column];
		}

		if ((clickedCol != null) && (string.IsNullOrEmpty(clickedCol.SortOrder) == false))
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				LogLineCriteria colToFilter = LogLineCriteria.Date;

				if (clickedCol.SortOrder == "Date")
					colToFilter = LogLineCriteria.Date;
				else if (clickedCol.SortOrder == "File")
					colToFilter = LogLineCriteria.File;
				else if (clickedCol.SortOrder == "Time")
					colToFilter = LogLineCriteria.DateTime;
				else if (clickedCol.SortOrder == "Hits")
					colToFilter = LogLineCriteria.Hits;
				else if (clickedCol.SortOrder == "Sent")
					colToFilter = LogLineCriteria.Sent;
				else if (clickedCol.SortOrder == "Methods")
					colToFilter = LogLineCriteria.Method;
				else if (clickedCol.SortOrder == "Country")
					colToFilter = LogLineCriteria.Country;
				else if (clickedCol.SortOrder == "Status")
					colToFilter = LogLineCriteria.Status;
				else if (clickedCol.SortOrder == "IP")
					colToFilter = LogLineCriteria.IP;
				else if (clickedCol.SortOrder == "Agent")
					colToFilter = LogLineCriteria.Agent;
				else if (clickedCol.SortOrder == "IO OutSent")
					colToFilter = LogLineCriteria.IOSent;

				// Clicking the same column again flips isLoaded, which is passed to SortColumn as
				// the direction. A new column always starts with true. An unknown SortOrder falls
				// back to Date.
				if (logLineCriteria == colToFilter)
				{
					isLoaded = !isLoaded;
				}
				else
				{
					isLoaded = true;
				}
				logLineCriteria = colToFilter;

				log_window_lv.SortColumn(colToFilter, isLoaded);
				LoggerInfo loggerinfocur = Generic_GetLoggerInfo_Current();
				// An active filter is reapplied after the sort so the shown rows stay filtered.
				if (loggerinfocur.filter != null)
				{
					FilterLog(loggerinfocur.filter);
					LogWin_ShowFilter_Refresh(true);
				}

				(log_window_lv as Control).Refresh();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
