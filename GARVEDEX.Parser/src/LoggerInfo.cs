/*
 * Holds the settings and runtime state for one log source, and turns its format string into an
 * ordered array of field kinds. A constructor or ResetFormats sets the format string. ResetFormats
 * also guesses a starting separator and clears both caches. On first read, Formats splits the
 * format into tokens, and LLC_Formats maps each token to a LogLineComponents value, reading
 * Formats first so the two arrays line up. Both properties cache their arrays until the next
 * ResetFormats, and both write back to shared fields: Formats changes split, and LLC_Formats may
 * replace dateParse. Fields marked XmlIgnore are runtime state, while the rest are what XML
 * serialization saves.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace GARVEDEX.Parser
{
    /// <summary>
    /// XmlSerializer creates instances through the public parameterless constructor. After loading,
    /// every XmlIgnore field therefore holds its initial value: log_position is 0, loglines is
    /// empty, and both private caches are null until first read.
    /// </summary>
    [Serializable]
    public class LoggerInfo
    {
        public string filename;
        /// <summary>
        /// Holds the lp argument. It is not saved to XML, so a loaded instance starts at 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public long log_position;
        public bool readAll = true;
        /// <summary>
        /// Date pattern for timestamps. It is saved to XML, but reading LLC_Formats can overwrite
        /// it: with null for a time-taken token, with a fixed pattern for the bracketed strftime
        /// token, or with the output of di for a token that names a date.
        /// </summary>
        public string dateParse = "dd-MM-yyyy HH:mm:ss Z";

        public RemoteInfo remoteInfo;

        /// <summary>
        /// Both values are taken at construction time and are not saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime dtStart = DateTime.Now, dtEnd = DateTime.Now;
        [System.Xml.Serialization.XmlIgnore]
        public string strdtstart = string.Empty;

        [System.Xml.Serialization.XmlIgnore]
        public List<LogLine> loglines = new List<LogLine>();

        /// <summary>
        /// Saved as a plain int. The two- and three-argument constructors set it, while the
        /// parameterless one leaves it at 0.
        /// </summary>
        public int logtype;

        [System.Xml.Serialization.XmlIgnore]
        public DummyListView lv;
        [System.Xml.Serialization.XmlIgnore]
        public Filter filter;

        /// <summary>
        /// Assigning this field directly does not clear the Formats and LLC_Formats caches, so the
        /// old tokens stay in use; ResetFormats sets it and clears both.
        /// </summary>
        public string format;
        public double adjustTimeHours;
        /// <summary>
        /// Both an input to and an output of Formats: the getter tries the current value first and
        /// leaves behind the separator that worked. Because the field is saved, a loaded value
        /// becomes the first separator tried.
        /// </summary>
        public char split = ' ';
        public HighlightColorCriteriaList Highlight;
        [System.Xml.Serialization.XmlIgnore]
        public bool addReferer, addUserAgent, partialLoaded;

        [System.Xml.Serialization.XmlIgnore]
        public bool compressed;

        /// <summary>
        /// With no arguments, the format defaults to the common log format, and logtype is left at 0.
        /// </summary>
        public LoggerInfo()
        {
            this.log_position = 0;
            this.loglines = new List<LogLine>();

            this.format = LogTypes.COMMON;
        }

        /// <summary>
        /// This overload is the common log format (the import dialog's default), an access log (logtype 0).
        /// </summary>
        public LoggerInfo(string f, long lp)
        {
            this.filename = f;
            this.log_position = lp;
            this.loglines = new List<LogLine>();

            // The format is assigned directly rather than through ResetFormats, so split keeps its
            // initial ' ' as the first separator Formats tries. logtype is set from
            // LogType.IIS_ELF, unlike the parameterless constructor, which leaves it at 0.
            this.format = LogTypes.COMMON;
            this.logtype = (int)LogType.IIS_ELF;
        }

        public LoggerInfo(string f, long lp, string format)
        {
            this.filename = f;
            this.log_position = lp;
            this.loglines = new List<LogLine>();

            // Goes through ResetFormats so split gets its starting guess before logtype is chosen.
            ResetFormats( format);


            // logtype is picked by exact string equality against four LogTypes constants, compared
            // with the argument as given; any other format leaves logtype at 0.
            if (this.format == LogTypes.ERROR)
            {
                this.logtype = (int)LogType.APP_LOG4NET;
            }
            else if (this.format == LogTypes.W3C)
            {
                logtype = 2;
            }
            else if (this.format == LogTypes.ERROR24)
            {
                logtype = (int)LogType.NCSA_COMMON_APACHE;

            }
            else if (this.format == LogTypes.NGINXERROR)
            {
                this.logtype = (int)LogType.APP_LOG4J;
            }
            
        }

        /// <summary>
        /// Used together with RemoveEmptyEntries, so a run of spaces counts as a single break when
        /// ResetFormats and Formats count words.
        /// </summary>
        static string[] _split = { " " };
        [System.Xml.Serialization.XmlIgnore]
        public string[] Formats
        {
            get
            {
                if (_formats == null)
                {
                    // A separator is tried in turn only while the previous one left the format as
                    // a single piece: the current split value, then tab, then ';', ',' and '|',
                    // then space again (ResetFormats starts a short format at ','). The first that
                    // gives two or more pieces wins. If none does, split ends as '|' and the whole
                    // format stays one token.
                    _formats = this.format.Split(split);
                    if (_formats.Length <= 1)
                    {
                        split = '\t';
                        _formats = this.format.Split(split);
                    }

                    if (_formats.Length <= 1)
                    {
                        split = '\t';
                        _formats = this.format.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    if (_formats.Length <= 1)
                    {
                        split = ';';
                        _formats = this.format.Split(split);
                    }

                    if (_formats.Length <= 1)
                    {
                        split = ',';
                        _formats = this.format.Split(split);
                    }

                    if (_formats.Length <= 1)
                    {
                        split = '|';
                        _formats = this.format.Split(split);
                    }

                    // Space is retried only when the format holds at least two non-empty
                    // space-separated words. The split on the next line keeps the empty pieces
                    // made by doubled spaces, and the filtering loop below drops them.
                    if (_formats.Length <= 1 && this.format.Split(_split, StringSplitOptions.RemoveEmptyEntries).Length > 1)
                    {
                        split = ' ';
                        _formats = this.format.Split(split);
                    }

                    // For any separator except space, the spaces inside each piece are deleted.
                    // For example, with ',' the format "date, time" yields date and time.
                    if (split != ' ')
                    {
                        for (int x = 0; x < _formats.Length; x++)
                        {
                            _formats[x] = _formats[x].Replace(" ", string.Empty);
                        }
                    }

                    // A piece with an odd number of double quotes opened a quoted field that the
                    // separator cut, so it is joined to the next piece with the current split char
                    // and that next piece is emptied. With split ' ', %t "%U%q %H" %>s first gives
                    // %t, "%U%q, %H", %>s, and the middle two are joined back into "%U%q %H". Only
                    // one following piece is joined, and the last piece has nothing to join.
                    for (int x = 0; x < _formats.Length; x++)
                    {
                        if (_formats[x].Count(c => c == (char)'"') % 2 != 0 && _formats.Length - 1 >= x + 1)
                        {
                            _formats[x] = _formats[x] + this.split + _formats[x + 1];
                            _formats[x + 1] = string.Empty;


                        }
                    }

                    // Empty pieces are dropped, whether the loop above emptied them or repeated
                    // separators produced them. Leading and trailing spaces and backslashes are
                    // trimmed from the rest, so the cached array can be shorter than the raw
                    // split.
                    List<string> l = new List<string>();
                    for (int x = 0; x < _formats.Length; x++)
                    {
                        if (!string.IsNullOrEmpty(_formats[x]))
                            l.Add(_formats[x].Trim(new char[] { ' ', '\\' }));

                    }
                    this._formats = l.ToArray();
                }
                return this._formats;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        private string[] _formats;

        [System.Xml.Serialization.XmlIgnore]
        private LogLineComponents[] _llc_formats;

        [System.Xml.Serialization.XmlIgnore]
        public LogLineComponents[] LLC_Formats
        {
            get
            {
                // Reading Formats here builds _formats first. The loop then indexes _formats
                // directly, so entry x of each array describes the same token.
                if (this._llc_formats == null)
                {
                    this._llc_formats = new LogLineComponents[this.Formats.Length];
                    for (int x = 0; x < this._formats.Length; x++)
                    {
                        // A token that opens with a quote but does not end with one has all its
                        // leading and trailing quotes removed. The change is written into the
                        // cached Formats array too, so later reads of Formats see it. For example,
                        // "%h becomes %h and maps to HOST.
                        if (_formats[x].IndexOf('"') == 0 && !_formats[x].EndsWith("\""))
                        {
                            _formats[x] = _formats[x].Trim(new char[] { '"' });
                        }

                        // Matching is exact and case-sensitive. For example, %{User-Agent}i maps
                        // to USERAGENT_NQ while %{User-agent}i maps to USERAGENT, and any token
                        // not listed falls to the default branch.
                        switch (this._formats[x])
                        {
                            case "%h":
                            case "%a":
                            case "%c":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;
                            case "%A":
                                this._llc_formats[x] = LogLineComponents.HOST_PORT;
                                break;
                            case "%B":
                                this._llc_formats[x] = LogLineComponents.HOST2;
                                break;
                            case "%b":
                                this._llc_formats[x] = LogLineComponents.SIZE;
                                break;
                            case "%{XFF}i":
                                this._llc_formats[x] = LogLineComponents.HOSTXFF2;
                                break;
                            case "%{X-Forwarded-For}i":
                                this._llc_formats[x] = LogLineComponents.HOSTXFF2;
                                break;
                            case "%C":
                                this._llc_formats[x] = LogLineComponents.HOSTXFF;
                                break;

                            case "%d":
                                this._llc_formats[x] = LogLineComponents.LOGNAME;
                                break;
                            case "%u":
                                this._llc_formats[x] = LogLineComponents.USER;
                                break;
                            case "%t":
                                this._llc_formats[x] = LogLineComponents.TIME;
                                break;
                            case "%{%Y/%m/%d %H:%M:%S}t":
                                this._llc_formats[x] = LogLineComponents.TIME_Quotes;
                                break;

                            case "time-taken":

                                this._llc_formats[x] = LogLineComponents.TIME_UNIVERSAL;
                                // Besides choosing the component, this token sets dateParse to
                                // null, replacing whatever pattern was loaded or set before.
                                dateParse = null;//OverRide.
                                break;

                            case "%{%Y/%m/%d %H:%M:%S}t {%Z}t":
                                this._llc_formats[x] = LogLineComponents.TIME_Brackets;
                                // This token replaces dateParse with a fixed pattern, whatever
                                // value was saved.
                                dateParse = "yyyy/MM/dd HH:mm:ss >Z<";
                                break;


                            case "%r":
                                this._llc_formats[x] = LogLineComponents.REQUEST1;
                                break;
                            case "\"%r\"":
                            case "%U%q":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;

                                break;
                            case "%U":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;
                                break;
                            case "cs-uri-stem":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;
                                break;
                            case "%m":
                                this._llc_formats[x] = LogLineComponents.REQUEST1;
                                break;
                            case "%q":
                                this._llc_formats[x] = LogLineComponents.REQUEST_ADD;
                                break;
                            case "%U%q %H":
                                this._llc_formats[x] = LogLineComponents.REQUEST1;
                                break;
                            case "cs-uri-query":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;
                                break;
                            case "cs-uri-query cs-host":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;
                                break;

                            case "sc-status":
                                this._llc_formats[x] = LogLineComponents.STATUS;
                                break;
                            // %s maps to STATUS2, while sc-status and %>s map to STATUS.
                            case "%s":
                                this._llc_formats[x] = LogLineComponents.STATUS2;
                                break;
                            case "%{WT}e":
                                this._llc_formats[x] = LogLineComponents.STATUS2;
                                break;

                            case "%{UHS}e":
                                this._llc_formats[x] = LogLineComponents.SIZE;
                                break;
                            case "%{BS}e":
                                this._llc_formats[x] = LogLineComponents.SIZE;
                                break;
                            case "%{FSB}e":
                                this._llc_formats[x] = LogLineComponents.SIZE;
                                break;


                            case "cs-bytes":
                                this._llc_formats[x] = LogLineComponents.BYTESREC;
                                break;
                            case "%I":
                                this._llc_formats[x] = LogLineComponents.BYTESSENT;
                                break;
                            case "sc-bytes":
                                this._llc_formats[x] = LogLineComponents.BYTESTRAN;
                                break;

                            case "%{Referer}i":
                                this._llc_formats[x] = LogLineComponents.REFERER_NQ;
                                break;
                            case "%{User-Agent}i":
                                this._llc_formats[x] = LogLineComponents.USERAGENT_NQ;
                                break;
                            case "%{COOKIE}e":
                                this._llc_formats[x] = LogLineComponents.Unknown;
                                break;
                            case "%{CERT}s":
                                this._llc_formats[x] = LogLineComponents.Unknown;
                                break;
                            case "cs(Referer)":
                            case "\"%{Referer}i\"":
                                this._llc_formats[x] = LogLineComponents.REFERER;
                                break;
                            case "cs(User-Agent)":
                            case "\"%{User-Agent}i\"":
                                this._llc_formats[x] = LogLineComponents.USERAGENT;
                                break;
                            case "c-referrer":
                                this._llc_formats[x] = LogLineComponents.REFERER;
                                break;
                            case "c-useragent":
                                this._llc_formats[x] = LogLineComponents.USERAGENT;
                                break;
                            case "cs-host":
                            case "cs(Host)":
                                this._llc_formats[x] = LogLineComponents.VIRTUALHOST;
                                break;
                            case "%T ":
                                this._llc_formats[x] = LogLineComponents.TIMETAKEN;
                                break;
                            case "%Dms ":
                                this._llc_formats[x] = LogLineComponents.TIMETAKEN_MS;
                                break;
                            case "%T/%Dms":
                                this._llc_formats[x] = LogLineComponents.TIMETAKEN_COMB;
                                break;
                            case "date":
                                this._llc_formats[x] = LogLineComponents.DATE;
                                break;
                            case "time":
                                this._llc_formats[x] = LogLineComponents.TIME;
                                break;
                            case "cs-date[\"%Y-%m-%d\"]":
                                this._llc_formats[x] = LogLineComponents.DATE;
                                break;
                            case "cs-time[\"%H:%M:%S\"]":
                                this._llc_formats[x] = LogLineComponents.TIME;
                                break;

                            case "%U%{-q}x ":
                                this._llc_formats[x] = LogLineComponents.REQUEST1;
                                break;

                            case "cs-version":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;
                                break;

                            case "cs-uri":
                                this._llc_formats[x] = LogLineComponents.REQUEST2;
                                break;

                            case "cs-method":
                                this._llc_formats[x] = LogLineComponents.REQUEST3;
                                break;

                            case "cs-username":
                                this._llc_formats[x] = LogLineComponents.USER;
                                break;
                            case "%V":
                            case "%v":
                                this._llc_formats[x] = LogLineComponents.VIRTUALHOST;
                                break;
                            case "c-ip":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;
                            case "%l":
                                this._llc_formats[x] = LogLineComponents.LOGNAME;
                                break;
                            case "%Sh":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;
                            case "%{User-agent}i":
                                this._llc_formats[x] = LogLineComponents.USERAGENT;
                                break;
                            case "%{referer}i":
                                this._llc_formats[x] = LogLineComponents.REFERER;
                                break;
                            case "%b ":
                                this._llc_formats[x] = LogLineComponents.SIZE;
                                break;
                            case "%>s":
                                this._llc_formats[x] = LogLineComponents.STATUS;
                                break;
                            case "%T": // seconds
                                this._llc_formats[x] = LogLineComponents.TIMETAKEN;
                                break;
                            case "%D": // microseconds
                                this._llc_formats[x] = LogLineComponents.TIMETAKEN_MS;
                                break;

                            case "%L":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;
                            case "%h%L":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;
                            case "%h%l":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;


                            case "none":
                                this._llc_formats[x] = LogLineComponents.Unknown;
                                break;

                            case "\"none\"":
                                this._llc_formats[x] = LogLineComponents.UnknownQuotes;
                                break;

                            case "\"%h\"":
                                this._llc_formats[x] = LogLineComponents.HOST;
                                break;

                            default:

                                // Tokens not listed are classed by their shape. A token containing
                                // date at an index above 0, and dd or yyyy at an index above 0,
                                // becomes a date field, and di rebuilds dateParse from it. Any
                                // other token becomes Unknown, or UnknownQuotes when it begins
                                // with a quote. The break inside the inner block skips that
                                // fallback assignment.
                                if (_formats[x].StartsWith("\""))
                                {
                                    // With a leading quote, a date that comes right after the
                                    // quote already counts, since its index is 1.
                                    if (_formats[x].IndexOf("date") > 0)
                                        if (_formats[x].IndexOf("dd") > 0 || _formats[x].IndexOf("yyyy") > 0)
                                        {
                                            this.dateParse = di(_formats[x]);
                                            this._llc_formats[x] = LogLineComponents.DateSimpleQuotes;
                                            break;
                                            }
                                    this._llc_formats[x] = LogLineComponents.UnknownQuotes;
                                }
                                else
                                {
                                    if (_formats[x].IndexOf("date") > 0)
                                        if (_formats[x].IndexOf("dd") > 0 || _formats[x].IndexOf("yyyy") > 0)
                                        {
                                            this.dateParse = di(_formats[x]);
                                            this._llc_formats[x] = LogLineComponents.DateSimple;
                                            break;
                                        }
                                    
                                    this._llc_formats[x] = LogLineComponents.Unknown;
                                }

                                break;

                        }


                    }
                }
                return this._llc_formats;
            }
        }

        /// <summary>
        /// Turns a date token into a .NET date and time pattern by plain text replacement, applied
        /// in a fixed order to the growing result, then trims marker characters from both ends. For
        /// example, %{date}t becomes %{dd-MM-yyyy}t and, after the trim, dd-MM-yyyy.
        /// </summary>
        static string di(string v)
        {
            v = v.Replace("{p}SS", "sszzzz");
            v = v.Replace(" Date ", string.Empty);

            v = v.Replace("date", "dd-MM-yyyy");

            // Both lowercase and uppercase time become HH:mm:ss, while year, day and month are
            // replaced only in lowercase.
            v = v.Replace("time", "HH:mm:ss");
            v = v.Replace("TIME", "HH:mm:ss");

            v = v.Replace("year", "yyyy");
            v = v.Replace("day", "dd");
            v = v.Replace("month", "MM");

            // Trim removes any run of these characters, but only at the ends. Braces or percent
            // signs inside the pattern stay, and a result that ends with t loses that t as well.
            v = v.Trim(new char[] { '%', '{', '}', '"','t','\\' });

            return v;
        }

        

        /// <summary>
        /// Sets a new format, guesses the first separator to try, and clears both caches so Formats
        /// and LLC_Formats rebuild on their next read. The formats argument must not be null, since
        /// its Length is read.
        /// </summary>
        public void ResetFormats(string formats)
        {
            // Starting from ' ' every time keeps a separator left over from the previous format
            // from carrying into the new one.
            split = ' ';

            this.format = formats;
            // A format longer than ten characters with at most three space-separated words starts
            // at ','. For example, date,time,cs-method (19 characters, one word) starts at ',',
            // while %h %l %u %t (11 characters, four words) keeps ' '. This only sets the first
            // separator Formats tries; the getter still falls through the others.
            if (this.format.Length>10 && this.format.Split( _split,StringSplitOptions.RemoveEmptyEntries ).Length <= 3)
            {
                split = ',';
            }

            // Both caches must be cleared, because LLC_Formats reads the cached _formats array;
            // otherwise a new format would be mapped using the old tokens.
            _formats = null;
            _llc_formats = null;
        }

    }
}
