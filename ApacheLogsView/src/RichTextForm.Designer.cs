using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class RichTextForm {
    private void InitializeComponent() {
        components = new Container();
        richTextBox = new RichTextBox();
        timer = new Timer(components);
        SuspendLayout();

        richTextBox.Dock = DockStyle.Fill;
        richTextBox.ReadOnly = true;
        richTextBox.BackColor = SystemColors.Window;
        richTextBox.Name = "richTextBox";

        timer.Interval = 500;
        timer.Enabled = true;
        timer.Tick += Timer_Tick;

        ClientSize = new Size(600, 400);
        Controls.Add(richTextBox);
        Name = "RichTextForm";
        Text = "FTP Messages";
        ResumeLayout(false);
    }
}
