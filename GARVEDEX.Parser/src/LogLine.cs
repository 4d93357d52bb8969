/*
 * Holds one parsed web server log record: client address, timestamp, request line, status, size
 * and offset, plus optional referrer, user agent, vhost, location, byte counters, display colours
 * and strings added by other modules. Values arrive through the constructors, public fields and
 * setters. The numeric IPv4 address, the per-minute key and the request type are worked out on
 * first read and cached in private fields, and they are not recomputed if ipaddr, dt or request
 * change afterwards. ToRawLogLine writes the record back out as text, picking a common, combined
 * or short console layout from the status code and the optional fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.Drawing;

namespace GARVEDEX.Parser
{
    /// <summary>
    /// This class holds a single parsed log line
    /// </summary>
    [Serializable]
    public class LogLine
    {

        public string ipaddr;
        public DateTime dt;
        public string request;
        public int code;
        public int size;
        /// <summary>
        /// Signed offset held as an hhmm-style integer, which ToRawLogLine prints with four digits.
        /// </summary>
        public int timeshift;

        // Plain old vars
        string logname;
        string user;
        public string vhost;
        public int timetaken;
        public string country;
        public string city;
        public string referrer;
        public string useragent;

        /// <summary>
        /// These counters are set only through their properties, and the copy constructor does not
        /// carry them over.
        /// </summary>
        int bytes_Rec;
        int bytes_Sent;
        int bytes_Trans;

        /// <summary>
        /// Both constructors create this list so AddAdditional can append at once; the Additional
        /// setter can replace it, even with null.
        /// </summary>
        List<string> additional;

        /// <summary>
        /// Each new instance starts with all four colours white.
        /// </summary>
        public System.Drawing.Color IPAddressColor = System.Drawing.Color.White;
        public System.Drawing.Color RequestColor = System.Drawing.Color.White;
        public System.Drawing.Color UserAgentColor = System.Drawing.Color.White;
        public System.Drawing.Color ReferrerColor = System.Drawing.Color.White;

        /// <summary>
        /// Zero means not yet computed. An unparsable address also yields zero, so it is converted
        /// again on every read.
        /// </summary>
        ulong ipAddrL = 0;
        /// <summary>
        /// Null until UniqueTuple is first read.
        /// </summary>
        string _uniquetup;

        /// <summary>
        /// Zero means the request has not been classified yet.
        /// </summary>
        byte rtype = 0;

        /// <summary>Empty Constructor</summary>
        public LogLine()
        {
            // This constructor leaves ipaddr, request and country null; RType copes with a null
            // request by returning 9.
            logname = null;
            user = null;
            referrer = null;
            useragent = null;
            this.additional = new List<string>();
        }

        /// <summary>Standard constructor with commonly used parameters</summary>
        /// <param name="ipaddr"></param>
        /// <param name="dt"></param>
        /// <param name="request"></param>
        /// <param name="code"></param>
        /// <param name="size"></param>
        /// <param name="timeshift"></param>
        public LogLine(string ipaddr, DateTime dt, string request, int code, int size, int timeshift, string logname, string user, string country)
        {

            // Remove excess white space
            this.ipaddr = ipaddr.Trim();
            this.dt = dt;
            // Both ipaddr and request are trimmed, so a null for either throws
            // NullReferenceException.
            this.request = request.Trim();
            this.code = code;
            this.size = size;
            this.timeshift = timeshift;
            // Stored as given, so "-" is kept here even though the property setters would ignore
            // it.
            this.logname = logname;
            this.user = user;
            // Goes through SetCountry so a blank country becomes "Unknown".
            SetCountry(country);

            // Setup basics that are assumed
            this.referrer = null;
            this.useragent = null;

            // Create a list to hold any additional information provided by additional modules
            this.additional = new List<string>();
        }

        /// <summary>Copy an existing LogLine</summary>
        /// <param name="ll2"></param>
        public LogLine(LogLine ll2)
        {
            this.ipaddr = ll2.ipaddr;
            this.dt = ll2.dt;
            this.request = ll2.request;
            this.code = ll2.code;
            this.size = ll2.size;
            this.timeshift = ll2.timeshift;
            this.logname = ll2.logname;
            this.user = ll2.user;
            // Copied as is, without SetCountry. Vhost, city, timetaken, colours and cached values
            // are not copied.
            this.country = ll2.country;
            this.referrer = ll2.referrer;
            this.useragent = ll2.useragent;

            // Copying into a fresh list keeps the two lines from sharing one list; a null list on
            // ll2 throws here.
            string[] newarray = new string[ll2.additional.Count];
            ll2.additional.CopyTo(newarray);
            this.additional = new List<string>(newarray);
        }

        // Write only field
        public void SetCountry(string country)
        {

            // Null, empty and whitespace-only input such as "  " all become "Unknown".
            if (String.IsNullOrWhiteSpace(country))
            {
                this.country = "Unknown";
            }
            else {
                this.country = country;
            }
        }

        /// <summary> Read Only Access to the private instance data</summary>
        public string IPAddress
        {
            get
            {
                return ipaddr;
            }
        }

        // Returns an IPV4 address as a ULONG for easier manipulation
        static ulong ConvertIPStringToLong(string ipS)
        {
            System.Net.IPAddress ipl;
            if (System.Net.IPAddress.TryParse(ipS, out ipl))
            {
                byte[] b = ipl.GetAddressBytes();
                return ((ulong)b[0] << 24) + (ulong)((b[1] << 16) + (b[2] << 8) + b[3]);
            }

            return 0;
        }

        /// <summary>Returns the IP address as an unsigned long</summary>
        public ulong IPAddressL
        {
            get
            {
                if (this.ipAddrL == 0)
                {
                    this.ipAddrL = ConvertIPStringToLong(ipaddr);
                }

                return ipAddrL;
            }
        }

        /// <summary>Access to the DateTime object</summary>
        public DateTime DateT
        {
            get
            {
                return dt;
            }
        }

        /// <summary>The HTTP request </summary>
        public string Request
        {
            get
            {
                return request;
            }
        }

        /// <summary>The server response code</summary>
        public int Code
        {
            get
            {
                return code;
            }
        }

        /// <summary>The size of the request</summary>
        public int Size
        {
            get
            {
                return size;
            }
        }

        /// <summary>How far away from GMT this request has been made</summary>
        public int Timeshift
        {
            get
            {
                return timeshift;
            }
        }

        /// <summary>Remote log name, or - for none</summary>
        public string Logname
        {
            get
            {
                // A null field is shown as "-", and the setter ignores "-", so the two spellings
                // of none stay in step.
                if (logname == null)
                    return "-";
                return logname;
            }
            set
            {
                if (value != "-")
                    logname = value;
            }
        }

        /// <summary>City (if available)</summary>
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
            }
        }


        public string User
        {
            get
            {
                if (user == null)
                    return "-";
                return user;
            }
            set
            {
                if (value != "-")
                    user = value;
            }
        }
        public string VHost
        {
            get
            {
                // The vhost field is public, so it can still hold "-" if assigned directly instead
                // of through this setter.
                if (vhost == null)
                    return "-";
                return vhost;
            }
            set
            {
                if (value != "-")
                    vhost = value;
            }
        }

        /// <summary>Full name of Country</summary>
        public string Country
        {
            get
            {
                return country;
            }
        }

        /// <summary>The country with commas replaced by full stops</summary>
        public string CountryNC
        {
            get
            {
                if (country == null)
                    return String.Empty;
                // Gives "Korea, Republic of" as "Korea. Republic of". A comma only in first
                // position is left unchanged because the test is > 0.
                if (country.IndexOf(',') > 0)
                {
                    return country.Replace(',', '.');
                }

                return country;
            }
        }

        /// <summary>Return the referrer (if available)</summary>
        public string Referrer
        {
            get
            {
                return referrer;
            }
        }

        public string UserAgent
        {
            get
            {
                return useragent;
            }
        }

        public int Bytes_Rec
        {
            get
            {
                return bytes_Rec;
            }
            set
            {
                this.bytes_Rec = value;
            }
        }
        public int Bytes_Sent
        {
            get
            {
                return bytes_Sent;
            }
            set
            {
                this.bytes_Sent = value;
            }
        }
        public int Bytes_Trans
        {
            get
            {
                return bytes_Trans;
            }
            set
            {
                this.bytes_Trans = value;
            }
        }

        public List<string> Additional
        {
            get
            {
                return additional;
            }
            set
            {
                additional = value;
            }
        }

        /// <summary>
        /// Throws if Additional has been set to null.
        /// </summary>
        public void AddAdditional(string s)
        {
            this.additional.Add(s);
        }

        public string UniqueTuple
        {
            get
            {
                if (_uniquetup == null)
                {
                    // The timestamp is cut to the minute, so two lines from the same address in
                    // the same minute share a key.
                    _uniquetup = this.IPAddress + this.dt.ToString("ddMMyyyyHHmm"); // Granularity of 1 minute
                    // Base64 of the ASCII bytes turns the address and digits into one opaque
                    // token; any non-ASCII character would become '?' first.
                    _uniquetup = Convert.ToBase64String(Encoding.ASCII.GetBytes(_uniquetup));
                }

                return _uniquetup;
            }
        }


        /// <summary>Convert to a logfile entry</summary>
        /// <returns></returns>
        public string ToRawLogLine()
        {
            // If not specified use a combined log format
            if (code > 10) // Make sure it's not used for the console
            {
                // With neither referrer nor user agent this is the common log format. If just one
                // is set, the combined branch prints the other as "" because string.Format writes
                // null as empty.
                if (this.referrer == null && this.useragent == null)
                {
                    // The offset is written after a space as a signed four-digit hhmm value,
                    // e.g. timeshift 100 gives "+0100" and -500 gives "-0500". The invariant
                    // culture keeps month names in English whatever the machine locale.
                    return string.Format("{0} {1} {2} [{3} {4}{5:0000}] \"{6}\" {7} {8}",
                                    ipaddr, this.Logname, this.User, this.dt.ToString("dd/MMM/yyyy:HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo),
                                    timeshift >= 0 ? "+" : string.Empty, this.timeshift, this.request, this.code, this.size
                                    );
                }
                else
                {
                    return string.Format("{0} {1} {2} [{3} {4}{5:0000}] \"{6}\" {7} {8} \"{9}\" \"{10}\"",
                                    ipaddr, this.Logname, this.User, this.dt.ToString("dd/MMM/yyyy:HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo),
                                    timeshift >= 0 ? "+" : string.Empty, this.timeshift, this.request, this.code, this.size, this.referrer, this.useragent
                        );
                }
            }
            else
            {
                // Console layout for codes of 10 or less: time of day with milliseconds, then user
                // agent, referrer and request in that order.
                return string.Format("{0} {1} \"{2}\" \"{3}\"",
                                this.dt.ToString("H:mm:ss.fff", System.Globalization.DateTimeFormatInfo.InvariantInfo),
                                this.useragent,
                                this.referrer,
                                this.request
                    );
            }

        }

        public byte RType
        {
            get
            {
                // Codes: 1 POST, 2 GET, 3 CONNECT, 4 POSTUNITY, 9 anything else.
                if (rtype == 0)
                {
                    if (this.request == null)
                    {
                        // Returned without caching, so a request set later can still be
                        // classified.
                        return 9;
                    }

                    // Must be tested before "POST", since every "POSTUNITY" request also starts
                    // with "POST" and would otherwise be typed 1.
                    if (this.request.StartsWith("POSTUNITY"))
                    {
                        rtype = 4;
                    }
                    else if (this.request.StartsWith("POST"))
                    {
                        rtype = 1;
                    }
                    else if (this.request.StartsWith("CONNECT"))
                    {
                        rtype = 3;
                    }
                    else if (this.request.StartsWith("GET"))
                    {
                        rtype = 2;
                    }
                    else
                    {
                        rtype = 9;
                    }

                    return rtype;
                }
                else
                {
                    return rtype;
                }
            }
        }

    }


}
