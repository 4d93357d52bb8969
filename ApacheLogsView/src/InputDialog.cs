/*
 * Modal prompt with up to three labelled text fields, built by InitializeComponent from the form's
 * resource file. Each static Prompt overload creates a fresh dialog and fills in the title, prompt
 * and initial texts. The one- and two-field overloads also hide the unused rows and shrink the
 * height to end below the last shown field. Each overload then shows the dialog and hands the
 * edited text back through its return value or ref parameters. The OK and Cancel handlers set
 * DialogResult and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

public sealed class InputDialog : Form {
    private IContainer components;
    private Label promptLabel;
    private Button okButton;
    private Button cancelButton;
    private TextEdit firstTextEdit;
    private TextEdit secondTextEdit;
    private Label secondLabel;
    private TextEdit thirdTextEdit;
    private Label thirdLabel;
    public InputDialog() {
        this.InitializeComponent();
    }

    /// <summary>
    /// Returns an empty string on Cancel, so callers cannot tell a cancelled prompt from an emptied
    /// field.
    /// </summary>
    public static string Prompt(string title, string label, string txt1) {
        InputDialog inputDialog = new InputDialog();
        inputDialog.Text = title;
        inputDialog.firstTextEdit.Text = txt1;
        inputDialog.promptLabel.Text = label;
        // The height is the bottom of the last visible field plus one button height plus 80: a
        // field ending at 60 with a 23-pixel button gives a form 163 high.
        inputDialog.Height = inputDialog.firstTextEdit.Bottom + inputDialog.okButton.Height + 80;
        inputDialog.secondTextEdit.Visible = false;
        inputDialog.secondLabel.Visible = false;
        inputDialog.thirdTextEdit.Visible = false;
        inputDialog.thirdLabel.Visible = false;
        if (inputDialog.ShowDialog() != DialogResult.OK) {
            return string.Empty;
        }
        return inputDialog.firstTextEdit.Text;
    }

    /// <summary>
    /// On Cancel it returns false and leaves txt1 and txt2 as passed in; only OK writes both back.
    /// </summary>
    public static bool Prompt(string title, string label, ref string txt1, string lbl2, ref string txt2) {
        InputDialog inputDialog = new InputDialog();
        inputDialog.Text = title;
        inputDialog.promptLabel.Text = label;
        inputDialog.firstTextEdit.Text = txt1;
        inputDialog.secondLabel.Text = lbl2;
        inputDialog.secondTextEdit.Text = txt2;
        inputDialog.Height = inputDialog.secondTextEdit.Bottom + inputDialog.okButton.Height + 80;
        inputDialog.thirdTextEdit.Visible = false;
        inputDialog.thirdLabel.Visible = false;
        if (inputDialog.ShowDialog() != DialogResult.OK) {
            return false;
        }
        txt1 = inputDialog.firstTextEdit.Text;
        txt2 = inputDialog.secondTextEdit.Text;
        return true;
    }

    /// <summary>
    /// All three rows stay visible, so the designer height is kept and no resizing is done.
    /// </summary>
    public static bool Prompt(string title, string label, ref string txt1, string lbl2, ref string txt2, string lbl3,
        ref string txt3) {
        InputDialog inputDialog = new InputDialog();
        inputDialog.Text = title;
        inputDialog.promptLabel.Text = label;
        inputDialog.firstTextEdit.Text = txt1;
        inputDialog.secondLabel.Text = lbl2;
        inputDialog.secondTextEdit.Text = txt2;
        inputDialog.thirdLabel.Text = lbl3;
        inputDialog.thirdTextEdit.Text = txt3;
        if (inputDialog.ShowDialog() != DialogResult.OK) {
            return false;
        }
        txt1 = inputDialog.firstTextEdit.Text;
        txt2 = inputDialog.secondTextEdit.Text;
        txt3 = inputDialog.thirdTextEdit.Text;
        return true;
    }

    /// <summary>
    /// Like the first overload, but Cancel returns false rather than an empty string, and txt1 is
    /// overwritten only on OK.
    /// </summary>
    public static bool Prompt(string title, string label, ref string txt1) {
        InputDialog inputDialog = new InputDialog();
        inputDialog.promptLabel.Text = label;
        inputDialog.Text = title;
        inputDialog.firstTextEdit.Text = txt1;
        inputDialog.secondTextEdit.Visible = false;
        inputDialog.secondLabel.Visible = false;
        inputDialog.thirdTextEdit.Visible = false;
        inputDialog.thirdLabel.Visible = false;
        inputDialog.Height = inputDialog.firstTextEdit.Bottom + inputDialog.okButton.Height + 80;
        if (inputDialog.ShowDialog() != DialogResult.OK) {
            return false;
        }
        txt1 = inputDialog.firstTextEdit.Text;
        return true;
    }

    private void OkButton_Click(object e, EventArgs f) {
        DialogResult = DialogResult.OK;
        Close();
    }

    private void CancelButton_Click(object e, EventArgs f) {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }

    /// <summary>
    /// Wraps the DevExpress editors' property setup in BeginInit/EndInit and suspends layout until
    /// every control is added. AcceptButton and CancelButton make Enter and Escape trigger OK and
    /// Cancel.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(InputDialog));
        promptLabel = new Label();
        okButton = new Button();
        cancelButton = new Button();
        firstTextEdit = new TextEdit();
        secondTextEdit = new TextEdit();
        secondLabel = new Label();
        thirdTextEdit = new TextEdit();
        thirdLabel = new Label();
        ((ISupportInitialize)firstTextEdit.Properties).BeginInit();
        ((ISupportInitialize)secondTextEdit.Properties).BeginInit();
        ((ISupportInitialize)thirdTextEdit.Properties).BeginInit();
        SuspendLayout();

        string promptLabelName = ResourceStrings.ResolveString(-1626719622);
        resources.ApplyResources(promptLabel, promptLabelName);
        promptLabel.Name = promptLabelName;

        string okButtonName = ResourceStrings.ResolveString(-1626719640);
        resources.ApplyResources(okButton, okButtonName);
        okButton.Name = okButtonName;
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkButton_Click;

        string cancelButtonName = ResourceStrings.ResolveString(-1626719681);
        resources.ApplyResources(cancelButton, cancelButtonName);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Name = cancelButtonName;
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelButton_Click;

        string firstTextEditName = ResourceStrings.ResolveString(-1626721354);
        resources.ApplyResources(firstTextEdit, firstTextEditName);
        firstTextEdit.Name = firstTextEditName;

        string secondTextEditName = ResourceStrings.ResolveString(-1626721350);
        resources.ApplyResources(secondTextEdit, secondTextEditName);
        secondTextEdit.Name = secondTextEditName;

        string secondLabelName = ResourceStrings.ResolveString(-1626719731);
        resources.ApplyResources(secondLabel, secondLabelName);
        secondLabel.Name = secondLabelName;

        string thirdTextEditName = ResourceStrings.ResolveString(-1626721458);
        resources.ApplyResources(thirdTextEdit, thirdTextEditName);
        thirdTextEdit.Name = thirdTextEditName;

        string thirdLabelName = ResourceStrings.ResolveString(-1626719341);
        resources.ApplyResources(thirdLabel, thirdLabelName);
        thirdLabel.Name = thirdLabelName;

        AcceptButton = okButton;
        resources.ApplyResources(this, ResourceStrings.ResolveString(-1626719300));
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        Controls.Add(thirdTextEdit);
        Controls.Add(thirdLabel);
        Controls.Add(secondTextEdit);
        Controls.Add(secondLabel);
        Controls.Add(firstTextEdit);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(promptLabel);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = ResourceStrings.ResolveString(-1626721454);
        ShowInTaskbar = false;
        TopMost = true;
        ((ISupportInitialize)firstTextEdit.Properties).EndInit();
        ((ISupportInitialize)secondTextEdit.Properties).EndInit();
        ((ISupportInitialize)thirdTextEdit.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
