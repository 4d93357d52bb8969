using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ApacheLogsView
{
    // Designer part of the remote log dialog (layout of the older FtpLog dialog).
    public sealed partial class RemoteLoginForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.connectionGroup = new GroupControl();
            this.optionLabel = new Label();
            this.optionComboBox = new ComboBox();
            this.hostLabel = new Label();
            this.hostTextEdit = new TextEdit();
            this.extraButton = new Button();
            this.historyContextMenu = new ContextMenuStrip(this.components);
            this.firstMenuItem = new ToolStripMenuItem();
            this.secondMenuItem = new ToolStripMenuItem();
            this.menuSeparator = new ToolStripSeparator();
            this.portLabel = new Label();
            this.portNumericUpDown = new NumericUpDown();
            this.userLabel = new Label();
            this.userTextEdit = new TextEdit();
            this.passwordLabel = new Label();
            this.passwordTextBox = new MaskedTextBox();
            this.otherButton = new Button();
            this.secondModeRadioButton = new RadioButton();
            this.directoryTextEdit = new TextEdit();
            this.firstModeRadioButton = new RadioButton();
            this.browseButton = new Button();
            this.historyListBox = new ListBox();
            this.cancelButton = new Button();
            this.okButton = new Button();
            ((System.ComponentModel.ISupportInitialize)this.portNumericUpDown).BeginInit();
            this.connectionGroup.SuspendLayout();
            this.historyContextMenu.SuspendLayout();
            this.SuspendLayout();
            this.connectionGroup.Controls.AddRange(new Control[] { this.optionLabel, this.optionComboBox, this.hostLabel, this.hostTextEdit,
                this.extraButton, this.portLabel, this.portNumericUpDown, this.userLabel, this.userTextEdit, this.passwordLabel,
                this.passwordTextBox, this.otherButton });
            this.connectionGroup.Location = new Point(12, 12);
            this.connectionGroup.Size = new Size(496, 116);
            this.connectionGroup.Text = "FTP Connection Details";
            this.optionLabel.AutoSize = true;
            this.optionLabel.Location = new Point(12, 46);
            this.optionLabel.Text = "Type:";
            this.optionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.optionComboBox.Items.AddRange(new object[] { "FTP", "SFTP", "FTPS", "FTPES" });
            this.optionComboBox.Location = new Point(46, 42);
            this.optionComboBox.Size = new Size(72, 21);
            this.optionComboBox.SelectedIndexChanged += new EventHandler(this.OnProtocolChanged);
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new Point(131, 46);
            this.hostLabel.Text = "Host:";
            this.hostTextEdit.Location = new Point(171, 43);
            this.hostTextEdit.Size = new Size(152, 20);
            this.extraButton.ContextMenuStrip = this.historyContextMenu;
            this.extraButton.Location = new Point(329, 42);
            this.extraButton.Size = new Size(24, 23);
            this.extraButton.Text = "\u25BC";
            this.extraButton.Click += new EventHandler(this.OnHistoryButton);
            this.historyContextMenu.Items.AddRange(new ToolStripItem[] { this.firstMenuItem, this.secondMenuItem, this.menuSeparator });
            this.firstMenuItem.Text = "Clear Connection Info";
            this.firstMenuItem.Click += new EventHandler(this.OnClearConnection);
            this.secondMenuItem.Text = "Empty Connection History";
            this.secondMenuItem.Click += new EventHandler(this.OnEmptyHistory);
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new Point(359, 46);
            this.portLabel.Text = "Port:";
            this.portNumericUpDown.Location = new Point(416, 43);
            this.portNumericUpDown.Maximum = 65535;
            this.portNumericUpDown.Size = new Size(63, 22);
            this.portNumericUpDown.Value = 21;
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new Point(12, 81);
            this.userLabel.Text = "User:";
            this.userTextEdit.Location = new Point(46, 78);
            this.userTextEdit.Size = new Size(137, 20);
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(192, 81);
            this.passwordLabel.Text = "Password:";
            this.passwordTextBox.Location = new Point(257, 76);
            this.passwordTextBox.PasswordChar = '\u25CF';
            this.passwordTextBox.Size = new Size(137, 22);
            this.otherButton.Location = new Point(417, 76);
            this.otherButton.Size = new Size(62, 23);
            this.otherButton.Text = "Key File";
            this.otherButton.Click += new EventHandler(this.OnKeyFile);
            this.secondModeRadioButton.AutoSize = true;
            this.secondModeRadioButton.Location = new Point(20, 147);
            this.secondModeRadioButton.Text = "Enter remote full path:";
            this.secondModeRadioButton.CheckedChanged += new EventHandler(this.OnModeChanged);
            this.directoryTextEdit.Location = new Point(174, 144);
            this.directoryTextEdit.Size = new Size(317, 20);
            this.firstModeRadioButton.AutoSize = true;
            this.firstModeRadioButton.Location = new Point(20, 184);
            this.firstModeRadioButton.Text = "Browse for remote path:";
            this.browseButton.Location = new Point(174, 181);
            this.browseButton.Size = new Size(89, 23);
            this.browseButton.Text = "Connect";
            this.browseButton.Click += new EventHandler(this.OnConnect);
            this.historyListBox.Location = new Point(20, 210);
            this.historyListBox.Size = new Size(467, 134);
            this.historyListBox.Click += new EventHandler(this.OnListClick);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(331, 362);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.OnCancel);
            this.okButton.Location = new Point(412, 362);
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "Open";
            this.okButton.Click += new EventHandler(this.OnOpen);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(517, 397);
            this.Controls.AddRange(new Control[] { this.connectionGroup, this.secondModeRadioButton, this.directoryTextEdit,
                this.firstModeRadioButton, this.browseButton, this.historyListBox, this.cancelButton, this.okButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Open Remote Access Log";
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.Load += new EventHandler(this.OnLoad);
            this.Shown += new EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)this.portNumericUpDown).EndInit();
            this.connectionGroup.ResumeLayout(false);
            this.connectionGroup.PerformLayout();
            this.historyContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
