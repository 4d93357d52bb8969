using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARVEDEX.ReportLibrary;
using DevExpress.XtraEditors;
using System.Collections;
using System.Collections.Generic;
namespace ApacheLogsView
{
    public sealed partial class RemoteLoginForm : System.Windows.Forms.Form
    {
        private bool editMode;
        private FileUtils fileUtils;
        private string selectedPath;
        public string Host;
        public string UserName;
        public string Password;
        public string RemoteDirectory;
        public int Port;
        public int TimeoutSeconds;
        public string Alias;
        private FtpHistoryList history;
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
        public sealed class EntryComparer : IComparer<RemoteEntry>
        {
            public EntryComparer()
            {
            }
            /// <summary>
            /// Files get the same resolved prefix and directories get none, so that prefix decides
            /// where files sort against folders, while names within each group still compare among
            /// themselves. Null entries throw.
            /// </summary>
            public int Compare(RemoteEntry e, RemoteEntry f)
            {
                string x = e.ToString();
                string y = f.ToString();
                if (!e.IsDirectory())
                {
                    x = ResourceStrings.ResolveString(-1626718311) + x;
                }
                if (!f.IsDirectory())
                {
                    y = ResourceStrings.ResolveString(-1626718311) + y;
                }
                // CompareTo uses the current culture, so order can vary by locale.
                return x.CompareTo(y);
            }
        }
        public RemoteLoginForm()
        {
            this.InitializeComponent();
            this.firstModeRadioButton.Checked = true;
            // CheckedChanged fires only on a change, so this call applies the mode-dependent state
            // regardless. The handler must accept null sender and args.
            this.OnModeChanged(null, null);
            // The combo must already hold at least one item, or this throws.
            this.optionComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Chaining to this() means defaults are set before editMode and the title are applied.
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
        protected override void Dispose(bool e)
        {
            if (e && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(e);
        }
    }
}
