/*
 * Holds a request string, a criteria string and a date, set once by the constructor and read back
 * through read-only properties.
 */
using System;

namespace ApacheLogsView
{
	public class ReportCriteria
	{
		string request;
		string criteria;
		DateTime dt;

		public ReportCriteria(string req, string crit, DateTime dt)
		{
			this.request = req;
			this.criteria = crit;
			this.dt = dt;
		}

		public string Criteria { get { return criteria; } }
		public string Request { get { return request; } }
		public DateTime DateT { get { return dt; } }
	}
}
