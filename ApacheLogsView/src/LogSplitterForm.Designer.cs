using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using GARVEDEX.Parser;

public sealed class LogSplitterForm : Form
{

    private Parser parser;
    private volatile bool cancelled;
    private string filePath;
    private volatile bool splitByDay = true;
    private IContainer components;
    private RadioButton sizeRadioButton;
    private RadioButton dateRadioButton;
    private NumericUpDown mbSizeUpDown;
    private ComboBox daysComboBox;
    private Label sizeLabel;
    private Label periodLabel;
    private Label hintLabel;
    private Label selectedFileName;
    private Button splitButton;
    private ProgressBar progressBar;
    private Button closeButton;
    private BackgroundWorker splitBackgroundWorker;
    private DevExpress.XtraEditors.GroupControl optionsGroupControl;
    private Label fileLabel;
    private Panel filePanel;

    public LogSplitterForm()
    {
        InitializeComponent();
        radioButton_CheckedChanged(null, null);
    }

    public static void Open(string path, Parser logParser)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        if (!File.Exists(path))
        {
            return;
        }

        var form = new LogSplitterForm
        {
            parser = logParser,
            selectedFileName = { Text = path }
        };

        form.ShowDialog();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        if (splitBackgroundWorker.IsBusy)
        {
            cancelled = true;
            splitBackgroundWorker.CancelAsync();
        }

