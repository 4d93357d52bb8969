/*
 * Shows a modal dialog that asks how a log file should be read: which format to use (fixed
 * choices, a preset list of LogFormat lines, or a LogFormat line the user types), whether to read
 * every entry or only a date-time window, and an optional numeric time adjustment. Display is the
 * entry point. It builds the form, preselects a format from Prefs and shows the form modally. On
 * OK it turns the control state into out values and writes the chosen format back into Prefs. The
 * OK button checks custom input and saves the custom format list through CustomLogFormats before
 * closing. CheckedChanged handlers enable each input only while its radio button or check box is
 * on.
 */
using System;
using System.Windows.Forms;
using GARVEDEX.Parser;

namespace ApacheLogsView
{
    public sealed class LoadFileOptions : Form
    {
        private System.ComponentModel.IContainer icontainer_0;
        private RadioButton rb_combined;
        private RadioButton rb_common;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button1;
        private Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private Label label6;
        private Label label5;
        private RadioButton rb_read_dt;
        private RadioButton rb_read_all;
        private DevExpress.XtraEditors.DateEdit dtEnd;
        private DevExpress.XtraEditors.DateEdit dtStart;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Fixed preset list filled by the constructor; Display maps the selected item's exact text
        /// to a short log type name.
        /// </summary>
        private ComboBox cboxOther;
        private RadioButton rb_other;
        private RadioButton rb_w3c;
        private LinkLabel linkLabel1;
        /// <summary>
        /// The time editors supply only the time of day; dtStart and dtEnd supply only the date
        /// part of the range that Display returns.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit timeEditStart;
        private DevExpress.XtraEditors.TimeEdit timeEditEnd;
        private RadioButton rb_Custom;
        private LinkLabel linkLabel2;
        /// <summary>
        /// Editable list of user LogFormat lines, loaded from and saved to
        /// CustomLogFormats.Filename.
        /// </summary>
        private ComboBox cBoxFormatCustom;
        private Label label7;
        /// <summary>
        /// Holds the adjustment value, with two decimal places; Display reads it only when
        /// cboxAdjustDate is checked.
        /// </summary>
        private NumericUpDown numUpDownTimeAdjust;
        private CheckBox cboxAdjustDate;

