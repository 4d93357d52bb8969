/*
 * Holds the serializable view and filter settings for log viewing: LogColumn entries record, per
 * column kind, a Show value (negative hides), a width and a LeftA flag, and Filter records
 * per-field text paired with an include, exclude or ignore mode. LogColumnDef gives each column
 * kind its own bit, so GetVisibleMask can OR together the shown columns that the log format
 * actually supplies, using ToColumnDef to translate parser field kinds into column kinds.
 * ResetColumns rebuilds a saved list into the fixed canonical order and fills gaps with hidden
 * defaults. Filter.Load and Filter.Save move a Filter to and from an XML file with XmlSerializer,
 * and report failure as null or false rather than throwing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;



namespace ApacheLogsView
{
    /// <summary>
    /// Which columns to display in View Log and what size
    /// </summary>
    [Serializable]
    public sealed class LogColumn
    {
        /// <summary>
        /// Column kind this entry configures; GetVisibleMask and the form's closing handler find
        /// entries by this value.
        /// </summary>
        public LogColumnDef Column;
        /// <summary>
        /// CreateDefaultColumns uses -1 for hidden entries and numbers the shown ones from 0
        /// upward; GetVisibleMask counts any value of 0 or more as shown.
        /// </summary>
        public int Show;
        /// <summary>
        /// Column width: the form's closing handler copies the matching ColumnHeader.Width back
        /// into it, and entries made without a saved value get 150.
        /// </summary>
        public int Size;
        /// <summary>
        /// True in the defaults for the text-like columns and false for TIMETAKEN, STATUS, SIZE and
        /// COUNTRY.
        /// </summary>
        public bool LeftA;

        /// <summary>
        /// Parameterless constructor required by XmlSerializer, which creates the entry and then
        /// fills the public fields.
        /// </summary>
        public LogColumn() { }

        /// <summary>
        /// aDisp is stored as the width in Size.
        /// </summary>
        public LogColumn(LogColumnDef aC, int aShow, int aDisp, bool aLeftA)
        {
            Column = aC;
            Show = aShow;
            Size = aDisp;
            LeftA = aLeftA;
        }

        /// <summary>
        /// Fresh list of eleven entries in canonical order: eight are shown with Show 0 to 7, and
        /// USER, LOGNAME and TIMETAKEN start hidden. VIRTUALHOST has no entry, so a mask built from
        /// this list never includes it.
        /// </summary>
        public static List<LogColumn> CreateDefaultColumns()
        {
            List<LogColumn> list = new List<LogColumn>();
            list.Add(new LogColumn(LogColumnDef.HOST, 0, 150, true));
            list.Add(new LogColumn(LogColumnDef.USER, -1, 150, true));
            list.Add(new LogColumn(LogColumnDef.LOGNAME, -1, 150, true));
            list.Add(new LogColumn(LogColumnDef.DATE, 1, 150, true));
            list.Add(new LogColumn(LogColumnDef.TIMETAKEN, -1, 70, false));
            list.Add(new LogColumn(LogColumnDef.REQUEST, 2, 250, true));
            list.Add(new LogColumn(LogColumnDef.STATUS, 3, 40, false));
            list.Add(new LogColumn(LogColumnDef.SIZE, 4, 70, false));
            list.Add(new LogColumn(LogColumnDef.COUNTRY, 5, 70, false));
            
            list.Add(new LogColumn(LogColumnDef.REFERER, 6, 250, true));
            list.Add(new LogColumn(LogColumnDef.USERAGENT, 7, 150, true));

            return list;
        }

        /// <summary>
        /// Replaces the caller's list with copies of its settings in the canonical eleven-entry
        /// order; kinds absent from the input come back hidden with width 150, and entries for any
        /// other kind, such as VIRTUALHOST, are dropped. Because the entries are new objects, later
        /// edits do not reach the old list.
        /// </summary>
        public static void ResetColumns(ref List<LogColumn> aCols)
        {
            List<LogColumn> newList = new List<LogColumn>();
            newList.Add(GetLogColumnDef(LogColumnDef.HOST, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.USER, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.LOGNAME, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.DATE, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.TIMETAKEN, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.REQUEST, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.STATUS, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.SIZE, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.COUNTRY, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.REFERER, aCols));
            newList.Add(GetLogColumnDef(LogColumnDef.USERAGENT, aCols));
            // HOST is forced visible even if the saved list hid it.
            newList[0].Show = 0;

            aCols = newList;
        }

        /// <summary>
        /// Builds a bit mask of the columns that are both shown and backed by a field of the log
        /// format. Example: shown HOST (2), DATE (16) and REQUEST (32) with format fields DATA_HOST
        /// and DATA_TIME gives 2 | 16 = 18, because nothing maps to REQUEST. An empty column list
        /// gives 0.
        /// </summary>
        public static int GetVisibleMask(List<LogColumn> aCols, LogFieldKind[] aLogCols)
        {
            int total = 0;
            foreach (LogColumn lc in aCols)
            {
                if (lc.Show >= 0)
                {
                    // COUNTRY therefore sets bit 4096 whenever it is shown, whatever fields the
                    // format has.
                    if (lc.Column == LogColumnDef.COUNTRY) // custom addition, does not belong to LogFieldKind
                    {
                        total |= (int)lc.Column;
                    }
                    else
                    {
                        // Several field kinds map to the same column, so the first match is enough
                        // and the loop stops there.
                        foreach (LogFieldKind cd in aLogCols)
                        {
                            if (lc.Column == LogColumn.ToColumnDef(cd))
                            {
                                total |= (int)lc.Column;
                                break;
                            }
                        }
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Returns a copy of the last entry for the kind in aCols, since the loop keeps overwriting
        /// res instead of stopping at the first match; when none matches, a hidden entry with width
        /// 150 is made.
        /// </summary>
        private static LogColumn GetLogColumnDef(LogColumnDef aL, List<LogColumn> aCols)
        {
            LogColumn res = null;
            foreach (LogColumn lc in aCols)
            {
                if (aL == lc.Column)
                {
                    res = lc;
                }
            }
            if (res == null)
            {
                return new LogColumn(aL, -1, 150, true);
            }
            else
            {
                return new LogColumn(res.Column, res.Show, res.Size, res.LeftA);
            }
        }

        /// <summary>
        /// Localized header text for a column kind; VIRTUALHOST and Unknown reach the default and
        /// get the not-available text.
        /// </summary>
        public static string GetColumnTitle(LogColumnDef aL)
        {
            switch (aL)
            {
                case LogColumnDef.HOST: return LangResources.loglv_host;
                case LogColumnDef.LOGNAME: return LangResources.loglv_logname;
                case LogColumnDef.USER: return LangResources.loglv_user;
                case LogColumnDef.DATE: return LangResources.loglv_date;
                case LogColumnDef.REQUEST: return LangResources.loglv_request;
                case LogColumnDef.STATUS: return LangResources.loglv_status;
                case LogColumnDef.SIZE: return LangResources.loglv_size;
                case LogColumnDef.REFERER: return LangResources.loglv_refer;
                case LogColumnDef.USERAGENT: return LangResources.loglv_uagent;
                case LogColumnDef.TIMETAKEN: return LangResources.loglv_time;
                case LogColumnDef.COUNTRY: return LangResources.loglv_country;
                default: return LangResources.common_NA;                
            }
        }

        /// <summary>
        /// Maps a parser field kind to the column that displays it: date and time both go to DATE,
        /// the three request URI kinds to REQUEST and both status kinds to STATUS, and any unlisted
        /// kind gives Unknown, which matches no entry in the default list.
        /// </summary>
        public static LogColumnDef ToColumnDef(LogFieldKind aCol)
        {
            switch (aCol)
            {
                case LogFieldKind.DATA_HOST: return LogColumnDef.HOST;
                case LogFieldKind.DATA_LOGNAME: return LogColumnDef.LOGNAME;
                case LogFieldKind.DATA_USER: return LogColumnDef.USER;
                case LogFieldKind.DATA_DATE: return LogColumnDef.DATE;
                case LogFieldKind.DATA_TIME: return LogColumnDef.DATE;
                case LogFieldKind.DATA_REQ_URI: return LogColumnDef.REQUEST;
                case LogFieldKind.DATA_REQ_URI_NK: return LogColumnDef.REQUEST;
                case LogFieldKind.DATA_REQ_URI_NQ: return LogColumnDef.REQUEST;
                case LogFieldKind.DATA_STATUS: return LogColumnDef.STATUS;
                case LogFieldKind.DATA_STATUS_FINAL: return LogColumnDef.STATUS;
                case LogFieldKind.DATA_BYTES_SENT: return LogColumnDef.SIZE;
                case LogFieldKind.DATA_REFERER: return LogColumnDef.REFERER;
                case LogFieldKind.DATA_USER_AGENT: return LogColumnDef.USERAGENT;
                case LogFieldKind.DATA_VIRTUAL_HOST: return LogColumnDef.VIRTUALHOST;
                case LogFieldKind.DATA_MICROSEC: return LogColumnDef.TIMETAKEN;
                default: return LogColumnDef.Unknown;
            }
        }
    }

    /// <summary>
    /// Filters definitions
    /// </summary>
    [Serializable]
    public class Filter
    {
        /// <summary>
        /// Status text as chosen in the UI; ComputeStatusCode turns it into a numeric range.
        /// </summary>
        public String Status;
        /// <summary>
        /// Each ...Include field pairs with the text field above it; since Ignore is the enum's
        /// zero value, a new Filter ignores every field.
        /// </summary>
        public IncludeExcludeIgnore StatusInclude;
        public String IPAddress;
        public IncludeExcludeIgnore IPAddressInclude;
        public String Referer;
        public IncludeExcludeIgnore RefererInclude;
        public String Request;
        public IncludeExcludeIgnore RequestInclude;
        public String UserAgent;
        public IncludeExcludeIgnore UserAgentInclude;
        public String RequestType; // plain text, used in filter text boxes
        public IncludeExcludeIgnore RequestTypeInclude;
        public byte RequestTypeB; // bitmap, used to execute filters
        public DateTime DtStart;
        public DateTime DtEnd;
        public IncludeExcludeIgnore DtRangeInclude;

        /// <summary>
        /// Starts the date range at the same far-apart bounds that CheckUnlocked restores, while
        /// DtRangeInclude still starts as Ignore.
        /// </summary>
        public Filter() 
        {
            DtStart = new DateTime(1970, 1, 1);
            DtEnd = new DateTime(2100, 1, 1);
        }

        /// <summary>
        /// Return true if the filter filters anything
        /// </summary>
        /// <returns></returns>
        public bool ValidFilter()
        {
            // Returns false only when every mode is Ignore; any Include or Exclude, even with
            // empty text, makes it true.
            if (StatusInclude == IncludeExcludeIgnore.Ignore &&
                IPAddressInclude == IncludeExcludeIgnore.Ignore &&
                RefererInclude == IncludeExcludeIgnore.Ignore &&
                RequestTypeInclude == IncludeExcludeIgnore.Ignore &&
                RequestInclude == IncludeExcludeIgnore.Ignore &&
                RefererInclude == IncludeExcludeIgnore.Ignore &&
                UserAgentInclude == IncludeExcludeIgnore.Ignore &&
                DtRangeInclude == IncludeExcludeIgnore.Ignore)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Converts Status into an inclusive code range and leaves both bounds at -1 when Status is
        /// empty or cannot be read. It may also set StatusInclude to Ignore, so calling it changes
        /// the filter itself.
        /// </summary>
        public void ComputeStatusCode(out int lowercode, out int uppercode)
        {
            string stat = Status;
            bool ignoreStat = false;

            lowercode = -1;
            uppercode = -1;
            if (String.IsNullOrEmpty(stat))
            {
                return;
            }

            // Class pattern: the first character is the hundreds digit, so "4xx" gives 400 to 499;
            // a non-digit first character makes TryParse yield 0, giving 0 to 99.
            if (stat.Contains("xx"))
            {
                stat = stat.Substring(0, 1);
                lowercode = 0;
                Int32.TryParse(stat, out lowercode);
                lowercode *= 100;
                uppercode = lowercode + 99;
            }
            else if (stat == String.Empty || stat == "All" || stat == "(All)")
            {
                // all codes
                lowercode = 0;
                // An all-codes choice covers 0 to 800 and also switches the status filter off
                // below.
                uppercode = 800;
                ignoreStat = true;
            }
            else if (stat == "(Other)")
            {
                // all codes
                lowercode = 0;
                // "(Other)" uses the same 0 to 800 span but keeps StatusInclude as the user set
                // it.
                uppercode = 800;
                ignoreStat = false;
            }
            else if (stat.StartsWith("\u00ac"))
            {
                // A phrase starting with the marker character is looked up in
                // StatusPhrases.Phrases, and its position plus one becomes both bounds; with no
                // match both stay -1.
                for (int i = 0; i < StatusPhrases.Phrases.Length; i++)
                {
                    if (StatusPhrases.Phrases[i] == stat)
                    {
                        lowercode = i + 1;
                        uppercode = i + 1;
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    // Otherwise the first three characters are read as the code, so "404 Not
                    // Found" gives 404 to 404; a string shorter than three characters or with
                    // non-digits throws and is caught, leaving -1.
                    stat = stat.Substring(0, 3);
                    int res = Convert.ToInt32(stat);
                    lowercode = res;
                    uppercode = res;
                }
                catch
                {
                    return;
                }
            }

            if (ignoreStat)
            {
                StatusInclude = IncludeExcludeIgnore.Ignore;
            }
        }

        /// <summary>
        /// When unlocked is false, clears the date range, referer, request and user agent criteria
        /// and sets their modes to Ignore; the status, address and request type criteria are kept.
        /// </summary>
        public void CheckUnlocked(bool unlocked)
        {
            if (!unlocked)
            {
                DtStart = new DateTime(1970, 1, 1);
                DtEnd = new DateTime(2100, 1, 1);
                DtRangeInclude = IncludeExcludeIgnore.Ignore;
                Referer = string.Empty;
                RefererInclude = IncludeExcludeIgnore.Ignore;
                Request = string.Empty;
                RequestInclude = IncludeExcludeIgnore.Ignore;
                UserAgent = string.Empty;
                UserAgentInclude = IncludeExcludeIgnore.Ignore;
            }
        }

        /// <summary>
        /// Reads a Filter from XML and returns null on any error, a missing file included. DTD
        /// processing is prohibited and no resolver is set, so a document carrying a DTD fails to
        /// load and also yields null.
        /// </summary>
        public static Filter Load(string fname)
        {
            try
            {
                XmlSerializer xmls = new XmlSerializer(typeof(Filter));
                StreamReader sr = new StreamReader(fname);
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                Filter frules = (Filter)xmls.Deserialize(XmlReader.Create(sr, settings));
                sr.Close();
                return frules;
            }
            catch (FileNotFoundException)
            {
                // no filter file!
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes any existing file first, ignoring errors from that step, then writes the filter
        /// as XML; returns false if creating the writer or serializing throws.
        /// </summary>
        public static bool Save(string fname, Filter f)
        {
            try
            {
                if (File.Exists(fname))
                {
                    File.Delete(fname);
                }
            }
            catch { }

            try
            {
                XmlSerializer xmls = new XmlSerializer(typeof(Filter));
                StreamWriter sw = new StreamWriter(fname);
                xmls.Serialize(sw, f);
                sw.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Possible log definitions
    /// </summary>
    public enum LogColumnDef
    {
        /// <summary>
        /// Each value is a distinct bit, so columns can be combined in the mask from
        /// GetVisibleMask; Unknown takes bit 0 and COUNTRY the highest bit, 4096.
        /// </summary>
        Unknown = 1,
        HOST = 1 << 1,
        LOGNAME = 1 << 2,
        USER = 1 << 3,
        DATE = 1 << 4,
        REQUEST = 1 << 5,
        STATUS = 1 << 6,
        SIZE = 1 << 7,
        REFERER = 1 << 8,
        USERAGENT = 1 << 9,
        VIRTUALHOST = 1 << 10,
        TIMETAKEN = 1 << 11,
        COUNTRY = 1 << 12
    }

    /// <summary>
    /// Filter types
    /// </summary>
    public enum IncludeExcludeIgnore
    {
        /// <summary>
        /// Ignore is 0, so an unset field and the enum's default value both mean Ignore.
        /// </summary>
        Include = 1,
        Exclude = -1,
        Ignore = 0
    }
}
