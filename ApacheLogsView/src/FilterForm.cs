/*
 * Gathers search options in a modal dialog and returns them as a FilterCriteria. ShowFilter
 * presets the text fields from its arguments and enables one check box and text field only when
 * asked. It then shows the form and, after OK, copies each control's state into a new criteria
 * object. The constructor checks the first radio button and fills the operator list with Equal,
 * Greater and Less, selecting Equal.
 */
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
        // ShowFilter copies this radio button into IsActive, so a fresh dialog yields IsActive
        // true unless the user changes it.
        firstRadioButton.Checked = true;
        operatorComboBox.Items.Add(CompareOperator.Equal);
        operatorComboBox.Items.Add(CompareOperator.Greater);
        operatorComboBox.Items.Add(CompareOperator.Less);
        // ShowFilter unboxes SelectedItem to CompareOperator, so an item must stay selected; Equal
        // is the default.
        operatorComboBox.SelectedItem = CompareOperator.Equal;
    }

    /// <summary>
    /// Opens the find dialog. A given request or IP address is filled in and switched on; the
    /// referrer can be searched only when the log's columns hold one. Returns null on Cancel.
    /// </summary>
    public static FilterCriteria ShowFilter(bool newColumns, string request = null, string ip = null) {
        // The using block disposes the form after its values are read, and also when ShowFilter
        // returns null on Cancel.
        using (FilterForm form = new FilterForm()) {
            if (request != null) {
                form.firstTextEdit.Text = request;
                form.firstCheckBox.Checked = true;
            }
            if (ip != null) {
                form.secondTextEdit.Text = ip;
                form.secondCheckBox.Checked = true;
            }
            // When newColumns is false, the user cannot change these two controls, but their
            // current values are still copied into IsExact and Source.
            form.fourthCheckBox.Enabled = newColumns;
            form.thirdTextEdit.Enabled = newColumns;
            if (form.ShowDialog() != DialogResult.OK) {
                return null;
            }
            FilterCriteria criteria = new FilterCriteria();
            // Each text is copied whether or not its check box is ticked, so callers must consult
            // the flag before using the text.
            criteria.IsNegated = form.firstCheckBox.Checked;
            criteria.SearchText = form.firstTextEdit.Text;
            criteria.IsInverted = form.secondCheckBox.Checked;
            criteria.SecondaryText = form.secondTextEdit.Text;
            criteria.IsExact = form.fourthCheckBox.Checked;
            criteria.Source = form.thirdTextEdit.Text;
            criteria.IsCaseSensitive = form.thirdCheckBox.Checked;
            criteria.Timestamp = form.datePicker.Value;
            criteria.Mode = (CompareOperator)form.operatorComboBox.SelectedItem;
            criteria.IsActive = form.firstRadioButton.Checked;
            return criteria;
        }
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
