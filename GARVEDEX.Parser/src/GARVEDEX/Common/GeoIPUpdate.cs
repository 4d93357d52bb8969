using System;
using System.IO;
using System.Net;
using System.Reflection;
using GARVEDEX.Parser;
using MaxMind.GeoIP2;

namespace GARVEDEX.Common
{
    /// <summary>
    /// Finds the MaxMind city database where IP2Country looks for it, and compares its version
    /// with the one offered on the web.
    /// </summary>
    public static class GeoIPUpdate
    {
        /// <summary>Page that answers with the version of the database offered for download.</summary>
        const string WebVersionUrl = "http://www.product-updates.example/geoipversion.php";

        /// <summary>
        /// The city database file: first in the per-user application-data folder, then beside
        /// the parser assembly (the IP2Country order); null when it is in neither.
        /// </summary>
        static string FindDatabase()
        {
            string[] folders = {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "apacheloganalyzer"),
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) };
            foreach (string folder in folders)
            {
                string file = Path.Combine(folder, Library.MaxMindCityFile);
                if (File.Exists(file))
                    return file;
            }
            return null;
        }

        public static bool DBExists()
        {
            return FindDatabase() != null;
        }

        /// <summary>The build date of the local database (yyyyMMdd); empty when there is none.</summary>
        public static string GetCurrentVersion()
        {
            string file = FindDatabase();
            if (file == null)
                return string.Empty;
            using (DatabaseReader reader = new DatabaseReader(file))
            {
                return reader.Metadata.BuildDate.ToString("yyyyMMdd");
            }
        }

        /// <summary>Downloads the web version string; the handler gets the result or the error.</summary>
        public static void GetWebVersion(DownloadStringCompletedEventHandler handler)
        {
            WebClient client = new WebClient();
            client.DownloadStringCompleted += handler;
            client.DownloadStringCompleted += delegate { client.Dispose(); };
            client.DownloadStringAsync(new Uri(WebVersionUrl));
        }
    }
}
