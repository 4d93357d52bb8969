/*
 * A modal dialog that collects remote log connection details: protocol index, host, user,
 * password, port and an optional key file. The user either browses a remote folder listing or
 * types a full path, and Open copies the settings into the public fields and closes with OK.
 * Browsing keeps one GClass6 session in remoteClient and walks currentFolder through repeated
 * ListCurrentFolder calls. Saved connections are read into historyList on Load and shown as extra
 * menu items after the three fixed ones. They are written back on close when the result is OK.
 * Manual-path mode checks the path with a separate short-lived GClass6 instead of the browsing
 * session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.FtpClient;
using System.Windows.Forms;
using GARVEDEX.Common;
using DevExpress.XtraEditors;
using System.IO;

namespace ApacheLogsView
{
    public sealed class FtpLog : Form
    {
        /// <summary>
        /// Set only by the two-argument constructor; FtpLog_Shown reads it to cancel the dialog at
        /// once.
        /// </summary>
        private bool featureLocked;
        /// <summary>
        /// The browsing session made by Connect; it is null before any connect and after a
        /// disconnect or failed connect.
        /// </summary>
        private GClass6 remoteClient;
        /// <summary>
        /// Path handed to method_5 for listing; Connect resets it to "/", and navigation either
        /// replaces it with an entry's method_1 or appends "/..".
        /// </summary>
        private string currentFolder;
        /// <summary>
        /// These public fields are filled by btnOpen_Click just before the dialog closes with OK,
        /// so callers should read them only after an OK result.
        /// </summary>
        public string RemotePath;
        public string Host;
        public string UserName;
        public string Password;
        public int Port;
        public int Protocol;
        public string KeyFile;
        /// <summary>
        /// Filled in FtpLog_Load; FtpLog_FormClosed and the empty-history handler use it without a
        /// null check.
        /// </summary>
        private FtpHistoryList historyList;
        /// <summary>
        /// Set by the key-file picker and reset to null when that picker is cancelled; while it is
        /// non-blank, ValidateInput does not require a password.
        /// </summary>
        private string keyFilePath;
        public FtpLog()
        {
            this.InitializeComponent();
            this.radioButton2.Checked = true;
            // radioButton2 starts unchecked and has no CheckedChanged handler, so the handler is
            // called directly to apply browse-mode enabling.
            this.radioButton1_CheckedChanged(null, null);
            // Fires cmbBoxType_SelectedIndexChanged, which sets port 21 and hides the key-file
            // button.
            this.cmbBoxType.SelectedIndex = 0;
        }

        public FtpLog(bool locked, bool alternateTitle)
            : this()
        {
            // The title text comes from one of two Class92 strings chosen by alternateTitle.
            this.featureLocked = locked;
            if (alternateTitle)
            {
                this.Text = Class92.smethod_28();
            }
            else
            {
                this.Text = Class92.smethod_29();
            }
        }

        /// <summary>
        /// Puts the controls back to their pre-connect state; remoteClient is left alone, so
        /// callers set it to null themselves.
        /// </summary>
        private void ResetConnectionState()
        {
            this.btnConnect.Text = Class92.smethod_15();
            this.btnConnect.Enabled = true;
            this.listBox1.Items.Clear();
            this.tBoxManualPath.Text = string.Empty;
            this.tBoxManualPath.Enabled = true;
            this.cmbBoxType.Enabled = true;
            this.groupControl1.Enabled = true;
            this.btnFtpHistory.Enabled = true;
        }

        /// <summary>
        /// Connect acts as a toggle. If a session exists and its method_4 returns true, method_3 is
        /// called and the form is reset. Otherwise a new GClass6 is built from the combo index,
        /// method_1 is called with the credentials and key path, the root is listed and the
        /// connection fields are locked.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }
            this.tBoxManualPath.Text = string.Empty;
            this.tBoxManualPath.Enabled = false;
            // Set before listing because ListCurrentFolder reads Protocol to decide whether to add
            // a ".." row.
            this.Protocol = this.cmbBoxType.SelectedIndex;
            // Any exception while checking or closing the old session is swallowed, and a new
            // session is then opened in its place.
            try
            {
                if (remoteClient != null)
                {
                    if (remoteClient.method_4())
                    {
                        remoteClient.method_3();
                        this.ResetConnectionState();
                        remoteClient = null;
                        return;
                    }
                }
            }
            catch
            {}
            // Connect is re-enabled only on success, here, or through ResetConnectionState on
            // failure.
            this.btnConnect.Enabled = false;
            this.cmbBoxType.Enabled = false;
            this.currentFolder = "/";
            try
            {
                Cursor = Cursors.WaitCursor;
                remoteClient = new GClass6(cmbBoxType.SelectedIndex);
                remoteClient.method_1(this.tBoxUser.Text, this.tPasswrd.Text, this.tBoxFtpHost.Text, Convert.ToInt32(this.numUPDownPort.Value),
                    keyFilePath);
                // ListCurrentFolder catches its own errors, so a failed listing still leaves the
                // form in the connected state.
                ListCurrentFolder();
                this.groupControl1.Enabled = false;
                this.btnFtpHistory.Enabled = false;
                this.btnConnect.Enabled = true;
                this.btnConnect.Text = Class92.smethod_16();
            }
            catch (Exception ex)
            {
                GARVEDEX.Common.Debug.Info("Connect Failed " + ex.Message);
                // The cursor is reset before the message box so the box does not appear with the
                // wait cursor; the finally block resets it again.
                Cursor = Cursors.Default;
                MessageBox.Show(this, Class92.smethod_21() + "\r\n" + ex.Message, Class92.smethod_15(), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                this.ResetConnectionState();
                remoteClient = null;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists currentFolder through method_5 and sorts with FolderFirstComparer. Entries whose
        /// method_1 ends in "/." are dropped. If method_5 throws, the box is not cleared yet, so
        /// the old listing stays on screen.
        /// </summary>
        private void ListCurrentFolder()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                List<GClass1> list = remoteClient.method_5(this.currentFolder);
                this.listBox1.Items.Clear();
                if (this.Protocol == 0 && this.currentFolder != "/")
                {
                    // This row is a plain string, not a GClass1, and listBox1_Click uses that to
                    // recognise it; it is added only for protocol index 0 away from the root.
                    this.listBox1.Items.Add("..");
                }
                list.Sort(new FolderFirstComparer());
                foreach (GClass1 current in list)
                {
                    if (!current.method_1().EndsWith("/."))
                    {
                        this.listBox1.Items.Add(current);
                    }
                }
            }
            catch (Exception ex)
            {
                GARVEDEX.Common.Debug.Info("List Folder Failed " + ex.Message);
                Cursor = Cursors.Default;
                MessageBox.Show(this, Class92.smethod_20(), Class92.smethod_23(), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A selected GClass1 that is not a plain file becomes the new currentFolder. Any click
        /// that leaves no GClass1 selected, including the ".." string, goes up one level. For
        /// example, "/logs" becomes "/logs/.." and is listed again.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            if (this.listBox1.Items.Count > 0)
            {
                GClass1 entry = this.listBox1.SelectedItem as GClass1;
                if (entry != null)
                {
                    if (entry.ftpListItem_0 != null)
                    {
                        if (entry.ftpListItem_0.Type != FtpFileSystemObjectType.File)
                        {
                            this.currentFolder = entry.method_1();
                            this.ListCurrentFolder();
                        }
                    }
                    else if (entry.sftpFile_0 != null)
                    {
                        // Symbolic links are treated like folders and opened by listing them.
                        if (!entry.sftpFile_0.IsRegularFile || entry.sftpFile_0.IsSymbolicLink)
                        {
                            this.currentFolder = entry.method_1();
                            this.ListCurrentFolder();
                        }
                    }
                }
                else
                {
                    this.currentFolder += "/..";
                    this.ListCurrentFolder();
                }
            }
        }

        /// <summary>
        /// Checks the host, then the user, then the password, and shows only the first failing
        /// message. The password is skipped whenever a key file is chosen.
        /// </summary>
        private bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(this.tBoxFtpHost.Text))
            {
                MessageBox.Show(this, Class92.smethod_19(), Class92.smethod_25(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.tBoxUser.Text))
            {
                MessageBox.Show(this, Class92.smethod_18(), Class92.smethod_25(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (string.IsNullOrWhiteSpace(keyFilePath))
            {
                if (string.IsNullOrWhiteSpace(this.tPasswrd.Text))
                {
                    MessageBox.Show(this, Class92.smethod_17(), Class92.smethod_25(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// In browse mode the selection must be a GClass1 whose method_0 is true and whose method_1
        /// is not blank. In manual mode a separate client connects and calls method_2 on the typed
        /// path. An exception from method_2 is only reported, and the dialog still closes with OK;
        /// exceptions from creating the client, method_1 or method_3 return early.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }
            if (this.radioButton2.Checked)
            {
                GARVEDEX.Common.Debug.Info("FtpOpen Click Browse");
                GClass1 entry = this.listBox1.SelectedItem as GClass1;
                if (entry == null)
                {
                    MessageBox.Show(this, Class92.smethod_27(), Class92.smethod_25(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                // The same method_0 flag decides order in FolderFirstComparer.
                if (!entry.method_0())
                {
                    MessageBox.Show(this, Class92.smethod_27(), Class92.smethod_25(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                this.RemotePath = entry.method_1();
                if (string.IsNullOrWhiteSpace(this.RemotePath))
                {
                    MessageBox.Show(this, Class92.smethod_27(), Class92.smethod_25(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                GARVEDEX.Common.Debug.Info("FtpOpen Click Manual");
                this.RemotePath = this.tBoxManualPath.Text;
                if (string.IsNullOrWhiteSpace(this.RemotePath))
                {
                    MessageBox.Show(this, Class92.smethod_26(), Class92.smethod_25(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                try
                {
                    Cursor = Cursors.WaitCursor;
                    GClass6 client = new GClass6(cmbBoxType.SelectedIndex);
                    client.method_1(this.tBoxUser.Text, this.tPasswrd.Text, this.tBoxFtpHost.Text, Convert.ToInt32(this.numUPDownPort.Value), keyFilePath);
                    try
                    {
                        client.method_2(this.RemotePath);
                    }
                    catch (Exception ex)
                    {
                        GARVEDEX.Common.Debug.Warn("VerifyFile Failed " + ex.Message);
                        MessageBox.Show(this, ex.Message, Class92.smethod_25(), MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                    client.method_3();
                }
                catch (Exception ex)
                {
                    GARVEDEX.Common.Debug.Warn("Verify Remote File Failed " + ex.Message);
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, Class92.smethod_22(), Class92.smethod_25(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            // The browsing session is closed the same way Connect closes it before the dialog
            // returns.
            if (remoteClient != null)
            {
                if (remoteClient.method_4())
                {
                    remoteClient.method_3();
                }
            }
            this.Protocol = this.cmbBoxType.SelectedIndex;
            this.Host = this.tBoxFtpHost.Text;
            this.UserName = this.tBoxUser.Text;
            this.Password = this.tPasswrd.Text;
            this.Port = Convert.ToInt32(this.numUPDownPort.Value);
            this.KeyFile = this.keyFilePath;
            // Closing with OK makes FtpLog_FormClosed record this connection in the history.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Wired only to radioButton1, but both radios share the form as their container, so
        /// checking either one flips radioButton1 and fires this handler. An open session is left
        /// as it is.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
            {
                this.listBox1.Enabled = false;
                this.tBoxManualPath.Enabled = true;
                this.btnConnect.Enabled = false;
            }
            if (this.radioButton2.Checked)
            {
                this.listBox1.Enabled = true;
                this.tBoxManualPath.Enabled = false;
                this.btnConnect.Enabled = true;
            }
        }

        /// <summary>
        /// Index 0 gets port 21 and index 1 gets port 22 plus the key-file button; any other index
        /// keeps the port and hides the button.
        /// </summary>
        private void cmbBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnKeyFile.Enabled = false;
            this.btnKeyFile.Visible = false;
            if (this.cmbBoxType.SelectedIndex == 0)
            {
                this.numUPDownPort.Value = 21;
            }
            if (this.cmbBoxType.SelectedIndex == 1)
            {
                this.numUPDownPort.Value = 22;

                this.btnKeyFile.Enabled = true;
                this.btnKeyFile.Visible = true;
            }
        }

        /// <summary>
        /// Runs after Load, so the history is already read when a locked dialog cancels.
        /// </summary>
        private void FtpLog_Shown(object sender, EventArgs e)
        {
            if (this.featureLocked)
            {
                this.Enabled = false;
                MessageBox.Show(this, Class92.smethod_24(), Class92.smethod_25(), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// History items are appended after the two commands and the separator made in
        /// InitializeComponent; the empty-history handler counts on those 3 fixed items.
        /// </summary>
        private void FtpLog_Load(object sender, EventArgs e)
        {
            historyList = FtpHistoryList.Load(FtpHistoryList.Filename);

            foreach (FtpHistory ftpHistory in historyList.History)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = ftpHistory.ToString();
                item.Tag = ftpHistory;
                item.Click += Item_Click;
                contextMenuStrip1.Items.Add(item);
            }
        }

        /// <summary>
        /// The combo is set first because its change handler overwrites the port; the saved port is
        /// written afterwards so it wins. keyFilePath is not changed.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ctrl = sender as ToolStripMenuItem;

            if (ctrl != null)
            {
                FtpHistory ftp = (FtpHistory)ctrl.Tag;
                cmbBoxType.SelectedIndex = ftp.Protocol;
                tBoxFtpHost.Text = ftp.Host;
                tBoxUser.Text = ftp.User;
                tPasswrd.Text = ftp.method_0();
                numUPDownPort.Value = ftp.Port;
                tBoxManualPath.Text = ftp.FullPath;
            }
        }

        /// <summary>
        /// Runs only for an OK result with a non-blank host. An entry with the same ToString text
        /// is removed and the new one is appended, so the latest connection ends up last. The menu
        /// is not rebuilt here because the form is closing.
        /// </summary>
        private void FtpLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tBoxFtpHost.Text) && DialogResult == DialogResult.OK)
            {
                FtpHistory newFtp = new FtpHistory(tBoxManualPath.Text, tBoxFtpHost.Text, tBoxUser.Text, tPasswrd.Text,
                    Convert.ToInt32(numUPDownPort.Value), cmbBoxType.SelectedIndex);

                FtpHistory oldHistory = null;

                foreach (var hist in historyList.History)
                {
                    if (hist.ToString() == newFtp.ToString())
                    {
                        oldHistory = hist;
                        break;
                    }
                }

                if (oldHistory != null)
                {
                    historyList.History.Remove(oldHistory);
                }

                historyList.History.Add(newFtp);

                FtpHistoryList.Save(FtpHistoryList.Filename, historyList);

            }
        }

        private void clearConnectionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same field order as Item_Click, so the default port replaces the one set by the
            // combo handler.
            FtpHistory nullElm = new FtpHistory();
            cmbBoxType.SelectedIndex = nullElm.Protocol;
            tBoxFtpHost.Text = nullElm.Host;
            tBoxUser.Text = nullElm.User;
            tPasswrd.Text = nullElm.method_0();
            numUPDownPort.Value = nullElm.Port;
            tBoxManualPath.Text = nullElm.FullPath;
        }

        private void emptyConnectionHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            historyList.History.Clear();

            // Removes everything from index 3 onward, keeping the two commands and the separator.
            while (contextMenuStrip1.Items.Count > 3)
            {
                contextMenuStrip1.Items.RemoveAt(3);
            }
            FtpHistoryList.Save(FtpHistoryList.Filename, historyList);
        }

        private void btnFtpHistory_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1.Visible)
            {
                contextMenuStrip1.Hide();
                return;
            }
            // Clicking again while the menu is visible hides it; otherwise it opens at the
            // button's bottom-right corner.
            contextMenuStrip1.Show(btnFtpHistory, btnFtpHistory.Width, btnFtpHistory.Height);
        }

        private void btnKeyFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.CheckFileExists = true;
            op.Multiselect = false;
            op.Title = "Select Private Key";
            if(op.ShowDialog() == DialogResult.OK)
            {
                keyFilePath = op.FileName;
                return;
            }
            // Cancelling the picker clears any earlier choice, so a password is required again.
            keyFilePath = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private TextEdit tBoxFtpHost;
        private GroupControl groupControl1;
        private NumericUpDown numUPDownPort;
        private Label label4;
        private MaskedTextBox tPasswrd;
        private Label label3;
        private Label label2;
        private TextEdit tBoxUser;
        private Label label1;
        private Button btnConnect;
        private ListBox listBox1;
        private Button btnOpen;
        private Button btnCancel;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private TextEdit tBoxManualPath;
        private ComboBox cmbBoxType;
        private Label label5;
        private Button btnFtpHistory;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem clearConnectionInfoToolStripMenuItem;
        private ToolStripMenuItem emptyConnectionHistoryToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private Button btnKeyFile;

        /// <summary>
        /// Designer layout; only radioButton1 has a CheckedChanged handler, and the port box allows
        /// up to 99000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tBoxFtpHost = new TextEdit();
            this.groupControl1 = new GroupControl();
            this.btnKeyFile = new Button();
            this.btnFtpHistory = new Button();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.clearConnectionInfoToolStripMenuItem = new ToolStripMenuItem();
            this.emptyConnectionHistoryToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.cmbBoxType = new ComboBox();
            this.label5 = new Label();
            this.numUPDownPort = new NumericUpDown();
            this.label4 = new Label();
            this.tPasswrd = new MaskedTextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.tBoxUser = new TextEdit();
            this.label1 = new Label();
            this.btnConnect = new Button();
            this.listBox1 = new ListBox();
            this.btnOpen = new Button();
            this.btnCancel = new Button();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.tBoxManualPath = new TextEdit();
            ((ISupportInitialize)this.tBoxFtpHost.Properties).BeginInit();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.numUPDownPort).BeginInit();
            ((ISupportInitialize)this.tBoxUser.Properties).BeginInit();
            ((ISupportInitialize)this.tBoxManualPath.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // tBoxFtpHost
            // 
            this.tBoxFtpHost.Location = new Point(171, 43);
            this.tBoxFtpHost.Name = "tBoxFtpHost";
            this.tBoxFtpHost.Size = new Size(152, 20);
            this.tBoxFtpHost.TabIndex = 3;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnKeyFile);
            this.groupControl1.Controls.Add(this.btnFtpHistory);
            this.groupControl1.Controls.Add(this.cmbBoxType);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.numUPDownPort);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.tPasswrd);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.tBoxUser);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.tBoxFtpHost);
            this.groupControl1.Location = new Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(496, 116);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "FTP Connection Defails";
            // 
            // btnKeyFile
            // 
            this.btnKeyFile.Location = new Point(417, 76);
            this.btnKeyFile.Name = "btnKeyFile";
            this.btnKeyFile.Size = new Size(62, 23);
            this.btnKeyFile.TabIndex = 11;
            this.btnKeyFile.Text = "Key File";
            this.btnKeyFile.UseVisualStyleBackColor = true;
            this.btnKeyFile.Click += new EventHandler(this.btnKeyFile_Click);
            // 
            // btnFtpHistory
            // 
            this.btnFtpHistory.ContextMenuStrip = this.contextMenuStrip1;
            this.btnFtpHistory.ForeColor = Color.FromArgb(0, 0, 192);
            this.btnFtpHistory.Location = new Point(329, 42);
            this.btnFtpHistory.Name = "btnFtpHistory";
            this.btnFtpHistory.Size = new Size(24, 23);
            this.btnFtpHistory.TabIndex = 4;
            this.btnFtpHistory.Text = "▼";
            this.btnFtpHistory.UseVisualStyleBackColor = true;
            this.btnFtpHistory.Click += new EventHandler(this.btnFtpHistory_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.clearConnectionInfoToolStripMenuItem,
                this.emptyConnectionHistoryToolStripMenuItem,
                this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(215, 54);
            // 
            // clearConnectionInfoToolStripMenuItem
            // 
            this.clearConnectionInfoToolStripMenuItem.Name = "clearConnectionInfoToolStripMenuItem";
            this.clearConnectionInfoToolStripMenuItem.Size = new Size(214, 22);
            this.clearConnectionInfoToolStripMenuItem.Text = "Clear Connection Info";
            this.clearConnectionInfoToolStripMenuItem.Click += new EventHandler(this.clearConnectionInfoToolStripMenuItem_Click);
            // 
            // emptyConnectionHistoryToolStripMenuItem
            // 
            this.emptyConnectionHistoryToolStripMenuItem.Name = "emptyConnectionHistoryToolStripMenuItem";
            this.emptyConnectionHistoryToolStripMenuItem.Size = new Size(214, 22);
            this.emptyConnectionHistoryToolStripMenuItem.Text = "Empty Connection History";
            this.emptyConnectionHistoryToolStripMenuItem.Click += new EventHandler(this.emptyConnectionHistoryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(211, 6);
            // 
            // cmbBoxType
            // 
            this.cmbBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBoxType.FormattingEnabled = true;
            this.cmbBoxType.Items.AddRange(new object[] {
                "FTP",
                "SFTP"});
            this.cmbBoxType.Location = new Point(46, 42);
            this.cmbBoxType.Name = "cmbBoxType";
            this.cmbBoxType.Size = new Size(72, 21);
            this.cmbBoxType.TabIndex = 1;
            this.cmbBoxType.SelectedIndexChanged += new EventHandler(this.cmbBoxType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 46);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Type:";
            // 
            // numUPDownPort
            // 
            this.numUPDownPort.Location = new Point(416, 43);
            this.numUPDownPort.Maximum = new decimal(new int[] { 99000, 0, 0, 0 });
            this.numUPDownPort.Name = "numUPDownPort";
            this.numUPDownPort.Size = new Size(63, 22);
            this.numUPDownPort.TabIndex = 6;
            this.numUPDownPort.Value = new decimal(new int[] { 21, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(359, 46);
            this.label4.Name = "label4";
            this.label4.Size = new Size(51, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "FTP Port:";
            // 
            // tPasswrd
            // 
            this.tPasswrd.Location = new Point(257, 76);
            this.tPasswrd.Name = "tPasswrd";
            this.tPasswrd.PasswordChar = '●';
            this.tPasswrd.Size = new Size(137, 22);
            this.tPasswrd.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(192, 81);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Password:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(33, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "User:";
            // 
            // tBoxUser
            // 
            this.tBoxUser.EditValue = string.Empty;
            this.tBoxUser.Location = new Point(46, 78);
            this.tBoxUser.Name = "tBoxUser";
            this.tBoxUser.Size = new Size(137, 20);
            this.tBoxUser.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(131, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(34, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Host:";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new Point(174, 181);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(89, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(20, 210);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(467, 134);
            this.listBox1.TabIndex = 5;
            this.listBox1.Click += new EventHandler(this.listBox1_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(412, 362);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(75, 23);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(331, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(20, 147);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(141, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Enter remote full path:";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(20, 184);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(150, 17);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Browse for remote path:";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // tBoxManualPath
            // 
            this.tBoxManualPath.Location = new Point(174, 144);
            this.tBoxManualPath.Name = "tBoxManualPath";
            this.tBoxManualPath.Size = new Size(317, 20);
            this.tBoxManualPath.TabIndex = 2;
            // 
            // FtpLog
            // 
            this.AcceptButton = this.btnOpen;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(517, 397);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.tBoxManualPath);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.groupControl1);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtpLog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Open Remote Access Log";
            this.FormClosed += new FormClosedEventHandler(this.FtpLog_FormClosed);
            this.Load += new EventHandler(this.FtpLog_Load);
            this.Shown += new EventHandler(this.FtpLog_Shown);
            ((ISupportInitialize)this.tBoxFtpHost.Properties).EndInit();
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.numUPDownPort).EndInit();
            ((ISupportInitialize)this.tBoxUser.Properties).EndInit();
            ((ISupportInitialize)this.tBoxManualPath.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Compares the entries' ToString text, adding two spaces in front of entries whose
        /// method_0 is false. For example, "zeta" with method_0 false and "alpha" with method_0
        /// true compare as "  zeta" against "alpha". When a space ranks below letters, those
        /// entries come first.
        /// </summary>
        public sealed class FolderFirstComparer : IComparer<GClass1>
        {
            public FolderFirstComparer()
            {}

            public int Compare(GClass1 first, GClass1 second)
            {
                string str1 = first.ToString();
                string str2 = second.ToString();
                if (!first.method_0())
                {
                    str1 = "  " + str1;
                }
                if (!second.method_0())
                {
                    str2 = "  " + str2;
                }
                return str1.CompareTo(str2);
            }
        }
    }
}
