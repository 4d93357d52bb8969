/*
 * Two immutable holders for report rows. ReportCriteria pairs a request string and a criteria
 * string with a DateTime, and ReportXCriteria pairs a criteria string with a count. Both expose
 * their constructor arguments only through read-only properties.
 */
using System;

namespace GARVEDEX.Parser
{
    public class ReportCriteria
    {
        private string req;
        private string crit;
        private DateTime dt;

        public ReportCriteria(string req, string crit, DateTime dt)
        {
            this.req = req;
            this.crit = crit;
            this.dt = dt;
        }

        public string Criteria
        {
            get
            {
                return this.crit;
            }
        }

        public string Request
        {
            get
            {
                return this.req;
            }
        }

        public DateTime DateT
        {
            get
            {
                return this.dt;
            }
        }
    }

    public class ReportXCriteria
    {
        private string crit;
        /// <summary>
        /// Stored as a double, so it can carry non-integer values.
        /// </summary>
        private double count;

        public ReportXCriteria(string crit, double count)
        {
            this.crit = crit;
            this.count = count;
        }

        public string Criteria
        {
            get
            {
                return this.crit;
            }
        }

        public double Count
        {
            get
            {
                return this.count;
            }
        }
    }
}
