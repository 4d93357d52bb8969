using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// Designer part of the find dialog: one check box per criterion (request, IP address, referrer,
// date) and the search direction.
public sealed partial class FilterForm {
    private void InitializeComponent() {
        this.firstCheckBox = new CheckBox();
        this.firstTextEdit = new TextEdit();
        this.secondCheckBox = new CheckBox();
        this.secondTextEdit = new TextEdit();
        this.fourthCheckBox = new CheckBox();
        this.thirdTextEdit = new TextEdit();
        this.thirdCheckBox = new CheckBox();
        this.operatorComboBox = new ComboBox();
        this.datePicker = new DateTimePicker();
        this.groupBox = new GroupBox();
        this.firstRadioButton = new RadioButton();
        this.secondRadioButton = new RadioButton();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.groupBox.SuspendLayout();
        this.SuspendLayout();
        this.firstCheckBox.Location = new Point(12, 14);
        this.firstCheckBox.Size = new Size(100, 20);
        this.firstCheckBox.Text = "Request";
        this.firstTextEdit.Location = new Point(120, 14);
        this.firstTextEdit.Size = new Size(285, 20);
        this.secondCheckBox.Location = new Point(12, 44);
        this.secondCheckBox.Size = new Size(100, 20);
        this.secondCheckBox.Text = "IP address";
        this.secondTextEdit.Location = new Point(120, 44);
        this.secondTextEdit.Size = new Size(285, 20);
        this.fourthCheckBox.Location = new Point(12, 74);
        this.fourthCheckBox.Size = new Size(100, 20);
        this.fourthCheckBox.Text = "Referrer";
        this.thirdTextEdit.Location = new Point(120, 74);
        this.thirdTextEdit.Size = new Size(285, 20);
        this.thirdCheckBox.Location = new Point(12, 104);
        this.thirdCheckBox.Size = new Size(100, 20);
        this.thirdCheckBox.Text = "Date";
        this.operatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.operatorComboBox.Location = new Point(120, 104);
        this.operatorComboBox.Size = new Size(80, 21);
        this.datePicker.Format = DateTimePickerFormat.Custom;
        this.datePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.datePicker.Location = new Point(210, 104);
        this.datePicker.Size = new Size(195, 20);
        this.groupBox.Controls.Add(this.firstRadioButton);
        this.groupBox.Controls.Add(this.secondRadioButton);
        this.groupBox.Location = new Point(12, 136);
        this.groupBox.Size = new Size(190, 48);
        this.groupBox.Text = "Direction";
        this.firstRadioButton.Location = new Point(10, 18);
        this.firstRadioButton.Size = new Size(80, 22);
        this.firstRadioButton.Text = "Down";
        this.secondRadioButton.Location = new Point(100, 18);
        this.secondRadioButton.Size = new Size(80, 22);
        this.secondRadioButton.Text = "Up";
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(249, 196);
        this.okButton.Size = new Size(75, 23);
        this.okButton.Text = "OK";
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(330, 196);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.Text = "Cancel";
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(420, 232);
        this.Controls.AddRange(new Control[] { this.firstCheckBox, this.firstTextEdit, this.secondCheckBox, this.secondTextEdit,
            this.fourthCheckBox, this.thirdTextEdit, this.thirdCheckBox, this.operatorComboBox, this.datePicker,
            this.groupBox, this.okButton, this.cancelButton });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Find";
        this.groupBox.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
