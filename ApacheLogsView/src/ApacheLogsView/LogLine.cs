using System;

namespace ApacheLogsView {
	/// <summary>
	/// This class store information about apache request line information.
	/// </summary>
	public class LogLine
	{
		public string ipaddr;
		/// <summary>
		/// Example with timeshift -500: the raw line shows "-0500"; with 200 it shows "+0200".
		/// </summary>
		public DateTime dt;
		public string request;
		public int code;
		public int size;
		public int timeshift;
		string logname;
		string user;
		public string country;
		public string referrer;
		public string useragent;
		byte rtype=0;

		public void SetCountry(string country)
		{
			this.country = country;
		}

		public LogLine() {
			logname = null;
			user = null;
			referrer = null;
			useragent = null;
		}


		/// <summary>
		/// Create new LogLine object from specified arguments.
		/// </summary>
		public LogLine(string ipaddr, DateTime dt, string request, int code, int size, int timeshift, string logname, string user,
			string country)
		{
			// Throws if ipaddr or request is null, since Trim is called on them.
			this.ipaddr = ipaddr.Trim();
			this.dt = dt;
			this.request = request.Trim();
			this.code = code;
			this.size = size;
			this.timeshift = timeshift;
			this.logname = logname;
			this.user = user;
			this.SetCountry(country);
			this.referrer = null;
			this.useragent = null;
		}
		/// <summary>
		/// Copies every field except rtype, so the copy computes its request type again on first
		/// read.
		/// </summary>
		public LogLine(LogLine ll2) {
			this.ipaddr = ll2.ipaddr;
			this.dt = ll2.dt;
			this.request = ll2.request;
			this.code = ll2.code;
			this.size = ll2.size;
			this.timeshift = ll2.timeshift;
			this.logname = ll2.logname;
			this.user = ll2.user;
			this.country = ll2.country;
			this.referrer = ll2.referrer;
			this.useragent = ll2.useragent;
		}
		/// <summary>
		/// Return the IP address of the line request
		/// </summary>
		public string IPAddress { get { return ipaddr; } }

		/// <summary>
		/// Return the datetime of the line request
		/// </summary>
		public DateTime DateT { get { return dt; } }

		/// <summary>
		/// Return the request part of the line request
		/// </summary>
		public string Request { get { return request; } }
		
		/// <summary>
		/// Return the return code of the line request
		/// </summary>
		public int Code { get { return code; } }
	
		/// <summary>
		/// Return the size of the line request (response header + response body)
		/// </summary>
		public int Size { get { return size; } }

		/// <summary>
		/// Return the time shift of the line request compared to UTC.
		/// </summary>
		public int Timeshift { get { return timeshift; } }
	
		/// <summary>
		/// Return the Logname header of the line request (std request header)
		/// </summary>
		public string Logname 
		{ 
			get 
			{ 
				if( logname == null)
					return "-";
				 
				return logname; 
			}
			set
			{
				// A "-" placeholder from the log is never stored, so the getter's "-" comes only
				// from a null field.
				if( value != "-")
					logname = value;
			}
		}

		/// <summary>
		/// Return the user in the line request
		/// </summary>
		public string User 
		{ 
			get 
			{ 
				if( user == null)
					return "-";
				 
				return user; 
			}
			set
			{
				// Same rule as Logname: "-" leaves the field null.
				if( value != "-")
				{
					user = value;
				}
			}
		}

		/// <summary>
		/// Return the two letters country code  of the line request
		/// </summary>
		public string Country { get { return country; } }
		
		/// <summary>
		/// Return the country of the line request with commas replaced by dots
		/// </summary>
		public string CountryNC 
		{
			get 
			{
				// Throws if country is null. A comma at index 0 is not replaced because the test
				// is greater than zero.
				if(country.IndexOf(',') > 0)
				{
					return country.Replace(',', '.');
				}
				return country;
			}
		}
			
		/// <summary>
		/// Return the referer header of the line request. It is set to null if not specified in the line request header
		/// </summary>
		public string Referrer { get { return referrer; } }

		/// <summary>
		/// Return the useragent header of the line request. It is set to null if not specified in the line request header
		/// </summary>
		public string UserAgent { get { return useragent; } }

		/// <summary>
		/// Return an expanded an formatted apache common log line from the LogLine object.
		/// If referrer and user agent are set, they are included in the line.
		/// </summary>
		public string ToRawLogLine()
		{
			// A code of 10 or less is treated as an error log entry and printed in the bracketed
			// error layout; larger codes use the access log layout.
			if( code > 10)
			{
				// Referrer and user agent are written only when at least one is set; if only one
				// is set the other prints as empty text.
				if( referrer == null && useragent == null)
					return string.Format("{0} {1} {2} [{3} {4}{5:0000}] \"{6}\" {7} {8}",
						ipaddr, Logname, User, dt.ToString("dd/MMM/yyy:HH:mm:ss"),
						timeshift >= 0 ? "+" : "", timeshift, request, code, size);
				return string.Format("{0} {1} {2} [{3} {4}{5:0000}] \"{6}\" {7} {8} {9} {10}",
					ipaddr, Logname, User, dt.ToString("dd/MMM/yyy:HH:mm:ss"),
					timeshift >= 0 ? "+" : "", timeshift, request, code, size, referrer, useragent);
			} else {
				// In the error layout useragent is printed in the second bracket and referrer in
				// the third, so these fields carry error log parts rather than headers.
				return string.Format("[{0}] [{1}] [{2}] {3}", dt.ToString("ddd MMM dd HH:mm:ss yyyy"), useragent, referrer, request);
			}
		}
		/// <summary>
		/// Return the type of the request as a cryptic code
		/// </summary>
		public byte RType
		{
			get
			{
				// The type is worked out once from the request text and cached; 0 means not yet
				// computed, so every later read returns the cached value.
				if (rtype == 0)
				{
					// Matching is by prefix and case-sensitive, so a lowercase "get" falls through
					// to 9.
					if (request.StartsWith("GET"))
					{
						rtype = 1;
					}
					else if (request.StartsWith("POST"))
					{
						rtype = 3;
					}
					else if (request.StartsWith("HEAD"))
					{
						rtype = 2;
					}
					else if (request.StartsWith("TRACE"))
					{
						rtype = 4;
					}
					else
					{
						// Anything not matched above, including PUT and DELETE, maps to 9.
						rtype = 9;
					}

					return rtype;
				}

				return rtype;
			}
		}
		
	}
}
