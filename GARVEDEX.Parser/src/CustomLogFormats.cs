/*
 * Keeps a user-editable list of custom log format strings and persists it as XML under the
 * per-user application data folder. Load and Save wrap XmlSerializer and report failures through
 * the shared debug log instead of throwing. AddToList adds a format only if no identical one is
 * already held.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GARVEDEX.Parser
{
    [Serializable()]
    public class CustomLogFormats
    {
        private const string apachelogsviewFolder = "apachelogsview";
        public List<string> LogFormats = new List<string>();
        public static string Filename;

        static CustomLogFormats()
        {
            // The static constructor builds the default path once, e.g.
            // <AppData>/apachelogsview/CustomLogFormats.xml. Load and Save take the path as an
            // argument and do not read Filename themselves.
            Filename = "CustomLogFormats.xml";
            Filename = Path.Combine(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), apachelogsviewFolder),
                Filename);
        }
        public CustomLogFormats()
        {
        }

        /// <summary>
        /// Returns true only when s is non-empty and no entry equals it by exact, case-sensitive
        /// comparison; the loop's flag stays true until a duplicate is found.
        /// </summary>
        public bool AddToList(string s)
        {
            if (String.IsNullOrEmpty(s))
                return false;
            bool exists = true;
            foreach (string test in LogFormats)
            {
                if (test == s)
                {
                    exists = false;
                    break;
                }
            }
            // No exists (No match, can add)
            if (exists)
            {
                LogFormats.Add(s);
                return true;
            }
            return false;
        }

        public static CustomLogFormats Load(string fname)
        {
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(CustomLogFormats));

                using (TextReader r = new StreamReader(fname))
                {
                    CustomLogFormats p = (CustomLogFormats)s.Deserialize(r);
                    r.Close();

                    return p;
                }
            }
            catch (FileNotFoundException)
            {
                // File not found.
                return new CustomLogFormats();
            }
            catch (Exception e)
            {
                // Any other failure, including a missing folder or malformed XML, is logged, and
                // an empty instance is returned.
                GARVEDEX.Common.Debug.Error("Could not load Apache Module/Custom Log Formats: " + e.Message);
                return new CustomLogFormats();
            }
        }
        /// <summary>
        /// Returns false after logging if the file cannot be written, for example when the
        /// apachelogsview folder does not exist yet, since StreamWriter does not create
        /// directories.
        /// </summary>
        public static bool Save(string fname, CustomLogFormats p)
        {
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(CustomLogFormats));

                using (TextWriter w = new StreamWriter(fname))
                {
                    s.Serialize(w, p);
                    w.Close();
                }
            }
            catch (Exception e)
            {
                GARVEDEX.Common.Debug.Error("Could not save Apache Module/Custom Log Formats: " + e.Message);
                return false;
            }
            return true;
        }
    }
}
