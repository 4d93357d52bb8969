/*
 * Holds two month calendars, two time editors with their check boxes, and an OK button. The
 * constructor builds the controls, presets the result to Cancel and runs both time check-box
 * handlers once.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARVEDEX.Parser;

public sealed partial class DateRangeForm : Form {
    private IContainer components;
    private MonthCalendar startCalendar;
    private Button okButton;
    private Label startLabel;
    private MonthCalendar endCalendar;
    private Label endLabel;
    private CheckBox optionCheckBox;
    private Label infoLabel;
    private Label startTimeLabel;
    private Label endTimeLabel;
    private TimeEdit startTimeEdit;
    private CheckBox startTimeCheckBox;
    private CheckBox endTimeCheckBox;
    private TimeEdit endTimeEdit;

    public DateRangeForm() {
        InitializeComponent();
        // With Cancel preset, closing the window without setting another result reports Cancel.
        DialogResult = DialogResult.Cancel;
        // Both handlers are called with null sender and arguments so the time controls start out
        // matching the check boxes' initial state.
        StartTimeCheckBox_CheckedChanged(null, null);
        EndTimeCheckBox_CheckedChanged(null, null);
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }
}
