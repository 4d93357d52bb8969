/*
 * Builds and starts the main log-viewer window. The constructor builds the tab control and
 * toolbars, then starts with the feature menus switched off. MainForm_Load then does the following
 * in order: loads the saved preferences, builds the parser around an IP-to-country lookup, and
 * reopens saved or passed-in logs. Next it decides bool_0 from the stored key or a store install,
 * and turns features on or leaves them off to match. The open-log handlers all go through OpenLog
 * or method_5 with an access/error flag and an append flag. SetFeaturesEnabled relies on
 * EnableItemsAfter and then re-enables parent items, so the order of its statements matters.
 */
using GARVEDEX.Common;
using GARVEDEX.Parser;
using GARVEDEX.ReportLibrary;
using GARVEDEX.WinStore;
using ApacheLogsView;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.FtpClient;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
	public MainForm()
	{
		// Starts a separate thread before InitializeComponent, so LoadForm.smethod_0 runs
		// alongside form construction; MainForm_Load calls LoadForm.smethod_1 in its finally
		// block.
		this.thread_0 = new Thread(new ThreadStart(LoadForm.smethod_0));
		this.thread_0.Start();
		this.InitializeComponent();
		base.Text = "Apache Logs Viewer";
		// The tab control is created in code rather than by the designer, so its resources, skin
		// and event handlers are wired here, between BeginInit and EndInit.
		this.tabControl1 = new XtraTabControl();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		resources.ApplyResources(this.tabControl1, "tabControl1");
		this.tabControl1.LookAndFeel.SkinName = "Caramel";
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedPageChanged += this.tabControl1_SelectedPageChanged;
		this.tabControl1.CloseButtonClick += this.tabControl1_CloseButtonClick;
		this.tabControl1.BeginInit();
		this.GARVEDEXToolStripContainer500.ContentPanel.Controls.Add(this.tabControl1);
		this.tabControl1.Dock = DockStyle.Fill;
		this.tabControl1.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPageHeaders;
		this.tabControl1.EndInit();
		Class90.smethod_0(AppDomain.CurrentDomain.BaseDirectory);
		try
		{
			// Layout is suspended while the top panel is cleared and the toolbars are re-added at
			// default positions. ToolStripManager.LoadSettings then restores any saved layout over
			// those defaults. ResumeLayout sits in finally, so layout resumes even if loading the
			// settings throws.
			this.GARVEDEXToolStripContainer500.SuspendLayout();
			this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Clear();
			this.toolStripMain.Location = new Point(3, 0);
			this.toolStipFilter.Location = new Point(136, 0);
			this.toolStripRefresh.Location = new Point(800, 0);
			this.toolStripSort.Location = new Point(887, 0);
			this.toolStripAFilter.Location = new Point(3, 25);
			this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripMain);
			this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStipFilter);
			this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripRefresh);
			this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripSort);
			this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripAFilter);
			ToolStripManager.LoadSettings(this, "GARVEDEXToolStrip503");
		}
		catch (Exception exception)
		{
			Debug.Error("ToolStrip Manager : " + exception.Message);
		}
		finally
		{
			this.GARVEDEXToolStripContainer500.ResumeLayout();
		}
		// Starts with features off; MainForm_Load calls this again with the result of the key
		// check.
		this.SetFeaturesEnabled(false);
		this.toolStripComboBox2.Items.AddRange(StatusToolStripCodes.AccessCodes);
		// The same image is set on each of the eight filter dropdown buttons.
		this.tsddStatus.Image = Class92.smethod_7();
		this.tsddIPAddress.Image = Class92.smethod_7();
		this.tsddReferer.Image = Class92.smethod_7();
		this.tsddRequest.Image = Class92.smethod_7();
		this.tsddUserAgent.Image = Class92.smethod_7();
		this.tsddDate.Image = Class92.smethod_7();
		this.tsddUser.Image = Class92.smethod_7();
		this.tsddVHost.Image = Class92.smethod_7();
	}

	/// <summary>
	/// Returns a thread that is already started in a single-threaded apartment. Windows Forms needs
	/// this apartment for threads that use OLE features such as the clipboard or common dialogs.
	/// </summary>
	private static Thread StartStaThread(ThreadStart threadStart)
	{
		Thread thread = new Thread(threadStart);
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		return thread;
	}

	/// <summary>
	/// The order matters here. EnableItemsAfter first switches dropdown children on or off, then
	/// the explicit Enabled = true lines switch selected items back on. Any of those items that
	/// sits in a dropdown an earlier call disabled stays reachable, so its own submenu can still
	/// open.
	/// </summary>
	private void SetFeaturesEnabled(bool enabled)
	{
		// The status label is shown only while features are off.
		if (enabled)
		{
			this.toolStripStatusLabel1.Visible = false;
		}
		else
		{
			this.toolStripStatusLabel1.Visible = true;
		}
		// A skip count of 5 leaves the first five entries of the statistics dropdown untouched. A
		// skip count of -1 reaches every entry.
		MainForm.EnableItemsAfter(this.statisticsToolStripMenuItem, enabled, 5);
		MainForm.EnableItemsAfter(this.topToolStripMenuItem, enabled, 1);
		MainForm.EnableItemsAfter(this.distinctToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.timeTakenToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.sizeToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.botsToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.requestAnalysisToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.referrerToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.statusCodesToolStripMenuItem2, enabled, -1);
		MainForm.EnableItemsAfter(this.behaviourToolStripMenuItem, enabled, -1);
		this.topToolStripMenuItem.Enabled = true;
		this.distinctToolStripMenuItem.Enabled = true;
		this.timeTakenToolStripMenuItem.Enabled = true;
		this.sizeToolStripMenuItem1.Enabled = true;
		this.botsToolStripMenuItem.Enabled = true;
		this.requestAnalysisToolStripMenuItem1.Enabled = true;
		this.referrerToolStripMenuItem1.Enabled = true;
		this.statusCodesToolStripMenuItem2.Enabled = true;
		this.behaviourToolStripMenuItem.Enabled = true;
		MainForm.EnableItemsAfter(this.userAgentToolStripMenuItem, enabled, 1);
		MainForm.EnableItemsAfter(this.visitsByCountryToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.reportsToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.visitsToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.hitsPerHourToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.hitsPerMinuteToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.visitsUniqueHitsToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.iPV6ToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.browsersToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.statusCodesToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.bandwidthToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.searchVisitsToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.iPToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.requestsToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.usersToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.hitsEachToolStripMenuItem, enabled, -1);
		MainForm.EnableItemsAfter(this.botsToolStripMenuItem1, enabled, -1);
		MainForm.EnableItemsAfter(this.visitsPerHourToolStripMenuItem, enabled, -1);
		this.visitsByCountryToolStripMenuItem1.Enabled = true;
		this.userAgentToolStripMenuItem.Enabled = true;
		this.visitMonthToolStripMenuItem.Enabled = true;
		this.visitsUniqueHitsToolStripMenuItem.Enabled = true;
		this.hitsPerHourToolStripMenuItem.Enabled = true;
		this.hitsPerMinuteToolStripMenuItem.Enabled = true;
		this.visitsByCountryToolStripMenuItem2.Enabled = true;
		this.worldToolStripMenuItem.Enabled = true;
		this.visitsToolStripMenuItem.Enabled = true;
		this.iPV6ToolStripMenuItem.Enabled = true;
		this.browsersToolStripMenuItem1.Enabled = true;
		this.statusCodesToolStripMenuItem1.Enabled = true;
		this.bandwidthToolStripMenuItem1.Enabled = true;
		this.searchVisitsToolStripMenuItem.Enabled = true;
		this.iPToolStripMenuItem.Enabled = true;
		this.requestsToolStripMenuItem.Enabled = true;
		this.usersToolStripMenuItem.Enabled = true;
		this.hitsEachToolStripMenuItem.Enabled = true;
		this.botsToolStripMenuItem1.Enabled = true;
		this.visitsPerHourToolStripMenuItem.Enabled = true;
		this.statisticsSourceFilteredDataToolStripMenuItem.Enabled = true;
		this.reportSourceFilteredDataToolStripMenuItem.Enabled = true;
		// The first four graph dropdown entries stay as they are.
		MainForm.EnableItemsAfter(this.graphToolStripMenuItem, enabled, 4);
		this.toolStripBtnAFEnabled2.Enabled = enabled;
		// The tooltip set first is overwritten below when features are off, and the button is also
		// unchecked so a disabled filter can't stay active.
		this.toolStripBtnAFEnabled2.ToolTipText = Class92.smethod_38();
		if (!enabled)
		{
			this.toolStripBtnAFEnabled2.Checked = false;
			this.toolStripBtnAFEnabled2.ToolTipText = Class92.smethod_40();
		}
		this.toolStripTBoxReferer2.Enabled = enabled;
		this.toolStripTBoxRequest2.Enabled = enabled;
		this.toolStripTBoxUserAgent2.Enabled = enabled;
		this.toolStripTBoxUser2.Enabled = enabled;
		this.toolStripTBoxVHost2.Enabled = enabled;
		this.tsddReferer.Enabled = enabled;
		this.tsddUser.Enabled = enabled;
		this.tsddVHost.Enabled = enabled;
		this.tsddRequest.Enabled = enabled;
		this.tsddUserAgent.Enabled = enabled;
		this.tsddDate.Enabled = enabled;
		// The "enable all" menu entries are visible only while features are off, and they are kept
		// enabled so they can be clicked.
		this.enableAllReportsToolStripMenuItem.Visible = !enabled;
		this.enableAllReportsToolStripMenuItem.Enabled = true;
		this.enableAllStatisticsToolStripMenuItem.Visible = !enabled;
		this.enableAllStatisticsToolStripMenuItem.Enabled = true;
		this.enableGraphToolStripMenuItem.Visible = !enabled;
		this.enableGraphToolStripMenuItem.Enabled = true;
	}

	/// <summary>
	/// Enables or disables the dropdown entries whose 1-based position is greater than skipCount.
	/// The counter increments before the comparison, so with skipCount 1 the first entry is skipped
	/// and entries 2 onward are set. Any skipCount of 0 or less sets every entry.
	/// </summary>
	private static void EnableItemsAfter(System.Windows.Forms.ToolStripMenuItem menuItem, bool enabled, int skipCount)
	{
		int num = 0;
		foreach (ToolStripItem item in menuItem.DropDown.Items)
		{
			num++;
			if (num > skipCount)
			{
				item.Enabled = enabled;
			}
		}
	}

	private void toolStripStatusDonate_Click(object sender, EventArgs e)
	{
		// bool_0, the result of the key check in MainForm_Load, decides which of the two pages
		// opens.
		if (this.bool_0)
		{
			System.Diagnostics.Process.Start("http://www.product.example");
			return;
		}
		System.Diagnostics.Process.Start("http://www.product.example/purchase.php");
	}

	private void MainForm_Load(object sender, EventArgs e)
	{
		try
		{
			// When Class91.bool_2 is set, the stored preferences are deleted before loading.
			if (Class91.bool_2)
			{
				Prefs.DeletePrefs();
			}
			Debug.Info("Started..");
			Prefs loadedPrefs = Prefs.Load(Prefs.Filename);
			// A new GUID is generated only if no install ID is stored. Later saves then reuse the
			// same value.
			if (string.IsNullOrEmpty(loadedPrefs.InstallID))
			{
				loadedPrefs.InstallID = Guid.NewGuid().ToString();
			}
			// Saved sizes of 10 or less are ignored and the designer size is kept. Position is
			// applied only when both coordinates are non-negative.
			if (loadedPrefs.sizex > 10)
			{
				this.Width = loadedPrefs.sizex;
			}
			if (loadedPrefs.sizey > 10)
			{
				this.Height = loadedPrefs.sizey;
			}
			if (loadedPrefs.maximised)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			if (loadedPrefs.x >= 0 && loadedPrefs.y >= 0)
			{
				base.Location = new Point(loadedPrefs.x, loadedPrefs.y);
			}
			this.prefs_0 = loadedPrefs;
			// A missing or empty column list is replaced with the default columns, so later code
			// can iterate it without a null check.
			if (this.prefs_0.logColumns == null || this.prefs_0.logColumns.Count <= 0)
			{
				this.prefs_0.logColumns = LogColumn.ResetLogColumns();
			}
			Debug.Info("Loading Custom Columns");
			this.prefsColumns_0 = PrefsColumns.Load(PrefsColumns.Filename);
			this.method_42();
			DummyListView.prefs = this.prefs_0;
			Debug.Info("Loading IP DB");
			// The parser is built on the IP lookup. The lookup has to exist before any log is
			// opened below.
			this.ip2Country_0 = new IP2Country(true, this.prefs_0.useCity);
			this.parser_0 = new GARVEDEX.Parser.Parser(this.ip2Country_0);
			this.parser_0.ParseCustomColumns = this.prefs_0.parseCustomColumns;
			Statistics.int_0 = this.prefs_0.topNumber;
			try
			{
				if (this.prefs_0.monitorAuto)
				{
					Debug.Info("Opening Logs...");
					// Each saved log is opened in its own try, so one failure doesn't stop the
					// rest. Its highlight settings are applied before the log opens.
					foreach (LoggerInfo loggerInfo in this.prefs_0.logsToView)
					{
						if (loggerInfo.Highlight != null)
						{
							this.method_48(loggerInfo.Highlight, true);
						}
						try
						{
							this.method_6(loggerInfo);
							if (Class91.bool_0)
							{
								GC.Collect();
							}
						}
						catch
						{
						}
					}
				}
				if (Class91.list_0 != null)
				{
					// Each path in Class91.list_0 is checked with IsErrorLog, then opened as an
					// access or error log accordingly, replacing rather than appending.
					foreach (string text in Class91.list_0)
					{
						try
						{
							bool isErrorLog = this.parser_0.IsErrorLog(text);
							this.OpenLog(text, !isErrorLog, false);
							if (Class91.bool_0)
							{
								GC.Collect();
							}
						}
						catch
						{
						}
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Class92.smethod_241());
			}
			// The saved tab index is used only if it is still in range for the tabs that were
			// actually reopened.
			if (this.prefs_0.selTab >= 0 && this.tabControl1.TabPages.Count > this.prefs_0.selTab)
			{
				this.tabControl1.SelectedTabPageIndex = this.prefs_0.selTab;
			}
			try
			{
				// bool_0 comes from two Class2 calls on the stored key. Any exception leaves it
				// false.
				if (!string.IsNullOrEmpty(this.prefs_0.Key))
				{
					string key = Class2.smethod_0(this.prefs_0.Key);
					this.bool_0 = Class2.smethod_1(key);
				}
			}
			catch (Exception)
			{
				this.bool_0 = false;
			}
			try
			{
				// A store install sets both bool_0 and bool_1 and hides the unlock and donation
				// items.
				if (IsStoreApp.IsWindowsStoreApp)
				{
					this.bool_0 = true;
					this.bool_1 = true;
					this.HideUnlockItems();
				}
			}
			catch
			{
			}
			if (this.bool_0)
			{
				this.lbStatusStripNotify.Text = Class92.smethod_263() + " Apache Logs Viewer..." + Class92.smethod_66();
				this.SetFeaturesEnabled(true);
			}
			else
			{
				this.lbStatusStripNotify.Text = Class92.smethod_263() + " Apache Logs Viewer";
				this.SetFeaturesEnabled(false);
			}
			Debug.Info("Apply L...");
			this.method_44(false);
			this.UpdateFilterVisibility();
			Debug.Info("Apply L Done");
		}
		catch (Exception ex)
		{
			Debug.Error("Error Load: " + ex.Message);
			// If loading failed before prefs_0 was assigned, a default Prefs is created. The code
			// after this try dereferences prefs_0 without a null check.
			if (this.prefs_0 == null)
			{
				this.prefs_0 = new Prefs();
			}
		}
		finally
		{
			// Runs whether loading succeeded or failed.
			LoadForm.smethod_1();
		}
		if (this.prefs_0.checkupdates)
		{
			// method_25 runs on its own thread, so MainForm_Load continues without waiting for it.
			new Thread(new ThreadStart(this.method_25)).Start();
		}
		// Outside a store install, the ".chk" file next to the preferences is read. Content of
		// exactly "0" clears the key and opens the unlock dialog. The application exits if that
		// file still exists and bool_0 is true afterwards. Any other content runs method_23 on a
		// new thread when bool_0 is true.
		if (!this.bool_1)
		{
			if (File.Exists(Prefs.Filename + ".chk"))
			{
				Debug.Info("Config Check");
				if (File.ReadAllText(Prefs.Filename + ".chk") == "0")
				{
					MessageBox.Show(this, Class92.smethod_52(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.prefs_0.Key = string.Empty;
					this.unlockCodeToolStripMenuItem_Click(this, null);
					if (File.Exists(Prefs.Filename + ".chk") && this.bool_0)
					{
						Application.Exit();
					}
				}
				else if (this.bool_0)
				{
					new Thread(new ThreadStart(this.method_23)).Start();
				}
			}
		}
		else if (this.bool_0)
		{
			new Thread(new ThreadStart(this.method_23)).Start();
		}
		// The refresh timeout is stored in seconds; for example 5 gives an interval of 5000 ms.
		this.timer_0.Interval = this.prefs_0.refreshtimeout * 1000;
		this.timer_0.Enabled = true;
		this.timer_0.Start();
		GC.Collect();
		// Fallback size for when the window is still 10 pixels or less in either dimension, for
		// example after the saved sizes were ignored.
		if (this.Width <= 10)
		{
			this.Width = 668;
		}
		if (this.Height <= 10)
		{
			this.Height = 460;
		}
		this.menuStrip1.Visible = true;
		this.toolStripBtnScroll.CheckState = (this.prefs_0.scroll_last ? CheckState.Checked : CheckState.Unchecked);
		this.toolStripBtnRefresh.CheckState = (this.prefs_0.refreshAuto ? CheckState.Checked : CheckState.Unchecked);
		Debug.Info("Started..OK");
	}

	private void MainForm_Shown(object sender, EventArgs e)
	{
		Utilities.FreeMem(true);
		// When Class91.bool_1 is set, the window goes straight to the tray and skips taking focus.
		if (Class91.bool_1)
		{
			this.minimiseToTrayToolStripMenuItem_Click(sender, e);
			return;
		}
		base.Focus();
	}

	private void exitToolStripMenuItem_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Hides every unlock and donation entry; called for store installs.
	/// </summary>
	public void HideUnlockItems()
	{
		this.unlockCodeToolStripMenuItem.Visible = false;
		this.howToUnlockToolStripMenuItem.Visible = false;
		this.donateUsingPayPalToolStripMenuItem.Visible = false;
		this.toolStripStatusDonate.Visible = false;
		this.toolStripMenuItem6.Visible = false;
	}

	private void UpdateFilterVisibility()
	{
		bool showUser = false;
		bool showVHost = false;
		// A column counts as shown when Show is above zero. The else-if means one column can match
		// at most one of the two checks.
		foreach (LogColumn logColumn in this.prefs_0.logColumns)
		{
			if (logColumn.Column == LogColumnDef.REMOTE_USER && logColumn.Show > 0)
			{
				showUser = true;
			}
			else if (logColumn.Column == LogColumnDef.VIRTUAL_HOST && logColumn.Show > 0)
			{
				showVHost = true;
			}
		}
		// The label, dropdown, text box and separator for each filter are shown or hidden
		// together, so the toolbar never shows part of a group.
		this.toolStripLabelUser.Visible = showUser;
		this.tsddUser.Visible = showUser;
		this.toolStripTBoxUser2.Visible = showUser;
		this.toolStripSeparatorUser.Visible = showUser;
		this.toolStripLabelVHost.Visible = showVHost;
		this.tsddVHost.Visible = showVHost;
		this.toolStripTBoxVHost2.Visible = showVHost;
		this.toolStripSeparatorVHost.Visible = showVHost;
	}

	private void toolStripBtnAddErrLog_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "All Files|*.*|Log files|*.log|Txt files|*.txt|GZip files|*.gz";
		openFileDialog.Title = Class92.smethod_136();
		// Cancelling the dialog returns before the cursor changes. The error log is opened as a
		// single file, replacing the current view.
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			string path = openFileDialog.FileName;
			this.OpenLog(path, false, false);
		}
		finally
		{
			// The cursor is reset in finally, so an exception from OpenLog doesn't leave it stuck
			// on the wait cursor.
			this.Cursor = Cursors.Default;
		}
		Utilities.FreeMem(true);
	}

	private void appendLogToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// With nothing returned by method_18 there is nothing to append to, so this falls back to
		// the normal open handler.
		if (this.method_18() == null)
		{
			this.addLogToolStripMenuItem_Click(sender, e);
			return;
		}
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "All Files|*.*|Log files|*.log|Txt files|*.txt|GZip files|*.gz";
		openFileDialog.Title = Class92.smethod_135();
		openFileDialog.Multiselect = true;
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			foreach (string text in openFileDialog.FileNames)
			{
				// Every selected file is appended. DoEvents lets the window repaint between files.
				this.OpenLog(text, true, true);
				Application.DoEvents();
			}
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
		Utilities.FreeMem(true);
	}

	private void addRemoteLogToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// The first FtpLog argument is the inverse of bool_0. The second argument and the
		// access-log flag passed to method_5 are the only differences from the error-log handler.
		FtpLog ftpLog = new FtpLog(!this.bool_0, true);
		if (ftpLog.ShowDialog() == DialogResult.OK)
		{
			string stringProtocol = string.Concat(new object[]
			{
				"ftp://",
				ftpLog.string_3,
				":",
				ftpLog.string_4,
				"@",
				ftpLog.string_2,
				":",
				ftpLog.int_0,
				ftpLog.string_1
			});
			RemoteInfo remoteInfo = new RemoteInfo();
			remoteInfo.Protocol = ftpLog.int_1;
			remoteInfo.Host = ftpLog.string_2;
			remoteInfo.Port = ftpLog.int_0;
			remoteInfo.User = ftpLog.string_3;
			// RemoteInfo keeps the password only in encrypted form. The URL string above holds it
			// unencrypted.
			remoteInfo.Pass = StringCipher.Encrypt(ftpLog.string_4, "CIPHER_KEY_PLACEHOLDER");
			remoteInfo.Path = ftpLog.string_1;
			remoteInfo.KeyFile = ftpLog.string_5;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.method_5(stringProtocol, true, false, remoteInfo);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// Runs after method_5 returns and the cursor is reset.
			this.WarnIfNothingLoaded();
		}
	}

	private void WarnIfNothingLoaded()
	{
		List<LogLine> list = this.method_19();
		// A null list gives no warning. Only a list that exists but is empty counts as "nothing
		// parsed".
		if (list != null && list.Count <= 0)
		{
			MessageBox.Show(this, "Warning: Seems like log file could not be parsed and no logs have been loaded. \r\nPlease try again and check that you selected the correct format. \r\nFor help click on Help..Contact Us", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	private void addRemoteErrorLogToolStripMenuItem_Click(object sender, EventArgs e)
	{
		FtpLog ftpLog = new FtpLog(!this.bool_0, false);
		if (ftpLog.ShowDialog() == DialogResult.OK)
		{
			string stringProtocol = string.Concat(new object[]
			{
				"ftp://",
				ftpLog.string_3,
				":",
				ftpLog.string_4,
				"@",
				ftpLog.string_2,
				":",
				ftpLog.int_0,
				ftpLog.string_1
			});
			RemoteInfo remoteInfo = new RemoteInfo();
			remoteInfo.Protocol = ftpLog.int_1;
			remoteInfo.Host = ftpLog.string_2;
			remoteInfo.Port = ftpLog.int_0;
			remoteInfo.User = ftpLog.string_3;
			remoteInfo.Pass = StringCipher.Encrypt(ftpLog.string_4, "CIPHER_KEY_PLACEHOLDER");
			remoteInfo.Path = ftpLog.string_1;
			remoteInfo.KeyFile = ftpLog.string_5;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.method_5(stringProtocol, false, false, remoteInfo);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			this.WarnIfNothingLoaded();
		}
	}

	private void addLogToolStripMenuItem_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "All Files|*.*|Log files|*.log|Txt files|*.txt|GZip files|*.gz";
		openFileDialog.Title = Class92.smethod_135();
		openFileDialog.Multiselect = true;
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// The first selected file replaces the current view and every later file is appended
			// to it. For example, picking three files gives calls with append false, true, true.
			bool append = false;
			foreach (string text in openFileDialog.FileNames)
			{
				this.OpenLog(text, true, append);
				Application.DoEvents();
				append = true;
			}
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
		this.WarnIfNothingLoaded();
		Utilities.FreeMem(true);
	}

	private void addErrorLogToolStripMenuItem_Click(object sender, EventArgs e)
	{
		this.toolStripBtnAddErrLog_Click(sender, e);
	}

	/// <summary>
	/// Turns the directory part of a path into a filename-safe prefix ending in '_'. For example,
	/// "C:\logs\my site\access.log" has directory "C:\logs\my site", which becomes
	/// "C:_logs_my_site_"; ':' is not replaced.
	/// </summary>
	private static string MakeDirectoryPrefix(string path)
	{
		string result;
		try
		{
			string fileName = Path.GetDirectoryName(path);
			// A bare filename has an empty directory name and gives an empty prefix. A root path
			// gives a null directory name, so the Length call throws and the catch below also
			// returns empty.
			if (fileName.Length <= 0)
			{
				result = string.Empty;
			}
			else
			{
				fileName = fileName.Replace(' ', '_').Replace('\\', '_').Replace('/', '_').Replace('?', '_').Replace('*', '_').Replace('>', '_').Replace('<', '_');
				result = fileName.Trim() + "_";
			}
		}
		catch
		{
			result = string.Empty;
		}
		return result;
	}

	/// <summary>
	/// Opens a local file by calling method_5 with no remote info; the bool result is whatever
	/// method_5 returns.
	/// </summary>
	private bool OpenLog(string path, bool isAccessLog, bool append)
	{
		return this.method_5(path, isAccessLog, append, null);
	}

	private List<LoggerInfo> loggers = new List<LoggerInfo>();

	private LogLineCriteria lineCriteria = LogLineCriteria.Date;

	/// <summary>
	/// Declared volatile so that a write on one thread is seen by reads on other threads.
	/// </summary>
	private volatile bool isActive = true;
}
