/*
 * Supplies two static string arrays of display labels: HTTP status codes grouped under their
 * classes, and log severity levels.
 */
using System;
namespace ApacheLogsView
{
	internal static class StatusToolStripCodes
	{
		/// <summary>
		/// Each class heading, such as "4xx - Client Error", comes directly before its own specific
		/// codes, and the list ends with a "none" entry that has no numeric code.
		/// </summary>
		public static string[] AccessCodes=new string[]{
														 "1xx - Informational",
														 "2xx - Successful",
															"200 - OK",
													        "204 - No Content",
													 "3xx - Redirection",
														"301 - Moved Permanently", 
														"302 - Found", 
														"304 - Not Modified",
														"307 - Temporary Redirect",
													 "4xx - Client Error",
														"400 - Bad Request",
														"401 - Unauthorized",
														"403 - Forbidden",
														"404 - Not Found",
														"405 - Method Not Allowed",
														"406 - Not Acceptable",
														"407 - Proxy Authentication Required",
														"408 - Request Timeout",
														"409 - Conflict",
														"411 - Length Required",
														"412 - Precondition Failed",
														"413 - Request Entity Too Large",
														"414 - Request-URI Too Long",
														"415 - Unsupported Media Type",
														"416 - Requested Range Not Satisfiable",
														"417 - Expectation Failed",
														"5xx - Server Error",
														"500 - Internal Server Error",
														"502 - Bad Gateway",
														"503 - Service Unavailable",
														"504 - Gateway Timeout",
														"505 - HTTP Version Not Supported",
														"none"};
		
		/// <summary>
		/// Every level label starts with a space, and the levels run from most to least severe
		/// before the closing " all" entry.
		/// </summary>
		public static string[] ErrorCodes=new string[]{	  " emerg", " alert", " crit", " error", " warn", " notice", " info", " debug", " all"};
	}
}
