/*
 * Lets the user edit one highlight rule for a log column: browser, IP address, URL or status.
 * ShowCriteriaDialog copies an existing HighlightColorCriteria into the matching row of controls
 * and shows the form modally. On OK it writes the checked row back through the ref parameter. Each
 * row pairs a "Highlight" checkbox with a second checkbox, and SetInclExcl and GetInclExcl convert
 * between those two checkboxes and IncludeExcludeIgnore. Each row's color is stored as the
 * BackColor of its "Select..." button.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using GARVEDEX.Parser;

/// <summary>
/// Allows the user to edit a highlight criterion
/// </summary>
public sealed partial class HighlightCriteriaDialog : Form {
	public HighlightCriteriaDialog () {
		InitializeComponent ();
		// The handlers ignore sender and e, so null is passed here. This disables the text box,
		// second checkbox and color button of every unchecked row.
		OnHighlightIPCheckedChanged ( null, null );
		OnHighlightBrowserCheckedChanged ( null, null );
		OnHighlightStatusCheckedChanged ( null, null );
		OnHighlightURLCheckedChanged ( null, null );
	}

	/// <summary>
	/// Handles clicking of the item colors when the user wants to change one
	/// </summary>
	private void OnItemColorButtonClicked ( object sender, EventArgs e ) {
		Button b = sender as Button;
		if ( b != null ) {
			// The button's current BackColor seeds the picker. If the picker is cancelled, the
			// color stays unchanged.
			this.highlightColorDialog.Color = b.BackColor;
			if ( this.highlightColorDialog.ShowDialog () != DialogResult.OK ) {
				return;
			}
			b.BackColor = this.highlightColorDialog.Color;
		}
	}

	private void OnOKClicked ( object sender, EventArgs e ) {
		DialogResult = DialogResult.OK;

		Close ();
	}

	private void OnCancelClicked ( object sender, EventArgs e ) {
		DialogResult = DialogResult.Cancel;

		Close ();
	}

	/// <summary>
	/// Exclude checks both boxes, Include checks only the first, and any other value clears both.
	/// Setting Checked raises CheckedChanged, which enables or disables the row's other controls.
	/// </summary>
	private static void SetInclExcl ( IncludeExcludeIgnore iword, CheckBox incl, CheckBox excl ) {
		switch ( iword ) {
			case IncludeExcludeIgnore.Exclude:
				incl.Checked = true;
				excl.Checked = true;
				break;
			case IncludeExcludeIgnore.Include:
				incl.Checked = true;
				excl.Checked = false;
				break;
			default:
				incl.Checked = false;
				excl.Checked = false;
				break;
		}
	}

	/// <summary>
	/// This is the inverse of SetInclExcl. If the second box is checked on its own, the result is
	/// Ignore, the same as both boxes being unchecked.
	/// </summary>
	private static IncludeExcludeIgnore GetInclExcl ( CheckBox incl, CheckBox excl ) {
		IncludeExcludeIgnore ret = IncludeExcludeIgnore.Ignore;

		if ( incl.Checked && excl.Checked ) {
			ret = IncludeExcludeIgnore.Exclude;
		} else if ( incl.Checked ) {
			ret = IncludeExcludeIgnore.Include;
		}

		return ret;
	}

	public static DialogResult ShowCriteriaDialog ( ref HighlightColorCriteria highlight, bool showHighlightURL ) {
		HighlightCriteriaDialog hf = new HighlightCriteriaDialog ();

		// Only the row whose column matches highlight.Column is filled. The other rows keep their
		// designer defaults.
		if ( highlight.Column == LogLineCriteria.BrowserInfo ) {
			hf.OkButtonBrowser.BackColor = highlight.ColorCode;
			hf.textBoxBrowser.Text = highlight.Criteria;
			SetInclExcl ( highlight.IncludeType, hf.checkBoxIncBrowser, hf.checkBoxExclBrowser );
		}

		if ( highlight.Column == LogLineCriteria.IPAddress ) {
			hf.OkButtonIP.BackColor = highlight.ColorCode;
			hf.textBoxIP.Text = highlight.Criteria;
			SetInclExcl ( highlight.IncludeType, hf.checkBoxIncIP, hf.checkBoxExclIP );
		}

		if ( highlight.Column == LogLineCriteria.Status ) {
			hf.textBoxStatus.Text = highlight.Criteria;
			hf.OkButtonStatus.BackColor = highlight.ColorCode;
			SetInclExcl ( highlight.IncludeType, hf.checkBoxIncStatus, hf.checkBoxExclStatus );
		}

		if ( highlight.Column == LogLineCriteria.URL ) {
			hf.OkButtonURL.BackColor = highlight.ColorCode;
			hf.textBoxURL.Text = highlight.Criteria;
			SetInclExcl ( highlight.IncludeType, hf.checkBoxIncURL, hf.checkBoxExclURL );
		}

		// When false, the IP, URL and status rows cannot be toggled, which leaves only the browser
		// row editable.
		if ( !showHighlightURL ) {
			hf.checkBoxIncIP.Enabled = false;
			hf.checkBoxIncURL.Enabled = false;
			hf.checkBoxIncStatus.Enabled = false;
		}

		// This blocks until OnOKClicked or OnCancelClicked sets DialogResult and closes the form.
		DialogResult ret = hf.ShowDialog ();

		if ( ret == DialogResult.OK ) {

			// Each checked row overwrites the earlier ones in turn: browser, then IP, then URL,
			// then status. For example, if both the browser and status rows are checked, the
			// status values are the ones kept. If no row is checked, highlight stays unchanged
			// even though OK is returned.
			if ( hf.checkBoxIncBrowser.Checked ) {
				highlight.Column = LogLineCriteria.BrowserInfo;
				highlight.ColorCode = hf.OkButtonBrowser.BackColor;
				highlight.Criteria = hf.textBoxBrowser.Text;
				highlight.IncludeType = GetInclExcl ( hf.checkBoxIncBrowser, hf.checkBoxExclBrowser );
			}

			if ( hf.checkBoxIncIP.Checked ) {
				highlight.Column = LogLineCriteria.IPAddress;
				highlight.ColorCode = hf.OkButtonIP.BackColor;
				highlight.Criteria = hf.textBoxIP.Text;
				highlight.IncludeType = GetInclExcl ( hf.checkBoxIncIP, hf.checkBoxExclIP );
			}

			if ( hf.checkBoxIncURL.Checked ) {
				highlight.Column = LogLineCriteria.URL;
				highlight.ColorCode = hf.OkButtonURL.BackColor;
				highlight.Criteria = hf.textBoxURL.Text;
				highlight.IncludeType = GetInclExcl ( hf.checkBoxIncURL, hf.checkBoxExclURL );
			}

			if ( hf.checkBoxIncStatus.Checked ) {
				highlight.Column = LogLineCriteria.Status;
				highlight.ColorCode = hf.OkButtonStatus.BackColor;
				highlight.Criteria = hf.textBoxStatus.Text;
				highlight.IncludeType = GetInclExcl ( hf.checkBoxIncStatus, hf.checkBoxExclStatus );
			}

			return ret;
		}
		return ret;
	}

	/// <summary>
	/// The four CheckedChanged handlers share one pattern. A row's editor, second checkbox and
	/// color button are enabled only while its first checkbox is checked.
	/// </summary>
	private void OnHighlightStatusCheckedChanged ( object sender, EventArgs e ) {
		this.checkBoxExclStatus.Enabled = this.checkBoxIncStatus.Checked;
		this.textBoxStatus.Enabled = this.checkBoxIncStatus.Checked;
		this.OkButtonStatus.Enabled = this.checkBoxIncStatus.Checked;
	}

	private void OnHighlightBrowserCheckedChanged ( object sender, EventArgs e ) {
		this.checkBoxExclBrowser.Enabled = this.checkBoxIncBrowser.Checked;
		this.textBoxBrowser.Enabled = this.checkBoxIncBrowser.Checked;
		this.OkButtonBrowser.Enabled = this.checkBoxIncBrowser.Checked;
	}

	private void OnHighlightURLCheckedChanged ( object sender, EventArgs e ) {
		this.checkBoxExclURL.Enabled = this.checkBoxIncURL.Checked;
		this.textBoxURL.Enabled = this.checkBoxIncURL.Checked;
		this.OkButtonURL.Enabled = this.checkBoxIncURL.Checked;

	}

	private void OnHighlightIPCheckedChanged ( object sender, EventArgs e ) {
		this.checkBoxExclIP.Enabled = this.checkBoxIncIP.Checked;
		this.textBoxIP.Enabled = this.checkBoxIncIP.Checked;
		this.OkButtonIP.Enabled = this.checkBoxIncIP.Checked;
	}
}
