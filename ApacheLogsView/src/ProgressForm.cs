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

    /// <summary>
    /// Downloads the remote file into path with FileUtils.DownloadFile on the worker thread while
    /// this window shows that the download is running; it closes when the download ends.
    /// </summary>
    public static void DownloadRemote(string path, RemoteInfo ri) {
        using (ProgressForm form = new ProgressForm()) {
            form.filePath = path;
            form.remoteInfo = ri;
            form.statusLabel.Text = ri.Host + ":" + ri.Path;
            form.ShowDialog();
        }
    }

    private void ProgressForm_Shown(object sender, System.EventArgs e) {
        worker.RunWorkerAsync();
    }

    private void worker_DoWork(object sender, DoWorkEventArgs e) {
        FileUtils.DownloadFile(filePath, remoteInfo);
    }

    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
        Close();
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
