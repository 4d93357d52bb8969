/*
 * A modal dialog for editing one highlight rule for log lines. Each of four columns (IP address,
 * request, referer, user agent) has a row with an enable box, a "regex" box, a text field and a
 * color button. The button's back color holds the chosen color. EditCriteria loads the rule into
 * the row for its column, shows the dialog, and on OK writes the rule back from the checked rows.
 * The CheckedChanged handlers enable each row's other controls only while its enable box is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using DevExpress.XtraEditors;

public sealed class LogLineColor : Form
{
	private IContainer components;

	private CheckBox cBoxRegexUserAgent;

	private CheckBox cBoxUserAgent;

	private TextEdit tBoxUserAgent;

	private CheckBox cBoxRegexReferer;

	private CheckBox cBoxRegexRequest;

	private CheckBox cBoxReferrer;

	private TextEdit tBoxReferrer;

	private TextEdit tBoxIP;

	private CheckBox cBoxIP;

	private CheckBox cBoxRequest;

	private Button btnCancel;

	private Button btnApply;

	private TextEdit tBoxRequest;

	/// <summary>
	/// Shared by all four color buttons; it is seeded with the clicked button's current color each
	/// time it opens.
	/// </summary>
	private ColorDialog colorDialog;

	private Button btnIPColor;

	private Button btnRequestColor;

	private Button btnRefererColor;

	private Button btnUserAgentColor;

	private Label label1;

	private CheckBox cBoxRegexIPAddress;

	public LogLineColor()
	{
		InitializeComponent();
		// The handlers ignore their arguments, so calling them with nulls makes each row's enabled
		// state match its unchecked box at startup; later changes to Checked raise the events on
		// their own.
		cBoxRequest_CheckedChanged(null, null);
		cBoxIP_CheckedChanged(null, null);
		cBoxUserAgent_CheckedChanged(null, null);
		cBoxReferrer_CheckedChanged(null, null);
	}

	/// <summary>
	/// Handles all four color buttons (wired in SetupColorButton), so it works on the sender rather
	/// than a named field; cancelling the picker leaves the button's color unchanged.
	/// </summary>
	private void btnUserAgentColor_Click(object sender, EventArgs e)
	{
		Button button = sender as Button;
		if (button != null)
		{
			colorDialog.Color = button.BackColor;
			if (colorDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			button.BackColor = colorDialog.Color;
		}
	}

	private void btnApply_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.OK;
		Close();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}

	/// <summary>
	/// Maps a rule's include type onto a row's two boxes: Exclude checks both, Include checks only
	/// the enable box, and any other value clears both; GetIncludeType reverses this.
	/// </summary>
	private static void SetIncludeType(IncludeExcludeIgnore includeType, CheckBox enabledBox, CheckBox regexBox)
	{
		if (includeType == IncludeExcludeIgnore.Exclude)
		{
			enabledBox.Checked = true;
			regexBox.Checked = true;
			return;
		}
		if (includeType == IncludeExcludeIgnore.Include)
		{
			enabledBox.Checked = true;
			regexBox.Checked = false;
			return;
		}
		enabledBox.Checked = false;
		regexBox.Checked = false;
	}

	/// <summary>
	/// Both boxes checked gives Exclude and only the enable box gives Include; the regex box alone,
	/// with the enable box clear, still gives Ignore.
	/// </summary>
	private static IncludeExcludeIgnore GetIncludeType(CheckBox enabledBox, CheckBox regexBox)
	{
		IncludeExcludeIgnore includeType = IncludeExcludeIgnore.Ignore;
		if (enabledBox.Checked && regexBox.Checked)
		{
			includeType = IncludeExcludeIgnore.Exclude;
		}
		else if (enabledBox.Checked)
		{
			includeType = IncludeExcludeIgnore.Include;
		}
		return includeType;
	}

	/// <summary>
	/// Only the row matching criteria.Column is filled in, and the other rows start empty and
	/// unchecked. The criteria is written only when the dialog returns OK, so on Cancel its fields
	/// stay as they were.
	/// </summary>
	public static DialogResult EditCriteria(ref HighlightColorCriteria criteria, bool allowAllColumns)
	{
		LogLineColor dialog = new LogLineColor();
		if (criteria.Column == LogLineCriteria.IP)
		{
			dialog.btnIPColor.BackColor = criteria.ColorCode;
			dialog.tBoxIP.Text = criteria.Criteria;
			SetIncludeType(criteria.IncludeType, dialog.cBoxIP, dialog.cBoxRegexIPAddress);
		}
		if (criteria.Column == LogLineCriteria.Request)
		{
			dialog.btnRequestColor.BackColor = criteria.ColorCode;
			dialog.tBoxRequest.Text = criteria.Criteria;
			SetIncludeType(criteria.IncludeType, dialog.cBoxRequest, dialog.cBoxRegexRequest);
		}
		if (criteria.Column == LogLineCriteria.UserAgent)
		{
			dialog.tBoxUserAgent.Text = criteria.Criteria;
			dialog.btnUserAgentColor.BackColor = criteria.ColorCode;
			SetIncludeType(criteria.IncludeType, dialog.cBoxUserAgent, dialog.cBoxRegexUserAgent);
		}
		if (criteria.Column == LogLineCriteria.Referer)
		{
			dialog.btnRefererColor.BackColor = criteria.ColorCode;
			dialog.tBoxReferrer.Text = criteria.Criteria;
			SetIncludeType(criteria.IncludeType, dialog.cBoxReferrer, dialog.cBoxRegexReferer);
		}
		// With allowAllColumns false the user can toggle only the IP row; the other enable boxes
		// keep whatever checked state the loaded rule gave them.
		if (!allowAllColumns)
		{
			dialog.cBoxRequest.Enabled = false;
			dialog.cBoxReferrer.Enabled = false;
			dialog.cBoxUserAgent.Enabled = false;
		}
		// Blocks until the dialog closes; OK comes only from the OK button's handler, while the
		// Cancel button or closing the window yields Cancel.
		DialogResult result = dialog.ShowDialog();
		if (result == DialogResult.OK)
		{
			// Rows are read in the order IP, Request, Referer, UserAgent and each checked row
			// overwrites all four fields, so the last checked row wins; for example, with IP and
			// UserAgent both checked a UserAgent rule is stored. With no row checked the rule is
			// left unchanged.
			if (dialog.cBoxIP.Checked)
			{
				criteria.Column = LogLineCriteria.IP;
				criteria.ColorCode = dialog.btnIPColor.BackColor;
				criteria.Criteria = dialog.tBoxIP.Text;
				criteria.IncludeType = GetIncludeType(dialog.cBoxIP, dialog.cBoxRegexIPAddress);
			}
			if (dialog.cBoxRequest.Checked)
			{
				criteria.Column = LogLineCriteria.Request;
				criteria.ColorCode = dialog.btnRequestColor.BackColor;
				criteria.Criteria = dialog.tBoxRequest.Text;
				criteria.IncludeType = GetIncludeType(dialog.cBoxRequest, dialog.cBoxRegexRequest);
			}
			if (dialog.cBoxReferrer.Checked)
			{
				criteria.Column = LogLineCriteria.Referer;
				criteria.ColorCode = dialog.btnRefererColor.BackColor;
				criteria.Criteria = dialog.tBoxReferrer.Text;
				criteria.IncludeType = GetIncludeType(dialog.cBoxReferrer, dialog.cBoxRegexReferer);
			}
			if (dialog.cBoxUserAgent.Checked)
			{
				criteria.Column = LogLineCriteria.UserAgent;
				criteria.ColorCode = dialog.btnUserAgentColor.BackColor;
				criteria.Criteria = dialog.tBoxUserAgent.Text;
				criteria.IncludeType = GetIncludeType(dialog.cBoxUserAgent, dialog.cBoxRegexUserAgent);
			}
		}
		return result;
	}

	private void cBoxRequest_CheckedChanged(object sender, EventArgs e)
	{
		cBoxRegexRequest.Enabled = cBoxRequest.Checked;
		tBoxRequest.Enabled = cBoxRequest.Checked;
		btnRequestColor.Enabled = cBoxRequest.Checked;
	}

	private void cBoxIP_CheckedChanged(object sender, EventArgs e)
	{
		cBoxRegexIPAddress.Enabled = cBoxIP.Checked;
		tBoxIP.Enabled = cBoxIP.Checked;
		btnIPColor.Enabled = cBoxIP.Checked;
	}

	private void cBoxReferrer_CheckedChanged(object sender, EventArgs e)
	{
		cBoxRegexReferer.Enabled = cBoxReferrer.Checked;
		tBoxReferrer.Enabled = cBoxReferrer.Checked;
		btnRefererColor.Enabled = cBoxReferrer.Checked;
	}

	private void cBoxUserAgent_CheckedChanged(object sender, EventArgs e)
	{
		cBoxRegexUserAgent.Enabled = cBoxUserAgent.Checked;
		tBoxUserAgent.Enabled = cBoxUserAgent.Checked;
		btnUserAgentColor.Enabled = cBoxUserAgent.Checked;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Every regex box is italic, 52 by 17 and labelled "regex"; only the name, position and tab
	/// order differ.
	/// </summary>
	private static void SetupRegexBox(CheckBox box, string name, int x, int y, int tabIndex)
	{
		box.AutoSize = true;
		box.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic);
		box.ImeMode = ImeMode.NoControl;
		box.Location = new Point(x, y);
		box.Name = name;
		box.Size = new Size(52, 17);
		box.TabIndex = tabIndex;
		box.Text = "regex";
		box.UseVisualStyleBackColor = true;
	}

	/// <summary>
	/// Also attaches the row's CheckedChanged handler, which keeps the row's controls enabled or
	/// disabled after construction.
	/// </summary>
	private static void SetupColumnBox(CheckBox box, string name, string text, int x, int y, int width, int tabIndex, EventHandler handler)
	{
		box.AutoSize = true;
		box.ImeMode = ImeMode.NoControl;
		box.Location = new Point(x, y);
		box.Name = name;
		box.Size = new Size(width, 17);
		box.TabIndex = tabIndex;
		box.Text = text;
		box.UseVisualStyleBackColor = true;
		box.CheckedChanged += handler;
	}

	private static void SetupTextEdit(TextEdit edit, string name, int y, int tabIndex)
	{
		edit.Location = new Point(29, y);
		edit.Name = name;
		edit.Size = new Size(461, 20);
		edit.TabIndex = tabIndex;
	}

	/// <summary>
	/// An instance method because it hooks the shared instance click handler; all color buttons sit
	/// in one column at x 523.
	/// </summary>
	private void SetupColorButton(Button button, string name, int y, int tabIndex)
	{
		button.FlatStyle = FlatStyle.Flat;
		button.ImeMode = ImeMode.NoControl;
		button.Location = new Point(523, y);
		button.Name = name;
		button.Size = new Size(75, 23);
		button.TabIndex = tabIndex;
		button.Text = "Color";
		button.UseVisualStyleBackColor = true;
		button.Click += btnUserAgentColor_Click;
	}

	/// <summary>
	/// Builds and places every control; the TextEdit property blocks stay between BeginInit and
	/// EndInit, and layout is suspended until all controls are added.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LogLineColor));
		cBoxRegexUserAgent = new CheckBox();
		cBoxUserAgent = new CheckBox();
		tBoxUserAgent = new TextEdit();
		cBoxRegexReferer = new CheckBox();
		cBoxRegexRequest = new CheckBox();
		cBoxReferrer = new CheckBox();
		tBoxReferrer = new TextEdit();
		tBoxIP = new TextEdit();
		cBoxIP = new CheckBox();
		cBoxRequest = new CheckBox();
		btnCancel = new Button();
		btnApply = new Button();
		tBoxRequest = new TextEdit();
		colorDialog = new ColorDialog();
		btnIPColor = new Button();
		btnRequestColor = new Button();
		btnRefererColor = new Button();
		btnUserAgentColor = new Button();
		label1 = new Label();
		cBoxRegexIPAddress = new CheckBox();
		((ISupportInitialize)tBoxUserAgent.Properties).BeginInit();
		((ISupportInitialize)tBoxReferrer.Properties).BeginInit();
		((ISupportInitialize)tBoxIP.Properties).BeginInit();
		((ISupportInitialize)tBoxRequest.Properties).BeginInit();
		SuspendLayout();

		SetupRegexBox(cBoxRegexUserAgent, "cBoxRegexUserAgent", 104, 220, 29);
		SetupColumnBox(cBoxUserAgent, "cBoxUserAgent", "UserAgent", 29, 220, 80, 27, cBoxUserAgent_CheckedChanged);
		SetupTextEdit(tBoxUserAgent, "tBoxUserAgent", 243, 28);
		SetupRegexBox(cBoxRegexReferer, "cBoxRegexReferer", 104, 168, 26);
		SetupRegexBox(cBoxRegexRequest, "cBoxRegexRequest", 104, 46, 25);
		SetupColumnBox(cBoxReferrer, "cBoxReferrer", "Referer", 29, 168, 63, 23, cBoxReferrer_CheckedChanged);
		SetupTextEdit(tBoxReferrer, "tBoxReferrer", 191, 24);
		SetupTextEdit(tBoxIP, "tBoxIP", 130, 20);
		SetupColumnBox(cBoxIP, "cBoxIP", "IP Address", 28, 105, 79, 19, cBoxIP_CheckedChanged);
		SetupColumnBox(cBoxRequest, "cBoxRequest", "Request", 29, 46, 68, 17, cBoxRequest_CheckedChanged);

		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.ImeMode = ImeMode.NoControl;
		btnCancel.Location = new Point(506, 291);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(75, 23);
		btnCancel.TabIndex = 22;
		btnCancel.Text = "Cancel";
		btnCancel.UseVisualStyleBackColor = true;
		btnCancel.Click += btnCancel_Click;

		btnApply.ImeMode = ImeMode.NoControl;
		btnApply.Location = new Point(415, 291);
		btnApply.Name = "btnApply";
		btnApply.Size = new Size(75, 23);
		btnApply.TabIndex = 21;
		btnApply.Text = "OK";
		btnApply.UseVisualStyleBackColor = true;
		btnApply.Click += btnApply_Click;

		SetupTextEdit(tBoxRequest, "tBoxRequest", 69, 18);
		colorDialog.AnyColor = true;

		SetupColorButton(btnIPColor, "btnIPColor", 127, 30);
		SetupColorButton(btnRequestColor, "btnRequestColor", 67, 31);
		SetupColorButton(btnRefererColor, "btnRefererColor", 188, 32);
		SetupColorButton(btnUserAgentColor, "btnUserAgentColor", 241, 33);

		label1.AutoSize = true;
		label1.Location = new Point(12, 9);
		label1.Name = "label1";
		label1.Size = new Size(266, 13);
		label1.TabIndex = 34;
		label1.Text = "Select a criteria from below and the color to apply.";

		SetupRegexBox(cBoxRegexIPAddress, "cBoxRegexIPAddress", 104, 105, 35);

		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(620, 326);
		Controls.Add(cBoxRegexIPAddress);
		Controls.Add(label1);
		Controls.Add(btnUserAgentColor);
		Controls.Add(btnRefererColor);
		Controls.Add(btnRequestColor);
		Controls.Add(btnIPColor);
		Controls.Add(cBoxRegexUserAgent);
		Controls.Add(cBoxUserAgent);
		Controls.Add(tBoxUserAgent);
		Controls.Add(cBoxRegexReferer);
		Controls.Add(cBoxRegexRequest);
		Controls.Add(cBoxReferrer);
		Controls.Add(tBoxReferrer);
		Controls.Add(tBoxIP);
		Controls.Add(cBoxIP);
		Controls.Add(cBoxRequest);
		Controls.Add(btnCancel);
		Controls.Add(btnApply);
		Controls.Add(tBoxRequest);
		Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "LogLineColor";
		Text = "Highlight Criteria";
		((ISupportInitialize)tBoxUserAgent.Properties).EndInit();
		((ISupportInitialize)tBoxReferrer.Properties).EndInit();
		((ISupportInitialize)tBoxIP.Properties).EndInit();
		((ISupportInitialize)tBoxRequest.Properties).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
