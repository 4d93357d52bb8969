/*
 * Opens a log file, either local or downloaded from a remote host into a temp folder, unpacks it
 * if it is compressed, asks the user for a format and date window, and shows the parsed lines in a
 * tab. OpenLogFile resolves the path, builds a LoggerInfo from a format key or a custom LogFormat
 * string, and passes it to AddLogTab. AddLogTab builds the list view once per LoggerInfo and reads
 * the file, possibly only its tail, while holding a lock on the line list. It adds a tab only when
 * list_0 does not already hold that LoggerInfo. The click handler reports total and selected item
 * counts.
 */
using GARVEDEX.Common;
using GARVEDEX.Parser;
using GARVEDEX.RTF;
using ApacheLogsView;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Returns false when the file is missing after any download, when the options dialog is
	/// declined, or when a LogFormat string is empty; otherwise it returns AddLogTab's result.
	/// </summary>
	private bool OpenLogFile(string fileName, bool accessLog, bool reload, RemoteInfo remoteInfo)
	{
		// Set when fileName has been switched to an unpacked copy, then stored on
		// loggerInfo.compressed.
		bool compressed = false;
		if (remoteInfo != null)
		{
			// Path.Combine with a one-element array just returns that element, so the folder is
			// the temp path with "GARVEDEX" appended directly, relying on GetTempPath ending in a
			// separator.
			string tempDir = Path.Combine(new string[]
	  {
		Path.GetTempPath() + "GARVEDEX"
	  });
			if (!Directory.Exists(tempDir))
				Directory.CreateDirectory(tempDir);
			// The local name combines "$_", the host, smethod_2 of the remote path and the remote
			// file name, so the same file name on different hosts lands in different local files.
			fileName = "$_" + remoteInfo.Host + "_" + smethod_2(remoteInfo.Path) + Path.GetFileName(remoteInfo.Path);
			fileName = Path.Combine(tempDir, fileName);
			if (File.Exists(fileName))
				GClass6.smethod_3(fileName);
			remoteInfo.restart = 0;
			DownloadRemote.smethod_0(fileName, remoteInfo);
		}
		// A failed download or a missing local file stops here, before any options dialog is
		// shown.
		if (!File.Exists(fileName))
			return false;
		// Only code 1 (UnGZip) and code 2 (UnZip) are handled; any other positive code leaves
		// fileName as is and the raw file is read.
		int compressionType = UnCompress.IsCompressed(fileName);
		if (compressionType > 0)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// Example: "C:\logs\access.gz" unpacks to "C:\logs\$_access.log"; a stale file
				// with that name is deleted first.
				string uncompressedFile = Path.GetDirectoryName(fileName) + "\\$_" + Path.GetFileNameWithoutExtension(fileName) + ".log";
				if (File.Exists(uncompressedFile))
					File.Delete(uncompressedFile);
				bool unpacked = false;
				if (compressionType == 1)
					unpacked = UnCompress.UnGZip(fileName, uncompressedFile);
				else if (compressionType == 2)
					unpacked = UnCompress.UnZip(fileName, uncompressedFile);
				// If unpacking reports failure, fileName keeps the archive path and compressed
				// stays false, so AddLogTab reads the archive bytes.
				if (unpacked)
				{
					fileName = uncompressedFile;
					compressed = true;
				}
			}
			finally
			{
				// The cursor is restored even if unpacking throws; the exception still reaches the
				// caller.
				Cursor = Cursors.Default;
			}
		}
		// Defaults hold only for reload; the access and error dialogs overwrite all five out
		// values.
		DateTime dtStart = DateTime.Now;
		DateTime dtEnd = DateTime.Now;
		bool readAll = true;
		double adjustHours = 0.0D;
		string format;
		// Reload skips both dialogs and selects the "reload" case of the switch below.
		if (reload)
		{
			format = "reload";
			readAll = true;
		}
		else if (accessLog)
		{
			if (!LoadFileOptions.smethod_1(out format, out readAll, out dtStart, out dtEnd, out adjustHours, prefs_0))
				return false;
		}
		else
		{
			if (!LoadErrorFileOptions.smethod_0(out format, out readAll, out dtStart, out dtEnd, out adjustHours, prefs_0))
				return false;
			// Error logs always read everything regardless of the dialog's choice, so their tab
			// tooltip never shows a date range and truncation can still apply.
			readAll = true;
		}
		LoggerInfo loggerInfo;
		// Each key maps to a fixed format string for LoggerInfo; "common" uses the two-argument
		// constructor, and unknown keys fall to default.
		switch (format)
		{
			case "common":
				loggerInfo = new LoggerInfo(fileName, 0L);
				break;
			case "combined":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "cvh":
				loggerInfo = new LoggerInfo(fileName, 0L, "%v %h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "cvh1":
				loggerInfo = new LoggerInfo(fileName, 0L, "%v %h %l %u %t \"%r\" %>s %b");
				break;
			case "cvh2":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t \"%r\" %>s %b %v \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "cj":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t \"%r\" %>s %b %D \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "cd":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %D %t \\\"%r\\\" %>s %b");
				break;
			case "c1":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %t %>s %T \\\"%r\\\" %b %D");
				break;
			case "ctt":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\" %D");
				break;
			case "cio":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t \"%r\" %>s %b %{X-Forwarded-For}i \"%{Referer}i\" %{HOST}i \"%{User-Agent}i\" %I %O");
				break;
			case "un":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %{Host}i %t \"%r\" %>s %b %{Referer}i %{User-Agent}i");
				break;
			case "res1":
				loggerInfo = new LoggerInfo(fileName, 0L, "%rh %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "rest":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t %T \"%r\" %>s %b");
				break;
			case "rest2":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %l %u %t %T \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "db1":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h|%l|%u|%t|%r|%>s|%b|%{Referer}i|%{User-Agent}i");
				// This format separates fields with pipes instead of spaces, so the split
				// character is changed to match.
				loggerInfo.split = '|';
				break;
			case "nginx":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"");
				break;
			case "nginxerror":
				loggerInfo = new LoggerInfo(fileName, 0L, "Date [Code] MESSAGE, client: [IP Address], server: [Server], request: [Request], host: [Host], referrer: [Referer]");
				break;
			case "w3c":
				loggerInfo = new LoggerInfo(fileName, 0L, "W3C");
				break;
			case "iis6":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %u %t %l %T %r %>s %I %O Server Server-IP Win-Status");
				// Only iis6 and glassfish set logtype after construction; every other case keeps
				// the value the constructor gives it.
				loggerInfo.logtype = 6;
				break;
			case "glassfish":
				loggerInfo = new LoggerInfo(fileName, 0L, "%h %u %t %r %>s %b %D");
				loggerInfo.logtype = 7;
				break;
			case "error":
				loggerInfo = new LoggerInfo(fileName, 0L, "[Date] [Code] [IP Address] Msg");
				break;
			case "error24":
				loggerInfo = new LoggerInfo(fileName, 0L, "[Date] [Module:Code] [PID TID] [IP Address] Msg");
				break;
			case "reload":
				// Reload reuses method_18's LoggerInfo, or a new one when that is null, and resets
				// position, filename and the partial flag so values from the earlier load do not
				// carry over.
				loggerInfo = method_18();
				if (loggerInfo == null)
					loggerInfo = new LoggerInfo(fileName, 0L);
				loggerInfo.log_position = 0L;
				loggerInfo.filename = fileName;
				loggerInfo.partialLoaded = false;
				break;
			default:
				// Example: 'LogFormat "%h %t \"%r\"" combined' becomes '"%h %t \"%r\"" combined'
				// and then '%h %t \"%r\"' between the first and last quotes. With no closing
				// quote, everything after the opening quote is kept.
				if (format.StartsWith("LogFormat"))
				{
					string logFormat = format.Replace("LogFormat", string.Empty).Trim();
					if (string.IsNullOrEmpty(logFormat))
						return false;
					if (logFormat[0] == '"')
					{
						int lastQuote = logFormat.LastIndexOf('"');
						logFormat = (lastQuote > 0 ? logFormat.Substring(1, lastQuote - 1) : logFormat.Substring(1)).Trim(' ');
					}
					// Literal backslash-t sequences become real tabs; a format not starting with
					// "LogFormat" reaches LoggerInfo unchanged.
					format = logFormat.Replace("\\t", "\t");
				}
				loggerInfo = new LoggerInfo(fileName, 0L, format);
				break;
		}
		// AddLogTab relies on readAll for truncation and the tooltip, on the dates for the
		// tooltip, and on remoteInfo for the local-copy cleanup.
		loggerInfo.adjustTimeHours = adjustHours;
		loggerInfo.readAll = readAll;
		loggerInfo.dtStart = dtStart;
		loggerInfo.dtEnd = dtEnd;
		loggerInfo.compressed = compressed;
		loggerInfo.remoteInfo = remoteInfo;
		bool loaded = AddLogTab(loggerInfo);
		if (loaded)
		{
			// A partial load returns early with a hint about the truncate setting; a failed load
			// leaves the status text unchanged.
			if (loggerInfo.partialLoaded)
			{
				lbStatusStripNotify.Text = "Successfully loaded part of log file. To load it all, change 'Truncate Large Log' setting.";
				return loaded;
			}
			else
				lbStatusStripNotify.Text = "Successfully loaded log file.";
		}
		return loaded;
	}

	/// <summary>
	/// Returns false if the file is missing or the main block throws; the wait cursor is reset in
	/// every case.
	/// </summary>
	private bool AddLogTab(LoggerInfo loggerInfo)
	{
		string filename = loggerInfo.filename;
		// For remote logs, a local copy last written more than a day ago (30 hours gives TotalDays
		// 1.25) is passed to GClass6.smethod_3 and recreated empty, and a missing one is created
		// empty. Either way log_position resets to 0, and errors are only logged.
		if (loggerInfo.remoteInfo != null)
		{
			try
			{
				if (File.Exists(filename))
				{
					if ((DateTime.Now - File.GetLastWriteTime(filename)).TotalDays > 1.0)
					{
						GClass6.smethod_3(filename);
						StreamWriter streamWriter = File.CreateText(filename);
						streamWriter.Close();
						streamWriter.Dispose();
						loggerInfo.log_position = 0L;
					}
				}
				else
				{
					string directory = Path.GetDirectoryName(filename);
					if (!Directory.Exists(directory))
						Directory.CreateDirectory(directory);
					StreamWriter streamWriter = File.CreateText(filename);
					streamWriter.Close();
					streamWriter.Dispose();
					loggerInfo.log_position = 0L;
				}
			}
			catch (Exception ex)
			{
				GARVEDEX.Common.Debug.Error("Failed to cleanup file on open " + ex.Message);
			}
		}
		if (!File.Exists(filename))
			return false;
		Cursor = Cursors.WaitCursor;
		try
		{
			// A non-positive truncate size is replaced by 0x100000 (1,048,576 bytes) and written
			// back into prefs_0.
			if (prefs_0.truncateSize <= 0)
				prefs_0.truncateSize = 0x100000;
			bool truncate = false;
			// Truncation needs all three conditions: the preference is on, readAll is set (no date
			// window), and the file is larger than truncateSize.
			if (prefs_0.trunctateLogs && loggerInfo.readAll && new FileInfo(filename).Length > prefs_0.truncateSize)
				truncate = true;
			DummyListView dlv = null;
			// The view and its columns are built only on the first load of this LoggerInfo; later
			// loads reuse loggerInfo.lv with its existing columns.
			if (loggerInfo.lv == null)
			{
				dlv = new DummyListView();
				dlv.Click += new EventHandler(dummyListView_Click);
				// Logtypes 1, 4 and 5 use error-log mode; 1 and 4 share one column layout and 5
				// has its own.
				if (loggerInfo.logtype == 1 || loggerInfo.logtype == 4 || loggerInfo.logtype == 5)
					dlv.ErrorLogFMode = true;
				dlv.LogType = loggerInfo.logtype;
				dlv.SuspendLayout();
				((ListView)dlv).View = View.Details;
				dlv.Dock = DockStyle.Fill;
				if (string.IsNullOrWhiteSpace(prefs_0.font))
				{
					dlv.Font = Font;
				}
				else
				{
					try
					{
						// The font preference is a string parsed by the Font TypeConverter, and
						// any parse error falls back to the form's font.
						dlv.Font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(prefs_0.font);
					}
					catch
					{
						dlv.Font = Font;
					}
				}
				((ListView)dlv).AllowColumnReorder = true;
				if (loggerInfo.logtype == 1 || loggerInfo.logtype == 4)
				{
					DLVColumnHeader ipHeader = new DLVColumnHeader("IP Address", 150, HorizontalAlignment.Left);
					ipHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Date);
					((ListView)dlv).Columns.Add((ColumnHeader)ipHeader);
					DLVColumnHeader dateHeader = null;
					DLVColumnHeader messageHeader = null;
					DLVColumnHeader codeHeader = null;
					DLVColumnHeader countryHeader = null;
					DLVColumnHeader cityHeader = null;
					// Each loop adds its header only if some LogColumn of that kind has Show >= 0,
					// and the break caps it at one header; the loop order sets the column order.
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Code)
						{
							dateHeader = new DLVColumnHeader("Date", 150, HorizontalAlignment.Left);
							dateHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Code);
							((ListView)dlv).Columns.Add((ColumnHeader)dateHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Referer)
						{
							messageHeader = new DLVColumnHeader("Message", 250, HorizontalAlignment.Left);
							messageHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Referer);
							((ListView)dlv).Columns.Add((ColumnHeader)messageHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_ExceptionMessage)
						{
							codeHeader = new DLVColumnHeader("Code", 40, HorizontalAlignment.Right);
							codeHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_ExceptionMessage);
							((ListView)dlv).Columns.Add((ColumnHeader)codeHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Country)
						{
							countryHeader = new DLVColumnHeader("Country", 70, HorizontalAlignment.Right);
							countryHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Country);
							((ListView)dlv).Columns.Add((ColumnHeader)countryHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_City)
						{
							cityHeader = new DLVColumnHeader("City", 70, HorizontalAlignment.Right);
							cityHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_City);
							((ListView)dlv).Columns.Add((ColumnHeader)cityHeader);
							break;
						}
					}
					// Saved widths are applied by slot, and -1 keeps the default width; a header
					// that was never added stays null and is skipped.
					if (prefs_0.columnE_W1 != -1 && ipHeader != null)
						ipHeader.Width = prefs_0.columnE_W1;
					if (prefs_0.columnE_W2 != -1 && dateHeader != null)
						dateHeader.Width = prefs_0.columnE_W2;
					if (prefs_0.columnE_W3 != -1 && messageHeader != null)
						messageHeader.Width = prefs_0.columnE_W3;
					if (prefs_0.columnE_W4 != -1 && codeHeader != null)
						codeHeader.Width = prefs_0.columnE_W4;
					if (prefs_0.columnE_W5 != -1 && countryHeader != null)
						countryHeader.Width = prefs_0.columnE_W5;
					if (prefs_0.columnE_W6 != -1 && cityHeader != null)
						cityHeader.Width = prefs_0.columnE_W6;
					// The error layout passes false here, while the logtype 5 layout below passes
					// true.
					dlv.ColumnsVisible = LogColumn.ColumnsToAddError(prefs_0.logColumns, false);
				}
				else if (loggerInfo.logtype == 5)
				{
					DLVColumnHeader ipHeader = new DLVColumnHeader("IP Address", 150, HorizontalAlignment.Left);
					ipHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Date);
					((ListView)dlv).Columns.Add((ColumnHeader)ipHeader);
					DLVColumnHeader dateHeader = null;
					DLVColumnHeader requestHeader = null;
					DLVColumnHeader messageHeader = null;
					DLVColumnHeader countryHeader = null;
					DLVColumnHeader cityHeader = null;
					DLVColumnHeader referrerHeader = null;
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Code)
						{
							dateHeader = new DLVColumnHeader("Date", 150, HorizontalAlignment.Left);
							dateHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Code);
							((ListView)dlv).Columns.Add((ColumnHeader)dateHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Referer)
						{
							requestHeader = new DLVColumnHeader("Request", 200, HorizontalAlignment.Left);
							requestHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Referer);
							((ListView)dlv).Columns.Add((ColumnHeader)requestHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Referer)
						{
							messageHeader = new DLVColumnHeader("Message", 200, HorizontalAlignment.Left);
							messageHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_ExceptionMessage);
							((ListView)dlv).Columns.Add((ColumnHeader)messageHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Country)
						{
							countryHeader = new DLVColumnHeader("Country", 70, HorizontalAlignment.Right);
							countryHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Country);
							((ListView)dlv).Columns.Add((ColumnHeader)countryHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_City)
						{
							cityHeader = new DLVColumnHeader("City", 70, HorizontalAlignment.Right);
							cityHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_City);
							((ListView)dlv).Columns.Add((ColumnHeader)cityHeader);
							break;
						}
					}
					foreach (LogColumn logColumn in prefs_0.logColumns)
					{
						if (logColumn.Show >= 0 && logColumn.Column == LogColumnDef.LC_Url)
						{
							referrerHeader = new DLVColumnHeader("Referrer", 200, HorizontalAlignment.Left);
							referrerHeader.SortOrder = LogColumn.GetColumnSortOrder(LogColumnDef.LC_Url);
							((ListView)dlv).Columns.Add((ColumnHeader)referrerHeader);
							break;
						}
					}
					if (prefs_0.columnE_W1 != -1 && ipHeader != null)
						ipHeader.Width = prefs_0.columnE_W1;
					if (prefs_0.columnE_W2 != -1 && dateHeader != null)
						dateHeader.Width = prefs_0.columnE_W2;
					if (prefs_0.columnE_W3 != -1 && requestHeader != null)
						requestHeader.Width = prefs_0.columnE_W3;
					if (prefs_0.columnE_W4 != -1 && messageHeader != null)
						messageHeader.Width = prefs_0.columnE_W4;
					if (prefs_0.columnE_W5 != -1 && countryHeader != null)
						countryHeader.Width = prefs_0.columnE_W5;
					if (prefs_0.columnE_W6 != -1 && cityHeader != null)
						cityHeader.Width = prefs_0.columnE_W6;
					if (prefs_0.columnE_W7 != -1 && referrerHeader != null)
						referrerHeader.Width = prefs_0.columnE_W7;
					dlv.ColumnsVisible = LogColumn.ColumnsToAddError(prefs_0.logColumns, true);
				}
				else
				{
					// For logtype 2, lines are scanned up to the first "#Fields:" line, and the
					// text after its 8-character prefix resets the formats. Without such a line
					// the formats stay unchanged.
					if (loggerInfo.logtype == 2)
					{
						FileStream headerStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.None);
						StreamReader headerReader = new StreamReader((Stream)headerStream);
						string line = string.Empty;
						while (line != null)
						{
							line = headerReader.ReadLine();
							if (line != null && line.StartsWith("#Fields:", StringComparison.OrdinalIgnoreCase))
							{
								loggerInfo.ResetFormats(line.Substring(8).Trim());
								break;
							}
						}
						headerStream.Close();
						headerReader.Dispose();
						headerStream.Dispose();
					}
					// ColumnsToAdd reads LLC_Formats, so the "#Fields:" reset above must happen
					// first.
					this.method_9(dlv, loggerInfo);
					dlv.ColumnsVisible = LogColumn.ColumnsToAdd(prefs_0.logColumns, loggerInfo.LLC_Formats);
				}
				((ListView)dlv).FullRowSelect = true;
				((Control)dlv).ContextMenuStrip = contextMenuStripItems;
				((ListView)dlv).ColumnClick += new ColumnClickEventHandler(method_8);
				loggerInfo.lv = dlv;
			}
			else
				dlv = loggerInfo.lv;
			// FileShare.ReadWrite lets the file be read while another process is still writing to
			// it.
			FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 20480, FileOptions.SequentialScan);
			StreamReader streamReader = new StreamReader((Stream)fileStream);
			if (truncate)
			{
				// Reading starts truncateSize bytes before the end; for example, a 5,000,000-byte
				// file with the default size starts at 3,951,424. The discarded ReadLine drops the
				// partial line at that offset.
				fileStream.Seek((long)(prefs_0.truncateSize * -1), SeekOrigin.End);
				streamReader.ReadLine();
				loggerInfo.partialLoaded = true;
			}
			List<LogLine> loglines = loggerInfo.loglines;
			bool lockTaken = false;
			try
			{
				// Monitor.Enter with lockTaken ensures Exit runs only if the lock on loglines was
				// acquired; method_15 fills the lines while the lock is held.
				Monitor.Enter((object)loglines, ref lockTaken);
				this.method_15(streamReader, loggerInfo);
				// FileStream.Position includes what the StreamReader has buffered ahead, not only
				// the lines it has consumed.
				loggerInfo.log_position = fileStream.Position;
				streamReader.Close();
				fileStream.Dispose();
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit((object)loglines);
			}
			// The view's items are the same list object as loggerInfo.loglines, not a copy.
			dlv.AllItems = loggerInfo.loglines;
			dlv.SetMode(DummyListViewMode.All);
			// A LoggerInfo already in list_0 gets no second tab; its view was updated in place
			// above.
			if (!list_0.Contains(loggerInfo))
			{
				list_0.Add(loggerInfo);
				DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
				page.Text = Path.GetFileName(filename);
				page.Tag = (object)loggerInfo;
				page.Controls.Add((Control)dlv);
				page.CausesValidation = true;
				// The tooltip shows the file name, a "(partial)" suffix for truncated loads, or
				// the date range when only a window was read.
				if (loggerInfo.readAll)
				{
					if (loggerInfo.partialLoaded)
						page.Tooltip = page.Text + " (partial)";
					else
						page.Tooltip = page.Text;
				}
				else
					page.Tooltip = page.Text + " " + loggerInfo.dtStart.ToShortDateString() + " - " + loggerInfo.dtEnd.ToShortDateString();
				tabControl1.TabPages.Add(page);
				tabControl1.SelectedTabPage = page;
			}
			dlv.SelectLast();
			dlv.ResumeLayout();
			dlv.Focus();
			// The IP-to-country cache is cleared after every successful load.
			ip2Country_0.ClearCache();
		}
		catch (Exception ex)
		{
			// Any exception here is only traced, and the caller sees false.
			Trace.WriteLine("error:addLog " + ex.Message);
			return false;
		}
		finally
		{
			Cursor = Cursors.Default;
		}
		return true;
	}

	/// <summary>
	/// Passes the view's total item count and its selected count (0 when nothing is selected) to
	/// method_12 on each click.
	/// </summary>
	private void dummyListView_Click(object sender, EventArgs e)
	{
		DummyListView listView = sender as DummyListView;
		if (listView != null)
		{
			if (((ListView)listView).SelectedIndices != null && ((ListView)listView).SelectedIndices.Count > 0)
				this.method_12(listView.TotalItems, ((ListView)listView).SelectedIndices.Count);
			else
				this.method_12(listView.TotalItems, 0);
		}
	}
}
