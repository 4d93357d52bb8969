partial class ChartHost {
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private global::System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ChartHost));
		this.contentsToolStripContainer = new global::System.Windows.Forms.ToolStripContainer();
		this.statusStrip = new global::System.Windows.Forms.StatusStrip();
		this.toolStripStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
		this.resultRTB = new global::GARVEDEX.RTF.RichTextBoxPrint();
		this.toolStrip = new global::System.Windows.Forms.ToolStrip();
		this.copyToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.copyHeadAndBodyToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
		this.printToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.pageSetupToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.printPreviewToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
		this.closeToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.saveToolStripButton = new global::System.Windows.Forms.ToolStripButton();
		this.printPreviewDialog = new global::System.Windows.Forms.PrintPreviewDialog();
		this.printDocument = new global::System.Drawing.Printing.PrintDocument();
		this.pageSetupDialog = new global::System.Windows.Forms.PageSetupDialog();
		this.printDialog = new global::System.Windows.Forms.PrintDialog();
		this.contentsToolStripContainer.BottomToolStripPanel.SuspendLayout();
		this.contentsToolStripContainer.ContentPanel.SuspendLayout();
		this.contentsToolStripContainer.TopToolStripPanel.SuspendLayout();
		this.contentsToolStripContainer.SuspendLayout();
		this.statusStrip.SuspendLayout();
		this.toolStrip.SuspendLayout();
		this.SuspendLayout();
		// contentsToolStripContainer
		// contentsToolStripContainer.BottomToolStripPanel
		this.contentsToolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
		// contentsToolStripContainer.ContentPanel
		this.contentsToolStripContainer.ContentPanel.Controls.Add(this.resultRTB);
		resources.ApplyResources(this.contentsToolStripContainer.ContentPanel, "contentsToolStripContainer.ContentPanel");
		resources.ApplyResources(this.contentsToolStripContainer, "contentsToolStripContainer");
		this.contentsToolStripContainer.Name = "contentsToolStripContainer";
		// contentsToolStripContainer.TopToolStripPanel
		this.contentsToolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
		// statusStrip
		resources.ApplyResources(this.statusStrip, "statusStrip");
		this.statusStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
		this.statusStrip.Name = "statusStrip";
		// toolStripStatusLabel
		this.toolStripStatusLabel.Name = "toolStripStatusLabel";
		resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
		// resultRTB
		this.resultRTB.BackColor = global::System.Drawing.Color.White;
		this.resultRTB.DetectUrls = false;
		resources.ApplyResources(this.resultRTB, "resultRTB");
		this.resultRTB.Name = "resultRTB";
		this.resultRTB.ReadOnly = true;
		// toolStrip
		resources.ApplyResources(this.toolStrip, "toolStrip");
		this.toolStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripButton,
            this.copyHeadAndBodyToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator2,
            this.printToolStripButton,
            this.pageSetupToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator3,
            this.closeToolStripButton});
		this.toolStrip.Name = "toolStrip";
		// copyToolStripButton
		this.copyToolStripButton.Image = global::LocalizedResources.ResourceBitmap008();
		resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
		this.copyToolStripButton.Name = "copyToolStripButton";
		this.copyToolStripButton.Click += new global::System.EventHandler(this.copyToolStripButton_Click);
		// copyHeadAndBodyToolStripButton
		this.copyHeadAndBodyToolStripButton.Image = global::LocalizedResources.ResourceBitmap008();
		resources.ApplyResources(this.copyHeadAndBodyToolStripButton, "copyHeadAndBodyToolStripButton");
		this.copyHeadAndBodyToolStripButton.Name = "copyHeadAndBodyToolStripButton";
		this.copyHeadAndBodyToolStripButton.Click += new global::System.EventHandler(this.copyHeadAndBodyToolStripButton_Click);
		// toolStripSeparator2
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
		// printToolStripButton
		this.printToolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.printToolStripButton.Image = global::LocalizedResources.ResourceBitmap272();
		resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
		this.printToolStripButton.Name = "printToolStripButton";
		this.printToolStripButton.Click += new global::System.EventHandler(this.printToolStripButton_Click);
		// pageSetupToolStripButton
		this.pageSetupToolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.pageSetupToolStripButton.Image = global::LocalizedResources.ResourceBitmap273();
		resources.ApplyResources(this.pageSetupToolStripButton, "pageSetupToolStripButton");
		this.pageSetupToolStripButton.Name = "pageSetupToolStripButton";
		this.pageSetupToolStripButton.Click += new global::System.EventHandler(this.pageSetupToolStripButton_Click);
		// printPreviewToolStripButton
		this.printPreviewToolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.printPreviewToolStripButton.Image = global::LocalizedResources.ResourceBitmap271();
		resources.ApplyResources(this.printPreviewToolStripButton, "printPreviewToolStripButton");
		this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
		this.printPreviewToolStripButton.Click += new global::System.EventHandler(this.printPreviewToolStripButton_Click);
		// toolStripSeparator3
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
		// closeToolStripButton
		this.closeToolStripButton.Image = global::LocalizedResources.ResourceBitmap004();
		resources.ApplyResources(this.closeToolStripButton, "closeToolStripButton");
		this.closeToolStripButton.Name = "closeToolStripButton";
		this.closeToolStripButton.Click += new global::System.EventHandler(this.closeToolStripButton_Click);
		// saveToolStripButton
		this.saveToolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
		this.saveToolStripButton.Name = "saveToolStripButton";
		this.saveToolStripButton.Click += new global::System.EventHandler(this.saveToolStripButton_Click);
		// printPreviewDialog
		resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
		this.printPreviewDialog.Document = this.printDocument;
		this.printPreviewDialog.Name = "printPreviewDialog";
		// printDocument
		this.printDocument.BeginPrint += new global::System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
		this.printDocument.PrintPage += new global::System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
		// pageSetupDialog
		this.pageSetupDialog.Document = this.printDocument;
		// printDialog
		this.printDialog.Document = this.printDocument;
		this.printDialog.UseEXDialog = true;
		// ListViewer
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.contentsToolStripContainer);
		this.Name = "ListViewer";
		this.contentsToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
		this.contentsToolStripContainer.BottomToolStripPanel.PerformLayout();
		this.contentsToolStripContainer.ContentPanel.ResumeLayout(false);
		this.contentsToolStripContainer.TopToolStripPanel.ResumeLayout(false);
		this.contentsToolStripContainer.TopToolStripPanel.PerformLayout();
		this.contentsToolStripContainer.ResumeLayout(false);
		this.contentsToolStripContainer.PerformLayout();
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion

	private global::System.Windows.Forms.ToolStripContainer contentsToolStripContainer;
	private global::System.Windows.Forms.StatusStrip statusStrip;
	private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
	private global::System.Windows.Forms.ToolStrip toolStrip;
	private global::System.Windows.Forms.ToolStripButton copyToolStripButton;
	private global::System.Windows.Forms.ToolStripButton copyHeadAndBodyToolStripButton;
	private global::GARVEDEX.RTF.RichTextBoxPrint resultRTB;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private global::System.Windows.Forms.ToolStripButton printToolStripButton;
	private global::System.Windows.Forms.ToolStripButton pageSetupToolStripButton;
	private global::System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
	private global::System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
	private global::System.Windows.Forms.PageSetupDialog pageSetupDialog;
	private global::System.Windows.Forms.PrintDialog printDialog;
	private global::System.Drawing.Printing.PrintDocument printDocument;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private global::System.Windows.Forms.ToolStripButton closeToolStripButton;
	private global::System.Windows.Forms.ToolStripButton saveToolStripButton;
}
