/*
 * Holds one set of log-line filter settings: text criteria, each paired with an
 * IncludeExcludeIgnore mode, plus a date range and a unique-IP flag. Load and Save store and
 * restore the settings as XML through XmlSerializer, and they report failure as null or false
 * instead of throwing. Before using a filter, callers can ask ValidFilter whether any criterion is
 * switched on and ValidRegex whether the regex-mode patterns compile. ComputeStatusCode turns the
 * Status text into a numeric code range and may switch the Status criterion off. CheckUnlocked
 * strips the date range and most text criteria back to their defaults.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace GARVEDEX.Parser
{
    [Serializable]
    public class Filter
    {
        /// <summary>
        /// No method in this class reads this flag; it is carried only as serialized state
        /// alongside the criteria.
        /// </summary>
        public bool UniqueIPs;
        /// <summary>
        /// ComputeStatusCode decodes this text. It accepts a pattern containing x such as 4xx, text
        /// starting with a three-digit code, one of the Library status constants, or an entry of
        /// StatusToolStripCodes.ErrorCodes.
        /// </summary>
        public string Status;
        public IncludeExcludeIgnore StatusInclude;
        public string IPAddress;
        public IncludeExcludeIgnore IPAddressInclude;
        public string Referer;
        public IncludeExcludeIgnore RefererInclude;
        public string Request;
        public IncludeExcludeIgnore RequestInclude;
        public string UserAgent;
        public IncludeExcludeIgnore UserAgentInclude;
        public string User;
        public IncludeExcludeIgnore UserInclude;
        public string VHost;
        public IncludeExcludeIgnore VHostInclude;
        public string RequestType;
        public IncludeExcludeIgnore RequestTypeInclude;
        public byte RequestTypeB;
        /// <summary>
        /// DtStart and DtEnd start as the wide range set by the constructor, and CheckUnlocked
        /// restores that same range.
        /// </summary>
        public DateTime DtStart;
        public DateTime DtEnd;
        public IncludeExcludeIgnore DtRangeInclude;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. Any DtStart or DtEnd element
        /// in the XML being read replaces the wide default range.
        /// </summary>
        public Filter()
        {
            DtStart = new DateTime(1970, 1, 1);
            DtEnd = new DateTime(2100, 1, 1);
        }

        /// <summary>
        /// Returns false only when every mode tested below is Ignore. UniqueIPs is not part of the
        /// test, so a filter whose only setting is UniqueIPs is reported as not valid.
        /// </summary>
        public bool ValidFilter()
        {
            if((StatusInclude == IncludeExcludeIgnore.Ignore) && (this.IPAddressInclude == IncludeExcludeIgnore.Ignore) &&
               (this.RefererInclude == IncludeExcludeIgnore.Ignore) &&
               (this.RequestTypeInclude == IncludeExcludeIgnore.Ignore) &&
               (this.RequestInclude == IncludeExcludeIgnore.Ignore) && 
               (this.RefererInclude == IncludeExcludeIgnore.Ignore) &&
               (this.UserAgentInclude == IncludeExcludeIgnore.Ignore) &&
               (this.DtRangeInclude == IncludeExcludeIgnore.Ignore) &&
               (this.UserInclude == IncludeExcludeIgnore.Ignore) && 
               (this.VHostInclude == IncludeExcludeIgnore.Ignore))
                return false;
            return true;
        }

        /// <summary>
        /// Returns true only for a non-empty pattern that the Regex engine accepts. Matching
        /// against an empty string forces the pattern to be parsed, and a malformed pattern throws
        /// ArgumentException, which is caught here. Null or empty counts as invalid, so a regex
        /// mode with a blank pattern is rejected.
        /// </summary>
        static bool ValidRegex(string e)
        {
            if (string.IsNullOrEmpty(e))
                return false;

            try {
                Regex.Match(String.Empty, e);
            }
            catch (ArgumentException) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests only criteria whose mode is IncludeRegex or ExcludeRegex, in the order Request,
        /// Referer, User, VHost, UserAgent, IPAddress. It stops at the first bad pattern and
        /// returns that field's Library message. Status and RequestType are never tested here, and
        /// on success error is String.Empty.
        /// </summary>
        public bool ValidRegex(out string error)
        {
            if(this.RequestInclude == IncludeExcludeIgnore.ExcludeRegex || this.RequestInclude == IncludeExcludeIgnore.IncludeRegex)
            {
                if (!ValidRegex(this.Request))
                {
                    error = Library.ErrorRequest;
                    return false;
                }
            }

            if (this.RefererInclude == IncludeExcludeIgnore.ExcludeRegex || this.RefererInclude == IncludeExcludeIgnore.IncludeRegex)
            {
                if (!ValidRegex(this.Referer))
                {
                    error = Library.ErrorReferer;
                    return false;
                }
            }

            if (this.UserInclude == IncludeExcludeIgnore.ExcludeRegex || this.UserInclude == IncludeExcludeIgnore.IncludeRegex)
            {
                if (!ValidRegex(this.User))
                {
                    error = Library.ErrorUser;
                    return false;
                }
            }

            if (this.VHostInclude == IncludeExcludeIgnore.ExcludeRegex || this.VHostInclude == IncludeExcludeIgnore.IncludeRegex)
            {
                if (!ValidRegex(this.VHost))
                {
                    error = Library.ErrorHost;
                    return false;
                }
            }

            if (this.UserAgentInclude == IncludeExcludeIgnore.ExcludeRegex || this.UserAgentInclude == IncludeExcludeIgnore.IncludeRegex)
            {
                if (!ValidRegex(this.UserAgent))
                {
                    error = Library.ErrorUserAgent;
                    return false;
                }
            }

            if (this.IPAddressInclude == IncludeExcludeIgnore.ExcludeRegex || this.IPAddressInclude == IncludeExcludeIgnore.IncludeRegex)
            {
                if (!ValidRegex(this.IPAddress))
                {
                    error = Library.ErrorIP;
                    return false;
                }
            }
            error = String.Empty;
            return true;
        }

        /// <summary>
        /// Produces an inclusive code range. Both outputs stay -1 when Status is null or empty,
        /// when the leading three characters cannot be read as a number, or when a Library.Got
        /// value is not found in the list.
        /// </summary>
        public void ComputeStatusCode(out int lowercode, out int uppercode)
        {
            string statusToSearch = this.Status;
            bool clear = false;
            lowercode = -1;
            uppercode = -1;
            if (string.IsNullOrEmpty(statusToSearch))
                return;

            // Any x makes the first character the hundreds digit: 4xx gives 400 to 499. If that
            // character is not a digit, TryParse leaves 0 and the range becomes 0 to 99.
            if (statusToSearch.Contains("x"))
            {
                statusToSearch = statusToSearch.Substring(0, 1);
                lowercode = 0;
                Int32.TryParse(statusToSearch, out lowercode);
                lowercode = lowercode * 100;
                uppercode = lowercode + 99;
            }
            else if (statusToSearch == string.Empty || statusToSearch == Library.AllStatusCodes || 
                statusToSearch == Library.TimeoutNoMatch)
            {
                // The match-all values widen the range to 0..800 and set clear, so StatusInclude
                // becomes Ignore at the end and status is not filtered at all.
                lowercode = 0;
                uppercode = 800;
                clear = true;
            }
            else if (statusToSearch == Library.TimeoutMatch)
            {
                // TimeoutMatch gets the same 0..800 range but leaves StatusInclude as it is.
                lowercode = 0;
                uppercode = 800;
                clear = false;
            }
            else if (statusToSearch.StartsWith(Library.Got))
            {
                // Error entries map to small pseudo-codes by their position in the list: the entry
                // at index 0 gives 1..1, and the entry at index 2 gives 3..3.
                for (int c = 0; c < StatusToolStripCodes.ErrorCodes.Length; c++)
                {
                    if (StatusToolStripCodes.ErrorCodes[c] == statusToSearch)
                    {
                        lowercode = c + 1;
                        uppercode = c + 1;
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    // Only the first three characters are read, so 404 Not Found gives 404..404.
                    // Text shorter than three characters, or text that is not numeric, throws
                    // inside the try, and the method returns with both codes still -1.
                    statusToSearch = statusToSearch.Substring(0, 3);
                    int search = Convert.ToInt32(statusToSearch);

                    lowercode = search;
                    uppercode = search;
                }
                catch
                {
                    return;
                }
            }

            // Only the match-all branch sets clear; every other path leaves StatusInclude
            // untouched.
            if(clear)
                this.StatusInclude = IncludeExcludeIgnore.Ignore;
        }

        /// <summary>
        /// If the Filter object is not unlocked, then remove the most expensive options to check which are logged in premium portion
        /// </summary>
        public void CheckUnlocked(bool unlocked)
        {
            // The values written here equal the constructor defaults. The Status, IPAddress and
            // RequestType criteria and UniqueIPs are left as they are.
            if (!unlocked)
            {
                this.DtStart = new DateTime(1970, 1, 1);
                this.DtEnd = new DateTime(2100, 1, 1);
                this.DtRangeInclude = IncludeExcludeIgnore.Ignore;

                this.Referer = String.Empty;
                this.RefererInclude = IncludeExcludeIgnore.Ignore;

                this.Request = String.Empty;
                this.RequestInclude = IncludeExcludeIgnore.Ignore;

                this.UserAgent = String.Empty;
                this.UserAgentInclude = IncludeExcludeIgnore.Ignore;

                this.User = String.Empty;
                this.UserInclude = IncludeExcludeIgnore.Ignore;

                this.VHost = String.Empty;
                this.VHostInclude = IncludeExcludeIgnore.Ignore;
            }
        }

        /// <summary>
        /// Reads a Filter written by Save. A missing file, a malformed document or any other
        /// failure yields null, so callers must check for null rather than catch exceptions. Fields
        /// absent from the XML keep their constructor defaults.
        /// </summary>
        public static Filter Load(string fname)
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(Filter));
                using (TextReader reader = new StreamReader(fname))
                {
                    Filter f = (Filter)deserializer.Deserialize(reader);
                    reader.Close();
                    return f;
                }
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes any existing file first and ignores a failure to do so; the StreamWriter then
        /// creates or overwrites the file. Returns false when opening the writer or serializing
        /// throws.
        /// </summary>
        public static bool Save(string fname, Filter f)
        {
            try
            {
                if (File.Exists(fname))
                    File.Delete(fname);
            }
            catch
            { }

            try
            {
                var x = new XmlSerializer(typeof(Filter));
                using (var textWriter = new StreamWriter(fname))
                {
                    x.Serialize(textWriter, f);
                    textWriter.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
