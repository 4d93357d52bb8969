/*
 * Carries one search's criteria as public fields, pairing each has-flag with the value field it
 * names.
 */
using System;
namespace ApacheLogsView {
	using System;
	using System.Windows.Forms;

        /// <summary>
    /// Class to hold Search parameters
    /// </summary>
    public class SearchRequest {
        public string request;
        public string ip;
        public DateTime date;
        public GLE dateCompare;
        public string referrer;
        public bool hasDate;
        public bool hasRequest;
        public bool hasIP;
        public bool hasReferrer;
        /// <summary>
        /// Only field initialized at declaration; the constructor leaves it true.
        /// </summary>
        public bool down=true;
                                 
        /// <summary>
        /// Constructor for requesting for search
        /// </summary>
        public SearchRequest() {
            // Resets request, ip and all four has-flags; date and referrer keep defaults,
            // DateTime.MinValue and null.
            this.request = null;
            this.ip = null;
            this.hasIP = false;
            this.hasDate = false;
            this.hasRequest = false;
						this.hasReferrer = false;
            this.dateCompare = GLE.Equal;
        }
    }
}
