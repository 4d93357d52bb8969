using System.Drawing;
using System.Windows.Forms;

// Designer part of the download window: a running bar and the remote file's name.
public sealed partial class ProgressForm {
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.statusLabel = new Label();
        this.progressBar = new ProgressBar();
        this.worker = new System.ComponentModel.BackgroundWorker();
        this.SuspendLayout();
        this.statusLabel.AutoEllipsis = true;
        this.statusLabel.Location = new Point(12, 12);
        this.statusLabel.Size = new Size(360, 20);
        this.progressBar.Location = new Point(12, 40);
        this.progressBar.Size = new Size(360, 20);
        this.progressBar.Style = ProgressBarStyle.Marquee;
        this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
        this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
        this.ClientSize = new Size(384, 74);
        this.ControlBox = false;
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.progressBar);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Download";
        this.Shown += new System.EventHandler(this.ProgressForm_Shown);
        this.ResumeLayout(false);
    }
}
