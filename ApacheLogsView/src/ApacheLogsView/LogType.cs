/*
 * Names the parts of a parsed log line and holds format strings, in Apache LogFormat directives,
 * for each known log layout.
 */
namespace ApacheLogsView
{
	public enum LogLineComponents {
		Unknown=0,
		HOST,
		LOGNAME,
		USER,
		TIME,
		DATE,
		REQUEST1,
		REQUEST2,
		REQUEST3,
		STATUS,
		STATUS2,
		SIZE,
		/// <summary>
		/// Explicit 13 skips 12, as SIZE takes 11; USERAGENT and VIRTUALHOST follow as 14 and 15.
		/// </summary>
		REFERER=13,
		USERAGENT,
		VIRTUALHOST
	}
	public static class LogTypes {
		public const string COMMON = "%h %l %u %t \"%r\" %>s %b";
		public const string COMBINED = "%h %l %u %t \"%r\" %>s %b %{Referer}i %{User-Agent}i";
		public const string CVH = "%v %h %l %u %t \"%r\" %>s %b %{Referer}i %{User-Agent}i";
		public const string CVH1 = "%v %h %l %u %t \"%r\" %>s %b";
		public const string CVH2 = "%h %l %u %t \"%r\" %>s %b %v %{Referer}i %{User-Agent}i";
		public const string ERROR = "[Date] [Code] [IP Address] Msg";
		/// <summary>
		/// Fields wrapped in escaped quotes, separated by pipes.
		/// </summary>
		public const string DB1 = "\\\"%h\\\"|\\\"%l\\\"|\\\"%u\\\"|\\\"%t\\\"|\\\"%r\\\"|\\\"%>s\\\"|\\\"%b\\\"|\\\"%{Referer}i\\\"|\\\"%{User-Agent}i\\\"";
		public const string W3C = "W3C";
	}

}
