using System.ComponentModel;
using System.Windows.Forms;
using Renci.SshNet;
using GARVEDEX.Common;
using GARVEDEX.Parser;

public sealed partial class ProgressForm : Form {
    private string filePath;
    private RemoteInfo remoteInfo;
    /// <summary>
    /// Starts true so the first progress update can be told apart from later ones.
    /// </summary>
    private bool firstUpdate = true;
    private IContainer components;
    private ProgressBar progressBar;
    private BackgroundWorker worker;
    private Label statusLabel;
    public ProgressForm() {
        this.InitializeComponent();
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
