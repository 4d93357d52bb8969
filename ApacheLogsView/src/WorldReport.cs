/*
 * Shows a rendered report image in a scrollable picture box, with a toolbar to copy it to the
 * clipboard, save it to a file, or close the window. ShowReport is the entry point: it builds the
 * form, sets the image and title, and shows the form non-modally, so the caller continues at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using GARVEDEX.Common;
using GARVEDEX.WinStore;
using DevExpress.XtraEditors;

public sealed class WorldReport : Form
{
	private IContainer components;

	private ToolStripContainer toolStripContainer1;

	private XtraScrollableControl xtraScrollableControl1;

	private ToolStrip toolStrip1;

	private PictureEdit pictureEdit1;

	private ToolStripButton toolStripButton1;

	private ToolStripButton toolStripButton2;

	private SaveFileDialog saveFileDialog;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripButton toolStripButton3;

	public WorldReport()
	{
		InitializeComponent();
	}

	public static void ShowReport(Bitmap image, string title)
	{
		new WorldReport
		{
			// The nested initializer sets Image on the picture box that the constructor has
			// already created.
			pictureEdit1 = { Image = image },
			Text = title
		}.Show();
	}

	private void toolStripButton1_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void toolStripButton2_Click(object sender, EventArgs e)
	{
		if (saveFileDialog.ShowDialog() == DialogResult.OK)
		{
			string fileName = saveFileDialog.FileName;
			// The extension is compared in lower case. Any extension other than .bmp, .jpg, .png
			// or .gif, such as .jpeg or none, is written as JPEG under the chosen name.
			string text = Path.GetExtension(fileName).ToLowerInvariant();
			if (!(text == ".bmp"))
			{
				if (!(text == ".jpg"))
				{
					if (!(text == ".png"))
					{
						if (!(text == ".gif"))
						{
							pictureEdit1.Image.Save(fileName, ImageFormat.Jpeg);
						}
						else
						{
							pictureEdit1.Image.Save(fileName, ImageFormat.Gif);
						}
					}
					else
					{
						pictureEdit1.Image.Save(fileName, ImageFormat.Png);
					}
				}
				else
				{
					pictureEdit1.Image.Save(fileName, ImageFormat.Jpeg);
				}
			}
			else
			{
				pictureEdit1.Image.Save(fileName, ImageFormat.Bmp);
			}
			MessageBox.Show(this, LocalizedResources.ResourceString285() + " " + fileName, LocalizedResources.ResourceString286(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void toolStripButton3_Click(object sender, EventArgs e)
	{
		try
		{
			// Clipboard errors are reported to the user instead of propagating; save errors above
			// are not caught.
			Clipboard.SetImage(pictureEdit1.Image);
		}
		catch
		{
			MessageBox.Show(this, "Failed to Copy to Clipboard. Please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(WorldReport));
		toolStripContainer1 = new ToolStripContainer();
		xtraScrollableControl1 = new XtraScrollableControl();
		pictureEdit1 = new PictureEdit();
		toolStrip1 = new ToolStrip();
		toolStripButton3 = new ToolStripButton();
		toolStripButton2 = new ToolStripButton();
		toolStripSeparator1 = new ToolStripSeparator();
		toolStripButton1 = new ToolStripButton();
		saveFileDialog = new SaveFileDialog();
		toolStripContainer1.ContentPanel.SuspendLayout();
		toolStripContainer1.TopToolStripPanel.SuspendLayout();
		toolStripContainer1.SuspendLayout();
		xtraScrollableControl1.SuspendLayout();
		((ISupportInitialize)pictureEdit1.Properties).BeginInit();
		toolStrip1.SuspendLayout();
		SuspendLayout();

		toolStripContainer1.ContentPanel.Controls.Add(xtraScrollableControl1);
		resources.ApplyResources(toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
		resources.ApplyResources(toolStripContainer1, "toolStripContainer1");
		toolStripContainer1.Name = "toolStripContainer1";
		toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip1);

		xtraScrollableControl1.Controls.Add(pictureEdit1);
		resources.ApplyResources(xtraScrollableControl1, "xtraScrollableControl1");
		xtraScrollableControl1.Name = "xtraScrollableControl1";

		resources.ApplyResources(pictureEdit1, "pictureEdit1");
		pictureEdit1.Name = "pictureEdit1";

		resources.ApplyResources(toolStrip1, "toolStrip1");
		toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton3, toolStripButton2, toolStripSeparator1, toolStripButton1 });
		toolStrip1.Name = "toolStrip1";

		toolStripButton3.Image = LocalizedResources.ResourceBitmap008();
		resources.ApplyResources(toolStripButton3, "toolStripButton3");
		toolStripButton3.Name = "toolStripButton3";
		toolStripButton3.Click += toolStripButton3_Click;

		toolStripButton2.Image = LocalizedResources.ResourceBitmap278();
		resources.ApplyResources(toolStripButton2, "toolStripButton2");
		toolStripButton2.Name = "toolStripButton2";
		toolStripButton2.Click += toolStripButton2_Click;

		toolStripSeparator1.Name = "toolStripSeparator1";
		resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

		toolStripButton1.Image = LocalizedResources.ResourceBitmap004();
		resources.ApplyResources(toolStripButton1, "toolStripButton1");
		toolStripButton1.Name = "toolStripButton1";
		toolStripButton1.Click += toolStripButton1_Click;

		saveFileDialog.DefaultExt = "png";
		resources.ApplyResources(saveFileDialog, "saveFileDialog1");

		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(toolStripContainer1);
		Name = "WorldReport";
		toolStripContainer1.ContentPanel.ResumeLayout(false);
		toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
		toolStripContainer1.TopToolStripPanel.PerformLayout();
		toolStripContainer1.ResumeLayout(false);
		toolStripContainer1.PerformLayout();
		xtraScrollableControl1.ResumeLayout(false);
		((ISupportInitialize)pictureEdit1.Properties).EndInit();
		toolStrip1.ResumeLayout(false);
		toolStrip1.PerformLayout();
		ResumeLayout(false);
	}
}
