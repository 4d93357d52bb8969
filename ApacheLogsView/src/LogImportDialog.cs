/*
 * Shows a modal dialog where the user picks a log format, an optional date and time window and an
 * optional time offset, then returns those choices. PromptForPrefs is the entry point: it creates
 * the form, pre-selects a format radio from the stored prefs and shows the dialog. After OK it
 * reads the controls back into out parameters and writes the choice into prefs. The CheckedChanged
 * handlers keep each input enabled only while its radio or check box is selected. btnOK_Click
 * validates a custom format and rewrites the saved custom format list before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class LogImportDialog : Form
{
    public LogImportDialog()
    {
        InitializeComponent();
        // Sixteen format names go into the list. PromptForPrefs compares SelectedItem against
        // these same resource strings, so an entry added here also needs a matching branch there.
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720754));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720717));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720313));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720284));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720363));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720415));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720463));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626721124));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626721170));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626721262));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720797));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626720948));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626723625));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626723709));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626723757));
        cbLogFormats.Items.Add(ResourceStrings.ResolveString(-1626723805));
        cbLogFormats.SelectedIndex = 0;
        // The handlers ignore sender and args, so calling them with nulls sets the initial enabled
        // state of cbLogFormats and cbCustom before any radio is checked.
        rbSERVER_CheckedChanged(null, null);
        cbCustom_CheckedChanged(null, null);
        GARVEDEX.Parser.CustomLogFormats lf = GARVEDEX.Parser.CustomLogFormats.Load(GARVEDEX.Parser.CustomLogFormats.Filename);
        // Index 0 is selected only when saved formats exist, so an empty list leaves cbCustom with
        // no selection.
        if (lf.LogFormats != null && lf.LogFormats.Count > 0)
        {
            cbCustom.BeginUpdate();
            foreach (var item in lf.LogFormats)
                cbCustom.Items.Add(item);
            cbCustom.EndUpdate();
            cbCustom.SelectedIndex = 0;
        }
        // Cancel stays the result unless btnOK_Click sets OK.
        this.DialogResult = DialogResult.Cancel;
        cbGMT_CheckedChanged(null, null);
    }

    private void ApacheLogsView_Load(object sender, EventArgs e)
    {
        // The range radios sit in GroupControl1, apart from the format radios in GroupControl2, so
        // checking rbALL does not clear the format radio PromptForPrefs already set. The range is
        // not restored from prefs and always starts as "all".
        rbALL.Checked = true;
        // The default window runs from 00:00:01 two days back to 23:59:59 today. For example, if
        // now is the 10th at 14:00, it runs from the 8th at 00:00:01 to the 10th at 23:59:59.
        DateTime DateET = DateTime.Now.Subtract(new TimeSpan(2, 0, 0, 0));
        DateTime DateEP = DateTime.Now;
        deFROM.DateTime = new DateTime(DateET.Year, DateET.Month, DateET.Day, 0, 0, 1);
        deTIL.DateTime = new DateTime(DateEP.Year, DateEP.Month, DateEP.Day, 23, 59, 59);
        TimeEditFROM.Time = deFROM.DateTime;
        TimeEditTO.Time = deTIL.DateTime ;
        // Called directly as well, because setting Checked raises CheckedChanged only when the
        // value actually changes.
        Days_CheckedChanged(sender, e);
        // Re-syncs cbLogFormats with the format radio that PromptForPrefs checked before the
        // dialog was shown.
        rbSERVER_CheckedChanged(null, null);
    }

    private static bool isNullOrEmpty(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return true;
        }
        // Whitespace-only text counts as empty: "   " trims to length 0 and returns true.
        if (str.Trim().Length == 0)
        {
            return true;
        }
        return false;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        if (rbCustom.Checked)
        {
            if (isNullOrEmpty(cbCustom.Text))
            {
                MessageBox.Show(ResourceStrings.ResolveString(-1626723371), ResourceStrings.ResolveString(-1626723345));
                return;
            }
            // A custom format is accepted only when it begins with a fixed resource-defined
            // prefix.
            if (!cbCustom.Text.StartsWith(ResourceStrings.ResolveString(-1626723341)))
            {
                MessageBox.Show(ResourceStrings.ResolveString(-1626723453), ResourceStrings.ResolveString(-1626723345));
                return;
            }
        }
        // The list is rebuilt from the combo's current items, so entries removed with the Delete
        // key disappear from the saved file. It is also saved when rbCustom is not checked, as
        // long as there are items or typed text.
        if (cbCustom.Items.Count > 0 || !isNullOrEmpty(cbCustom.Text))
        {
            GARVEDEX.Parser.CustomLogFormats lf = new GARVEDEX.Parser.CustomLogFormats();
            foreach (string s in cbCustom.Items)
            {
                if (!isNullOrEmpty(s))
                {
                    lf.AddToList(s);
                }
            }
            // The current text is appended after the non-blank items, so a newly typed format is
            // saved too.
            lf.AddToList(cbCustom.Text);
            GARVEDEX.Parser.CustomLogFormats.Save(GARVEDEX.Parser.CustomLogFormats.Filename, lf);
        }
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Returns true only on OK. The prefs object is changed only then, and the out values keep
    /// their defaults on cancel. addlogType codes are 0 server, 1 local, 2 rbI, 3 rbC with a listed
    /// format, and 4 custom; any other code falls back to local.
    /// </summary>
    public static bool PromptForPrefs(out string LogFormat, out bool IncludedArchived, out DateTime From, out DateTime To, out double UtcLogsOffset, GARVEDEX.Parser.Prefs prefs)
    {
        LogFormat = ResourceStrings.ResolveString(-1626723407);
        UtcLogsOffset = 0;

        LogImportDialog frm = new LogImportDialog();

        switch (prefs.addlogType)
        {
            case 0:
                frm.rbSERVER.Checked = true;
                break;
            case 1:
                frm.rbLOCAL.Checked = true;
                break;
            case 2:
                frm.rbI.Checked = true;
                break;
            case 3:
                frm.rbC.Checked = true;
                // addlogFormat is kept only for types 3 and 4, so those are the only cases that
                // restore a selection.
                if (!string.IsNullOrWhiteSpace(prefs.addlogFormat))
                    frm.cbLogFormats.SelectedItem = prefs.addlogFormat;
                break;
            case 4:
                frm.rbCustom.Checked = true;
                if (!string.IsNullOrWhiteSpace(prefs.addlogFormat))
                    frm.cbCustom.SelectedItem = prefs.addlogFormat;
                break;
            default:
                frm.rbLOCAL.Checked = true;
                break;
        }
        DialogResult Result = frm.ShowDialog();
        // Cancelling still yields IncludedArchived true and From and To equal to default DateTime.
        IncludedArchived = true;
        From = new DateTime();
        To = new DateTime();
        if (Result == DialogResult.OK)
        {
            if (frm.rbLOCAL.Checked)
            {
                prefs.addlogType = 1;
                prefs.addlogFormat = string.Empty;
                LogFormat = ResourceStrings.ResolveString(-1626723407);
            }
            else if (frm.rbSERVER.Checked)
            {
                prefs.addlogType = 0;
                prefs.addlogFormat = string.Empty;
                LogFormat = ResourceStrings.ResolveString(-1626723516);
            }
            else if (frm.rbI.Checked)
            {
                prefs.addlogType = 2;
                prefs.addlogFormat = string.Empty;
                LogFormat = ResourceStrings.ResolveString(-1626723499);
            }
            else if (frm.rbC.Checked)
            {
                prefs.addlogType = 3;
                prefs.addlogFormat = frm.cbLogFormats.Text;
                // Each listed display name maps to its own format string. If no branch matches,
                // LogFormat keeps the value assigned at the start.
                if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720754))
                    LogFormat = ResourceStrings.ResolveString(-1626723493);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720717))
                    LogFormat = ResourceStrings.ResolveString(-1626722129);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720313))
                    LogFormat = ResourceStrings.ResolveString(-1626723488);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720363))
                    LogFormat = ResourceStrings.ResolveString(-1626723472);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720415))
                    LogFormat = ResourceStrings.ResolveString(-1626723578);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720284))
                    LogFormat = ResourceStrings.ResolveString(-1626723573);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720463))
                    LogFormat = ResourceStrings.ResolveString(-1626723568);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626721124))
                    LogFormat = ResourceStrings.ResolveString(-1626723546);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626721170))
                    LogFormat = ResourceStrings.ResolveString(-1626723541);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626721262))
                    LogFormat = ResourceStrings.ResolveString(-1626723536);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720797))
                    LogFormat = ResourceStrings.ResolveString(-1626724156);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626720948))
                    LogFormat = ResourceStrings.ResolveString(-1626724149);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626723625))
                    LogFormat = ResourceStrings.ResolveString(-1626724143);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626723709))
                    LogFormat = ResourceStrings.ResolveString(-1626724136);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626723757))
                    LogFormat = ResourceStrings.ResolveString(-1626724114);
                else if (frm.cbLogFormats.SelectedItem.ToString() == ResourceStrings.ResolveString(-1626723805))
                    LogFormat = ResourceStrings.ResolveString(-1626724107);
            }
            else if (frm.rbCustom.Checked)
            {
                prefs.addlogType = 4;
                prefs.addlogFormat = frm.cbCustom.Text ;
                // A custom format is passed through as the user typed it.
                LogFormat = frm.cbCustom.Text;
            }
            if (frm.rbALL.Checked)
            {
                IncludedArchived = true;
            }
            else
            {
                IncludedArchived = false;
            }
            DateTime DateFrom = frm.deFROM.DateTime;
            DateTime DateTo = frm.deTIL.DateTime;
            DateTime TimeFrom = frm.TimeEditFROM.Time;
            DateTime TimeTo = frm.TimeEditTO.Time;
            // Date and time come from separate editors. The date's day is combined with the time
            // editor's hour, minute and second, so day D with a time of 08:30:00 gives D at
            // 08:30:00.
            From = new DateTime(DateFrom.Year, DateFrom.Month, DateFrom.Day, TimeFrom.Hour, TimeFrom.Minute, TimeFrom.Second);
            To = new DateTime(DateTo.Year, DateTo.Month, DateTo.Day, TimeTo.Hour, TimeTo.Minute, TimeTo.Second);
            if (frm.cbGMT.Checked)
            {
                // The value is used only when cbGMT is checked, otherwise it stays 0. For example,
                // a spinner value of 5.50 becomes 5.5.
                UtcLogsOffset = Convert.ToDouble(frm.numGMT.Value);
            }
            return true;
        }

        return false;
    }

    private void Days_CheckedChanged(object sender, EventArgs e)
    {
        // Both rbALL and rbDays raise this handler, so one switch runs it twice. The outcome
        // depends only on rbALL.
        if (rbALL.Checked)
        {
            deFROM.Enabled = false;
            deTIL.Enabled = false;
            TimeEditTO.Enabled = false;
            TimeEditFROM.Enabled = false;
        }
        else
        {
            deFROM.Enabled = true;
            deTIL.Enabled = true;
            TimeEditTO.Enabled = true;
            TimeEditFROM.Enabled = true;
        }
    }

    private void rbSERVER_CheckedChanged(object sender, EventArgs e)
    {
        // Wired to rbC, so the preset list is usable only while rbC is selected.
        cbLogFormats.Enabled = rbC.Checked;
    }

    private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The resolved resource string is passed to Process.Start, which opens it with the shell.
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626724100));
    }

    private void cbCustom_CheckedChanged(object sender, EventArgs e)
    {
        // Wired to rbCustom, so the custom format box is editable only while that radio is
        // selected.
        cbCustom.Enabled = rbCustom.Checked;
    }

    private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start(ResourceStrings.ResolveString(-1626724179));
    }

    private void cbCustom_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && cbCustom.SelectedIndex != -1)
        {
            // Removes the selected item only from the combo. The saved file changes when
            // btnOK_Click rewrites the list, so a removal followed by cancel is not kept.
            cbCustom.Items.Remove(cbCustom.SelectedItem);
        }
    }

    private void cbGMT_CheckedChanged(object sender, EventArgs e)
    {
        // Enables the offset spinner only while the check box is checked, matching the check in
        // PromptForPrefs.
        this.numGMT.Enabled = cbGMT.Checked;
    }
}
