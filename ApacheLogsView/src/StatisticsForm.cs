/*
 * Shows a tab-separated text report as a formatted table in a window, and lets the user copy it,
 * print it or export the data behind it to CSV. Every ShowStatistics overload passes its data to
 * CreateAndShow as an object. CreateAndShow builds the display with BuildRtf and stores the data
 * in whichever typed field matches the object's runtime type. tsBtnCSVExport_Click later checks
 * those fields in a fixed order and converts the first non-null one, using column names read from
 * the first displayed line. The two print handlers share printPosition: BeginPrint resets it, and
 * each PrintPage call advances it, so one report can run over several pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARVEDEX.RTF;
using System.Drawing.Printing;
using System.IO;
using GARVEDEX.Common;

/// <summary>
/// Holds one report. Its title, its plain text and its data object are fixed by CreateAndShow and
/// are not changed by any other method here.
/// </summary>
public sealed class StatisticsForm : System.Windows.Forms.Form
{
    /// <summary>
    /// The unformatted tab-separated report. The RTF shown in richTextBox1 is built from it once,
    /// and toolStripButton1_Click copies it as plain text.
    /// </summary>
    private string reportText;
    /// <summary>
    /// Each `as` cast in CreateAndShow succeeds for at most one runtime type, so at most one of
    /// these data fields is non-null. If the data is null or of another type, none are set and the
    /// CSV export finds nothing to convert.
    /// </summary>
    private Dictionary<string, int> stringCounts;
    private Dictionary<DateTime, int> dateCounts;
    private Dictionary<DateTime, int[]> dateValues;
    private GARVEDEX.Common.Tuple<string, long, int>[] sizeTuples;
    private Dictionary<DateTime, Dictionary<DateTime, int[]>> nestedDateValues;
    private Dictionary<DateTime, Dictionary<string, int>> dateStringCounts;
    private Dictionary<DateTime, GARVEDEX.Common.Tuple<string, string, int>> dateTuples;
    private List<string> stringList;
    private Dictionary<DateTime, long> dateTotals;
    private Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> stringTuples;
    private Dictionary<string, string> stringPairs;
    private GARVEDEX.Common.Tuple<string, string, int>[] textTuples;
    /// <summary>
    /// Character index in richTextBox1 where the next printed page starts. It is 0 at the start of
    /// each print job and reaches TextLength when the job is done.
    /// </summary>
    private int printPosition;
    private System.ComponentModel.IContainer components;
    private ToolStripContainer toolStripContainer1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStipLb1;
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripBtnCopy;
    private ToolStripButton toolStripBtnClose;
    private ToolStripButton toolStripButton1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private RichTextBoxPrint richTextBox1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton toolStripBtnPrint;
    private ToolStripButton toolStripBtnPageSetup;
    private ToolStripButton toolStripBtbPrintPreview;
    private PrintPreviewDialog printPreviewDialog1;
    private PageSetupDialog pageSetupDialog1;
    private PrintDialog printDialog1;
    private PrintDocument printDocument1;
    private ToolStripButton tsBtnCSVExport;

    public StatisticsForm()
    {
        InitializeComponent();
    }

    public string GetTitle()
    {
        return this.Text;
    }

    public void SetTitle(string title)
    {
        this.Text = title;
    }

    public string GetReportText()
    {
        return this.reportText;
    }

    public void SetReportText(string text)
    {
        this.reportText = text;
    }

    private void toolStripBtnCopy_Click(object sender, EventArgs e)
    {
        // With a selection, only the selected part is copied as RTF. Otherwise the whole formatted
        // document is copied, so the button always puts something on the clipboard.
        if (!string.IsNullOrEmpty(this.richTextBox1.SelectedText))
        {
            System.Windows.Forms.Clipboard.SetText(richTextBox1.SelectedRtf, TextDataFormat.Rtf);
        }
        else
        {
            System.Windows.Forms.Clipboard.SetText(richTextBox1.Rtf, TextDataFormat.Rtf);
        }
    }

    private void toolStripBtnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Returns the form either way. When runModal is true, the form has already been closed and
    /// disposed by the time it is returned.
    /// </summary>
    public static StatisticsForm CreateAndShow(string title, string text, int[] columnWidths, bool runModal, object data)
    {
        try
        {
            // The cursor is changed before the form is built, and the finally block resets it to
            // Default, even if building or showing the form throws.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            StatisticsForm form = new StatisticsForm();
            form.SetTitle(title);
            form.SetReportText(text);
            // The RTF is built once here. Later changes to reportText through SetReportText do not
            // redraw the box.
            form.richTextBox1.Rtf = StatisticsForm.BuildRtf(text, columnWidths);
            // Each cast gives null unless data has exactly that generic type, so only the matching
            // branch stores anything. For example, a List<string> sets only stringList.
            Dictionary<string, int> dictionary = data as Dictionary<string, int>;

            if (dictionary != null)
            {
                form.stringCounts = dictionary;
            }
            Dictionary<DateTime, int> dictionary2 = data as Dictionary<DateTime, int>;
            if (dictionary2 != null)
            {
                form.dateCounts = dictionary2;
            }
            Dictionary<DateTime, int[]> dictionary3 = data as Dictionary<DateTime, int[]>;
            if (dictionary3 != null)
            {
                form.dateValues = dictionary3;
            }
            GARVEDEX.Common.Tuple<string, long, int>[] tuple = data as GARVEDEX.Common.Tuple<string, long, int>[];
            if (tuple != null)
            {
                form.sizeTuples = tuple;
            }
            Dictionary<DateTime, Dictionary<DateTime, int[]>> dictionary4 = data as Dictionary<DateTime, Dictionary<DateTime, int[]>>;
            if (dictionary4 != null)
            {
                form.nestedDateValues = dictionary4;
            }
            Dictionary<DateTime, Dictionary<string, int>> dictionary5 = data as Dictionary<DateTime, Dictionary<string, int>>;
            if (dictionary5 != null)
            {
                form.dateStringCounts = dictionary5;
            }
            Dictionary<DateTime, GARVEDEX.Common.Tuple<string, string, int>> dictionary6 = data as Dictionary<DateTime, GARVEDEX.Common.Tuple<string, string, int>>;
            if (dictionary6 != null)
            {
                form.dateTuples = dictionary6;
            }
            List<string> list = data as List<string>;
            if (list != null)
            {
                form.stringList = list;
            }
            Dictionary<DateTime, long> dictionary7 = data as Dictionary<DateTime, long>;
            if (dictionary7 != null)
            {
                form.dateTotals = dictionary7;
            }
            Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> dictionary8 = data as Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>>;
            if (dictionary8 != null)
            {
                form.stringTuples = dictionary8;
            }
            Dictionary<string, string> dictionary9 = data as Dictionary<string, string>;
            if (dictionary9 != null)
            {
                form.stringPairs = dictionary9;
            }
            GARVEDEX.Common.Tuple<string, string, int>[] tuple2 = data as GARVEDEX.Common.Tuple<string, string, int>[];
            if (tuple2 != null)
            {
                form.textTuples = tuple2;
            }
            if (runModal)
            {
                // Application.Run starts a message loop that returns only after the form closes,
                // which is why the form can be disposed on the next line.
                System.Windows.Forms.Application.Run(form);
                form.Dispose();
            }
            else
            {
                // Show returns at once, and the form stays alive after this method returns.
                form.Show();
            }
            return form;
        }
        finally
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// Each overload widens its typed data to object and ignores the returned form; CreateAndShow
    /// gets the type back by casting. The parameter order differs from CreateAndShow: runModal
    /// comes last here.
    /// </summary>
    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<string, int> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<DateTime, int> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<DateTime, int[]> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, GARVEDEX.Common.Tuple<string, long, int>[] data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<DateTime, Dictionary<DateTime, int[]>> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<DateTime, Dictionary<string, int>> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<DateTime, GARVEDEX.Common.Tuple<string, string, int>> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, List<string> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<DateTime, long> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, Dictionary<string, string> data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    public static void ShowStatistics(string title, string text, int[] columnWidths, GARVEDEX.Common.Tuple<string, string, int>[] data, bool runModal)
    {
        StatisticsForm.CreateAndShow(title, text, columnWidths, runModal, data);
    }

    /// <summary>
    /// Splits the report into lines. Lines that contain a tab become table rows through
    /// RTFUtility.AddRow1; all other lines are appended as plain text.
    /// </summary>
    private static string BuildRtf(string text, int[] columnWidths)
    {
        GARVEDEX.RTF.RTFBuilderbase builder = new GARVEDEX.RTF.RTFBuilder();
        bool isFirstRow = true;
        // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles CRLF without creating
        // blank entries. It also drops truly empty lines, so blank lines from the text do not
        // appear in the RTF.
        string[] lines = text.Split(new char[]
        {
            '\r',
            '\n'
        }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string line in lines)
        {
            // Runs of tabs used for alignment are shortened to one separator. For example,
            // "A\t\t\tB" becomes "A\tB", and four tabs become "\t\t" and then "\t". Five tabs end
            // up as two, which leaves an empty cell between them.
            string cleaned = line.Replace("\t\t\t", "\t");
            cleaned = cleaned.Replace("\t\t", "\t");
            if (cleaned.IndexOf('\t') >= 0)
            {
                string[] cells = cleaned.Split(new char[]
                {
                    '\t'
                });
                // With widths, the given column widths are passed to AddRow1. Without them, the
                // overload that takes only the cells is used.
                if (columnWidths != null)
                {
                    GARVEDEX.RTF.RTFUtility.AddRow1(builder, isFirstRow, columnWidths, cells);
                }
                else
                {
                    GARVEDEX.RTF.RTFUtility.AddRow1(builder, isFirstRow, cells);
                }
                // Only the first tabbed line is passed with isFirstRow true. Plain lines in
                // between do not reset the flag.
                isFirstRow = false;
            }
            else
            {
                builder.AppendLine(cleaned);
            }
        }
        return builder.ToString();
    }

    private void toolStripButton1_Click(object sender, EventArgs e)
    {
        // Unlike the RTF copy button, this copies the window title, a CRLF, and then the raw
        // tab-separated text, with no formatting.
        System.Windows.Forms.Clipboard.SetText(this.GetTitle() + "\r\n" + this.reportText);
    }

    private void toolStripBtnPrint_Click(object sender, EventArgs e)
    {
        // The dialog's Document is printDocument1, so the printer the user picks applies to the
        // Print call. Cancel prints nothing.
        if (this.printDialog1.ShowDialog() == DialogResult.OK)
        {
            this.printDocument1.Print();
        }
    }

    private void toolStripBtnPageSetup_Click(object sender, EventArgs e)
    {
        // Settings chosen here are stored on printDocument1, because the dialog shares that
        // document. Later previews and prints use them.
        this.pageSetupDialog1.ShowDialog();
    }

    private void toolStripBtbPrintPreview_Click(object sender, EventArgs e)
    {
        // Preview runs the same BeginPrint and PrintPage handlers as a real print, so each preview
        // starts again from character 0.
        this.printPreviewDialog1.ShowDialog();
    }

    private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
    {
        // Without this reset, a second print or preview would start where the last one stopped and
        // output nothing.
        this.printPosition = 0;
    }

    private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
    {
        // RichTextBoxPrint.Print draws from printPosition on this page. Its return value is stored
        // as the start of the next page.
        this.printPosition = this.richTextBox1.Print(this.printPosition, this.richTextBox1.TextLength, e);
        // More pages are requested while the stored position is still below the text length. For
        // example, 5000 characters with 2000 per page give pages starting at 0, 2000 and 4000.
        if (this.printPosition < this.richTextBox1.TextLength)
        {
            e.HasMorePages = true;
            return;
        }
        e.HasMorePages = false;
    }

    private void tsBtnCSVExport_Click(object sender, EventArgs e)
    {
        // Export stops quietly if the user cancels. OverwritePrompt makes the dialog ask before
        // replacing an existing file.
        SaveFileDialog rsfd = new SaveFileDialog();
        rsfd.DefaultExt = ".csv";
        rsfd.OverwritePrompt = true;
        rsfd.Filter = "Comma Separated Value|*.csv";
        if (rsfd.ShowDialog() != DialogResult.OK)
            return; //No File Chosen.
        // Column names come from the first line of the displayed text, split on tabs with empty
        // parts dropped. For example, "Date\t\tHits" gives header1 "Date", header2 "Hits" and
        // header3 null.
        string[] str_Header = richTextBox1.Lines[0].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
        string header1 = str_Header.Length >= 1 ? str_Header[0] : null;
        string header2 = str_Header.Length >= 2 ? str_Header[1] : null;
        string header3 = str_Header.Length >= 3 ? str_Header[2] : null;
        CsvUtil csvUtil = new CsvUtil();

        // Both values stay null if no data field is set. The file is then created but receives no
        // text.
        string content = null;
        string header = null;

        // The branches follow the field declaration order, and each passes the stored data with
        // its exact generic type to CsvUtil. Only one field can be non-null, so the order never
        // chooses between two candidates.
        if (stringCounts != null)
        {
            content = csvUtil.ConvertTo<string, int>(stringCounts);
            header = csvUtil.ConvertTo_Header<string, int>(stringCounts, header1, header2, header3);
        }
        else if (dateCounts != null)
        {
            content = csvUtil.ConvertTo<DateTime, int>(dateCounts);
            header = csvUtil.ConvertTo_Header<DateTime, int>(dateCounts, header1, header2, header3);
        }
        else if (dateValues != null)
        {
            content = csvUtil.ConvertTo<DateTime, int[]>(dateValues);
            header = csvUtil.ConvertTo_Header<DateTime, int[]>(dateValues, header1, header2, header3);
        }
        else if (sizeTuples != null)
        {
            content = csvUtil.ConvertTo<GARVEDEX.Common.Tuple<string, long, int>>(sizeTuples);
            header = csvUtil.ConvertTo_Header<GARVEDEX.Common.Tuple<string, long, int>>(sizeTuples, header1, header2, header3);
        }
        else if (nestedDateValues != null)
        {
            content = csvUtil.ConvertTo<DateTime, Dictionary<DateTime, int[]>>(nestedDateValues);
            header = csvUtil.ConvertTo_Header<DateTime, Dictionary<DateTime, int[]>>(nestedDateValues, header1, header2, header3);
        }
        else if (dateStringCounts != null)
        {
            content = csvUtil.ConvertTo<DateTime, Dictionary<string, int>>(dateStringCounts);
            header = csvUtil.ConvertTo_Header<DateTime, Dictionary<string, int>>(dateStringCounts, header1, header2, header3);
        }
        else if (dateTuples != null)
        {
            content = csvUtil.ConvertTo<DateTime, GARVEDEX.Common.Tuple<string, string, int>>(dateTuples);
            header = csvUtil.ConvertTo_Header<DateTime, GARVEDEX.Common.Tuple<string, string, int>>(dateTuples, header1, header2, header3);
        }
        else if (stringList != null)
        {
            content = csvUtil.ConvertTo<string>(stringList);
            header = csvUtil.ConvertTo_Header<string>(stringList, header1, header2, header3);
        }
        else if (dateTotals != null)
        {
            content = csvUtil.ConvertTo<DateTime, long>(dateTotals);
            header = csvUtil.ConvertTo_Header<DateTime, long>(dateTotals, header1, header2, header3);
        }
        else if (stringTuples != null)
        {
            content = csvUtil.ConvertTo<string, GARVEDEX.Common.Tuple<string, string, int>>(stringTuples);
            header = csvUtil.ConvertTo_Header<string, GARVEDEX.Common.Tuple<string, string, int>>(stringTuples, header1, header2, header3);
        }
        else if (stringPairs != null)
        {
            content = csvUtil.ConvertTo<string, string>(stringPairs);
            header = csvUtil.ConvertTo_Header<string, string>(stringPairs, header1, header2, header3);
        }
        else if (textTuples != null)
        {
            content = csvUtil.ConvertTo<GARVEDEX.Common.Tuple<string, string, int>>(textTuples);
            header = csvUtil.ConvertTo_Header<GARVEDEX.Common.Tuple<string, string, int>>(textTuples, header1, header2, header3);
        }

        // The catch covers only opening and writing the file. Exceptions from the CsvUtil calls
        // above are not caught here.
        try
        {
            using (StreamWriter sw = new StreamWriter(rsfd.FileName))
            {
                // A header that is null, empty or only whitespace is skipped, so the file then
                // starts straight with the content.
                if (!string.IsNullOrWhiteSpace(header))
                    sw.Write(header);
                sw.Write(content);
                sw.Close();
            }

            MessageBox.Show(this, "Saved to CSV", "Apache Logs Viewer | CSV Export", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            // The error message names the failing exception's message; the method then returns
            // without a success message.
            MessageBox.Show(this, $"Error failed to save to CSV\r\n{ex.Message}", "Apache Logs Viewer | CSV Export",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on an explicit Dispose. On a finalizer call, only
        // the base class cleans up.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsForm));
        toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
        statusStrip1 = new System.Windows.Forms.StatusStrip();
        toolStipLb1 = new System.Windows.Forms.ToolStripStatusLabel();
        richTextBox1 = new GARVEDEX.RTF.RichTextBoxPrint();
        toolStrip1 = new System.Windows.Forms.ToolStrip();
        toolStripBtnCopy = new System.Windows.Forms.ToolStripButton();
        toolStripButton1 = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        toolStripBtnPageSetup = new System.Windows.Forms.ToolStripButton();
        toolStripBtbPrintPreview = new System.Windows.Forms.ToolStripButton();
        toolStripBtnPrint = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        toolStripBtnClose = new System.Windows.Forms.ToolStripButton();
        tsBtnCSVExport = new System.Windows.Forms.ToolStripButton();
        printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        printDocument1 = new System.Drawing.Printing.PrintDocument();
        pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
        printDialog1 = new System.Windows.Forms.PrintDialog();
        toolStripContainer1.BottomToolStripPanel.SuspendLayout();
        toolStripContainer1.ContentPanel.SuspendLayout();
        toolStripContainer1.TopToolStripPanel.SuspendLayout();
        toolStripContainer1.SuspendLayout();
        statusStrip1.SuspendLayout();
        toolStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // toolStripContainer1.BottomToolStripPanel
        // 
        toolStripContainer1.BottomToolStripPanel.Controls.Add(statusStrip1);
        // 
        // toolStripContainer1.ContentPanel
        // 
        toolStripContainer1.ContentPanel.Controls.Add(richTextBox1);
        resources.ApplyResources(toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
        resources.ApplyResources(toolStripContainer1, "toolStripContainer1");
        toolStripContainer1.Name = "toolStripContainer1";
        toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip1);
        // 
        // statusStrip1
        // 
        resources.ApplyResources(statusStrip1, "statusStrip1");
        statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStipLb1 });
        statusStrip1.Name = "statusStrip1";
        // 
        // toolStipLb1
        // 
        toolStipLb1.Name = "toolStipLb1";
        resources.ApplyResources(toolStipLb1, "toolStipLb1");
        // 
        // richTextBox1
        // 
        richTextBox1.BackColor = System.Drawing.Color.White;
        richTextBox1.DetectUrls = false;
        resources.ApplyResources(richTextBox1, "richTextBox1");
        richTextBox1.Name = "richTextBox1";
        richTextBox1.ReadOnly = true;
        // 
        // toolStrip1
        // 
        resources.ApplyResources(toolStrip1, "toolStrip1");
        toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripBtnCopy, toolStripButton1, tsBtnCSVExport, toolStripSeparator2, toolStripBtnPageSetup, toolStripBtbPrintPreview, toolStripBtnPrint, toolStripSeparator1, toolStripBtnClose });
        toolStrip1.Name = "toolStrip1";
        // 
        // toolStripBtnCopy
        // 
        toolStripBtnCopy.Image = Resources.copy_16x162;
        resources.ApplyResources(toolStripBtnCopy, "toolStripBtnCopy");
        toolStripBtnCopy.Name = "toolStripBtnCopy";
        toolStripBtnCopy.Click += new System.EventHandler(toolStripBtnCopy_Click);
        // 
        // toolStripButton1
        // 
        toolStripButton1.Image = Resources.copy_16x162;
        resources.ApplyResources(toolStripButton1, "toolStripButton1");
        toolStripButton1.Name = "toolStripButton1";
        toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.Name = "toolStripSeparator2";
        resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
        // 
        // toolStripBtnPageSetup
        // 
        toolStripBtnPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        toolStripBtnPageSetup.Image = Resources.pagesetup_16x162;
        resources.ApplyResources(toolStripBtnPageSetup, "toolStripBtnPageSetup");
        toolStripBtnPageSetup.Name = "toolStripBtnPageSetup";
        toolStripBtnPageSetup.Click += new System.EventHandler(toolStripBtnPageSetup_Click);
        // 
        // toolStripBtbPrintPreview
        // 
        toolStripBtbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        toolStripBtbPrintPreview.Image = Resources.printpreview_16x162;
        resources.ApplyResources(toolStripBtbPrintPreview, "toolStripBtbPrintPreview");
        toolStripBtbPrintPreview.Name = "toolStripBtbPrintPreview";
        toolStripBtbPrintPreview.Click += new System.EventHandler(toolStripBtbPrintPreview_Click);
        // 
        // toolStripBtnPrint
        // 
        toolStripBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        toolStripBtnPrint.Image = Resources.print_16x162;
        resources.ApplyResources(toolStripBtnPrint, "toolStripBtnPrint");
        toolStripBtnPrint.Name = "toolStripBtnPrint";
        toolStripBtnPrint.Click += new System.EventHandler(toolStripBtnPrint_Click);
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
        // 
        // toolStripBtnClose
        // 
        toolStripBtnClose.Image = Resources.close_16x162;
        resources.ApplyResources(toolStripBtnClose, "toolStripBtnClose");
        toolStripBtnClose.Name = "toolStripBtnClose";
        toolStripBtnClose.Click += new System.EventHandler(toolStripBtnClose_Click);
        // 
        // tsBtnCSVExport
        // 
        tsBtnCSVExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(tsBtnCSVExport, "tsBtnCSVExport");
        tsBtnCSVExport.Name = "tsBtnCSVExport";
        tsBtnCSVExport.Click += new System.EventHandler(tsBtnCSVExport_Click);
        // 
        // printPreviewDialog1
        // 
        resources.ApplyResources(printPreviewDialog1, "printPreviewDialog1");
        printPreviewDialog1.Document = printDocument1;
        printPreviewDialog1.Name = "printPreviewDialog1";
        // 
        // printDocument1
        // 
        printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(printDocument1_BeginPrint);
        printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
        // 
        // pageSetupDialog1
        // 
        pageSetupDialog1.Document = printDocument1;
        // 
        // printDialog1
        // 
        printDialog1.Document = printDocument1;
        printDialog1.UseEXDialog = true;
        // 
        // StatisticsForm
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(toolStripContainer1);
        Name = "StatisticsForm";
        toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
        toolStripContainer1.BottomToolStripPanel.PerformLayout();
        toolStripContainer1.ContentPanel.ResumeLayout(false);
        toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
        toolStripContainer1.TopToolStripPanel.PerformLayout();
        toolStripContainer1.ResumeLayout(false);
        toolStripContainer1.PerformLayout();
        statusStrip1.ResumeLayout(false);
        statusStrip1.PerformLayout();
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        ResumeLayout(false);
    }
}
