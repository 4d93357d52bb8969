/*
 * Runs a modal dialog for picking a start and end date, each with an optional time of day, or a
 * fixed wide range when the "all dates" box is ticked. The static Show seeds both calendars from
 * its ref arguments and calls SetAllDates, which switches to a single-date layout when the end
 * label is empty. After the dialog closes, GetDateTime writes the chosen range back to the ref
 * arguments. The OK button only accepts a range whose start is not after its end.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace ApacheLogsView
{
    public sealed partial class DateTimeForm : Form
    {
        public DateTimeForm()
        {
            InitializeComponent();
            // The result stays Cancel unless button1_Click accepts the range.
            DialogResult = DialogResult.Cancel;

            /// Initialize time
            cBoxTimeStart_CheckedChanged(null, null);
            // Both handlers ignore their arguments, so calling them with nulls matches each time
            // editor's Enabled state to its checkbox's initial Checked value.
            cBoxTimeEnd_CheckedChanged(null, null);
        }

        private void SetAllDates()
        {
            // With an empty end label, the end controls are hidden and the form shrinks to the
            // first calendar plus 70 pixels. The button is then centred with integer division: a
            // width of 300 and a button 80 wide give Left = 150 - 40 = 110.
            if (String.IsNullOrEmpty(label2.Text))
            {
                monthCalendar2.Visible = false;
                label2.Visible = false;
                timeEditEnd.Visible = false;
                cBoxTimeEnd.Visible = false;

                Width = monthCalendar1.Left + monthCalendar1.Width + 70;
                button1.Left =
                    Convert.ToInt32(Width / 2 - button1.Width / 2);

                /// Change cBox Text
                cBoxAllDates.Text = "Do not use start date";
            }
        }

        /// <summary>
        /// Display single time
        /// </summary>
        public static DialogResult Show(string caption, string start, ref DateTime dtout)
        {
            DateTime tempDate = System.DateTime.Now;
            // tempDate (now) seeds the hidden second calendar, so it still takes part in the
            // start-not-after-end check; its returned value is discarded.
            return Show(caption, start, String.Empty, ref dtout, ref tempDate);
        }

        /// <summary>
        /// Reads the selected start and end date and time
        /// </summary>
        private void GetDateTime(out DateTime dateTimeStart, out DateTime dateTimeEnd)
        {
            DateTime dt;
            DateTime timeStart;
            // An unchecked start time means midnight and an unchecked end time means 23:59:59, so
            // a whole end day is included. Only the hour, minute and second of these placeholder
            // dates are used.
            if (cBoxTimeStart.Checked)
                timeStart = timeEditStart.Time;
            else
                timeStart = new DateTime(2000, 1, 1, 0, 0, 0);

            DateTime timeEnd;
            if (cBoxTimeEnd.Checked)
                timeEnd = timeEditEnd.Time;
            else
                timeEnd = new DateTime(2000, 1, 1, 23, 59, 59);

            // "All dates" ignores the calendars and time editors and returns a fixed range from
            // 1970-01-01 00:01:01 to 2030-01-01 23:59:59.
            if (cBoxAllDates.Checked)
            {
                dateTimeStart = new DateTime(1970,1,1, 0, 1, 1);
                dateTimeEnd = new DateTime(2030, 1, 1, 23, 59, 59);
                return;
            }

            // MaxSelectionCount is 1, so SelectionStart is the single picked day.
            dt = monthCalendar1.SelectionStart;
            dateTimeStart = new DateTime(dt.Year, dt.Month, dt.Day, timeStart.Hour, timeStart.Minute, timeStart.Second);

            dt = monthCalendar2.SelectionStart;
            dateTimeEnd = new DateTime(dt.Year, dt.Month, dt.Day, timeEnd.Hour, timeEnd.Minute, timeEnd.Second);
        }

        public static DialogResult Show(string caption, string start, string end, ref DateTime dateTimeStart, ref DateTime dateTimeEnd)
        {
            DateTimeForm dtf = new DateTimeForm();
            dtf.Text = caption;
            dtf.label1.Text = start;
            dtf.label2.Text = end;

            /// Sets Calendar 1
            dtf.monthCalendar1.SelectionStart = dateTimeStart;
            dtf.monthCalendar1.SelectionEnd = dateTimeStart;

            /// Sets calendar 2
            dtf.monthCalendar2.SelectionStart = dateTimeEnd;
            dtf.monthCalendar2.SelectionEnd = dateTimeEnd;
            dtf.SetAllDates();

            // The ref outputs are overwritten even after Cancel, so callers must check the
            // returned DialogResult before using them.
            dtf.ShowDialog();
            dtf.GetDateTime(out dateTimeStart, out dateTimeEnd);
            return dtf.DialogResult;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DateTime start;
            DateTime end;
            GetDateTime(out start, out end);
            // With both times ticked on the same day, a start of 18:00 and an end of 09:00 is
            // rejected, and OK is never set.
            if (start > end)
            {
                MessageBox.Show(this, "End Date cannot be smaller than Start Date",
                   "Date Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disable all dates
        /// </summary>
        private void cBoxAllDates_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !cBoxAllDates.Checked;
            monthCalendar1.Enabled = enabled;
            monthCalendar2.Enabled = enabled;
            timeEditStart.Enabled = enabled;
            timeEditEnd.Enabled = enabled;
            cBoxTimeStart.Enabled = enabled;
            cBoxTimeEnd.Enabled = enabled;

            // Ticking the box disables every picker above and shows "All" in place of the dates.
            if (cBoxAllDates.Checked )
            {
                lbDTStart.Text = "All";
                lbDTEnd.Text = String.Empty;
                return;
            }

            lbDTStart.Text =
                monthCalendar1.SelectionStart.ToShortDateString();
            lbDTEnd.Text =
                monthCalendar2.SelectionStart.ToShortDateString();
        }

        
        private void monthCalendar2_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Both calendars' DateChanged events are wired here. Both labels are refreshed,
            // whichever calendar fired.
            if (sender is MonthCalendar)
            {
                if (cBoxAllDates.Checked )
                {
                    lbDTStart.Text = "All";
                    lbDTEnd.Text = String.Empty;
                    return;
                }

                lbDTStart.Text =
                    monthCalendar1.SelectionStart.ToShortDateString();
                lbDTEnd.Text =
                    monthCalendar2.SelectionStart.ToShortDateString();
            }
        }


        private void cBoxTimeStart_CheckedChanged(object sender, EventArgs e)
        {
            timeEditStart.Enabled = cBoxTimeStart.Checked;
        }

        private void cBoxTimeEnd_CheckedChanged(object sender, EventArgs e)
        {
            timeEditEnd.Enabled = cBoxTimeEnd.Checked;
        }
    }
}
