/*
 * Maps IP addresses to country names, and optionally city names, using a MaxMind GeoIP2 database
 * read through DatabaseReader. The constructor sets the cache size limit and builds two lookup
 * tables between two-letter codes and localized Library names. It then opens the city or country
 * database from the user's application data folder or from the executable's folder. getCountryName
 * and getCountryCityName check their own dictionary cache first and ask the reader only on a miss.
 * Every answer is cached, including failures, which are stored as Library.Empty. Dispose or Close
 * release the reader, and ClearCache empties both caches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using MaxMind.GeoIP2;         // Maxmind
using MaxMind.GeoIP2.Responses;
using System.Diagnostics;
using System.Reflection;
namespace GARVEDEX.Parser
{
    public class IP2Country : IDisposable
    {
        /// <summary>
        /// Country-only cache from IP address to country name, filled by getCountryName.
        /// </summary>
        Dictionary<string, string> dict;

        /// <summary>
        /// a key = IP address value =(city, country)
        /// </summary>
        Dictionary<string, Tuple<string, string>> dictCity;

        /// <summary>
        /// dictCountry maps a Library name to its code, and dictShortCountryCode maps a code back
        /// to its name.
        /// </summary>
        Dictionary<string, string> dictCountry;
        Dictionary<string, string> dictShortCountryCode;
        /// <summary>
        /// Null when the database could not be opened; every lookup then throws inside its try
        /// block and caches Library.Empty.
        /// </summary>
        DatabaseReader countryReader;
        bool winform;

        /// <summary>
        /// Has the object been disposed?
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Whether the cached data includes City Information
        /// </summary>
        public readonly bool CityData = false;

        /// <summary>
        /// Entry count above which a cache is emptied before the next successful lookup is stored;
        /// the constructor always overwrites it.
        /// </summary>
        readonly int CacheSizeThreshold = 30000;

        public IP2Country(bool winform, bool cityInformation)
        {
            // The setting wins when present. A value that is not a number parses to 0 and, like
            // anything under 1000, becomes 10000, so 500 gives 10000 while 50000 stays 50000.
            // Without the setting, a 32-bit process uses 9000 entries and a 64-bit one uses 30000.
            string s = ConfigurationManager.AppSettings["IP2CountryCacheTreshold"];
            if (!string.IsNullOrWhiteSpace(s))
            {
                Int32.TryParse(s, out CacheSizeThreshold);
                if (CacheSizeThreshold < 1000)
                    CacheSizeThreshold = 10000;
                Trace.Write("Cache Threshold defined to " + CacheSizeThreshold.ToString());
            }
            else
            {
                if (IntPtr.Size == 4)
                    CacheSizeThreshold = 9000;
                else
                    CacheSizeThreshold = 30000;
            }

            this.CityData = cityInformation;
            this.winform = winform;

            dictCountry = new Dictionary<string, string>();
            dictShortCountryCode = new Dictionary<string, string>();
            // The loop is bounded by names, so shortnames must be at least as long. Dictionary.Add
            // throws on a repeated name or code, which would abort construction.
            for (int c = 0; c < names.Length; c++)
            {
                dictCountry.Add(names[c], shortnames[c]);
                dictShortCountryCode.Add(shortnames[c], names[c]);
            }

            // MaxMind GeoLite2 Country database location
            string fname = null;
            // The application data folder is tried first, and the executable's folder is used only
            // if the chosen file is missing there.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, "apacheloganalyzer");
            if (cityInformation)
            {
                fname = Path.Combine(path, Library.MaxMindCityFile);
            }
            else
            {
                fname = Path.Combine(path, Library.MaxMindCountryFile);
            }
            
            if(!File.Exists(fname))
            {
                path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Only a city request has a fallback: without a city file, the country file is
                // used and CityData is cleared, so callers can see that city names are
                // unavailable. The country path in this folder is not checked, and a missing file
                // then fails when the reader opens it and is handled by the catch blocks below.
                if (cityInformation)
                {
                    fname = Path.Combine(path, Library.MaxMindCityFile);
                    if (!File.Exists(fname))
                    {
                        fname = Path.Combine(path, Library.MaxMindCountryFile);
                        CityData = false;
                        cityInformation = false;
                    }
                }
                else
                {
                    fname = Path.Combine(path, Library.MaxMindCountryFile);
                }
            }

            try
            {
                // A 32-bit process always maps the file into memory instead of loading it whole.
                // On 64-bit, only the city database is read fully into memory (not under Mono, which
                // aborts on the unnamed memory map that MaxMind.Db's Memory mode creates).
                if (IntPtr.Size == 4)
                {
                    countryReader = new DatabaseReader(fname, MaxMind.Db.FileAccessMode.MemoryMapped);
                }
                else
                {
                    if (cityInformation && Type.GetType("Mono.Runtime") == null)
                        countryReader = new DatabaseReader(fname, MaxMind.Db.FileAccessMode.Memory);
                    else
                        countryReader = new DatabaseReader(fname, MaxMind.Db.FileAccessMode.MemoryMapped);
                }

                // Writes the database metadata to the trace output once the file has opened.
                Trace.Write(countryReader.Metadata);
            }
            catch (FileNotFoundException)
            {
                // The reader is left null, so the object is still built and later lookups return
                // Library.Empty.
                Trace.Write(Library.MaxMinFileNotFoundException);
                if (winform)
                {
                    // Opening the download shortcut is the Windows shell's work; where no shell opens it (Mono), start-up goes on.
                    try { System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName), Library.MaxMindDownloadFile)); }
                    catch (System.ComponentModel.Win32Exception) { }
                }
                else
                {
                    // A console caller gets these two text lines instead of a shell launch.
                    Console.WriteLine(Library.FileDownloadMessage);
                    Console.WriteLine(Library.DotNetFrameworkUrl);
                }
                countryReader = null;
            }
            catch (Exception)
            {
                Trace.Write(Library.MaxMindGenericException);
                countryReader = null;
            }
            // The caches are created after the try blocks, so they exist even when the database
            // failed to open; every lookup reads them before touching the reader.
            dict = new Dictionary<string, string>();
            dictCity = new Dictionary<string, Tuple<string, string>>();
        }


        /// <summary>
        /// shortnames and names are parallel arrays: the code at each index belongs to the name at
        /// the same index in names.
        /// </summary>
        internal static string[] shortnames = new string[] { 
         "A1", "A2",  "AD",  "AE",  "AF",  "AG", "AI",  "AL",  "AM", 
         "AN",  "AO",  "AP",  "AQ",  "AR",  "AS",  "AT", 
         "AU", "AW",  "AX",  "AZ", "BA",  "BB",  "BD",  "BE",  "BF",  "BG",  "BH",  "BI",  "BJ",  "BL",  "BM",  "BN",  "BO",  "BQ",  "BR",  "BS",  "BT",  "BV", 
         "BW",  "BY",  "BZ",  "CA",  "CC",  "CD",  "CF",  "CG",  "CH",  "CI",  "CK",  "CL",  "CM",  "CN",  "CO",  "CR",  "CS",  "CU",  "CV",  "CW", "CX", 
         "CY",  "CZ",  "DE",  "DJ",  "DK",  "DM",  "DO",  "DZ",  "EC",  "EE",  "EG",  "EH",  "ER",  "ES",  "ET", "EU",  "FI", "FJ",  "FK",  "FM",  "FO",  "FR", 
         "GA", "GB",  "GD",  "GE",  "GF",  "GG",  "GH",  "GI",  "GL",  "GM",  "GN",  "GP",  "GQ",  "GR",  "GS",  "GT",  "GU",  "GW",  "GY", "HK", "HM", 
         "HN",  "HR",  "HT",  "HU",  "ID",  "IE",  "IL",  "IM",  "IN",   "IO",  "IQ",  "IR",  "IS",  "IT",  "JE",  "JM",  "JO",  "JP",  "KE",  "KG", "KH", 
         "KI",  "KM",  "KN",  "KP",  "KR",  "KW",  "KY",  "KZ", "LA",  "LB",  "LC",  "LI",  "LK", "LR",  "LS",  "LT",  "LU",  "LV",  "LY",  "MA",  "MC",  "MD", 
         "ME",  "MF",  "MG",  "MH",  "MK",  "MM",  "MN",  "MO",  "MP",  "MQ",  "MR",  "MS",  "MT", "MU",  "MV",  "MW",  "MX",  "MY",  "MZ",  "NA", "XN", "NC", 
         "NE",  "NF",  "NG",  "NI",  "NL",  "NO",  "NP",  "NR",   "NU", "NZ",  "OM", 
         "PA",  "PE",  "PF",  "PG",  "PH",  "PK",  "PL",  "PM",  "PN",  "PR",  "PS",  "PT",  "PW",  "PY",  "QA",  "RE", 
         "RO",  "RS",  "RU",  "RW",  "SA",  "SB", "SC",  "SD",  "SE",  "SG",  "SH",  "SI",  "SJ",  "SK",  "SL",  "SM",  "SN",  "SO",  "SR",  "SS", "ST",  "SV", "SX", 
         "SY", "SZ",  "TC",  "TD", "TF", "TG", "TH", 
         "TJ", "TK",  "TL",  "TM",  "TN",  "TO", "TR", "TV",  "TW",  "TZ",  "UA",  "UG",  "UK",  "UM",  "US",  "UY",  "UZ",  "VA",  "VC",  "VE",  "VG",  "VI", "VN",  "VU", 
         "WF",  "WS", "XK", "YE",  "YT",  "ZA",  "ZM", "ZW"}; 

        internal static string[] names = new string[] { 
         Library.A1, Library.A2,  Library.AD,  Library.AE,  Library.AF,  Library.AG, Library.AI,  Library.AL,  Library.AM, 
         Library.AN,  Library.AO,  Library.AP, Library.AQ,  Library.AR,  Library.AS,  Library.AT, 
         Library.AU, Library.AW, Library.AX,  Library.AZ, Library.BA,  Library.BB,  Library.BD,  Library.BE,  Library.BF,  Library.BG,  Library.BH,  Library.BI,  Library.BJ,  Library.BL,  Library.BM,  Library.BN,  Library.BO,  Library.BQ,  Library.BR,  Library.BS,  Library.BT,  Library.BV, 
         Library.BW,  Library.BY,  Library.BZ,  Library.CA,  Library.CC,  Library.CD,  Library.CF,  Library.CG,  Library.CH,  Library.CI,  Library.CK,  Library.CL,  Library.CM,  Library.CN,  Library.CO,  Library.CR,  Library.CS,  Library.CU,  Library.CV, Library.CW, Library.CX, 
         Library.CY,  Library.CZ,  Library.DE,  Library.DJ,  Library.DK,  Library.DM,  Library.DO,  Library.DZ,  Library.EC,  Library.EE,  Library.EG,  Library.EH,  Library.ER,  Library.ES,  Library.ET, Library.EU, Library.FI, Library.FJ, Library.FK, Library.FM, Library.FO, Library.FR, 
         Library.GA,  Library.GB,  Library.GD,  Library.GE,  Library.GF,  Library.GG,  Library.GH,  Library.GI,  Library.GL,  Library.GM,  Library.GN,  Library.GP,  Library.GQ,  Library.GR,  Library.GS,  Library.GT,  Library.GU,  Library.GW,  Library.GY, Library.HK, Library.HM, 
         Library.HN,  Library.HR,  Library.HT,  Library.HU,  Library.ID,  Library.IE,  Library.IL,  Library.IM,  Library.IN, Library.IO,  Library.IQ,  Library.IR,  Library.IS,  Library.IT,  Library.JE,  Library.JM,  Library.JO,  Library.JP,  Library.KE,  Library.KG, Library.KH, 
         Library.KI,  Library.KM,  Library.KN,  Library.KP,  Library.KR,  Library.KW,  Library.KY,  Library.KZ, Library.LA,  Library.LB,  Library.LC,  Library.LI,  Library.LK, Library.LR,  Library.LS,  Library.LT,  Library.LU,  Library.LV,  Library.LY,  Library.MA,  Library.MC,  Library.MD, 
         Library.ME,  Library.MF,  Library.MG,  Library.MH,  Library.MK,  Library.MM,  Library.MN,  Library.MO,  Library.MP,  Library.MQ,  Library.MR,  Library.MS,  Library.MT, Library.MU,  Library.MV,  Library.MW,  Library.MX,  Library.MY,  Library.MZ,  Library.NA, Library.NAA, Library.NC, 
         Library.NE,  Library.NF,  Library.NG,  Library.NI,  Library.NL,  Library.NO,  Library.NP,  Library.NR,   Library.NU, Library.NZ,  Library.OM, 
         Library.PA,  Library.PE,  Library.PF,  Library.PG,  Library.PH,  Library.PK,  Library.PL,  Library.PM,  Library.PN,  Library.PR,  Library.PS,  Library.PT,  Library.PW,  Library.PY,  Library.QA,  Library.RE, 
         Library.RO,  Library.RS,  Library.RU,  Library.RW,  Library.SA,  Library.SB, Library.SC,  Library.SD,  Library.SE,  Library.SG,  Library.SH,  Library.SI,  Library.SJ,  Library.SK,  Library.SL,  Library.SM,  Library.SN,  Library.SO,  Library.SR,  Library.SS, Library.ST,  Library.SV, Library.SXA, 
         Library.SY, Library.SZ,  Library.TC,  Library.TD, Library.TF, Library.TG, Library.TH, 
         Library.TJ, Library.TK,  Library.TL,  Library.TM,  Library.TN,  Library.TO, Library.TR, Library.TV,  Library.TW,  Library.TZ,  Library.UA,  Library.UG,  Library.UK,  Library.UM,  Library.US,  Library.UY,  Library.UZ,  Library.VA,  Library.VC,  Library.VE,  Library.VG,  Library.VI, Library.VN,  Library.VU, 
         Library.WF,  Library.WS, Library.XK, Library.YE,  Library.YT,  Library.ZA,  Library.ZM, Library.ZW}; 

        /// <summary>
        /// Returns the city and country for an address, from dictCity when cached; the tuple holds
        /// the city first, then the country. A null response, or any exception from the reader,
        /// including a null reader or an unreadable address, stores an empty pair. That address is
        /// then not queried again until the cache is cleared.
        /// </summary>
        public void getCountryCityName(string ip, out string country, out string city)
        {
            if (dictCity.ContainsKey(ip))
            {
                Tuple<string, string> t = dictCity[ip];
                city = t.Item1;
                country = t.Item2;
            }
            else
            {
                try
                {
                    CityResponse countries = countryReader.City(ip);
                    if (countries == null)
                    {
                        city = Library.Empty;
                        country = Library.Empty;
                        dictCity.Add(ip, new Tuple<string, string>(Library.Empty, Library.Empty));
                        return;
                    }

                    // The size check runs only on this successful path. With a limit of 9000, a
                    // cache holding 9001 entries is emptied before this address is added.
                    if (dictCity.Count > CacheSizeThreshold)
                        dictCity.Clear();

                    country = getCountryName(countries.Country, countries.Continent);
                    if (countries.City != null && countries.City.Name != null)
                    {
                        city = countries.City.Name;
                        // ContainsKey guards the Add, since Dictionary.Add throws on a key that is
                        // already present.
                        if(!dictCity.ContainsKey(ip))
                            dictCity.Add(ip, new Tuple<string, string>(city, country));
                    }
                    else
                    {
                        city = Library.Empty;
                        if (!dictCity.ContainsKey(ip))
                            dictCity.Add(ip, new Tuple<string, string>(city, country));
                    }
                }
                catch (Exception)
                {
                    dictCity.Add(ip, new Tuple<string, string>(Library.Empty, Library.Empty));
                    city = Library.Empty;
                    country = Library.Empty;
                    return;
                }
            }
        }

        /// <summary>
        /// Country-only counterpart of getCountryCityName. It uses its own cache, so the two caches
        /// fill and clear independently. Null responses and failures are stored as Library.Empty.
        /// </summary>
        public string getCountryName(string ip)
        {
            if (dict.ContainsKey(ip))
                return dict[ip];
            try
            {
                CountryResponse countries = countryReader.Country(ip);
                if (countries == null)
                {
                    dict.Add(ip, Library.Empty);
                    return Library.Empty;
                }

                if (dict.Count > CacheSizeThreshold)
                    dict.Clear();

                string country = getCountryName(countries.Country, countries.Continent);
                dict.Add(ip, country);
                return country;
            }
            catch (Exception)
            {
                dict.Add(ip, Library.Empty);
                return Library.Empty;
            }
        }

        /// <summary>
        /// Prefers the localized Library name for the response's ISO code. Without an ISO code, it
        /// uses the continent name, or Library.Empty when there is no continent. For a code missing
        /// from the table, it uses the name given in the database response.
        /// </summary>
        private string getCountryName(MaxMind.GeoIP2.Model.Country c, MaxMind.GeoIP2.Model.Continent continent)
        {
            string country;
            if (c.IsoCode == null)
            {
                if(continent != null)
                    country = continent.Name;
                else
                    country = Library.Empty;
            }
            else if (dictShortCountryCode.ContainsKey(c.IsoCode))
            {
                country = dictShortCountryCode[c.IsoCode];
            }
            else
            {
                country = c.Name;
            }

            return country;
        }

        /// <summary>
        /// Empties both lookup caches without touching the reader, so later lookups query the
        /// database again.
        /// </summary>
        public void ClearCache()
        {
            dict.Clear();
            dictCity.Clear();
        }

        /// <summary>
        /// Turns a Library country name into its two-letter code, or string.Empty when the name is
        /// unknown. A null name throws ArgumentNullException from the dictionary.
        /// </summary>
        public string LongNameToShort(string s)
        {
            if (dictCountry.ContainsKey(s))
                return dictCountry[s];
            return string.Empty;
        }

        /// <summary>
        /// Releases the database reader if one was opened.
        /// </summary>
        public void Close()
        {
            if (countryReader != null)
                countryReader.Dispose();
        }

        /// <summary>
        /// Protected implementation of Dispose pattern. 
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing. The reader is also set to null,
            // so a lookup after disposal throws inside its try and returns Library.Empty.
            if (disposed)
                return;

            if (disposing)
            {
                // Free any other managed objects here. 
                if (countryReader != null)
                    countryReader.Dispose();
                countryReader = null;
            }

            disposed = true;
        }

        public void Dispose()
        {
            // Passes true so that the managed database reader is released.
            Dispose(true);
        }

    }
}
