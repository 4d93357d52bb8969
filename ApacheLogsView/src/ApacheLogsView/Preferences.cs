/*
 * A modal preferences dialog that edits a Prefs object supplied by the caller. ShowPrefForm builds
 * the form and shows it. The Load handler copies each Prefs value into a checkbox, text box,
 * numeric box, radio button or button color. OK parses the controls back into the form's pfs field
 * and closes with DialogResult.OK. Cancel closes without writing anything, so chosen colors, which
 * live only in button BackColor values, are dropped.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
#endregion

namespace ApacheLogsView
{
    public class Preferences : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox cBoxUpdates;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox cboxTruncate;
        private CheckBox cBoxMonitor;
        private CheckBox cBoxScrollLast;
        private TextBox tbRefresh;
        private Label label1;
        private Label label2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnCode1xx;
        private ColorDialog colorDialog1;
        private GroupBox groupBox1;
        private Button btnCode5xx;
        private Button btnCode2xx;
        private Button btnCode4xx;
        private Button btnCode3xx;
        private Label lbTruncateSize;
        private TextBox tbTruncateSize;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label lbTruncateExp;
        private Label label3;
        private TabPage tabPage3;
        private NumericUpDown numUPDtopNumber;
        private Label label4;
        private GroupBox groupBox4;
        private RadioButton rbStatFull;
        private RadioButton rbStatNotFull;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private GroupBox groupBox5;
        private Button btnCode5warn;
        private Button btnCode8debug;
        private Button btnCode6notice;
        private Button btnCode7info;
        private Button btnCode4error;
        private Button btnCode3crit;
        private Button btnCode2alert;
        private Button btnCode1Emerg;
        private Label label5;

        /// <summary>
        /// Read by Preferences_Load to fill the controls, written by btnOK_Click, and returned by
        /// ShowPrefForm after OK.
        /// </summary>
        private Prefs pfs;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cBoxUpdates = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboxTruncate = new System.Windows.Forms.CheckBox();
            this.cBoxMonitor = new System.Windows.Forms.CheckBox();
            this.cBoxScrollLast = new System.Windows.Forms.CheckBox();
            this.tbRefresh = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbTruncateExp = new System.Windows.Forms.Label();
            this.lbTruncateSize = new System.Windows.Forms.Label();
            this.tbTruncateSize = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbStatFull = new System.Windows.Forms.RadioButton();
            this.rbStatNotFull = new System.Windows.Forms.RadioButton();
            this.numUPDtopNumber = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnCode1Emerg = new System.Windows.Forms.Button();
            this.btnCode2alert = new System.Windows.Forms.Button();
            this.btnCode3crit = new System.Windows.Forms.Button();
            this.btnCode4error = new System.Windows.Forms.Button();
            this.btnCode7info = new System.Windows.Forms.Button();
            this.btnCode6notice = new System.Windows.Forms.Button();
            this.btnCode8debug = new System.Windows.Forms.Button();
            this.btnCode5warn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCode5xx = new System.Windows.Forms.Button();
            this.btnCode2xx = new System.Windows.Forms.Button();
            this.btnCode4xx = new System.Windows.Forms.Button();
            this.btnCode3xx = new System.Windows.Forms.Button();
            this.btnCode1xx = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUPDtopNumber)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cBoxUpdates
            // 
            this.cBoxUpdates.AutoSize = true;
            this.cBoxUpdates.Location = new System.Drawing.Point(25, 20);
            this.cBoxUpdates.Name = "cBoxUpdates";
            this.cBoxUpdates.Size = new System.Drawing.Size(210, 17);
            this.cBoxUpdates.TabIndex = 0;
            this.cBoxUpdates.Text = "Check for program updates (on startup)";
            this.cBoxUpdates.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(406, 317);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(487, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboxTruncate
            // 
            this.cboxTruncate.AutoSize = true;
            this.cboxTruncate.Location = new System.Drawing.Point(26, 52);
            this.cboxTruncate.Name = "cboxTruncate";
            this.cboxTruncate.Size = new System.Drawing.Size(129, 17);
            this.cboxTruncate.TabIndex = 1;
            this.cboxTruncate.Text = "Truncate Large Logs*";
            this.cboxTruncate.UseVisualStyleBackColor = true;
            this.cboxTruncate.CheckedChanged += new System.EventHandler(this.cboxTruncate_CheckedChanged);
            // 
            // cBoxMonitor
            // 
            this.cBoxMonitor.AutoSize = true;
            this.cBoxMonitor.Location = new System.Drawing.Point(26, 19);
            this.cBoxMonitor.Name = "cBoxMonitor";
            this.cBoxMonitor.Size = new System.Drawing.Size(136, 17);
            this.cBoxMonitor.TabIndex = 0;
            this.cBoxMonitor.Text = "Auto Monitor on startup";
            this.cBoxMonitor.UseVisualStyleBackColor = true;
            // 
            // cBoxScrollLast
            // 
            this.cBoxScrollLast.AutoSize = true;
            this.cBoxScrollLast.Location = new System.Drawing.Point(19, 35);
            this.cBoxScrollLast.Name = "cBoxScrollLast";
            this.cBoxScrollLast.Size = new System.Drawing.Size(164, 17);
            this.cBoxScrollLast.TabIndex = 0;
            this.cBoxScrollLast.Text = "Scroll to Last Entry on refresh";
            this.cBoxScrollLast.UseVisualStyleBackColor = true;
            // 
            // tbRefresh
            // 
            this.tbRefresh.Location = new System.Drawing.Point(144, 58);
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Size = new System.Drawing.Size(51, 20);
            this.tbRefresh.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Refresh every (seconds)*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 327);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "[* requires restart]";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 299);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.cBoxUpdates);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(546, 273);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbTruncateExp);
            this.groupBox3.Controls.Add(this.cBoxMonitor);
            this.groupBox3.Controls.Add(this.lbTruncateSize);
            this.groupBox3.Controls.Add(this.tbTruncateSize);
            this.groupBox3.Controls.Add(this.cboxTruncate);
            this.groupBox3.Location = new System.Drawing.Point(25, 46);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(492, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Analyze Logs";
            // 
            // lbTruncateExp
            // 
            this.lbTruncateExp.AutoSize = true;
            this.lbTruncateExp.Location = new System.Drawing.Point(44, 72);
            this.lbTruncateExp.Name = "lbTruncateExp";
            this.lbTruncateExp.Size = new System.Drawing.Size(295, 13);
            this.lbTruncateExp.TabIndex = 4;
            this.lbTruncateExp.Text = "Read only the last part of the log file to avoid processing it all.";
            // 
            // lbTruncateSize
            // 
            this.lbTruncateSize.AutoSize = true;
            this.lbTruncateSize.Location = new System.Drawing.Point(220, 52);
            this.lbTruncateSize.Name = "lbTruncateSize";
            this.lbTruncateSize.Size = new System.Drawing.Size(178, 13);
            this.lbTruncateSize.TabIndex = 2;
            this.lbTruncateSize.Text = "Load Following KB (from end of log)*";
            // 
            // tbTruncateSize
            // 
            this.tbTruncateSize.Location = new System.Drawing.Point(398, 52);
            this.tbTruncateSize.Name = "tbTruncateSize";
            this.tbTruncateSize.Size = new System.Drawing.Size(78, 20);
            this.tbTruncateSize.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cBoxScrollLast);
            this.groupBox2.Controls.Add(this.tbRefresh);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(25, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 98);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Refresh";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.labelControl1);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.numUPDtopNumber);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(546, 273);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Statistics";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(263, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(217, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "(The number of values in statistics to display)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbStatFull);
            this.groupBox4.Controls.Add(this.rbStatNotFull);
            this.groupBox4.Location = new System.Drawing.Point(44, 101);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(235, 84);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Statistics Scope";
            // 
            // rbStatFull
            // 
            this.rbStatFull.AutoSize = true;
            this.rbStatFull.Location = new System.Drawing.Point(35, 50);
            this.rbStatFull.Name = "rbStatFull";
            this.rbStatFull.Size = new System.Drawing.Size(164, 17);
            this.rbStatFull.TabIndex = 1;
            this.rbStatFull.TabStop = true;
            this.rbStatFull.Text = "Use all list (ignore active filter)";
            this.rbStatFull.UseVisualStyleBackColor = true;
            // 
            // rbStatNotFull
            // 
            this.rbStatNotFull.AutoSize = true;
            this.rbStatNotFull.Location = new System.Drawing.Point(35, 26);
            this.rbStatNotFull.Name = "rbStatNotFull";
            this.rbStatNotFull.Size = new System.Drawing.Size(91, 17);
            this.rbStatNotFull.TabIndex = 0;
            this.rbStatNotFull.TabStop = true;
            this.rbStatNotFull.Text = "Use visible list";
            this.rbStatNotFull.UseVisualStyleBackColor = true;
            // 
            // numUPDtopNumber
            // 
            this.numUPDtopNumber.Location = new System.Drawing.Point(169, 34);
            this.numUPDtopNumber.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUPDtopNumber.Name = "numUPDtopNumber";
            this.numUPDtopNumber.Size = new System.Drawing.Size(74, 20);
            this.numUPDtopNumber.TabIndex = 1;
            this.numUPDtopNumber.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Statistics Top Number";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(546, 273);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Colors";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.btnCode5warn);
            this.groupBox5.Controls.Add(this.btnCode8debug);
            this.groupBox5.Controls.Add(this.btnCode6notice);
            this.groupBox5.Controls.Add(this.btnCode7info);
            this.groupBox5.Controls.Add(this.btnCode4error);
            this.groupBox5.Controls.Add(this.btnCode3crit);
            this.groupBox5.Controls.Add(this.btnCode2alert);
            this.groupBox5.Controls.Add(this.btnCode1Emerg);
            this.groupBox5.Location = new System.Drawing.Point(295, 29);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(212, 196);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Error Log Codes";
            // 
            // btnCode1Emerg
            // 
            this.btnCode1Emerg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode1Emerg.Location = new System.Drawing.Point(24, 19);
            this.btnCode1Emerg.Name = "btnCode1Emerg";
            this.btnCode1Emerg.Size = new System.Drawing.Size(75, 23);
            this.btnCode1Emerg.TabIndex = 1;
            this.btnCode1Emerg.Text = "emerg";
            this.btnCode1Emerg.UseVisualStyleBackColor = true;
            this.btnCode1Emerg.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode2alert
            // 
            this.btnCode2alert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode2alert.Location = new System.Drawing.Point(24, 48);
            this.btnCode2alert.Name = "btnCode2alert";
            this.btnCode2alert.Size = new System.Drawing.Size(75, 23);
            this.btnCode2alert.TabIndex = 2;
            this.btnCode2alert.Text = "alert";
            this.btnCode2alert.UseVisualStyleBackColor = true;
            this.btnCode2alert.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode3crit
            // 
            this.btnCode3crit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode3crit.Location = new System.Drawing.Point(24, 77);
            this.btnCode3crit.Name = "btnCode3crit";
            this.btnCode3crit.Size = new System.Drawing.Size(75, 23);
            this.btnCode3crit.TabIndex = 3;
            this.btnCode3crit.Text = "crit";
            this.btnCode3crit.UseVisualStyleBackColor = true;
            this.btnCode3crit.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode4error
            // 
            this.btnCode4error.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode4error.Location = new System.Drawing.Point(24, 106);
            this.btnCode4error.Name = "btnCode4error";
            this.btnCode4error.Size = new System.Drawing.Size(75, 23);
            this.btnCode4error.TabIndex = 4;
            this.btnCode4error.Text = "error";
            this.btnCode4error.UseVisualStyleBackColor = true;
            this.btnCode4error.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode7info
            // 
            this.btnCode7info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode7info.Location = new System.Drawing.Point(120, 77);
            this.btnCode7info.Name = "btnCode7info";
            this.btnCode7info.Size = new System.Drawing.Size(75, 23);
            this.btnCode7info.TabIndex = 5;
            this.btnCode7info.Text = "info";
            this.btnCode7info.UseVisualStyleBackColor = true;
            this.btnCode7info.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode6notice
            // 
            this.btnCode6notice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode6notice.Location = new System.Drawing.Point(120, 48);
            this.btnCode6notice.Name = "btnCode6notice";
            this.btnCode6notice.Size = new System.Drawing.Size(75, 23);
            this.btnCode6notice.TabIndex = 6;
            this.btnCode6notice.Text = "notice";
            this.btnCode6notice.UseVisualStyleBackColor = true;
            this.btnCode6notice.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode8debug
            // 
            this.btnCode8debug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode8debug.Location = new System.Drawing.Point(120, 106);
            this.btnCode8debug.Name = "btnCode8debug";
            this.btnCode8debug.Size = new System.Drawing.Size(75, 23);
            this.btnCode8debug.TabIndex = 7;
            this.btnCode8debug.Text = "debug";
            this.btnCode8debug.UseVisualStyleBackColor = true;
            this.btnCode8debug.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode5warn
            // 
            this.btnCode5warn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode5warn.Location = new System.Drawing.Point(120, 19);
            this.btnCode5warn.Name = "btnCode5warn";
            this.btnCode5warn.Size = new System.Drawing.Size(75, 23);
            this.btnCode5warn.TabIndex = 9;
            this.btnCode5warn.Text = "warn";
            this.btnCode5warn.UseVisualStyleBackColor = true;
            this.btnCode5warn.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Error Log codes highligh colors";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnCode5xx);
            this.groupBox1.Controls.Add(this.btnCode2xx);
            this.groupBox1.Controls.Add(this.btnCode4xx);
            this.groupBox1.Controls.Add(this.btnCode3xx);
            this.groupBox1.Controls.Add(this.btnCode1xx);
            this.groupBox1.Location = new System.Drawing.Point(34, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 196);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HTTP Status Codes";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Http Status codes highligh colors";
            // 
            // btnCode5xx
            // 
            this.btnCode5xx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode5xx.Location = new System.Drawing.Point(51, 135);
            this.btnCode5xx.Name = "btnCode5xx";
            this.btnCode5xx.Size = new System.Drawing.Size(75, 23);
            this.btnCode5xx.TabIndex = 4;
            this.btnCode5xx.Text = "5xx";
            this.btnCode5xx.UseVisualStyleBackColor = true;
            this.btnCode5xx.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode2xx
            // 
            this.btnCode2xx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode2xx.Location = new System.Drawing.Point(51, 48);
            this.btnCode2xx.Name = "btnCode2xx";
            this.btnCode2xx.Size = new System.Drawing.Size(75, 23);
            this.btnCode2xx.TabIndex = 1;
            this.btnCode2xx.Text = "2xx";
            this.btnCode2xx.UseVisualStyleBackColor = true;
            this.btnCode2xx.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode4xx
            // 
            this.btnCode4xx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode4xx.Location = new System.Drawing.Point(51, 106);
            this.btnCode4xx.Name = "btnCode4xx";
            this.btnCode4xx.Size = new System.Drawing.Size(75, 23);
            this.btnCode4xx.TabIndex = 3;
            this.btnCode4xx.Text = "4xx";
            this.btnCode4xx.UseVisualStyleBackColor = true;
            this.btnCode4xx.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode3xx
            // 
            this.btnCode3xx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode3xx.Location = new System.Drawing.Point(51, 77);
            this.btnCode3xx.Name = "btnCode3xx";
            this.btnCode3xx.Size = new System.Drawing.Size(75, 23);
            this.btnCode3xx.TabIndex = 2;
            this.btnCode3xx.Text = "3xx";
            this.btnCode3xx.UseVisualStyleBackColor = true;
            this.btnCode3xx.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnCode1xx
            // 
            this.btnCode1xx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode1xx.Location = new System.Drawing.Point(51, 19);
            this.btnCode1xx.Name = "btnCode1xx";
            this.btnCode1xx.Size = new System.Drawing.Size(75, 23);
            this.btnCode1xx.TabIndex = 0;
            this.btnCode1xx.Text = "1xx";
            this.btnCode1xx.UseVisualStyleBackColor = true;
            this.btnCode1xx.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // Preferences
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(578, 352);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Preferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUPDtopNumber)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public Preferences(Prefs pfs)
        {
            //
            // Required for Windows Form Designer support
            //
            this.pfs = pfs;
            InitializeComponent();
            // Called directly so the truncate-size box and labels start out disabled, matching the
            // still-unchecked checkbox. It must follow InitializeComponent, which creates those
            // controls.
            cboxTruncate_CheckedChanged(null,null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied to pfs here, so every edit made in the dialog is discarded.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            pfs.checkupdates = cBoxUpdates.Checked;
            pfs.trunctateLogs = cboxTruncate.Checked;
            pfs.monitorAuto = cBoxMonitor.Checked;
            pfs.scroll_last = cBoxScrollLast.Checked;
            try
            {
                // Convert.ToInt32 throws on empty, non-numeric or out-of-range text, and the
                // refresh interval then falls back to 30 seconds.
                pfs.refreshtimeout = Convert.ToInt32(tbRefresh.Text);
            }
            catch
            {
                pfs.refreshtimeout = 30;
            }
            try
            {
                // The box shows kilobytes but the value is stored in bytes, e.g. "3000" becomes
                // 3072000. Unparsable text falls back to 3121152 bytes, which is 3048 KB.
                pfs.truncateSize = Convert.ToInt32(tbTruncateSize.Text)*1024;
            }
            catch 
            {
                pfs.truncateSize = 3121152;
            }

            // The numeric box accepts 5 to 100 (Minimum 5, default Maximum 100) with no decimals,
            // so this conversion is exact.
            pfs.topNumber = Convert.ToInt32(numUPDtopNumber.Value);

            // Update colors
            pfs.C1xx = btnCode1xx.BackColor;            
            pfs.C2xx = btnCode2xx.BackColor;
            pfs.C3xx = btnCode3xx.BackColor;
            pfs.C4xx = btnCode4xx.BackColor;
            pfs.C5xx = btnCode5xx.BackColor;

            // The eight error-log levels are stored in severity order, emerg to debug, as EC1 to
            // EC8.
            pfs.EC1 = btnCode1Emerg.BackColor;
            pfs.EC2 = btnCode2alert.BackColor;
            pfs.EC3 = btnCode3crit.BackColor;
            pfs.EC4 = btnCode4error.BackColor;
            pfs.EC5 = btnCode5warn.BackColor;
            pfs.EC6 = btnCode6notice.BackColor;
            pfs.EC7 = btnCode7info.BackColor;
            pfs.EC8 = btnCode8debug.BackColor;

            // The two radio buttons share groupBox4, so exactly one is checked once Load has run.
            if (rbStatFull.Checked)
            {
                pfs.statFull = true;
            }
            else
            {
                pfs.statFull = false;
            }
            // Setting DialogResult is what makes ShowDialog return OK to ShowPrefForm.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns the form's pfs only when the dialog ends with OK. Otherwise it returns the
        /// argument it was given.
        /// </summary>
        public static Prefs ShowPrefForm(Prefs pfs)
        {
            Preferences prefform = new Preferences(pfs);
            DialogResult res = prefform.ShowDialog();
            if (res == DialogResult.OK )
            {
                return prefform.pfs;
            }
            return pfs;
        }

        private void Preferences_Load(object sender, EventArgs e)
        {
            // General
            cboxTruncate.Checked = pfs.trunctateLogs;
            cBoxUpdates.Checked = pfs.checkupdates;
            cBoxMonitor.Checked = pfs.monitorAuto;
            cBoxScrollLast.Checked = pfs.scroll_last;
            tbRefresh.Text = pfs.refreshtimeout.ToString();
            
            try
            {
                // Integer division drops the remainder, e.g. 3121152 bytes shows as "3048" and
                // 1500 bytes as "1".
                int val = pfs.truncateSize / 1024;
                tbTruncateSize.Text = val.ToString();
            }
            catch (Exception)
            {
                tbTruncateSize.Text = "3024";
            }

            // Colors
            btnCode1xx.BackColor = pfs.C1xx;
            btnCode2xx.BackColor = pfs.C2xx;
            btnCode3xx.BackColor = pfs.C3xx;
            btnCode4xx.BackColor = pfs.C4xx;
            btnCode5xx.BackColor = pfs.C5xx;

            btnCode1Emerg.BackColor = pfs.EC1;
            btnCode2alert.BackColor = pfs.EC2;
            btnCode3crit.BackColor = pfs.EC3;
            btnCode4error.BackColor = pfs.EC4;
            btnCode5warn.BackColor = pfs.EC5;
            btnCode6notice.BackColor = pfs.EC6;
            btnCode7info.BackColor = pfs.EC7;
            btnCode8debug.BackColor = pfs.EC8;

            // Statistics
            numUPDtopNumber.Value = pfs.topNumber;
            // Checking one radio button unchecks the other in the same group.
            if (pfs.statFull)
                rbStatFull.Checked = true;
            else
                rbStatNotFull.Checked = true;
        }

        /// <summary>
        /// Shared by all thirteen color buttons, five HTTP status classes and eight error levels.
        /// The color dialog opens on the button's current color. The button keeps that color unless
        /// the user picks a new one with OK. The new color is held only in the button's BackColor
        /// until btnOK_Click stores it.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            colorDialog1.Color = b.BackColor;
            DialogResult dr = colorDialog1.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            b.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// The size box and both truncate labels are enabled only while truncation is checked.
        /// </summary>
        private void cboxTruncate_CheckedChanged(object sender, EventArgs e)
        {
            bool state = cboxTruncate.Checked;
            tbTruncateSize.Enabled = state;
            lbTruncateExp.Enabled = state;
            lbTruncateSize.Enabled = state;
        }
    }
}
