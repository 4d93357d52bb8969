/*
 * Holds the per-column settings for a log view and the static helpers that build, normalize and
 * query them. ResetLogColumns gives a default list, and CheckLogColumns rebuilds any stored list
 * into one fixed order with HOST first. ColumnsToAdd and ColumnsToAddError turn the shown columns
 * into one int by OR-ing LogColumnDef values. ColumnsToAdd uses LLComponentToColumnDef to keep
 * only columns that a line's components can supply. GetColumnName and GetColumnSortOrder map each
 * column to display text.
 */
using System;
using System.Collections.Generic;

namespace GARVEDEX.Parser
{
    [Serializable]
    public class LogColumn
    {
        /// <summary>
        /// Identifies which column this entry configures; CheckLogColumns and CopyOrDefault match
        /// entries by this value alone.
        /// </summary>
        public LogColumnDef Column;
        /// <summary>
        /// Every check in this class treats Show &gt;= 0 as shown and any negative value as hidden;
        /// the defaults use -1 for hidden and 0 to 7 for the shown columns.
        /// </summary>
        public int Show;
        /// <summary>
        /// Defaults range from 40 (STATUS) to 250 (REQUEST and REFERER), and CopyOrDefault falls
        /// back to 150.
        /// </summary>
        public int Size;
        /// <summary>
        /// The defaults set this true for text-like columns such as HOST and REQUEST and false for
        /// TIMETAKEN, STATUS, SIZE, COUNTRY and CITY.
        /// </summary>
        public bool LeftA;

        /// <summary>
        /// Leaves every field at its default: Column is the enum's zero value, Size is 0, LeftA is
        /// false, and Show is 0, so an instance built this way counts as shown.
        /// </summary>
        public LogColumn()
        {

        }

