/*
 * Menu handlers on the main form that turn the loaded log lines into report windows and simple
 * statistics, plus a few helpers that act on the active list view's selection. Each report handler
 * asks GetLogLines for data and stops with a message when it gets null. It may then collect a
 * date, a date range or search text through a modal dialog. Finally it hands RunThread a delegate
 * that builds a ReportForm, feeds it a named data set, runs a report by id and enters its message
 * loop with Application.Run. Report ids that take arguments carry them after colons, and the
 * ShowReportForm overloads wrap the same sequence in error handling that reports failures through
 * ShowWarning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using GARVEDEX.Report;

namespace ApacheLogsView
{
	public sealed partial class MainForm : Form
	{
		#region Utility method -----------------------------------------------

		/// <summary>
		/// 開始・終了日時を取得する
		/// </summary>
		private static bool GetDateRange(int days, out DateTime startDt, out DateTime endDt)
		{
			// The dialog opens preset to the last `days` days ending now; with days = 2 the preset
			// start is exactly 48 hours before the moment of the call, time of day included.
			startDt = DateTime.Now.Subtract(new TimeSpan(days,0,0,0));
			// Now is read a second time here, so the preset end can be a moment later than the
			// instant the start was computed from.
			endDt   = DateTime.Now;
			// Both values go to the dialog by ref. Any result other than OK makes the method
			// return false, and every caller in this file then returns without starting a report.
			if (DateTimeForm.ShowForm(Resource.Title_DateRange, Resource.Prompt_DateRange, Resource.Prompt_DateRangeEnd, ref startDt, ref endDt) != DialogResult.OK)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Single-date variant that asks only for an end date, preset to now; the per-hour status
		/// and time-query handlers use it.
		/// </summary>
		private static bool GetDateRange(out DateTime endDt)
		{
			endDt = DateTime.Now;
			if (DateTimeForm.ShowForm(Resource.Title_EndDate, Resource.Prompt_EndDateRange, ref endDt) != DialogResult.OK)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the form's cursor directly; as with any control property, the call belongs on the
		/// thread that owns the form.
		/// </summary>
		public void SetCursor(Cursor cursor)
		{
			this.Cursor = cursor;
		}
		/// <summary>
		/// Its two-string signature matches the GDelegate2 calls in the ShowReportForm catch
		/// blocks.
		/// </summary>
		public void ShowWarning(string text, string caption)
		{
			// The cursor is reset first so that a changed cursor does not stay on the form while
			// the warning is open.
			this.Cursor = Cursors.Default;
			MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Returns a new list with the input's IPv6 lines in their original order; the input list
		/// is left as it is, and an empty input gives an empty result.
		/// </summary>
		private static List<LogLine> GetIPv6Lines(List<LogLine> logLines)
		{
			List<LogLine> ipv6Lines = new List<LogLine>();
			foreach(LogLine line in logLines) {
				IPAddress addr;
				// Lines whose address does not parse, including a null ipaddr, are skipped, as are
				// IPv4 addresses; an IPv4-mapped IPv6 form with the ::ffff: prefix parses as
				// InterNetworkV6 and is kept.
				if (IPAddress.TryParse(line.ipaddr, out addr) && addr.AddressFamily == AddressFamily.InterNetworkV6) {
					ipv6Lines.Add(line);
				}
			}
			return ipv6Lines;
		}

		#endregion		

		/// <summary>
		/// Request-rate report over a user-chosen date range, preset to the last two days.
		/// </summary>
		private void requestAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A null result means no log data is available for reports; each report handler below
			// makes the same check and shows the same stop message.
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			DateTime startDt, endDt;
			// Cancelling the range dialog abandons the report before anything is passed to
			// RunThread.
			if (!GetDateRange(2, out startDt, out endDt))
			{
				return;
			}

			// The delegate captures logLines, startDt and endDt, so it works on the same list
			// object this handler obtained.
			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							// The id carries its arguments after colons, in the order name, start
							// date, end date, each date in the current culture's short date
							// pattern ("d") with the time of day dropped.
							fReportForm.RunReport("ReqUrlRate_Write:"+startDt.ToString("d")+":"+endDt.ToString("d"));
							// The window title is the report title followed by the LoggerInfo text
							// in square brackets.
							fReportForm.ChangeReportName(Resource.Title_Report+" ["+LoggerInfo() + "]");
							// The saved size is applied only when both width and height are
							// positive; a stored width of 800 with height 0 keeps the form's own
							// size.
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							// Application.Run starts a message loop for the report window and
							// returns only after that window closes.
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Same flow as the request-rate handler, including the two-day preset, but it runs the
		/// page-level rate report.
		/// </summary>
		private void requestAnalysisbyPageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			DateTime startDt, endDt;
			if (!GetDateRange(2, out startDt, out endDt))
			{
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("PageUrlRate_Write:"+startDt.ToString("d")+":"+endDt.ToString("d"));
							fReportForm.ChangeReportName(Resource.Title_Report + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Monthly hit report over all loaded lines; no dialog is shown, so the delegate is handed
		/// over right after the null check.
		/// </summary>
		private void hitsEachMonthToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("HitsMonth");
							fReportForm.ChangeReportName(Resource.Title_Report+" ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);			          		
			          	});
		}

		/// <summary>
		/// Weekly counterpart of the monthly hit report, with the same data name and no prompt.
		/// </summary>
		private void hitsEachWeekToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("HitsWeek");
							fReportForm.ChangeReportName(Resource.Title_Report+" ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);	
			          	});
		}

		/// <summary>
		/// Daily IPv6 visit report, fed from a filtered list under a separate data name.
		/// </summary>
		private void iPv6VisitsPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// This list holds only the IPv6 lines of logLines, and it is this list, not logLines,
			// that is handed to the report below.
			List<LogLine> ipv6Lines = GetIPv6Lines(logLines);

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewIPv6_LogLine",ipv6Lines);
							fReportForm.RunReport("IPv6Visits");
							fReportForm.ChangeReportName(Resource.Title_IPv6VisitsPerDay + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Unique-address variant of the IPv6 daily report; it shares the filtered data name and
		/// differs only in report id and title.
		/// </summary>
		private void iPv6VisitsPerDayuniqueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// The report receives only the IPv6 lines rather than all loaded log lines.
			List<LogLine> ipv6Lines = GetIPv6Lines(logLines);

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewIPv6_LogLine",ipv6Lines);
							fReportForm.RunReport("IPv6VisitsUnique");
							fReportForm.ChangeReportName(Resource.Title_VisiterIPAdderssFromIPv6PerDay + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Search-keyword report; it feeds the same lines under its own data name, which the
		/// per-date variant below shares.
		/// </summary>
		private void searchVisitsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewSearchKE_LogLine",logLines);
							fReportForm.RunReport("SearchKeywords");
							fReportForm.ChangeReportName(Resource.Title_UseKeywords + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Per-date version of the search-keyword report, with the same data name as the handler
		/// above.
		/// </summary>
		private void searchVisitsPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewSearchKE_LogLine",logLines);
							fReportForm.RunReport("SearchKeywordsPerDate");
							fReportForm.ChangeReportName(Resource.Title_UseKeyWordsPerDay + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Access-by-type report, fed under the spider data name.
		/// </summary>
		private void spiderVisitsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewSpider_LogLine",logLines);
							fReportForm.RunReport("AccessLogByType");
							fReportForm.ChangeReportName(Resource.Title_SpiderVisitsPerDay + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Status-code report; this handler and the per-date and per-hour status handlers all feed
		/// the lines under the Month data name.
		/// </summary>
		private void statusCodeToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewMonth_LogLine",logLines);
							fReportForm.RunReport("CallbyStatus");
							fReportForm.ChangeReportName(Resource.Title_UseStatusCodePerDay + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		private void operatingSystemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("OsList");
							fReportForm.ChangeReportName(Resource.Title_OS + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		private void statusCodePerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewMonth_LogLine",logLines);
							fReportForm.RunReport("CallbyStatusPerDate");
							fReportForm.ChangeReportName(Resource.Title_StatusCodePerDay + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Per-hour status report for one day chosen in the end-date dialog.
		/// </summary>
		private void statusCodePerHourToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			DateTime endDt;
			if (!GetDateRange(out endDt))
			{
				return;
			}
			
			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewMonth_LogLine",logLines);
							// Only one argument follows the colon here: the chosen date in short
							// date form.
							fReportForm.RunReport("CallbyStatusPerHour:"+endDt.ToString("d"));
							fReportForm.ChangeReportName(Resource.Title_Time + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Referrer report by log time, fed under the Min data name that the file-type and
		/// transfer-per-date reports also use.
		/// </summary>
		private void referersPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsViewMin_LogLine",logLines);
							fReportForm.RunReport("LinkByLogTime");
							fReportForm.ChangeReportName(Resource.Title_SourceOfLink + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Visitor-address rate report over all lines, with no prompt.
		/// </summary>
		private void usersPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("IPAddrRate_Write");
							fReportForm.ChangeReportName(Resource.Title_VistorIPAddresses + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Visitor-address time report over all lines, with no prompt.
		/// </summary>
		private void usersTimeTakenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("IPAddrTimeR_Write");
							fReportForm.ChangeReportName(Resource.Title_VistorIPAddressesUsagingTime + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Request time report over all lines, with no prompt.
		/// </summary>
		private void requestsTimeTakenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("ReqUrlTimeR_Write");
							fReportForm.ChangeReportName(Resource.Title_Request + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Time-taken query for one chosen day; that date is the single argument of the report id.
		/// </summary>
		private void timeTakenToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			DateTime endDt;
			if (!GetDateRange(out endDt))
			{
				return;
			}

			RunThread(delegate()
			          	{
							ReportForm fReportForm = new ReportForm(false,prefs_0);
							fReportForm.AddData("ApacheLogsView_LogLine",logLines);
							fReportForm.RunReport("ReqUrlTimeQueryR_Write:"+endDt.ToString("d"));
							fReportForm.ChangeReportName(Resource.Title_RequestTimeQuery + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
							Application.Run(fReportForm);
			          	});
		}

		/// <summary>
		/// Referrer time query for a path the user types; a null or empty entry ends the handler.
		/// </summary>
		private void requestsLinkedByExternalURLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			string uriPath = InputForm.ShowForm(Resource.Title_ReferedRequestQuery,Resource.Prompt_ReferedRequestQuery,string.Empty);
			// IsNullOrEmpty stops on both a null result and an empty string; text made only of
			// spaces still passes.
			if (string.IsNullOrEmpty(uriPath))
			{
				return;
			}

            RunThread(delegate()
                        {
						    ReportForm fReportForm = new ReportForm(false,prefs_0);
						    fReportForm.AddData("ApacheLogsView_LogLine",logLines);
						    // The typed text is appended unchanged after the colon, so any colons
						    // it contains become part of the id string too.
						    fReportForm.RunReport("ReqRefTimeQueryR_Write:"+uriPath);
						    fReportForm.ChangeReportName(Resource.Title_ReferedRequestTimeQuery+" ["+LoggerInfo() + "]");
						    if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
                            }
						    Application.Run(fReportForm);
			          	});
		}

		#region Errors (Rate/Visits)
		/// <summary>
		/// Adds per-day counts to the caller's dict for the addresses that are keys of topItems.
		/// Each distinct address gets one StatusCodesCount for each day it appears on, named after
		/// the address and dated at midnight of that day.
		/// </summary>
		private void CountIpAddressesPerDay(List<LogLine> logLines, Dictionary<DateTime,ReportCount> dict, Dictionary<string,int> topItems)
		{
			// Maps each matching address to a number from 1 in the order first seen; it spans the
			// whole loop, so an address keeps the same number on every day.
			Dictionary<string,int> itemIndex = new Dictionary<string,int>();
			foreach(LogLine line in logLines) {
				// Only the keys of topItems are checked; its int values are not read.
				if (!topItems.ContainsKey(line.ipaddr)) {
					continue;
				}
				int index;
				if (!itemIndex.TryGetValue(line.ipaddr, out index)) {
					// Taking Count + 1 before Add gives 1, 2, 3 and so on, so no key ever falls on
					// plain midnight.
					index = itemIndex.Count + 1;
					itemIndex.Add(line.ipaddr, index);
				}
				// The index is packed into the millisecond field so that one day can hold a
				// separate key for each address. For example, the second distinct address seen on
				// 5 March gets the key 5 March 00:00:00.002. The index is added as milliseconds, so
				// 1000 or more distinct matching addresses still stay within the day.
				DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day).AddMilliseconds(index);
				ReportCount found;
				// TryGetValue leaves found null when the key is not in dict yet.
				dict.TryGetValue(key, out found);
				// If the key already maps to a ReportCount that is not a StatusCodesCount, count
				// is null and the Add below throws because the key is taken.
				StatusCodesCount count = found as StatusCodesCount;
				if (count == null) {
					// The entry's date is the bare day, without the millisecond offset used in its
					// key.
					count = new StatusCodesCount(new DateTime(line.dt.Year, line.dt.Month, line.dt.Day));
					count.Name = line.ipaddr;
					dict.Add(key, count);
				}
				// One increment per log line, so the count is the number of lines for that address
				// on that day.
				count.Count++;
			}
		}

		/// <summary>
		/// Same scheme as CountIpAddressesPerDay, keyed by request instead of address.
		/// </summary>
		private void CountRequestsPerDay(List<LogLine> logLines, Dictionary<DateTime,ReportCount> dict, Dictionary<string,int> topItems)
		{
			Dictionary<string,int> itemIndex = new Dictionary<string,int>();
			foreach(LogLine line in logLines) {
				// Lines whose request string is not a key of topItems are skipped.
				if (!topItems.ContainsKey(line.request)) {
					continue;
				}
				int index;
				if (!itemIndex.TryGetValue(line.request, out index)) {
					// Requests are numbered from 1 in first-seen order, the same way addresses
					// are.
					index = itemIndex.Count + 1;
					itemIndex.Add(line.request, index);
				}
				// For example, the third distinct request gets the key midnight plus 3 ms on every
				// day it occurs.
				DateTime key = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day).AddMilliseconds(index);
				ReportCount found;
				dict.TryGetValue(key, out found);
				StatusCodesCount count = found as StatusCodesCount;
				if (count == null) {
					count = new StatusCodesCount(new DateTime(line.dt.Year, line.dt.Month, line.dt.Day));
					count.Name = line.request;
					dict.Add(key, count);
				}
				// One increment per line with that request on that day.
				count.Count++;
			}
		}

		/// <summary>
		/// The data name and report id depend on sender: when it is not the top-error-requests menu
		/// item, the Month data name and the TopErrCallsPerDate report are used.
		/// </summary>
		private void topErrorIPVisitsPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			RunThread(delegate() {
 					ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		// Both this line and the next compare sender with the same menu item,
			          		// so data name and report id always switch together.
			          		fReportForm.AddData(sender==topErrorRequestsPerDayToolStripMenuItem ? "ApacheLogsView_LogLine" : "ApacheLogsViewMonth_LogLine",logLines);
			          		fReportForm.RunReport(sender==topErrorRequestsPerDayToolStripMenuItem ? "TopErrRequestsPerDate" : "TopErrCallsPerDate");
			          		fReportForm.ChangeReportName(Resource.Title_ErrorIpAddress + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});
		}
		/// <summary>
		/// When sender is the top-error-requests menu item, the plain data name and the
		/// TopErrRequestsPerDate report are used; for any other sender this handler runs the same
		/// report as the IP handler above, under its own title.
		/// </summary>
		private void topErrorRequestsPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			RunThread(delegate() {
 					ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		fReportForm.AddData(sender==topErrorRequestsPerDayToolStripMenuItem ? "ApacheLogsView_LogLine" : "ApacheLogsViewMonth_LogLine",logLines);
			          		fReportForm.RunReport(sender==topErrorRequestsPerDayToolStripMenuItem ? "TopErrRequestsPerDate" : "TopErrCallsPerDate");
			          		fReportForm.ChangeReportName(Resource.Title_Request + " ["+LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});			    
		}
		#endregion

		/// <summary>
		/// Visits for one IP address typed by the user; the text is not parsed or checked here and
		/// goes straight into the report id.
		/// </summary>
		private void iPVistsPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			string ipAddr = InputForm.ShowForm(Resource.Title_IpAdressQuery,Resource.Prompt_IpAdressQuery,string.Empty);
			if (string.IsNullOrEmpty(ipAddr))
			{
				return;
			}
			
			RunThread(delegate() {
            ReportForm fReportForm = new ReportForm(false,prefs_0);
            fReportForm.AddData("ApacheLogsView_LogLine",logLines);
            fReportForm.RunReport("IPAddrVisits:"+ipAddr);
            fReportForm.ChangeReportName(Resource.Title_IpAdressQueryResult + " ["+LoggerInfo() + "]");
						if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
							fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
						}
			          		Application.Run(fReportForm);
			          	});			    
		}

		/// <summary>
		/// Visits for one request path typed by the user, passed as the argument of the ReqVisits
		/// report.
		/// </summary>
		private void requestsPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			string uriPath = InputForm.ShowForm(Resource.Title_RequestPathQuery,Resource.Prompt_RequestPathQuery,string.Empty);
			if (string.IsNullOrEmpty(uriPath))
			{
				return;
			}
			
			RunThread(delegate() {
			          		ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		fReportForm.AddData("ApacheLogsView_LogLine",logLines);
			          		fReportForm.RunReport("ReqVisits:"+uriPath);
			          		fReportForm.ChangeReportName(Resource.Title_RequestPathQueryResult + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});			    
		}

		/// <summary>
		/// File-type list over the lines, fed under the Min data name.
		/// </summary>
		private void fileTypesPerDayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			RunThread(delegate() {
			          		ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		fReportForm.AddData("ApacheLogsViewMin_LogLine",logLines);
			          		fReportForm.RunReport("FileTypesList");
			          		fReportForm.ChangeReportName(Resource.Title_TypeofFiles + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});			    
		}

		/// <summary>
		/// Transfer by file type, fed under the Min data name with the same title as the other
		/// transfer reports.
		/// </summary>
		private void bandwidthByTypeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate() {
			          		ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		fReportForm.AddData("ApacheLogsViewMin_LogLine",logLines);
			          		fReportForm.RunReport("FileTypesTransfer");
			          		fReportForm.ChangeReportName(Resource.Title_Wide + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});			    
		}

		/// <summary>
		/// Transfer per date, also under the Min data name.
		/// </summary>
		private void bandwidthToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			RunThread(delegate() {
			          		ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		fReportForm.AddData("ApacheLogsViewMin_LogLine",logLines);
			          		fReportForm.RunReport("AreaTransferPerDate");
			          		fReportForm.ChangeReportName(Resource.Title_Wide + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});			    
		}

		/// <summary>
		/// Transfer per time over a chosen range, preset to the last two days; unlike the other
		/// transfer reports it feeds the plain data name.
		/// </summary>
		private void bandwidthPerHourToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<LogLine> logLines = GetLogLines();
			if (logLines == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			DateTime startDt, endDt;
			if (!GetDateRange(2, out startDt, out endDt))
			{
				return;
			}
			
			RunThread(delegate() {
			          		ReportForm fReportForm = new ReportForm(false,prefs_0);
			          		fReportForm.AddData("ApacheLogsView_LogLine",logLines);
			          		fReportForm.RunReport("AreaTransferPerTime:"+startDt.ToString("d")+":"+endDt.ToString("d"));
			          		fReportForm.ChangeReportName(Resource.Title_Wide + " [" + LoggerInfo() + "]");
							if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
								fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
							}
			          		Application.Run(fReportForm);
			          	});			    
		}

		/// <summary>
		/// Shows a report for log lines under the plain data name. Unlike the menu handlers, it
		/// passes the caller's heavy flag to the ReportForm constructor and catches failures.
		/// </summary>
		private void ShowReportForm(List<LogLine> logLines,string report_id,string report_name,bool heavy) 
		{
			try
			{
				// The using block disposes the form once Application.Run returns, or when an
				// exception leaves the block.
				using (ReportForm fReportForm = new ReportForm(heavy,prefs_0))
				{
					fReportForm.AddData("ApacheLogsView_LogLine",logLines);
					fReportForm.RunReport(report_id);
					fReportForm.ChangeReportName(report_name + " [" + LoggerInfo() + "]");
					if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
						fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
					}
					Application.Run(fReportForm);
				}
			}
			catch (Exception ex)
			{
				// Any exception from creating, filling, running or showing the report ends up
				// here; the stack trace goes to the log and the message text goes to the user.
				Debug.Error("ShowReportForm LogLine " + ex.StackTrace);
				// Invoke runs ShowWarning on the thread that owns this form and waits for it, so
				// the warning comes from the UI thread even when this method runs on another
				// thread. The text is the report-error message, a blank line, then the exception
				// message.
				this.Invoke(new GDelegate2(ShowWarning),	 	 						
				            Resource.Msg_ReportError+"\r\n\r\n"+ex.Message,
				            Resource.Title_Warning
				           );
			}
		}

		/// <summary>
		/// Criteria overload with the same sequence, where the data set is a list of ReportCriteria
		/// under its own data name.
		/// </summary>
		private void ShowReportForm(List<ReportCriteria> criteria,string report_id,string report_name,bool heavy) 
		{
			try
			{
				using (ReportForm fReportForm = new ReportForm(heavy,prefs_0))
				{
					fReportForm.AddData("ApacheLogsView_ReportCriteria",criteria);
					fReportForm.RunReport(report_id);
					fReportForm.ChangeReportName(report_name + " [" + LoggerInfo() + "]");
					if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
						fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
					}
					Application.Run(fReportForm);
				}
			}
			catch (Exception ex)
			{
				Debug.Error("ShowReportForm ReportCriteria " + ex.StackTrace);
				this.Invoke(new GDelegate2(ShowWarning),	 	 						
				            Resource.Msg_ReportError+"\r\n\r\n"+ex.Message,
				            Resource.Title_Warning
				           );
			}
		}

		/// <summary>
		/// Overload for a Dictionary&lt;DateTime,ReportCount&gt;, the type CountIpAddressesPerDay
		/// and CountRequestsPerDay fill; the caller chooses the data name through fileName.
		/// </summary>
		private void ShowReportForm(Dictionary<DateTime,ReportCount> dict,string report_id,string report_name,string fileName,bool heavy) 
		{
			try
			{
				using (ReportForm fReportForm = new ReportForm(heavy,prefs_0))
				{
					fReportForm.AddData(fileName,dict);
					fReportForm.RunReport(report_id);
					fReportForm.ChangeReportName(report_name + " [" + LoggerInfo() + "]");
					if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
						fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
					}
					Application.Run(fReportForm);
				}
			}
			catch (Exception ex)
			{
				Debug.Error("ShowReportForm ReportCount " + ex.StackTrace);
				this.Invoke(new GDelegate2(ShowWarning),	 	 						
				            Resource.Msg_ReportError+"\r\n\r\n"+ex.Message,
				            Resource.Title_Warning
				           );
			}
		}

		/// <summary>
		/// ReportXCriteria overload with a fixed data name; its error handling matches the other
		/// overloads, and the log text names this overload.
		/// </summary>
		private void ShowReportForm(List<ReportXCriteria> criteria,string report_id,string report_name,bool heavy) 
		{
			try
			{
				using (ReportForm fReportForm = new ReportForm(heavy,prefs_0))
				{
					fReportForm.AddData("ReportXCriteria",criteria);
					fReportForm.RunReport(report_id);
					fReportForm.ChangeReportName(report_name + " [" + LoggerInfo() + "]");
					if (prefs_0.graphsizex > 0 && prefs_0.graphsizey > 0) {
						fReportForm.Size = new Size(prefs_0.graphsizex,prefs_0.graphsizey);
					}
					Application.Run(fReportForm);
				}
			}
			catch (Exception ex)
			{
				Debug.Error("ShowReportForm ReportXCriteria " + ex.StackTrace);
				this.Invoke(new GDelegate2(ShowWarning),	 	 						
				            Resource.Msg_ReportError+"\r\n\r\n"+ex.Message,
				            Resource.Title_Warning
				           );
			}
		}

		/// <summary>
		/// Deselects everything in the active list view; when there is no active view, nothing
		/// happens.
		/// </summary>
		private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView lv = GetActiveListView();
			if (lv == null)
			{
				return;
			}
			
			lv.SelectedIndices.Clear();
		}

		/// <summary>
		/// Inverts the selection in the active list view: every unselected item becomes selected
		/// and every selected one is deselected.
		/// </summary>
		private void toggleSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView lv = GetActiveListView();
			if (lv == null)
			{
				return;
			}
			
			// The sorted dictionary serves as a set of the selected indices; its byte value is
			// filler and never read.
			SortedDictionary<int,byte> dict = new SortedDictionary<int, byte>();
			foreach(int index in lv.SelectedIndices) {
				dict.Add(index,1);
			}
			
			List<int> indicesToSelect = new List<int>();
			// Example: with 5 items and indices 1 and 3 selected, this collects 0, 2 and 4; with
			// nothing selected it collects every index, and with everything selected the list
			// stays empty.
			for (int i = 0; i  < lv.Items.Count; i++) {
				if (!dict.ContainsKey(i)) {
					indicesToSelect.Add(i);
				}
			}
			
			try
			{
				// BeginUpdate suspends redrawing while the selection is rebuilt; the finally block
				// makes EndUpdate run even if selecting fails, so the view does not stay frozen.
				lv.BeginUpdate();
				lv.SelectedIndices.Clear();
				lv.SelectItems(indicesToSelect.ToArray());
			}
			finally {
				lv.EndUpdate();
			}
		}

		/// <summary>
		/// Shows how many items are selected in the active list view; the message shows 0 when
		/// nothing is selected.
		/// </summary>
		private void countSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DummyListView lv = GetActiveListView();
			if (lv == null)
			{
				return;
			}

			int cnt = lv.SelectedIndices.Count;
			MessageBox.Show(this, Resource.Msg_TotalItems +" "+ cnt.ToString(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Chooses the data source for the statistics handlers. With prefs_0.statFull set it uses
		/// all lines from GetWholeLogLines, otherwise the active list view. A null from either
		/// source becomes a null result, and each caller then shows its stop message.
		/// </summary>
		private Statistics CreateStatistics() 
		{
		  	if (prefs_0.statFull)
		  	{
		  		List<LogLine> list = GetWholeLogLines();
		  		if (list == null)
		  		{
		  			return null;
		  		}
		  		return new Statistics(list);
		  	}
		  	
			DummyListView lv = GetActiveListView();
			if (lv == null)
			{
				return null;
			}
			
			return new Statistics(lv);
		}

		/// <summary>
		/// Shows the top IP addresses as tab-separated text, one row per key in the dictionary's
		/// enumeration order; the same dictionary is also passed to the form.
		/// </summary>
		private void topIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Statistics stat = CreateStatistics();
			if (stat == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Dictionary<string,int> dict = stat.GetTopIpAddresses();
			
			StringBuilder sb = new StringBuilder(100);
			// AppendLine ends the header with Environment.NewLine, while each row below ends with
			// an explicit \r\n; on Windows the two are the same.
			sb.AppendLine("IP Address\t\tCount");
			foreach(string label in dict.Keys) {
				sb.AppendFormat("{0}\t\t{1}\r\n",label,dict[label]);
			}
			
			StatisticsForm.ShowForm(Resource.Title_PageCountIp+" - Top IP Addresses",sb.ToString(),new int[]{50,15},dict, false);
		}


		/// <summary>
		/// Error-address variant; false is passed to GetTopErrorIpAddresses as it stands, and the
		/// header names the count column Error Hit Count.
		/// </summary>
		private void topErrorIPAddressesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Statistics stat = CreateStatistics();
			if (stat == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Dictionary<string,int> dict = stat.GetTopErrorIpAddresses(false);
			
			StringBuilder sb = new StringBuilder(100);
			sb.Append("IP Address\t\tError Hit Count\r\n");
			foreach(string label in dict.Keys) {
				sb.AppendFormat("{0}\t\t{1}\r\n",label,dict[label]);
			}
			
			StatisticsForm.ShowForm(Resource.Title_PageCountIp+" - Error IP Addresses",sb.ToString(),new int[]{50,20},dict, false);
		}

		/// <summary>
		/// Top-request list; the larger starting capacity of the builder is only a starting size,
		/// and the builder grows as needed either way.
		/// </summary>
		private void topRequetsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Statistics stat = CreateStatistics();
			if (stat == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Dictionary<string,int> dict = stat.GetTopRequests();
			
			StringBuilder sb = new StringBuilder(500);
			sb.AppendLine("Request\t\tCount");
			foreach(string label in dict.Keys) {
				sb.AppendFormat("{0}\t\t{1}\r\n",label,dict[label]);
			}
			
			StatisticsForm.ShowForm(Resource.Title_PageCountIp+" - Top Request",sb.ToString(),new int[]{70,15},dict, false);
		}

		/// <summary>
		/// Top error requests, formatted the same way as the top-request list.
		/// </summary>
		private void topErrorRequestsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Statistics stat = CreateStatistics();
			if (stat == null)
			{
				MessageBox.Show(this, Resource.Msg_NotAvailableFunction, "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Dictionary<string,int> dict = stat.GetTopErrorRequests();
			
			StringBuilder sb = new StringBuilder(500);
			sb.AppendLine("Request\t\tCount");
			foreach(string label in dict.Keys) {
				sb.AppendFormat("{0}\t\t{1}\r\n",label,dict[label]);
			}
			
			StatisticsForm.ShowForm(Resource.Title_PageCountIp+" - Top Error Request",sb.ToString(),new int[]{80,15},dict, false);
		}
	}
}
