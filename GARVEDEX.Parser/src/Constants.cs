/*
 * Declares the log-line fields that can be used as criteria, and named layout strings that
 * describe each supported access or error log format.
 */
namespace GARVEDEX.Parser
{
    /// <summary>
    /// Member order sets the underlying integer values, from Request as 0 through City as 15, so
    /// inserting a member mid-list shifts every later value.
    /// </summary>
    public enum LogLineCriteria
    {
        Request,
        Size,
        Referer,
        UserAgent,
        Country,
        Date,
        User,
        TimeTaken,
        StatusCode,
        IP,
        LogName,
        VirtualHost,
        BytesRec,
        BytesSent,
        BytesTran,
        City
    }

    public static class LogTypes
    {
        public const string COMMON = "%h %l %u %t \"%r\" %>s %b";
        public const string COMBINED = "%h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"";
        public const string COMBINEDTT = "%h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\" %D";
        public const string COMBINECJ = "%h %l %u %t \"%r\" %>s %b %D \"%{Referer}i\" \"%{User-Agent}i\"";
        public const string CVH = "%v %h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"";
        public const string CVH1 = "%v %h %l %u %t \"%r\" %>s %b";
        public const string CVH2 = "%h %l %u %t \"%r\" %>s %b %v \"%{Referer}i\" \"%{User-Agent}i\"";
        /// <summary>
        /// The error layouts are templates of bracketed field names, not % directives.
        /// </summary>
        public const string ERROR = "[Date] [Code] [IP Address] Msg";
        public const string ERROR24 = "[Date] [Module:Code] [PID TID] [IP Address] Msg";
        public const string NGINXERROR = "Date [Code] MESSAGE, client: [IP Address], server: [Server], request: [Request], host: [Host], referrer: [Referer]";
        /// <summary>
        /// Same fields as COMBINED, but separated by pipes and without quotes.
        /// </summary>
        public const string DB1 = "%h|%l|%u|%t|%r|%>s|%b|%{Referer}i|%{User-Agent}i";
        /// <summary>
        /// Holds only the name W3C, not a field layout.
        /// </summary>
        public const string W3C = "W3C";
        public const string RES1 = "%rh %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"";
        public const string REST = "%h %l %u %t %T \"%r\" %>s %b";
        public const string REST2 = "%h %l %u %t %T \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"";
        public const string UN = "%h %{Host}i %t \"%r\" %>s %b %{Referer}i %{User-Agent}i";
        public const string CIO = "%h %l %u %t \"%r\" %>s %b %{X-Forwarded-For}i \"%{Referer}i\" %{HOST}i \"%{User-Agent}i\" %I %O";
        public const string COMMON1 = "%h %t %>s %T \\\"%r\\\" %b %D";
        public const string COMMOND = "%h %l %u %D %t \\\"%r\\\" %>s %b";
        public const string IIS6 = "%h %u %t %l %T %r %>s %I %O Server Server-IP Win-Status";
        public const string NGINX = "%h %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\"";
        public const string Glassfish = "%h %u %t %r %>s %b %D";
    }
}
