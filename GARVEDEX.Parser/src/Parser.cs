/*
 * Turns single text lines from web server access, error and rewrite logs into LogLine records,
 * with one public method per layout. Each record's client address is geolocated through the
 * IP2Country lookup held by the parser: country and city are stored when its CityData is set, and
 * only the country otherwise. A LoggerInfo passed with each line supplies the column order,
 * separator, date pattern and an hour offset. parseAccessLogEntry and parseAccessLogEntryW3C also
 * write back into that LoggerInfo, so one LoggerInfo should be reused for every line of a log, fed
 * in file order. IsErrorLogT classifies a file by running the three error-line parsers on its
 * first line, and most parsers catch any exception, log it and return null, so callers must treat
 * null as a line that could not be read. The nextChr overloads that take the line by ref share one
 * convention: a start index at or past the end yields -99, and a missing delimiter yields the line
 * length so the field runs to the end.
 */
using GARVEDEX.Common;
using System;
using System.Diagnostics;
using Debug = GARVEDEX.Common.Debug;
using System.Globalization;
using System.IO;

namespace GARVEDEX.Parser
{
    /// <summary>
    /// Keeps no per-line state of its own; everything that changes from line to line lives in the
    /// LoggerInfo argument or in locals.
    /// </summary>
    public class Parser
    {
        /// <summary>
        /// Address lookup used by every parser; when its CityData is true the parsers ask it for
        /// country and city, otherwise they pass the country name it returns to SetCountry.
        /// </summary>
        private IP2Country ip2c;
        /// <summary>
        /// When false, columns the layout marks as unknown are skipped instead of being collected
        /// with AddAdditional; one end-of-line case in parseAccessLogEntry adds an empty entry
        /// regardless.
        /// </summary>
        private bool parseCustom = false;

        public Parser()
        {
            // Builds a lookup of its own with both constructor flags false; the other constructor
            // lets a caller supply one.
            ip2c = new IP2Country(false, false);
        }

        public Parser(IP2Country ip2c)
        {
            // Stores the caller's lookup by reference, so its CityData setting decides how every
            // parse fills country and city.
            this.ip2c = ip2c;
        }

        /// <summary>
        /// Read each time an unknown or extra column is met by the access, W3C and IIS6 parsers, so
        /// changing it affects the next line parsed.
        /// </summary>
        public bool ParseCustomColumns
        {
            get { return parseCustom; }
            set { parseCustom = value; }
        }

        /// <summary>
        /// Trim set for nginx fields; the quote in it lets quoted values come out without their
        /// quotes.
        /// </summary>
        private static char[] splitsChars = { ' ', ',', '"' };
        /// <summary>
        /// Broader trim set for access-log tokens. Because it includes '-', a lone "-" column trims
        /// to an empty string, and it also serves as the retry trim for numeric fields.
        /// </summary>
        private static char[] trimchars = { '\\', ' ', '"', '|', ',', '-', '[', ']' };
        /// <summary>
        /// Separator for the comma-delimited IIS6 layout.
        /// </summary>
        private static char[] commas = { ',' };

        /// <summary>
        /// Finds the next chr at or after i. Example: in "a b c" searching ' ' from 0 returns 1,
        /// and from 4 no space follows, so it returns 5 (the length) and Substring(i, result - i)
        /// takes the rest. From 5 or beyond it returns -99, which callers test to stop reading.
        /// </summary>
        private static int nextChr(ref string line, char chr, int i)
        {
            if (i >= line.Length)
                return -99;

            var x = line.IndexOf(chr, i);
            if (x == -1) x = line.Length;

            return x;
        }

        /// <summary>
        /// Same contract as the char overload, but searches for a whole substring with the
        /// culture-sensitive IndexOf(string, int).
        /// </summary>
        private static int nextChr(ref string line, string str, int i)
        {
            if (i >= line.Length)
                return -99;

            var x = line.IndexOf(str, i);
            if (x == -1) x = line.Length;

            return x;
        }


        /// <summary>
        /// True for any detected type other than NA; each call opens the file and reads its first
        /// line again.
        /// </summary>
        public bool IsErrorLog(string filename)
        {
            if (IsErrorLogT(filename) == ErrorLogType.NA)
                return false;
            return true;
        }

        /// <summary>
        /// Detects the error log type from the first line only. The formats are tried in the order
        /// Apache 2.2, Apache 2.4, nginx; the next parser is used only when the previous one
        /// returned null (or, for Apache 2.2, no known level). A format is accepted when the line
        /// has a known level, an address, a message and a year after 2000. Any exception, including
        /// an unreadable file, gives NA.
        /// </summary>
        public ErrorLogType IsErrorLogT(string filename)
        {
            // Stays NA unless one of the format checks below passes.
            ErrorLogType errorLogType = ErrorLogType.NA;

            try
            {
                // FileShare.ReadWrite allows opening a log that another process still holds open
                // for writing; only the first line is read.
                using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024 * 10, FileOptions.None))
                {
                    var sr = new StreamReader(fs);
                    // An empty file gives a null line, and each parser then throws inside its own
                    // try and returns null, so the result ends up NA.
                    var line = sr.ReadLine();
                    // A throwaway LoggerInfo; the error parsers only read its adjustTimeHours, so
                    // probing changes no caller state.
                    var li = new LoggerInfo();
                    var l = parseErrorLogEntry(ref line, li);
                    // An Apache 2.2 result with level code 0 is not trusted, and the same line is
                    // re-read as Apache 2.4, whose level field may carry a module prefix.
                    if (l != null && l.code != 0)
                    {
                        if ((l.code != 0) && (!string.IsNullOrEmpty(l.ipaddr)) && (!string.IsNullOrEmpty(l.request)) && (l.dt.Year > 2000))
                            errorLogType = ErrorLogType.Apache22;
                    }
                    else
                    {
                        l = parseError24LogEntry(ref line, li);
                        if (l != null)
                        {
                            if ((l.code != 0) && (!string.IsNullOrEmpty(l.ipaddr)) && (!string.IsNullOrEmpty(l.request)) && (l.dt.Year > 2000))
                                errorLogType = ErrorLogType.Apache24;
                        }
                        else
                        {
                            // Reached only when the Apache 2.4 parser returned null, meaning it
                            // threw; a non-null 2.4 result that fails the checks does not fall
                            // through to nginx.
                            l = parseNginxErrorLogEntry(ref line, li);
                            if (l != null)
                            {
                                if ((l.code != 0) && (!string.IsNullOrEmpty(l.ipaddr)) && (!string.IsNullOrEmpty(l.request)) && (l.dt.Year > 2000))
                                    errorLogType = ErrorLogType.Nginx;
                            }
                        }
                    }

                    // Repeats the acceptance test on whichever result was kept last. If all three
                    // parsers returned null, l is null here, the dereference throws and the catch
                    // below returns NA.
                    if ((l.code == 0) || (string.IsNullOrEmpty(l.ipaddr)) || (string.IsNullOrEmpty(l.request)) || (l.dt.Year <= 2000))//not a logfile that we handle
                        errorLogType = ErrorLogType.NA;

                    fs.Close();
                }

