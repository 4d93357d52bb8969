/*
 * Displays parsed log lines in a virtual-mode ListView that builds each row on demand from one of
 * three lists: all lines, a filtered subset, or a sorted copy. SetMode records which list is
 * active and resizes the virtual list to match. SortColumn must run before SetMode(Sort), because
 * that case reads the sorted copy's count. RetrieveData turns a LogLine into a row whose cells
 * follow the ColumnsVisible bit mask and whose text colour comes from the static prefs. Selection
 * goes through the Win32 LVM_SETITEMSTATE message, with a Mono fallback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace GARVEDEX.Parser
{
    public class DummyListView : ListView
    {
        /// <summary>
        /// Shared by all instances and read while each row is drawn, so it must be assigned before
        /// rows appear.
        /// </summary>
        public static Prefs prefs;
        /// <summary>
        /// Assigned by the caller; the current mode decides whether AllItems or FilterItems is
        /// drawn, and SortColumn always copies from AllItems.
        /// </summary>
        public List<LogLine> AllItems;
        public List<LogLine> FilterItems;
        /// <summary>
        /// Built only by SortColumn and dropped when SetMode switches to All or Filter.
        /// </summary>
        private List<LogLine> SortedItems;
        /// <summary>
        /// When true, rows use the error-log layout and are coloured by error level instead of by
        /// status code.
        /// </summary>
        public volatile bool ErrorLogFMode = false;
        public volatile int LogType;
        private volatile DummyListViewMode listMode;
        private object locker;
        private object sortLocker;
        /// <summary>
        /// Bit mask of optional columns: 4 Logname, 8 User, 16 date, 32 request, 64 status code
        /// (user agent in error mode), 128 size, 256 referrer, 512 user agent, 1024 virtual host,
        /// 2048 time taken, 4096 country, 8192 bytes sent, 16384 bytes received, 32768 bytes
        /// transferred, 65536 city.
        /// </summary>
        public int ColumnsVisible;

        /* WINDOWS API CLASSES */

        // This is to select an item from VirtualListView
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, [In, Out] ref LVITEM lvi);
        // Under Mono the message does nothing, so rows are selected through SelectedIndices there.
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public DummyListView()
        {
            // In virtual mode the control holds no items itself and asks RetrieveData for each row
            // it shows.
            VirtualMode = true;
            RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(RetrieveData);
        }
        public new int VirtualListSize
        {
            get
            {
                return base.VirtualListSize;
            }
            set
            {
                // When the list shrinks to a positive size while rows exist, row 0 is scrolled
                // into view first; shrinking to zero skips this step.
                if ((this.Items.Count > 0)
                    && (base.VirtualListSize > value)
                    && (value > 0))
                    this.EnsureVisible(0);

                // A NullReferenceException raised by the base setter is ignored, and the size
                // stays as the base control left it.
                try
                {
                    base.VirtualListSize = value;
                }
                catch (NullReferenceException) { }
            }
        }
        public int TotalItems
        {
            get
            {
        		return VirtualListSize;
            }
            set
            {
                VirtualListSize = value;
            }
        }

        public void SetMode(DummyListViewMode mode)
        {
            // The mode is stored before the size changes, so any rows the control fetches during
            // the resize come from the new list.
            listMode = mode;
            switch (listMode)
            {
            case DummyListViewMode.All:
                VirtualListSize = AllItems.Count;
                // Leaving sort mode discards the sorted copy, so a later switch to Sort mode needs
                // a fresh SortColumn call.
                SortedItems = null;
                break;
            case DummyListViewMode.Filter:
                VirtualListSize = FilterItems.Count;
                SortedItems = null;
                break;
            case DummyListViewMode.Sort:
                VirtualListSize = SortedItems.Count;
                break;
            case DummyListViewMode.None:
                VirtualListSize = 0;
                break;
            }
        }

        public DummyListViewMode ListMode
        {
            get { return listMode; }
        }
        /// <summary>
        /// Scrolls the last row of the current list into view without changing the selection; an
        /// empty list or None mode leaves val at -1 and nothing happens.
        /// </summary>
        public void SelectLast()
        {
            int val = -1;

            switch( listMode )
            {
                case DummyListViewMode.All:
                    val = AllItems.Count - 1;
                    break;
                case DummyListViewMode.Filter:
                    val = FilterItems.Count -1;
                    break;
                case DummyListViewMode.Sort:
                    val = SortedItems.Count - 1;
                    break;
            }
            if( val > -1 )
                this.EnsureVisible(val);
        }
        /// <summary>
        /// Maps a row index to its LogLine in the current list. An index past the end throws
        /// ArgumentOutOfRangeException, and None mode returns a new empty LogLine.
        /// </summary>
        public LogLine GetLogLine(int i)
        {
            LogLine ll = null;
            switch( listMode )
            {
                case DummyListViewMode.All:
                    ll = AllItems[i];
                    break;
                case DummyListViewMode.Filter:
                    ll = FilterItems[i];
                    break;
                case DummyListViewMode.Sort:
                    ll = SortedItems[i];
                    break;
                case DummyListViewMode.None:
                    ll = new LogLine();
                    break;
            }
            return ll;
        }
        public List<LogLine> CurrentItems
        {
            get
            {
                switch (listMode)
                {
                    case DummyListViewMode.All:
                        return AllItems;
                    case DummyListViewMode.Filter:
                        return FilterItems;
                    case DummyListViewMode.Sort:
                        return SortedItems;
                }
                return AllItems;
            }
        }

        /// <summary>
        /// Answers the control's request for row rvie.ItemIndex. The first cell is the IP address,
        /// followed by the optional cells in the fixed order set by this method, so a cell's
        /// position depends on which earlier bits are set. For example, ColumnsVisible 80 (16 + 64)
        /// gives IP, date, status code.
        /// </summary>
        private void RetrieveData(Object sender, RetrieveVirtualItemEventArgs rvie)
        {
            int i = rvie.ItemIndex;
            LogLine ll = null;
            switch (listMode)
            {
                case DummyListViewMode.All:
                    ll = AllItems[i];
                    break;
                case DummyListViewMode.Filter:
                    ll = FilterItems[i];
                    break;
                case DummyListViewMode.Sort:
                    ll = SortedItems[i];
                    break;
                case DummyListViewMode.None:
                    ll= new LogLine();
                    break;
            }
            ListViewItem lvi = new ListViewItem(ll.ipaddr, 0);

            // Needed so the per-cell back and fore colours set below take effect instead of the
            // row style.
            lvi.UseItemStyleForSubItems = false;

            // The LogLine travels with the item, so other handlers can recover it from Tag.
            lvi.Tag = ll;
            try
            {
                lvi.SubItems[0].BackColor = ll.IPAddressColor;
                Color fc;
                int codeVal;
                if( !ErrorLogFMode )
                {
                    fc = Color.Black;
                    // Status codes are grouped by hundreds, e.g. 404 / 100 = 4 selects prefs.C4xx;
                    // codes below 100 or above 599 stay black.
                    codeVal = ll.code / 100;
                    switch(codeVal)
                    {
                        case 1:
                            fc = prefs.C1xx;
                            break;
                        case 2:
                            fc = prefs.C2xx;
                            break;
                        case 3:
                            fc = prefs.C3xx;
                            break;
                        case 4:
                            fc = prefs.C4xx;
                            break;
                        case 5:
                            fc = prefs.C5xx;
                            break;
                    }
                    
                    // User (bit 8) is added before Logname (bit 4), so cell order does not follow
                    // bit order.
                    if ((ColumnsVisible & 8) == 8)  // 0008 User Column
                        lvi.SubItems.Add(ll.User);
                    if ((ColumnsVisible & 4) == 4)  // 0004 Logname
                        lvi.SubItems.Add(ll.Logname);
                    if ((ColumnsVisible & 16) == 16)  // 0010 Datetime
                        lvi.SubItems.Add(ll.dt.ToString());
                    if ((ColumnsVisible & 2048) == 2048)
                        lvi.SubItems.Add(ll.timetaken.ToString());
                    if ((ColumnsVisible & 32) == 32)  // 0020 Request
                    {
                        // A request of exactly 260 characters is marked as having reached that
                        // maximum length.
                        if (ll.request.Length == 260)
                            lvi.SubItems.Add(ll.request + " [Max. of 260]").BackColor = ll.RequestColor;
                        else
                            lvi.SubItems.Add(ll.request).BackColor = ll.RequestColor;
                    }
                    if ((ColumnsVisible & 64) == 64)  // 0040 Status Code
                        lvi.SubItems.Add(ll.code.ToString());
                    if ((ColumnsVisible & 128) == 128) // 0080 Size
                        lvi.SubItems.Add(ll.size.ToString());
                    if ((ColumnsVisible & 4096) == 4096)
                        lvi.SubItems.Add(ll.Country);
                    if ((ColumnsVisible & 65536) == 65536)
                        lvi.SubItems.Add(ll.City);
                    if ((ColumnsVisible & 256) == 256) // 0100 Referrer
                    {
                        if (ll.referrer != null && ll.referrer.Length == 260)
                            lvi.SubItems.Add(ll.referrer + " [Max. of 260]").BackColor = ll.ReferrerColor;
                        else
                            lvi.SubItems.Add(ll.referrer).BackColor = ll.ReferrerColor;
                    }
                    if ((ColumnsVisible & 512) == 512) // 0200 User Agent
                    {
                        if( ll.useragent != null && ll.useragent.Length == 260 )
                            lvi.SubItems.Add(ll.useragent + " [Max. of 260]").BackColor = ll.UserAgentColor;
                        else
                            lvi.SubItems.Add(ll.useragent).BackColor = ll.UserAgentColor;
                    }
                    if ((ColumnsVisible & 1024) == 1024)  // 0400 VHost
                        lvi.SubItems.Add(ll.VHost);
                    if ((ColumnsVisible & 16384) == 16384)
                        lvi.SubItems.Add(ll.Bytes_Rec.ToString());
                    if ((ColumnsVisible & 8192) == 8192)
                        lvi.SubItems.Add(ll.Bytes_Sent.ToString());
                    if ((ColumnsVisible & 32768) == 32768)
                        lvi.SubItems.Add(ll.Bytes_Trans.ToString());
                    // Any extra fields are appended after all fixed columns, in list order.
                    if (ll.Additional != null && ll.Additional.Count > 0)
                    {
                        foreach (string s in ll.Additional)
                            lvi.SubItems.Add(s);
                    }
                    
                    // Colouring runs last so it covers every cell, including the IP cell.
                    foreach (ListViewItem.ListViewSubItem sub in lvi.SubItems)
                        sub.ForeColor = fc;
                          
                }
                else
                {
                    Color ec = Color.Black;
                    // In error mode the code is the error level itself: levels 1 to 8 map directly
                    // to prefs.EC1 to EC8, and other values stay black.
                    codeVal = ll.code;
                    switch (codeVal)
                    {
                        case 1:
                            ec = prefs.EC1;
                            break;
                        case 2:
                            ec = prefs.EC2;
                            break;
                        case 3:
                            ec = prefs.EC3;
                            break;
                        case 4:
                            ec = prefs.EC4;
                            break;
                        case 5:
                            ec = prefs.EC5;
                            break;
                        case 6:
                            ec = prefs.EC6;
                            break;
                        case 7:
                            ec = prefs.EC7;
                            break;
                        case 8:
                            ec = prefs.EC8;
                            break;
                    }
                    if ((ColumnsVisible & 16) == 16)  // 0010 Datetime
                        lvi.SubItems.Add(ll.dt.ToString());
                    if ((ColumnsVisible & 32) == 32)  // 0020 Request
                    {
                        if (ll.request != null && ll.request.Length == 260)
                            lvi.SubItems.Add(ll.request + " [Max. of 260]").BackColor = ll.RequestColor;
                        else
                            lvi.SubItems.Add(ll.request).BackColor = ll.RequestColor;
                    }
                    // In this layout bit 64 means the user agent rather than the status code.
                    if ((ColumnsVisible & 64) == 64)  // 0040 User Agent
                        lvi.SubItems.Add(ll.useragent);
                    if ((ColumnsVisible & 4096) == 4096)
                        lvi.SubItems.Add(ll.Country);
                    if ((ColumnsVisible & 65536) == 65536)
                        lvi.SubItems.Add(ll.City);
                    // The referrer column appears in error mode only for LogType 5.
                    if (LogType == 5 &&
                        (ColumnsVisible & 256) == 256) // 0100 Referrer
                    {
                        if (ll.referrer!=null && ll.referrer.Length == 260)
                            lvi.SubItems.Add(ll.referrer + " [Max. of 260]").BackColor = ll.ReferrerColor;
                        else
                            lvi.SubItems.Add(ll.referrer).BackColor = ll.ReferrerColor;
                    }
                    foreach (ListViewItem.ListViewSubItem sub in lvi.SubItems)
                        sub.ForeColor = ec;
                }
            }
            catch (Exception e)
            {
                // Any exception while the row is being filled is traced and not rethrown, and the
                // row is still returned with the cells added before the failure.
                Trace.WriteLine("DummyListView.RetrieveData: " + e.Message);

            }
            rvie.Item = lvi;
        }

        /// <summary>
        /// Sorts a copy of AllItems, ignoring any filter, so AllItems keeps its order. List.Sort is
        /// not stable, so lines with equal keys may change their relative order. This switches
        /// listMode to Sort without resizing the view; SetMode(Sort) is what updates
        /// VirtualListSize.
        /// </summary>
        public void SortColumn(LogLineCriteria column, bool asc)
        {
            CompareLL comparer = new CompareLL(column, asc);
            SortedItems = new List<LogLine>(AllItems);
            SortedItems.Sort(comparer);
            listMode = DummyListViewMode.Sort;
        }

        /// <summary>
        /// Adds each listed row to the selection without clearing existing selections; mask and
        /// stateMask limit the message to the selected-state bit. Reading Handle creates the window
        /// handle if it does not exist yet.
        /// </summary>
        public void SelectItems(int[] items)
        {
            HandleRef handleRef = new HandleRef(this, this.Handle);

            foreach (int index in items)
            {
                /* Apparently, only setting the state variable works */
                LVITEM lvItem = new LVITEM();
                lvItem.mask = ListViewItemFlags.LVIF_STATE;
                lvItem.state = ListViewItemStates.SELECTED;
                lvItem.stateMask = ListViewItemStates.SELECTED;
                SendMessage(handleRef, ListViewMessages.LVM_SETITEMSTATE, index, ref lvItem);
                if (IsMono) SelectedIndices.Add(index);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+A clears the selection and then selects every row of the virtual list.
            // BeginUpdate and EndUpdate suppress redraws, and the finally block makes drawing
            // resume even if a call fails. Ctrl+A is not passed to the base handler, but other
            // keys are.
            if (e.Control && e.KeyCode == Keys.A)
            {
                try
                {
                    BeginUpdate();
                    SelectedIndices.Clear();
                    HandleRef handleRef = new HandleRef(this, this.Handle);

                    int count = TotalItems;
                    for (int index = 0; index < count; index++)
                    {
                        /* Apparently, only setting the state variable works */
                        LVITEM lvItem = new LVITEM();
                        lvItem.mask = ListViewItemFlags.LVIF_STATE;
                        lvItem.state = ListViewItemStates.SELECTED;
                        lvItem.stateMask = ListViewItemStates.SELECTED;
                        SendMessage(handleRef, ListViewMessages.LVM_SETITEMSTATE, index, ref lvItem);
                        if (IsMono) SelectedIndices.Add(index);
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
            else
                base.OnKeyDown(e);
        }
    }
}
