/*
 * Handles the main form's sort, refresh, report and statistics source, filter toolbar and layout
 * menu events. The sort split button's Tag string holds the chosen criterion: the criteria menu
 * items copy their Tag into it, the sort handlers read it, and Sorting maps it to a
 * LogLineCriteria before asking the current DummyListView to sort. After sorting, the current
 * widget's stored filter is passed to ApplyFilter again. Each filter drop-down keeps its mode in
 * its Tag as menu text, and the date drop-down keeps a "mode|startTicks|endTicks" string;
 * GetFilter turns these through ConvIncExcToEnum into a Filter, which the apply handler validates
 * before ApplyFilter. The statistics menu items fill the IP box with a semicolon list, keeping the
 * full list in its Tag, and toolStripButton2 resets all of this state and returns the list to its
 * loaded data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using GARVEDEX.Parser;
using GARVEDEX.Common;

namespace ApacheLogsView {
	/// <summary>
	/// Main form.
	/// </summary>
	public sealed partial class MainForm : Form {

        #region Toolbar Main
        #region sort
        /// <summary>
        /// The split button's main part acts on its Tag: "-1" shows all loaded items, "0", null or
        /// empty opens the criteria drop-down, and any other value sorts ascending by that
        /// criterion. This path never sorts descending.
        /// </summary>
        private void toolStripSplitButtonSort_ButtonClick(object sender, EventArgs e) {
            DummyListView lv = this.GetDummyLV();
            if (lv == null) return;

            if ((string)toolStripSplitButtonSort.Tag == "-1") {
                // All Items
                lv.SetMode(DummyListViewMode.LoadedData);
                // Refresh runs after the mode switch so the list repaints from the loaded data
                // instead of the sorted or filtered view.
                lv.Refresh();
            }
            else if ((string)toolStripSplitButtonSort.Tag == "0") {
                // #None Drop down once
                toolStripSplitButtonSort.ShowDropDown();
            }
            else if (toolStripSplitButtonSort.Tag != null && !string.IsNullOrEmpty((string)toolStripSplitButtonSort.Tag)) {
                // The finally block restores the default cursor even if sorting, filtering or
                // refreshing throws.
                try {
                    this.Cursor = Cursors.WaitCursor;
                    //Sort Ascending
                    this.Sorting(true);
                    // Once the rows are sorted, the widget's stored filter goes to ApplyFilter
                    // again and the filter indicator is turned back on, so a filtered view stays
                    // filtered after the sort.
                    LoggerInfo current = GetCurrentWidget();
                    if (current.filter != null) {
                        ApplyFilter(current.filter);
                        this.HighlightFilterFeedback(true);
                    }
                    // The repaint comes last so it shows both the new order and the reapplied
                    // filter.
                    lv.Refresh();
                }
                finally {
                    this.Cursor = Cursors.Default;
                }
            }
            else {
                //Drop down once
                toolStripSplitButtonSort.ShowDropDown();
            }
        }
        /// <summary>
        /// Sorting
        /// </summary>
        /// <param name="ascending">true = ascending, false = descending</param>
        private void Sorting(bool ascending) {
            // With no DummyListView there is nothing to sort, so the method does nothing.
            DummyListView lv = this.GetDummyLV();
            if (lv == null) return;
            // Status is the starting value, so any Tag outside "1" to "15", including "-1", "0" or
            // null, sorts by Status. For example, Tag "7" gives Date and Tag "12" gives Timems.
            LogLineCriteria sortBy = LogLineCriteria.Status;
             if ((string)toolStripSplitButtonSort.Tag == "1") sortBy = LogLineCriteria.Status;
             else if ((string)toolStripSplitButtonSort.Tag == "2") sortBy = LogLineCriteria.IP;
             else if ((string)toolStripSplitButtonSort.Tag == "3") sortBy = LogLineCriteria.Request;
             else if ((string)toolStripSplitButtonSort.Tag == "4") sortBy = LogLineCriteria.RequestType;
             else if ((string)toolStripSplitButtonSort.Tag == "5") sortBy = LogLineCriteria.Referer;
             else if ((string)toolStripSplitButtonSort.Tag == "6") sortBy = LogLineCriteria.UserAgent;
             else if ((string)toolStripSplitButtonSort.Tag == "7") sortBy = LogLineCriteria.Date;
             else if ((string)toolStripSplitButtonSort.Tag == "8") sortBy = LogLineCriteria.Time;
             else if ((string)toolStripSplitButtonSort.Tag == "9") sortBy = LogLineCriteria.User;
             else if ((string)toolStripSplitButtonSort.Tag == "10") sortBy = LogLineCriteria.VHost;
             else if ((string)toolStripSplitButtonSort.Tag == "11") sortBy = LogLineCriteria.Size;
             else if ((string)toolStripSplitButtonSort.Tag == "12") sortBy = LogLineCriteria.Timems;
             else if ((string)toolStripSplitButtonSort.Tag == "13") sortBy = LogLineCriteria.TimeS;
             else if ((string)toolStripSplitButtonSort.Tag == "14") sortBy = LogLineCriteria.Parameter1;
             else if ((string)toolStripSplitButtonSort.Tag == "15") sortBy = LogLineCriteria.Parameter2;
            // The criterion and direction are passed together, so one call decides both which
            // column is sorted and which way.
            lv.SortColumn(sortBy, ascending);
        } 
        /// <summary>
        /// Sort Button ascending/descending - Click
        /// </summary>
        private void tsBtnSortDsc_Click(object sender, EventArgs e) {
            // The ascending and descending buttons share this handler. Unlike the split button, a
            // null or empty Tag reaches the else branch here and sorts by Status, the default in
            // Sorting.
            DummyListView lv = this.GetDummyLV();
            if (lv == null) return;

            if ((string)toolStripSplitButtonSort.Tag == "-1") {
                // All Items
                lv.SetMode(DummyListViewMode.LoadedData);
                lv.Refresh();
            }
            else if ((string)toolStripSplitButtonSort.Tag == "0") {
                // Drop down
                toolStripSplitButtonSort.ShowDropDown();
            }
            else {
                try {
                    this.Cursor = Cursors.WaitCursor;
                    
                    // The direction comes from which button raised the event: only tsBtnSortAsc
                    // sorts ascending, and every other sender sorts descending.
                    if (sender  == this.tsBtnSortAsc) this.Sorting(true);
                    else this.Sorting(false);

                    // As in the split-button path, the stored filter is reapplied after sorting so
                    // the filtered subset keeps its filter while taking the new order.
                    LoggerInfo current = GetCurrentWidget();
                    if (current.filter != null) {
                        ApplyFilter(current.filter);
                        this.HighlightFilterFeedback(true);
                    }
                    lv.Refresh();
                }
                finally {
                    // The cursor reset sits in finally so a failed sort or filter does not leave
                    // the wait cursor showing.
                    this.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Sort Criteria - Click
        /// </summary>
        private void noneToolStripMenuItem_Click(object sender, EventArgs e) {
            // All criteria menu items share this handler. It only copies the clicked item's Text
            // and Tag onto the split button, so the button shows and remembers the choice; nothing
            // is sorted until a sort button is clicked.
            ToolStripMenuItem b = (ToolStripMenuItem)sender;
            toolStripSplitButtonSort.Text = b.Text;
            toolStripSplitButtonSort.Tag = b.Tag;
        }
        #endregion sort
        
        #region Refresh
        /// <summary>
        /// Click - ToggleScroll
        /// </summary>
        private void toolStripBtnScroll_Click(object sender, EventArgs e) {
            // Toggle Scroll
            this.prefs_0.scroll_last = !this.prefs_0.scroll_last;
            // Update Button State
            this.toolStripBtnScroll.CheckState = this.prefs_0.scroll_last ? CheckState.Checked : CheckState.Unchecked;
        }
        /// <summary>
        /// Click - ToggleRefresh
        /// </summary>
        private void toolStripBtnRefresh_Click(object sender, EventArgs e) {
            // Toggle Refresh
            this.prefs_0.refreshAuto = !this.prefs_0.refreshAuto;
            // Update Button State
            this.toolStripBtnRefresh.CheckState = this.prefs_0.refreshAuto ? CheckState.Checked : CheckState.Unchecked;
        }
        /// <summary>
        /// Click - Refresh (refresh tools)
        /// </summary>
        private void toolStripRefreshNow_Click(object sender, EventArgs e) {
            // Reloads the file on demand, whatever the auto-refresh toggle is set to.
            this.RefreshFile();
        }
        #endregion Refresh
        #endregion Toolbar Main

        #region Report and Statictis Parsing Options
        /// <summary>
        /// Click - reportSourceFilteredDataToolStripMenuItem
        /// </summary>
        private void reportSourceFilteredDataToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // A checked item means reports use filtered data, so repFull is the inverse of
            // Checked. SetReportStatisticsCheckedProp applies the same mapping the other way.
            if (reportSourceFilteredDataToolStripMenuItem.Checked)
                this.prefs_0.repFull = false;
            else
                this.prefs_0.repFull = true;

        }
        /// <summary>
        /// Click - statisticsSourceFilteredDataToolStripMenuItem
        /// </summary>
        private void statisticsSourceFilteredDataToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // Same inverse mapping as for reports: a checked item sets statFull to false, so
            // statistics are built from filtered data.
            if (statisticsSourceFilteredDataToolStripMenuItem.Checked)
                this.prefs_0.statFull = false;
            else
                this.prefs_0.statFull = true;
        }
        #endregion Parsing Options

        #region Filter
        /// <summary>
        /// Builds a semicolon-separated list of bot IP addresses from the current statistics and
        /// puts it in the IP filter box.
        /// </summary>
        private void botsToolStripMenuItem2_Click(object sender, EventArgs e) {
            ApacheLogsView.Statistics stats = null;
            stats = GetStatistics();
            if (stats == null) {
                MessageBox.Show(this, Language.NoStatistics(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the dictionary keys, the addresses, are used. The counts are ignored, and the
            // order is the dictionary's enumeration order.
            Dictionary<string, int> botsIp = stats.CountBotsIP();
            StringBuilder sb = new StringBuilder(100);
            foreach (string ip in botsIp.Keys) {
                sb.AppendFormat("{0};", ip);
            }
            if (sb.Length > 1) {
                sb.Remove(sb.Length - 1, 1);
            }
            // An empty builder means the dictionary had no keys, so the user is told and the box
            // is left unchanged.
            if (sb.Length <= 0) {
                MessageBox.Show(this, "No Bots IP Addresses were found.", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The visible text is cut to 600 characters while the Tag keeps the whole list.
            // GetFilter reads the Tag when the text is longer than 550. For example, a
            // 1000-character list shows 600 characters in the box and keeps all 1000 in the Tag.
            if (sb.Length > 600) {
                this.toolStripTboxIP2.Text = sb.ToString(0, 600);
            }
            else {
                this.toolStripTboxIP2.Text = sb.ToString();
            }
            this.toolStripTboxIP2.Tag = sb.ToString();
            // Moving the caret to position 0 shows the start of the list instead of its cut-off
            // end.
            this.toolStripTboxIP2.SelectionStart = 0;
        }
        /// <summary>
        /// Same build-trim-store steps as the bot IP handler, using the addresses from
        /// CountBotsIP_ByUserAgent.
        /// </summary>
        private void botsbyUserAgentToolStripMenuItem_Click(object sender, EventArgs e) {
            ApacheLogsView.Statistics stats = null;
            stats = GetStatistics();
            if (stats == null) {
                MessageBox.Show(this, Language.NoStatistics(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Dictionary<string, int> botsIp = stats.CountBotsIP_ByUserAgent();
            StringBuilder sb = new StringBuilder(100);
            foreach (string ip in botsIp.Keys) {
                sb.AppendFormat("{0};", ip);
            }
            if (sb.Length > 1) {
                sb.Remove(sb.Length - 1, 1);
            }
            if (sb.Length <= 0) {
                MessageBox.Show(this, "No Bots IP Addresses were found.", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (sb.Length > 600) {
                this.toolStripTboxIP2.Text = sb.ToString(0, 600);
            }
            else {
                this.toolStripTboxIP2.Text = sb.ToString();
            }
            this.toolStripTboxIP2.Tag = sb.ToString();
            this.toolStripTboxIP2.SelectionStart = 0;
        }
        private void countryToolStripMenuItem2_Click(object sender, EventArgs e) {
            // A null result means no statistics exist for the current view, so the user is warned
            // and nothing changes.
            Statistics stats = GetStatistics();
            if (stats == null) {
                MessageBox.Show(this, Language.NoStatistics(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string countryname = InputForm.ShowInputBox("Enter Country Name",
                "Enter country for which to fetch IP Addresses",
                String.Empty);
            
            // An empty or null answer from the input box stops the handler before any lookup.
            if (String.IsNullOrEmpty(countryname)) return;
            
            // The keys of the returned dictionary become the semicolon list, built the same way as
            // for the bot handlers.
            Dictionary<string, int> countryIp = stats.CountIP_ByCountry(countryname);
            StringBuilder sb = new StringBuilder(100);
            foreach(string ip in countryIp.Keys) {
                sb.AppendFormat("{0};", ip);
            }
            if (sb.Length > 1) {
                sb.Remove(sb.Length - 1, 1);
            }
            if (sb.Length <= 0) {
                // The message includes the name as it was entered, so the user can see which
                // country gave no matches.
                MessageBox.Show(this, "No IP Addresses for Country " + countryname + " were found.", "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (sb.Length > 600) {
                this.toolStripTboxIP2.Text = sb.ToString(0, 600);
            }
            else {
                this.toolStripTboxIP2.Text = sb.ToString();
            }
            this.toolStripTboxIP2.Tag = sb.ToString();
            this.toolStripTboxIP2.SelectionStart = 0;
        }
        /// <summary>
        /// Fills the IP box from CountUniqueIp. There is no empty check here, so an empty result
        /// leaves the box blank and the Tag as an empty string.
        /// </summary>
        private void topIPAddressesToolStripMenuItem2_Click(object sender, EventArgs e) {
            ApacheLogsView.Statistics stats = null;
            stats = GetStatistics();
            if (stats == null) {
                MessageBox.Show(this, Language.NoStatistics(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Dictionary<string, int> topIps = stats.CountUniqueIp();
            StringBuilder sb = new StringBuilder(100);
            foreach (string ip in topIps.Keys) {
                sb.AppendFormat("{0};", ip);
            }
            if (sb.Length > 1) {
                sb.Remove(sb.Length - 1, 1);
            }
            if (sb.Length > 600) {
                this.toolStripTboxIP2.Text = sb.ToString(0, 600);
            }
            else {
                this.toolStripTboxIP2.Text = sb.ToString();
            }
            this.toolStripTboxIP2.Tag = sb.ToString();
            this.toolStripTboxIP2.SelectionStart = 0;
        }
        /// <summary>
        /// Same steps as the unique-IP handler, using the keys of Count_IP(true). An empty result
        /// again leaves the box blank with no message.
        /// </summary>
        private void errorIPAddressesToolStripMenuItem2_Click(object sender, EventArgs e) {
            ApacheLogsView.Statistics stats = null;
            stats = GetStatistics();
            if (stats == null) {
                MessageBox.Show(this, Language.NoStatistics(), "Apache Logs Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Dictionary<string, int> errIPs = stats.Count_IP(true);
            StringBuilder sb = new StringBuilder(100);
            foreach (string ip in errIPs.Keys) {
                sb.AppendFormat("{0};", ip);
            }
            if (sb.Length > 1) {
                sb.Remove(sb.Length - 1, 1);
            }
            if (sb.Length > 600) {
                this.toolStripTboxIP2.Text = sb.ToString(0, 600);
            }
            else {
                this.toolStripTboxIP2.Text = sb.ToString();
            }
            this.toolStripTboxIP2.Tag = sb.ToString();
            this.toolStripTboxIP2.SelectionStart = 0;
        }
        /// <summary>
        /// The full-list Tag is cleared along with the text so GetFilter cannot fall back to an
        /// earlier list.
        /// </summary>
        private void clearToolStripMenuItem2_Click(object sender, EventArgs e) {
            this.toolStripTboxIP2.Text = String.Empty;
            this.toolStripTboxIP2.Tag = null;
        }

        /// <summary>
        /// All text filter drop-downs share this handler. It matches the clicked item's Owner
        /// against each drop-down's menu to find which drop-down was used and which input box
        /// belongs to it.
        /// </summary>
        private void excludeRegexToolStripMenuItem4_Click(object sender, EventArgs e) {
            ToolStripMenuItem c = (ToolStripMenuItem)sender;

            ToolStripDropDownButton dd = null;
            ToolStripControlHost tb = null;
            if (this.tsddStatus.DropDown == c.Owner) {
                dd = this.tsddStatus;
                tb = this.toolStripComboBox2;
            }
            else if (this.tsddIPAddress.DropDown == c.Owner) {
                dd = this.tsddIPAddress;
                tb = this.toolStripTboxIP2;
            }
            else if (this.tsddReferer.DropDown == c.Owner) {
                dd = this.tsddReferer;
                tb = this.toolStripTBoxReferer2;
            }
            else if (this.tsddRequest.DropDown == c.Owner) {
                dd = this.tsddRequest;
                tb = this.toolStripTBoxRequest2;
            }
            else if (this.tsddUserAgent.DropDown == c.Owner) {
                dd = this.tsddUserAgent;
                tb = this.toolStripTBoxUserAgent2;
            }
            else if (this.tsddUser.DropDown == c.Owner) {
                dd = this.tsddUser;
                tb = this.toolStripTBoxUser2;
            }
            else if (this.tsddVHost.DropDown == c.Owner) {
                dd = this.tsddVHost;
                tb = this.toolStripTBoxVHost2;
            }
            else {
                // An item owned by any other menu is rejected with an exception, so dd and tb are
                // never null below.
                throw new ArgumentException("Invalid Button");
            }
            dd.Image = c.Image;
            // The drop-down's Tag becomes the item's display text, which ConvIncExcToEnum later
            // compares with the Language strings to pick the filter mode.
            dd.Tag = c.Text;

            // The input box is coloured by mode: green for include, red for exclude, white for
            // ignore. Text matching none of these leaves the colour unchanged.
            if (c.Text == Language.IncludeAbsolute()) {
                tb.BackColor = Color.LightGreen;
            }
            else if (c.Text == Language.ExcludeAbsolute()) {
                tb.BackColor = Color.IndianRed;
            }
            else if (c.Text == Language.IncludeRegex()) {
                tb.BackColor = Color.LightGreen;
            }
            else if (c.Text == Language.ExcludeRegex()) {
                tb.BackColor = Color.IndianRed;
            }
            else if (c.Text == Language.MenuIgnoreItem()) {
                tb.BackColor = Color.White;
            }
        }
        private void ignoreDateToolStripMenuItem_Click(object sender, EventArgs e) {
            ToolStripMenuItem c = (ToolStripMenuItem)sender;
            // The widget is fetched before the branches because its last filter can supply the
            // starting date range.
            LoggerInfo lg = GetCurrentWidget();
            DateTime dtStart, dtEnd;
            if (this.tsddDate.Tag != null) {
                // The Tag has the form "mode|startTicks|endTicks", as written further down in this
                // method.
                string[] fragments = ((string)this.tsddDate.Tag).Split(new[] { '|' });
                if (fragments.Length == 3) {
                    // fragments[0] is include/exclude/regex
                    dtStart = new DateTime(long.Parse(fragments[1]));
                    dtEnd = new DateTime(long.Parse(fragments[2]));
                }
                else {
                    // A Tag with a different number of parts falls back to the last seven days up
                    // to now.
                    dtStart = DateTime.Now.AddDays(-7);
                    dtEnd = DateTime.Now;
                }
            }
            else if (lg != null && lg.filter != null) {
                // Use Last Filter
                if (lg.filter.DtStart.Year == 1970 && lg.filter.DtEnd.Year >= 2100) {
                	// A start year of 1970 together with an end year of 2100 or later is treated
                	// as an unbounded range, so the picker offers the last week instead of those
                	// limits.
                	dtStart = DateTime.Now.AddDays(-7);
               		dtEnd = DateTime.Now;
                } else {
                	// Otherwise the previous filter's own range is offered again.
                	dtStart = lg.filter.DtStart;
                	dtEnd = lg.filter.DtEnd;
                }
            }
            else {
                // With no Tag and no stored filter, the picker starts at the last seven days.
                dtStart = DateTime.Now.AddDays(-7);
                dtEnd = DateTime.Now;
            }

            // The ellipsis and trailing spaces are removed from the label so the stored mode
            // matches the Language strings that ConvIncExcToEnum and GetFilter compare against.
            string origTxt = c.Text.Replace(Language.Ellipsis(), string.Empty).TrimEnd();
            if (origTxt != Language.MenuIgnoreItem()) {
                // The picker changes dtStart and dtEnd through ref, so the Tag written next holds
                // whatever range it returns.
                DateTimeForm.ShowDateTimePickerForm(Language.From(), Language.To(), Language.DateRange(), ref dtStart, ref dtEnd);
                // Storing ticks keeps the full DateTime precision, down to 100 nanoseconds, for
                // the round trip through the string Tag.
                this.tsddDate.Tag = origTxt + "|" + dtStart.Ticks + "|" + dtEnd.Ticks;
                this.tsddDate.ToolTipText = dtStart.ToString("g") + " to " + dtEnd.ToString("g");
            }
            else {
                // Choosing ignore clears the Tag, so GetFilter sets no date range on the filter.
                this.tsddDate.Tag = null;
            }
            this.tsddDate.Image = c.Image;
        }
        /// <summary>
        /// Resets every filter control to its neutral state: icons, Tags, texts and colours. Only
        /// then does it drop the widget's filter and show the loaded data again.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e) {
            tsddStatus.Image = Language.IconDefault();
            tsddIPAddress.Image = Language.IconDefault();
            tsddReferer.Image = Language.IconDefault();
            tsddRequest.Image = Language.IconDefault();
            tsddUserAgent.Image = Language.IconDefault();
            tsddDate.Image = Language.IconDefault();
            tsddUser.Image = Language.IconDefault();
            tsddVHost.Image = Language.IconDefault();

            uniqueIPsToolStripMenuItem.Checked = false;

            tsddStatus.Tag = null;
            tsddIPAddress.Tag = null;
            tsddReferer.Tag = null;
            tsddRequest.Tag = null;
            tsddUserAgent.Tag = null;
            tsddDate.Tag = null;
            tsddUser.Tag = null;
            tsddVHost.Tag = null;

            tsddDate.ToolTipText = string.Empty;

            toolStripComboBox2.SelectedItem = null;
            toolStripTboxIP2.Text = string.Empty;
            toolStripTboxIP2.Tag = null;
            toolStripTBoxReferer2.Text = string.Empty;
            toolStripTBoxRequest2.Text = string.Empty;
            toolStripTBoxUserAgent2.Text = string.Empty;
            toolStripTBoxUser2.Text = string.Empty;
            toolStripTBoxVHost2.Text = string.Empty;

            toolStripComboBox2.BackColor = Color.White;
            toolStripTboxIP2.BackColor = Color.White;
            toolStripTBoxReferer2.BackColor = Color.White;
            toolStripTBoxRequest2.BackColor = Color.White;
            toolStripTBoxUserAgent2.BackColor = Color.White;
            toolStripTBoxUser2.BackColor = Color.White;
            toolStripTBoxVHost2.BackColor = Color.White;

            toolStripDDBtnRequestType.Text = Language.RequestIgnore();
            // The Tag "0" goes with the ignore text. GetFilter decides by the button text alone,
            // so this Tag is not parsed while the text stays RequestIgnore.
            toolStripDDBtnRequestType.Tag = "0";

            // Reset LogWidget and Filtered Regex
            LoggerInfo current = GetCurrentWidget();
            // The toolbar is reset even when there is no current widget. Only the list-related
            // steps below are skipped.
            if (current == null) return;

            HighlightFilterFeedback(false);
            if (current.lv == null) return;
            try {
                Cursor = Cursors.WaitCursor;
                // DoEvents lets the wait cursor show before the work below starts.
                Application.DoEvents();
                current.lv.SuspendLayout();
                current.lv.SetMode(DummyListViewMode.LoadedData);
                // The widget's filter is set to null while holding a lock on the widget object.
                lock (current) {
                    current.filter = null;
                }
                // The filtered item list is emptied and then released, so the view now works from
                // its loaded items alone.
                if (current.lv.FilterItems != null) {
                    current.lv.FilterItems.Clear();
                    current.lv.FilterItems = null;
                }
                // The statistics display is updated with the full item count now that no filter
                // applies.
                this.ShowStatistics(current.lv.TotalItems, 0);
            }
            finally {
                Cursor = Cursors.Default;
                // ResumeLayout sits in finally so it always pairs with the SuspendLayout above,
                // even if the reset throws.
                current.lv.ResumeLayout();
            }
            this.lbStatusStripNotify.Text = Language.Ready();
            // Memory is freed after the filtered list has been dropped.
            Utilities.FreeMem(true);
        }
        private void toolStripMenuItem33_Click(object sender, EventArgs e) {
            ToolStripMenuItem c = (ToolStripMenuItem)sender;
            // Copies the chosen request type's text and Tag onto the button. Unless the text
            // equals RequestIgnore, GetFilter parses this Tag as a byte.
            toolStripDDBtnRequestType.Text = c.Text;
            toolStripDDBtnRequestType.Tag = c.Tag;
        }

        /// <summary>
        /// Builds a Filter from the toolbar state. Each field's mode comes from its drop-down Tag,
        /// and the field's text is read only when that mode is not Ignore.
        /// </summary>
        private GARVEDEX.Parser.Filter GetFilter() {
            GARVEDEX.Parser.Filter filter = new GARVEDEX.Parser.Filter();

            /* TAG: IncludeExcludeIgnore */
            // Date
            if (this.tsddDate.Tag != null) {
                string[] fragments = ((string)this.tsddDate.Tag).Split(new[] { '|' });
                // A date Tag that does not split into exactly three parts leaves the filter's date
                // fields at their defaults.
                if (fragments.Length == 3) {
                    // fragments[0] is include/exclude/regex
                    filter.DtRangeInclude = ConvIncExcToEnum(fragments[0]);
                    filter.DtStart = new DateTime(long.Parse(fragments[1]));
                    filter.DtEnd = new DateTime(long.Parse(fragments[2]));
                }
            }
            // IP Address
            filter.IPAddressInclude = ConvIncExcToEnum(this.tsddIPAddress.Tag);
            if (filter.IPAddressInclude != IncludeExcludeIgnore.Ignore) {
                filter.IPAddress = toolStripTboxIP2.Text.Trim();
                // If > 550, probably full text does not match; so use tag instead
                if (filter.IPAddress.Length > 550 && this.toolStripTboxIP2.Tag != null) {
                    filter.IPAddress = (string)this.toolStripTboxIP2.Tag;
                    if (String.IsNullOrEmpty(filter.IPAddress))
                        filter.IPAddress = toolStripTboxIP2.Text.Trim();
                }
            }
            // Unique IPs
            filter.UniqueIPs = this.uniqueIPsToolStripMenuItem.Checked;
            // Status
            filter.StatusInclude = ConvIncExcToEnum(this.tsddStatus.Tag);
            if (filter.StatusInclude != IncludeExcludeIgnore.Ignore) {
                // The combo box's Text is used, so both a typed status and a selected one count.
                filter.Status = toolStripComboBox2.Text;
            }
            // Request Type
            filter.RequestType = toolStripDDBtnRequestType.Text;
            // The request-type mode depends only on the button text: the ignore label means
            // Ignore, and any other label means Include with the Tag parsed as a byte code.
            if (filter.RequestType == Language.RequestIgnore()) {
                filter.RequestTypeInclude = IncludeExcludeIgnore.Ignore;
            }
            else {
                filter.RequestTypeB = byte.Parse((string)toolStripDDBtnRequestType.Tag);
                filter.RequestTypeInclude = IncludeExcludeIgnore.Include;
            }
            // Request
            filter.RequestInclude = ConvIncExcToEnum(this.tsddRequest.Tag);
            if (filter.RequestInclude != IncludeExcludeIgnore.Ignore) {
                filter.Request = toolStripTBoxRequest2.Text;
            }
            // Referer
            filter.RefererInclude = ConvIncExcToEnum(this.tsddReferer.Tag);
            if (filter.RefererInclude != IncludeExcludeIgnore.Ignore) {
                filter.Referer = toolStripTBoxReferer2.Text;
            }
            // UserAgent
            filter.UserAgentInclude = ConvIncExcToEnum(this.tsddUserAgent.Tag);
            if (filter.UserAgentInclude != IncludeExcludeIgnore.Ignore) {
                filter.UserAgent = toolStripTBoxUserAgent2.Text;
            }
            // User
            filter.UserInclude = ConvIncExcToEnum(this.tsddUser.Tag);
            if (filter.UserInclude != IncludeExcludeIgnore.Ignore) {
                filter.User = toolStripTBoxUser2.Text;
            }
            // VHost
            filter.VHostInclude = ConvIncExcToEnum(this.tsddVHost.Tag);
            if (filter.VHostInclude != IncludeExcludeIgnore.Ignore) {
                filter.VHost = toolStripTBoxVHost2.Text;
            }
            return filter;
        }
        /// <summary>
        /// Builds the filter from the toolbar, then runs two checks in order, ValidFilter and then
        /// ValidRegex with its error text. The filter is applied only if both pass.
        /// </summary>
        private void toolStripBtnApplyFilter2_Click(object sender, EventArgs e) {
            GARVEDEX.Parser.Filter filter = GetFilter();

            // Check valid filter
            if (!filter.ValidFilter()) {
                MessageBox.Show(this, Language.InvalidFilter(), Language.TitleInvalidFilter(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string error = null;
            // The error text returned by ValidRegex is added to the message so the user can see
            // what is wrong with the pattern.
            if (!filter.ValidRegex(out error)) {
                MessageBox.Show(this, Language.InvalidRegex() + " " + error, Language.TitleInvalidFilter(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ApplyFilter(filter);

            DummyListView lv = this.GetDummyLV();
            if (lv != null) {
                // When no items remain, only the status text reports it and the filter indicator
                // is not turned on. Otherwise the indicator shows that the data is filtered.
                if (lv.CurrentItems.Count == 0) lbStatusStripNotify.Text = Language.FilterNoItems();
                else
                    HighlightFilterFeedback(true);
                // Statistics are shown with the list's total item count in both cases.
                this.ShowStatistics(lv.TotalItems, 0);
            }
        }
        /// <summary>
        /// Keeps the status label text and the apply button's checked state in step, both showing
        /// whether filtered or source data is displayed.
        /// </summary>
        private void HighlightFilterFeedback(bool filtered) {
            if (filtered) {
                toolStripStatusLBFilter.Text = Language.FilterDataFiltered();
                toolStripBtnApplyFilter2.Checked = true;
            }
            else {
                toolStripStatusLBFilter.Text = Language.FilterDataSource();
                toolStripBtnApplyFilter2.Checked = false;
            }
        }
        /// <summary>
        /// Maps a Tag to a filter mode. Null or a non-string gives Ignore, the localized labels map
        /// to their modes, and the literal "IncludeRegex" and "ExcludeRegex" are also accepted.
        /// Anything else, including the ignore label, gives Ignore.
        /// </summary>
        private IncludeExcludeIgnore ConvIncExcToEnum(object txt) {
            string action = txt as string;
            if (action == null) return IncludeExcludeIgnore.Ignore;
            if (action == Language.IncludeAbsolute()) return IncludeExcludeIgnore.Include;
            else if (action == Language.ExcludeAbsolute()) return IncludeExcludeIgnore.Exclude;
            else if (action == Language.ExcludeRegex()) return IncludeExcludeIgnore.ExcludeRegex;
            else if (action == Language.IncludeRegex()) return IncludeExcludeIgnore.IncludeRegex;
            else if (action == "IncludeRegex") return IncludeExcludeIgnore.IncludeRegex;
            else if (action == "ExcludeRegex") return IncludeExcludeIgnore.ExcludeRegex;
            else return IncludeExcludeIgnore.Ignore;
        }
        #endregion Filter

        #region Menus
        #region Menu - File
        private void splitLogFileToolStripMenuItem_Click(object sender, EventArgs e) {
            // The menu item does the same as the toolbar split button by passing its sender and
            // arguments on to that handler.
            this.toolStripBtnSplitLog_Click(sender, e);
        }
        private void countListToolStripMenuItem_Click(object sender, EventArgs e) {
            DummyListView lv = GetDummyLV();
            if (lv == null) return;
            // Shows CurrentItems.Count, which counts the items currently in the list view.
            MessageBox.Show(this, "Items in List: " + lv.CurrentItems.Count, "Count Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion Menu - File
        #region Menu - Layout
        private void showHideGeneralToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each layout item toggles one toolbar's visibility. No state is kept here beyond the
            // toolbar itself.
            toolStripMain.Visible = !toolStripMain.Visible;
        }
        private void showHideFilterToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStipFilter.Visible = !toolStipFilter.Visible;
        }
        private void showHideSortToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripSort.Visible = !toolStripSort.Visible;
        }
        private void showHideAdvancedFilterToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripAFilter.Visible = !toolStripAFilter.Visible;
        }
        private void showHideFunctionsToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripRefresh.Visible = !toolStripRefresh.Visible;
        }
        /// <summary>
        /// Sets the two menu checks from the preferences using the inverse mapping: a full-data
        /// preference means unchecked. This mirrors the CheckedChanged handlers above, so checks
        /// and preferences agree both ways.
        /// </summary>
        private void SetReportStatisticsCheckedProp() {
            if (prefs_0.repFull) {
                reportSourceFilteredDataToolStripMenuItem.Checked = false;
            }
            else {
                reportSourceFilteredDataToolStripMenuItem.Checked = true;
            }
            if (prefs_0.statFull) {
                statisticsSourceFilteredDataToolStripMenuItem.Checked = false;
            }
            else {
                statisticsSourceFilteredDataToolStripMenuItem.Checked = true;
            }
        }
        #endregion Menu - Layout
        #endregion Menus
    }
}
