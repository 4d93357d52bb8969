/*
 * Event handlers on the main form that each run one query on the loaded log statistics, write the
 * result as an HTML table and pass it to ChartHost for display. Each handler first asks
 * BuildStatistics for a Statistics object and stops with an error box when it gets null. Some then
 * ask for a date range through PromptDateRange, or for a text through InputDialog.Prompt, and stop
 * when that fails or comes back empty. The query result is written row by row into a StringBuilder
 * using header and row formats resolved from ResourceStrings, with log-derived text HTML-encoded,
 * and is then handed to ChartHost.ShowCountsByDate or ShowRecords together with the raw result.
 * ShowIpHostNames differs: it raises Statistics.DefaultResultLimit for its own duration and hands
 * the counts to an ExportTableWorker started on an STA thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ApacheLogsView;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Builds a table with one row per day and one column per status code key, taken from
	/// Statistics.StatusCodesByDay over a date range the user picks.
	/// </summary>
	private void ShowStatusCodesPerDay(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		// A null result from BuildStatistics leads to an error box with the Hand icon, and the
		// handler returns before any prompt or query. The same guard opens every handler below.
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		// When PromptDateRange returns false, the handler stops without querying or showing
		// anything. Otherwise dt1 and dt2 hold the two ends of the chosen range.
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<DateTime, Dictionary<string, int>> res = stat.StatusCodesByDay (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		// The header row is built from the first day's code keys only, so it is written once,
		// inside the loop, when the first day is reached. If res is empty, no header and no rows
		// are written.
		bool headerWritten = false;

		foreach (DateTime day in res.Keys)
		{
			Dictionary<string, int> codes = res [day];
			if (!headerWritten)
			{
				html.Append (ResourceStrings.ResolveString(-1626703779));
				foreach (string code in codes.Keys)
					html.AppendFormat (ResourceStrings.ResolveString(-1626703763), WebUtility.HtmlEncode (code));
				headerWritten = true;
				html.AppendLine ();
			}

			html.AppendFormat (ResourceStrings.ResolveString(-1626703758), day.ToString (ResourceStrings.ResolveString(-1626703047)));
			// Each row lists its own day's keys in that dictionary's order, so the cells line up
			// with the header only when every day has the same code keys in the same order as the
			// first day.
			foreach (string code in codes.Keys)
				html.AppendFormat (ResourceStrings.ResolveString(-1626703763), codes [code]);
			html.AppendLine ();
		}

		// The title joins a shared resource prefix, a separator resource and this report's own
		// resource. Null is passed where the other handlers pass an int array.
		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString248(), html.ToString (),
			null, res, false);
	}

	/// <summary>
	/// Builds one row per day with two counts read from Statistics.IpVersionByDay, under a fixed
	/// header resource.
	/// </summary>
	private void ShowIpVersionsPerDay(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<DateTime, Dictionary<string, int>> res = stat.IpVersionByDay (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		// The header here is a fixed resource line, unlike the per-day status report, whose header
		// depends on the data.
		html.AppendLine (ResourceStrings.ResolveString(-1626703865));

		foreach (DateTime day in res.Keys)
		{
			Dictionary<string, int> versions = res [day];
			// Each day's dictionary must contain both resource-named keys. The Dictionary indexer
			// throws KeyNotFoundException for a missing key, and that exception is not caught
			// here.
			html.AppendFormat (ResourceStrings.ResolveString(-1626726797),
			                   day.ToString (ResourceStrings.ResolveString(-1626703047)),
			                   versions [ResourceStrings.ResolveString(-1626703853)],
			                   versions [ResourceStrings.ResolveString(-1626703848)]);
		}

		// The array has three entries, one for each value formatted per row: the date and the two
		// counts.
		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString119(), html.ToString (),
			new int[] { 30, 15, 15 }, res, false);
	}

	/// <summary>
	/// Collects client IP counts with the result limit lifted, then runs an ExportTableWorker on a
	/// separate STA thread to produce the output.
	/// </summary>
	private void ShowIpHostNames(object e, EventArgs f)
	{
		int previousLimit = Statistics.DefaultResultLimit;
		// The static limit is raised to int.MaxValue for the whole try block. The finally block
		// puts back the saved value even on the early return or an exception.
		Statistics.DefaultResultLimit = int.MaxValue;
		try
		{
			ExportTableWorker worker = new ExportTableWorker();
			// The wait cursor is set before the possibly slow statistics build. It is reset in
			// finally once the worker thread has been started, not when the worker finishes.
			this.Cursor = Cursors.WaitCursor;

			Statistics stat = BuildStatistics();
			if (stat == null)
			{
				MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// This return still runs the finally block, so both the cursor and
				// DefaultResultLimit are restored.
				return;
			}

			worker.IpCounts = stat.CountTopClientIps ();
			// IpCounts and Output, with its header line, are filled before the worker is
			// started, because Run only gets the worker object.
			worker.Output = new StringBuilder (100);
			worker.Output.AppendLine (ResourceStrings.ResolveString(-1626703827));

			// With more than 50 IPs, an information box (Asterisk icon) shows the count between
			// two resource strings. It does not cancel anything: the worker is started afterwards
			// in either case.
			if (worker.IpCounts.Count > 50)
			{
				MessageBox.Show (this, string.Concat (ResourceStrings.ResolveString(-1626703409), worker.IpCounts.Count, ResourceStrings.ResolveString(-1626703479)),
					ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			// Run executes on the thread that StartStaThread creates, so this handler returns
			// while the worker may still be running.
			StartStaThread (new ThreadStart (worker.Run));
		}
		finally
		{
			this.Cursor = Cursors.Default;
			// DefaultResultLimit is static and therefore shared, so skipping this restore would
			// leave every later query with no limit.
			Statistics.DefaultResultLimit = previousLimit;
		}
	}

	/// <summary>
	/// Lists per-user byte totals from Statistics.UserSizeTotals, with each user's request count
	/// and the average bytes per request.
	/// </summary>
	private void ShowBytesPerUser(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// In each tuple, Value1 is the text key, Value2 is a long total and Value3 is the int
		// count that the total is averaged over.
		GARVEDEX.Common.Tuple<string, long, int>[] res = stat.UserSizeTotals ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626703515));

		foreach (GARVEDEX.Common.Tuple<string, long, int> entry in res)
		{
			// Casting Value2 to double makes this a floating-point division. For example, 1500
			// over 4 gives 375.0, where integer division would drop any remainder. A count of zero
			// gives infinity or NaN here rather than an exception.
			double average = (double) entry.Value2 / entry.Value3;
			// The average is turned into text with a resource format string before it is inserted.
			// The two totals are left to the row format string.
			html.AppendFormat (ResourceStrings.ResolveString(-1626703604),
			                   WebUtility.HtmlEncode (entry.Value1), entry.Value2, entry.Value3, average.ToString (ResourceStrings.ResolveString(-1626719541)));
		}

		// ShowRecords takes the tuple array. The four array entries match the four values
		// formatted per row.
		ChartHost.ShowRecords (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString244(), html.ToString (),
			new int[] { 15, 20, 15, 80 }, res, false);
	}

	/// <summary>
	/// Lists per-request byte totals from Statistics.RequestSizeTotals, averaged the same way as
	/// the per-user report.
	/// </summary>
	private void ShowBytesPerRequest(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		GARVEDEX.Common.Tuple<string, long, int>[] res = stat.RequestSizeTotals ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626703584));

		foreach (GARVEDEX.Common.Tuple<string, long, int> entry in res)
		{
			double average = (double) entry.Value2 / entry.Value3;
			// This row format takes its arguments in a different order from the per-user report:
			// total, count and unformatted average first, and the encoded request text last. Any
			// number formatting of the average is therefore left to the format string.
			html.AppendFormat (ResourceStrings.ResolveString(-1626702124),
			                   entry.Value2, entry.Value3, average, WebUtility.HtmlEncode (entry.Value1));
		}

		ChartHost.ShowRecords (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString243(), html.ToString (),
			new int[] { 15, 20, 15, 80 }, res, false);
	}

	/// <summary>
	/// Has the same shape as ShowBytesPerUser, including its row format resource, but reads
	/// Statistics.UserTimeTotals.
	/// </summary>
	private void ShowTimeTakenPerUser(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		GARVEDEX.Common.Tuple<string, long, int>[] res = stat.UserTimeTotals ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702104));

		foreach (GARVEDEX.Common.Tuple<string, long, int> entry in res)
		{
			// The same floating-point average as above, here of the time total over the count.
			double average = (double) entry.Value2 / entry.Value3;
			html.AppendFormat (ResourceStrings.ResolveString(-1626703604),
			                   WebUtility.HtmlEncode (entry.Value1), entry.Value2, entry.Value3, average.ToString (ResourceStrings.ResolveString(-1626719541)));
		}

		ChartHost.ShowRecords (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString253(), html.ToString (),
			new int[] { 15, 20, 15, 80 }, res, false);
	}

	/// <summary>
	/// Has the same shape as ShowBytesPerRequest, including its argument order, but reads
	/// Statistics.RequestTimeTotals.
	/// </summary>
	private void ShowTimeTakenPerRequest(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		GARVEDEX.Common.Tuple<string, long, int>[] res = stat.RequestTimeTotals ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702182));

		foreach (GARVEDEX.Common.Tuple<string, long, int> entry in res)
		{
			double average = (double) entry.Value2 / entry.Value3;
			// Here too the raw double average is passed, with the encoded request text as the last
			// argument.
			html.AppendFormat (ResourceStrings.ResolveString(-1626702124),
			                   entry.Value2, entry.Value3, average, WebUtility.HtmlEncode (entry.Value1));
		}

		ChartHost.ShowRecords (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString252(), html.ToString (),
			new int[] { 15, 20, 15, 80 }, res, false);
	}

	/// <summary>
	/// Counts client-error requests per path within a user-chosen date range, using
	/// Statistics.ClientErrorPaths.
	/// </summary>
	private void ShowTopClientErrorRequests(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<string, int> res = stat.ClientErrorPaths (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702916));

		// Rows come out in the dictionary's enumeration order, which Dictionary does not
		// guarantee. Any ranking is therefore up to the Statistics method. Only the key is
		// HTML-encoded, because the count is an int.
		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString254(), html.ToString (),
			new int[] { 80, 15 }, res, false);
	}

	/// <summary>
	/// Counts client-error requests per IP within a chosen date range, using
	/// Statistics.ClientErrorIps.
	/// </summary>
	private void ShowTopClientErrorIps(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<string, int> res = stat.ClientErrorIps (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626703297));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		// ShowCountsByDate receives this string-keyed dictionary as well, just as it does the
		// per-day results.
		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString256(), html.ToString (),
			new int[] { 40, 15 }, res, false);
	}

	/// <summary>
	/// Lists referrers with their counts from Statistics.TopReferrers, without a date prompt.
	/// </summary>
	private void ShowTopReferrers(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.TopReferrers ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702263));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString257(), html.ToString (),
			new int[] { 80, 15 }, res, false);
	}

	/// <summary>
	/// Lists referrer domains and counts from Statistics.ReferrerDomains, using the same row format
	/// as the referrer list.
	/// </summary>
	private void ShowTopReferrerDomains(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.ReferrerDomains ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702237));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString258(), html.ToString (),
			new int[] { 70, 15 }, res, false);
	}

	/// <summary>
	/// Lists user agent strings and counts from Statistics.TopUserAgents. HtmlEncode writes
	/// characters such as &lt; and &amp; in agent text as entities instead of markup.
	/// </summary>
	private void ShowTopUserAgents(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.TopUserAgents ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702330));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString259(), html.ToString (),
			new int[] { 80, 15 }, res, false);
	}

	/// <summary>
	/// Lists browser names and counts from Statistics.TopBrowsers.
	/// </summary>
	private void ShowTopBrowsers(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.TopBrowsers ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702306));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString255(), html.ToString (),
			new int[] { 50, 15 }, res, false);
	}

	/// <summary>
	/// Lists users and counts from Statistics.CountUsers.
	/// </summary>
	private void ShowTopUsers(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.CountUsers ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702295));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString260(), html.ToString (),
			new int[] { 70, 15 }, res, false);
	}

	/// <summary>
	/// Lists IPs that requested the robots file, from Statistics.IpsRequestingRobotsTxt. The row
	/// format resource used here is the one ShowHitsPerBot also uses, not the common key-and-count
	/// format.
	/// </summary>
	private void ShowRobotsTxtIps(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.IpsRequestingRobotsTxt ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626701881));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626701868), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString044(), html.ToString (),
			null, res, false);
	}

	/// <summary>
	/// Produces the same table as ShowRobotsTxtIps under a different title resource.
	/// </summary>
	private void ShowRobotsTxtIpsAlternateTitle(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// This is the same query, header and row format as ShowRobotsTxtIps. Only the window title
		// differs.
		Dictionary<string, int> res = stat.IpsRequestingRobotsTxt ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626701881));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626701868), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString045(), html.ToString (),
			null, res, false);
	}

	/// <summary>
	/// Lists user agents that requested the robots file, from
	/// Statistics.UserAgentsRequestingRobotsTxt. No int array is passed.
	/// </summary>
	private void ShowRobotsTxtUserAgents(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.UserAgentsRequestingRobotsTxt ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626701852));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString047(), html.ToString (),
			null, res, false);
	}

	/// <summary>
	/// Lists user agents counted by Statistics.BotUserAgents.
	/// </summary>
	private void ShowBotUserAgents(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.BotUserAgents ();

		StringBuilder html = new StringBuilder (100);
		// This shares its header resource with ShowRobotsTxtUserAgents.
		html.AppendLine (ResourceStrings.ResolveString(-1626701852));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString048(), html.ToString (),
			null, res, false);
	}

	/// <summary>
	/// Lists bot names and hit counts from Statistics.BotNames, with the same row format as the
	/// robots IP report.
	/// </summary>
	private void ShowHitsPerBot(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.BotNames ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626701832));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626701868), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString046(), html.ToString (),
			null, res, false);
	}

	/// <summary>
	/// Builds a per-day table from Statistics.PageHitsByDay with a fixed set of 17 category columns
	/// after the date column.
	/// </summary>
	private void ShowFileTypesPerDay(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<DateTime, Dictionary<string, int>> res = stat.PageHitsByDay (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		// Append rather than AppendLine: any line break after the header has to come from the
		// resource text itself.
		html.Append (ResourceStrings.ResolveString(-1626701933));

		// There are 18 entries: one for the date and one for each of the 17 keys below, matching
		// the 18 values formatted per row.
		int[] columns = new int[] { 20, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 };

		// Resource ids of the 17 category keys, in column order. Each is resolved to the
		// dictionary key used for that column.
		int[] keyIds = new int[] { -1626728323, -1626728425, -1626728414, -1626727967, -1626728056, -1626728002,
		                           -1626728029, -1626728119, -1626727939, -1626726714, -1626727979, -1626728389,
		                           -1626728092, -1626728065, -1626728182, -1626728155, -1626728144 };

		foreach (DateTime day in res.Keys)
		{
			// Slot 0 holds the formatted date, and slots 1 to 17 hold the counts, so the array is
			// one longer than keyIds.
			object[] values = new object[keyIds.Length + 1];
			values [0] = day.ToString (ResourceStrings.ResolveString(-1626703047));
			for (int i = 0; i < keyIds.Length; i ++)
				values [i + 1] = res [day][ResourceStrings.ResolveString(keyIds [i])];

			// The object array is passed as the params argument, so its elements become format
			// arguments {0} to {17}.
			html.AppendFormat (ResourceStrings.ResolveString(-1626701984), values);
		}

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString100(), html.ToString (),
			columns, res, false);
	}

	/// <summary>
	/// Counts requests per request segment within a chosen date range, using
	/// Statistics.RequestSegments.
	/// </summary>
	private void ShowHitsPerUrl(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<string, int> res = stat.RequestSegments (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702024));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702889), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString140(), html.ToString (),
			new int[] { 60, 15 }, res, false);
	}

	/// <summary>
	/// Lists search terms and counts from Statistics.SearchTerms. From here on, most reports share
	/// the row format resource used here.
	/// </summary>
	private void ShowSearchTerms(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.SearchTerms ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702634));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString239(), html.ToString (),
			new int[] { 70, 20 }, res, false);
	}

	/// <summary>
	/// Lists per-IP counts from Statistics.UniqueIpsPerHour over a chosen date range.
	/// </summary>
	private void ShowVisitsPerIp(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<string, int> res = stat.UniqueIpsPerHour (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		// This shares its header resource with ShowTopClientErrorIps.
		html.AppendLine (ResourceStrings.ResolveString(-1626703297));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString265(), html.ToString (),
			new int[] { 50, 15 }, res, false);
	}

	/// <summary>
	/// Counts requests per client IP within a chosen date range, using Statistics.CountClientIps.
	/// </summary>
	private void ShowHitsPerIp(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<string, int> res = stat.CountClientIps (dt1, dt2);

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702599));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString106(), html.ToString (),
			new int[] { 50, 15 }, res, false);
	}

	/// <summary>
	/// Uses the same header resource as ShowTopReferrers but a different row format, listing
	/// Statistics.ReferrerSites.
	/// </summary>
	private void ShowReferringSites(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		Dictionary<string, int> res = stat.ReferrerSites ();

		StringBuilder html = new StringBuilder (100);
		html.AppendLine (ResourceStrings.ResolveString(-1626702263));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString229(), html.ToString (),
			new int[] { 50, 15 }, res, false);
	}

	/// <summary>
	/// Lists referrers from Statistics.HotlinkingReferrers for a text the user types in, and ends
	/// the table with a footer line.
	/// </summary>
	private void ShowHotlinkingReferrers(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// The prompt starts empty. The same two prompt resources are used by the other two
		// text-driven reports.
		string text = InputDialog.Prompt (LocalizedResources.ResourceString075(), LocalizedResources.ResourceString087(), string.Empty);
		// A null or empty answer ends the handler, so the query never runs with an empty text.
		if (string.IsNullOrEmpty (text))
			return ;

		Dictionary<string, int> res = stat.HotlinkingReferrers (text);

		// 1000 is only the starting capacity. The builder grows as rows are added.
		StringBuilder html = new StringBuilder (1000);
		html.AppendLine (ResourceStrings.ResolveString(-1626702691));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		// This is the only handler that appends a closing resource line after the rows.
		html.AppendLine (ResourceStrings.ResolveString(-1626702780));

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString228(), html.ToString (),
			new int[] { 80, 25 }, res, false);
	}

	/// <summary>
	/// Lists referrers from Statistics.ReferrersExcluding for the text the user enters, stopping on
	/// an empty or null answer.
	/// </summary>
	private void ShowExternalReferrers(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		string text = InputDialog.Prompt (LocalizedResources.ResourceString075(), LocalizedResources.ResourceString087(), string.Empty);
		if (string.IsNullOrEmpty (text))
			return ;

		Dictionary<string, int> res = stat.ReferrersExcluding (text);

		StringBuilder html = new StringBuilder (1000);
		html.AppendLine (ResourceStrings.ResolveString(-1626702805));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString093(), html.ToString (),
			new int[] { 100, 25 }, res, false);
	}

	/// <summary>
	/// Lists paths and counts from Statistics.TopPaths within a chosen date range.
	/// </summary>
	private void ShowTopDirectories(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		Dictionary<string, int> res = stat.TopPaths (dt1, dt2);

		StringBuilder html = new StringBuilder (1000);
		html.AppendLine (ResourceStrings.ResolveString(-1626702388));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString234(), html.ToString (),
			new int[] { 100, 20 }, res, false);
	}

	/// <summary>
	/// Lists path, IP and count entries from Statistics.TopPathsByIp within a chosen date range.
	/// </summary>
	private void ShowHitsPerDirectoryAndIp(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DateTime dt1, dt2;
		if (!PromptDateRange (7, out dt1, out dt2))
			return ;

		// Only the tuple values are written: Value1 and Value2 are text, both HTML-encoded, and
		// Value3 is the count. The dictionary keys themselves are not displayed.
		Dictionary<string, GARVEDEX.Common.Tuple<string, string, int>> res = stat.TopPathsByIp (dt1, dt2);

		StringBuilder html = new StringBuilder (1000);
		html.AppendLine (ResourceStrings.ResolveString(-1626702354));

		foreach (string p in res.Keys)
		{
			GARVEDEX.Common.Tuple<string, string, int> entry = res [p];
			html.AppendFormat (ResourceStrings.ResolveString(-1626702454), WebUtility.HtmlEncode (entry.Value1), WebUtility.HtmlEncode (entry.Value2), entry.Value3);
		}

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString235(), html.ToString (),
			new int[] { 100, 20, 20 }, res, false);
	}

	/// <summary>
	/// Lists requests from Statistics.RequestsFromExternalReferrers for the text the user enters.
	/// An empty or null answer stops the handler before the query.
	/// </summary>
	private void ShowRequestsFromExternalReferrers(object e, EventArgs f)
	{
		Statistics stat = BuildStatistics();
		if (stat == null)
		{
			MessageBox.Show (this, LocalizedResources.ResourceString128(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		string text = InputDialog.Prompt (LocalizedResources.ResourceString075(), LocalizedResources.ResourceString087(), string.Empty);
		if (string.IsNullOrEmpty (text))
			return ;

		// The text entered is passed to the query unchanged, with no trimming.
		Dictionary<string, int> res = stat.RequestsFromExternalReferrers (text);

		StringBuilder html = new StringBuilder (1000);
		html.AppendLine (ResourceStrings.ResolveString(-1626702430));

		foreach (string p in res.Keys)
			html.AppendFormat (ResourceStrings.ResolveString(-1626702613), WebUtility.HtmlEncode (p), res [p]);

		ChartHost.ShowCountsByDate (LocalizedResources.ResourceString247() + ResourceStrings.ResolveString(-1626728596) + LocalizedResources.ResourceString231(), html.ToString (),
			new int[] { 80, 20 }, res, false);
	}
}
