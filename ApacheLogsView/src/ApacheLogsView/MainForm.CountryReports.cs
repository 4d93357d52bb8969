/*
 * Builds the data behind the form's status, country, visitor-source and browser reports. Each
 * nested report class is filled in by its caller with input lines or a filter and the owning form.
 * Its Run method then copies or relabels each log line and passes the resulting list to the form's
 * ShowLogReport, together with an embedded report definition and a title. To regroup, most classes
 * write the group name into the copy's country or user-agent field, so that a few shared report
 * definitions can group on that one field. Cursor changes and error messages go through
 * Owner.Invoke to reach the form's thread; after an exception the user sees a message and no
 * report is shown.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Win32;

using System.Diagnostics;

using GARVEDEX.Common;
using GARVEDEX.ReportLibrary;
using GARVEDEX.WinStore;
using GARVEDEX.Parser;
using GARVEDEX.RTF;

using Microsoft.Reporting.WinForms;

namespace ApacheLogsView
{
    public sealed partial class MainForm : Form
    {
		// Status codes as a stacked chart
		private void RunStatisticsWithPieChart()
		{ 
			// A null result stops the method without drawing a chart; Hits is keyed by date, with
			// one ReportCount per key.
			Dictionary<DateTime, ReportCount> Hits = LoadSelectedLogfiles(0, string.Empty);
			if (Hits == null)
			    return;
			ReportStackedChart(Hits, "ApacheLogsView.ReportStacked.rdlc", Strings.StatusCodesTitle(), "StatusCodes", false);
		}

		// Visits by country
		private sealed class VisitCountryReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			/// <summary>
			/// Hands Lines to the report unchanged and is the only class here that passes true as
			/// the last argument; all the other ShowLogReport calls pass false.
			/// </summary>
			internal void Run()
			{
				Owner.ShowLogReport(Lines, "ApacheLogsView.ReportVisitCountry.rdlc", Strings.VisitsByCountryTitle(), true);
			}
		}

		// Visits grouped by region
		private sealed class RegionReport
		{
			public List<LogLine> Lines;
			/// <summary>
			/// Result is appended to, not created, so the caller must supply the list; a null list
			/// makes the first Add throw, which ends in the error message below.
			/// </summary>
			public List<LogLine> Result;
			public MainForm Owner;

			internal void Run()
			{
				try
				{
					// countryRegion maps a country name to its region name, and the loop looks
					// each line's country up in it.
					RegionList Regions = new RegionList();
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						// Each line is copied before the region name replaces its country, so the
						// caller's Lines keep their real countries; the shared country report then
						// groups by region.
						LogLine Copy = new LogLine(Line);
						// A country with no entry in the map, for example an empty or unknown
						// country, is counted under "Other".
						if (Regions.countryRegion.ContainsKey(Copy.Country))
							Copy.SetCountry(Regions.countryRegion[Copy.Country]);
						else
							Copy.SetCountry("Other");
						Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					// Returning here skips the report, but the finally block still restores the
					// cursor first.
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				// Reached only when the whole loop finished without an exception.
				Owner.ShowLogReport(Result, "ApacheLogsView.ReportVisitCountry.rdlc", Strings.VisitsByRegionTitle(), false);
			}
		}

		// Visits by the listed countries, all others grouped
		private sealed class MainCountriesReport
		{
			public List<LogLine> Lines;
			public List<LogLine> Result;
			public MainForm Owner;

			internal void Run()
			{
				try
				{
					// Countries.country is the fixed list of names that keep their own group;
					// every other country becomes "Other".
					CountryList Countries = new CountryList();
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						// A line whose country is in the list goes into Result as the same object,
						// not a copy. Only lines that must be relabelled are copied, so the
						// caller's lines are never changed.
						if (Countries.country.Contains(Line.Country))
						{
							Result.Add(Line);
						}
						else
						{
							LogLine Copy = new LogLine(Line);
							Copy.SetCountry("Other");
							Result.Add(Copy);
						}
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.ReportVisitCountry.rdlc", Strings.VisitsByMainCountriesTitle(), false);
			}
		}

		// Visitor sources: search engine, referring site or direct, once per address and day
		private sealed class VisitorSourceReport
		{
			public List<LogLine> Lines;
			/// <summary>
			/// SeenVisits is supplied by the caller and keeps its keys after Run, so handing over a
			/// list that already holds keys makes those visits be skipped.
			/// </summary>
			public SortedList<string, int> SeenVisits;
			public List<LogLine> Result;
			public MainForm Owner;

			internal void Run()
			{
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// The key joins the address and the date formatted as year, day and month
						// abbreviation with no time part and no separator. All hits from one
						// address on one day therefore share a key, and only the first of them is
						// classified.
						string Key = Copy.ipaddr + Copy.dt.ToString("yyyy dd MMM");
						// Skipping known keys also keeps SeenVisits.Add below from throwing on a
						// duplicate key.
						if (SeenVisits.ContainsKey(Key))
							continue;

						// An empty referrer or "-" counts as direct access. Otherwise a
						// case-insensitive match of any of the three engine names anywhere in the
						// referrer marks a search engine, and every remaining referrer counts as a
						// referring site.
						if (string.IsNullOrEmpty(Copy.referrer) || Copy.referrer == "-")
							Copy.SetCountry(Strings.DirectAccessLabel());
						else if (Copy.referrer.IndexOf("google", StringComparison.InvariantCultureIgnoreCase) >= 0
							|| Copy.referrer.IndexOf("bing", StringComparison.InvariantCultureIgnoreCase) >= 0
							|| Copy.referrer.IndexOf("yahoo", StringComparison.InvariantCultureIgnoreCase) >= 0)
							Copy.SetCountry(Strings.SearchEngineLabel());
						else
							Copy.SetCountry(Strings.ReferrerLabel());

						Result.Add(Copy);
						// The key is stored only after the line was added, so a line that throws
						// during classification leaves no key behind.
						SeenVisits.Add(Key, 1);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.ReportVisitCountry.rdlc", Strings.VisitorSourcesTitle(), false);
			}
		}

		// Top 15 countries, all others grouped
		private sealed class TopCountriesReport
		{
			public List<LogLine> Lines;
			public List<LogLine> Result;
			public MainForm Owner;

			internal void Run()
			{
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					// Statistics.MaxItems is static and shared, so it is set to 15 only for the
					// construction of Stats and put back right after.
					int SavedLimit = Statistics.MaxItems;
					Statistics.MaxItems = 15;
					Statistics Stats = new Statistics(Lines);
					Statistics.MaxItems = SavedLimit;
					// TopCountries is keyed by country name; countries found in it keep their own
					// group and the rest are copied and relabelled "Other".
					Dictionary<string, int> TopCountries = Stats.TopCountries();
					foreach (LogLine Line in Lines)
					{
						if (TopCountries.ContainsKey(Line.Country))
						{
							Result.Add(Line);
						}
						else
						{
							LogLine Copy = new LogLine(Line);
							Copy.SetCountry("Other");
							Result.Add(Copy);
						}
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.ReportVisitCountry.rdlc", Strings.TopCountriesTitle(), false);
			}
		}

		// User agents reduced to well known browser and bot names
		private sealed class UserAgentReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			internal void Run()
			{
				// Result is local and new on each run, unlike the region and country reports,
				// which append to a list from the caller.
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// The checks run in order and the first match wins. For example, an agent
						// containing both "Chrome" and "Safari" becomes "Chrome", because Chrome
						// is tested first. Any agent containing "IE" is labelled Internet Explorer
						// before the "Edge/12" test is reached. A null agent becomes "Unknown" and
						// anything unmatched becomes "Other".
						string Agent = Copy.useragent;
						if (Agent == null)
							Copy.useragent = "Unknown";
						else if (Agent.ExistsInString("Googlebot"))
							Copy.useragent = "Googlebot";
						else if (Agent.ExistsInString("msnbot"))
							Copy.useragent = "msnbot";
						else if (Agent.ExistsInString("MSIE"))
							Copy.useragent = "Internet Explorer";
						else if (Agent.ExistsInString("IE"))
							Copy.useragent = "Internet Explorer";
						else if (Agent.ExistsInString("Edge/12"))
							Copy.useragent = "Microsoft Edge";
						else if (Agent.ExistsInString("Chrome"))
							Copy.useragent = "Chrome";
						else if (Agent.ExistsInString("Maemo"))
							Copy.useragent = "Maemo";
						else if (Agent.ExistsInString("Firefox"))
							Copy.useragent = "Firefox";
						else if (Agent.ExistsInString("iPhone"))
							Copy.useragent = "iPhone";
						else if (Agent.ExistsInString("Android"))
							Copy.useragent = "Android";
						else if (Agent.ExistsInString("Opera"))
							Copy.useragent = "Opera";
						else if (Agent.ExistsInString("Symbian"))
							Copy.useragent = "Symbian";
						else if (Agent.ExistsInString("Safari"))
							Copy.useragent = "Safari";
						else if (Agent.ExistsInString("Slurp"))
							Copy.useragent = "Slurp";
						else if (Agent.ExistsInString("Ask Jeeves"))
							Copy.useragent = "Ask Jeeves";
						else if (Agent.ExistsInString("Wget"))
							Copy.useragent = "Wget";
						else if (Agent.ExistsInString("Yandex"))
							Copy.useragent = "Yandex";
						else if (Agent.ExistsInString("Baiduspider"))
							Copy.useragent = "Baiduspider";
						else if (Agent.ExistsInString("SiteMonitor"))
							Copy.useragent = "SiteMonitor";
						else if (Agent.ExistsInString("Java"))
						{
							// Inside the Java branch, specific version texts are tested before
							// falling back to plain "Java"; the order 1.8, 1.7, 1.6, 1.9, 1.5
							// decides which one wins if several appear.
							if (Agent.ExistsInString("Java/1.8"))
								Copy.useragent = "Java 1.8";
							else if (Agent.ExistsInString("Java/1.7"))
								Copy.useragent = "Java 1.7";
							else if (Agent.ExistsInString("Java/1.6"))
								Copy.useragent = "Java 1.6";
							else if (Agent.ExistsInString("Java/1.9"))
								Copy.useragent = "Java 1.9";
							else if (Agent.ExistsInString("Java/1.5"))
								Copy.useragent = "Java 1.5";
							else
								Copy.useragent = "Java";
						}
						else
							Copy.useragent = "Other";
						// Every line is added, so this report counts hits rather than visitors.
						Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.UserAgentsTitle(), false);
			}
		}

		// Desktop browsers, counted once per visitor
		private sealed class UniqueDesktopBrowserReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			internal void Run()
			{
				// Seen is a plain list, so each Contains call scans every key recorded so far.
				List<string> Seen = new List<string>();
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// UniqueTuple identifies a visitor, and only the visitor's first line in
						// Lines is examined.
						if (Seen.Contains(Line.UniqueTuple))
							continue;
						// The tuple is recorded before the browser test. A visitor whose first
						// line is not a desktop browser is therefore left out even if a later line
						// would match.
						Seen.Add(Line.UniqueTuple);
						// DetermineDesktopBrowser may rewrite the copy's user agent through ref,
						// and its result decides whether the copy is counted.
						if (Browsers.DetermineDesktopBrowser(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.UniqueDesktopBrowsersTitle(), false);
			}
		}

		// Desktop against mobile visitors
		private sealed class DesktopVsMobileReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			internal void Run()
			{
				List<string> Seen = new List<string>();
				List<LogLine> Result = new List<LogLine>();
				string Mobile = Strings.MobileLabel();
				string Desktop = Strings.DesktopLabel();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					// These static Browsers fields are set to the localized labels before any line
					// is classified, and they stay set after Run.
					Browsers._desktop = Desktop;
					Browsers._mobile = Mobile;
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						if (Seen.Contains(Line.UniqueTuple))
							continue;
						Seen.Add(Line.UniqueTuple);
						// Kind 0 is counted as desktop and 1 as mobile; any other value drops the
						// visitor, who still stays in Seen.
						byte Kind = Browsers.DesktopVsMobile(ref Copy.useragent);
						if (Kind == 0)
						{
							// Whatever DesktopVsMobile wrote into the user agent is replaced by
							// the plain label, so the report has just the two groups.
							Copy.useragent = Desktop;
							Result.Add(Copy);
						}
						else if (Kind == 1)
						{
							Copy.useragent = Mobile;
							Result.Add(Copy);
						}
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.DesktopVsMobileTitle(), false);
			}
		}

		/// <summary>
		/// Leaves line selection to LineFilter.ByRequest with false, while RequestVisitsReport
		/// passes true; on a false return nothing is shown.
		/// </summary>
		private sealed class RequestHitsReport
		{
			public string Filter;
			public MainForm Owner;

			internal void Run()
			{
				List<LogLine> Lines = null;
				if (!LineFilter.ByRequest(Owner, false, Filter, out Lines))
					return;
				// The filter text is shown in brackets after the title.
				Owner.ShowLogReport(Lines, "ApacheLogsView.RepHitsMonth.rdlc", Strings.RequestHitsTitle() + " [" + Filter + "]", false);
			}
		}

		/// <summary>
		/// Selects lines through LineFilter.ByCountry, passing true as RequestVisitsReport does; a
		/// false return ends Run without a report.
		/// </summary>
		private sealed class CountryVisitsReport
		{
			public string Filter;
			public MainForm Owner;

			internal void Run()
			{
				List<LogLine> Lines = null;
				if (!LineFilter.ByCountry(Owner, true, Filter, out Lines))
					return;
				Owner.ShowLogReport(Lines, "ApacheLogsView.RepHitsMonth.rdlc", Strings.CountryVisitsTitle() + " [" + Filter + "]", false);
			}
		}

		// User agents of the visitors of one request, once per visitor
		private sealed class RequestVisitorAgentsReport
		{
			public List<LogLine> Lines;
			public string Filter;
			public MainForm Owner;

			internal void Run()
			{
				List<string> Seen = new List<string>();
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// Lines whose request does not contain Filter are skipped before the Seen
						// check, so they never mark their visitor as seen. string.IndexOf(string)
						// compares with the current culture and throws on a null Filter, which
						// leads to the error message.
						if (Copy.Request.IndexOf(Filter) < 0 || Seen.Contains(Line.UniqueTuple))
							continue;
						Seen.Add(Line.UniqueTuple);
						// Only the first matching line of each visitor reaches DetermineUserAgent;
						// a false result drops that visitor.
						if (Browsers.DetermineUserAgent(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.RequestVisitorAgentsTitle() + " [" + Filter + "]", false);
			}
		}

		// User agents of the visitors from one country, once per visitor
		private sealed class CountryUserAgentsReport
		{
			public List<LogLine> Lines;
			public string Filter;
			public MainForm Owner;

			internal void Run()
			{
				List<string> Seen = new List<string>();
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// The country must equal Filter, ignoring case, with ordinal comparison; a
						// null Country throws and ends in the error message.
						if (!Copy.Country.Equals(Filter, StringComparison.OrdinalIgnoreCase) || Seen.Contains(Line.UniqueTuple))
							continue;
						Seen.Add(Line.UniqueTuple);
						if (Browsers.DetermineUserAgent(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.CountryUserAgentsTitle() + " [" + Filter + "]", false);
			}
		}

		/// <summary>
		/// Same as RequestHitsReport except that it passes true to ByRequest and uses its own
		/// title.
		/// </summary>
		private sealed class RequestVisitsReport
		{
			public string Filter;
			public MainForm Owner;

			internal void Run()
			{
				List<LogLine> Lines = null;
				if (!LineFilter.ByRequest(Owner, true, Filter, out Lines))
					return;
				Owner.ShowLogReport(Lines, "ApacheLogsView.RepHitsMonth.rdlc", Strings.RequestVisitsTitle() + " [" + Filter + "]", false);
			}
		}

		/// <summary>
		/// The four Criteria classes differ only in the first argument to LoadCriteria and in the
		/// title; a null list from LoadCriteria means no report is shown.
		/// </summary>
		private sealed class CriteriaAgentsReport
		{
			public string Filter;
			public DateTime Date;
			public MainForm Owner;

			internal void Run()
			{
				List<ReportCriteria> Criteria = Owner.LoadCriteria(4, Filter, Date, false);
				if (Criteria != null)
					Owner.ShowCriteriaReport(Criteria, "ApacheLogsView.RCriteria.rdlc", Strings.CriteriaAgentsTitle() + " [" + Filter + "]", false);
			}
		}

		// Desktop browsers over all hits
		private sealed class DesktopBrowserReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			internal void Run()
			{
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// No Seen list here, so every desktop hit is counted, not each visitor
						// once.
						if (Browsers.DetermineDesktopBrowser(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.DesktopBrowsersTitle(), false);
			}
		}

		private sealed class CriteriaPagesReport
		{
			public string Filter;
			public DateTime Date;
			public MainForm Owner;

			internal void Run()
			{
				// Same pattern as CriteriaAgentsReport, with 1 as the first argument.
				List<ReportCriteria> Criteria = Owner.LoadCriteria(1, Filter, Date, false);
				if (Criteria != null)
					Owner.ShowCriteriaReport(Criteria, "ApacheLogsView.RCriteria.rdlc", Strings.CriteriaPagesTitle() + " [" + Filter + "]", false);
			}
		}

		// Mobile browsers, counted once per visitor
		private sealed class UniqueMobileBrowserReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			internal void Run()
			{
				List<string> Seen = new List<string>();
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						if (Seen.Contains(Line.UniqueTuple))
							continue;
						Seen.Add(Line.UniqueTuple);
						// Same per-visitor rule as the desktop report: the first line of each
						// visitor decides whether the visitor is counted.
						if (Browsers.MobileBrowser(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.UniqueMobileBrowsersTitle(), false);
			}
		}

		// Mobile browsers over all hits
		private sealed class MobileBrowserReport
		{
			public List<LogLine> Lines;
			public MainForm Owner;

			internal void Run()
			{
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// Counts every hit that MobileBrowser accepts, with no per-visitor check.
						if (Browsers.MobileBrowser(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.MobileBrowsersTitle(), false);
			}
		}

		private sealed class CriteriaCountriesReport
		{
			public string Filter;
			public DateTime Date;
			public MainForm Owner;

			internal void Run()
			{
				// Same pattern as the other Criteria classes, with 2 as the first argument.
				List<ReportCriteria> Criteria = Owner.LoadCriteria(2, Filter, Date, false);
				if (Criteria != null)
					Owner.ShowCriteriaReport(Criteria, "ApacheLogsView.RCriteria.rdlc", Strings.CriteriaCountriesTitle() + " [" + Filter + "]", false);
			}
		}

		private sealed class CriteriaAddressesReport
		{
			public string Filter;
			public DateTime Date;
			public MainForm Owner;

			internal void Run()
			{
				// Same pattern as the other Criteria classes, with 3 as the first argument.
				List<ReportCriteria> Criteria = Owner.LoadCriteria(3, Filter, Date, false);
				if (Criteria != null)
					Owner.ShowCriteriaReport(Criteria, "ApacheLogsView.RCriteria.rdlc", Strings.CriteriaAddressesTitle() + " [" + Filter + "]", false);
			}
		}

		// User agents over all hits of one request
		private sealed class RequestUserAgentsReport
		{
			public List<LogLine> Lines;
			public string Filter;
			public MainForm Owner;

			internal void Run()
			{
				List<LogLine> Result = new List<LogLine>();
				try
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.AppStarting);
					foreach (LogLine Line in Lines)
					{
						LogLine Copy = new LogLine(Line);
						// The && stops evaluation early, so DetermineUserAgent runs only on lines
						// whose request contains Filter. Every such hit is counted, not each
						// visitor once.
						if (Copy.Request.IndexOf(Filter) >= 0 && Browsers.DetermineUserAgent(ref Copy.useragent))
							Result.Add(Copy);
					}
				}
				catch (Exception ex)
				{
					GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
					Owner.Invoke(new ShowMessageDelegate(Owner.ShowMessage), Strings.ReportFailedMessage() + "\r\n\r\n" + ex.Message, Strings.ErrorCaption());
					return;
				}
				finally
				{
					Owner.Invoke(new SetCursorDelegate(Owner.SetCursor), Cursors.Default);
				}
				Owner.ShowLogReport(Result, "ApacheLogsView.RepUserAgents.rdlc", Strings.RequestUserAgentsTitle() + " [" + Filter + "]", false);
			}
		}

		private sealed partial class FilteredRequestReport
		{
			/// <summary>
			/// Takes the same three inputs as RequestUserAgentsReport: the lines to scan, the
			/// request filter text and the form that shows the result.
			/// </summary>
			public List<LogLine> Lines;
			public string Filter;
			public MainForm Owner;
		}
    }
}
