using System;
using System.Collections.Generic;

partial class LogImportDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogImportDialog));
        this.rbSERVER = new System.Windows.Forms.RadioButton();
        this.rbLOCAL = new System.Windows.Forms.RadioButton();
        this.Label3 = new System.Windows.Forms.Label();
        this.Label5 = new System.Windows.Forms.Label();
        this.Label6 = new System.Windows.Forms.Label();
        this.btnCancel = new System.Windows.Forms.Button();
        this.Label7 = new System.Windows.Forms.Label();
        this.GroupControl2 = new DevExpress.XtraEditors.GroupControl();
        this.cbCustom = new System.Windows.Forms.ComboBox();
        this.llHelp = new System.Windows.Forms.LinkLabel();
        this.rbCustom = new System.Windows.Forms.RadioButton();
        this.rbI = new System.Windows.Forms.RadioButton();
        this.cbLogFormats = new System.Windows.Forms.ComboBox();
        this.rbC = new System.Windows.Forms.RadioButton();
        this.GroupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.Label4 = new System.Windows.Forms.Label();
        this.numGMT = new System.Windows.Forms.NumericUpDown();
        this.cbGMT = new System.Windows.Forms.CheckBox();
        this.TimeEditTO = new DevExpress.XtraEditors.TimeEdit();
        this.TimeEditFROM = new DevExpress.XtraEditors.TimeEdit();
        this.era2 = new DevExpress.XtraEditors.LabelControl();
        this.era1 = new DevExpress.XtraEditors.LabelControl();
        this.Label2 = new System.Windows.Forms.Label();
        this.Label1 = new System.Windows.Forms.Label();
        this.rbDays = new System.Windows.Forms.RadioButton();
        this.rbALL = new System.Windows.Forms.RadioButton();
        this.deTIL = new DevExpress.XtraEditors.DateEdit();
        this.deFROM = new DevExpress.XtraEditors.DateEdit();
        this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
        ((System.ComponentModel.ISupportInitialize)(this.GroupControl2)).BeginInit();
        this.GroupControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.GroupControl1)).BeginInit();
        this.GroupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TimeEditTO.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TimeEditFROM.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTIL.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTIL.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFROM.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFROM.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numGMT)).BeginInit();
        this.SuspendLayout();
        // 
        // rbSERVER
        // 
        resources.ApplyResources(this.rbSERVER, "rbSERVER");
        this.rbSERVER.Name = "rbSERVER";
        this.rbSERVER.TabStop = true;
        this.rbSERVER.UseVisualStyleBackColor = true;
        // 
        // rbLOCAL
        // 
        resources.ApplyResources(this.rbLOCAL, "rbLOCAL");
        this.rbLOCAL.Name = "rbLOCAL";
        this.rbLOCAL.TabStop = true;
        this.rbLOCAL.UseVisualStyleBackColor = true;
        // 
        // Label3
        // 
        resources.ApplyResources(this.Label3, "Label3");
        this.Label3.Name = "Label3";
        // 
        // Label5
        // 
        resources.ApplyResources(this.Label5, "Label5");
        this.Label5.Name = "Label5";
        // 
        // Label6
        // 
        resources.ApplyResources(this.Label6, "Label6");
        this.Label6.Name = "Label6";
        // 
        // btnCancel
        // 
        resources.ApplyResources(this.btnCancel, "btnCancel");
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // Label7
        // 
        resources.ApplyResources(this.Label7, "Label7");
        this.Label7.Name = "Label7";
        // 
        // GroupControl2
        // 
        this.GroupControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("GroupControl2.Appearance.Font")));
        this.GroupControl2.Appearance.Options.UseFont = true;
        this.GroupControl2.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("GroupControl2.AppearanceCaption.Font")));
        this.GroupControl2.AppearanceCaption.Options.UseFont = true;
        this.GroupControl2.Controls.Add(this.cbCustom);
        this.GroupControl2.Controls.Add(this.llHelp);
        this.GroupControl2.Controls.Add(this.rbCustom);
        this.GroupControl2.Controls.Add(this.rbI);
        this.GroupControl2.Controls.Add(this.cbLogFormats);
        this.GroupControl2.Controls.Add(this.rbC);
        this.GroupControl2.Controls.Add(this.Label6);
        this.GroupControl2.Controls.Add(this.Label7);
        this.GroupControl2.Controls.Add(this.rbSERVER);
        this.GroupControl2.Controls.Add(this.rbLOCAL);
        this.GroupControl2.Controls.Add(this.Label3);
        this.GroupControl2.Controls.Add(this.Label5);
        resources.ApplyResources(this.GroupControl2, "GroupControl2");
        this.GroupControl2.Name = "GroupControl2";
        // 
        // cbCustom
        // 
        this.cbCustom.FormattingEnabled = true;
        resources.ApplyResources(this.cbCustom, "cbCustom");
        this.cbCustom.Name = "cbCustom";
        this.cbCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCustom_KeyDown);
        // 
        // llHelp
        // 
        resources.ApplyResources(this.llHelp, "llHelp");
        this.llHelp.Name = "llHelp";
        this.llHelp.TabStop = true;
        this.llHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);
        // 
        // rbCustom
        // 
        resources.ApplyResources(this.rbCustom, "rbCustom");
        this.rbCustom.Name = "rbCustom";
        this.rbCustom.TabStop = true;
        this.rbCustom.UseVisualStyleBackColor = true;
        this.rbCustom.CheckedChanged += new System.EventHandler(this.cbCustom_CheckedChanged);
        // 
        // rbI
        // 
        resources.ApplyResources(this.rbI, "rbI");
        this.rbI.Name = "rbI";
        this.rbI.TabStop = true;
        this.rbI.UseVisualStyleBackColor = true;
        // 
        // cbLogFormats
        // 
        this.cbLogFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.cbLogFormats, "cbLogFormats");
        this.cbLogFormats.Name = "cbLogFormats";
        // 
        // rbC
        // 
        resources.ApplyResources(this.rbC, "rbC");
        this.rbC.Name = "rbC";
        this.rbC.TabStop = true;
        this.rbC.UseVisualStyleBackColor = true;
        this.rbC.CheckedChanged += new System.EventHandler(this.rbSERVER_CheckedChanged);
        // 
        // GroupControl1
        // 
        this.GroupControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("GroupControl1.Appearance.Font")));
        this.GroupControl1.Appearance.Options.UseFont = true;
        this.GroupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("GroupControl1.AppearanceCaption.Font")));
        this.GroupControl1.AppearanceCaption.Options.UseFont = true;
        this.GroupControl1.Controls.Add(this.Label4);
        this.GroupControl1.Controls.Add(this.numGMT);
        this.GroupControl1.Controls.Add(this.cbGMT);
        this.GroupControl1.Controls.Add(this.TimeEditTO);
        this.GroupControl1.Controls.Add(this.TimeEditFROM);
        this.GroupControl1.Controls.Add(this.era2);
        this.GroupControl1.Controls.Add(this.era1);
        this.GroupControl1.Controls.Add(this.Label2);
        this.GroupControl1.Controls.Add(this.Label1);
        this.GroupControl1.Controls.Add(this.rbDays);
        this.GroupControl1.Controls.Add(this.rbALL);
        this.GroupControl1.Controls.Add(this.deTIL);
        this.GroupControl1.Controls.Add(this.deFROM);
        resources.ApplyResources(this.GroupControl1, "GroupControl1");
        this.GroupControl1.Name = "GroupControl1";
        // 
        // Label4
        // 
        resources.ApplyResources(this.Label4, "Label4");
        this.Label4.Name = "Label4";
        // 
        // numGMT
        // 
        this.numGMT.DecimalPlaces = 2;
        resources.ApplyResources(this.numGMT, "numGMT");
        this.numGMT.Minimum = new decimal(new int[] {
        100,
        0,
        0,
        -2147483648});
        this.numGMT.Name = "numGMT";
        // 
        // cbGMT
        // 
        resources.ApplyResources(this.cbGMT, "cbGMT");
        this.cbGMT.Name = "cbGMT";
        this.cbGMT.UseVisualStyleBackColor = true;
        this.cbGMT.CheckedChanged += new System.EventHandler(this.cbGMT_CheckedChanged);
        // 
        // TimeEditTO
        // 
        resources.ApplyResources(this.TimeEditTO, "TimeEditTO");
        this.TimeEditTO.Name = "TimeEditTO";
        // 
        // TimeEditFROM
        // 
        resources.ApplyResources(this.TimeEditFROM, "TimeEditFROM");
        this.TimeEditFROM.Name = "TimeEditFROM";
        // 
        // era2
        // 
        resources.ApplyResources(this.era2, "era2");
        this.era2.Name = "era2";
        // 
        // era1
        // 
        resources.ApplyResources(this.era1, "era1");
        this.era1.Name = "era1";
        // 
        // Label2
        // 
        resources.ApplyResources(this.Label2, "Label2");
        this.Label2.Name = "Label2";
        // 
        // Label1
        // 
        resources.ApplyResources(this.Label1, "Label1");
        this.Label1.Name = "Label1";
        // 
        // rbDays
        // 
        resources.ApplyResources(this.rbDays, "rbDays");
        this.rbDays.Name = "rbDays";
        this.rbDays.TabStop = true;
        this.rbDays.UseVisualStyleBackColor = true;
        this.rbDays.CheckedChanged += new System.EventHandler(this.Days_CheckedChanged);
        // 
        // rbALL
        // 
        resources.ApplyResources(this.rbALL, "rbALL");
        this.rbALL.Name = "rbALL";
        this.rbALL.TabStop = true;
        this.rbALL.UseVisualStyleBackColor = true;
        this.rbALL.CheckedChanged += new System.EventHandler(this.Days_CheckedChanged);
        // 
        // deTIL
        // 
        resources.ApplyResources(this.deTIL, "deTIL");
        this.deTIL.Name = "deTIL";
        this.deTIL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deTIL.Properties.Buttons"))))});
        this.deTIL.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // deFROM
        // 
        resources.ApplyResources(this.deFROM, "deFROM");
        this.deFROM.Name = "deFROM";
        this.deFROM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deFROM.Properties.Buttons"))))});
        this.deFROM.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // LinkLabel1
        // 
        resources.ApplyResources(this.LinkLabel1, "LinkLabel1");
        this.LinkLabel1.Name = "LinkLabel1";
        this.LinkLabel1.TabStop = true;
        this.LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
        // 
        // ApacheLogsView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.LinkLabel1);
        this.Controls.Add(this.GroupControl1);
        this.Controls.Add(this.GroupControl2);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "ApacheLogsView";
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.ApacheLogsView_Load);
        ((System.ComponentModel.ISupportInitialize)(this.GroupControl2)).EndInit();
        this.GroupControl2.ResumeLayout(false);
        this.GroupControl2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.GroupControl1)).EndInit();
        this.GroupControl1.ResumeLayout(false);
        this.GroupControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TimeEditTO.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TimeEditFROM.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTIL.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTIL.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFROM.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFROM.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numGMT)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.RadioButton rbSERVER;
    private System.Windows.Forms.RadioButton rbLOCAL;
    internal System.Windows.Forms.Label Label3;
    internal System.Windows.Forms.Label Label5;
    internal System.Windows.Forms.Label Label6;
    internal System.Windows.Forms.Button btnCancel;
    internal System.Windows.Forms.Label Label7;
    internal DevExpress.XtraEditors.GroupControl GroupControl2;
    internal DevExpress.XtraEditors.GroupControl GroupControl1;
    internal System.Windows.Forms.Label Label2;
    internal System.Windows.Forms.Label Label1;
    internal System.Windows.Forms.RadioButton rbDays;
    internal System.Windows.Forms.RadioButton rbALL;
    internal DevExpress.XtraEditors.DateEdit deTIL;
    internal DevExpress.XtraEditors.DateEdit deFROM;
    internal DevExpress.XtraEditors.LabelControl era2;
    internal DevExpress.XtraEditors.LabelControl era1;
    private System.Windows.Forms.ComboBox cbLogFormats;
    private System.Windows.Forms.RadioButton rbI;
    private System.Windows.Forms.RadioButton rbC;
    private System.Windows.Forms.LinkLabel LinkLabel1;
    private DevExpress.XtraEditors.TimeEdit TimeEditTO;
    private DevExpress.XtraEditors.TimeEdit TimeEditFROM;
    private System.Windows.Forms.RadioButton rbCustom;
    private System.Windows.Forms.LinkLabel llHelp;
    private System.Windows.Forms.ComboBox cbCustom;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.NumericUpDown numGMT;
    private System.Windows.Forms.CheckBox cbGMT;
}
