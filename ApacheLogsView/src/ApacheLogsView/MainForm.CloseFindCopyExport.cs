/*
 * Saves the main window's state when it closes and handles the menu and toolbar commands for
 * closing, finding, copying and exporting. FormClosing runs before FormClosed, so the column
 * widths and selected tab it writes into prefs_0 reach disk when FormClosed saves the prefs.
 * FormClosed also rebuilds the list of logs to reopen from list_0 and persists the other settings.
 * The find handlers share one search object in gclass3_0, which is tied to the list view it was
 * built on. Find sets it, Find Next and Find All continue it, and it is cleared whenever a search
 * finds nothing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using DevExpress.XtraTab;
 
using GARVEDEX.Common;
using GARVEDEX.Parser;
using ApacheLogsView.Forms;
using GARVEDEX.WinStore;

namespace ApacheLogsView
{
	public sealed partial class MainForm : Form
	{
		#region Form Load/Close
		/// <summary>
		/// Everything except stopping the timer is inside the try. A failure while reading widths
		/// is only logged and does not stop the form from closing.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Get column sizes & related prefs
				LoggerInfo logInfo = GetCurrentLogInfo();
				if (logInfo != null)
				{
					DummyListView lv = GetCurrTabListView();
					// Headers whose text starts with "C: " are stored under the text after the
					// prefix. For example, "C: Referrer" at 120 px is added as ("Referrer", 120).
					for (int i = 0; i < lv.Columns.Count; i++)
					{
						if (lv.Columns[i].Text.StartsWith("C: "))
						{
							string name = lv.Columns[i].Text.Replace("C: ", string.Empty);
							prefsColumns_0.AddColumn(name, lv.Columns[i].Width);
						}
					}

					// Logs that are not access, FTP access or error logs keep a width for each
					// column in prefs_0.logColumns, matched through the header's Tag. The three
					// listed types instead use the fixed slots columnE_W1 to columnE_W7, by
					// position.
					if (logInfo.logtype != LogTypes.LOG_ACCESS && logInfo.logtype != LogTypes.LOG_FTPACCESS && logInfo.logtype != LogTypes.LOG_ERROR)
					{
						if (lv != null)
						{
							foreach (ColumnHeader c in lv.Columns)
							{
								// The Tag is cast directly. A header without a LogColumnDef
								// throws, and the catch below then skips the rest of the saving,
								// including the tab index.
								LogColumnDef cd = (LogColumnDef)c.Tag;
								foreach (LogColumn col in prefs_0.logColumns)
								{
									if (col.Column == cd)
									{
										// A width of 0 or 1 is not stored, so that column keeps
										// its previously saved size.
										if (c.Width > 1)
										{
											col.Size = c.Width;
										}
										break;
									}
								}
							}
						}
					}
					else
					{
						if (lv != null)
						{
							// Each slot is written only if that column exists and is wider than 1.
							// For example, a view with 4 columns updates W1 to W4 and leaves W5 to
							// W7 as they were.
							if (lv.Columns.Count > 0 && lv.Columns[0].Width > 1)
							{
								prefs_0.columnE_W1 = lv.Columns[0].Width;
							}

							if (lv.Columns.Count > 1 && lv.Columns[1].Width > 1)
							{
								prefs_0.columnE_W2 = lv.Columns[1].Width;
							}

							if (lv.Columns.Count > 2 && lv.Columns[2].Width > 1)
							{
								prefs_0.columnE_W3 = lv.Columns[2].Width;
							}

							if (lv.Columns.Count > 3 && lv.Columns[3].Width > 1)
							{
								prefs_0.columnE_W4 = lv.Columns[3].Width;
							}

							if (lv.Columns.Count > 4 && lv.Columns[4].Width > 1)
							{
								prefs_0.columnE_W5 = lv.Columns[4].Width;
							}

							if (lv.Columns.Count > 5 && lv.Columns[5].Width > 1)
							{
								prefs_0.columnE_W6 = lv.Columns[5].Width;
							}

							if (lv.Columns.Count > 6 && lv.Columns[6].Width > 1)
							{
								prefs_0.columnE_W7 = lv.Columns[6].Width;
							}
						}
					}

					// Save active tab
					prefs_0.selTab = tabControl1.SelectedTabPageIndex;
				}
			}
			catch(Exception ex)
			{
				Debug.Error("Failed to set column/tab settings: " + ex.Message);
			}

			// This sits outside the try, so the timer is stopped even if saving the settings
			// failed.
			timer_0.Stop();
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Prefs prefs = this.prefs_0;
			Debug.Info("Closed..");

			// Save the prefs
			if (WindowState == FormWindowState.Maximized)
			{
				prefs.maximised = true;
			}
			else if (WindowState == FormWindowState.Normal)
			{
				prefs.maximised = false;
				// Size and position are stored only in the Normal state. A maximized window sets
				// only the flag, so its restored size is kept, and a minimized one stores nothing.
				// The guards keep old values for odd geometry, such as a window at X = -8.
				if (Width > 10)
				{
					prefs.sizex = Width;
				}

				if (Height > 10)
				{
					prefs.sizey = Height;
				}
			
				if (Location.X >= 0)
				{
					prefs.x = Location.X;
				}

				if (Location.Y >= 0)
				{
					prefs.y = Location.Y;
				}
			}

			// Go through list: delete compressed ones and remember the rest
			prefs.logsToView.Clear();
			// Compressed files are deleted when cleancompressed is set. They are then skipped
			// either way, even if the delete throws. Other logs are remembered only if they were
			// fully read and have more than one line.
			foreach (LoggerInfo logInfo in this.list_0)
			{
				// Cleanup any automatically opened compressed files
				if (logInfo.compressed)
				{
					if (prefs.cleancompressed)
					{
						try
						{
							File.Delete(logInfo.filename);
							continue;
						}
						catch
						{
							continue;
						}
					}
				}

				// Delete items we don't need to remember
				if (!logInfo.readAll || logInfo.loglines.Count <= 1)
				{
					continue;
				}

				prefs.logsToView.Add(logInfo);
			}

			// Save prefs
			Prefs.Save(Prefs.Filename, prefs);
			PrefsColumns.Save(PrefsColumns.Filename, prefsColumns_0);

			// Save IP 2 Country table
			try
			{
				// Errors here are logged and not rethrown, so the tool strip settings below are
				// still saved.
				this.ip2Country_0.Close();
			}
			catch(Exception ex)
			{
				Debug.Error("IP2Country " + ex.Message);
			}

			// Save tool strip settings
			try
			{
				// ToolStripManager.LoadSettings must be given this same key to restore the layout.
				ToolStripManager.SaveSettings(this, "GARVEDEXToolStrip503");
			}
			catch(Exception ex)
			{
				Debug.Error(ex.Message);
			}
			Debug.Info("Closed..OK");
		}
		#endregion

		#region Closing/preferences/find
		private void closeLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (tabControl1.TabPages.Count == 0)
			{
				return;
			}

			if (tabControl1.SelectedTabPage == null)
			{
				return;
			}

			// The list view is taken while this page is still the selected one. The LoggerInfo
			// that owns it is then dropped from list_0, so a closed log is not remembered on exit.
			// A search in gclass3_0 on this view is left in place, but Find Next rejects it
			// because the view no longer matches.
			XtraTabPage currentTab = tabControl1.SelectedTabPage;
			DummyListView lv = GetCurrTabListView();
			tabControl1.TabPages.Remove(currentTab);

			LoggerInfo foundLogger = null;
			foreach (LoggerInfo logInfo in this.list_0)
			{
				if (logInfo.lv != lv)
				{
					continue;
				}

				foundLogger = logInfo;
				break;
			}

			if (foundLogger != null)
			{
				this.list_0.Remove(foundLogger);
			}

			// This forces collection so the closed log's lines can be released, and then calls
			// FreeMem.
			GC.Collect();
			Utilities.FreeMem(false);
		}

		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog's returned prefs replace the current ones. The values below are copied
			// into the static Statistics.topNumber and DummyListView.prefs and into the toolbar
			// toggles, which would otherwise keep the old settings.
			this.prefs_0 = Preferences.PrefsDialog(this.prefs_0, bool_1);
			Statistics.topNumber = this.prefs_0.topNumber;
			DummyListView.prefs = this.prefs_0;
			toolStripBtnScroll.CheckState = this.prefs_0.scroll_last ? CheckState.Checked : CheckState.Unchecked;
			toolStripBtnRefresh.CheckState = this.prefs_0.refreshAuto ? CheckState.Checked : CheckState.Unchecked;

			// Reload columns
			this.prefsColumns_0 = PrefsColumns.Load(PrefsColumns.Filename);

			// Change in options
			SetupListView();
		}

		private void openFileToolStripButton_Click(object sender, EventArgs e)
		{
			// This reuses the Add Log handler with a null sender and null args.
			this.addLogToolStripMenuItem_Click(null, null);
		}

		// Main find
		private void findToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.tabControl1.TabPages.Count == 0)
			{
				MessageBox.Show(this, Strings.Const72, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			LoggerInfo logInfo = GetCurrentLogInfo();
			if (logInfo == null)
			{
				return;
			}

			// Work out type
			bool isFirewall = false;
			// The flag is true for access and FTP access logs, and Find.Go receives its negation.
			if (logInfo.logtype == LogTypes.LOG_ACCESS || logInfo.logtype == LogTypes.LOG_FTPACCESS)
			{
				isFirewall = true;
			}

			// Bring dialog
			GClass5 criteria = Find.Go(!isFirewall);

			if (criteria == null)
			{
				return;
			}

			DummyListView on = GetCurrTabListView();
			if (on == null)
			{
				return;
			}

			try
			{
				Cursor = Cursors.WaitCursor;
				// DoEvents lets the wait cursor appear before a long search. Any exception ends
				// the command silently, and the finally block restores the cursor.
				Application.DoEvents();
				GClass3 find = new GClass3(on, criteria);
				if (!find.method_1())
				{
					// Nothing found
					MessageBox.Show(this, Strings.Const73, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// This clears the search, so the next Find Next opens the dialog again.
					this.gclass3_0 = null;
					return;
				}

				on.Focus();
				this.gclass3_0 = find;
			}
			catch
			{
				return;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.gclass3_0 == null)
			{
				// With no current search, Find Next behaves like Find.
				findToolStripMenuItem_Click(sender, e);
				return;
			}

			DummyListView on = this.gclass3_0.method_0();
			// A search is valid only on the list view it was created for, so switching tabs
			// invalidates it.
			if (on != GetCurrTabListView())
			{
				// Log changed, so invalid search
				MessageBox.Show(this, Strings.Const74, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				// When method_4 finds no further match, the search is cleared, and the next call
				// starts over with the dialog.
				if (!this.gclass3_0.method_4())
				{
					// Nothing found
					MessageBox.Show(this, Strings.Const75, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.gclass3_0 = null;
					return;
				}

				on.Focus();
			}
			catch
			{
				return;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void findAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				// bool_3 is the cancel flag for this loop. It is set to true here, and the loop
				// stops when it becomes false or method_4 returns false.
				this.bool_3 = true;

				if (this.gclass3_0 == null)
				{
					if (this.tabControl1.TabPages.Count == 0)
					{
						MessageBox.Show(this, Strings.Const72, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// Returns inside the try still pass through the finally, so the cursor is
						// reset.
						return;
					}

					LoggerInfo logInfo = GetCurrentLogInfo();
					if (logInfo == null)
					{
						return;
					}

					// Work out type
					bool isFirewall = false;
					if (logInfo.logtype == LogTypes.LOG_ACCESS || logInfo.logtype == LogTypes.LOG_FTPACCESS)
					{
						isFirewall = true;
					}

					// Bring dialog
					GClass5 criteria = Find.Go(!isFirewall);

					if (criteria == null)
					{
						return;
					}

					DummyListView on = GetCurrTabListView();
					if (on == null)
					{
						return;
					}

					GClass3 find = new GClass3(on, criteria);
					if (!find.method_1())
					{
						// Nothing found
						MessageBox.Show(this, Strings.Const73, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.gclass3_0 = null;
						return;
					}

					on.Focus();
					this.gclass3_0 = find;
				}

				if (this.gclass3_0.method_0() != GetCurrTabListView())
				{
					// Log changed, so invalid search
					MessageBox.Show(this, Strings.Const74, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				bool nextPlease = true;
				int index = 1;
				while (nextPlease)
				{
					if (!this.bool_3)
					{
						// Cancelled
						break;
					}

					// index starts at 1 and is incremented before each call. DoEvents therefore
					// first runs when index is 60, after the 59th call, and then every 60 calls.
					// It keeps the UI responsive and lets bool_3 be changed.
					index++;
					nextPlease = this.gclass3_0.method_4();

					if (index % 60 == 0)
					{
						Application.DoEvents();
					}
				}
			}
			catch
			{
				return;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Copy tool strip
		private void copyIPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The copy and lookup handlers act only on the first selected row.
			DummyListView o = GetCurrTabListView();
			if (o.SelectedIndices.Count <= 0)
			{
				return;
			}

			int i = o.SelectedIndices[0];
			LogLine r = o.GetLogLine(i);

			CopyToClipboard(this, r.ipaddr);
		}

		private void iPAddressToHostToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			DummyListView o = GetCurrTabListView();
			if (o.SelectedIndices.Count <= 0)
			{
				return;
			}

			int i = o.SelectedIndices[0];
			LogLine r = o.GetLogLine(i);
			if (string.IsNullOrEmpty(r.ipaddr))
			{
				return;
			}

			try
			{
				Cursor = Cursors.WaitCursor;
				string hostname = Dns.Lookup(r.ipaddr);
				// An empty result, or one equal to the address itself, is reported as no hostname.
				// There is no catch, so a lookup exception escapes after the cursor is restored.
				if (!string.IsNullOrEmpty(hostname) && hostname != r.ipaddr)
				{
					MessageBox.Show(this, string.Format("{0} {1} {2} {3}", Strings.Const110, r.ipaddr, Strings.Const112, hostname), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(this, Strings.Const113, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}

		}

		private void copyRequestToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView o = GetCurrTabListView();
			if (o.SelectedIndices.Count <= 0)
			{
				return;
			}

			int i = o.SelectedIndices[0];
			LogLine r = o.GetLogLine(i);
			CopyToClipboard(this, r.request);
		}

		private void copyUserAgentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView o = GetCurrTabListView();
			if (o.SelectedIndices.Count <= 0)
			{
				return;
			}

			int i = o.SelectedIndices[0];
			LogLine r = o.GetLogLine(i);
			// The user agent is copied only when it is non-empty, while the request above is
			// copied as it is.
			if (!string.IsNullOrEmpty(r.useragent))
			{
				CopyToClipboard(this, r.useragent);
			}
		}

		private void findSimilarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView lv = GetCurrTabListView();
			if (lv.SelectedIndices.Count <= 0)
			{
				return;
			}

			int i = lv.SelectedIndices[0];
			LogLine ll = lv.GetLogLine(i);
			int selIndex = i;

			LoggerInfo logInfo = GetCurrentLogInfo();
			if (logInfo == null)
			{
				return;
			}

			// Work out type
			bool isFirewall = false;
			if (logInfo.logtype == LogTypes.LOG_ACCESS || logInfo.logtype == LogTypes.LOG_FTPACCESS)
			{
				isFirewall = true;
			}

			// Bring dialog
			GClass5 criteria = Find.Go(!isFirewall, ll.request, null);
			if (criteria == null)
			{
				return;
			}

			GClass3 find = new GClass3(lv, criteria);
			if (find.method_5(selIndex))
			{
				// A successful search is kept, so Find Next continues from that match.
				this.gclass3_0 = find;
			}
			else
			{
				MessageBox.Show(this, Strings.Const73, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.gclass3_0 = null;
			}
		}

		private void findSimilarwithHostToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView lv = GetCurrTabListView();
			if (lv.SelectedIndices.Count <= 0)
			{
				return;
			}

			int i = lv.SelectedIndices[0];
			LogLine ll = lv.GetLogLine(i);

			LoggerInfo logInfo = GetCurrentLogInfo();
			if (logInfo == null)
			{
				return;
			}

			// Work out type
			bool isFirewall = false;
			if (logInfo.logtype == LogTypes.LOG_ACCESS || logInfo.logtype == LogTypes.LOG_FTPACCESS)
			{
				isFirewall = true;
			}

			// Bring dialog
			GClass5 criteria = Find.Go(!isFirewall, ll.request, ll.ipaddr);
			if (criteria == null)
			{
				return;
			}

			int selIndex = i;

			GClass3 find = new GClass3(lv, criteria);
			if (find.method_5(selIndex))
			{
				this.gclass3_0 = find;
			}
			else
			{
				MessageBox.Show(this, Strings.Const73, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.gclass3_0 = null;
			}
		}
		#endregion

		#region Export
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string fn = null;
			// method_28 returns false when the export does not go ahead, and otherwise sets fn to
			// the file written. The flag is false for the full export and true for the
			// selected-lines export.
			if (!this.method_28(false, ref fn))
			{
				return;
			}
			System.Windows.Forms.MessageBox.Show(Strings.Const268 + " " + fn, "Apache Logs Viewer " + Strings.Const89, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void exportSelectedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string fn = null;
			if (!this.method_28(true, ref fn))
			{
				return;
			}
			System.Windows.Forms.MessageBox.Show(Strings.Const267 + " " + fn, "Apache Logs Viewer " + Strings.Const89, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion
	}
}
