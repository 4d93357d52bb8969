/*
 * Holds the about window's controls and the static Version and BuildNumber values. The constructor
 * builds the controls, writes a resolved prefix followed by Version, formatted with a resolved
 * format string, into the version label, and blanks the info label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class AboutForm : Form {
    public static double Version = 5.45;
    public static int BuildNumber = 6;
    private bool firstFlag;
    private bool secondFlag;
    private IContainer components;
    private Button okButton;
    private Label titleLabel;
    private Label copyrightLabel;
    private LinkLabel firstLinkLabel;
    private Label versionLabel;
    private Button closeButton;
    private PictureBox logoPictureBox;
    private Label captionLabel;
    private LinkLabel secondLinkLabel;
    private Label footerLabel;
    private LinkLabel thirdLinkLabel;
    private Label infoLabel;
    private Panel contentPanel;
    private Label descriptionLabel;

    public AboutForm() {
        this.InitializeComponent();
        // double.ToString with a format string uses the current culture, so the decimal separator
        // in the shown version can change with the user's locale.
        versionLabel.Text = ResourceStrings.ResolveString(-1626719549) + Version.ToString(ResourceStrings.ResolveString(-1626719541));
        infoLabel.Text = string.Empty;
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
