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

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
