using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class RichTextForm : Form {
    /// <summary>
    /// Counts timer ticks.
    /// </summary>
    private int tickCount;
    private IContainer components;
    private RichTextBox richTextBox;
    private Timer timer;

    public RichTextForm() {
        InitializeComponent();
    }

    /// <summary>
    /// Shows the FTP/SFTP message log (Logger) and keeps it current: the text is replaced when the
    /// number of entries has changed.
    /// </summary>
    private void Timer_Tick(object sender, System.EventArgs e) {
        List<string> entries = Logger.GetInstance().GetEntries();
        lock (entries) {
            if (richTextBox.Lines.Length != entries.Count) {
                richTextBox.Lines = entries.ToArray();
            }
        }
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
