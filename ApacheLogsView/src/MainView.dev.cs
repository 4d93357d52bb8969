/*
 * Builds the data behind the form's report and chart windows from parsed log lines and hands it to
 * ShowCriteriaGraphWindow or ShowReportGraphWindow. Each nested class is a small job object: the
 * caller fills its public fields (Owner always, plus lines, a key, a name, a date or a range) and
 * then calls its single parameterless method. Line-processing jobs switch Owner's cursor through
 * Owner.Invoke, which runs the delegate on the form's thread and waits for it. They work on copies
 * made with new LogLine(line) wherever they change a line, report any exception through
 * Owner.ShowError, and restore the cursor in a finally block. Report jobs pass a mode number and
 * key to BuildUniqueCriteria, BuildCriteria or BuildStatusCodeCounts and show nothing when that
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARVEDEX.WinStore;
using DevExpress.XtraEditors;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using ApacheLogsView;

public sealed partial class MainForm : Form {

	#region ' Daily Report '

	/// <summary>
	/// Mode 0 with an empty key is the same pair ReportCriteriaZeroJob passes to
	/// BuildUniqueCriteria; a null summary means no window is opened and nothing is reported here.
	/// </summary>
	private void ShowDailyReport() {
		Dictionary<DateTime, ReportCount> summary = BuildStatusCodeCounts(0, string.Empty);
		if (summary != null) {
			// The title is the same resource ReportCriteriaZeroJob uses, so the mode-0 views share
			// one heading.
			ShowReportGraphWindow(summary, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString162(), ResourceStrings.ResolveString(-1626724800), false);
		}
	}
	#endregion

	/// <summary>
	/// Job that charts Lines unchanged; Owner and Lines must be set before Run is called.
	/// </summary>
	private sealed class LogLineHolder {
		public List<LogLine> Lines;
		public MainForm Owner;

		/// <summary>
		/// Visits by country: the lines are charted as they are, by their own country.
		/// </summary>
		internal void Run() {
			// The list is passed as is, with no copies and no cursor handling, and with true as
			// the last argument where most jobs here pass false.
			Owner.ShowCriteriaGraphWindow(Lines, "ApacheLogsView.ReportVisitCountry.rdlc", LocalizedResources.ResourceString210(), true);
		}
	}

	/// <summary>
	/// OtherLines must be a list supplied by the caller; Run only appends to it, so reusing the
	/// same list across runs accumulates lines from every run.
	/// </summary>
	private sealed class LogLinePairHolder {
		public List<LogLine> Lines;
		public List<LogLine> OtherLines;
		public MainForm Owner;

		/// <summary>
		/// Visits per region: each line's country is replaced by its region in copies added to
		/// OtherLines; a country missing from the region table counts as "Other".
		/// </summary>
		internal void Run() {
			try {
				// A fresh RegionList is built on each run, and its countryRegion dictionary maps a
				// country to its region name.
				RegionList regions = new RegionList();
				// The cursor change sits inside the try, so the finally block resets the cursor
				// even if this call or anything after it throws.
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// Lookup is by exact dictionary key: a country found gets its mapped region,
					// anything else, including a spelling not in the table, falls to "Other".
					if (regions.countryRegion.ContainsKey(copy.Country)) {
						copy.SetCountry(regions.countryRegion[copy.Country]);
					} else {
						copy.SetCountry("Other");
					}
					// Copies go into OtherLines, so the lines in Lines keep their country.
					OtherLines.Add(copy);
				}
			} catch (Exception ex) {
				// Only the stack trace is logged; the message text goes to the user through
				// ShowError on the form's thread.
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				// Returning from the catch still runs the finally block first, so the cursor is
				// reset and no chart is shown.
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			// This call is outside the try, so an exception thrown while showing the chart is not
			// caught or reported by this method.
			Owner.ShowCriteriaGraphWindow(OtherLines, "ApacheLogsView.ReportVisitCountry.rdlc", LocalizedResources.ResourceString213(), false);
		}
	}

	/// <summary>
	/// OtherLines is supplied by the caller and only appended to.
	/// </summary>
	private sealed class SplitLinesHolder {
		public List<LogLine> Lines;
		public List<LogLine> OtherLines;
		public MainForm Owner;

		/// <summary>
		/// Visits by country, reduced: countries of CountryList keep their lines, every other
		/// country is grouped under "Other" (in a copy, so the caller's line keeps its country).
		/// </summary>
		internal void Run() {
			try {
				CountryList countries = new CountryList();
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					// Membership test against the fixed country list; a country not in it,
					// whatever its count, is relabelled.
					if (countries.country.Contains(line.Country)) {
						// The original instance is added, not a copy, so OtherLines shares these
						// objects with Lines.
						OtherLines.Add(line);
					} else {
						LogLine copy = new LogLine(line);
						copy.SetCountry("Other");
						OtherLines.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(OtherLines, "ApacheLogsView.ReportVisitCountry.rdlc", LocalizedResources.ResourceString214(), false);
		}
	}

	/// <summary>
	/// CountsByKey is supplied by the caller; any key already in it before Run makes matching lines
	/// skip, and every value stored is 1.
	/// </summary>
	private sealed class SortedCountLinesHolder {
		public List<LogLine> Lines;
		public SortedList<string, int> CountsByKey;
		public List<LogLine> OtherLines;
		public MainForm Owner;

		/// <summary>
		/// Traffic sources: the first line of each address on each day is labelled direct access,
		/// search engine or referring site by its referrer; CountsByKey holds the address-day keys
		/// already seen.
		/// </summary>
		internal void Run() {
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					// The copy is made before the duplicate test, so skipped lines simply discard
					// it.
					LogLine copy = new LogLine(line);
					// Key is the address followed directly by the date as year, day and
					// abbreviated month in the current culture, with the time dropped; two lines
					// from one address on the same day share a key and only the earlier one in
					// Lines is counted.
					string key = copy.ipaddr + copy.dt.ToString("yyyy dd MMM");
					if (CountsByKey.ContainsKey(key)) {
						continue;
					}
					// A missing referrer, an empty one, or a lone "-" all count as the first
					// label.
					if (string.IsNullOrEmpty(copy.referrer) || copy.referrer == "-") {
						// The label is stored in the country field, so the country report can
						// group lines by traffic source.
						copy.SetCountry(LocalizedResources.ResourceString057());
					} else if (copy.referrer.IndexOf("google", StringComparison.InvariantCultureIgnoreCase) >= 0
						|| copy.referrer.IndexOf("bing", StringComparison.InvariantCultureIgnoreCase) >= 0
						|| copy.referrer.IndexOf("yahoo", StringComparison.InvariantCultureIgnoreCase) >= 0) {
						// The match is a case-insensitive substring test anywhere in the referrer,
						// so "Google" in a host name or in a query string both count.
						copy.SetCountry(LocalizedResources.ResourceString263());
					} else {
						// Any other non-empty referrer gets the third label.
						copy.SetCountry(LocalizedResources.ResourceString264());
					}
					OtherLines.Add(copy);
					// The key is recorded only after a line is kept, and the ContainsKey check
					// above keeps Add from failing on a repeated key within this run.
					CountsByKey.Add(key, 1);
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(OtherLines, "ApacheLogsView.ReportVisitCountry.rdlc", LocalizedResources.ResourceString216(), false);
		}
	}

	/// <summary>
	/// OtherLines is supplied by the caller and only appended to; Lines itself is not changed.
	/// </summary>
	private sealed class LineListPairHolder {
		public List<LogLine> Lines;
		public List<LogLine> OtherLines;
		public MainForm Owner;

		/// <summary>
		/// Visits by top countries: the 15 countries with most lines keep their lines, all others
		/// are grouped under "Other".
		/// </summary>
		internal void Run() {
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				// Statistics is given the cut-off of 15 and returns a dictionary of country to
				// count; only its keys are used here.
				Dictionary<string, int> topCountries = new Statistics(Lines, 15).CountCountries();
				foreach (LogLine line in Lines) {
					if (topCountries.ContainsKey(line.Country)) {
						// Lines whose country is a key are added as the original instances; only
						// relabelled lines are copied.
						OtherLines.Add(line);
					} else {
						LogLine copy = new LogLine(line);
						copy.SetCountry("Other");
						OtherLines.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(OtherLines, "ApacheLogsView.ReportVisitCountry.rdlc", LocalizedResources.ResourceString217(), false);
		}
	}

	/// <summary>
	/// Job that relabels each line's user agent through the Browsers classifier and charts the
	/// lines it accepts.
	/// </summary>
	private sealed class LineListHolder {
		public List<LogLine> Lines;
		public MainForm Owner;

		/// <summary>
		/// User agents: every line whose agent the classifier labels, with the label as agent.
		/// </summary>
		internal void Run() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// The classifier gets the copy's useragent field by reference, so any rewrite
					// lands in the copy; a false result drops the line.
					if (Browsers.DetermineUserAgent(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			// Every user-agent job below passes this same report resource and differs only in how
			// lines are selected and in the title.
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString171(), false);
		}
	}

	/// <summary>
	/// Job for desktop browsers that counts each UniqueTuple once.
	/// </summary>
	private sealed class SingleLineListHolder {
		public List<LogLine> Lines;
		public MainForm Owner;

		/// <summary>
		/// Desktop browsers, once per visitor: only a visitor's first line (by UniqueTuple) decides.
		/// </summary>
		internal void Run() {
			// seen holds every UniqueTuple met so far and is checked with List.Contains, a linear
			// scan.
			List<string> seen = new List<string>();
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// The duplicate test comes before classification, so a visitor whose first
					// line is not a desktop browser is never counted, even if a later line of
					// theirs would match.
					if (seen.Contains(line.UniqueTuple)) {
						continue;
					}
					seen.Add(line.UniqueTuple);
					if (Browsers.DetermineDesktopBrowser(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString156(), false);
		}
	}

	/// <summary>
	/// Job that gets its lines from LogFilter.FilterByUser with false and Name, then charts them.
	/// </summary>
	private sealed class FileLoadJob {
		public string Name;
		public MainForm Owner;

		internal void Run() {
			List<LogLine> lines = null;
			// A false return leaves the out list unused and shows nothing; this job has no try
			// block or cursor handling of its own.
			if (!LogFilter.FilterByUser(Owner, false, Name, out lines)) {
				return;
			}
			// The title is the resource text with Name placed between two more resource pieces;
			// the other name-based jobs build their titles the same way.
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString218() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Job that sorts each visitor's first line into a desktop or mobile bucket and charts the two
	/// labels.
	/// </summary>
	private sealed class DeviceSplitJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void Split() {
			List<string> seen = new List<string>();
			List<LogLine> result = new List<LogLine>();
			// Both labels are read once before the loop and reused for every line.
			string mobile = LocalizedResources.ResourceString122();
			string desktop = LocalizedResources.ResourceString056();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				// These are static fields of Browsers, set before the loop that calls
				// DesktopVsMobile, and they stay set after this job ends, so any other use of
				// Browsers sees these labels.
				Browsers._desktop = desktop;
				Browsers._mobile = mobile;
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// Only a UniqueTuple's first line in Lines is classified; later lines from it
					// are skipped whatever their agent.
					if (seen.Contains(line.UniqueTuple)) {
						continue;
					}
					seen.Add(line.UniqueTuple);
					// 0 means desktop and 1 mobile; any other value drops the line, though its
					// UniqueTuple is already recorded as seen.
					byte kind = Browsers.DesktopVsMobile(ref copy.useragent);
					if (kind == 0) {
						// The agent is overwritten with the label, so whatever DesktopVsMobile
						// wrote through the reference is replaced for kept lines.
						copy.useragent = desktop;
						result.Add(copy);
					} else if (kind == 1) {
						copy.useragent = mobile;
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString177(), false);
		}
	}

	/// <summary>
	/// Job that gets its lines from LogFilter.FilterByIpAddress with true and Name; AgentLoadJob
	/// makes the same call with false.
	/// </summary>
	private sealed class UrlFilterLoadJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByIpAddress(Owner, true, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString202() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Job that keeps lines whose request contains Text, counting each UniqueTuple once.
	/// </summary>
	private sealed class RequestContainsJob {
		public List<LogLine> Lines;
		public string Text;
		public MainForm Owner;

		internal void Filter() {
			List<string> seen = new List<string>();
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// IndexOf(string) is a case-sensitive, culture-aware search; an empty Text
					// matches every request. The request test comes first, so seen records only
					// visitors whose request matched, and each visitor's first matching line is
					// the one classified.
					if (copy.Request.IndexOf(Text) < 0 || seen.Contains(line.UniqueTuple)) {
						continue;
					}
					seen.Add(line.UniqueTuple);
					// A rejected first matching line still marks its UniqueTuple as seen, so later
					// matching lines of that visitor are skipped.
					if (Browsers.DetermineUserAgent(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString154() + ResourceStrings.ResolveString(-1626724668) + Text + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Job that keeps lines from one country, counting each UniqueTuple once.
	/// </summary>
	private sealed class CountryFilterJob {
		public List<LogLine> Lines;
		public string Country;
		public MainForm Owner;

		internal void Filter() {
			List<string> seen = new List<string>();
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// Comparison ignores case, so "de" and "DE" match; a null Country matches no
					// line, and with no empty check here an empty list is still charted.
					if (!copy.Country.Equals(Country, StringComparison.OrdinalIgnoreCase) || seen.Contains(line.UniqueTuple)) {
						continue;
					}
					seen.Add(line.UniqueTuple);
					if (Browsers.DetermineUserAgent(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString152() + ResourceStrings.ResolveString(-1626724668) + Country + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Job that gets its lines from LogFilter.FilterByUser with true and Name; FileLoadJob makes
	/// the same call with false.
	/// </summary>
	private sealed class LoadByHostJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByUser(Owner, true, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString204() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Desktop-browser job over every line, with no per-visitor check, unlike SingleLineListHolder.
	/// </summary>
	private sealed class DesktopBrowserJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void Filter() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					if (Browsers.DetermineDesktopBrowser(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString157(), false);
		}
	}

	/// <summary>
	/// The BuildUniqueCriteria jobs pass mode numbers 0 to 4 with false; the Unfiltered jobs pass
	/// the same modes with true. Titles pair with modes here and in the count jobs: mode 4 uses the
	/// same title resource as MonthlyCountByKeyJob.
	/// </summary>
	private sealed class ReportCriteriaFourJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			// A null result means no window is opened and nothing is reported by this job.
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(4, Key, Date, false);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString166() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	/// <summary>
	/// Mode 1 pairs with the same title resource as DailyCountByKeyJob.
	/// </summary>
	private sealed class ReportCriteriaOneJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(1, Key, Date, false);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString165() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	/// <summary>
	/// Mobile-browser job counting only each UniqueTuple's first line; MobileFilterJob is the
	/// version over every line.
	/// </summary>
	private sealed class MobileBrowserJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void Filter() {
			List<string> seen = new List<string>();
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					if (seen.Contains(line.UniqueTuple)) {
						continue;
					}
					seen.Add(line.UniqueTuple);
					// As with the desktop job, the first line alone decides, so a visitor whose
					// first line is rejected is never counted.
					if (Browsers.MobileBrowser(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString175(), false);
		}
	}

	/// <summary>
	/// Mobile-browser job over every line, with no per-visitor check.
	/// </summary>
	private sealed class MobileFilterJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void Filter() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					if (Browsers.MobileBrowser(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString176(), false);
		}
	}

	/// <summary>
	/// Mode 2 pairs with the same title resource as WeeklyCountByKeyJob.
	/// </summary>
	private sealed class ReportCriteriaTwoJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(2, Key, Date, false);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString163() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	/// <summary>
	/// Job that keeps every line whose request contains Text, with no per-visitor check, unlike
	/// RequestContainsJob.
	/// </summary>
	private sealed class RequestTextFilterJob {
		public List<LogLine> Lines;
		public string Text;
		public MainForm Owner;

		internal void Filter() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// The && short-circuits, so the classifier only runs on lines whose request
					// contains Text.
					if (copy.Request.IndexOf(Text) >= 0 && Browsers.DetermineUserAgent(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString155() + ResourceStrings.ResolveString(-1626724668) + Text + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Mode 3 pairs with the same title resource as YearlyCountByKeyJob.
	/// </summary>
	private sealed class ReportCriteriaThreeJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(3, Key, Date, false);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString164() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	/// <summary>
	/// Mode 0 takes no key, so an empty string is passed and the title has no key part.
	/// </summary>
	private sealed class ReportCriteriaZeroJob {
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(0, string.Empty, Date, false);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString162(), false);
			}
		}
	}

	/// <summary>
	/// Country filter over every line, with no per-visitor check, unlike CountryFilterJob.
	/// </summary>
	private sealed class CountryMatchJob {
		public List<LogLine> Lines;
		public string Country;
		public MainForm Owner;

		internal void Filter() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// A line whose country matches but which the classifier rejects is dropped.
					if (copy.Country.Equals(Country, StringComparison.OrdinalIgnoreCase) && Browsers.DetermineUserAgent(ref copy.useragent)) {
						result.Add(copy);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626726116), LocalizedResources.ResourceString153() + ResourceStrings.ResolveString(-1626724668) + Country + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// Same as ReportCriteriaZeroJob except that true is passed and the title differs.
	/// </summary>
	private sealed class ReportCriteriaZeroUnfilteredJob {
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(0, string.Empty, Date, true);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString222(), false);
			}
		}
	}

	/// <summary>
	/// Save only opens the chart window for Lines, passing true as the last argument; it does no
	/// filtering or copying.
	/// </summary>
	private sealed class LineListSaveJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void Save() {
			Owner.ShowCriteriaGraphWindow(Lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString159(), true);
		}
	}

	/// <summary>
	/// Job that gets its lines from LogFilter.FilterByRequest with false and Name; PortLoadJob
	/// makes the same call with true.
	/// </summary>
	private sealed class FileLoadSimpleJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByRequest(Owner, false, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString220() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	private sealed class ReportCriteriaOneUnfilteredJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(1, Key, Date, true);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString225() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	private sealed class ReportCriteriaTwoUnfilteredJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(2, Key, Date, true);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString223() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	/// <summary>
	/// Job that gets its lines from LogFilter.FilterByReferrer with false and Name; RefererLoadJob
	/// makes the same call with true.
	/// </summary>
	private sealed class HostLoadJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByReferrer(Owner, false, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString221() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	private sealed class PortLoadJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByRequest(Owner, true, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString208() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	private sealed class ReportCriteriaFourUnfilteredJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(4, Key, Date, true);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString226() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	private sealed class RefererLoadJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByReferrer(Owner, true, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString209() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	private sealed class ReportCriteriaThreeUnfilteredJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildUniqueCriteria(3, Key, Date, true);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString224() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	private sealed class AgentLoadJob {
		public string Name;
		public MainForm Owner;

		internal void Load() {
			List<LogLine> lines = null;
			if (!LogFilter.FilterByIpAddress(Owner, false, Name, out lines)) {
				return;
			}
			Owner.ShowCriteriaGraphWindow(lines, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString215() + ResourceStrings.ResolveString(-1626724668) + Name + ResourceStrings.ResolveString(-1626724661), false);
		}
	}

	/// <summary>
	/// The count jobs pass a mode and Key to BuildStatusCodeCounts: this one passes 1,
	/// MonthlyCountByKeyJob 4, WeeklyCountByKeyJob 2 and YearlyCountByKeyJob 3.
	/// </summary>
	private sealed class DailyCountByKeyJob {
		public string Key;
		public MainForm Owner;

		internal void Run() {
			Dictionary<DateTime, ReportCount> summary = Owner.BuildStatusCodeCounts(1, Key);
			if (summary != null) {
				// The third and fourth arguments are the same resources ShowDailyReport uses; only
				// the title carries Key.
				Owner.ShowReportGraphWindow(summary, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString165() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), ResourceStrings.ResolveString(-1626724800), false);
			}
		}
	}

	private sealed class MonthlyCountByKeyJob {
		public string Key;
		public MainForm Owner;

		internal void Run() {
			Dictionary<DateTime, ReportCount> summary = Owner.BuildStatusCodeCounts(4, Key);
			if (summary != null) {
				Owner.ShowReportGraphWindow(summary, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString166() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), ResourceStrings.ResolveString(-1626724800), false);
			}
		}
	}

	private sealed class WeeklyCountByKeyJob {
		public string Key;
		public MainForm Owner;

		internal void Run() {
			Dictionary<DateTime, ReportCount> summary = Owner.BuildStatusCodeCounts(2, Key);
			if (summary != null) {
				Owner.ShowReportGraphWindow(summary, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString163() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), ResourceStrings.ResolveString(-1626724800), false);
			}
		}
	}

	private sealed class YearlyCountByKeyJob {
		public string Key;
		public MainForm Owner;

		internal void Run() {
			Dictionary<DateTime, ReportCount> summary = Owner.BuildStatusCodeCounts(3, Key);
			if (summary != null) {
				Owner.ShowReportGraphWindow(summary, ResourceStrings.ResolveString(-1626724712), LocalizedResources.ResourceString164() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), ResourceStrings.ResolveString(-1626724800), false);
			}
		}
	}

	/// <summary>
	/// The Dated jobs call BuildCriteria, which takes a mode, key and date but no flag, and show
	/// nothing on a null result.
	/// </summary>
	private sealed class ReportCriteriaOneDatedJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildCriteria(1, Key, Date);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString170() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	private sealed class ReportCriteriaZeroDatedJob {
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			// Mode 0 with an empty key, matching how mode 0 is called elsewhere in this file.
			List<ReportCriteria> criteria = Owner.BuildCriteria(0, string.Empty, Date);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString167(), false);
			}
		}
	}

	/// <summary>
	/// Passes mode 4 to BuildCriteria while reusing ReportCriteriaOneDatedJob's title resource.
	/// </summary>
	private sealed class ReportCriteriaOneDatedAltJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildCriteria(4, Key, Date);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString170() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	private sealed class ReportCriteriaTwoDatedJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildCriteria(2, Key, Date);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString168() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	private sealed class ReportCriteriaThreeDatedJob {
		public string Key;
		public DateTime Date;
		public MainForm Owner;

		internal void Run() {
			List<ReportCriteria> criteria = Owner.BuildCriteria(3, Key, Date);
			if (criteria != null) {
				Owner.ShowCriteriaGraphWindow(criteria, ResourceStrings.ResolveString(-1626724612), LocalizedResources.ResourceString169() + ResourceStrings.ResolveString(-1626724668) + Key + ResourceStrings.ResolveString(-1626724661), false);
			}
		}
	}

	/// <summary>
	/// Source is the menu item that triggered the job; From and To are read only when Source is
	/// fifthMenuItem22.
	/// </summary>
	private sealed class RangeFilterJob {
		public object Source;
		public List<LogLine> Lines;
		public DateTime From;
		public DateTime To;
		public MainForm Owner;

		internal void Run() {
			string rangeText = string.Empty;
			// wholeRange stays true, and rangeText stays empty, unless the date filter below runs;
			// both feed the window call at the end.
			bool wholeRange = true;
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				// A reference comparison: only that exact menu item object turns on the date
				// filter.
				if (Source == Owner.fifthMenuItem22) {
					List<LogLine> inRange = new List<LogLine>();
					foreach (LogLine line in Lines) {
						// Both ends are inclusive, so a line stamped exactly From or exactly To is
						// kept.
						if (line.dt >= From && line.dt <= To) {
							inRange.Add(line);
						}
					}
					// The Lines field itself is replaced, so running the same job again filters
					// the already filtered list.
					Lines = inRange;
					string dateFormat = ResourceStrings.ResolveString(-1626724753);
					rangeText = ResourceStrings.ResolveString(-1626724770) + From.ToString(dateFormat) + ResourceStrings.ResolveString(-1626724739) + To.ToString(dateFormat) + ResourceStrings.ResolveString(-1626724862);
					wholeRange = false;
				}
				// Without the date filter this is the caller's own list instance, not a copy.
				result = Lines;
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			// An empty result shows a message instead of an empty chart; this check runs after the
			// cursor has been reset.
			if (result.Count == 0) {
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
				return;
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626724855), LocalizedResources.ResourceString200() + rangeText, wholeRange);
		}
	}

	/// <summary>
	/// Job that moves every line to the first day of its month so charting groups lines by month.
	/// </summary>
	private sealed class MonthTruncateJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void TruncateToMonth() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				foreach (LogLine line in Lines) {
					LogLine copy = new LogLine(line);
					// The time of day is dropped too: a line stamped at any time on day 17 becomes
					// day 1 of that month at midnight, with DateTimeKind left Unspecified.
					copy.dt = new DateTime(line.dt.Year, line.dt.Month, 1);
					result.Add(copy);
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			// An empty Lines gives an empty result, which shows the message rather than a chart.
			if (result.Count == 0) {
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
				return;
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626724804), LocalizedResources.ResourceString206(), false);
		}
	}

	/// <summary>
	/// Job that keeps the lines of addresses picked out by Statistics.
	/// </summary>
	private sealed class IpStatisticsFilterJob {
		public List<LogLine> Lines;
		public MainForm Owner;

		internal void FilterByIp() {
			List<LogLine> result = new List<LogLine>();
			try {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.AppStarting);
				// The dictionary is keyed by address; only its keys are used here, not the counts.
				Dictionary<string, int> ipCounts = new Statistics(Lines).IpsRequestingRobotsTxt();
				foreach (LogLine line in Lines) {
					// Every line of a selected address is kept, whatever its request, in the
					// original order of Lines.
					if (ipCounts.ContainsKey(line.ipaddr)) {
						result.Add(line);
					}
				}
			} catch (Exception ex) {
				GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626725521) + ex.StackTrace);
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + ex.Message, LocalizedResources.ResourceString098());
				return;
			} finally {
				Owner.Invoke(new CursorHandler(Owner.SetCursor), Cursors.Default);
			}
			if (result.Count == 0) {
				Owner.Invoke(new GraphInvoker(Owner.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
				return;
			}
			Owner.ShowCriteriaGraphWindow(result, ResourceStrings.ResolveString(-1626724653), LocalizedResources.ResourceString150(), false);
		}
	}

	private sealed partial class LineListCarrier {
		/// <summary>
		/// Holds a line list and its form, set by the caller before use like the job classes above.
		/// </summary>
		public List<LogLine> Lines;
		public MainForm Owner;
	}
}