        Close();
    }

    private void splitButton_Click(object sender, EventArgs e)
    {
        var dir =
            Path.GetDirectoryName(selectedFileName.Text) + ResourceStrings.ResolveString(-1626699719) +
            Guid.NewGuid().ToString() + ResourceStrings.ResolveString(-1626699327);

        try
        {
            using (var writer = File.CreateText(dir))
            {
                writer.WriteLine(ResourceStrings.ResolveString(-1626699306));
            }
        }
        catch (Exception exception)
        {
            MessageBox.Show(this,
                LocalizedResources.ResourceString284() + ResourceStrings.ResolveString(-1626699291) +
                exception.Message + ResourceStrings.ResolveString(-1626724661),
                ResourceStrings.ResolveString(-1626699286), MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return;
        }

        try
        {
            File.Delete(dir);
        }
        catch
        {
        }

        optionsGroupControl.Enabled = false;
        progressBar.Style = ProgressBarStyle.Marquee;

        if (daysComboBox.Text != LocalizedResources.ResourceString282())
        {
            splitByDay = false;
        }

        filePath = selectedFileName.Text;
        splitBackgroundWorker.RunWorkerAsync();
    }

    private void splitBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        var maxSize = Convert.ToInt64(((mbSizeUpDown.Value*1024)*1024));

        if (sizeRadioButton.Checked)
        {
            SplitBySize(maxSize, filePath);
            return;
        }

        SplitByDate(filePath, splitByDay);
    }

    private void splitBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void splitBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        progressBar.Style = ProgressBarStyle.Blocks;
        progressBar.Value = 100;

        if (!cancelled && e.Error != null)
        {
            MessageBox.Show(this, e.Error.Message,
                ResourceStrings.ResolveString(-1626699286), MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
        else if (!cancelled)
        {
            MessageBox.Show(this, LocalizedResources.ResourceString281(),
                ResourceStrings.ResolveString(-1626705308) + LocalizedResources.ResourceString283(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        Close();
    }

    private void SplitBySize(long maxSize, string path)
    {
        var input = new FileStream(
            path,
            FileMode.Open,
            FileAccess.Read,
            FileShare.None,
            20480,
            FileOptions.SequentialScan
            );

        FileStream output = null;

        var buffer = new byte[20480];
        var partNumber = 1;
        var bytesRead = 1;

        while (bytesRead > 0 && !cancelled)
        {
            bytesRead = input.Read(buffer, 0, 20480);
            if (bytesRead <= 0) continue;
            if (output == null)
            {
                var name = Path.GetFileNameWithoutExtension(path);
                var extension = Path.GetExtension(path);
                var directory = Path.GetDirectoryName(path) + ResourceStrings.ResolveString(-1626699719);
                output = new FileStream(directory + name + ResourceStrings.ResolveString(-1626727045) + partNumber + extension,
                    FileMode.CreateNew, FileAccess.ReadWrite,
                    FileShare.None, 20480);
                partNumber++;
            }

            if (output.Length > maxSize)
            {
                try
                {
                    var lastNewLine = -1;
                    for (var i = bytesRead - 1; i >= 0; i--)
                    {
                        if (buffer[i] != 0x0a) continue;
                        input.Seek(-1*(bytesRead - i) + 1, SeekOrigin.Current);
                        lastNewLine = i;
                        break;
                    }

                    output.Write(buffer, 0, lastNewLine > -1 ? lastNewLine + 1 : bytesRead);
                }
                catch
                {
                }

                output.Flush();
                output.Close();
                output.Dispose();
                output = null;
            }
            else
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        if (output != null)
        {
            output.Close();
            output.Dispose();
        }

        input.Close();
        input.Dispose();
    }

    private void SplitByDate(string path, bool byDay)
    {
        var logType = parser.IsErrorLogT(path);
        var loggerInfo = new LoggerInfo();

        using (var stream =
            new FileStream(
                path,
                FileMode.Open,
                FileAccess.Read,
                FileShare.None,
                20480,
                FileOptions.SequentialScan
                ))
        {
            using (var reader = new StreamReader(stream))
            {
                StreamWriter writer = null;

                var partNumber = 1;
                var line = string.Empty;
                var previousDate = default(DateTime);
                while (line != null && !cancelled)
                {
                    LogLine entry = null;
                    line = reader.ReadLine();

                    if (line != null)
                    {
                        if (logType == ErrorLogType.Apache22)
                        {
                            entry = parser.parseErrorLogEntry(ref line, loggerInfo);
                        }
                        else if (logType == ErrorLogType.Apache24)
                        {
                            entry = parser.parseError24LogEntry(ref line, loggerInfo);
                        }
                        else if (logType == ErrorLogType.Nginx)
                        {
                            entry = parser.parseNginxErrorLogEntry(ref line, loggerInfo);
                        }
                        else
                        {
                            entry = parser.parseAccessLogEntry(ref line, loggerInfo);
                        }

                        if (entry != null)
                        {
                            if ((byDay && entry.dt.Day != previousDate.Day) || (!byDay && entry.dt.Month != previousDate.Month))
                            {
                                if (writer != null)
                                {
                                    writer.Close();
                                    writer.Dispose();
                                }
                                writer = null;
                            }

                            if (writer == null)
                            {
                                var name = Path.GetFileNameWithoutExtension(path);
                                var extension = Path.GetExtension(path);
                                var directory = Path.GetDirectoryName(path) + ResourceStrings.ResolveString(-1626699719);

                                writer = new StreamWriter(string.Format(ResourceStrings.ResolveString(-1626699371), directory, name, entry.dt.Day, entry.dt.Month, entry.dt.Year, partNumber, extension));
                                partNumber++;
                            }

                            previousDate = entry.dt;
                            entry = null;
                            writer.WriteLine(line);
                        }
                    }
                }

                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }
    }

    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
        mbSizeUpDown.Enabled = false;
        daysComboBox.Enabled = false;

        if (sizeRadioButton.Checked)
        {
            mbSizeUpDown.Enabled = true;
        }

        if (dateRadioButton.Checked)
        {
            daysComboBox.Enabled = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof (LogSplitterForm));
        this.sizeRadioButton = new System.Windows.Forms.RadioButton();
        this.dateRadioButton = new System.Windows.Forms.RadioButton();
        this.mbSizeUpDown = new System.Windows.Forms.NumericUpDown();
        this.daysComboBox = new System.Windows.Forms.ComboBox();
        this.sizeLabel = new System.Windows.Forms.Label();
        this.periodLabel = new System.Windows.Forms.Label();
        this.hintLabel = new System.Windows.Forms.Label();
        this.selectedFileName = new System.Windows.Forms.Label();
        this.splitButton = new System.Windows.Forms.Button();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.closeButton = new System.Windows.Forms.Button();
        this.splitBackgroundWorker = new System.ComponentModel.BackgroundWorker();
        this.optionsGroupControl = new DevExpress.XtraEditors.GroupControl();
        this.fileLabel = new System.Windows.Forms.Label();
        this.filePanel = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)(this.mbSizeUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsGroupControl)).BeginInit();
        this.optionsGroupControl.SuspendLayout();
        this.filePanel.SuspendLayout();
        this.SuspendLayout();
        resources.ApplyResources(this.sizeRadioButton, ResourceStrings.ResolveString(-1626699341));
        this.sizeRadioButton.Checked = true;
        this.sizeRadioButton.Name = ResourceStrings.ResolveString(-1626699341);
        this.sizeRadioButton.TabStop = true;
        this.sizeRadioButton.UseVisualStyleBackColor = true;
        this.sizeRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
        resources.ApplyResources(this.dateRadioButton, ResourceStrings.ResolveString(-1626699450));
        this.dateRadioButton.Name = ResourceStrings.ResolveString(-1626699450);
        this.dateRadioButton.UseVisualStyleBackColor = true;
        this.dateRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
        resources.ApplyResources(this.mbSizeUpDown, ResourceStrings.ResolveString(-1626699447));
        this.mbSizeUpDown.Maximum = new decimal(new int[] {
        1024,
        0,
        0,
        0});
        this.mbSizeUpDown.Name = ResourceStrings.ResolveString(-1626699447);
        this.mbSizeUpDown.Value = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.daysComboBox.FormattingEnabled = true;
        this.daysComboBox.Items.AddRange(new object[] {
        resources.GetString(ResourceStrings.ResolveString(-1626699420)),
        resources.GetString(ResourceStrings.ResolveString(-1626699394))});
        resources.ApplyResources(this.daysComboBox, ResourceStrings.ResolveString(-1626699497));
        this.daysComboBox.Name = ResourceStrings.ResolveString(-1626699497);
        resources.ApplyResources(this.sizeLabel, ResourceStrings.ResolveString(-1626719622));
        this.sizeLabel.Name = ResourceStrings.ResolveString(-1626719622);
        resources.ApplyResources(this.periodLabel, ResourceStrings.ResolveString(-1626719731));
        this.periodLabel.Name = ResourceStrings.ResolveString(-1626719731);
        resources.ApplyResources(this.hintLabel, ResourceStrings.ResolveString(-1626719341));
        this.hintLabel.Name = ResourceStrings.ResolveString(-1626719341);
        resources.ApplyResources(this.selectedFileName, ResourceStrings.ResolveString(-1626699481));
        this.selectedFileName.Name = ResourceStrings.ResolveString(-1626699481);
        resources.ApplyResources(this.splitButton, ResourceStrings.ResolveString(-1626699466));
        this.splitButton.Name = ResourceStrings.ResolveString(-1626699466);
        this.splitButton.UseVisualStyleBackColor = true;
        this.splitButton.Click += new System.EventHandler(this.splitButton_Click);
        resources.ApplyResources(this.progressBar, ResourceStrings.ResolveString(-1626720247));
        this.progressBar.Name = ResourceStrings.ResolveString(-1626720247);
        resources.ApplyResources(this.closeButton, ResourceStrings.ResolveString(-1626719747));
        this.closeButton.Name = ResourceStrings.ResolveString(-1626719747);
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        this.splitBackgroundWorker.WorkerReportsProgress = true;
        this.splitBackgroundWorker.WorkerSupportsCancellation = true;
        this.splitBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.splitBackgroundWorker_DoWork);
        this.splitBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.splitBackgroundWorker_ProgressChanged);
        this.splitBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.splitBackgroundWorker_RunWorkerCompleted);
        this.optionsGroupControl.Controls.Add(this.sizeRadioButton);
        this.optionsGroupControl.Controls.Add(this.dateRadioButton);
        this.optionsGroupControl.Controls.Add(this.mbSizeUpDown);
        this.optionsGroupControl.Controls.Add(this.daysComboBox);
        this.optionsGroupControl.Controls.Add(this.sizeLabel);
        this.optionsGroupControl.Controls.Add(this.hintLabel);
        this.optionsGroupControl.Controls.Add(this.periodLabel);
        resources.ApplyResources(this.optionsGroupControl, ResourceStrings.ResolveString(-1626719088));
        this.optionsGroupControl.Name = ResourceStrings.ResolveString(-1626719088);
        resources.ApplyResources(this.fileLabel, ResourceStrings.ResolveString(-1626719265));
        this.fileLabel.Name = ResourceStrings.ResolveString(-1626719265);
        this.filePanel.BackColor = System.Drawing.Color.White;
        this.filePanel.Controls.Add(this.fileLabel);
        this.filePanel.Controls.Add(this.selectedFileName);
        resources.ApplyResources(this.filePanel, ResourceStrings.ResolveString(-1626719322));
        this.filePanel.Name = ResourceStrings.ResolveString(-1626719322);
        resources.ApplyResources(this, ResourceStrings.ResolveString(-1626719300));
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.filePanel);
        this.Controls.Add(this.optionsGroupControl);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.splitButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.ResolveString(-1626698041);
        this.ShowInTaskbar = false;
        ((System.ComponentModel.ISupportInitialize)(this.mbSizeUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsGroupControl)).EndInit();
        this.optionsGroupControl.ResumeLayout(false);
        this.optionsGroupControl.PerformLayout();
        this.filePanel.ResumeLayout(false);
        this.filePanel.PerformLayout();
        this.ResumeLayout(false);

    }
}