                Debug.Info("Error Log Line: " + errorLogType.ToString());
                return errorLogType;

            }
            catch(Exception ex)
            {
                // Missing files, unreadable files and null parser results all end here.
                Debug.Error("Error Log Line: " + ex.Message);
                return ErrorLogType.NA;
            }
        }


        /// <summary>
        /// Reads a line of address, ident and user separated by single spaces, then a bracketed
        /// timestamp, two more bracketed groups, a status in parentheses and free text after it.
        /// Each search starts from the previous delimiter, so these parts must appear in this
        /// order.
        /// </summary>
        public LogLine parseRewriteLogEntry(ref string line, LoggerInfo li)
        {
            LogLine ll = new LogLine();
            try
            {
                var firstspace = line.IndexOf(' ');
                // Everything before the first space is the client address.
                ll.ipaddr = line.Substring(0, firstspace);
                var secondspace = line.IndexOf(' ', firstspace + 1);
                var ident = line.Substring(firstspace + 1, secondspace - firstspace - 1).Trim();
                var thirdspace = line.IndexOf(' ', secondspace + 1);
                // The user is the third space-delimited token, trimmed.
                ll.User = line.Substring(secondspace + 1, thirdspace - (secondspace + 1)).Trim();

                // Searching for '[' from the start of the line finds the timestamp bracket; the
                // later groups are then searched from its ']'.
                secondspace = line.IndexOf('[');
                thirdspace = line.IndexOf(']', secondspace);
                // The timestamp keeps the bracket content without its last six characters (" +hhmm")
                // and is then parsed as "dd/MMM/yyyy:HH:mm:ss".
                var del = line.Substring(secondspace + 1, thirdspace - (secondspace + 1) - 6);
                var del2 = line.Substring(thirdspace - (secondspace + 1) - 5, thirdspace - (secondspace + 1));

                // The first group after the timestamp supplies the text used for the country
                // lookup below, taken up to its first '/'.
                secondspace = line.IndexOf('[', thirdspace);
                thirdspace = line.IndexOf(']', secondspace);
                var instance = line.Substring(secondspace + 1, thirdspace - (secondspace + 1));
                secondspace = line.IndexOf('[', thirdspace);
                thirdspace = line.IndexOf(']', secondspace);
                var instance1 = line.Substring(secondspace + 1, thirdspace - (secondspace + 1));

                // The status is the text inside the first parentheses after the third bracket; a
                // non-numeric status leaves code at 0.
                secondspace = line.IndexOf('(', thirdspace);
                thirdspace = line.IndexOf(')', secondspace);
                var status = line.Substring(secondspace + 1, thirdspace - (secondspace + 1));
                int.TryParse(status, out ll.code);

                // Skips the ')' and the space after it; the rest of the line is stored in
                // useragent rather than request.
                var request = line.Substring(thirdspace + 2);
                ll.useragent = request;

                // The lookup runs only when a '/' sits past index 1, so the text before it has at
                // least two characters; otherwise country and city stay unset.
                var fsmbracket = instance.IndexOf('/');
                if (fsmbracket > 1)
                {
                    if (ip2c.CityData)
                        ip2c.getCountryCityName(instance.Substring(0, fsmbracket), out ll.country, out ll.city);
                    else
                        ll.SetCountry(ip2c.getCountryName(instance.Substring(0, fsmbracket)));
                }

                // ParseExact throws on any other layout, which makes the whole line return null.
                ll.dt = DateTime.ParseExact(del, "dd/MMM/yyyy:HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat);

                // The hour offset is applied only after a successful parse; zero skips it. Every
                // parser in this class ends with the same step.
                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);
            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }

            return ll;
        }


        /// <summary>
        /// Reads an Apache 2.2 style error line: a bracketed timestamp, a bracketed level, an
        /// optional bracketed client, then the message. The values land in LogLine members named
        /// for access logs: the level name in useragent, the client bracket text in referrer, the
        /// message in request and the level number in code.
        /// </summary>
        public LogLine parseErrorLogEntry(ref string line, LoggerInfo li)
        {

            LogLine ll = new LogLine();
            try
            {
                // Starting the search at index 5 skips the opening '[' and the first characters of
                // the day name, so the first ']' found closes the timestamp.
                var first = line.IndexOf(']', 5);
                var ds = line.Substring(0, first).Trim(new[] { '[', ']', ' ' });

                // Accepts the timestamp with or without microseconds. On failure the first bracket
                // is taken to hold something else and the timestamp is read from the second
                // bracket, which must carry microseconds. first then moves to that bracket's ']',
                // so the level is read from the bracket after it.
                if (!System.DateTime.TryParseExact(ds, new[] { "ddd MMM dd HH:mm:ss.ffffff yyyy", "ddd MMM dd HH:mm:ss yyyy" }, CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out ll.dt))
                {
                    var fm = line.IndexOf(']', first + 1);
                    ds = line.Substring(first + 1, fm - (first + 1)).Trim(new[] { '[', ']', ' ' });
                    ll.dt = DateTime.ParseExact(ds, "ddd MMM dd HH:mm:ss.ffffff yyyy", CultureInfo.InvariantCulture.DateTimeFormat);
                    first = fm;
                }
                // The search from first + 2 skips the "] " pair. The Substring starts at the ']'
                // itself, and the trim removes it together with the level's '['. Example: "]
                // [error" trims to "error".
                var second = line.IndexOf(']', first + 2);
                var lprios = line.Substring(first, second - first).Trim(new[] { '[', ']', ' ' });

                // Levels map to 1 for emerg through 8 for debug; any other text gives 0, which
                // IsErrorLogT treats as not this format.
                switch (lprios)
                {
                    case "emerg":
                        ll.code = 1;
                        break;
                    case "alert":
                        ll.code = 2;
                        break;
                    case "crit":
                        ll.code = 3;
                        break;
                    case "error":
                        ll.code = 4;
                        break;
                    case "warn":
                        ll.code = 5;
                        break;
                    case "notice":
                        ll.code = 6;
                        break;
                    case "info":
                        ll.code = 7;
                        break;
                    case "debug":
                        ll.code = 8;
                        break;
                    default:
                        ll.code = 0;
                        break;
                }

                // A third ']' means a bracket such as "[client a.b.c.d]" follows the level;
                // IndexOf returns -1 when there is none.
                var third = line.IndexOf(']', second + 2);
                if (third > 0)
                {
                    var mod = line.Substring(second, third - second).Trim(new[] { '[', ']', ' ' });
                    // The message starts two characters after the ']' to skip it and the following
                    // space.
                    var lcont = line.Substring(third + 2);

                    // The address is everything after the first space of the bracket text. With no
                    // space, IndexOf gives -1, the start becomes 0 and the whole text is taken.
                    // Example: "client a.b.c.d" gives "a.b.c.d".
                    var ldip = mod.Substring(mod.IndexOf(' ') + 1);
                    ll.request = lcont;
                    ll.ipaddr = ldip;
                    if (ip2c.CityData)
                        ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                    else
                        ll.SetCountry(ip2c.getCountryName(ll.ipaddr));
                    ll.referrer = mod;
                }
                else
                {
                    // Without a client bracket, a fixed address and a fixed country text are set,
                    // the lookup is skipped, and the message is read from after the level bracket.
                    ll.ipaddr = "0.0.0.0";
                    ll.SetCountry("No Country");
                    ll.request = line.Substring(second + 2);
                }

                // Set after both branches, so lines without a client bracket also carry the level
                // name.
                ll.useragent = lprios;

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }
            return ll;
        }

        /// <summary>
        /// Reads an Apache 2.4 style error line. Here the timestamp always has microseconds, the
        /// level bracket may read "module:level", and the client bracket comes after one more
        /// bracket and carries a port. The output fields match those of parseErrorLogEntry.
        /// </summary>
        public LogLine parseError24LogEntry(ref string line, LoggerInfo li)
        {
            LogLine ll = new LogLine();
            try
            {
                var first = line.IndexOf(']', 5);
                var ds = line.Substring(0, first).Trim(new[] { '[', ']', ' ' });

                // Only the microsecond form is accepted here; the same fallback to the second
                // bracket as in parseErrorLogEntry applies.
                if (!System.DateTime.TryParseExact(ds, "ddd MMM dd HH:mm:ss.ffffff yyyy", CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out ll.dt))
                {
                    var fm = line.IndexOf(']', first + 1);
                    ds = line.Substring(first + 1, fm - (first + 1)).Trim(new[] { '[', ']', ' ' });
                    ll.dt = DateTime.ParseExact(ds, "ddd MMM dd HH:mm:ss.ffffff yyyy", CultureInfo.InvariantCulture.DateTimeFormat);
                    first = fm;
                }
                //Apache24
                var second = line.IndexOf(']', first + 2);
                // The trim also strips ':' from both ends, and only the text after an inner ':' is
                // kept. Example: "] [core:error" becomes "core:error" and then "error".
                var lprios = line.Substring(first, second - first).Trim(new[] { '[', ']', ' ', ':' });
                var posSem = lprios.IndexOf(':');
                if (posSem > 0)
                    lprios = lprios.Substring(posSem + 1);

                switch (lprios)
                {
                    case "emerg":
                        ll.code = 1;
                        break;
                    case "alert":
                        ll.code = 2;
                        break;
                    case "crit":
                        ll.code = 3;
                        break;
                    case "error":
                        ll.code = 4;
                        break;
                    case "warn":
                        ll.code = 5;
                        break;
                    case "notice":
                        ll.code = 6;
                        break;
                    case "info":
                        ll.code = 7;
                        break;
                    case "debug":
                        ll.code = 8;
                        break;
                    default:
                        ll.code = 0;
                        break;
                }

                // The bracket closed at third is passed over; the address is read from the bracket
                // closed at fourth.
                var third = line.IndexOf(']', second + 2);//client
                var fourth = line.IndexOf(']', third + 2);
                if (fourth > 0)
                {
                    // st is the '[' that opens that bracket, and mod is cut at its first ':' to
                    // drop the port. Example: "client a.b.c.d:5555" becomes "client a.b.c.d" and
                    // then "a.b.c.d".
                    var st = line.IndexOf('[', third + 2);
                    var mod = line.Substring(st, fourth - st).Trim(new[] { '[', ']', ' ' });
                    var dst = mod.IndexOf(':');
                    if (dst > 0)
                        mod = mod.Substring(0, dst);
                    // The message starts after the fourth bracket's "] ".
                    var lcont = line.Substring(fourth + 2);

                    var ldip = mod.Substring(mod.IndexOf(' ') + 1);
                    ll.request = lcont;
                    ll.ipaddr = ldip;
                    if (ip2c.CityData)
                        ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                    else
                        ll.SetCountry(ip2c.getCountryName(ll.ipaddr));
                    ll.referrer = mod;
                }
                else
                {
                    // Same fallback as in the 2.2 parser, used when no fourth ']' is found.
                    ll.ipaddr = "0.0.0.0";
                    ll.SetCountry("No Country");
                    ll.request = line.Substring(second + 2);
                }

                ll.useragent = lprios;

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }
            return ll;
        }


        /// <summary>
        /// Returns s from p up to the next x, searching from p + skip so that an x within the first
        /// skip characters does not end the value. Unlike the ref overloads it has no end-of-line
        /// handling: when x is absent the length goes negative and Substring throws, so callers
        /// depend on their own catch block.
        /// </summary>
        private static string nextChr(string s, int p, char x, int skip)
        {
            return s.Substring(p, s.IndexOf(x, p + skip) - p);
        }

        /// <summary>
        /// Reads an nginx error line: a date before the first '[', the level inside that bracket,
        /// then comma-separated "name: value" pairs. code and useragent are set only when a ",
        /// request: " pair follows the level bracket.
        /// </summary>
        public LogLine parseNginxErrorLogEntry(ref string line, LoggerInfo li)
        {

            LogLine ll = new LogLine();
            try
            {
                var nlevel = line.IndexOf('[');
                if (nlevel > 0)
                {
                    // The text before '[', trimmed of spaces, commas and quotes, is read as
                    // "yyyy/MM/dd HH:mm:ss". A failed TryParseExact leaves dt at
                    // DateTime.MinValue, which IsErrorLogT rejects by its year.
                    var res = line.Substring(0, nlevel).Trim(splitsChars);
                    DateTime.TryParseExact(res, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out ll.dt);
                }

                // Only searches from the level bracket onwards.
                var levelst = line.IndexOf(", request: ", nlevel);
                // When the line has no '[' at all, nlevel is -1 and the IndexOf call just above
                // throws, so the line yields null.
                if (levelst > 0)
                {
                    // Reads from just after '[' to the next ']' found at least two characters on.
                    // Example: "[error] 12#0" gives "error".
                    var level = nextChr(line, nlevel + 1, ']', 2).Trim(splitsChars);
                    switch (level)
                    {
                        case "emerg":
                            ll.code = 1;
                            break;
                        case "alert":
                            ll.code = 2;
                            break;
                        case "crit":
                            ll.code = 3;
                            break;
                        case "error":
                            ll.code = 4;
                            break;
                        case "warn":
                            ll.code = 5;
                            break;
                        case "notice":
                            ll.code = 6;
                            break;
                        case "info":
                            ll.code = 7;
                            break;
                        case "debug":
                            ll.code = 8;
                            break;
                        default:
                            ll.code = 0;
                            break;
                    }
                    // levelst + 2 skips ", ", so useragent receives the text starting at
                    // "request:" up to the next comma found 10 or more characters later, trimmed
                    // of spaces, commas and quotes.
                    ll.useragent = nextChr(line, levelst + 2, ',', 10).Trim(splitsChars);
                }

                // Each pair is found by its full ", name: " prefix anywhere in the line, and its
                // value starts right after that prefix: 10, 11 and 12 characters on for client,
                // request and referrer. A value needs a terminator after it, otherwise nextChr
                // throws and the whole line is dropped.
                var ipst = line.IndexOf(", client: ");
                if (ipst > 0)
                {
                    ll.ipaddr = nextChr(line, ipst + 10, ',', 1).Trim(splitsChars);
                    if (ip2c.CityData)
                        ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                    else
                        ll.SetCountry(ip2c.getCountryName(ll.ipaddr));
                }
                var reqst = line.IndexOf(", request: ");
                if (reqst > 0)
                {
                    // The comma ending the request is searched from 10 characters into the value,
                    // so a comma within its first 10 characters does not cut it short.
                    ll.request = nextChr(line, reqst + 11, ',', 10).Trim(splitsChars);
                }
                var refst = line.IndexOf(", referrer: ");
                if (refst > 0)
                {
                    // The referrer value begins with its opening quote, so the search for the
                    // closing '"' starts 10 characters in; the trim then removes both quotes.
                    ll.referrer = nextChr(line, refst + 12, '"', 10).Trim(splitsChars);
                }

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }
            return ll;
        }
        /// <summary>
        /// Reads a configurable access-log line by walking li.LLC_Formats in order with a cursor. i
        /// usually sits on the separator before the next column, and j is the end found for the
        /// current one. Most cases read from i + 1 up to the next li.split and leave i on that
        /// separator. Status, time and time-taken text are kept in locals and converted after the
        /// loop; the other columns go straight into the LogLine.
        /// </summary>
        public LogLine parseAccessLogEntry(ref string s, LoggerInfo li)
        {
            string status = null;
            string time = null;
            string timetak = null;
            LogLine ll = new LogLine();

            try
            {
                int i = 0;
                int j = 1;

                var comps = li.LLC_Formats;
                char split = li.split;
                // Stops early once the cursor has passed the end of the line; the remaining
                // columns then stay unset.
                for (var k = 0; k < comps.Length; k++)
                {
                    if (i > s.Length)
                        break;

                    var sw = comps[k];

                    switch (sw)
                    {
                        case LogLineComponents.HOST:
                            {
                                // Reads from i itself rather than i + 1; the trim removes quotes,
                                // brackets, spaces and commas around the address.
                                j = nextChr(ref s, split, i + 1);
                                ll.ipaddr = s.Substring(i, j - i).Trim(trimchars);
                                i = j;
                                break;
                            }
                        case LogLineComponents.HOST_PORT:
                            {
                                j = nextChr(ref s, split, i + 1);
                                // A ':' before the separator cuts off the port. Example: in
                                // "a.b.c.d:8080 -" the ':' is at 7 and the space at 12, so only
                                // "a.b.c.d" is kept.
                                var j2 = nextChr(ref s, ':', i + 1);
                                if (j2 < j)
                                    ll.ipaddr = s.Substring(i, j2 - i).Trim(trimchars);
                                else
                                    ll.ipaddr = s.Substring(i, j - i).Trim(trimchars);
                                i = j;
                                break;
                            }
                        // Quoted host: the value between the next two double quotes from i; the
                        // cursor moves past the closing quote.
                        case LogLineComponents.HOST2:
                            {
                                j = nextChr(ref s, '"', i);
                                var j1 = nextChr(ref s, '"', j + 1);
                                ll.ipaddr = s.Substring(j + 1, j1 - (j + 1)).Trim(trimchars);
                                i = j1 + 1;
                                break;
                            }
                        // Takes the first entry of a comma-separated address list and assigns it
                        // only when it is non-empty. A "-" column trims to an empty string, so the
                        // address from an earlier host column is kept.
                        case LogLineComponents.HOSTXFF:
                            {
                                j = nextChr(ref s, split, i + 1);
                                var lip = s.Substring(i, j - i).Trim(trimchars);
                                int k2 = lip.IndexOf(',');
                                if (k2 > 0)
                                {
                                    lip = lip.Substring(0, k2).Trim(trimchars);
                                    if (lip.Length > 0)
                                        ll.ipaddr = lip;
                                }
                                else
                                {
                                    if (lip.Length > 0)
                                        ll.ipaddr = lip;
                                }
                                i = j;
                                break;
                            }
                        // Same rule as HOSTXFF, applied to a quoted column.
                        case LogLineComponents.HOSTXFF2:
                            {
                                j = nextChr(ref s, '"', i);
                                var j1 = nextChr(ref s, '"', j + 1);
                                var lip = s.Substring(j + 1, j1 - (j + 1)).Trim(trimchars);
                                int k2 = lip.IndexOf(',');
                                if (k2 > 0)
                                {
                                    lip = lip.Substring(0, k2).Trim(trimchars);
                                    if (lip.Length > 0)
                                        ll.ipaddr = lip;
                                }
                                else
                                {
                                    if (lip.Length > 0)
                                        ll.ipaddr = lip;
                                }
                                i = j1 + 1;
                                break;
                            }
                        // Logname and user start after the separator at i; a USER column past the
                        // end of the line leaves User unset and the cursor unchanged.
                        case LogLineComponents.LOGNAME:
                            {
                                j = nextChr(ref s, split, i + 1);
                                ll.Logname = s.Substring(i + 1, j - (i + 1));
                                i = j;
                                break;
                            }
                        case LogLineComponents.USER:
                            {
                                j = nextChr(ref s, split, i + 1);
                                if (j == -99)
                                    break;
                                ll.User = s.Substring(i + 1, j - (i + 1));
                                i = j;
                                break;
                            }
                        // Bracketed timestamp with a zone. The search for '[' starts at 0 only for
                        // the first column, so a leading bracket is found. j2 is -99 only when no
                        // '[' follows i, since j is then the line length; the search is then
                        // repeated from the start of the line. If there is still no '[', the
                        // column is read as a plain token up to the next separator, with no zone.
                        case LogLineComponents.TIME:
                            {
                                int j2;
                                if (i == 0)
                                    j = nextChr(ref s, '[', i);
                                else
                                    j = nextChr(ref s, '[', i + 1);
                                j2 = nextChr(ref s, ']', j);

                                if (j2 == -99)
                                {
                                    j = nextChr(ref s, '[', 0);
                                    j2 = nextChr(ref s, ']', j);
                                }
                                if (j2 == -99)
                                {
                                    j = i;
                                    j2 = nextChr(ref s, split, j + 1);
                                    time = s.Substring(j, j2 - j);
                                }
                                else
                                {
                                    // Drops the " +hhmm" suffix from the time text and reads the
                                    // last five characters as an integer. Example: a value ending
                                    // in "-0500" gives timeshift -500, and one ending in "+0100"
                                    // gives 100.
                                    time = s.Substring(j + 1, j2 - (j + 1) - 6);
                                    ll.timeshift = nextChr(s.Substring(j2 - 5, 5));
                                }
                                i = j2 + 1;
                                break;
                            }
                        // Like TIME, but keeps everything inside the brackets, zone included, and
                        // sets timeshift to 0, so any zone stays part of the text handed to the
                        // date parsing below.
                        case LogLineComponents.TIME_Brackets:
                            {
                                int j2;
                                if (i == 0)
                                    j = nextChr(ref s, '[', i);
                                else
                                    j = nextChr(ref s, '[', i + 1);
                                j2 = nextChr(ref s, ']', j);

                                if (j2 == -99)
                                {
                                    j = nextChr(ref s, '[', 0);
                                    j2 = nextChr(ref s, ']', j);
                                }
                                if (j2 == -99)
                                {
                                    j = i;
                                    // Without any '[', the column is taken from the character
                                    // after i up to the next separator.
                                    j2 = nextChr(ref s, split, j);
                                }
                                time = s.Substring(j + 1, j2 - (j + 1));
                                ll.timeshift = 0;

                                i = j2 + 1;
                                break;
                            }
                        case LogLineComponents.TIME_Quotes:
                            {
                                j = nextChr(ref s, '"', i);
                                int j2 = nextChr(ref s, '"', j + 1);
                                // The time text starts after the opening quote and the offset is
                                // read from the five characters before the closing quote, so the
                                // quoted value must end in a five-character zone such as "+0100".
                                time = s.Substring(j + 1, j2 - (j + 1) - 6).Trim(trimchars);
                                ll.timeshift = nextChr(s.Substring(j2 - 5, 5));

                                i = j2 + 1;
                                break;
                            }
                        // Unbracketed time token; timeshift 0 records no zone offset, and a column
                        // past the end of the line leaves time null.
                        case LogLineComponents.TIME_UNIVERSAL:
                            {
                                j = nextChr(ref s, split, i + 1);
                                if (j == -99)
                                    break;
                                time = s.Substring(i, j - (i + 1)).Trim(new[] { ' ' });

                                i = j;
                                ll.timeshift = 0;
                                break;
                            }
                        // When li.dateParse contains the separator after its first character, the
                        // date spans two columns and j moves on to the separator after the second.
                        // Example: pattern "yyyy-MM-dd HH:mm:ss" with split ' ' has ' ' at 10, so
                        // the date and time tokens are read together. This quoted variant starts
                        // its search at i + 2 to step over the opening quote.
                        case LogLineComponents.DateSimpleQuotes:
                            {
                                j = nextChr(ref s, split, i + 2);
                                if (li.dateParse != null && li.dateParse.IndexOf(split) > 0)
                                {
                                    j = nextChr(ref s, split, j + 2);
                                    time = s.Substring(i + 1, j - (i + 1)).Trim(new char[] { '"' });
                                }
                                else
                                {
                                    time = s.Substring(i + 1, j - (i + 1)).Trim(new char[] { '"' });
                                }

                                time = time.Trim(new[] { '[', ']', ' ', '"', '\\' });
                                i = j;
                                break;
                            }
                        // Unquoted variant of the same two-column rule; the text is trimmed of
                        // brackets, spaces and backslashes but not quotes.
                        case LogLineComponents.DateSimple:
                            {
                                j = nextChr(ref s, split, i + 1);
                                if (li.dateParse != null && li.dateParse.IndexOf(split) > 0)
                                {
                                    j = nextChr(ref s, split, j + 2);
                                    time = s.Substring(i + 1, j - (i + 1));
                                }
                                else
                                {
                                    time = s.Substring(i + 1, j - (i + 1));
                                }

                                time = time.Trim(new[] { '[', ']', ' ', '\\' });
                                i = j;
                                break;
                            }
                        // Single unquoted request token; the separator search starts at i + 2, so
                        // at least one character is taken.
                        case LogLineComponents.REQUEST1:
                            {
                                j = nextChr(ref s, split, i + 2);
                                ll.request = s.Substring(i + 1, j - (i + 1));

                                i = j;
                                break;
                            }
                        // Quoted request, which may contain the separator. j1 is -99 only when no
                        // double quote follows i (j is then the line length), and in that case
                        // single quotes delimit the value instead.
                        case LogLineComponents.REQUEST2:
                            {
                                j = nextChr(ref s, '"', i);
                                var j1 = nextChr(ref s, '"', j + 1);
                                if (j1 == -99)
                                {
                                    //try single quotes
                                    j = nextChr(ref s, '\'', i);
                                    j1 = nextChr(ref s, '\'', j + 1);
                                }
                                ll.request = s.Substring(j + 1, j1 - (j + 1));

                                i = j1 + 1;
                                break;
                            }
                        // Appends the next token after a space, for layouts that split the request
                        // into columns. Example: request "GET" followed by a column "/x" gives
                        // "GET /x". With no earlier request the result starts with a space,
                        // because null concatenates as empty.
                        case LogLineComponents.REQUEST_ADD:
                            {
                                j = nextChr(ref s, split, i + 2);
                                ll.request = ll.request + ' ' + s.Substring(i + 1, j - (i + 1));

                                i = j;
                                break;
                            }
                        // Both status tags are read alike as raw text and converted after the
                        // loop.
                        case LogLineComponents.STATUS:
                        case LogLineComponents.STATUS2:
                            {
                                var jj = nextChr(ref s, split, i + 1);
                                status = s.Substring(i + 1, jj - (i + 1));

                                i = jj;
                                break;
                            }
                        // Numeric columns go through the single-argument nextChr, so "-" or any
                        // other non-number becomes 0.
                        case LogLineComponents.SIZE:
                            {
                                j = nextChr(ref s, split, i + 1);
                                ll.size = nextChr(s.Substring(i + 1, j - (i + 1)));

                                i = j;
                                break;
                            }
                        case LogLineComponents.BYTESREC:
                            {
                                j = nextChr(ref s, split, i + 1);
                                ll.Bytes_Rec = nextChr(s.Substring(i + 1, j - (i + 1)));

                                i = j;
                                break;
                            }
                        case LogLineComponents.BYTESSENT:
                            {
                                j = nextChr(ref s, split, i + 1);
                                ll.Bytes_Sent = nextChr(s.Substring(i + 1, j - (i + 1)));

                                i = j;
                                break;
                            }
                        case LogLineComponents.BYTESTRAN:
                            {
                                j = nextChr(ref s, split, i + 1);
                                ll.Bytes_Trans = nextChr(s.Substring(i + 1, j - (i + 1)));

                                i = j;
                                break;
                            }
                        // Quoted referrer: i + 1 is expected to hold the opening quote, so the
                        // value starts at i + 2 and ends at the next quote, and an empty "" gives
                        // an empty string. The cursor lands on the character after the closing
                        // quote.
                        case LogLineComponents.REFERER:
                            {
                                j = nextChr(ref s, '"', i + 2);
                                if (j == -99)
                                    break;
                                ll.referrer = s.Substring(i + 2, j - (i + 2));

                                i = j + 1;
                                break;
                            }
                        // Unquoted referrer; a column past the end of the line leaves referrer
                        // unset.
                        case LogLineComponents.REFERER_NQ:
                            {
                                j = nextChr(ref s, split, i + 1);
                                if (j == -99)
                                    break;
                                ll.referrer = s.Substring(i + 1, j - (i + 1));

                                i = j;
                                break;
                            }
                        // Quoted user agent with the same layout as REFERER; as the first column
                        // it is read from 0 instead. A value of exactly "-" is replaced by text
                        // read up to the next double quote further along, and the cursor moves
                        // past it.
                        case LogLineComponents.USERAGENT:
                            {
                                j = nextChr(ref s, '"', i + 2);
                                if (j == -99)
                                    break;
                                if (i == 0)
                                    ll.useragent = s.Substring(i, j - i);
                                else
                                    ll.useragent = s.Substring(i + 2, j - (i + 2));

                                i = j + 1;
                                if (ll.useragent.Length == 1 && ll.useragent == "-")
                                {
                                    j = nextChr(ref s, '"', i + 2);
                                    if (j == -99)
                                        break;
                                    ll.useragent = s.Substring(i, j - (i + 1));

                                    i = j + 2;
                                }

                                break;
                            }
                        // Unquoted user agent; unlike the other unquoted columns, the cursor ends
                        // one past the separator.
                        case LogLineComponents.USERAGENT_NQ:
                            {
                                j = nextChr(ref s, split, i + 2);
                                if (j == -99)
                                    break;
                                if (i == 0)
                                    ll.useragent = s.Substring(i, j - i);
                                else
                                    ll.useragent = s.Substring(i + 1, j - (i + 1));

                                i = j + 1;
                                break;
                            }
                        // Read from 0 when it is the first column, otherwise from after the
                        // separator.
                        case LogLineComponents.VIRTUALHOST:
                            {
                                j = nextChr(ref s, split, i + 2);
                                var js = (i == 0) ? 0 : i + 1;
                                ll.vhost = s.Substring(js, j - js);

                                i = j;
                                break;
                            }
                        // Time taken in seconds, converted to whole milliseconds. Example: "0.250"
                        // gives 250. A value that fails to parse is trimmed and retried, then cut
                        // after its first '/' and retried; if that still fails, t stays 0.
                        case LogLineComponents.TIMETAKEN:
                            {
                                var j2 = nextChr(ref s, split, i + 1);
                                timetak = s.Substring(i + 1, j2 - (i + 1));
                                i = j2;

                                double t = 0.0;
                                try
                                {
                                    if (timetak != null)
                                        if (!double.TryParse(timetak, NumberStyles.Number, CultureInfo.InvariantCulture, out t))
                                        {
                                            timetak = timetak.Trim(trimchars);
                                            if (!double.TryParse(timetak, NumberStyles.Number, CultureInfo.InvariantCulture, out t))
                                            {
                                                var pos = timetak.IndexOf('/');
                                                if (pos >= 0)
                                                    timetak = timetak.Substring(pos + 1);
                                                double.TryParse(timetak, NumberStyles.Number, CultureInfo.InvariantCulture, out t);
                                            }
                                        }
                                    // Convert.ToInt32 rounds to the nearest integer, with halves
                                    // going to the even value. A value too large for int throws,
                                    // is traced, and leaves timetaken unset.
                                    ll.timetaken = Convert.ToInt32(t * 1000.0);
                                }
                                catch (Exception e)
                                {
                                    Trace.WriteLine("timetaken error: " + e.Message);
                                }
                                break;
                            }
                        // Time taken already in milliseconds, parsed as an integer with the same
                        // trim and '/' fallbacks; failure gives 0.
                        case LogLineComponents.TIMETAKEN_MS:
                            {
                                var j2 = nextChr(ref s, split, i + 1);
                                timetak = s.Substring(i + 1, j2 - (i + 1));
                                i = j2;

                                int t = 0;
                                if (!int.TryParse(timetak, NumberStyles.Integer, CultureInfo.InvariantCulture, out t))
                                {
                                    timetak = timetak.Trim(trimchars);
                                    if (!int.TryParse(timetak, NumberStyles.Integer, CultureInfo.InvariantCulture, out t))
                                    {
                                        var pos = timetak.IndexOf('/');
                                        if (pos >= 0)
                                            timetak = timetak.Substring(pos + 1);
                                        int.TryParse(timetak, NumberStyles.Integer, CultureInfo.InvariantCulture, out t);
                                    }
                                }
                                ll.timetaken = t;
                                break;
                            }
                        // Combined time column: the cursor first jumps to the next '/', and only
                        // the token after it is parsed. Example: "12/345" gives 345.
                        case LogLineComponents.TIMETAKEN_COMB:
                            {
                                i = nextChr(ref s, '/', i + 1);
                                var j2 = nextChr(ref s, split, i + 1);
                                timetak = s.Substring(i + 1, j2 - (i + 1));
                                i = j2;

                                timetak = timetak.Trim(new[] { ' ', '*', '"', '\'', '/', '\\' });
                                int t = 0;
                                if (!int.TryParse(timetak, NumberStyles.Integer, CultureInfo.InvariantCulture, out t))
                                {
                                    timetak = timetak.Trim(trimchars);
                                    if (!int.TryParse(timetak, NumberStyles.Integer, CultureInfo.InvariantCulture, out t))
                                    {
                                        var pos = timetak.IndexOf('/');
                                        if (pos >= 0)
                                            timetak = timetak.Substring(pos + 1);
                                        int.TryParse(timetak, NumberStyles.Integer, CultureInfo.InvariantCulture, out t);
                                    }
                                }
                                ll.timetaken = t;
                                break;
                            }
                        // Quoted column of unknown meaning, stored only when ParseCustomColumns is
                        // set; the cursor passes the closing quote either way.
                        case LogLineComponents.UnknownQuotes:
                            {
                                j = nextChr(ref s, '"', i);
                                var j1 = nextChr(ref s, '"', j + 1);
                                if (ParseCustomColumns)
                                    ll.AddAdditional(s.Substring(i + 1, j1 - (j + 1)));
                                i = j1 + 1;
                                break;
                            }
                        // Unknown unquoted column. At the end of the line an empty extra value is
                        // added whatever ParseCustomColumns says, and the cursor stays where it
                        // is.
                        case LogLineComponents.Unknown:
                            {
                                var js = (i == 0) ? 0 : i + 1;
                                j = nextChr(ref s, split, js);
                                if (j == -99)
                                {
                                    ll.AddAdditional(string.Empty);
                                    break;
                                }
                                if (ParseCustomColumns)
                                    ll.AddAdditional(s.Substring(i + 1, j - (i + 1)));

                                i = j;
                                break;
                            }
                        // Columns with no case here are skipped by moving to the next separator.
                        default:
                            {
                                i = nextChr(ref s, split, i + 1);
                                break;
                            }
                    }
                }

                // A missing or blank time leaves dt as LogLine initialised it, before the hour
                // offset is applied.
                if (!string.IsNullOrWhiteSpace(time))
                {
                    time = time.Trim();
                    try
                    {
                        // Without a pattern, DateTime.Parse reads the text in the current culture.
                        if (li.dateParse == null)
                            ll.dt = DateTime.Parse(time);
                        else if (time != null)
                            ll.dt = DateTime.ParseExact(time, li.dateParse, CultureInfo.InvariantCulture.DateTimeFormat);
                        else
                            ll.dt = System.DateTime.Now;
                    }
                    catch
                    {
                        // Fallback chain, tried in order until one step succeeds. Each success
                        // stores its pattern in li.dateParse, so later lines of the same log parse
                        // directly with it and skip this chain.
                        var tparsed = false;
                        try
                        {
                            // A pattern with "zzz" after its first character is retried without
                            // it, after dropping the last six characters of the text, such as an
                            // offset written "+01:00"; that offset then plays no part in dt.
                            if (li.dateParse != null && li.dateParse.IndexOf("zzz") > 0)
                            {
                                var dateParse = li.dateParse.Replace("zzz", string.Empty).Trim();
                                time = time.Substring(0, time.Length - 6);
                                ll.dt = DateTime.ParseExact(time, dateParse, CultureInfo.InvariantCulture.DateTimeFormat);
                                li.dateParse = dateParse;
                                tparsed = true;
                            }
                        }
                        catch
                        {
                            Trace.WriteLine("bad zzz parse attempt");
                        }

                        if (!tparsed)
                        {
                            try
                            {
                                // Fixed patterns come next, each in its own try, so a failure
                                // moves on to the next pattern.
                                ll.dt = DateTime.ParseExact(time, "HH:mm:ss, dd.MM.yyyy", CultureInfo.InvariantCulture.DateTimeFormat);
                                li.dateParse = "HH:mm:ss, dd.MM.yyyy";
                                tparsed = true;
                            }
                            catch
                            {
                                Trace.WriteLine("bad parse1");
                            }
                        }

                        if (!tparsed)
                        {
                            try
                            {
                                ll.dt = DateTime.ParseExact(time, "dd/MMM/yyyy:HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat);
                                li.dateParse = "dd/MMM/yyyy:HH:mm:ss";
                                tparsed = true;
                            }
                            catch
                            {
                                Trace.WriteLine("bad parse2");
                            }
                        }

                        if (!tparsed)
                        {
                            try
                            {
                                ll.dt = DateTime.ParseExact(time, "yyyy-dd-MM, HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat);
                                li.dateParse = "yyyy-dd-MM, HH:mm:ss";
                                tparsed = true;
                            }
                            catch
                            {
                                Trace.WriteLine("bad parse2");
                            }
                        }

                        if (!tparsed)
                        {
                            Trace.WriteLine("dateParse: no idea ... letting parse handle it");
                            // Last resort. DateTime.Parse throws out of this method for text it
                            // cannot read, so the whole line returns null. A result before 2005
                            // clears li.dateParse, so the next line starts from DateTime.Parse.
                            ll.dt = DateTime.Parse(time);
                            if (ll.dt.Year < 2005)
                                li.dateParse = null;
                            else
                                tparsed = true;
                        }
                    }
                }

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

                // A plain number is used as is. Otherwise the text is trimmed and parsed again,
                // and if that still gives 0 the line is recorded as 400. Example: "\"200\"" gives
                // 200, while "-" trims to empty and gives 400. Without a STATUS column, status
                // stays null and code becomes 0. The retry branch also trims the request, so it
                // needs a request column to have been read.
                int iStatus = 0;
                if (!int.TryParse(status, NumberStyles.Integer, CultureInfo.InvariantCulture, out iStatus))
                {
                    if (status != null)
                    {
                        status = status.Trim(trimchars);
                        int.TryParse(status, NumberStyles.Integer, CultureInfo.InvariantCulture, out iStatus);
                        if (iStatus == 0)
                            iStatus = 400;
                        ll.request = ll.request.Trim(trimchars);
                    }
                }
                
                // No address column leaves an empty address and skips the lookup.
                if (ll.ipaddr == null)
                    ll.ipaddr = string.Empty;
                else if (ip2c.CityData)
                    ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                else
                    ll.SetCountry(ip2c.getCountryName(ll.ipaddr));

                // Set last, so it replaces any code set earlier.
                ll.code = iStatus;

                return ll;

            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Integer parse with one retry after trimming trimchars; null or unparseable text gives 0.
        /// Example: "[1234]" gives 1234, "-" gives 0 and "+0100" gives 100.
        /// </summary>
        private static int nextChr(string time)
        {
            int x = 0;
            if (!int.TryParse(time, NumberStyles.Integer, CultureInfo.InvariantCulture, out x))
            {
                if (time != null)
                {
                    time = time.Trim(trimchars);
                    if (!int.TryParse(time, NumberStyles.Integer, CultureInfo.InvariantCulture, out x))
                        return 0;
                }
                else
                    return 0;
            }
            return x;
        }

        /// <summary>
        /// Reads one line of a W3C extended log. Directive lines starting with '#' only update li
        /// and return null: "#Fields:" rebuilds the column list, "#Date:" stores a date prefix for
        /// time-only columns, and a matching "#Software:" line switches the separator to tab. Data
        /// lines are read column by column, with i at the start of a column and j at the separator
        /// that ended the previous one; j is 0 only before the first column.
        /// </summary>
        public LogLine parseAccessLogEntryW3C(ref string line, LoggerInfo li)
        {
            try
            {
                // An empty line throws on line[0] and returns null, like any other failure.
                if (line[0] == '#')
                {//reset the info
                    if (line.StartsWith("#Fields:", StringComparison.OrdinalIgnoreCase))
                    {
                        // The text after the eight-character "#Fields:" prefix becomes the new
                        // column list, so this directive must come before the data lines it
                        // describes.
                        var s = line.Substring(8).Trim();
                        li.ResetFormats(s);
                    }
                    else if (line.StartsWith("#Date:", StringComparison.OrdinalIgnoreCase))
                    {
                        // Takes the 11 characters after "#Date:", a leading space followed by a
                        // 10-character date. The line must be at least 17 characters long, or
                        // Substring throws and null is returned. The trailing space lets a time be
                        // appended directly.
                        string strS = line.Substring(6, 11).TrimStart();
                        li.strdtstart = strS + " ";
                    }
                    else if (line.StartsWith("#Software:", StringComparison.OrdinalIgnoreCase) && (line.IndexOf("Microsoft") > 0))
                    {
                        var formats = li.LLC_Formats;
                        li.split = '\t';
                    }
                    return null;
                }
                var j = 0;
                var i = 0;

                var time = string.Empty;
                var request = string.Empty;
                var uid = string.Empty;
                var ipaddr = string.Empty;
                var vhost = string.Empty;
                var useragent = string.Empty;
                // Stays "-" when the layout has no referrer column.
                string referrer = "-";
                string size = null;
                string status = null;
                string timetaken = null;
                var ll = new LogLine();

                var split = li.split;

                var logComps = li.LLC_Formats;
                foreach (var sw in logComps)
                {
                    switch (sw)
                    {
                        // Starts the column at 0 or after the separator and adds it to time after
                        // a space. i is left at the date's start, so a TIME column right after it
                        // spans both columns.
                        case LogLineComponents.DATE:
                            {
                                if (j == 0)
                                    i = 0;
                                else
                                    i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                time = time + ' ' + line.Substring(i, j - i);
                                break;
                            }
                        // i is not moved, so the text runs from wherever the previous case left i:
                        // directly after DATE that is the date's start, and as the first column it
                        // is 0. Text shorter than 11 characters is treated as a time only and
                        // prefixed with the #Date value. Example: a first column "HH:mm:ss" of 8
                        // characters becomes the stored date, a space and that time.
                        case LogLineComponents.TIME:
                            {
                                j = nextChr(ref line, split, j + 1);
                                time = line.Substring(i, j - i);
                                if (time.Length < 11)
                                    time = li.strdtstart + time;
                                break;
                            }
                        // Consumes the column without storing it. i stays at its start, so a
                        // following REQUEST2 reads both columns as one request, separator
                        // included.
                        case LogLineComponents.REQUEST1:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                break;
                            }
                        case LogLineComponents.REQUEST2:
                            {
                                // Sets its own start only when i is 0; otherwise it continues from
                                // the start left by the previous case.
                                if (i == 0)
                                {
                                    i = j + 1;
                                }
                                j = nextChr(ref line, split, j + 1);
                                request = line.Substring(i, j - i);
                                break;
                            }
                        // Single-column request read on its own.
                        case LogLineComponents.REQUEST3:
                            {
                                i = (j == 0) ? 0 : j + 1;
                                j = nextChr(ref line, split, j + 1);
                                request = line.Substring(i, j - i);
                                break;
                            }
                        case LogLineComponents.USER:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                uid = line.Substring(i, j - i);
                                break;
                            }
                        case LogLineComponents.HOST:
                            {
                                i = (j == 0) ? 0 : j + 1;
                                j = nextChr(ref line, split, j + 1);
                                // An address already set by an earlier host column is replaced
                                // only when it starts with one of the listed prefixes; otherwise
                                // the first host column keeps its value.
                                if (!string.IsNullOrWhiteSpace(ipaddr))
                                {
                                    if (ipaddr.StartsWith("65.52.") || ipaddr.StartsWith("64.4.") || ipaddr.StartsWith("131.253."))//microsoft search data center
                                        ipaddr = line.Substring(i, j - i).Trim(trimchars);
                                }
                                else
                                    ipaddr = line.Substring(i, j - i).Trim(trimchars);
                                break;
                            }
                        case LogLineComponents.VIRTUALHOST:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                vhost = line.Substring(i, j - i);
                                break;
                            }
                        case LogLineComponents.USERAGENT:
                            {
                                i = j + 1;
                                // A user agent that starts with '"' may contain the separator. i
                                // steps back onto the separator and j is set one past the closing
                                // quote, and the trim then removes the separator and the quotes.
                                // Example with split ' ': the column "\"a b\"" comes out as "a b".
                                if (line[i] == '"')
                                {
                                    i--;
                                    j = nextChr(ref line, '"', j + 2) + 1;
                                }
                                else
                                    j = nextChr(ref line, split, j + 1);
                                useragent = line.Substring(i, j - i).Trim(trimchars);
                                break;
                            }
                        case LogLineComponents.REFERER:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                referrer = line.Substring(i, j - i);
                                break;
                            }
                        case LogLineComponents.SIZE:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                size = line.Substring(i, j - i);
                                break;
                            }
                        case LogLineComponents.STATUS:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                status = line.Substring(i, j - i);
                                break;
                            }
                        case LogLineComponents.TIMETAKEN:
                        case LogLineComponents.TIMETAKEN_MS:
                            {

                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                timetaken = line.Substring(i, j - i);
                                break;
                            }
                        // Spans from the opening quote to one past the closing one, quotes
                        // included, searching from j + 1 and j + 2.
                        case LogLineComponents.UnknownQuotes:
                            {
                                i = j + 1;
                                i = nextChr(ref line, '"', j + 1);
                                j = nextChr(ref line, '"', j + 2) + 1;
                                if (ParseCustomColumns)
                                    ll.AddAdditional(line.Substring(i, j - i));
                                break;
                            }
                        case LogLineComponents.Unknown:
                            {
                                i = j + 1;
                                j = nextChr(ref line, split, j + 1);
                                if (ParseCustomColumns)
                                    ll.AddAdditional(line.Substring(i, j - i));
                                break;
                            }
                        // Unlisted columns are skipped by moving j, and i with it, to the next
                        // separator.
                        default:
                            {
                                j = line.IndexOf(split, j + 1);
                                i = j;
                                break;
                            }
                    }
                }

                // Surrounding quotes are removed from these three values only when a quote occurs
                // in them.
                if (ipaddr.IndexOf('"') >= 0)
                    ipaddr = ipaddr.Trim(new[] { '"' });
                if (referrer.IndexOf('"') >= 0)
                    referrer = referrer.Trim(new[] { '"' });
                if (useragent.IndexOf('"') >= 0)
                    useragent = useragent.Trim(new[] { '"' });

                //keep only the first address of a forwarded list
                var ind = ipaddr.IndexOf(',');
                if (ind > 0)
                    ipaddr = ipaddr.Substring(0, ind);

                // DateTime.Parse uses the current culture and throws on unreadable text, which
                // drops the line; a layout without time columns gives DateTime.MinValue.
                DateTime dTime;
                if (!string.IsNullOrWhiteSpace(time))
                    dTime = DateTime.Parse(time);
                else
                    dTime = DateTime.MinValue;
                // Size, status and time taken are parsed as whole integers; a failed parse leaves
                // 0, and time taken is stored as read, with no unit conversion.
                var isize = 0;
                var istat = 0;
                var tt = 0;
                if (size != null)
                    int.TryParse(size, out isize);
                if (status != null)
                    int.TryParse(status, out istat);
                if (timetaken != null)
                    int.TryParse(timetaken, out tt);

                ll.ipaddr = ipaddr;
                ll.dt = dTime;
                ll.request = request;
                ll.code = istat;
                ll.size = isize;
                // Every W3C line gets timeshift 0 and an empty Logname.
                ll.timeshift = 0;
                ll.Logname = string.Empty;
                ll.User = uid;
                ll.vhost = vhost;
                if (ip2c.CityData)
                    ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                else
                    ll.SetCountry(ip2c.getCountryName(ll.ipaddr));
                ll.useragent = useragent;
                ll.referrer = referrer;
                ll.timetaken = tt;

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

                return ll;
            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads a line of quoted fields joined by a quote, space, quote sequence: address, user,
        /// date and request, then status and size as space-separated tokens, then a quoted time
        /// taken. The cursor starts at 1 to skip the opening quote, and each j + 3 steps over the
        /// closing quote, the space and the next opening quote. Unlike the other parsers, a failure
        /// is only traced and the partly filled LogLine is still returned, never null.
        /// </summary>
        public LogLine parseAccessLogEntryGlassFish(ref string s, LoggerInfo li)
        {

            LogLine ll = new LogLine();
            try
            {
                var i = 1;
                var j = 1;

                j = nextChr(ref s, '"', i);
                ll.ipaddr = s.Substring(i, j - i).Trim(new[] { '"', ' ' });

                i = j + 3;
                j = nextChr(ref s, '"', i);
                ll.User = s.Substring(i, j - i).Trim(new[] { '"', ' ' });

                i = j + 3;
                j = nextChr(ref s, '"', i);
                var datestr = s.Substring(i, j - i).Trim(new[] { '"', ' ' });

                i = j + 3;
                j = nextChr(ref s, '"', i);
                var request = s.Substring(i, j - i).Trim(new[] { '"', ' ' });
                ll.request = request;

                // Status and size are the next two space-delimited tokens after the request's
                // closing quote.
                i = j + 1;
                i = nextChr(ref s, ' ', i);
                j = nextChr(ref s, ' ', i + 1);
                var status = s.Substring(i, j - i).Trim(new[] { '"', ' ' });

                i = j;
                i = nextChr(ref s, ' ', i);
                j = nextChr(ref s, ' ', i + 1);
                var size = s.Substring(i, j - i).Trim(new[] { '"', ' ' });

                i = j;
                // Time taken is the quoted value that follows, read from its opening quote with
                // the quotes trimmed away.
                i = nextChr(ref s, '"', i);
                j = nextChr(ref s, '"', i + 1);
                var timetaken = s.Substring(i, j - i).Trim(new[] { '"', ' ' });

                try
                {
                    // The date text is split at its first space. The left part is parsed as
                    // "dd/MMM/yyyy:HH:mm:ss", and the right part, such as "+0100", becomes
                    // timeshift 100. A failure here leaves dt unset but keeps the other fields.
                    j = nextChr(ref datestr, ' ', 1);
                    var timeshift = datestr.Substring(j + 1, datestr.Length - (j + 1));
                    ll.timeshift = nextChr(timeshift);
                    var times = datestr.Substring(0, j).Trim();
                    ll.dt = DateTime.ParseExact(times, "dd/MMM/yyyy:HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat);
                }
                catch
                {
                    Trace.WriteLine("bad parse3");
                }
                // A non-numeric status, size or time taken becomes 0.
                ll.code = nextChr(status);
                ll.size = nextChr(size);
                ll.timetaken = nextChr(timetaken);

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

                // Geolocation runs last, so a failure earlier in the line skips it.
                if (ip2c.CityData)
                    ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                else
                    ll.SetCountry(ip2c.getCountryName(ll.ipaddr));
            }
            catch (Exception e)
            {
                Trace.WriteLine("ParseAccessLogEntryGlassFish --> " + e);
            }

            return ll;
        }

        /// <summary>
        /// Reads a comma-separated IIS6 line by position: 0 address, 1 user, 2 and 3 date and time,
        /// 4 Logname, 7 time taken, 8 and 9 bytes received and sent, 10 status, 12 and 13 request
        /// parts, and 14 query. Positions 5, 6 and 11 are kept only as extra values when
        /// ParseCustomColumns is set.
        /// </summary>
        public LogLine parseAccessLogEntryIIS6(ref string line, LoggerInfo li)
        {

            try
            {
                // RemoveEmptyEntries drops empty fields, so the positions hold only when every
                // field has text; fewer than 15 fields throws on indexing and the line returns
                // null.
                var components = line.Split(commas, StringSplitOptions.RemoveEmptyEntries);
                var ll = new LogLine();
                ll.ipaddr = components[0].Trim();
                ll.User = components[1].Trim();
                var date = components[2].Trim();
                var time = components[3].Trim();
                // Date and time are joined with a space and read by DateTime.Parse in the current
                // culture.
                ll.dt = DateTime.Parse(date + " " + time);
                ll.Logname = components[4].Trim();
                if (ParseCustomColumns)
                    ll.AddAdditional(components[5].Trim());
                if (ParseCustomColumns)
                    ll.AddAdditional(components[6].Trim());
                int.TryParse(components[7].Trim(), out ll.timetaken);
                int i;
                int.TryParse(components[8].Trim(), out i);
                int j;
                int.TryParse(components[9].Trim(), out j);

                ll.Bytes_Rec = i;
                ll.Bytes_Sent = j;
                // int.TryParse allows surrounding white space, so the untrimmed status column
                // still parses; a failure leaves code at 0.
                int.TryParse(components[10], out ll.code);
                if (ParseCustomColumns)
                    ll.AddAdditional(components[11]);

                // The two request columns are joined with a space, and the query, unless it is
                // "-", is appended directly with no separator.
                ll.request = components[12].Trim();
                ll.request = ll.request + ' ' + components[13].Trim();
                var qs = components[14].Trim();

                if (components.Length > 13)
                    if (qs != "-")
                        ll.request += qs;

                if (ip2c.CityData)
                    ip2c.getCountryCityName(ll.ipaddr, out ll.country, out ll.city);
                else
                    ll.SetCountry(ip2c.getCountryName(ll.ipaddr));

                if (li.adjustTimeHours != 0)
                    ll.dt = ll.dt.AddHours(li.adjustTimeHours);

                return ll;
            }
            catch (Exception e)
            {
                Debug.Error("Error Log Line: " + e.Message);
                return null;
            }
        }
    }
}
