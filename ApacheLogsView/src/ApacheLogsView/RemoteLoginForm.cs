/*
 * Lets the user pick one remote log file over FTP or SFTP, either by browsing a live connection or
 * by typing a path that is checked with a short separate connection, then hands the connection
 * values back through public fields after OK. OnConnect opens the browse session in fileUtils and
 * starts at "/". ListCurrentFolder and OnListClick then move selectedPath through the remote
 * folders. OnOpen copies the control values into the public fields only at the moment it closes
 * with OK. OnLoad must run first, because it loads the history that fills the context menu and
 * that OnFormClosed and OnEmptyHistory later write back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections;
using System.Collections.Generic;
namespace ApacheLogsView
{
    public sealed partial class RemoteLoginForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set from the first constructor argument; when true, OnShown disables the form and closes
        /// it with Cancel right after it appears.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// The browse session: non-null only between a connect attempt and the next disconnect or
        /// failed connect, both of which set it back to null.
        /// </summary>
        private FileUtils fileUtils;
        /// <summary>
        /// Remote folder being listed. Each connect resets it to "/", and going up appends "/.."
        /// instead of trimming, so "/var/log" becomes "/var/log/..".
        /// </summary>
        private string selectedPath;
        /// <summary>
        /// Host through Alias are written only in OnOpen just before DialogResult.OK, so after
        /// Cancel they keep their defaults.
        /// </summary>
        public string Host;
        public string UserName;
        public string Password;
        public string RemoteDirectory;
        public int Port;
        public int TimeoutSeconds;
        public string Alias;
        /// <summary>
        /// Assigned in OnLoad; OnFormClosed and OnEmptyHistory use it without a null check, so they
        /// rely on Load having run.
        /// </summary>
        private FtpHistoryList history;
        /// <summary>
        /// Path of the chosen private key file, or null. It is passed to every Connect2 call and
        /// copied into Alias on OK.
        /// </summary>
        private string historyKey;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit hostTextEdit;
        private DevExpress.XtraEditors.GroupControl connectionGroup;
        private NumericUpDown portNumericUpDown;
        private Label portLabel;
        private MaskedTextBox passwordTextBox;
        private Label passwordLabel;
        private Label userLabel;
        private DevExpress.XtraEditors.TextEdit userTextEdit;
        private Label hostLabel;
        private Button okButton;
        private ListBox historyListBox;
        private Button cancelButton;
        private Button browseButton;
        private RadioButton secondModeRadioButton;
        private RadioButton firstModeRadioButton;
        private DevExpress.XtraEditors.TextEdit directoryTextEdit;
        private ComboBox optionComboBox;
        private Label optionLabel;
        private Button extraButton;
        private ContextMenuStrip historyContextMenu;
        private ToolStripMenuItem firstMenuItem;
        private ToolStripMenuItem secondMenuItem;
        private ToolStripSeparator menuSeparator;
        private Button otherButton;
        /// <summary>
        /// Orders RemoteEntry items by their ToString text, with the same resolved prefix put
        /// before the text of each non-file entry.
        /// </summary>
        public sealed class EntryComparer : IComparer<RemoteEntry>
        {
            public EntryComparer()
            {
            }
            public int Compare(RemoteEntry e, RemoteEntry f)
            {
                string x = e.ToString();
                string y = f.ToString();
                // Two folders, or two files, compare by their own text, since both carry the same
                // prefix or neither does; only a mixed pair compares with the prefix on one side.
                if (!e.IsFile())
                {
                    x = ResourceStrings.ResolveString(-1626718311) + x;
                }
                if (!f.IsFile())
                {
                    y = ResourceStrings.ResolveString(-1626718311) + y;
                }
                // string.CompareTo compares by the current culture, not ordinally.
                return x.CompareTo(y);
            }
        }
        public RemoteLoginForm()
        {
            this.InitializeComponent();
            this.firstModeRadioButton.Checked = true;
            // Called directly so the list, browse button and directory box start with the enabled
            // states of browse mode.
            this.OnModeChanged(null, null);
            this.optionComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// e only sets editMode (the locked dialog); f only picks between two window titles.
        /// </summary>
        public RemoteLoginForm(bool e, bool f) : this()
        {
            this.editMode = e;
            if (f)
            {
                this.Text = LocalizedResources.ResourceString026();
                return;
            }
            this.Text = LocalizedResources.ResourceString027();
        }
        // What the caller reads after OK. TimeoutSeconds holds the protocol index (ProtocolConstants)
        // and Alias the private key file.
        public string Input_File { get { return this.RemoteDirectory; } }
        public string Input_Host { get { return this.Host; } }
        public string Input_User { get { return this.UserName; } }
        public string Input_Pass { get { return this.Password; } }
        public int Input_Port { get { return this.Port; } }
        public int Input_SFTP { get { return this.TimeoutSeconds; } }
        public string Input_Key { get { return this.Alias; } }

        /// <summary>
        /// Restores the disconnected layout: all inputs enabled and the listing cleared. Used after
        /// a disconnect and after a failed connect.
        /// </summary>
        private void ResetConnectionState()
        {
            this.browseButton.Text = LocalizedResources.ResourceString013();
            this.browseButton.Enabled = true;
            this.historyListBox.Items.Clear();
            this.directoryTextEdit.Text = string.Empty;
            this.directoryTextEdit.Enabled = true;
            this.optionComboBox.Enabled = true;
            this.connectionGroup.Enabled = true;
            this.extraButton.Enabled = true;
        }

        /// <summary>
        /// Connects and lists the root folder; a second press while connected disconnects.
        /// </summary>
        private void OnConnect(object sender, EventArgs e)
        {
            // Validation also runs before the disconnect branch, so disconnecting still needs a
            // host, a user and a password or key.
            if (!this.ValidateInput())
            {
                return;
            }
            this.directoryTextEdit.Text = string.Empty;
            // The directory box stays disabled after a successful connect; ResetConnectionState
            // re-enables it on the disconnect and failure paths.
            this.directoryTextEdit.Enabled = false;
            try
            {
                // An exception from IsConnected or Disconnect2 is swallowed and control falls
                // through to a fresh connect that replaces fileUtils.
                if (this.fileUtils != null && this.fileUtils.IsConnected())
                {
                    this.fileUtils.Disconnect2();
                    this.ResetConnectionState();
                    this.fileUtils = null;
                    return;
                }
            }
            catch
            {
            }
            this.browseButton.Enabled = false;
            this.optionComboBox.Enabled = false;
            this.selectedPath = "/";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The protocol index chosen in the combo box goes straight to the FileUtils
                // constructor.
                this.fileUtils = new FileUtils(this.optionComboBox.SelectedIndex);
                this.fileUtils.Connect2(this.userTextEdit.Text, this.passwordTextBox.Text, this.hostTextEdit.Text, Convert.ToInt32(this.portNumericUpDown.Value), this.historyKey);
                this.ListCurrentFolder();
                // ListCurrentFolder catches its own errors, so the form reaches this locked,
                // connected state even when the first listing fails.
                this.connectionGroup.Enabled = false;
                this.extraButton.Enabled = false;
                this.browseButton.Enabled = true;
                // The new caption marks the connected state; the next press of this button takes
                // the disconnect branch above.
                this.browseButton.Text = LocalizedResources.ResourceString014();
            }
            catch (Exception ex)
            {
                GARVEDEX.Common.Debug.Info("Connect Failed " + ex.Message);
                // The cursor is reset before the message box so the box does not open under a wait
                // cursor; finally resets it again.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, LocalizedResources.ResourceString019() + "\r\n" + ex.Message, LocalizedResources.ResourceString013(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.ResetConnectionState();
                this.fileUtils = null;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists selectedPath, folders first; FTP below the root gets a ".." entry.
        /// </summary>
        private void ListCurrentFolder()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The listing is fetched before the list box is cleared, so if ListFiles throws,
                // the previous entries stay visible.
                List<RemoteEntry> list = this.fileUtils.ListFiles(this.selectedPath);
                this.historyListBox.Items.Clear();
                if (this.fileUtils.GetProtocol() != ProtocolConstants.PROTOCOL_SFTP && this.selectedPath != "/")
                {
                    // Added before the sorted entries, so ".." always stays at the top. Example:
                    // FTP at "/logs" shows ".." first, while FTP at "/" and any SFTP path show
                    // none.
                    this.historyListBox.Items.Add("..");
                }
                list.Sort(new EntryComparer());
                foreach (RemoteEntry entry in list)
                {
                    // Skips an entry whose full path ends in "/.", the entry for the folder
                    // itself.
                    if (!entry.GetFullPath().EndsWith("/."))
                    {
                        this.historyListBox.Items.Add(entry);
                    }
                }
            }
            catch (Exception ex)
            {
                GARVEDEX.Common.Debug.Info("List Folder Failed " + ex.Message);
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, LocalizedResources.ResourceString018(), LocalizedResources.ResourceString021(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A click on a folder (or an SFTP link) lists it; ".." goes one level up.
        /// </summary>
        private void OnListClick(object sender, EventArgs e)
        {
            if (this.historyListBox.Items.Count == 0)
            {
                return;
            }
            // Any selection that is not a RemoteEntry takes this branch; the only such item this
            // form adds is the ".." string.
            RemoteEntry entry = this.historyListBox.SelectedItem as RemoteEntry;
            if (entry == null)
            {
                this.selectedPath += "/..";
                this.ListCurrentFolder();
                return;
            }
            // IsFile is true for plain files only (see RemoteEntry), so links are listed too.
            if (!entry.IsFile())
            {
                this.selectedPath = entry.GetFullPath();
                this.ListCurrentFolder();
            }
        }

        /// <summary>
        /// Checks host, then user, then password (unless a key file is set); the first failure
        /// shows its own message and returns false.
        /// </summary>
        private bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(this.hostTextEdit.Text))
            {
                MessageBox.Show(this, LocalizedResources.ResourceString017(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.userTextEdit.Text))
            {
                MessageBox.Show(this, LocalizedResources.ResourceString016(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // A chosen key file makes the password optional.
            if (string.IsNullOrWhiteSpace(this.historyKey) && string.IsNullOrWhiteSpace(this.passwordTextBox.Text))
            {
                MessageBox.Show(this, LocalizedResources.ResourceString015(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the file chosen in the listing or the typed path (checked with its own short
        /// connection: a missing file only warns, a failed connection stops), then closes with OK.
        /// </summary>
        private void OnOpen(object sender, EventArgs e)
        {
            if (!this.ValidateInput())
            {
                return;
            }
            if (this.firstModeRadioButton.Checked)
            {
                RemoteEntry entry = this.historyListBox.SelectedItem as RemoteEntry;
                // In browse mode only a selected file counts; a folder, a link or ".." leaves
                // RemoteDirectory null and shows the warning.
                this.RemoteDirectory = (entry != null && entry.IsFile()) ? entry.GetFullPath() : null;
                if (string.IsNullOrWhiteSpace(this.RemoteDirectory))
                {
                    MessageBox.Show(this, LocalizedResources.ResourceString025(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                this.RemoteDirectory = this.directoryTextEdit.Text;
                if (string.IsNullOrWhiteSpace(this.RemoteDirectory))
                {
                    MessageBox.Show(this, LocalizedResources.ResourceString024(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A separate short-lived client, independent of the browse session in
                    // fileUtils.
                    FileUtils client = new FileUtils(this.optionComboBox.SelectedIndex);
                    client.Connect2(this.userTextEdit.Text, this.passwordTextBox.Text, this.hostTextEdit.Text, Convert.ToInt32(this.portNumericUpDown.Value), this.historyKey);
                    try
                    {
                        client.VerifyFileExists(this.RemoteDirectory);
                    }
                    catch (Exception ex)
                    {
                        GARVEDEX.Common.Debug.Warn("VerifyFile Failed " + ex.Message);
                        MessageBox.Show(this, ex.Message, LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    client.Disconnect2();
                }
                catch (Exception ex)
                {
                    GARVEDEX.Common.Debug.Warn("Verify Remote File Failed " + ex.Message);
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, LocalizedResources.ResourceString020(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            // The browse session is closed; the caller opens its own connection.
            if (this.fileUtils != null && this.fileUtils.IsConnected())
            {
                this.fileUtils.Disconnect2();
            }
            // Every returned value is read from the controls at this moment, not from the browse
            // session.
            this.TimeoutSeconds = this.optionComboBox.SelectedIndex;
            this.Host = this.hostTextEdit.Text;
            this.UserName = this.userTextEdit.Text;
            this.Password = this.passwordTextBox.Text;
            this.Port = Convert.ToInt32(this.portNumericUpDown.Value);
            this.Alias = this.historyKey;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            bool browse = this.firstModeRadioButton.Checked;
            this.historyListBox.Enabled = browse;
            this.browseButton.Enabled = browse;
            this.directoryTextEdit.Enabled = !browse;
        }

        /// <summary>
        /// Switching protocol sets its default port (22 for SFTP, 21 otherwise); the key-file button
        /// is shown for SFTP only.
        /// </summary>
        private void OnProtocolChanged(object sender, EventArgs e)
        {
            bool sftp = this.optionComboBox.SelectedIndex == ProtocolConstants.PROTOCOL_SFTP;
            // This overwrites any port the user typed, so any code that sets both must set the
            // protocol before the port.
            this.portNumericUpDown.Value = sftp ? 22 : 21;
            this.otherButton.Enabled = sftp;
            this.otherButton.Visible = sftp;
        }

        /// <summary>
        /// A locked dialog closes on first show with Cancel, so nothing is saved.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            if (this.editMode)
            {
                this.Enabled = false;
                // Shown with the form disabled; after it is dismissed the Cancel result also stops
                // OnFormClosed from recording history.
                MessageBox.Show(this, LocalizedResources.ResourceString022(), LocalizedResources.ResourceString023(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Entries are appended after the menu's fixed items; OnEmptyHistory assumes exactly
            // three of those come before them.
            this.history = FtpHistoryList.Load(FtpHistoryList.Filename);
            foreach (FtpHistory ftpHistory in this.history.History)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(ftpHistory.ToString());
                item.Tag = ftpHistory;
                item.Click += this.OnHistoryItemClick;
                this.historyContextMenu.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the inputs from a history entry (or, for a new empty entry, clears them); the
        /// protocol goes first because it resets the port.
        /// </summary>
        private void FillFromHistory(FtpHistory ftp)
        {
            this.optionComboBox.SelectedIndex = ftp.Protocol;
            this.hostTextEdit.Text = ftp.Host;
            this.userTextEdit.Text = ftp.User;
            // The password comes from GetPassword rather than a stored field, so whatever form
            // FtpHistory keeps it in is turned back into text here.
            this.passwordTextBox.Text = ftp.GetPassword();
            this.portNumericUpDown.Value = ftp.Port;
            this.directoryTextEdit.Text = ftp.FullPath;
        }

        private void OnHistoryItemClick(object sender, EventArgs e)
        {
            this.FillFromHistory((FtpHistory)((ToolStripMenuItem)sender).Tag);
        }

        private void OnClearConnection(object sender, EventArgs e)
        {
            // A default FtpHistory runs through the same path, so the protocol index and port also
            // take its default values.
            this.FillFromHistory(new FtpHistory());
        }

        /// <summary>
        /// An OK with a host is recorded; an entry for the same target is replaced and moves last.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // A Cancel, a locked dialog, or an OK with a blank host saves nothing.
            if (string.IsNullOrWhiteSpace(this.hostTextEdit.Text) || this.DialogResult != DialogResult.OK)
            {
                return;
            }
            // Built from the current controls, password text included; the key file in historyKey
            // is not part of the record.
            FtpHistory newFtp = new FtpHistory(this.directoryTextEdit.Text, this.hostTextEdit.Text, this.userTextEdit.Text, this.passwordTextBox.Text, Convert.ToInt32(this.portNumericUpDown.Value), this.optionComboBox.SelectedIndex);
            // Matching is by ToString text only: any older entry with the same text is removed,
            // then the new one is appended, so two OKs for one target leave a single entry.
            this.history.History.RemoveAll(h => h.ToString() == newFtp.ToString());
            this.history.History.Add(newFtp);
            FtpHistoryList.Save(FtpHistoryList.Filename, this.history);
        }

        /// <summary>
        /// Empties the history; the first three menu items are the fixed entries.
        /// </summary>
        private void OnEmptyHistory(object sender, EventArgs e)
        {
            this.history.History.Clear();
            // Removes whatever sits at index 3 until only the three fixed items are left.
            while (this.historyContextMenu.Items.Count > 3)
            {
                this.historyContextMenu.Items.RemoveAt(3);
            }
            FtpHistoryList.Save(FtpHistoryList.Filename, this.history);
        }

        private void OnHistoryButton(object sender, EventArgs e)
        {
            // A second press while the menu is open closes it, so the button works as a toggle.
            if (this.historyContextMenu.Visible)
            {
                this.historyContextMenu.Hide();
                return;
            }
            // Opens at the button's bottom-right corner, given as an offset of width and height in
            // the button's own coordinates.
            this.historyContextMenu.Show(this.extraButton, this.extraButton.Width, this.extraButton.Height);
        }

        private void OnKeyFile(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.CheckFileExists = true;
            op.Title = "Select Private Key";
            // Cancelling the file dialog clears any key chosen earlier, which makes the password
            // required again in ValidateInput.
            this.historyKey = op.ShowDialog() == DialogResult.OK ? op.FileName : null;
        }

        protected override void Dispose(bool e)
        {
            // components is disposed only when called with true, that is, from Dispose and not
            // from a finalizer.
            if (e && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(e);
        }
    }
}
