/*
 * Persists two settings objects as XML files under a folder in the user's application data
 * directory. Prefs holds window, logging, colour and column-width options, and PrefsColumns holds
 * a list of PrefColumn entries with sizes, kept sorted by name. Each class builds its own Filename
 * in a static constructor. Their Load and Save methods go through XmlSerializer, so only public
 * instance fields and read/write properties not marked XmlIgnore reach the file. Load falls back
 * to a fresh default object when reading fails, and Save copies the existing file to a backup name
 * before overwriting it.
 */
using System.Xml.Serialization;
#pragma warning disable 1591

namespace GARVEDEX.Parser
{
    [System.Serializable]
    public class PrefColumn
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild entries; the defaults are
        /// an empty name and a size of 60.
        /// </summary>
        public PrefColumn()
        {
            this.ColumnName = string.Empty;
            this.ColumnSize = 60;
        }

        public PrefColumn(string name, int size)
        {
            this.ColumnName = name;
            this.ColumnSize = size;
        }

        public string ColumnName { get; set; }

        public int ColumnSize { get; set; }

        /// <summary>
        /// Returns only the name, so converting an entry to a string gives its ColumnName and
        /// nothing else.
        /// </summary>
        public override string ToString()
        {
            return this.ColumnName;
        }
    }

    /// <summary>
    /// Orders entries by ColumnName alone with string.Compare, which is culture-sensitive and
    /// case-sensitive, and ignores ColumnSize. Both arguments must be non-null objects, though a
    /// null ColumnName sorts before any other name.
    /// </summary>
    public class PrefColumnComparar : System.Collections.Generic.IComparer<PrefColumn>
    {
        public PrefColumnComparar()
        { }

        public int Compare(PrefColumn x, PrefColumn y)
        {
            return string.Compare(x.ColumnName, y.ColumnName);
        }
    }


    /// <summary>
    /// The field initialisers are the defaults a new or failed load gets, because Load returns new
    /// Prefs() when reading fails. XmlSerializer also leaves fields whose elements are absent from
    /// the file at these values.
    /// </summary>
    [System.Serializable]
    public class Prefs
    {
        /// <summary>
        /// Static, so XmlSerializer does not write it; it holds the full settings path that the
        /// static constructor builds.
        /// </summary>
        public static string Filename;

        public int x = 0;
        public int y = 0;
        public int sizex = 0;
        public int sizey = 0;
        public bool trunctateLogs = true;
        public int truncateSize = 9265152; // 9MB
        public System.Collections.Generic.List<LoggerInfo> logsToView = new System.Collections.Generic.List<LoggerInfo>();
        public bool checkupdates = true;
        public bool monitorAuto = true;
        public bool refreshAuto = true;
        public int addlogError = 0;
        public int addlogType = 1;
        public string addlogFormat = string.Empty;
        public int refreshtimeout = 30;
        public bool defaultLogFormat = true;
        public int graphsizex = 0;
        public int graphsizey = 0;
        public bool scroll_last = false;
        public bool maximised = false;
        public bool cleancompressed = true;
        public bool statFull = false;
        public bool repFull = false;
        public bool graphFull = false;
        /// <summary>
        /// The Color properties below are XmlIgnore'd, so these ARGB integers are what actually
        /// persists; each property converts on every access.
        /// </summary>
        public int c1xx = System.Drawing.Color.Gray.ToArgb();
        public int c2xx = System.Drawing.Color.Blue.ToArgb();
        public int c3xx = System.Drawing.Color.Green.ToArgb();
        public int c4xx = System.Drawing.Color.Red.ToArgb();
        public int c5xx = System.Drawing.Color.Orange.ToArgb();
        public int ec1 = System.Drawing.Color.Red.ToArgb();
        public int ec2 = System.Drawing.Color.Maroon.ToArgb();
        public int ec3 = System.Drawing.Color.Plum.ToArgb();
        public int ec4 = System.Drawing.Color.DarkRed.ToArgb();
        public int ec5 = System.Drawing.Color.Orange.ToArgb();
        public int ec6 = System.Drawing.Color.Purple.ToArgb();
        public int ec7 = System.Drawing.Color.Green.ToArgb();
        public int ec8 = System.Drawing.Color.Gray.ToArgb();
        public int topNumber = 10;
        public int columnW1 = -1;
        public int columnW2 = -1;
        public int columnW3 = -1;
        public int columnW4 = -1;
        public int columnW5 = -1;
        public int columnW6 = -1;
        public int columnW7 = -1;
        public int columnW8 = -1;
        public int columnE_W1 = -1;
        public int columnE_W2 = -1;
        public int columnE_W3 = -1;
        public int columnE_W4 = -1;
        public int columnE_W5 = -1;
        public int columnE_W6 = -1;
        public int columnE_W7 = -1;
        public bool parseCustomColumns = false;
        public string font = string.Empty;
        public int selTab = -1;
        public bool useCity = false;
        public string Key;
        public string InstallID;
        /// <summary>
        /// Reads rebuild a Color from the stored ARGB value, which has the same channels but is not
        /// a named colour. C1xx == Color.Gray is false even at the default, while C1xx.ToArgb() ==
        /// Color.Gray.ToArgb() is true.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color C1xx
        {
            get { return System.Drawing.Color.FromArgb(this.c1xx); }
            set { this.c1xx = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color C2xx
        {
            get { return System.Drawing.Color.FromArgb(this.c2xx); }
            set { this.c2xx = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color C3xx
        {
            get { return System.Drawing.Color.FromArgb(this.c3xx); }
            set { this.c3xx = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color C4xx
        {
            get { return System.Drawing.Color.FromArgb(this.c4xx); }
            set { this.c4xx = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color C5xx
        {
            get { return System.Drawing.Color.FromArgb(this.c5xx); }
            set { this.c5xx = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color EC1
        {
            get { return System.Drawing.Color.FromArgb(this.ec1); }
            set { this.ec1 = value.ToArgb(); }
        }


        [XmlIgnore]
        public System.Drawing.Color EC2
        {
            get { return System.Drawing.Color.FromArgb(this.ec2); }
            set { this.ec2 = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color EC3
        {
            get { return System.Drawing.Color.FromArgb(this.ec3); }
            set { this.ec3 = value.ToArgb(); }
        }


        [XmlIgnore]
        public System.Drawing.Color EC4
        {
            get { return System.Drawing.Color.FromArgb(this.ec4); }
            set { this.ec4 = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color EC5
        {
            get { return System.Drawing.Color.FromArgb(this.ec5); }
            set { this.ec5 = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color EC6
        {
            get { return System.Drawing.Color.FromArgb(this.ec6); }
            set { this.ec6 = value.ToArgb(); }
        }

        [XmlIgnore]
        public System.Drawing.Color EC7
        {
            get { return System.Drawing.Color.FromArgb(this.ec7); }
            set { this.ec7 = value.ToArgb(); }
        }


        [XmlIgnore]
        public System.Drawing.Color EC8
        {
            get { return System.Drawing.Color.FromArgb(this.ec8); }
            set { this.ec8 = value.ToArgb(); }
        }

        /// <summary>
        /// As a public field it is written and read with the others, so LogColumn must itself be
        /// XML-serializable for the serializer to be built.
        /// </summary>
        public System.Collections.Generic.List<LogColumn> logColumns = new System.Collections.Generic.List<LogColumn>();

        public const string apachelogsviewFolder = "apachelogsview";

        // static constructor
        static Prefs()
        {
            // The next line takes this value as the last path segment and places it inside the
            // application-data subfolder given by b.ax(1156459508), the same subfolder
            // CreateDataFolder creates.
            Filename = b.ax(1156451485);
			Filename = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), b.ax(1156459508)), Filename);
        }

        // load prefs from file
        public static Prefs Load(string fname)
        {
            // A FileNotFoundException yields defaults silently. A missing folder raises
            // DirectoryNotFoundException instead, and a malformed file makes Deserialize throw
            // InvalidOperationException; both fall to the general catch, which logs and still
            // returns defaults.
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Prefs));
                using (System.IO.StreamReader reader = new System.IO.StreamReader(fname))
                {
                    var prefs = (Prefs)serializer.Deserialize(reader);
                    reader.Close();
                    return prefs;
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // file not found then new file - no message - not an error
                return new Prefs();
            }
            catch (System.Exception ex)
            {
                GARVEDEX.Common.Debug.Error(b.ax(1156451525) + ex.Message);
                return new Prefs();
            }
        }

        /// <summary>
        /// Creates the data folder in %appdata%
        /// </summary>
        /// <returns>success</returns>
        public static bool CreateDataFolder()
        {
            // The subfolder argument matches the static constructors, so the folder made here is
            // the one both settings paths point into. If Filename is already rooted, as the static
            // constructor builds it, Path.Combine returns it unchanged, so repeated calls do not
            // nest the folder.
            try
            {
                string folder = b.ax(1156459508);
                string appFolderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder);
                // CreateDirectory would also succeed on an existing folder; the check only skips
                // the call.
                if (!System.IO.Directory.Exists(appFolderPath))
                {
                    System.IO.Directory.CreateDirectory(appFolderPath);
                }
				// Update the Filename path
				Filename = System.IO.Path.Combine(appFolderPath, Filename);
            }
            catch (System.Exception ex)
            {
                // Any failure, for example creating the folder, is logged and reported as false.
                GARVEDEX.Common.Debug.Error(b.ax(1156451469) + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retires the settings file rather than deleting it. It clears two companion names, then
        /// moves Filename onto the backup name that Save also uses, so a later Load of Filename
        /// finds no file and returns defaults.
        /// </summary>
        public static void DeletePrefs()
        {
            try
            {
                // File.Move fails when the destination exists, so the old backup has to go first.
                // Each delete has its own catch so that one failure does not stop the move.
                try
                {
                    System.IO.File.Delete(Filename + b.ax(1156451567));
                }
                catch {
                }
            
                try
                {
                    System.IO.File.Delete(Filename + b.ax(1156451538));
                }
                catch{ }

                // If Filename does not exist, Move throws and the outer catch swallows it, so only
                // the two deletes take effect.
                System.IO.File.Move(Filename, Filename + b.ax(1156451567));

            }
            catch {}
        }

        // save prefs to file
        public static bool Save(string fname, Prefs p)
        {
            try
            {
                // Delete-then-copy is needed because File.Copy without the overwrite flag throws
                // when the backup exists; File.Delete does not throw for a missing file. Backup
                // failures are swallowed so the save still goes ahead.
                if (System.IO.File.Exists(fname))
                {
                    string bak = fname + b.ax(1156451567);
                    System.IO.File.Delete(bak);
                    System.IO.File.Copy(fname, bak);
                }
            }
            catch { }

            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Prefs));
                // StreamWriter truncates or creates fname before anything is written, so a failure
                // during serialization can leave a partial file. The copy made above then remains
                // the last complete one.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fname))
                {
                    serializer.Serialize(writer, p);
                    writer.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Failure is logged and returned as false instead of thrown.
                GARVEDEX.Common.Debug.Error(b.ax(1156451632) + ex.Message);
                return false;
            }
            return true;
        }

    }

    /// <summary>
    /// Columns must stay sorted by PrefColumnComparar, because AddColumn and GetColumnSize find
    /// entries with List.BinarySearch. Load and Save sort it, but entries added straight to the
    /// public list bypass that order until the next sort.
    /// </summary>
    [System.Serializable]
    public class PrefsColumns
    {
        public static string Filename;
        public System.Collections.Generic.List<PrefColumn> Columns;
        private const string apachelogsviewFolder = "apachelogsview";

        // static constructor
        static PrefsColumns()
        {
            Filename = b.ax(1156451619);
			Filename = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), b.ax(1156459508)), Filename);
        }

        public PrefsColumns()
        {
            this.Columns = new System.Collections.Generic.List<PrefColumn>();
        }

        /// <summary>
        /// When the name is absent, BinarySearch returns the bitwise complement of the insertion
        /// point, so ~inlist keeps the order: with names [Date, Host], adding Agent gives -1, ~(-1)
        /// = 0, and Agent goes first. A name already present has its entry replaced and the method
        /// returns false; true means a new column was added.
        /// </summary>
        public bool AddColumn(string name, int size)
        {
            int inlist = this.Columns.BinarySearch(new PrefColumn(name, size), new PrefColumnComparar());
            if (inlist < 0)
            {
                PrefColumn col = new PrefColumn(name, size);
                this.Columns.Insert(~inlist, col);
                return true;
            }
            this.Columns[inlist] = new PrefColumn(name, size);
            return false;
        }

        public void ClearColumns()
        {
            this.Columns.Clear();
        }

        /// <summary>
        /// The probe's size of 50 plays no part, since the comparer looks only at names; -1 signals
        /// a name that is not stored. Load does not remove duplicate names, and with duplicates
        /// BinarySearch may return any one of them.
        /// </summary>
        public int GetColumnSize(string name)
        {
            var pc = new PrefColumn(name, 50);
            int inlist = this.Columns.BinarySearch(pc, new PrefColumnComparar());
            if (inlist >= 0)
            {
                return this.Columns[inlist].ColumnSize;
            }
            return -1;
        }

        // load prefs from file
        public static PrefsColumns Load(string fname)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(PrefsColumns));
                using (System.IO.StreamReader reader = new System.IO.StreamReader(fname))
                {
                    var prefs = (PrefsColumns)serializer.Deserialize(reader);
                    reader.Close();
                    // Sorting after deserialization restores the order BinarySearch needs, even if
                    // the file was edited or written unsorted.
                    prefs.Columns.Sort(new PrefColumnComparar());
                    return prefs;
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // file not found then new file - no message - not an error
                return new PrefsColumns();
            }
            catch (System.Exception ex)
            {
                GARVEDEX.Common.Debug.Error(b.ax(1156458694) + ex.Message);
                return new PrefsColumns();
            }
        }

        // save prefs to file
        public static bool Save(string fname, PrefsColumns p)
        {
            try
            {
                if (System.IO.File.Exists(fname))
                {
                    string bak = fname + b.ax(1156451567);
                    System.IO.File.Delete(bak);
                    System.IO.File.Copy(fname, bak);
                }
            }
            catch { }

            try
            {
                // Sorting before writing keeps the stored file in name order; it also reorders the
                // caller's list in place.
                p.Columns.Sort(new PrefColumnComparar());
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(PrefsColumns));
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fname))
                {
                    serializer.Serialize(writer, p);
                    writer.Close();
                }
            }
            catch (System.Exception ex)
            {
                GARVEDEX.Common.Debug.Error(b.ax(1156451613) + ex.Message);
                return false;
            }
            return true;
        }

    }


}
