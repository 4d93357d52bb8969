using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

public sealed class SplashForm : Form
{

    private static SplashForm instance = null;
    private IContainer components;
    private Label titleLabel;
    private Label processedTimeLabel;
    private Label infoLabel;
    private Timer fadeTimer;
    private ProgressBar progressBar;
    private PictureBox logoPictureBox;
    private Label versionLabel;
    private Label statusLabel;
    private Timer statusTimer;
    private Panel headerPanel;

    public SplashForm()
    {
        InitializeComponent();

        versionLabel.Text = ResourceStrings.ResolveString(-1626719549) +
                            AboutForm.Version.ToString(ResourceStrings.ResolveString(-1626719541));
    }

    private void fadeTimer_Tick(object sender, EventArgs e)
    {
        if (Opacity <= 0.0)
        {
            Close();
            instance = null;
        }
        else
        {
            Opacity -= 0.1;
        }
    }

    public void ResetStatus()
    {
        fadeTimer.Enabled = true;
        processedTimeLabel.Text = LocalizedResources.ResourceString034();
        statusLabel.Text = string.Empty;
        statusLabel.Visible = false;
    }

    public static void ShowSplash()
    {
        // Under Mono a message loop on this second UI thread takes the X events the main window
        // waits for while it opens, and the start hangs: Mono starts without the splash.
        if (Type.GetType("Mono.Runtime") != null)
            return;
        instance = new SplashForm();
        Application.Run(instance);
    }

    public delegate void RefreshCallback();

    public static void RefreshStatus()
    {
        if (instance != null)
            instance.Invoke(new RefreshCallback(instance.ResetStatus));
    }

    private void SplashForm_Paint(object sender, PaintEventArgs e)
    {
        var graphics = e.Graphics;
        var pen = new Pen(Color.Gray);
        graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
    }

    private void statusTimer_Tick(object sender, EventArgs e)
    {
        statusLabel.Text = LocalizedResources.ResourceString035() + ResourceStrings.ResolveString(-1626722620);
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
        this.components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
        this.titleLabel = new System.Windows.Forms.Label();
        this.processedTimeLabel = new System.Windows.Forms.Label();
        this.infoLabel = new System.Windows.Forms.Label();
        this.fadeTimer = new System.Windows.Forms.Timer(this.components);
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.versionLabel = new System.Windows.Forms.Label();
        this.statusLabel = new System.Windows.Forms.Label();
        this.statusTimer = new System.Windows.Forms.Timer(this.components);
        this.headerPanel = new System.Windows.Forms.Panel();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.SuspendLayout();
        resources.ApplyResources(this.titleLabel, ResourceStrings.ResolveString(-1626719622));
        this.titleLabel.ForeColor = System.Drawing.Color.White;
        this.titleLabel.Name = ResourceStrings.ResolveString(-1626719622);
        resources.ApplyResources(this.processedTimeLabel, ResourceStrings.ResolveString(-1626719731));
        this.processedTimeLabel.Name = ResourceStrings.ResolveString(-1626719731);
        resources.ApplyResources(this.infoLabel, ResourceStrings.ResolveString(-1626719341));
        this.infoLabel.Name = ResourceStrings.ResolveString(-1626719341);
        this.fadeTimer.Tick += new System.EventHandler(this.fadeTimer_Tick);
        this.logoPictureBox.Image = LocalizedResources.ResourceBitmap003();
        resources.ApplyResources(this.logoPictureBox, ResourceStrings.ResolveString(-1626719295));
        this.logoPictureBox.Name = ResourceStrings.ResolveString(-1626719295);
        this.logoPictureBox.TabStop = false;
        resources.ApplyResources(this.versionLabel, ResourceStrings.ResolveString(-1626722604));
        this.versionLabel.ForeColor = System.Drawing.Color.White;
        this.versionLabel.Name = ResourceStrings.ResolveString(-1626722604);
        resources.ApplyResources(this.statusLabel, ResourceStrings.ResolveString(-1626722590));
        this.statusLabel.Name = ResourceStrings.ResolveString(-1626722590);
        this.statusTimer.Enabled = true;
        this.statusTimer.Interval = 240000;
        this.statusTimer.Tick += new System.EventHandler(this.statusTimer_Tick);
        this.headerPanel.BackColor = System.Drawing.Color.DodgerBlue;
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Controls.Add(this.versionLabel);
        this.headerPanel.ForeColor = System.Drawing.Color.White;
        resources.ApplyResources(this.headerPanel, ResourceStrings.ResolveString(-1626719322));
        this.headerPanel.Name = ResourceStrings.ResolveString(-1626719322);
        this.progressBar.ForeColor = System.Drawing.Color.DodgerBlue;
        resources.ApplyResources(this.progressBar, ResourceStrings.ResolveString(-1626720247));
        this.progressBar.Name = ResourceStrings.ResolveString(-1626720247);
        this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
        resources.ApplyResources(this, ResourceStrings.ResolveString(-1626719300));
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.logoPictureBox);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.infoLabel);
        this.Controls.Add(this.processedTimeLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = ResourceStrings.ResolveString(-1626722574);
        this.ShowInTaskbar = false;
        this.TopMost = true;
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.SplashForm_Paint);
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
