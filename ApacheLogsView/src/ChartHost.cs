/*
 * Shows report text as a read-only RTF table, keeps the structured object the report came from,
 * and offers copy, print, preview and CSV save. Each public Show overload casts its typed object
 * to Object and calls OpenDocument. OpenDocument builds the window, renders the text through
 * CreateListViewerText, and stores the object in whichever typed field matches its runtime type.
 * The save handler later checks those fields in a fixed order and converts the first non-null one
 * to CSV. Printing uses printedPos as shared state: BeginPrint resets it and each PrintPage call
 * moves it forward.
 */
using System.Windows.Forms;
using GARVEDEX.Common;
using System;
using System.Collections.Generic;
using GARVEDEX.RTF;
using System.IO;
using System.Drawing.Printing;

public sealed partial class ChartHost : Form {
	/// <summary>
	/// Unformatted source text as passed to OpenDocument; the head-and-body copy puts it on the
	/// clipboard unchanged.
	/// </summary>
	private String rawData;
	/// <summary>
	/// Each of these fields is set only when the object given to OpenDocument has exactly its type;
	/// all stay null when that object is null or of any other type.
	/// </summary>
	private Dictionary<String, Int32> originalObjDictStrInt;
	private Dictionary<DateTime, Int32> originalObjDictDatetimeInt;
	private Dictionary<DateTime, Int32[]> originalObjDictDatetimeIntAry;
	private GARVEDEX.Common.Tuple<String, Int64, Int32>[] originalTplStrLongIntAry;
	private Dictionary<DateTime, Dictionary<DateTime, Int32[]>> originalObjDictDatetimeDictDatetimeIntAry;
	private Dictionary<DateTime, Dictionary<String, Int32>> originalObjDictDatetimeDictStrInt;
	private Dictionary<DateTime, GARVEDEX.Common.Tuple<String, String, Int32>> originalObjDictDatetimeTplStrStrInt;
	private List<String> originalObjListStr;
	private Dictionary<DateTime, Int64> originalObjDictDatetimeLong;
	private Dictionary<String, GARVEDEX.Common.Tuple<String, String, Int32>> originalObjDictStrTplStrStrInt;
	private Dictionary<String, String> originalObjDictStrStr;
	private GARVEDEX.Common.Tuple<String, String, Int32>[] originalTplStrStrIntAry;
	/// <summary>
	/// Character offset in resultRTB where the next printed page starts.
	/// </summary>
	private int printedPos;

	public ChartHost() {
		InitializeComponent();

		return;
	}

	public string GetTitle() {
		return this.Text;
	}

	public void SetTitle(string title) {
		this.Text = title;
	}

	public string GetSource() {
		return rawData;
	}

	public void SetSource(string source) {
		rawData = source;
	}

	private void copyToolStripButton_Click(Object sender, EventArgs e) {
		// With no selection the whole document's RTF is copied; otherwise only the selected RTF is
		// copied.
		if (String.IsNullOrEmpty(resultRTB.SelectedText)) {
			Clipboard.SetText(resultRTB.Rtf, TextDataFormat.Rtf);
		} else {
			Clipboard.SetText(resultRTB.SelectedRtf, TextDataFormat.Rtf);
		}
		return;
	}

	private void closeToolStripButton_Click(Object sender, EventArgs e) {
		this.Close();
		return;
	}

