/*
 * Maps IP addresses to country names through a CountryLookup over the database file, with a
 * size-capped cache, and converts full country names to short codes. The constructor pairs
 * CountryLookup.countryName with countryCode by index, then looks for the file beside the
 * executable, falling back to the bare file name. If the database cannot be opened, lookups return
 * "N/A" instead of throwing. Close releases the lookup and belongs after the last getCountryName
 * call. CountryList is a fixed list of display names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CountryLookupProj;

namespace ApacheLogsView {
	public class IP2Country {
		private const string GeoFileName = "GeoIP.dat";
		private CountryLookup countryLookup;
		private Dictionary<string, string> cache;
		private Dictionary<string, string> countries;

		public IP2Country() {
			countries = new Dictionary<string, string>();
			// Names and codes are parallel arrays; each name maps to the code at the same index.
			for (int i = 0; i < CountryLookup.countryName.Length; i++) {
				countries.Add(CountryLookup.countryName[i], CountryLookup.countryCode[i]);
			}
			string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string filename = Path.Combine(exePath, GeoFileName);
			// The bare name is resolved against the current working directory.
			if (!File.Exists(filename))
				filename = GeoFileName;

			try {
				countryLookup = new CountryLookup(filename);
			} catch (FileNotFoundException) {
				MessageBox.Show("GeoLite Country Database not found.\r\n" +
"Please download binary format of such database and place in program directory with name GeoIP.dat\r\n" +
"Opening browser window to download GeoLite Database..."
								);
				Process.Start("http://www.maxmind.com/app/geolitecountry");
				countryLookup = null;
			} catch (Exception) {
				countryLookup = null;
			}
			cache = new Dictionary<string, string>();
		}

		public string getCountryName(string ip) {
			// Cached results are returned before the null check.
			if (cache.ContainsKey(ip))
				return cache[ip];
			if (countryLookup == null) return "N/A";
			try {
				string cname = countryLookup.lookupCountryName(ip);
				// Past 5000 entries the whole cache is dropped rather than trimmed, so it never
				// holds more than 5001.
				if (cache.Count > 5000)
					cache.Clear();

				cache.Add(ip, cname);
				return cname;
			} catch (Exception) {
				// Failures return lowercase "na", distinct from the "N/A" used when no database
				// exists, and are not cached, so a bad address is looked up again on each call.
				return "na"; //on invalid IP adress
			}
		}

		public string LongNameToShort(string s) {
			// Names not in the table give an empty string.
			if (countries.ContainsKey(s)) return countries[s];
			return string.Empty;
		}

		public void Close() {
			if (countryLookup != null)
				countryLookup.Close();
		}
	}

	/// <summary>
	/// Its first entry is "N/A", the same text getCountryName returns without a database.
	/// </summary>
	internal class CountryList {
		public List<String> country;
		public CountryList() {
			country = new List<string>();
			country.Add("N/A");
			country.Add("Asia/Pacific Region");
			country.Add("Europe");
			country.Add("United Arab Emirates");
			country.Add("Albania");
			country.Add("Argentina");
			country.Add("Austria");
			country.Add("Australia");
			country.Add("Belgium");
			country.Add("Bulgaria");
			country.Add("Brazil");
			country.Add("Canada");
			country.Add("Chile");
			country.Add("China");
			country.Add("Cyprus");
			country.Add("Czech Republic");
			country.Add("Germany");
			country.Add("Denmark");
			country.Add("Egypt");
			country.Add("Spain");
			country.Add("Finland");
			country.Add("France");
			country.Add("United Kingdom");
			country.Add("Georgia");
			country.Add("Greece");
			country.Add("Hong Kong");
			country.Add("Hungary");
			country.Add("Indonesia");
			country.Add("Ireland");
			country.Add("Israel");
			country.Add("India");
			country.Add("Iceland");
			country.Add("Italy");
			country.Add("Japan");
			country.Add("Lithuania");
			country.Add("Luxembourg");
			country.Add("Latvia");
			country.Add("Morocco");
			country.Add("Macedonia");
			country.Add("Malta");
			country.Add("Nigeria");
			country.Add("Netherlands");
			country.Add("Norway");
			country.Add("New Zealand");
			country.Add("Poland");
			country.Add("Romania");
			country.Add("Russian Federation");
			country.Add("Sweden");
			country.Add("Singapore");
			country.Add("Tunisia");
			country.Add("Turkey");
			country.Add("Taiwan");
			country.Add("Ukraine");
			country.Add("United States");
			country.Add("Venezuela");
			country.Add("Serbia and Montenegro");
			country.Add("South Africa");
			country.Add("Anonymous Proxy");
			country.Add("Satellite Provider");
		}
	}
}
