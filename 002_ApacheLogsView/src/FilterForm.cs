using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARVEDEX.Parser;

public sealed partial class FilterForm : Form {
    private FilterCriteria criteria;
    private IContainer components;
    private TextEdit firstTextEdit;
    private Button okButton;
    private Button cancelButton;
    private DateTimePicker datePicker;
    private CheckBox firstCheckBox;
    private CheckBox secondCheckBox;
    private CheckBox thirdCheckBox;
    private TextEdit secondTextEdit;
    private CheckBox fourthCheckBox;
    private TextEdit thirdTextEdit;
    private ToolTip toolTip;
    private GroupBox groupBox;
    private RadioButton firstRadioButton;
    private RadioButton secondRadioButton;
    private ComboBox operatorComboBox;
    private CheckBox fifthCheckBox;
    private CheckBox sixthCheckBox;
    private CheckBox seventhCheckBox;
    private CheckBox eighthCheckBox;
    private TextEdit fourthTextEdit;

    public FilterForm() {
        this.InitializeComponent();
        // The first radio button starts selected so one of the pair is always chosen.
        firstRadioButton.Checked = true;
        // The operator list holds CompareOperator values themselves, not text, so SelectedItem can
        // be read back as the enum.
        operatorComboBox.Items.Add(CompareOperator.Equal);
        operatorComboBox.Items.Add(CompareOperator.Greater);
        operatorComboBox.Items.Add(CompareOperator.Less);
        // Equal is preselected so the combo box never starts with no operator.
        operatorComboBox.SelectedItem = CompareOperator.Equal;
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