	/// <summary>
	/// If this throws part way through, the finally block still puts the cursor back to the
	/// default.
	/// </summary>
	public static ChartHost OpenDocument(String header, String rawData, int[] colWidth, Boolean showDialog, Object obj) {
		try {
			Cursor.Current = Cursors.AppStarting;

			ChartHost win = new ChartHost();
			win.SetTitle(header);
			win.SetSource(rawData);
			// The displayed RTF is built from rawData before the object is sorted into a typed
			// field, so the view does not depend on obj.
			win.resultRTB.Rtf = ChartHost.CreateListViewerText(rawData, colWidth);

			{
				// Each block tries one cast with 'as', which gives null instead of throwing on a
				// mismatch, so a failed match leaves that field unset.
				var obj2 = obj as Dictionary<String, Int32>;
				if (obj2 != null) {
					win.originalObjDictStrInt = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<DateTime, Int32>;
				if (obj2 != null) {
					win.originalObjDictDatetimeInt = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<DateTime, Int32[]>;
				if (obj2 != null) {
					win.originalObjDictDatetimeIntAry = obj2;
				}
			}
			{
				var obj2 = obj as GARVEDEX.Common.Tuple<String, Int64, Int32>[];
				if (obj2 != null) {
					win.originalTplStrLongIntAry = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<DateTime, Dictionary<DateTime, Int32[]>>;
				if (obj2 != null) {
					win.originalObjDictDatetimeDictDatetimeIntAry = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<DateTime, Dictionary<String, Int32>>;
				if (obj2 != null) {
					win.originalObjDictDatetimeDictStrInt = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<DateTime, GARVEDEX.Common.Tuple<String, String, Int32>>;
				if (obj2 != null) {
					win.originalObjDictDatetimeTplStrStrInt = obj2;
				}
			}
			{
				var obj2 = obj as List<String>;
				if (obj2 != null) {
					win.originalObjListStr = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<DateTime, Int64>;
				if (obj2 != null) {
					win.originalObjDictDatetimeLong = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<String, GARVEDEX.Common.Tuple<String, String, Int32>>;
				if (obj2 != null) {
					win.originalObjDictStrTplStrStrInt = obj2;
				}
			}
			{
				var obj2 = obj as Dictionary<String, String>;
				if (obj2 != null) {
					win.originalObjDictStrStr = obj2;
				}
			}
			{
				var obj2 = obj as GARVEDEX.Common.Tuple<String, String, Int32>[];
				if (obj2 != null) {
					win.originalTplStrStrIntAry = obj2;
				}
			}

			// Application.Run runs a message loop on the calling thread and blocks until the
			// window closes; the window is then disposed, so the returned reference is already
			// disposed. Show returns at once and leaves the window open.
			if (showDialog) {
				Application.Run(win);
				win.Dispose();
			} else {
				win.Show();
			}
			return win;
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<String, Int32> originalObj, Boolean showDialog) {
		// The Object cast sends every overload to the one OpenDocument; each overload only fixes
		// which static type callers can pass, and all of them drop the returned window.
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<DateTime, Int32> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<DateTime, Int32[]> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowRecords(String header, String rawData, Int32[] colWidth, GARVEDEX.Common.Tuple<String, Int64, Int32>[] originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<DateTime, Dictionary<DateTime, Int32[]>> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<DateTime, Dictionary<String, Int32>> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<DateTime, GARVEDEX.Common.Tuple<String, String, Int32>> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowLines(String header, String rawData, Int32[] colWidth, List<String> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<DateTime, Int64> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<String, GARVEDEX.Common.Tuple<String, String, Int32>> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowCountsByDate(String header, String rawData, Int32[] colWidth, Dictionary<String, String> originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	public static void ShowRecords(String header, String rawData, Int32[] colWidth, GARVEDEX.Common.Tuple<String, String, Int32>[] originalObj, Boolean showDialog) {
		ChartHost.OpenDocument(header, rawData, colWidth, showDialog, (Object)originalObj);
		return;
	}

	/// <summary>
	/// Splits on CR and LF with empty entries removed, so blank lines disappear. Each line has
	/// "&amp;nbsp;" and "&amp;ndash;" turned into spaces. Lines that contain a tab become table
	/// rows; the first such row gets first = true. All other lines are appended as plain text.
	/// Example: "A\tB\r\n\r\nnote\r\nx\t1" gives a row A|B with first true, a plain line "note",
	/// and a row x|1 with first false.
	/// </summary>
	private static String CreateListViewerText(String srcRT, int[] colWidth) {
		RTFBuilderbase rtfb = new RTFBuilder();
		bool first = true;

		foreach (String lineTmp in srcRT.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
			String src = lineTmp.Replace("&nbsp;", " ");

			src = src.Replace("&ndash;", " ");

			if (src.IndexOf('\t') >= 0) {
				String[] ary = src.Split(new char[] { '\t' });
				// Without column widths, the AddRow1 overload that takes no widths is used.
				if (colWidth != null) {
					RTFUtility.AddRow1(rtfb, first, colWidth, ary);
				} else {
					RTFUtility.AddRow1(rtfb, first, ary);
				}
				first = false;
			} else {
				rtfb.AppendLine(src);
			}
		}

		return rtfb.ToString();
	}

	private void copyHeadAndBodyToolStripButton_Click(Object sender, EventArgs e) {
		// Copies plain text only, the window title followed by the raw source, not the formatted
		// RTF.
		Clipboard.SetText(this.GetTitle() + Environment.NewLine + rawData);

		return;
	}

	private void printToolStripButton_Click(Object sender, EventArgs e) {
		// Prints only when the dialog returns OK. The dialog shares printDocument, so the printer
		// chosen there is the one used.
		if (this.printDialog.ShowDialog() == DialogResult.OK) {
			this.printDocument.Print();
		}
		return;
	}

	private void pageSetupToolStripButton_Click(Object sender, EventArgs e) {
		this.pageSetupDialog.ShowDialog();

		return;
	}

	private void printPreviewToolStripButton_Click(Object sender, EventArgs e) {
		this.printPreviewDialog.ShowDialog();

		return;
	}

	private void printDocument_BeginPrint(Object sender, PrintEventArgs e) {
		// BeginPrint runs before the first page of every print job and every preview, so each run
		// starts at offset 0 and not where the last one stopped.
		printedPos = 0;

		return;
	}

	private void printDocument_PrintPage(Object sender, PrintPageEventArgs e) {
		// The value Print returns is used as the start offset for the next page. Pages continue
		// while that offset is below TextLength.
		this.printedPos = this.resultRTB.Print(this.printedPos, this.resultRTB.TextLength, e);
		if (this.printedPos < this.resultRTB.TextLength) {
			e.HasMorePages = true;
			return;
		}
		e.HasMorePages = false;
		return;
	}

	private void saveToolStripButton_Click(Object sender, EventArgs e) {
		SaveFileDialog dlg = new SaveFileDialog();

		dlg.DefaultExt = ".csv";
		dlg.OverwritePrompt = true;
		dlg.Filter = "Comma Separated Values File|*.csv";
		// Cancelling returns before anything is read or written.
		if (dlg.ShowDialog() != DialogResult.OK) {
			return;
		}

		String[] lines = this.resultRTB.Lines;
		// Column names come from the first displayed line split on tabs, with empty entries
		// removed. Example: "Date\tCount" gives header1 "Date", header2 "Count" and header3 null.
		// Up to three names are passed on, and missing ones are null.
		String[] headerAry = (lines.Length > 0) ? lines[0].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries) : new String[0];
		String header1 = (headerAry.Length >= 1) ? headerAry[0] : null;
		String header2 = (headerAry.Length >= 2) ? headerAry[1] : null;
		String header3 = (headerAry.Length >= 3) ? headerAry[2] : null;

		String csvBody = null;
		String csvHeader = null;
		CsvUtil util = new CsvUtil();
		// Only the first non-null field in this order is converted. If none is set, csvBody and
		// csvHeader stay null.
		if (originalObjDictStrInt != null) {
			csvBody = util.ConvertTo<String, Int32>(originalObjDictStrInt);
			csvHeader = util.ConvertTo_Header(originalObjDictStrInt, header1, header2, header3);
		} else if (originalObjDictDatetimeInt != null) {
			csvBody = util.ConvertTo(originalObjDictDatetimeInt);
			csvHeader = util.ConvertTo_Header(originalObjDictDatetimeInt, header1, header2, header3);
		} else if (originalObjDictDatetimeIntAry != null) {
			csvBody = util.ConvertTo<DateTime, Int32[]>(originalObjDictDatetimeIntAry);
			csvHeader = util.ConvertTo_Header(originalObjDictDatetimeIntAry, header1, header2, header3);
		} else if (originalTplStrLongIntAry != null) {
			csvBody = util.ConvertTo(originalTplStrLongIntAry);
			csvHeader = util.ConvertTo_Header(originalTplStrLongIntAry, header1, header2, header3);
		} else if (originalObjDictDatetimeDictDatetimeIntAry != null) {
			csvBody = util.ConvertTo(originalObjDictDatetimeDictDatetimeIntAry);
			csvHeader = util.ConvertTo_Header(originalObjDictDatetimeDictDatetimeIntAry, header1, header2, header3);
		} else if (originalObjDictDatetimeDictStrInt != null) {
			csvBody = util.ConvertTo(originalObjDictDatetimeDictStrInt);
			csvHeader = util.ConvertTo_Header(originalObjDictDatetimeDictStrInt, header1, header2, header3);
		} else if (originalObjDictDatetimeTplStrStrInt != null) {
			csvBody = util.ConvertTo(originalObjDictDatetimeTplStrStrInt);
			csvHeader = util.ConvertTo_Header(originalObjDictDatetimeTplStrStrInt, header1, header2, header3);
		} else if (originalObjListStr != null) {
			csvBody = util.ConvertTo(originalObjListStr);
			csvHeader = util.ConvertTo_Header(originalObjListStr, header1, header2, header3);
		} else if (originalObjDictDatetimeLong != null) {
			csvBody = util.ConvertTo(originalObjDictDatetimeLong);
			csvHeader = util.ConvertTo_Header(originalObjDictDatetimeLong, header1, header2, header3);
		} else if (originalObjDictStrTplStrStrInt != null) {
			csvBody = util.ConvertTo(originalObjDictStrTplStrStrInt);
			csvHeader = util.ConvertTo_Header(originalObjDictStrTplStrStrInt, header1, header2, header3);
		} else if (originalObjDictStrStr != null) {
			csvBody = util.ConvertTo(originalObjDictStrStr);
			csvHeader = util.ConvertTo_Header(originalObjDictStrStr, header1, header2, header3);
		} else if (originalTplStrStrIntAry != null) {
			csvBody = util.ConvertTo(originalTplStrStrIntAry);
			csvHeader = util.ConvertTo_Header(originalTplStrStrIntAry, header1, header2, header3);
		}

		try {
			// The header is written only when it is not blank, followed directly by the body; no
			// separator is added here. When both are null the file is created empty.
			using (StreamWriter sw = new StreamWriter(dlg.FileName)) {
				if (!String.IsNullOrWhiteSpace(csvHeader)) {
					sw.Write(csvHeader);
				}
				sw.Write(csvBody);
			}
			MessageBox.Show(this, "Saved.", "File Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		} catch (Exception err) {
			MessageBox.Show(this, "Save failed. " + err.Message, "File Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		return;
	}
}
