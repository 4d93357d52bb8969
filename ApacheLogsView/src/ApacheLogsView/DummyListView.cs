/*
 * A virtual-mode ListView that draws log rows on demand from one of two caller-supplied lists,
 * AllItems or the filtered FilterItems, picked by FilterMode. The control stores no rows: each
 * time one is needed, RetrieveVirtualItem builds a ListViewItem from the matching LogLine and
 * colors it from the shared static prefs. Callers must assign prefs and both lists before the list
 * size becomes nonzero, and call SetFilterMode so VirtualListSize matches the list being shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ApacheLogsView {
	public class DummyListView : ListView {
		public static Prefs prefs;
		public List<LogLine> AllItems;
		public List<LogLine> FilterItems;
		public volatile bool FilterMode;
		/// <summary>
		/// These private members hide the base Items and SelectedItems from outside code, so rows
		/// are read through GetLogLine instead.
		/// </summary>
		private new object Items, SelectedItems;

		public DummyListView()
			: base() {
			VirtualMode = true;
			RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(DummyListView_RetrieveVirtualItem);
		}

		new public int VirtualListSize {
			get {
				return base.VirtualListSize;
			}
			set {
				// Before a non-empty list shrinks to a smaller nonzero size, for example 500 rows
				// down to 20, the view scrolls to the top so it is not left beyond the new last
				// row.
				if (base.Items.Count > 0 && base.VirtualListSize > value && value > 0) {
					EnsureVisible(0);
				}
				base.VirtualListSize = value;
			}
		}

		public int TotalItems {
			get {
				return VirtualListSize;
			}
			set {
				this.VirtualListSize = value;
			}

		}

		public void SetFilterMode(bool filter) {
			FilterMode = filter;
			// The size follows whichever list is now active; a null list here throws.
			if (FilterMode)
				VirtualListSize = FilterItems.Count;
			else
				VirtualListSize = AllItems.Count;
		}

		public void SelectLast() {
			int c = -1;
			if (FilterMode)
				c = FilterItems.Count - 1;
			else
				c = AllItems.Count - 1;

			// c stays -1 when the active list is empty, so nothing is scrolled.
			if (c > -1)
				EnsureVisible(c);
		}

		public LogLine GetLogLine(int i) {
			LogLine ll = null;
			if (FilterMode)
				ll = FilterItems[i];
			else
				ll = AllItems[i];

			return ll;
		}

		private void DummyListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
			int i = e.ItemIndex;
			LogLine ll = null;
			if (FilterMode)
				ll = FilterItems[i];
			else
				ll = AllItems[i];
			// Columns are IP, time and request, then either code, bytes, country, referrer and
			// user agent, or message and country; image index 0 is used for every row.
			ListViewItem lvi = new ListViewItem(ll.ipaddr, 0);
			lvi.Tag = ll;
			lvi.SubItems.Add(ll.dt.ToString()); //datetime
			// A value of exactly 260 characters gets one trailing space, making it 261; any other
			// length is added unchanged.
			if (ll.request.Length == 260) //autosizechange fix for very long strings
				lvi.SubItems.Add(ll.request + " ");
			else
				lvi.SubItems.Add(ll.request);


			// Codes above 10 are treated as HTTP statuses; smaller codes select one of the eight
			// error-line colors.
			if (ll.code > 10) { //apache logs
				lvi.SubItems.Add(ll.code.ToString()); //code
				lvi.SubItems.Add(ll.size.ToString()); //bytes
				lvi.SubItems.Add(ll.Country); //country
				if (ll.referrer != null && ll.referrer.Length == 260)//autosizechange fix
					lvi.SubItems.Add(ll.referrer + " ");
				else
					lvi.SubItems.Add(ll.referrer);

				if (ll.useragent != null && ll.useragent.Length == 260)//autosizechange fix
					lvi.SubItems.Add(ll.useragent + " ");
				else
					lvi.SubItems.Add(ll.useragent);

				// Integer division picks the class: 404 / 100 = 4 selects C4xx, while 600 or more
				// keeps the default color.
				switch (ll.code / 100) {//set color for code
					case 1:
						lvi.ForeColor = prefs.C1xx;
						break;
					case 2:
						lvi.ForeColor = prefs.C2xx;
						break;
					case 3:
						lvi.ForeColor = prefs.C3xx;
						break;
					case 4:
						lvi.ForeColor = prefs.C4xx;
						break;
					case 5:
						lvi.ForeColor = prefs.C5xx;
						break;
				}

			} else {
				lvi.SubItems.Add(ll.useragent); //error (no code size or useragent)
				lvi.SubItems.Add(ll.Country);
				// Codes outside 1 to 8 keep the default color.
				switch (ll.code) { //set color for error lines code
					case 1: lvi.ForeColor = prefs.EC1; break;
					case 2: lvi.ForeColor = prefs.EC2; break;
					case 3: lvi.ForeColor = prefs.EC3; break;
					case 4: lvi.ForeColor = prefs.EC4; break;
					case 5: lvi.ForeColor = prefs.EC5; break;
					case 6: lvi.ForeColor = prefs.EC6; break;
					case 7: lvi.ForeColor = prefs.EC7; break;
					case 8: lvi.ForeColor = prefs.EC8; break;

				}
			}
			e.Item = lvi;
		}
	}
}
