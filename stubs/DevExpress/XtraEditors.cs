// Stand-in for the DevExpress.XtraEditors editors (TextEdit, DateEdit, TimeEdit, GroupControl,
// LabelControl, PictureEdit, XtraScrollableControl, StyleController), which no registry serves.
// Each is a thin subclass of the WinForms control that does the same work, with only the members
// the program calls. Skin, border and appearance settings are kept as values and change nothing.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItem(this); }

        public RepositoryItem Properties { get; private set; }

        public object EditValue {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }
    }

    /// <summary>A date picker; the date and time it shows is DateTime.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit() {
            Format = DateTimePickerFormat.Short;
            Properties = new RepositoryItemDateEdit(this);
        }

        public RepositoryItemDateEdit Properties { get; private set; }

        public DateTime DateTime {
            get { return Value; }
            set { Value = value; }
        }
    }

    /// <summary>A time picker with up/down buttons; Time holds the whole DateTime it shows.</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit() {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
            Properties = new RepositoryItemButtonEdit(this);
        }

        public RepositoryItemButtonEdit Properties { get; private set; }

        public DateTime Time {
            get { return Value; }
            set { Value = value; }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl() {
            Appearance = new AppearanceObject();
            AppearanceCaption = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }

        public AppearanceObject AppearanceCaption { get; private set; }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(false); }
    }

    public class LabelControl : Label
    {
    }

    /// <summary>Shows its Image at full size, so a scrolling parent can scroll over it.</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit() {
            SizeMode = PictureBoxSizeMode.AutoSize;
            Properties = new RepositoryItem(this);
        }

        public RepositoryItem Properties { get; private set; }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>Holds the shared editor style; the values change nothing.</summary>
    public class StyleController : Component, ISupportInitialize
    {
        public StyleController(IContainer container) {
            LookAndFeel = new UserLookAndFeel();
            if (container != null)
                container.Add(this);
        }

        public BorderStyles BorderStyle { get; set; }

        public BorderStyles ButtonsStyle { get; set; }

        public PopupBorderStyles PopupBorderStyle { get; set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        // Init brackets of the designer: the values are kept as set, so nothing waits for EndInit.
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