        public LogColumn(LogColumnDef llc, int shw, int size, bool la)
        {
            Column = llc;
            Show = shw;
            Size = size;
            LeftA = la;
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change it freely; eight columns are
        /// shown (Show 0 to 7) and the other eight are hidden with -1.
        /// </summary>
        public static List<LogColumn> ResetLogColumns()
        {
            return new List<LogColumn>
            {
                new LogColumn(LogColumnDef.VIRTUALHOST,-1, 150, true),
                new LogColumn(LogColumnDef.HOST,0, 150, true),
                new LogColumn(LogColumnDef.USER,-1, 150, true),
                new LogColumn(LogColumnDef.LOGNAME,-1, 150, true),
                new LogColumn(LogColumnDef.DATE,1, 150, true),
                new LogColumn(LogColumnDef.TIMETAKEN,-1, 70, false),
                new LogColumn(LogColumnDef.REQUEST,2, 250, true),
                new LogColumn(LogColumnDef.STATUS,3, 40, false),
                new LogColumn(LogColumnDef.SIZE,4, 70, false),
                new LogColumn(LogColumnDef.COUNTRY,5, 70, false),
                new LogColumn(LogColumnDef.CITY,-1, 70, false),
                new LogColumn(LogColumnDef.REFERER,6, 250, true),
                new LogColumn(LogColumnDef.USERAGENT,7, 150, true),
                new LogColumn(LogColumnDef.BYTESREC,-1, 70, true),
                new LogColumn(LogColumnDef.BYTESSENT,-1, 70, true),
                new LogColumn(LogColumnDef.BYTESTRAN,-1, 70, true)
            };
        }

        /// <summary>
        /// Replaces the caller's list with a rebuilt one holding exactly these sixteen columns in
        /// this order, whatever the input held. Missing columns are added hidden, entries for other
        /// LogColumnDef values are dropped, and for a duplicated column the last match wins. The
        /// list must be non-null, because CopyOrDefault enumerates it. VIRTUALHOST goes near the
        /// end here, unlike in ResetLogColumns.
        /// </summary>
        public static void CheckLogColumns(ref List<LogColumn> llcol)
        {
            List<LogColumn> temp = new List<LogColumn>();
            temp.Add(CopyOrDefault(LogColumnDef.HOST, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.USER, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.LOGNAME, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.DATE, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.TIMETAKEN, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.REQUEST, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.STATUS, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.SIZE, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.COUNTRY, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.CITY, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.REFERER, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.USERAGENT, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.VIRTUALHOST, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.BYTESREC, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.BYTESSENT, llcol));
            temp.Add(CopyOrDefault(LogColumnDef.BYTESTRAN, llcol));
            // Index 0 is HOST because it is added first above, so HOST ends up shown even if the
            // stored settings hid it. CopyOrDefault returns new objects, so this does not change
            // the caller's original entry.
            temp[0].Show = 0; // host always visible
            // The new list reaches the caller only through the ref parameter.
            llcol = temp;
        }

        /// <summary>
        /// Get a log entry components that will allow to find the matching information for the selected columns
        /// </summary>
        /// <param name="llcol"></param>
        /// <param name="llcArr"></param>
        /// <returns></returns>
        public static int ColumnsToAdd(List<LogColumn> llcol, LogLineComponents[] llcArr)
        {
            // Each shown column that qualifies ORs its LogColumnDef value into this int; with no
            // shown columns the result stays 0.
            int res = 0; // for flags!!
            foreach (LogColumn lc in llcol)
            {
                if (lc.Show >= 0)
                {
                    // No LogLineComponents value maps to COUNTRY or CITY in
                    // LLComponentToColumnDef, so without these two checks the components loop
                    // could never set them. They are added whenever shown.
                    if (lc.Column == LogColumnDef.COUNTRY)
                    {
                        res |= (int)lc.Column;
                        continue;
                    }

                    if (lc.Column == LogColumnDef.CITY)
                    {
                        res |= (int)lc.Column;
                        continue;
                    }

                    // Several components map to one column, so the loop stops at the first match.
                    // Example: HOST shown and llcArr holding HOSTXFF adds HOST, because HOSTXFF
                    // maps to LogColumnDef.HOST. USER shown with no USER component adds nothing.
                    foreach (LogLineComponents llc in llcArr)
                    {
                        if (lc.Column == LLComponentToColumnDef(llc))
                        {
                            res |= (int)lc.Column;
                            break;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Get a log entry information harvested for all the columns
        /// </summary>
        /// <param name="llcol"></param>
        /// <returns></returns>
        public static int ColumnsToAddError(List<LogColumn> llcol, bool isNginx)
        {
            // Ignores line components and considers only DATE, REQUEST, STATUS, COUNTRY and CITY,
            // plus REFERER when isNginx is true. Any other column is left out even when shown.
            int res = 0; // for flags!!
            foreach (LogColumn lc in llcol)
            {
                if (lc.Show >= 0 && lc.Column == LogColumnDef.DATE)
                {
                    res |= (int)lc.Column;
                    continue;
                }

                if (lc.Show >= 0 && lc.Column == LogColumnDef.REQUEST)
                {
                    res |= (int)lc.Column;
                    continue;
                }

                if (lc.Show >= 0 && lc.Column == LogColumnDef.STATUS)
                {
                    res |= (int)lc.Column;
                    continue;
                }

                if (lc.Show >= 0 && lc.Column == LogColumnDef.COUNTRY)
                {
                    res |= (int)lc.Column;
                    continue;
                }

                if (lc.Show >= 0 && lc.Column == LogColumnDef.CITY)
                {
                    res |= (int)lc.Column;
                    continue;
                }
                // REFERER counts only when isNginx is true; for example, a shown REFERER with
                // isNginx false adds nothing.
                if (isNginx && lc.Show >= 0 && lc.Column == LogColumnDef.REFERER)
                {
                    res |= (int)lc.Column;
                    continue;
                }
            }
            return res;
        }

        /// <summary>
        /// Scans the whole list without breaking, so with duplicate entries the last one found is
        /// copied.
        /// </summary>
        static LogColumn CopyOrDefault(LogColumnDef col, List<LogColumn> cols)
        {
            LogColumn res = null;
            foreach (LogColumn lc in cols)
            {
                if (col == lc.Column)
                {
                    res = lc;
                }
            }
            if (res == null)
            {
                // An absent column comes back hidden (-1) with size 150 and LeftA true.
                return new LogColumn(col, -1, 150, true);
            }
            // Returns a fresh copy rather than the found entry, so the list CheckLogColumns builds
            // shares no objects with its input.
            return new LogColumn(res.Column, res.Show, res.Size, res.LeftA);
        }

        /// <summary>
        /// Gives a header label for each of the sixteen columns.
        /// </summary>
        public static string GetColumnName(LogColumnDef llc)
        {
            switch (llc)
            {
                case LogColumnDef.DATE:
                    return "Date";

                case LogColumnDef.HOST:
                    return "Host";

                case LogColumnDef.REQUEST:
                    return "Request";

                case LogColumnDef.STATUS:
                    return "Status";

                case LogColumnDef.SIZE:
                    return "Size";

                case LogColumnDef.COUNTRY:
                    return "Country";

                case LogColumnDef.CITY:
                    return "City";

                case LogColumnDef.REFERER:
                    return "Referer";

                case LogColumnDef.USERAGENT:
                    return "User Agent";

                case LogColumnDef.TIMETAKEN:
                    return "Tim.t.";

                case LogColumnDef.USER:
                    return "User";

                case LogColumnDef.LOGNAME:
                    return "Log";

                case LogColumnDef.VIRTUALHOST:
                    return "v.Host";

                case LogColumnDef.BYTESREC:
                    return "Bytes Recv";

                case LogColumnDef.BYTESSENT:
                    return "Bytes Sent";

                case LogColumnDef.BYTESTRAN:
                    return "Server-To-Server Bytes";

                // Any other value, such as Unknown, yields a marked label holding the enum name,
                // so an unmapped column shows up on screen.
                default:
                    return "**ERR:" + llc + "**";
            }
        }
        
        /// <summary>
        /// Returns tab-separated text for each column, with each segment starting with a tab.
        /// </summary>
        public static string GetColumnSortOrder(LogColumnDef llc)
        {
            switch (llc)
            {
                case LogColumnDef.DATE:
                    return "\tDate, Time";

                case LogColumnDef.HOST:
                    return "\thost\tDate descending";

                case LogColumnDef.REQUEST:
                    return "\tURI\tDate Descending";

                case LogColumnDef.STATUS:
                    return "\tStatus, URI";

                case LogColumnDef.SIZE:
                    return "\tSize\tDate Desc";

                case LogColumnDef.COUNTRY:
                    return "\tCC\tDate descending";

                case LogColumnDef.REFERER:
                    return "\tReferer\tDate Descending";

                case LogColumnDef.USERAGENT:
                    return "\tUA\tDate descending";

                case LogColumnDef.TIMETAKEN:
                    return "\tTT\tDate descending";

                case LogColumnDef.USER:
                    return "\trfc931";

                // LOGNAME and any unlisted value give an empty string.
                case LogColumnDef.LOGNAME:
                    return string.Empty;

                case LogColumnDef.VIRTUALHOST:
                    return "\tVHost\tDate descending";

                case LogColumnDef.BYTESREC:
                    return "\tBytes Received";

                case LogColumnDef.BYTESSENT:
                    return "\tBytes Sent";

                case LogColumnDef.BYTESTRAN:
                    return "\tServer-To-Server";

                case LogColumnDef.CITY:
                    return "\tCity\tDate descending";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Many-to-one mapping used by ColumnsToAdd. The four host variants, seven time and date
        /// variants, three request variants, three time-taken variants and both status variants
        /// each collapse onto a single column.
        /// </summary>
        public static LogColumnDef LLComponentToColumnDef(LogLineComponents llc)
        {
            switch (llc)
            {
                case LogLineComponents.HOST:
                    return LogColumnDef.HOST;
                case LogLineComponents.HOST2:
                    return LogColumnDef.HOST;
                case LogLineComponents.HOSTXFF:
                    return LogColumnDef.HOST;
                case LogLineComponents.HOSTXFF2:
                    return LogColumnDef.HOST;
                case LogLineComponents.LOGNAME:
                    return LogColumnDef.LOGNAME;
                case LogLineComponents.USER:
                    return LogColumnDef.USER;
                case LogLineComponents.TIME:
                    return LogColumnDef.DATE;
                case LogLineComponents.TIME_UNIVERSAL:
                    return LogColumnDef.DATE;
                case LogLineComponents.TIME_Quotes:
                    return LogColumnDef.DATE;
                case LogLineComponents.TIME_Brackets:
                    return LogColumnDef.DATE;
                case LogLineComponents.DATE:
                    return LogColumnDef.DATE;
                case LogLineComponents.DateSimpleQuotes:
                    return LogColumnDef.DATE;
                case LogLineComponents.DateSimple:
                    return LogColumnDef.DATE;
                case LogLineComponents.REQUEST1:
                    return LogColumnDef.REQUEST;
                case LogLineComponents.REQUEST2:
                    return LogColumnDef.REQUEST;
                case LogLineComponents.STATUS:
                    return LogColumnDef.STATUS;
                case LogLineComponents.SIZE:
                    return LogColumnDef.SIZE;
                case LogLineComponents.REFERER:
                    return LogColumnDef.REFERER;
                case LogLineComponents.USERAGENT:
                    return LogColumnDef.USERAGENT;
                case LogLineComponents.VIRTUALHOST:
                    return LogColumnDef.VIRTUALHOST;
                case LogLineComponents.TIMETAKEN:
                    return LogColumnDef.TIMETAKEN;
                case LogLineComponents.TIMETAKEN_MS:
                    return LogColumnDef.TIMETAKEN;
                case LogLineComponents.TIMETAKEN_COMB:
                    return LogColumnDef.TIMETAKEN;
                case LogLineComponents.STATUS2:
                    return LogColumnDef.STATUS;
                case LogLineComponents.BYTESREC:
                    return LogColumnDef.BYTESREC;
                case LogLineComponents.BYTESSENT:
                    return LogColumnDef.BYTESSENT;
                case LogLineComponents.BYTESTRAN:
                    return LogColumnDef.BYTESTRAN;
                case LogLineComponents.REQUEST3:
                    return LogColumnDef.REQUEST;

                // Unlisted components map to Unknown; none of the columns CheckLogColumns keeps
                // carries that value, so such components add nothing in ColumnsToAdd.
                default:
                    return LogColumnDef.Unknown;
            }
        }
    }
}
