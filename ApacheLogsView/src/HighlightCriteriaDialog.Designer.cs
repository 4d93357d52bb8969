partial class HighlightCriteriaDialog {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose ( bool disposing ) {
        if ( disposing && ( components != null ) ) {
            components.Dispose ();
        }
        base.Dispose ( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent () {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighlightCriteriaDialog));
		this.checkBoxExclStatus = new System.Windows.Forms.CheckBox();
		this.checkBoxIncStatus = new System.Windows.Forms.CheckBox();
		this.textBoxStatus = new DevExpress.XtraEditors.TextEdit();
		this.checkBoxExclURL = new System.Windows.Forms.CheckBox();
		this.checkBoxExclIP = new System.Windows.Forms.CheckBox();
		this.checkBoxIncURL = new System.Windows.Forms.CheckBox();
		this.textBoxURL = new DevExpress.XtraEditors.TextEdit();
		this.textBoxBrowser = new DevExpress.XtraEditors.TextEdit();
		this.checkBoxIncBrowser = new System.Windows.Forms.CheckBox();
		this.checkBoxIncIP = new System.Windows.Forms.CheckBox();
		this.CancelButton = new System.Windows.Forms.Button();
		this.OkButton = new System.Windows.Forms.Button();
		this.textBoxIP = new DevExpress.XtraEditors.TextEdit();
		this.highlightColorDialog = new System.Windows.Forms.ColorDialog();
		this.OkButtonBrowser = new System.Windows.Forms.Button();
		this.OkButtonIP = new System.Windows.Forms.Button();
		this.OkButtonURL = new System.Windows.Forms.Button();
		this.OkButtonStatus = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.checkBoxExclBrowser = new System.Windows.Forms.CheckBox();
		((System.ComponentModel.ISupportInitialize)(this.textBoxStatus.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxURL.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxBrowser.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxIP.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// checkBoxExclStatus
		// 
		this.checkBoxExclStatus.AutoSize = true;
		this.checkBoxExclStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
		this.checkBoxExclStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxExclStatus.Location = new System.Drawing.Point(104, 220);
		this.checkBoxExclStatus.Name = "checkBoxExclStatus";
		this.checkBoxExclStatus.Size = new System.Drawing.Size(52, 17);
		this.checkBoxExclStatus.TabIndex = 29;
		this.checkBoxExclStatus.Text = "Incl.";
		this.checkBoxExclStatus.UseVisualStyleBackColor = true;
		// 
		// checkBoxIncStatus
		// 
		this.checkBoxIncStatus.AutoSize = true;
		this.checkBoxIncStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxIncStatus.Location = new System.Drawing.Point(29, 220);
		this.checkBoxIncStatus.Name = "checkBoxIncStatus";
		this.checkBoxIncStatus.Size = new System.Drawing.Size(80, 17);
		this.checkBoxIncStatus.TabIndex = 27;
		this.checkBoxIncStatus.Text = "Highlight:";
		this.checkBoxIncStatus.UseVisualStyleBackColor = true;
		this.checkBoxIncStatus.CheckedChanged += new System.EventHandler(this.OnHighlightStatusCheckedChanged);
		// 
		// textBoxStatus
		// 
		this.textBoxStatus.Location = new System.Drawing.Point(29, 243);
		this.textBoxStatus.Name = "textBoxStatus";
		this.textBoxStatus.Size = new System.Drawing.Size(461, 20);
		this.textBoxStatus.TabIndex = 28;
		// 
		// checkBoxExclURL
		// 
		this.checkBoxExclURL.AutoSize = true;
		this.checkBoxExclURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
		this.checkBoxExclURL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxExclURL.Location = new System.Drawing.Point(104, 168);
		this.checkBoxExclURL.Name = "checkBoxExclURL";
		this.checkBoxExclURL.Size = new System.Drawing.Size(52, 17);
		this.checkBoxExclURL.TabIndex = 26;
		this.checkBoxExclURL.Text = "Incl.";
		this.checkBoxExclURL.UseVisualStyleBackColor = true;
		// 
		// checkBoxExclIP
		// 
		this.checkBoxExclIP.AutoSize = true;
		this.checkBoxExclIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
		this.checkBoxExclIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxExclIP.Location = new System.Drawing.Point(104, 46);
		this.checkBoxExclIP.Name = "checkBoxExclIP";
		this.checkBoxExclIP.Size = new System.Drawing.Size(52, 17);
		this.checkBoxExclIP.TabIndex = 25;
		this.checkBoxExclIP.Text = "Incl.";
		this.checkBoxExclIP.UseVisualStyleBackColor = true;
		// 
		// checkBoxIncURL
		// 
		this.checkBoxIncURL.AutoSize = true;
		this.checkBoxIncURL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxIncURL.Location = new System.Drawing.Point(29, 168);
		this.checkBoxIncURL.Name = "checkBoxIncURL";
		this.checkBoxIncURL.Size = new System.Drawing.Size(63, 17);
		this.checkBoxIncURL.TabIndex = 23;
		this.checkBoxIncURL.Text = ResourceStrings.ResolveString(-1626722720);
		this.checkBoxIncURL.UseVisualStyleBackColor = true;
		this.checkBoxIncURL.CheckedChanged += new System.EventHandler(this.OnHighlightURLCheckedChanged);
		// 
		// textBoxURL
		// 
		this.textBoxURL.Location = new System.Drawing.Point(29, 191);
		this.textBoxURL.Name = "textBoxURL";
		this.textBoxURL.Size = new System.Drawing.Size(461, 20);
		this.textBoxURL.TabIndex = 24;
		// 
		// textBoxBrowser
		// 
		this.textBoxBrowser.Location = new System.Drawing.Point(29, 130);
		this.textBoxBrowser.Name = "textBoxBrowser";
		this.textBoxBrowser.Size = new System.Drawing.Size(461, 20);
		this.textBoxBrowser.TabIndex = 20;
		// 
		// checkBoxIncBrowser
		// 
		this.checkBoxIncBrowser.AutoSize = true;
		this.checkBoxIncBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxIncBrowser.Location = new System.Drawing.Point(28, 105);
		this.checkBoxIncBrowser.Name = "checkBoxIncBrowser";
		this.checkBoxIncBrowser.Size = new System.Drawing.Size(79, 17);
		this.checkBoxIncBrowser.TabIndex = 19;
		this.checkBoxIncBrowser.Text = ResourceStrings.ResolveString(-1626722702);
		this.checkBoxIncBrowser.UseVisualStyleBackColor = true;
		this.checkBoxIncBrowser.CheckedChanged += new System.EventHandler(this.OnHighlightBrowserCheckedChanged);
		// 
		// checkBoxIncIP
		// 
		this.checkBoxIncIP.AutoSize = true;
		this.checkBoxIncIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxIncIP.Location = new System.Drawing.Point(29, 46);
		this.checkBoxIncIP.Name = "checkBoxIncIP";
		this.checkBoxIncIP.Size = new System.Drawing.Size(68, 17);
		this.checkBoxIncIP.TabIndex = 17;
		this.checkBoxIncIP.Text = ResourceStrings.ResolveString(-1626722815);
		this.checkBoxIncIP.UseVisualStyleBackColor = true;
		this.checkBoxIncIP.CheckedChanged += new System.EventHandler(this.OnHighlightIPCheckedChanged);
		// 
		// CancelButton
		// 
		this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.CancelButton.Location = new System.Drawing.Point(506, 291);
		this.CancelButton.Name = "CancelButton";
		this.CancelButton.Size = new System.Drawing.Size(75, 23);
		this.CancelButton.TabIndex = 22;
		this.CancelButton.Text = "Cancel";
		this.CancelButton.UseVisualStyleBackColor = true;
		this.CancelButton.Click += new System.EventHandler(this.OnCancelClicked);
		// 
		// OkButton
		// 
		this.OkButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OkButton.Location = new System.Drawing.Point(415, 291);
		this.OkButton.Name = "OkButton";
		this.OkButton.Size = new System.Drawing.Size(75, 23);
		this.OkButton.TabIndex = 21;
		this.OkButton.Text = "OK";
		this.OkButton.UseVisualStyleBackColor = true;
		this.OkButton.Click += new System.EventHandler(this.OnOKClicked);
		// 
		// textBoxIP
		// 
		this.textBoxIP.Location = new System.Drawing.Point(29, 69);
		this.textBoxIP.Name = "textBoxIP";
		this.textBoxIP.Size = new System.Drawing.Size(461, 20);
		this.textBoxIP.TabIndex = 18;
		// 
		// highlightColorDialog
		// 
		this.highlightColorDialog.AnyColor = true;
		// 
		// OkButtonBrowser
		// 
		this.OkButtonBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.OkButtonBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OkButtonBrowser.Location = new System.Drawing.Point(523, 127);
		this.OkButtonBrowser.Name = "OkButtonBrowser";
		this.OkButtonBrowser.Size = new System.Drawing.Size(75, 23);
		this.OkButtonBrowser.TabIndex = 30;
		this.OkButtonBrowser.Text = "Select...";
		this.OkButtonBrowser.UseVisualStyleBackColor = true;
		this.OkButtonBrowser.Click += new System.EventHandler(this.OnItemColorButtonClicked);
		// 
		// OkButtonIP
		// 
		this.OkButtonIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.OkButtonIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OkButtonIP.Location = new System.Drawing.Point(523, 67);
		this.OkButtonIP.Name = "OkButtonIP";
		this.OkButtonIP.Size = new System.Drawing.Size(75, 23);
		this.OkButtonIP.TabIndex = 31;
		this.OkButtonIP.Text = "Select...";
		this.OkButtonIP.UseVisualStyleBackColor = true;
		this.OkButtonIP.Click += new System.EventHandler(this.OnItemColorButtonClicked);
		// 
		// OkButtonURL
		// 
		this.OkButtonURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.OkButtonURL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OkButtonURL.Location = new System.Drawing.Point(523, 188);
		this.OkButtonURL.Name = "OkButtonURL";
		this.OkButtonURL.Size = new System.Drawing.Size(75, 23);
		this.OkButtonURL.TabIndex = 32;
		this.OkButtonURL.Text = "Select...";
		this.OkButtonURL.UseVisualStyleBackColor = true;
		this.OkButtonURL.Click += new System.EventHandler(this.OnItemColorButtonClicked);
		// 
		// OkButtonStatus
		// 
		this.OkButtonStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.OkButtonStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OkButtonStatus.Location = new System.Drawing.Point(523, 241);
		this.OkButtonStatus.Name = "OkButtonStatus";
		this.OkButtonStatus.Size = new System.Drawing.Size(75, 23);
		this.OkButtonStatus.TabIndex = 33;
		this.OkButtonStatus.Text = "Select...";
		this.OkButtonStatus.UseVisualStyleBackColor = true;
		this.OkButtonStatus.Click += new System.EventHandler(this.OnItemColorButtonClicked);
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 9);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(266, 13);
		this.label1.TabIndex = 34;
		this.label1.Text = "*Highlight first, include second if you want both to work";
		// 
		// checkBoxExclBrowser
		// 
		this.checkBoxExclBrowser.AutoSize = true;
		this.checkBoxExclBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
		this.checkBoxExclBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.checkBoxExclBrowser.Location = new System.Drawing.Point(104, 105);
		this.checkBoxExclBrowser.Name = "checkBoxExclBrowser";
		this.checkBoxExclBrowser.Size = new System.Drawing.Size(52, 17);
		this.checkBoxExclBrowser.TabIndex = 35;
		this.checkBoxExclBrowser.Text = "Incl.";
		this.checkBoxExclBrowser.UseVisualStyleBackColor = true;
		// 
		// HighlightCriteriaDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(620, 326);
		this.Controls.Add(this.checkBoxExclBrowser);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.OkButtonStatus);
		this.Controls.Add(this.OkButtonURL);
		this.Controls.Add(this.OkButtonIP);
		this.Controls.Add(this.OkButtonBrowser);
		this.Controls.Add(this.checkBoxExclStatus);
		this.Controls.Add(this.checkBoxIncStatus);
		this.Controls.Add(this.textBoxStatus);
		this.Controls.Add(this.checkBoxExclURL);
		this.Controls.Add(this.checkBoxExclIP);
		this.Controls.Add(this.checkBoxIncURL);
		this.Controls.Add(this.textBoxURL);
		this.Controls.Add(this.textBoxBrowser);
		this.Controls.Add(this.checkBoxIncBrowser);
		this.Controls.Add(this.checkBoxIncIP);
		this.Controls.Add(this.CancelButton);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.textBoxIP);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "HighlightCriteriaDialog";
		this.Text = "Highlight";
		((System.ComponentModel.ISupportInitialize)(this.textBoxStatus.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxURL.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxBrowser.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.textBoxIP.Properties)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

    }

    #endregion

	private System.Windows.Forms.CheckBox checkBoxExclStatus;
	private System.Windows.Forms.CheckBox checkBoxIncStatus;
	private DevExpress.XtraEditors.TextEdit textBoxStatus;
	private System.Windows.Forms.CheckBox checkBoxExclURL;
	private System.Windows.Forms.CheckBox checkBoxExclIP;
	private System.Windows.Forms.CheckBox checkBoxIncURL;
	private DevExpress.XtraEditors.TextEdit textBoxURL;
	private DevExpress.XtraEditors.TextEdit textBoxBrowser;
	private System.Windows.Forms.CheckBox checkBoxIncBrowser;
	private System.Windows.Forms.CheckBox checkBoxIncIP;
	private System.Windows.Forms.Button CancelButton;
	private System.Windows.Forms.Button OkButton;
	private DevExpress.XtraEditors.TextEdit textBoxIP;
	private System.Windows.Forms.ColorDialog highlightColorDialog;
	private System.Windows.Forms.Button OkButtonBrowser;
	private System.Windows.Forms.Button OkButtonIP;
	private System.Windows.Forms.Button OkButtonURL;
	private System.Windows.Forms.Button OkButtonStatus;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.CheckBox checkBoxExclBrowser;

}
