using System.Drawing;
using System.Windows.Forms;

public sealed partial class AboutForm {
    private void InitializeComponent() {
        versionLabel = new Label();
        infoLabel = new Label();
        okButton = new Button();
        SuspendLayout();

        versionLabel.AutoSize = true;
        versionLabel.Location = new Point(12, 12);
        versionLabel.Name = "versionLabel";

        infoLabel.Location = new Point(12, 40);
        infoLabel.Size = new Size(300, 40);
        infoLabel.Name = "infoLabel";

        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(237, 90);
        okButton.Size = new Size(75, 23);
        okButton.Name = "okButton";
        okButton.Text = "OK";

        AcceptButton = okButton;
        CancelButton = okButton;
        ClientSize = new Size(324, 125);
        Controls.Add(versionLabel);
        Controls.Add(infoLabel);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "AboutForm";
        Text = "About";
        ResumeLayout(false);
        PerformLayout();
    }
}
