using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;

using GARVEDEX.Parser;
using GARVEDEX.Common;
using GARVEDEX.WinStore;

using ApacheLogsView;

using Microsoft.Reporting.WinForms;

using Renci.SshNet;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;
using System.Security.Cryptography;
using System.Xml.Serialization;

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
			ResetAllFilters(this, EventArgs.Empty);

			DummyListView.prefs = lastPrefs;
			Debug.Info("Preparing Data");

			ip2Country = new IP2Country(true, preferences.useCity);
			logParser = new Parser(ip2Country);
			logParser.ParseCustomColumns = preferences.parseCustomColumns;
			ApacheLogsView.Statistics.DefaultResultLimit = preferences.topNumber;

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
							if (AppSettings.LowMemoryRequested)
								GC.Collect();
						}
						catch { }
					}
				}
				if (AppSettings.FilePaths != null)
				{
					foreach (string arg in AppSettings.FilePaths)
					{
						try
						{
							bool isErrorLog = logParser.IsErrorLog(arg);
							LoadLogFile(arg, !isErrorLog, false);
							if (AppSettings.LowMemoryRequested)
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
			SetFilterActive(false);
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
					EnterRegistrationKey(this, null);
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
		if (AppSettings.SilentRequested)
			OnMinimiseToTray(sender, e);
		else
			this.Focus();
	}

	private void OnExitClicked(object sender, EventArgs e)
	{
		this.Close();
	}

	public void HideStoreOnlyItems()
	{
		enterRegistrationKeyMenuItem.Visible = false;
		mainMenuItem06.Visible = false;
		helpMenuItem.Visible = false;
		statusLabel03.Visible = false;
		firstSeparator.Visible = false;
	}

	/// <summary>
	/// The User column controls the user filter controls, and the virtual host column controls the
	/// virtual host filter controls. These are shown only if that column is visible.
	/// </summary>
	private void UpdateColumnMenus()
	{
		bool anyAgentColumn = false;
		bool anyErrorColumn = false;

		foreach (var l in preferences.logColumns)
		{
			if ((l.Column == LogColumnDef.USER) && (l.Show > 0))
			{
				anyAgentColumn = true;
			}
			else if ((l.Column == LogColumnDef.VIRTUALHOST) && (l.Show > 0))
			{
				anyErrorColumn = true;
			}
		}
		// Agents
		sixthToolLabel01.Visible = anyAgentColumn;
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
		visitsByCountryReportMenuItem.Enabled = true;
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
		toggleStatsFullMenuItem.Enabled = true;
		manualMenuItem.Enabled = true;

		// The first four items of this menu are left as they are.
		SetSubItemsEnabled(eighthMenuItem31, registered, 4);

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
		if (GetCurrentLoggerInfo() == null)
		{
			OpenLogFiles(sender, e);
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
		bb.Dispose();
	}


	private void WarnIfNoLines()
	{
		List<LogLine> log = GetCurrentLogLines();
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
		bb.Dispose();
	}

	private void OpenLogFiles(object sender, EventArgs e)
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
				string uncompressed = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + ".UNCOMPRESSED");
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
			if (LogImportDialog.PromptForPrefs(out logType, out readAll, out dateRestart, out dateEnd, out hours, preferences) == false)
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
			newLog = GetCurrentLoggerInfo();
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
					if (pos <= 0)
						pos = logType.Length;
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
				UpdateItemCounts(log_window_lv.TotalItems, log_window_lv.SelectedIndices.Count);
			}
			else
			{
				UpdateItemCounts(log_window_lv.TotalItems, 0);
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
					colToFilter = LogLineCriteria.Request;
				else if (clickedCol.SortOrder == "Time")
					colToFilter = LogLineCriteria.Date;
				else if (clickedCol.SortOrder == "Hits")
					colToFilter = LogLineCriteria.IP;
				else if (clickedCol.SortOrder == "Sent")
					colToFilter = LogLineCriteria.Size;
				else if (clickedCol.SortOrder == "Methods")
					colToFilter = LogLineCriteria.Request;
				else if (clickedCol.SortOrder == "Country")
					colToFilter = LogLineCriteria.Country;
				else if (clickedCol.SortOrder == "Status")
					colToFilter = LogLineCriteria.StatusCode;
				else if (clickedCol.SortOrder == "IP")
					colToFilter = LogLineCriteria.IP;
				else if (clickedCol.SortOrder == "Agent")
					colToFilter = LogLineCriteria.UserAgent;
				else if (clickedCol.SortOrder == "IO OutSent")
					colToFilter = LogLineCriteria.BytesSent;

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
				LoggerInfo loggerinfocur = GetCurrentLoggerInfo();
				// An active filter is reapplied after the sort so the shown rows stay filtered.
				if (loggerinfocur.filter != null)
				{
					LoadFilterIntoControls(loggerinfocur.filter);
				}

				(log_window_lv as Control).Refresh();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}

	#region Current log, tabs and closing

	/// <summary>
	/// The list view of the selected tab, or null when no tab is open.
	/// </summary>
	internal DummyListView GetCurrentListView()
	{
		XtraTabPage page = logTabs.SelectedTabPage;
		if (page == null)
			return null;
		foreach (Control control in page.Controls)
		{
			DummyListView listView = control as DummyListView;
			if (listView != null)
				return listView;
		}
		return null;
	}

	/// <summary>
	/// The log of the selected tab (kept in the page's Tag), or null when no tab is open.
	/// </summary>
	internal LoggerInfo GetCurrentLoggerInfo()
	{
		XtraTabPage page = logTabs.SelectedTabPage;
		if (page == null)
			return null;
		return (LoggerInfo)page.Tag;
	}

	/// <summary>
	/// The rows the current view shows (all, filtered or sorted), or null when no tab is open.
	/// </summary>
	internal List<LogLine> GetCurrentLogLines()
	{
		DummyListView listView = GetCurrentListView();
		if (listView == null)
			return null;
		return listView.CurrentItems;
	}

	/// <summary>
	/// Every line read for the current log, whatever the view shows; null when no tab is open.
	/// </summary>
	internal List<LogLine> GetProcessedData()
	{
		LoggerInfo loggerInfo = GetCurrentLoggerInfo();
		if (loggerInfo == null)
			return null;
		return loggerInfo.loglines;
	}

	internal List<LogLine> GetReportLines()
	{
		return GetReportLines(preferences.repFull);
	}

	/// <summary>
	/// A copy of the lines a report works on: every line of the current log when full is set,
	/// else the rows of the current view. Null when no tab is open.
	/// </summary>
	internal List<LogLine> GetReportLines(bool full)
	{
		List<LogLine> lines = full ? GetProcessedData() : GetCurrentLogLines();
		if (lines == null)
			return null;
		return new List<LogLine>(lines);
	}

	internal string GetCurrentFileName()
	{
		LoggerInfo loggerInfo = GetCurrentLoggerInfo();
		if (loggerInfo == null)
			return string.Empty;
		return loggerInfo.filename;
	}

	/// <summary>
	/// Shows the selected and total row counts in the status bar, for example [2/150].
	/// </summary>
	internal void UpdateItemCounts(int total, int selected)
	{
		eighthStatusLabel01.Text = string.Format("[{0}/{1}]", selected, total);
	}

	/// <summary>
	/// Shows a filter in the filter tool strips and applies it to the current view, as Apply does.
	/// </summary>
	internal void LoadFilterIntoControls(Filter filter)
	{
		ShowFilterInControls(filter);
		RunFilter(filter);
		DummyListView listView = GetCurrentListView();
		if (listView != null)
		{
			// An empty result leaves the filter indicator off and is only reported in the status bar.
			if (listView.CurrentItems.Count == 0)
				statusLabel.Text = LocalizedResources.ResourceString125();
			else
				SetFilterActive(true);
			UpdateItemCounts(listView.TotalItems, 0);
		}
	}

	/// <summary>
	/// Fills the filter tool strips from a filter, in the form BuildFilterFromControls reads back.
	/// </summary>
	private void ShowFilterInControls(Filter filter)
	{
		fourthComboBox.Text = filter.Status;
		SetFilterField(fourthDropDown01, fourthComboBox, filter.StatusInclude);
		// The box shows at most 600 characters of a long address list; Tag keeps the whole list.
		fourthTextBox01.Text = (filter.IPAddress != null && filter.IPAddress.Length > 600) ? filter.IPAddress.Substring(0, 600) : filter.IPAddress;
		fourthTextBox01.Tag = filter.IPAddress;
		SetFilterField(fourthDropDown02, fourthTextBox01, filter.IPAddressInclude);
		seventhMenuItem28.Checked = filter.UniqueIPs;
		SetFilterField(fifthDropDown05, null, filter.DtRangeInclude);
		if (filter.DtRangeInclude != IncludeExcludeIgnore.Ignore)
		{
			fifthDropDown05.Tag = fifthDropDown05.Tag + "|" + filter.DtStart.Ticks + "|" + filter.DtEnd.Ticks;
			fifthDropDown05.ToolTipText = filter.DtStart.ToString("g") + " - " + filter.DtEnd.ToString("g");
		}
		else
			fifthDropDown05.ToolTipText = string.Empty;
		if (filter.RequestTypeInclude == IncludeExcludeIgnore.Ignore)
		{
			fourthDropDown04.Text = LocalizedResources.ResourceString039();
			fourthDropDown04.Tag = "0";
		}
		else
		{
			fourthDropDown04.Text = filter.RequestType;
			fourthDropDown04.Tag = filter.RequestTypeB.ToString();
		}
		fifthTextBox01.Text = filter.Request;
		SetFilterField(encodingDropDown, fifthTextBox01, filter.RequestInclude);
		fifthTextBox03.Text = filter.Referer;
		SetFilterField(fifthDropDown03, fifthTextBox03, filter.RefererInclude);
		fifthTextBox02.Text = filter.UserAgent;
		SetFilterField(fifthDropDown02, fifthTextBox02, filter.UserAgentInclude);
		sixthTextBox01.Text = filter.User;
		SetFilterField(sixthDropDown01, sixthTextBox01, filter.UserInclude);
		seventhTextBox01.Text = filter.VHost;
		SetFilterField(seventhDropDown01, seventhTextBox01, filter.VHostInclude);
	}

	/// <summary>
	/// Sets a filter drop-down as choosing the menu item of the mode would (ApplyDropDownItem):
	/// Tag holds the item's text, the button its image, and the box turns green for include and
	/// red for exclude. Ignore leaves no Tag and a white box.
	/// </summary>
	private void SetFilterField(ToolStripDropDownButton button, ToolStripItem box, IncludeExcludeIgnore mode)
	{
		string text = null;
		if (mode == IncludeExcludeIgnore.Include)
			text = LocalizedResources.ResourceString110();
		else if (mode == IncludeExcludeIgnore.Exclude)
			text = LocalizedResources.ResourceString089();
		else if (mode == IncludeExcludeIgnore.IncludeRegex)
			text = LocalizedResources.ResourceString111();
		else if (mode == IncludeExcludeIgnore.ExcludeRegex)
			text = LocalizedResources.ResourceString090();
		button.Tag = text;
		button.Image = LocalizedResources.ResourceBitmap005();
		foreach (ToolStripItem item in button.DropDownItems)
		{
			if (text != null && item.Text == text)
				button.Image = item.Image;
		}
		if (box != null)
			box.BackColor = (text == null) ? Color.White : ((mode == IncludeExcludeIgnore.Include || mode == IncludeExcludeIgnore.IncludeRegex) ? Color.LightGreen : Color.IndianRed);
	}

	/// <summary>
	/// Reads the lines left in the reader into the log, with the parser that fits its type: 1 and
	/// 4 Apache error logs, 5 nginx error log, 2 W3C, 6 IIS, 7 GlassFish, any other an access log.
	/// A log limited to a date range keeps only the lines inside it.
	/// </summary>
	private void ParseLogLines(StreamReader reader, LoggerInfo loggerInfo)
	{
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			LogLine logLine;
			if (loggerInfo.logtype == 1)
				logLine = logParser.parseErrorLogEntry(ref line, loggerInfo);
			else if (loggerInfo.logtype == 4)
				logLine = logParser.parseError24LogEntry(ref line, loggerInfo);
			else if (loggerInfo.logtype == 5)
				logLine = logParser.parseNginxErrorLogEntry(ref line, loggerInfo);
			else if (loggerInfo.logtype == 2)
				logLine = logParser.parseAccessLogEntryW3C(ref line, loggerInfo);
			else if (loggerInfo.logtype == 6)
				logLine = logParser.parseAccessLogEntryIIS6(ref line, loggerInfo);
			else if (loggerInfo.logtype == 7)
				logLine = logParser.parseAccessLogEntryGlassFish(ref line, loggerInfo);
			else
				logLine = logParser.parseAccessLogEntry(ref line, loggerInfo);

			if (logLine != null && (loggerInfo.readAll || (logLine.dt > loggerInfo.dtStart && logLine.dt < loggerInfo.dtEnd)))
			{
				loggerInfo.loglines.Add(logLine);
				if (loggerInfo.Highlight != null)
					ApplyLineColors(logLine, loggerInfo.Highlight);
			}
		}
	}

	/// <summary>
	/// Reads a log and shows it in a tab of its own. The list view, its columns and the row menu
	/// are made on the first load only; a later load (a combined log) reads the file into the
	/// same lines and view. Returns false when the file is missing or cannot be read.
	/// </summary>
	private bool LogWin_AddLogByLoggerInfo(LoggerInfo loggerInfo)
	{
		string filename = loggerInfo.filename;
		if (loggerInfo.remoteInfo != null)
		{
			try
			{
				// The local copy of a remote log is started empty when missing or older than one
				// day, so stale content is not mixed with the next download.
				if (!File.Exists(filename) || (DateTime.Now - File.GetLastWriteTime(filename)).TotalDays > 1.0)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(filename));
					File.WriteAllText(filename, string.Empty);
					loggerInfo.log_position = 0;
				}
			}
			catch (Exception ex)
			{
				Debug.Error("Failed to cleanup file on open " + ex.Message);
			}
		}
		if (!File.Exists(filename))
			return false;

		this.Cursor = Cursors.WaitCursor;
		try
		{
			// A missing or zero truncate size falls back to 1 MiB.
			if (preferences.truncateSize <= 0)
				preferences.truncateSize = 0x100000;
			// Only a full read is truncated to the file's tail; a date range reads the whole file.
			bool truncate = preferences.trunctateLogs && loggerInfo.readAll && new FileInfo(filename).Length > preferences.truncateSize;

			DummyListView listView = loggerInfo.lv;
			if (listView == null)
			{
				listView = new DummyListView();
				listView.Click += new EventHandler(UpdateStatusCounts);
				listView.ColumnClick += new ColumnClickEventHandler(SortByColumn);
				listView.ContextMenuStrip = trayContextMenu;
				listView.ErrorLogFMode = (loggerInfo.logtype == 1) || (loggerInfo.logtype == 4) || (loggerInfo.logtype == 5);
				listView.LogType = loggerInfo.logtype;
				listView.SuspendLayout();
				listView.View = View.Details;
				listView.Dock = DockStyle.Fill;
				listView.AllowColumnReorder = true;
				listView.FullRowSelect = true;
				listView.Font = this.Font;
				if (!string.IsNullOrWhiteSpace(preferences.font))
				{
					try
					{
						listView.Font = (Font)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(preferences.font);
					}
					catch
					{
					}
				}

				// A W3C log names its fields in a "#Fields:" header line, which replaces the format.
				if (loggerInfo.logtype == 2)
				{
					foreach (string header in File.ReadLines(filename))
					{
						if (header.StartsWith("#Fields:", StringComparison.OrdinalIgnoreCase))
						{
							loggerInfo.ResetFormats(header.Substring(8).Trim());
							break;
						}
					}
				}

				if (listView.ErrorLogFMode)
					listView.ColumnsVisible = LogColumn.ColumnsToAddError(preferences.logColumns, loggerInfo.logtype == 5);
				else
					listView.ColumnsVisible = LogColumn.ColumnsToAdd(preferences.logColumns, loggerInfo.LLC_Formats);
				// The list view fills the cells of a row in the order CheckLogColumns gives, the
				// address first, so the headers are added in that order.
				List<LogColumn> columns = new List<LogColumn>(preferences.logColumns);
				LogColumn.CheckLogColumns(ref columns);
				foreach (LogColumn column in columns)
				{
					if ((column.Column != LogColumnDef.HOST) && ((listView.ColumnsVisible & (int)column.Column) == 0))
						continue;
					DLVColumnHeader columnHeader = new DLVColumnHeader(LogColumn.GetColumnName(column.Column), column.Size, column.LeftA ? HorizontalAlignment.Left : HorizontalAlignment.Right);
					columnHeader.SortOrder = HeaderSortKey(column.Column);
					columnHeader.Tag = column.Column;
					listView.Columns.Add(columnHeader);
				}
				loggerInfo.lv = listView;
			}

			using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.SequentialScan))
			{
				StreamReader reader = new StreamReader(stream);
				if (truncate)
				{
					// Only the tail is read; the first, cut line is skipped.
					stream.Seek(-preferences.truncateSize, SeekOrigin.End);
					reader.ReadLine();
					loggerInfo.partialLoaded = true;
				}
				lock (loggerInfo.loglines)
				{
					ParseLogLines(reader, loggerInfo);
					loggerInfo.log_position = stream.Position;
				}
			}
			listView.AllItems = loggerInfo.loglines;
			listView.SetMode(DummyListViewMode.All);

			// A tab is added on the first load only.
			if (!loggerInfos.Contains(loggerInfo))
			{
				loggerInfos.Add(loggerInfo);
				XtraTabPage page = new XtraTabPage();
				page.Text = Path.GetFileName(filename);
				page.Tag = loggerInfo;
				page.Controls.Add(listView);
				if (!loggerInfo.readAll)
					page.Tooltip = page.Text + " " + loggerInfo.dtStart.ToShortDateString() + " - " + loggerInfo.dtEnd.ToShortDateString();
				else if (loggerInfo.partialLoaded)
					page.Tooltip = page.Text + " (partial)";
				else
					page.Tooltip = page.Text;
				logTabs.TabPages.Add(page);
				logTabs.SelectedTabPage = page;
			}
			listView.SelectLast();
			listView.ResumeLayout();
			listView.Focus();
			ip2Country.ClearCache();
		}
		catch (Exception ex)
		{
			Debug.Error("error:addLog " + ex.Message);
			return false;
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
		return true;
	}

	/// <summary>
	/// The key SortByColumn reads from a column header; a column without one is not sorted by a
	/// click on its header.
	/// </summary>
	private static string HeaderSortKey(LogColumnDef column)
	{
		switch (column)
		{
			case LogColumnDef.HOST: return "IP";
			case LogColumnDef.DATE: return "Date";
			case LogColumnDef.REQUEST: return "File";
			case LogColumnDef.STATUS: return "Status";
			case LogColumnDef.SIZE: return "Sent";
			case LogColumnDef.COUNTRY: return "Country";
			case LogColumnDef.USERAGENT: return "Agent";
			case LogColumnDef.BYTESSENT: return "IO OutSent";
			default: return string.Empty;
		}
	}

	/// <summary>
	/// A newly selected tab gets the status codes of its log type in the filter box, and the
	/// filter tool strips show the tab's filter, or are reset when it has none.
	/// </summary>
	private void TabSelectedIndexChanged(object sender, TabPageChangedEventArgs e)
	{
		if (e.Page == null)
			return;
		LoggerInfo loggerInfo = (LoggerInfo)e.Page.Tag;
		bool errorLog = (loggerInfo.logtype == 1) || (loggerInfo.logtype == 4) || (loggerInfo.logtype == 5);
		fourthComboBox.Items.Clear();
		fourthComboBox.Items.AddRange(errorLog ? StatusToolStripCodes.ErrorCodes : StatusToolStripCodes.AccessCodes);
		fourthDropDown04.Enabled = !errorLog;

		if (loggerInfo.filter != null)
		{
			ShowFilterInControls(loggerInfo.filter);
			SetFilterActive(true);
		}
		else
			ResetAllFilters(this, EventArgs.Empty);
		if (loggerInfo.lv != null)
			UpdateItemCounts(loggerInfo.lv.TotalItems, 0);
	}

	private void TabCloseButtonClick(object sender, EventArgs e)
	{
		// The page whose close button was clicked is selected, then closed like File > Close.
		logTabs.SelectedTabPage = (XtraTabPage)((ClosePageButtonEventArgs)e).Page;
		OnCloseLogClick(sender, e);
	}

	/// <summary>
	/// Closes the selected tab and forgets its log, so it is not reopened at the next start.
	/// </summary>
	private void OnCloseLogClick(object sender, EventArgs e)
	{
		XtraTabPage page = logTabs.SelectedTabPage;
		if (page == null)
			return;
		// Focus leaves the page's list first: Mono's TabControl fails when a page holding the focus
		// is removed as its last page.
		logTabs.Focus();
		logTabs.TabPages.Remove(page);
		loggerInfos.Remove((LoggerInfo)page.Tag);
		page.Dispose();

		// This frees the closed log's lines right away rather than leaving them to a later
		// collection.
		GC.Collect();
		ApacheLogsView.Utilities.FreeMem(false);
	}

	/// <summary>
	/// Keeps the column widths of the current view and the selected tab for the next start.
	/// </summary>
	private void HandleFormClosing(object sender, FormClosingEventArgs e)
	{
		try
		{
			DummyListView listView = GetCurrentListView();
			if (listView != null)
			{
				// Each header holds its column in Tag; a width of 1 or less is not kept.
				foreach (ColumnHeader header in listView.Columns)
				{
					foreach (LogColumn column in preferences.logColumns)
					{
						if ((header.Tag is LogColumnDef) && (column.Column == (LogColumnDef)header.Tag))
						{
							if (header.Width > 1)
								column.Size = header.Width;
							break;
						}
					}
				}
				preferences.selTab = logTabs.SelectedTabPageIndex;
			}
		}
		catch (Exception ex)
		{
			Debug.Error("Failed to set column/tab settings: " + ex.Message);
		}
		refreshTimer.Stop();
	}

	/// <summary>
	/// Saves the window place, the logs to reopen, the preferences, the columns, the country cache
	/// and the tool strip layout. Unpacked archives are deleted when the preferences ask for it.
	/// </summary>
	private void HandleFormClosed(object sender, FormClosedEventArgs e)
	{
		if (WindowState == FormWindowState.Maximized)
		{
			preferences.maximised = true;
		}
		else if (WindowState == FormWindowState.Normal)
		{
			preferences.maximised = false;
			// Small sizes and negative places are not kept, so the next start is not off screen.
			if (Width > 10)
				preferences.sizex = Width;
			if (Height > 10)
				preferences.sizey = Height;
			if (Location.X >= 0)
				preferences.x = Location.X;
			if (Location.Y >= 0)
				preferences.y = Location.Y;
		}

		preferences.logsToView.Clear();
		foreach (LoggerInfo loggerInfo in loggerInfos)
		{
			if (loggerInfo.compressed && preferences.cleancompressed)
			{
				try
				{
					File.Delete(loggerInfo.filename);
				}
				catch
				{
				}
				continue;
			}
			// Logs read for a date range only, or with no lines, are not reopened.
			if (loggerInfo.readAll && loggerInfo.loglines.Count > 1)
				preferences.logsToView.Add(loggerInfo);
		}

		Prefs.Save(Prefs.Filename, preferences);
		PrefsColumns.Save(PrefsColumns.Filename, preferenceColumns);
		try
		{
			ip2Country.Close();
		}
		catch (Exception ex)
		{
			Debug.Error("IP2Country " + ex.Message);
		}
		try
		{
			// The same key as ToolStripManager.LoadSettings in the constructor.
			ToolStripManager.SaveSettings(this, ResourceStrings.ResolveString(-1626726585));
		}
		catch (Exception ex)
		{
			Debug.Error(ex.Message);
		}
	}

	#endregion

	#region Options, About, update and licence checks

	/// <summary>
	/// Edits the preferences; the result is copied to the places other classes read it from.
	/// </summary>
	private void OnOptionsClick(object sender, EventArgs e)
	{
		preferences = OptionsForm.Edit(preferences, hasHighlightsApplied);
		ApacheLogsView.Statistics.DefaultResultLimit = preferences.topNumber;
		DummyListView.prefs = preferences;
		scrollLastButton.CheckState = preferences.scroll_last ? CheckState.Checked : CheckState.Unchecked;
		autoRefreshButton.CheckState = preferences.refreshAuto ? CheckState.Checked : CheckState.Unchecked;
		// The options can reset the column file, so it is read again.
		preferenceColumns = PrefsColumns.Load(PrefsColumns.Filename);
		UpdateColumnMenus();
	}

	private void OnAboutClick(object sender, EventArgs e)
	{
		AboutForm about = new AboutForm();
		about.ShowDialog(this);
	}

	/// <summary>
	/// Runs on its own thread: asks the update site for the current version and offers the
	/// download when it is newer than this one. Network and parse failures are ignored.
	/// </summary>
	private void CheckNewVersionAuto()
	{
		try
		{
			string res;
			using (System.Net.WebClient wc = new System.Net.WebClient())
			{
				res = wc.DownloadString("http://www.product-updates.example/currentver5.php?v=" + AboutForm.Version
					+ (hasHighlightsApplied ? "&r1=U&id=" : "&r1=F&id=") + preferences.InstallID);
			}
			double webVersion;
			if (!double.TryParse(res, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out webVersion) || (webVersion <= AboutForm.Version))
				return;
			this.Invoke(new MethodInvoker(delegate
			{
				if (MessageBox.Show(this, "v" + res.Trim() + " is available. Download it now?", ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
					System.Diagnostics.Process.Start("http://www.product-updates.example/download.php?up=1");
			}));
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Runs on its own thread: the update site checks the stored key (or the store install). A
	/// key it refuses leaves "0.0.0" in the .lastversion file, which unregisters at the next
	/// start, and the program closes; an accepted key removes the file.
	/// </summary>
	private void RunRegisteredCheck()
	{
		try
		{
			string res;
			using (System.Net.WebClient wc = new System.Net.WebClient())
			{
				res = wc.DownloadString("http://www.product-updates.example/k/c5.php?k=" + (isBusy ? "winStore" : preferences.Key) + "&id=" + preferences.InstallID);
			}
			if (res.StartsWith("failed", StringComparison.OrdinalIgnoreCase))
			{
				File.WriteAllText(Prefs.Filename + ".lastversion", "0.0.0");
				this.Invoke(new MethodInvoker(delegate
				{
					MessageBox.Show(this, LocalizedResources.ResourceString051(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Application.Exit();
				}));
			}
			else if (File.Exists(Prefs.Filename + ".lastversion"))
			{
				File.Delete(Prefs.Filename + ".lastversion");
			}
		}
		catch (Exception)
		{
		}
	}

	#endregion
}
