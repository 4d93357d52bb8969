/*
 * Exports the current result rows to CSV, HTML or raw log text, and handles help links, tray
 * hiding and restoring, referrer copy and open, and a set of report menu commands on the main
 * form. The export and the report commands read the current results through GetResultListView or
 * GetResultLogLines. The export writes synchronously while the cursor shows a wait state. Report
 * commands first check for results or ask for input on the form, then package the writing in a
 * ThreadStart delegate handed to ThreadMethod. Most write HTML into
 * TextFileReporting.AppDataFolder, open it with the shell and record the title through
 * Log.Comment, while the last three ask FileTransfer.DownloadReport for a report and open the path
 * it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.FtpClient;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using ApacheLogsView;
using GARVEDEX.Parser;
using GARVEDEX.Report;
using GARVEDEX.WinStore;

using DevExpress.Utils;
using DevExpress.Utils.Colors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;
using ASD.Controls;

using Microsoft.Reporting.WinForms;
using ReportLibrary.DataTransfer;

namespace ApacheLogsView
{
	public sealed partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes either the selected rows (Selected true) or every row of the result list to a
		/// file the user picks, and returns true only when the file was fully written. fileName
		/// receives the chosen path as soon as the dialog returns OK, so the caller sees it even if
		/// the HTML size prompt later cancels the export. With no result list it returns false
		/// without any dialog; with Selected set and nothing selected it warns and returns false.
		/// </summary>
		private bool SaveFileAsTxt(bool Selected, ref string fileName)
		{
			// A null list means there are no results to export, so nothing is asked or written.
			GARVEDEX.Parser.DummyListView lv = GetResultListView();
			if (lv == null)
				return false;

			if (Selected && lv.SelectedIndices.Count <= 0)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			SaveFileDialog sfd = new SaveFileDialog();
			sfd.DefaultExt = ".txt";
			sfd.OverwritePrompt = true;
			// The filter lists four types, but the output format is chosen below from the
			// extension of the chosen name, not from the filter index.
			sfd.Filter = "Comma Separated Value|*.csv|Text File|*.txt|HTML File|*.html|Log File|*.log";
			if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return false;

			fileName = sfd.FileName;
			int filterId = 0;
			// Lowercasing lets "Out.CSV" behave like ".csv". ".csv" gives 1 (CSV), ".html" gives 2
			// (HTML), and ".log", ".txt" or any other extension gives 3, which writes each row
			// back as a raw log line. Example: "export.txt" lowercases to ".txt" and falls to the
			// final else, so it becomes 3.
			string ext = Path.GetExtension(fileName).ToLowerInvariant();
			if (ext == ".csv")
				filterId = 1;
			else if (ext == ".html")
				filterId = 2;
			else if (ext == ".log")
				filterId = 3;
			else
				filterId = 3;

			// TimeTaken and VHost columns are written only when the active parser's format list
			// contains RequestTime or VirtualHost, and useCity adds a City column right after
			// Country. The header builders and the row builders below must pick the same
			// combination, or the columns shift against their headings.
			bool bTime = false;
			bool bVHost = false;
			bool useCity = prefs_0.useCity;
			foreach (GARVEDEX.Parser.LogLineComponents ll in GetFileParser().LLC_Formats)
			{
				if (ll == GARVEDEX.Parser.LogLineComponents.RequestTime)
				{
					bTime = true;
				}

				if (ll == GARVEDEX.Parser.LogLineComponents.VirtualHost)
					bVHost = true;
			}

			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// The file is created here, or overwritten after the dialog's overwrite prompt,
				// before any row is read from the list.
				StreamWriter sw = new StreamWriter(fileName);

				// There are eight fixed CSV header lines: the four time/vhost combinations, each
				// with and without City. For example, useCity with both flags set gives 13 names,
				// matching the 13 placeholders {0} to {12} in the matching row format.
				if (filterId == 1)
				{
					if (useCity)
					{
						if (bTime && bVHost)
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, City, Referer, UserAgent, TimeTaken, VHost");
						else if (bTime && !bVHost)
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, City, Referer, UserAgent, TimeTaken");
						else if (!bTime && bVHost)
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, City, Referer, UserAgent, VHost");
						else
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, City, Referer, UserAgent");
					}
					else
					{
						if (bTime && bVHost)
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, Referer, UserAgent, TimeTaken, VHost");
						else if (bTime && !bVHost)
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, Referer, UserAgent, TimeTaken");
						else if (!bTime && bVHost)
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, Referer, UserAgent, VHost");
						else
							sw.WriteLine("IP Address, Logname, User, Date, Request, Code, Size, Country, Referer, UserAgent");
					}

				}
				else if (filterId == 2)
				{
					// HTML output starts with a document head, inline zebra-stripe styles and a
					// comment stamped with the local export time. It then opens the table, whose
					// header row follows the same column choices as the CSV header.
					sw.WriteLine("<!DOCTYPE html>");
					sw.WriteLine("<html lang=\"en\">");
					sw.WriteLine("<head><title>Apache Logs Viewer | Exported File</title>");
					sw.WriteLine("<style>\r\n                                    tr:nth-child(odd)   { background-color:#eee; }\r\n                                    tr:nth-child(even)  { background-color:#fff; }\r\n                                    td  { border: 1px solid #cccccc; }\r\n                                    table   { border: 3px outset #cccccc; }\r\n                                  </style>");
					sw.WriteLine("</head>");
					sw.WriteLine("<!-- File Exported on the {0} -->", DateTime.Now.ToString());
					sw.WriteLine("<body style='font-size: 10pt; font-family: Trebuchet MS;' bgcolor='#F7F7F7'><table cellpadding='2' cellspacing='0'>");
					if (useCity)
					{
						if (bTime && bVHost)
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> City </th><th> Referer </th><th> UserAgent </th><th> TimeTaken </th><th> VHost </th></tr>");
						else if (bTime && !bVHost)
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> City </th><th> Referer </th><th> UserAgent </th><th> TimeTaken </th></tr>");
						else if (!bTime && bVHost)
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> City </th><th> Referer </th><th> UserAgent </th><th> VHost </th></tr>");
						else
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> City </th><th> Referer </th><th> UserAgent </th></tr>");
					}
					else
					{
						if (bTime && bVHost)
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> Referer </th><th> UserAgent </th><th> TimeTaken </th><th> VHost </th></tr>");
						else if (bTime && !bVHost)
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> Referer </th><th> UserAgent </th><th> TimeTaken </th></tr>");
						else if (!bTime && bVHost)
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> Referer </th><th> UserAgent </th><th> VHost </th></tr>");
						else
							sw.WriteLine("<tr><th> IP Address </th><th> Logname </th><th> User </th><th> Date </th><th> Request </th><th> Code </th><th> Size </th><th> Country </th><th> Referer </th><th> UserAgent </th></tr>");
					}
				}

				// indices holds the list positions to write: the order SelectedIndices enumerates
				// them, or 0 to TotalItems-1 for a full export. An empty result list gives an
				// empty array, so only the headers and, for HTML, the footer are written.
				int[] indices = null;
				if (Selected)
				{
					int ctr = 0;
					indices = new int[lv.SelectedIndices.Count];
					foreach (int i in lv.SelectedIndices)
					{
						indices[ctr] = i;
						ctr++;
					}
				}
				else
				{
					indices = new int[lv.TotalItems];
					for (int i = 0; i < lv.TotalItems; i++)
					{
						indices[i] = i;
					}
				}

				// Large HTML exports need confirmation. Above 19000 rows a Yes/No/Cancel prompt
				// appears; anything but Yes closes the writer and returns false, leaving the
				// header already written in the file. CSV and raw output have no row limit.
				if (indices.Length > 19000 && filterId == 2)
				{
					if (MessageBox.Show(this, Strings.s_id_1095, "Apache Logs Viewer", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
					{
						sw.Close();
						return false;
					}
				}

				// Each row is fetched by position through GetLogLine, so the written order follows
				// the indices array.
				for (int j = 0; j < indices.Length; j++)
				{
					GARVEDEX.Parser.LogLine log = lv.GetLogLine(indices[j]);

					// Raw mode defers entirely to ToRawLogLine and ignores the column flags and
					// useCity.
					if (filterId == 3)
					{
						sw.WriteLine(log.ToRawLogLine());
					}
					else
					{
						// Builds the timestamp text in the invariant culture with an explicit
						// sign, because the {1:0000} pattern pads but adds no "+", and Math.Abs
						// removes the "-". Example: timeshift 100 gives "+0100", timeshift -500
						// gives "-0500", and timeshift 30 gives "+0030".
						string date = null;
						if (log.timeshift >= 0)
							date = string.Format("{0} +{1:0000}", log.dt.ToString("dd/MMM/yyyy:HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo), log.timeshift);
						else
							date = string.Format("{0} -{1:0000}", log.dt.ToString("dd/MMM/yyyy:HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo), Math.Abs(log.timeshift));

						// In CSV rows only the referrer and user agent pass through CSVEscape. The
						// request is wrapped in double quotes and the date in square brackets
						// exactly as written, and the other fields are written unchanged.
						if (filterId == 1)
						{
							if (useCity)
							{
								if (bTime && bVHost)
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10},{11},{12}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, log.City, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent), log.timetaken, log.vhost));
								else if (bTime && !bVHost)
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10},{11}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, log.City, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent), log.timetaken));
								else if (!bTime && bVHost)
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10},{11}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, log.City, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent), log.vhost));
								else
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, log.City, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent)));
							}
							else
							{
								if (bTime && bVHost)
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10},{11}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent), log.timetaken, log.vhost));
								else if (bTime && !bVHost)
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent), log.timetaken));
								else if (!bTime && bVHost)
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9},{10}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent), log.vhost));
								else
									sw.WriteLine(string.Format("{0},{1},{2},[{3}],\"{4}\",{5},{6},{7},{8},{9}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size, log.CountryNC, ApacheLogsView.Utilities.CSVEscape(log.referrer), ApacheLogsView.Utilities.CSVEscape(log.useragent)));
							}

						}
						else if (filterId == 2)
						{
							// Every HTML cell passes through HtmlText, so markup characters in the
							// request, referrer or user agent show as text. A null field becomes
							// an empty cell, because string.Format renders null as an empty
							// string.
							if (useCity)
							{
								if (bTime && bVHost)
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td><td> {11} </td><td> {12} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.City), HtmlText(log.referrer), HtmlText(log.useragent), HtmlText(log.timetaken), HtmlText(log.vhost)));
								else if (bTime && !bVHost)
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td><td> {11} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.City), HtmlText(log.referrer), HtmlText(log.useragent), HtmlText(log.timetaken)));
								else if (!bTime && bVHost)
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td><td> {11} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.City), HtmlText(log.referrer), HtmlText(log.useragent), HtmlText(log.vhost)));
								else
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.City), HtmlText(log.referrer), HtmlText(log.useragent)));
							}
							else
							{
								if (bTime && bVHost)
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td><td> {11} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.referrer), HtmlText(log.useragent), HtmlText(log.timetaken), HtmlText(log.vhost)));
								else if (bTime && !bVHost)
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.referrer), HtmlText(log.useragent), HtmlText(log.timetaken)));
								else if (!bTime && bVHost)
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td><td> {10} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.referrer), HtmlText(log.useragent), HtmlText(log.vhost)));
								else
									sw.WriteLine(string.Format("<tr><td> {0} </td><td> {1} </td><td> {2} </td><td> [{3}] </td><td> \"{4}\" </td><td> {5} </td><td> {6} </td><td> {7} </td><td> {8} </td><td> {9} </td></tr>", HtmlText(log.ipaddr), HtmlText(log.Logname), HtmlText(log.User), HtmlText(date), HtmlText(log.request), HtmlText(log.code), HtmlText(log.size), HtmlText(log.CountryNC), HtmlText(log.referrer), HtmlText(log.useragent)));
							}
						}
						else
						{
							sw.WriteLine(string.Format("{0} {1} {2} [{3}] \"{4}\" {5} {6}", log.ipaddr, log.Logname, log.User, date, log.request, log.code, log.size));
						}
					}

				}

				// Closes the table and appends a footer line with a link before the document ends.
				if (filterId == 2)
				{
					sw.WriteLine("</table>");
					sw.WriteLine("<br /><br /><h4>This file was generated using <a href=\"{0}\">Apache Logs Viewer</a></h4>", "http://www.vendor-site.example");
					sw.WriteLine("</body></html>");
				}

				// Reached only after every row in indices has been written, so true tells the
				// caller the export finished.
				sw.Close();
				sw.Dispose();
				return true;
			}
			finally
			{
				// Restores the cursor on every exit from the try block, including the early HTML
				// cancel and any exception thrown while writing.
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Converts any value to its ToString text and HTML-encodes it with WebUtility.HtmlEncode,
		/// while null stays null. Example: a user agent containing "&lt;b&gt;" becomes
		/// "&amp;lt;b&amp;gt;".
		/// </summary>
		private static string HtmlText(object value)
		{
			return value == null ? null : System.Net.WebUtility.HtmlEncode(value.ToString());
		}

		/// <summary>
		/// The help menu items each open a fixed web page through the shell's default handler.
		/// </summary>
		private void helpToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor-site.example/help.php");
		}

		private void garveDexHomepageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor-site.example");
		}

		private void donateUsingPayPalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor-site.example/purchase.php");
		}

		private void howToUnlockToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor-site.example/unlock.php");
		}

		private void leaveFeedbackToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor-site.example/feedback.php");
		}

		/// <summary>
		/// The tray icon is made visible before the form hides, so the icon and its menu remain as
		/// the way back.
		/// </summary>
		private void minimiseToTrayToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			notifyIcon_0.Visible = true;
			this.Hide();
		}

		/// <summary>
		/// Makes the hidden form visible again and brings it to the foreground. A click on the tray
		/// icon, handled just below, does the same.
		/// </summary>
		private void showToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Visible = true;
			this.Activate();
		}

		private void notifyIcon_0_Click(object sender, System.EventArgs e)
		{
			this.Visible = true;
			this.Activate();
		}

		private void exitToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Refresh reruns SearchWorks, which rebuilds the result list that the export and the
		/// reports read.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SearchWorks();
		}

		/// <summary>
		/// Copies the referrer of the first selected row through MainForm.SetClipboard. A null,
		/// empty or "-" referrer, the log placeholder for no referrer, shows a warning instead.
		/// With no row selected, nothing happens.
		/// </summary>
		private void copyReferrerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GARVEDEX.Parser.DummyListView lv = GetResultListView();
			if (lv.SelectedIndices.Count > 0)
			{
				int itemIndex = lv.SelectedIndices[0];
				GARVEDEX.Parser.LogLine log = lv.GetLogLine(itemIndex);

				if (log.referrer != null && log.referrer != string.Empty && log.referrer != "-")
				{
					MainForm.SetClipboard(this, log.referrer);
				}
				else
				{
					MessageBox.Show(this, Strings.s_id_1060, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void openReferrerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GARVEDEX.Parser.DummyListView lv = GetResultListView();
			if (lv.SelectedIndices.Count > 0)
			{
				int itemIndex = lv.SelectedIndices[0];
				GARVEDEX.Parser.LogLine log = lv.GetLogLine(itemIndex);

				// Uses the same referrer check as copy, then opens the value in the browser.
				if (log.referrer != null && log.referrer != string.Empty && log.referrer != "-")
				{
					string link = log.referrer;
					if (!link.StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
						link = "http://" + link;

					Uri uri;
					if (Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
						System.Diagnostics.Process.Start(uri.AbsoluteUri);
					else
						MessageBox.Show(this, Strings.s_id_1059, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show(this, Strings.s_id_1059, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Writes two reports from one captured list of result lines, visits by country and visits
		/// by request, and opens and logs each one as soon as it is written. A null result list
		/// stops with a message before any work is queued.
		/// </summary>
		private void visitsByCountryToolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			// The result lines are read here, in the click handler, and the delegate captures this
			// list rather than reading the results again later.
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				List<LogLine> logList = llList;

				string reportTitle = Strings.s_id_434;
				// File names come from the localized title text, so the path depends on the
				// current string table.
				string fileName = Path.Combine(appDataFolder, reportTitle + ".html");
				tfr.CreateVisitsByCountryReport(fileName, reportTitle, logList);

				Process.Start(fileName);
				Log.Comment(reportTitle);


				reportTitle = Strings.s_id_433;
				fileName = Path.Combine(appDataFolder, reportTitle + ".html");
				tfr.CreateVisitsByRequestLogReport(fileName, reportTitle, logList);

				Process.Start(fileName);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Writes five region reports, passing section numbers 1 to 5 with matching file and title
		/// suffixes; section 5 covers entries with no country. These files are logged but not
		/// opened.
		/// </summary>
		private void visitsPerRegionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> reportList = new List<LogLine>();
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				// reportList is filled inside the delegate, so the copy and the array conversion
				// happen in the work passed to ThreadMethod, not in the click handler.
				reportList.AddRange(llList);
				LogLine[] logList = reportList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_1054;
				tfr.CreateVisitsPerCountryRegionReport(appDataFolder + "\\" + reportTitle + " (A-end).html", reportTitle + " (Section of A-end)", 1, logList);
				tfr.CreateVisitsPerCountryRegionReport(appDataFolder + "\\" + reportTitle + " (E-mid).html", reportTitle + " (Section of E-mid)", 2, logList);
				tfr.CreateVisitsPerCountryRegionReport(appDataFolder + "\\" + reportTitle + " (N-mid).html", reportTitle + " (Section of N-mid)", 3, logList);
				tfr.CreateVisitsPerCountryRegionReport(appDataFolder + "\\" + reportTitle + " (Z-end).html", reportTitle + " (Section of Z-end)", 4, logList);
				tfr.CreateVisitsPerCountryRegionReport(appDataFolder + "\\" + reportTitle + " (Unknown).html", reportTitle + " (Entries with no country)", 5, logList);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Uses the same five sections as the region command, but through CreateLogReport, and then
		/// opens each of the five files in turn.
		/// </summary>
		private void visitsByCountryReducedToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			List<LogLine> reportList = new List<LogLine>();
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				reportList.AddRange(llList);
				LogLine[] logList = reportList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_399;
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (A-end).html", reportTitle + " (Section of A-end)", 1, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (E-mid).html", reportTitle + " (Section of E-mid)", 2, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (N-mid).html", reportTitle + " (Section of N-mid)", 3, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (Z-end).html", reportTitle + " (Section of Z-end)", 4, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (Unknown).html", reportTitle + " (Entries with no country)", 5, logList);

				Process.Start(appDataFolder + "\\" + reportTitle + " (A-end).html");
				Process.Start(appDataFolder + "\\" + reportTitle + " (E-mid).html");
				Process.Start(appDataFolder + "\\" + reportTitle + " (N-mid).html");
				Process.Start(appDataFolder + "\\" + reportTitle + " (Z-end).html");
				Process.Start(appDataFolder + "\\" + reportTitle + " (Unknown).html");
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Writes four reports under one title, with 10, 25, 50 and 100 as the numeric argument and
		/// distinct file names. None of them is opened.
		/// </summary>
		private void visitsByTopCountriesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> reportList = new List<LogLine>();
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				reportList.AddRange(llList);
				LogLine[] logList = reportList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_1052;
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (Top 10).html", reportTitle, 10, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (Top 25).html", reportTitle, 25, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (Top 50).html", reportTitle, 50, logList);
				tfr.CreateLogReport(appDataFolder + "\\" + reportTitle + " (Top 100).html", reportTitle, 100, logList);
				Log.Comment(reportTitle);

			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Writes the traffic sources report under a fixed title and file name, then opens it.
		/// </summary>
		private void traficSourcesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> reportList = new List<LogLine>();
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			SortedList<string, int> wordCounter = new SortedList<string, int>();

			ThreadStart threadStarter = delegate
			{
				reportList.AddRange(llList);
				LogLine[] logList = reportList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string fileName = appDataFolder + "\\Traffic Sources.html";
				tfr.CreateTrafficSourcesReport(fileName, "Traffic Sources", logList);
				Process.Start(fileName);
				Log.Comment("Traffic Sources");
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Reads the DesktopOnlyInUserAgentSummary setting when the delegate runs and passes it to
		/// the user agent report writer.
		/// </summary>
		private void userAgentToolStripMenuItem3_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportFile = appDataFolder + "\\Visits by User Agents.html";
				string reportTitle = Strings.s_id_1131;
				tfr.CreateVisitsByUserAgentsReport(reportFile, reportTitle, logList, ApacheViewerGUISettings.Default.DesktopOnlyInUserAgentSummary);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Calls the same writer as desktopBrowserToolStripMenuItem_Click below; the two differ
		/// only in title string and file name.
		/// </summary>
		private void desktopBrowsersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportFile = appDataFolder + "\\Desktop Browsers Traffic.html";
				string reportTitle = Strings.s_id_355;
				tfr.CreateDesktopBrowsersReport(reportFile, reportTitle, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		private void mobileVsDesktopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_1023;
				string reportFile = appDataFolder + "\\" + reportTitle + ".html";
				tfr.CreateMobileVsDesktopTrafficReport(reportFile, reportTitle, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Asks for a request value, and if InputForm.GetInput returns false nothing is queued. The
		/// value goes into the file name and the title as typed.
		/// </summary>
		private void byRequestToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string requestType = null;

			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			string title = Strings.s_id_26;
			string msg = Strings.s_id_82;
			if (!InputForm.GetInput(title, msg, ref requestType))
				return;

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportFile = appDataFolder + "\\Visits by Request Type (" + requestType + ").html";
				string reportTitle = Strings.s_id_127 + "(" + requestType + ")";
				tfr.CreateVisitsByRequestLogReport(reportFile, reportTitle, requestType, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Follows the same flow as the request command, but the typed country code is passed to
		/// the country report.
		/// </summary>
		private void byCountryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			string countryCode = null;

			string title = Strings.s_id_124;
			string msg = Strings.s_id_139;
			if (!InputForm.GetInput(title, msg, ref countryCode))
				return;

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportFile = appDataFolder + "\\Visits by Country (" + countryCode + ").html";
				string reportTitle = Strings.s_id_127 + "(" + countryCode + ")";
				tfr.CreateVisitsByCountryReport(reportFile, reportTitle, countryCode, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		private void mobileBrowsersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_853;
				string reportFile = appDataFolder + "\\" + reportTitle + ".html";
				tfr.CreateMobileBrowseTrafficReport(reportFile, reportTitle, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		private void desktopBrowserToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_315;
				string reportFile = appDataFolder + "\\" + reportTitle + ".html";
				tfr.CreateDesktopBrowsersReport(reportFile, reportTitle, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		private void mobileBrowserhitsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_848;
				string reportFile = appDataFolder + "\\" + reportTitle + ".html";
				tfr.CreateMobileBrowseHitsReport(reportFile, reportTitle, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Hourly traffic for one request value. The file name is built from the title, which
		/// carries the value in parentheses.
		/// </summary>
		private void byRequestToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			string requestType = null;

			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			string title = Strings.s_id_26;
			string msg = Strings.s_id_82;
			if (!InputForm.GetInput(title, msg, ref requestType))
				return;

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_443 + "(" + requestType + ")";
				string reportFile = appDataFolder + "\\" + reportTitle + ".html";
				tfr.CreateTrafficByHourLogReport(reportFile, reportTitle, logList, requestType);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Hourly traffic for one country; the single code is wrapped in a one-element array for
		/// the writer.
		/// </summary>
		private void byCountryhitsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			string countryCode = null;

			string title = Strings.s_id_124;
			string msg = Strings.s_id_139;
			if (!InputForm.GetInput(title, msg, ref countryCode))
				return;

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportFile = appDataFolder + "\\Traffic by Hour (" + countryCode + ").html";
				string reportTitle = Strings.s_id_458 + "(" + countryCode + ")";
				tfr.CreateTrafficByHourCountryReport(reportFile, reportTitle, new string[] { countryCode }, logList);
				Process.Start(reportFile);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Monthly traffic report, written under a fixed file name.
		/// </summary>
		private void visitMonthToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> llList = GetResultLogLines();
			if (llList == null)
			{
				MessageBox.Show(this, Strings.s_id_1061, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ThreadStart threadStarter = delegate
			{
				LogLine[] logList = llList.ToArray();

				TextFileReporting tfr = new TextFileReporting();
				string appDataFolder = TextFileReporting.AppDataFolder;

				string reportTitle = Strings.s_id_336;
				string fileName = appDataFolder + "\\Visits by Month.html";
				tfr.CreateTrafficByMonthLogReport(fileName, reportTitle, logList);

				Process.Start(fileName);
				Log.Comment(reportTitle);
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Asks for a request through the GetInput overload that returns a string, and null or
		/// empty input ends the handler. The report comes from DownloadReport rather than from
		/// local result lines, so no result check is made.
		/// </summary>
		private void visitsByRequestToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sRequest = InputForm.GetInput(Strings.s_id_26, Strings.s_id_82, string.Empty);
			if (string.IsNullOrEmpty(sRequest))
				return;

			ThreadStart threadStarter = delegate
			{
				// The archive toggle is read when the delegate runs, not when the menu item was
				// clicked.
				bool archivedCheckBoxChecked = ToolStripArchived.Checked;
				string appDataFolder = TextFileReporting.AppDataFolder;

				DataSet ds = new DataSet();
				// Single quotes in the input are doubled before the value is wrapped in quotes, so
				// O'Brien is sent as @Request='O''Brien'. The path DownloadReport returns is
				// opened directly.
				string reportFullPath = FileTransfer.DownloadReport(appDataFolder, dbLoadAllDates, archivedCheckBoxChecked, ReportLibrary.EnumReportType.VisitorsByRequest, "@Request='" + sRequest.Replace("'", "''") + "'", ref ds);

				Process.Start(reportFullPath);
				// The log text is the template with <REQUEST> replaced by the input as typed,
				// without the doubled quotes.
				Log.Comment(Strings.s_id_443.Replace("<REQUEST>", sRequest));
			};

			ThreadMethod(threadStarter);
		}

		/// <summary>
		/// Performs the same steps as visitsByRequestToolStripMenuItem_Click above, under a second
		/// menu item.
		/// </summary>
		private void visitsByRequestToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			string sRequest = InputForm.GetInput(Strings.s_id_26, Strings.s_id_82, string.Empty);
			if (string.IsNullOrEmpty(sRequest))
				return;

			ThreadStart threadStarter = delegate
			{
				bool archivedCheckBoxChecked = ToolStripArchived.Checked;
				string appDataFolder = TextFileReporting.AppDataFolder;

				DataSet ds = new DataSet();
				string reportFullPath = FileTransfer.DownloadReport(appDataFolder, dbLoadAllDates, archivedCheckBoxChecked, ReportLibrary.EnumReportType.VisitorsByRequest, "@Request='" + sRequest.Replace("'", "''") + "'", ref ds);

				Process.Start(reportFullPath);
				Log.Comment(Strings.s_id_443.Replace("<REQUEST>", sRequest));
			};

			ThreadMethod(threadStarter);
		}

		private void visitsByReferrerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sReferrer = InputForm.GetInput(Strings.s_id_25, Strings.s_id_78, string.Empty);
			if (string.IsNullOrEmpty(sReferrer))
				return;

			ThreadStart threadStarter = delegate
			{
				bool archivedCheckBoxChecked = ToolStripArchived.Checked;
				string appDataFolder = TextFileReporting.AppDataFolder;

				DataSet ds = new DataSet();
				string reportFullPath = FileTransfer.DownloadReport(appDataFolder, dbLoadAllDates, archivedCheckBoxChecked, ReportLibrary.EnumReportType.VisitorsByReferrer, "@Referrer='" + sReferrer.Replace("'", "''") + "'", ref ds);

				Process.Start(reportFullPath);
				Log.Comment(Strings.s_id_566.Replace("<REFERRER>", sReferrer));
			};

			ThreadMethod(threadStarter);
		}

	}
}
