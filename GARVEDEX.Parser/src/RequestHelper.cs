/*
 * String helpers for a logged request line made of method, path, query and protocol. They get its
 * folder path, the request without its query string, a URL's host, whether the request counts as a
 * page, and a search term from query parameters. The two path methods share one sequence of cuts
 * and return the same fallback, b.ax(1156451752), for empty or unusable input, and
 * IsPageNotResource treats that fallback as a page.
 */
using System;
using System.Linq;

namespace GARVEDEX.Parser
{
	public static class RequestHelper
	{
		public static string GetPathFromRequest(string request)
		{
			//
			// attempt to get just the path from the request
			//
			if (string.IsNullOrEmpty(request))
				return b.ax(1156451752);

			// remove method if available
			int sp = request.IndexOf(' ');
			// Cutting at the space keeps the space, so the path in ' /a/b.php' starts at index 1.
			// A space at index 0 or 1 leaves the text uncut.
			if (sp > 1)
			{
				request = request.Substring(sp);
			}

			// remove HTTP/1.1 if available
			int protocolPos = request.LastIndexOf(b.ax(1156451728));
			// protocolPos - 1 also drops the character just before the marker.
			if (protocolPos > 1)
			{
				request = request.Substring(0, protocolPos - 1);
			}

			// remove last part
			// apache has /fred.php , or /fred.php?id=10 , or C:/ms-windows/page/fred.php
			int pathEndPos = request.LastIndexOf('/');
			// Because the leading space survives, a '/' at index 1 passes this check. Input that
			// starts directly with '/', with no method, gets index 0 and the fallback.
			if (pathEndPos <= 0)
				return b.ax(1156451752);

			// remove parameters
			int paramsPos = request.IndexOf('?');
			string path = null;
			// A '?' after the last '/' means the query holds no slash: ' /a/b.php?id=1' has
			// pathEndPos 3 and paramsPos 9, giving ' /a', which trims to '/a'. If the query
			// contains '/', as in ' /a/b.php?r=/x', the text is cut at '?' first and the last '/'
			// is found again, which still gives '/a'.
			if (paramsPos <= 0 || paramsPos > pathEndPos)
			{
				path = request.Substring(0, pathEndPos);
			}
			else
			{
				request = request.Substring(0, paramsPos);
				pathEndPos = request.LastIndexOf('/');
				if (pathEndPos == -1)
					return b.ax(1156451752);
				path = request.Substring(0, pathEndPos);
			}

			// A file at the root, such as ' /index.php', yields ' ', which trims to empty and
			// returns the fallback.
			path = path.Trim();
			if (string.IsNullOrEmpty(path))
				return b.ax(1156451752);

			return path;
		}

		/// <summary>
		/// Remove the parameters from a request. A request contains the method ie GET /product/default.aspx?id=09874 HTTP/1.1 
		/// </summary>
		/// <param name="request">the request to be processeed</param>
		/// <returns>the request minus the querystring params</returns>
		public static string RemoveParametersIfAvailable(string request)
		{
			if (string.IsNullOrEmpty(request))
				return b.ax(1156451752);
			// remove method if available
			int sp = request.IndexOf(' ');
			if (sp > 1)
			{
				request = request.Substring(sp);
			}
			// remove HTTP/1.1 if available
			int protocolPos = request.LastIndexOf(b.ax(1156451728));
			if (protocolPos > 1)
			{
				request = request.Substring(0, protocolPos - 1);
			}

			// if invalid request
			int pathEndPos = request.LastIndexOf('/');
			if (pathEndPos <= 0)
				return b.ax(1156451752);
			// remove querystring params if available
			int paramsPos = request.IndexOf('?');
			if (paramsPos > 0)
			{
				// Unlike GetPathFromRequest, the result is not trimmed and keeps the leading space
				// left by method removal: ' /product/default.aspx?id=09874' becomes '
				// /product/default.aspx'.
				return request.Substring(0, paramsPos);
			}
			return request;
		}

		/// <summary>
		/// If Url lacks the b.ax(1156451739) text, the b.ax(1156451725) prefix is added before
		/// parsing. Any failure, including a null Url or a string that Uri rejects, returns
		/// b.ax(1156461199) instead of throwing.
		/// </summary>
		public static string ExtractDomainNameFromURL(string Url)
		{
			try
			{
				if (!Url.Contains(b.ax(1156451739)))
					Url = b.ax(1156451725) + Url;

				Uri url = new Uri(Url);
				string Host = url.Host;
				return Host;
			}
			catch (Exception)
			{
				return b.ax(1156461199);
			}
		}

		/// <summary>
		/// Returns true for the fallback path, for text with no '.', or when one of six marker
		/// strings occurs case-insensitively after index 0; a marker at the very start does not
		/// count. req must not be null, because only the first comparison tolerates null.
		/// </summary>
		public static bool IsPageNotResource(string req)
		{
			if (req == b.ax(1156451752))
				return true;

			if (req.IndexOf('.') < 0)
				return true;

            if (req.IndexOf(b.ax(1156451827), System.StringComparison.InvariantCultureIgnoreCase) > 0)
                return true;

            if (req.IndexOf(b.ax(1156451814), System.StringComparison.InvariantCultureIgnoreCase) > 0)
                return true;

            if (req.IndexOf(b.ax(1156451817), System.StringComparison.InvariantCultureIgnoreCase) > 0)
                return true;

            if (req.IndexOf(b.ax(1156451805), System.StringComparison.InvariantCultureIgnoreCase) > 0)
                return true;

            if (req.IndexOf(b.ax(1156451776), System.StringComparison.InvariantCultureIgnoreCase) > 0)
                return true;

            if (req.IndexOf(b.ax(1156451787), System.StringComparison.InvariantCultureIgnoreCase) > 0)
                return true;

			return false;
		}

        /// <summary>
        /// Scans the '&amp;'-separated fields after the first '?', skipping fields with no '=' or
        /// an empty name, and takes the first field whose name equals either of two names, ignoring
        /// case. Its value has '+' turned into spaces, three further replacements applied, and is
        /// then trimmed. An empty result returns null at once without checking later fields, and no
        /// match or any exception, such as a null request, also gives null.
        /// </summary>
        public static string GetSearchTerms(string request)
        {
            try
            {
                // GET /w/index.php?search=microsoft+fakes+vs.net&title=Special:Search&go=Go HTTP/1.0
                int parampos = request.IndexOf('?');
                if (parampos > 0)
                {
                    string queryString = request.Substring(parampos + 1);
                    char[] separator = { '&' };
                    string[] fields = queryString.Split(separator, System.StringSplitOptions.RemoveEmptyEntries);
                    foreach (var eachf in fields)
                    {
                        int prmvalsep = eachf.IndexOf('=');
                        if (prmvalsep > 0)
                        {
                            string param = eachf.Substring(0, prmvalsep);
                            string val = eachf.Substring(prmvalsep + 1);
                            if (string.Equals(b.ax(1156477502), param, System.StringComparison.InvariantCultureIgnoreCase) || string.Equals(b.ax(1156477478), param, System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                string search = val.Replace('+', ' ');
                                search = search.Replace(b.ax(1156477486), b.ax(1156458533));
                                search = search.Replace(b.ax(1156477456), b.ax(1156449290));
                                search = search.Replace(b.ax(1156477466), b.ax(1156458533));
                                search = search.Trim();
                                if (string.IsNullOrEmpty(search))
                                    return null;
                                return search;
                            }
                        }
                    }
                }
            }
            catch { }
            return null;
        }
	}
}
