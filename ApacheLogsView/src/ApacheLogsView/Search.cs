using System;
using System.Windows.Forms;
using GARVEDEX.Parser;

	public enum CompareOperator {
		Less=-1,Equal,Greater
	}

	/// <summary>
	/// Class will handle the Search logic
	/// </summary>
	public class LogSearcher {
		private DummyListView lv;
		private int currentitem;
		private FilterCriteria srequest;

		public DummyListView GetListView() {
			return lv;
		}

		/// <summary>
		/// Constructor for object of type LogSearcher
		/// </summary>
		/// <param name="lv">ListView object on which Search should work
		/// </param>
		/// <param name="srequest">Search parameters 
		/// </param>
		public LogSearcher(DummyListView lv,FilterCriteria srequest) {
			this.lv = lv;
			this.srequest = srequest;
		}
		private static bool SearchIP(ref string ip,LogLine ll) {
			if(ll.ipaddr.IndexOf(ip) == 0) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Unlike the address, the request text matches anywhere and is case-sensitive.
		/// </summary>
		private static bool SearchRequest(ref string req, LogLine ll) {
			if(ll.request.IndexOf(req) > -1) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Equal compares the calendar day only, while Less and Greater compare the full timestamp
		/// and include the boundary itself.
		/// </summary>
		private static bool SearchDate(DateTime date,LogLine ll,CompareOperator compare) {
			switch(compare) {
				case CompareOperator.Equal:
					if(ll.dt.Day == date.Day && 
						ll.dt.Month == date.Month &&
						ll.dt.Year==date.Year) {
						return true;
					}
					return false;
				case CompareOperator.Less:
					if(ll.dt <= date) {
						return true;
					}
					return false;
				case CompareOperator.Greater:
					if(ll.dt >= date) {
						return true;
					}
					return false;
				default:
					return false;
			}//switch
		}
		/// <summary>
		/// The referrer must match in full, ignoring case, rather than as a substring.
		/// </summary>
		private static bool SearchReferrer(ref string referrer,LogLine ll) {
			return ll.referrer.Equals(referrer, StringComparison.InvariantCultureIgnoreCase);
		}
		/// <summary>
		/// Function to find the first match
		/// </summary>
		/// <returns>bool true for match
		/// </returns>
		public bool FindFirst() {
			if(srequest.IsActive) {
				return Find(0);
			}
			else {
				return Find(lv.TotalItems-1);
			}
		}
		/// <summary>
		/// Scans from start toward the end when searching down and toward index 0 when searching
		/// up; a negative start is clamped to 0.
		/// </summary>
		private bool Find(int start) {
			if(start < 0) {
				start = 0; // set to 0th index
			}
			if(srequest.IsActive) {
				for(int x=start;x< lv.TotalItems ;x++) {
					bool found = FindInternal(x);
					if(found) {
						return true;
					}
				}//for
			}//if
			else {
				for(int x=start;x>=0;x--) {
					bool found = FindInternal(x);
					if(found) {
						return true;
					}
				}//for
			}//else
			return false;
		}

		/// <summary>
		/// Every filter that is switched off counts as passed, so a request with no filters matches
		/// the first row scanned.
		/// </summary>
		private bool FindInternal(int x) {
			bool bdt = false;
			bool bip = false;
			bool breq = false;
			bool breferrer = false;
			LogLine ll = lv.GetLogLine(x);
			if(srequest.IsCaseSensitive) {
				bdt = SearchDate(srequest.Timestamp,ll,srequest.Mode);
			}
			else {
				// Set to true if user didn't want this filter
				bdt = true;
			}
			if(srequest.IsInverted) {
				bip = SearchIP(ref srequest.SecondaryText,ll);
			}
			else {
				// Set to true if user didn't want this filter
				bip = true;
			}
			if(srequest.IsNegated) {
				breq = SearchRequest(ref srequest.SearchText,ll);
			}
			else {
				// Set to true if user didn't want this filter
				breq = true;
			}
			if(srequest.IsExact) {
				breferrer = SearchReferrer(ref srequest.Source,ll);
			}
			else {
				// Set to true if user didn't want this filter
				breferrer = true;
			}
			if(bdt && bip && breq&&breferrer) {
				// All complete
				lv.SelectedIndices.Add(x);
				lv.EnsureVisible(x); // Nice way to make visible
				// Remembering the match lets FindNext resume one row past it in the current
				// direction.
				currentitem=x;
				return true; //comes out of for loop
			}
			return false;
		}
		/// <summary>
		/// Function will return next item from last index
		/// </summary>
		/// <returns>true for found else false
		/// </returns>
		public bool FindNext() {
			return StepFrom(currentitem);
		}
		/// <summary>
		/// Function to find next item
		/// </summary>
		/// <param name="i">Current index
		/// </param>
		/// <returns>bool true if search is found
		/// </returns>
		public bool StepFrom(int i) {
			if(srequest.IsActive) {
				i++;
			}//if
			else {
				i--;
			}//else
			// Stepping past either end returns false instead of wrapping around.
			if(i >= lv.TotalItems) {
				return false;
			}//if
			if(i < 0) {
				return false;
			}//if
			return Find(i);
		}

	}