        public LoadFileOptions()
        {
            this.InitializeComponent();
            // These item strings must match, character for character, the comparisons in Display.
            // An item with no matching branch leaves logType at its initial "common".
            this.cboxOther.Items.Add("Internet Information Services IIS v6");
            this.cboxOther.Items.Add("Nginx");
            this.cboxOther.Items.Add("Glassfish Application Server");
            this.cboxOther.Items.Add("LogFormat \"%v %h %l %u %t \\\"%r\\\" %>s %b\"");
            this.cboxOther.Items.Add("LogFormat \"%v %h %l %u %t \"%r\" %>s %b \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"\" cvh");
            this.cboxOther.Items.Add("LogFormat \"%h %l %u %t \"%r\" %>s %b %v \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"\"");
            this.cboxOther.Items.Add(@"LogFormat \""%h\""|\""%l\""|\""%u\""|\""%t\""|\""%r\""|\""%>s\""|\""%b\""|\""%{Referer}i\""|\""%{User-Agent}i\""");
            this.cboxOther.Items.Add("LogFormat \"%rh %u %t \"%r\" %>s %b %v \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"\"");
            this.cboxOther.Items.Add("LogFormat \"%h %l %u %t %T \\\"%r %>s %b");
            this.cboxOther.Items.Add("LogFormat \"%h %l %u %t %T \\\"%r %>s %b \\\"%{Referer}i\\\" \\\"%{User-agent}i\\\"");
            this.cboxOther.Items.Add("LogFormat \"%{X-Real-Forwarded-For}i %{Host}i %t \\\"%r\\\" %>s %b \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"");
            this.cboxOther.Items.Add("LogFormat \"%h %l %u %t \\\"%r\\\" %>s %b \\\"%{X-Forwarded-For}i\\\" \\\"%{Referer}i\\\" \\\"%{HOST}i\\\" \\\"%{User-Agent}i\\\" %I %O\" combinedio");
            this.cboxOther.Items.Add("LogFormat \"%h %t %>s %T \\\"%r\\\" %b %D \" common");
            this.cboxOther.Items.Add("LogFormat %h %l %u %t \\\"%r\\\" %>s %b \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\" %D");
            this.cboxOther.Items.Add("LogFormat %h %l %u %t \\\"%r\\\" %>s %b %D \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"");
            this.cboxOther.Items.Add("LogFormat \"%h %l %u %D %t \\\"%r\\\" %>s %b");
            this.cboxOther.SelectedIndex = 0;
            // Called directly so each combo's enabled state matches its radio button before any
            // CheckedChanged event has fired.
            this.rb_other_CheckedChanged(null, null);
            this.rb_Custom_CheckedChanged(null, null);

            var customLogs = CustomLogFormats.Load(CustomLogFormats.Filename);
            // LogFormats is checked for null and for zero entries; with no saved formats the
            // custom combo starts empty with nothing selected.
            if (customLogs.LogFormats != null && customLogs.LogFormats.Count > 0)
            {
                cBoxFormatCustom.BeginUpdate();
                foreach (string log in customLogs.LogFormats)
                {
                    cBoxFormatCustom.Items.Add(log);
                }
                cBoxFormatCustom.EndUpdate();
                cBoxFormatCustom.SelectedIndex = 0;
            }
            // Cancel is the default, so closing the window any way other than the OK button makes
            // ShowDialog return Cancel.
            DialogResult = DialogResult.Cancel;
            // Syncs the adjustment box with the check box, which starts unchecked unless the
            // designer resources say otherwise.
            cboxAdjustDate_CheckedChanged(null, null);
        }

        /// <summary>
        /// Runs when the form is first shown, which is after Display has preselected the format
        /// radio button.
        /// </summary>
        private void LoadFileOptions_Load(object sender, EventArgs e)
        {
            rb_read_all.Checked = true;
            var dtStrt = DateTime.Now.Subtract(new TimeSpan(2,0,0,0));
            var dtNow = DateTime.Now;
            // Default range: two days back at 00:00:01 through today at 23:59:59. If run on day D,
            // the range is D-2 00:00:01 to D 23:59:59.
            dtStart.DateTime = new DateTime(dtStrt.Year, dtStrt.Month, dtStrt.Day, 0, 0, 1);
            dtEnd.DateTime = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 23, 59, 59);
            timeEditStart.Time = dtStart.DateTime;
            timeEditEnd.Time = dtEnd.DateTime;
            // Called explicitly because setting Checked fires no event when rb_read_all was
            // already checked, and the date editors still need disabling.
            rb_read_all_CheckedChanged(sender, e);
            rb_other_CheckedChanged(null, null);
        }

        /// <summary>
        /// True for null, empty, or whitespace only: null, "" and "  " all count as empty.
        /// </summary>
        private static bool IsEmpty(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            return value.Trim().Length == 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Format checks apply only when the custom radio is selected; the preset and fixed
            // choices need none.
            if (rb_Custom.Checked)
            {
                if (IsEmpty(cBoxFormatCustom.Text))
                {
                    MessageBox.Show("Empty LogFormat", "Error");
                    return;
                }
                else if(!cBoxFormatCustom.Text.StartsWith("LogFormat"))
                {
                    MessageBox.Show("Custom Log Format must start with LogFormat", "Error");
                    return;                    
                }
            }

            // The list is saved on every OK whenever it has items or typed text, whichever format
            // radio is selected. Items removed with the Delete key are dropped from the file here.
            if (cBoxFormatCustom.Items.Count > 0 || !IsEmpty(cBoxFormatCustom.Text))
            {
                var customLogs = new CustomLogFormats();
                foreach (string log in cBoxFormatCustom.Items)
                {
                    if (!IsEmpty(log))
                    {
                        customLogs.AddToList(log);
                    }
                }
                // The typed text is added after the existing items, so a newly typed format is
                // saved too.
                customLogs.AddToList(cBoxFormatCustom.Text);
                CustomLogFormats.Save(CustomLogFormats.Filename, customLogs);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On OK it returns true, fills the outs from the dialog and updates prefs. On cancel it
        /// returns false: logType is "common", readAll is true, start and end are default DateTime,
        /// timeAdjustment is 0, and prefs is unchanged.
        /// </summary>
        public static bool Display(out string logType, out bool readAll, out DateTime start, out DateTime end, out double timeAdjustment, Prefs prefs)
        {
            logType = "common";
            timeAdjustment = 0;

            var logOpt = new LoadFileOptions();
            // The codes used here (0 combined, 1 common, 2 w3c, 3 preset, 4 custom) must stay in
            // step with the values written back after OK.
            switch (prefs.addlogType)
            {
                case 0:
                    logOpt.rb_combined.Checked = true;
                    break;
                case 1:
                    logOpt.rb_common.Checked = true;
                    break;
                case 2:
                    logOpt.rb_w3c.Checked = true;
                    break;
                case 3:
                    logOpt.rb_other.Checked = true;
                    if (!String.IsNullOrWhiteSpace(prefs.addlogFormat))
                    {
                        logOpt.cboxOther.SelectedItem = prefs.addlogFormat;
                    }
                    break;
                case 4:
                    logOpt.rb_Custom.Checked = true;
                    if (!String.IsNullOrWhiteSpace(prefs.addlogFormat))
                    {
                        logOpt.cBoxFormatCustom.SelectedItem = prefs.addlogFormat;
                    }
                    break;
                default:
                    logOpt.rb_common.Checked = true;
                    break;
            }

            DialogResult al = logOpt.ShowDialog();
            readAll = true;
            start = new DateTime();
            end = new DateTime();
            if (al == DialogResult.OK)
            {
                // Exactly one format radio is expected to be checked, since they share one
                // container. If none is, logType stays "common" and prefs is left as it was.
                if (logOpt.rb_common.Checked)
                {
                    prefs.addlogType = 1;
                    prefs.addlogFormat = string.Empty;
                    logType = "common";
                }
                else if (logOpt.rb_combined.Checked)
                {
                    prefs.addlogType = 0;
                    prefs.addlogFormat = string.Empty;
                    logType = "combined";
                }
                else if (logOpt.rb_w3c.Checked)
                {
                    prefs.addlogType = 2;
                    prefs.addlogFormat = string.Empty;
                    logType = "w3c";
                }
                else if (logOpt.rb_other.Checked)
                {
                    prefs.addlogType = 3;
                    // With the DropDownList style, Text equals the selected item, so the next
                    // Display call can reselect it by value.
                    prefs.addlogFormat = logOpt.cboxOther.Text;
                    // SelectedItem is dereferenced without a null check; the constructor sets
                    // index 0, so an item is selected unless something cleared it.
                    if (logOpt.cboxOther.SelectedItem.ToString()
                        == "Internet Information Services IIS v6")
                    {
                        logType = "iis6";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString() == "Nginx")
                    {
                        logType = "nginx";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "Glassfish Application Server")
                    {
                        logType = "glassfish";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%v %h %l %u %t \"%r\" %>s %b \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"\" cvh")
                    {
                        logType = "cvh";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%h %l %u %t \"%r\" %>s %b %v \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"\"")
                    {
                        logType = "cvh2";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%v %h %l %u %t \\\"%r\\\" %>s %b\"")
                    {
                        logType = "cvh1";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \\\"%h\\\"|\\\"%l\\\"|\\\"%u\\\"|\\\"%t\\\"|\\\"%r\\\"|\\\"%>s\\\"|\\\"%b\\\"|\\\"%{Referer}i\\\"|\\\"%{User-Agent}i\\\"")
                    {
                        logType = "db1";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%rh %u %t \"%r\" %>s %b %v \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"\"")
                    {
                        logType = "res1";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                     == "LogFormat \"%h %l %u %t %T \\\"%r %>s %b")
                    {
                        logType = "rest";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                     == "LogFormat \"%h %l %u %t %T \\\"%r %>s %b \\\"%{Referer}i\\\" \\\"%{User-agent}i\\\"")
                    {
                        logType = "rest2";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%{X-Real-Forwarded-For}i %{Host}i %t \\\"%r\\\" %>s %b \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"")
                    {
                        logType = "un";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%h %l %u %t \\\"%r\\\" %>s %b \\\"%{X-Forwarded-For}i\\\" \\\"%{Referer}i\\\" \\\"%{HOST}i\\\" \\\"%{User-Agent}i\\\" %I %O\" combinedio")
                    {
                        logType = "cio";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%h %t %>s %T \\\"%r\\\" %b %D \" common")
                    {
                        logType = "c1";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat %h %l %u %t \\\"%r\\\" %>s %b \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\" %D")
                    {
                        logType = "ctt";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat %h %l %u %t \\\"%r\\\" %>s %b %D \\\"%{Referer}i\\\" \\\"%{User-Agent}i\\\"")
                    {
                        logType = "cj";
                    }
                    else if (logOpt.cboxOther.SelectedItem.ToString()
                        == "LogFormat \"%h %l %u %D %t \\\"%r\\\" %>s %b")
                    {
                        logType = "cd";
                    }
                }
                else if (logOpt.rb_Custom.Checked)
                {
                    prefs.addlogType = 4;
                    prefs.addlogFormat = logOpt.cBoxFormatCustom.Text;
                    // For custom formats the log type passed back is the whole LogFormat line
                    // itself, not a short name.
                    logType = logOpt.cBoxFormatCustom.Text;
                }
                if (logOpt.rb_read_all.Checked)
                {
                    readAll = true;
                }
                else
                {
                    readAll = false;
                }
                var dtStart = logOpt.dtStart.DateTime;
                var dtEnd = logOpt.dtEnd.DateTime;
                var timeStart = logOpt.timeEditStart.Time;
                var timeEnd = logOpt.timeEditEnd.Time;
                // Joins the date from one editor with the time of day from the other, to whole
                // seconds. A start date of day D with a start time of 08:30:15 gives D 08:30:15.
                // Both are filled even when readAll is true.
                start = new DateTime(dtStart.Year,dtStart.Month, dtStart.Day,
                                    timeStart.Hour, timeStart.Minute, timeStart.Second);
                end = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day,
                                    timeEnd.Hour, timeEnd.Minute, timeEnd.Second);
                if (logOpt.cboxAdjustDate.Checked)
                {
                    // Converts the decimal control value to double; without the check box,
                    // timeAdjustment stays 0.
                    timeAdjustment = Convert.ToDouble(logOpt.numUpDownTimeAdjust.Value);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wired to both rb_read_all and rb_read_dt, so switching either way enables or disables
        /// all four range editors together.
        /// </summary>
        private void rb_read_all_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_read_all.Checked)
            {
                dtEnd.Enabled = false;
                dtStart.Enabled = false;
                timeEditEnd.Enabled = false;
                timeEditStart.Enabled = false;
            }
            else
            {
                dtEnd.Enabled = true;
                dtStart.Enabled = true;
                timeEditEnd.Enabled = true;
                timeEditStart.Enabled = true;
            }
        }

        private void rb_other_CheckedChanged(object sender, EventArgs e)
        {
            cboxOther.Enabled = rb_other.Checked;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address with the shell's default handler, normally a web browser.
            System.Diagnostics.Process.Start("http://www.logtool.example/logfiles.php");
        }

        private void rb_Custom_CheckedChanged(object sender, EventArgs e)
        {
            cBoxFormatCustom.Enabled = rb_Custom.Checked;
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.logtool.example/logformat.php");
        }

        /// <summary>
        /// Delete removes only the selected list item. The change reaches the saved file only when
        /// OK is clicked, because button1_Click rebuilds the list from Items.
        /// </summary>
        private void cBoxFormatCustom_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Delete
                && cBoxFormatCustom.SelectedIndex != -1)
            {
                cBoxFormatCustom.Items.Remove(cBoxFormatCustom.SelectedItem);
            }
        }

        private void cboxAdjustDate_CheckedChanged(object sender, EventArgs e)
        {
            numUpDownTimeAdjust.Enabled = cboxAdjustDate.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.icontainer_0 != null)
            {
                this.icontainer_0.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls from the form's resources and wires the event handlers.
        /// rb_combined, rb_common and rb_w3c have no handler of their own. Checking one of them
        /// unchecks rb_other or rb_Custom in the same group, which fires their handlers and
        /// disables the combos. Each BeginInit and SuspendLayout call is paired with an EndInit or
        /// ResumeLayout call at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadFileOptions));
            this.rb_combined = new System.Windows.Forms.RadioButton();
            this.rb_common = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cBoxFormatCustom = new System.Windows.Forms.ComboBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.rb_Custom = new System.Windows.Forms.RadioButton();
            this.rb_w3c = new System.Windows.Forms.RadioButton();
            this.cboxOther = new System.Windows.Forms.ComboBox();
            this.rb_other = new System.Windows.Forms.RadioButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.timeEditEnd = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditStart = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rb_read_dt = new System.Windows.Forms.RadioButton();
            this.rb_read_all = new System.Windows.Forms.RadioButton();
            this.dtEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtStart = new DevExpress.XtraEditors.DateEdit();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cboxAdjustDate = new System.Windows.Forms.CheckBox();
            this.numUpDownTimeAdjust = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownTimeAdjust)).BeginInit();
            this.SuspendLayout();
            // 
            // rb_combined
            // 
            resources.ApplyResources(this.rb_combined, "rb_combined");
            this.rb_combined.Name = "rb_combined";
            this.rb_combined.TabStop = true;
            this.rb_combined.UseVisualStyleBackColor = true;
            // 
            // rb_common
            // 
            resources.ApplyResources(this.rb_common, "rb_common");
            this.rb_common.Name = "rb_common";
            this.rb_common.TabStop = true;
            this.rb_common.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.Appearance.Font")));
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.cBoxFormatCustom);
            this.groupControl1.Controls.Add(this.linkLabel2);
            this.groupControl1.Controls.Add(this.rb_Custom);
            this.groupControl1.Controls.Add(this.rb_w3c);
            this.groupControl1.Controls.Add(this.cboxOther);
            this.groupControl1.Controls.Add(this.rb_other);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.rb_combined);
            this.groupControl1.Controls.Add(this.rb_common);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // cBoxFormatCustom
            // 
            this.cBoxFormatCustom.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxFormatCustom, "cBoxFormatCustom");
            this.cBoxFormatCustom.Name = "cBoxFormatCustom";
            this.cBoxFormatCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cBoxFormatCustom_KeyDown);
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // rb_Custom
            // 
            resources.ApplyResources(this.rb_Custom, "rb_Custom");
            this.rb_Custom.Name = "rb_Custom";
            this.rb_Custom.TabStop = true;
            this.rb_Custom.UseVisualStyleBackColor = true;
            this.rb_Custom.CheckedChanged += new System.EventHandler(this.rb_Custom_CheckedChanged);
            // 
            // rb_w3c
            // 
            resources.ApplyResources(this.rb_w3c, "rb_w3c");
            this.rb_w3c.Name = "rb_w3c";
            this.rb_w3c.TabStop = true;
            this.rb_w3c.UseVisualStyleBackColor = true;
            // 
            // cboxOther
            // 
            this.cboxOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboxOther, "cboxOther");
            this.cboxOther.Name = "cboxOther";
            // 
            // rb_other
            // 
            resources.ApplyResources(this.rb_other, "rb_other");
            this.rb_other.Name = "rb_other";
            this.rb_other.TabStop = true;
            this.rb_other.UseVisualStyleBackColor = true;
            this.rb_other.CheckedChanged += new System.EventHandler(this.rb_other_CheckedChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupControl2.Appearance.Font")));
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl2.AppearanceCaption.Font")));
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.numUpDownTimeAdjust);
            this.groupControl2.Controls.Add(this.cboxAdjustDate);
            this.groupControl2.Controls.Add(this.timeEditEnd);
            this.groupControl2.Controls.Add(this.timeEditStart);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Controls.Add(this.rb_read_dt);
            this.groupControl2.Controls.Add(this.rb_read_all);
            this.groupControl2.Controls.Add(this.dtEnd);
            this.groupControl2.Controls.Add(this.dtStart);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // timeEditEnd
            // 
            resources.ApplyResources(this.timeEditEnd, "timeEditEnd");
            this.timeEditEnd.Name = "timeEditEnd";
            // 
            // timeEditStart
            // 
            resources.ApplyResources(this.timeEditStart, "timeEditStart");
            this.timeEditStart.Name = "timeEditStart";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rb_read_dt
            // 
            resources.ApplyResources(this.rb_read_dt, "rb_read_dt");
            this.rb_read_dt.Name = "rb_read_dt";
            this.rb_read_dt.TabStop = true;
            this.rb_read_dt.UseVisualStyleBackColor = true;
            this.rb_read_dt.CheckedChanged += new System.EventHandler(this.rb_read_all_CheckedChanged);
            // 
            // rb_read_all
            // 
            resources.ApplyResources(this.rb_read_all, "rb_read_all");
            this.rb_read_all.Name = "rb_read_all";
            this.rb_read_all.TabStop = true;
            this.rb_read_all.UseVisualStyleBackColor = true;
            this.rb_read_all.CheckedChanged += new System.EventHandler(this.rb_read_all_CheckedChanged);
            // 
            // dtEnd
            // 
            resources.ApplyResources(this.dtEnd, "dtEnd");
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtEnd.Properties.Buttons"))))});
            this.dtEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dtStart
            // 
            resources.ApplyResources(this.dtStart, "dtStart");
            this.dtStart.Name = "dtStart";
            this.dtStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtStart.Properties.Buttons"))))});
            this.dtStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // cboxAdjustDate
            // 
            resources.ApplyResources(this.cboxAdjustDate, "cboxAdjustDate");
            this.cboxAdjustDate.Name = "cboxAdjustDate";
            this.cboxAdjustDate.UseVisualStyleBackColor = true;
            this.cboxAdjustDate.CheckedChanged += new System.EventHandler(this.cboxAdjustDate_CheckedChanged);
            // 
            // numUpDownTimeAdjust
            // 
            this.numUpDownTimeAdjust.DecimalPlaces = 2;
            resources.ApplyResources(this.numUpDownTimeAdjust, "numUpDownTimeAdjust");
            this.numUpDownTimeAdjust.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUpDownTimeAdjust.Name = "numUpDownTimeAdjust";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // LoadFileOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadFileOptions";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LoadFileOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownTimeAdjust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
