namespace GARVEDEX.Parser
{
    /// <summary>
    /// The parser's named text values (its missing resource class). Country entries hold the code
    /// paired with them in IP2Country.shortnames, so names and codes map one to one.
    /// </summary>
    internal static class Library
    {
        public const string Empty = "";
        /// <summary>
        /// Referer keeps the single-r spelling of the HTTP header, unlike the Referrer member of
        /// LogLine, and UserAgent holds the hyphenated header form. Text compared with these must
        /// use the same spelling and case.
        /// </summary>
        public const string IP = "IP", Request = "Request", Referer = "Referer", UserAgent = "User-Agent", Size = "Size";
        /// <summary>
        /// These choices are lowercase, and string equality is case-sensitive, so a capitalised
        /// "Contains" is a different value.
        /// </summary>
        public const string Contains = "contains", Matches = "matches";
        /// <summary>
        /// Both prefixes end in a colon and a space, so the exception message goes straight after
        /// them.
        /// </summary>
        public const string Exception_loading_hlcriteria = "Exception loading highlight criteria: ";
        public const string Exception_saving_hlcriteria = "Exception saving highlight criteria: ";
        /// <summary>
        /// There is one message per filter field, six in all. A new filter field needs its own
        /// entry here.
        /// </summary>
        public const string ErrorRequest = "Invalid regular expression in the request filter";
        public const string ErrorReferer = "Invalid regular expression in the referer filter";
        public const string ErrorUser = "Invalid regular expression in the user filter";
        public const string ErrorHost = "Invalid regular expression in the virtual host filter";
        public const string ErrorUserAgent = "Invalid regular expression in the user-agent filter";
        public const string ErrorIP = "Invalid regular expression in the IP address filter";
        // Status choices, as the older ComputeStatusCode (ApacheLogsView/prefs.cs) spells them.
        public const string AllStatusCodes = "All", TimeoutNoMatch = "(All)", TimeoutMatch = "(Other)", Got = "\u00ac";
        /// <summary>
        /// These are bare file names with no folder part. The country and city databases are
        /// separate files.
        /// </summary>
        public const string MaxMindCountryFile = "GeoLite2-Country.mmdb", MaxMindCityFile = "GeoLite2-City.mmdb";
        public const string MaxMindDownloadFile = "GeoLite2Download.url";
        public const string MaxMinFileNotFoundException = "MaxMind GeoLite2 database file not found.";
        public const string MaxMindGenericException = "MaxMind GeoLite2 database could not be opened.";
        public const string FileDownloadMessage = "Download the MaxMind GeoLite2 database into the program folder. This program needs the .NET Framework:";
        public const string DotNetFrameworkUrl = "https://dotnet.microsoft.com/download/dotnet-framework";
        /// <summary>
        /// Each code constant holds its own name as its value, with two exceptions: NAA holds "XN"
        /// and SXA holds "SX". Code that maps between member names and code values must allow for
        /// those two. Because the class is internal, every use of these consts is inside this
        /// assembly.
        /// </summary>
        public const string A1 = "A1", A2 = "A2", AD = "AD", AE = "AE", AF = "AF", AG = "AG", AI = "AI", AL = "AL", AM = "AM", AN = "AN";
        public const string AO = "AO", AP = "AP", AQ = "AQ", AR = "AR", AS = "AS", AT = "AT", AU = "AU", AW = "AW", AX = "AX", AZ = "AZ";
        public const string BA = "BA", BB = "BB", BD = "BD", BE = "BE", BF = "BF", BG = "BG", BH = "BH", BI = "BI", BJ = "BJ", BL = "BL";
        public const string BM = "BM", BN = "BN", BO = "BO", BQ = "BQ", BR = "BR", BS = "BS", BT = "BT", BV = "BV", BW = "BW", BY = "BY";
        public const string BZ = "BZ", CA = "CA", CC = "CC", CD = "CD", CF = "CF", CG = "CG", CH = "CH", CI = "CI", CK = "CK", CL = "CL";
        public const string CM = "CM", CN = "CN", CO = "CO", CR = "CR", CS = "CS", CU = "CU", CV = "CV", CW = "CW", CX = "CX", CY = "CY";
        public const string CZ = "CZ", DE = "DE", DJ = "DJ", DK = "DK", DM = "DM", DO = "DO", DZ = "DZ", EC = "EC", EE = "EE", EG = "EG";
        public const string EH = "EH", ER = "ER", ES = "ES", ET = "ET", EU = "EU", FI = "FI", FJ = "FJ", FK = "FK", FM = "FM", FO = "FO";
        public const string FR = "FR", GA = "GA", GB = "GB", GD = "GD", GE = "GE", GF = "GF", GG = "GG", GH = "GH", GI = "GI", GL = "GL";
        public const string GM = "GM", GN = "GN", GP = "GP", GQ = "GQ", GR = "GR", GS = "GS", GT = "GT", GU = "GU", GW = "GW", GY = "GY";
        public const string HK = "HK", HM = "HM", HN = "HN", HR = "HR", HT = "HT", HU = "HU", ID = "ID", IE = "IE", IL = "IL", IM = "IM";
        public const string IN = "IN", IO = "IO", IQ = "IQ", IR = "IR", IS = "IS", IT = "IT", JE = "JE", JM = "JM", JO = "JO", JP = "JP";
        public const string KE = "KE", KG = "KG", KH = "KH", KI = "KI", KM = "KM", KN = "KN", KP = "KP", KR = "KR", KW = "KW", KY = "KY";
        public const string KZ = "KZ", LA = "LA", LB = "LB", LC = "LC", LI = "LI", LK = "LK", LR = "LR", LS = "LS", LT = "LT", LU = "LU";
        public const string LV = "LV", LY = "LY", MA = "MA", MC = "MC", MD = "MD", ME = "ME", MF = "MF", MG = "MG", MH = "MH", MK = "MK";
        public const string MM = "MM", MN = "MN", MO = "MO", MP = "MP", MQ = "MQ", MR = "MR", MS = "MS", MT = "MT", MU = "MU", MV = "MV";
        /// <summary>
        /// NAA is named apart from NA, which already holds "NA". Its value is "XN", not "NAA".
        /// </summary>
        public const string MW = "MW", MX = "MX", MY = "MY", MZ = "MZ", NA = "NA", NAA = "XN", NC = "NC", NE = "NE", NF = "NF", NG = "NG";
        public const string NI = "NI", NL = "NL", NO = "NO", NP = "NP", NR = "NR", NU = "NU", NZ = "NZ", OM = "OM", PA = "PA", PE = "PE";
        public const string PF = "PF", PG = "PG", PH = "PH", PK = "PK", PL = "PL", PM = "PM", PN = "PN", PR = "PR", PS = "PS", PT = "PT";
        public const string PW = "PW", PY = "PY", QA = "QA", RE = "RE", RO = "RO", RS = "RS", RU = "RU", RW = "RW", SA = "SA", SB = "SB";
        public const string SC = "SC", SD = "SD", SE = "SE", SG = "SG", SH = "SH", SI = "SI", SJ = "SJ", SK = "SK", SL = "SL", SM = "SM";
        /// <summary>
        /// SXA holds "SX". This and NAA are the only members whose name differs from their value.
        /// </summary>
        public const string SN = "SN", SO = "SO", SR = "SR", SS = "SS", ST = "ST", SV = "SV", SXA = "SX", SY = "SY", SZ = "SZ", TC = "TC";
        public const string TD = "TD", TF = "TF", TG = "TG", TH = "TH", TJ = "TJ", TK = "TK", TL = "TL", TM = "TM", TN = "TN", TO = "TO";
        /// <summary>
        /// UK and GB are separate constants with different values, so a lookup by one will not find
        /// entries stored under the other.
        /// </summary>
        public const string TR = "TR", TV = "TV", TW = "TW", TZ = "TZ", UA = "UA", UG = "UG", UK = "UK", UM = "UM", US = "US", UY = "UY";
        public const string UZ = "UZ", VA = "VA", VC = "VC", VE = "VE", VG = "VG", VI = "VI", VN = "VN", VU = "VU", WF = "WF", WS = "WS";
        public const string XK = "XK", YE = "YE", YT = "YT", ZA = "ZA", ZM = "ZM", ZW = "ZW";
    }
}
