/*
 * Orders LogLine records by one chosen field, so lists of log lines can be sorted on any column,
 * ascending or descending. The field and direction are fixed at construction. Each Compare call
 * switches on the field, producing -1/0/1 for numbers and dates or a String.Compare result for
 * text, then negates it for descending order.
 */
using System;
using System.Collections.Generic;

namespace GARVEDEX.Parser
{
    public class CompareLL : IComparer<LogLine>
    {
        private LogLineCriteria _compareWhat;
        private bool _ascending = true;

        public CompareLL(LogLineCriteria compareWhat, bool ascending)
        {
            _compareWhat = compareWhat;
            _ascending = ascending;
        }

        public int Compare(LogLine x, LogLine y)
        {
            int compVal = 0;
            // A criterion with no case here leaves compVal at 0, so every pair compares equal and
            // the resulting order is unspecified.
            switch (_compareWhat)
            {
                case LogLineCriteria.Size:
                    // Numeric fields use explicit comparisons rather than subtraction and yield
                    // only -1, 0 or 1, e.g. sizes 10 and 20 give -1.
                    if (x.size > y.size) compVal = 1;
                    else if (x.size < y.size) compVal = -1;
                    else compVal = 0;
                    break;
                case LogLineCriteria.Country:
                    // Text fields use the culture-sensitive, case-sensitive String.Compare, under
                    // which a null value sorts before any non-null string.
                    compVal = string.Compare(x.country, y.country);
                    break;
                case LogLineCriteria.City:
                    compVal = String.Compare(x.city, y.city);
                    break;
                case LogLineCriteria.Referer:
                    compVal = String.Compare(x.referrer, y.referrer);
                    break;
                case LogLineCriteria.Request:
                    // Requests alone are compared ordinally ignoring case, so "/Index.html" and
                    // "/index.html" compare equal.
                    compVal = String.Compare(x.request, y.request, StringComparison.OrdinalIgnoreCase);
                    break;
                case LogLineCriteria.UserAgent:
                    compVal = String.Compare(x.useragent, y.useragent);
                    break;
                case LogLineCriteria.User:
                    compVal = String.Compare(x.User, y.User);
                    break;
                case LogLineCriteria.TimeTaken:
                    if (x.timetaken > y.timetaken) compVal = 1;
                    else if (x.timetaken < y.timetaken) compVal = -1;
                    else compVal = 0;
                    break;
                case LogLineCriteria.Date:
                    if (x.dt > y.dt) compVal = 1;
                    else if (x.dt < y.dt) compVal = -1; else compVal = 0;
                    break;
                case LogLineCriteria.StatusCode:
                    if (x.code > y.code) compVal = 1;
                    else if (x.code < y.code) compVal = -1;
                    else compVal = 0;
                    break;
                case LogLineCriteria.IP:
                    // IP order follows the numeric IPAddressL value, not the text of the address.
                    if (x.IPAddressL > y.IPAddressL) compVal = 1;
                    else if (x.IPAddressL < y.IPAddressL) compVal = -1;
                    else compVal = 0;
                    break;
                case LogLineCriteria.VirtualHost:
                    compVal = string.Compare(x.VHost, y.VHost);
                    break;
                case LogLineCriteria.BytesRec:
                    if (x.Bytes_Rec > y.Bytes_Rec) compVal = 1;
                    else if (x.Bytes_Rec < y.Bytes_Rec) compVal = -1;
                    else compVal = 0;
                    break;
                case LogLineCriteria.BytesSent:
                    if (x.Bytes_Sent > y.Bytes_Sent) compVal = 1;
                    else if (x.Bytes_Sent < y.Bytes_Sent) compVal = -1;
                    else compVal = 0;
                    break;
                case LogLineCriteria.BytesTran:
                    if (x.Bytes_Trans > y.Bytes_Trans) compVal = 1;
                    else if (x.Bytes_Trans < y.Bytes_Trans) compVal = -1;
                    else compVal = 0;
                    break;

            }

            if (_ascending)
                return compVal;

            // Descending order negates the result, e.g. sizes 10 and 20 give -1 ascending and 1
            // here.
            return compVal * -1;
        }
    }
}
