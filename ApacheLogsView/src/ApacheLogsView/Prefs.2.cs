/*
 * Holds the application's saved settings and reads and writes them as XML through XmlSerializer.
 * The static constructor creates an apachelogsview folder under the user's application-data folder
 * if needed and turns Filename into a full path inside it, before any use of Prefs. Colors live in
 * ARGB int fields, which are what gets saved; the matching Color properties convert on every
 * access and are excluded with XmlIgnore. Load falls back to defaults on any failure and Save
 * reports failure as false, so neither throws. logsToView carries the saved fields of each
 * LoggerInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ApacheLogsView {
	[Serializable]
	public class Prefs {
		private const string apachelogsviewFolder = "apachelogsview";
		public static string Filename = "conff.xml";
		public int x, y, sizex, sizey;
		public bool maximised;
		public bool scroll_last, statFull;
		public string Key;
		public List<LoggerInfo> logsToView = new List<LoggerInfo>();
		public bool trunctateLogs = true;
		public int truncateSize = 4145152;
		public bool checkupdates = true;
		public bool monitorAuto = true;
		public int refreshtimeout = 30;
		public bool defaultLogFormat = true;
		public bool cleancompressed = true;
		public int topNumber = 10;
		public int c1xx = Color.Gray.ToArgb();
		public int c2xx = Color.Blue.ToArgb();
		public int c3xx = Color.Green.ToArgb();
		public int c4xx = Color.Red.ToArgb();
		public int c5xx = Color.Orange.ToArgb();
		public int ec1 = Color.Red.ToArgb();
		public int ec2 = Color.Maroon.ToArgb();
		public int ec3 = Color.Plum.ToArgb();
		public int ec4 = Color.DarkRed.ToArgb();
		public int ec5 = Color.Orange.ToArgb();
		public int ec6 = Color.Purple.ToArgb();
		public int ec7 = Color.Green.ToArgb();
		public int ec8 = Color.Gray.ToArgb();
		public int columnW1 = -1;
		public int columnW2 = -1;
		public int columnW3 = -1;
		public int columnW4 = -1;
		public int columnW5 = -1;
		public int columnW6 = -1;
		public int columnW7 = -1;
		public int columnW8 = -1;
		public int selTab = -1;

		/// <summary>
		/// Reading back a named color gives an equal ARGB value, but
		/// Color.FromArgb(Color.Red.ToArgb()) is not == Color.Red, since Color equality also
		/// compares the name.
		/// </summary>
		[XmlIgnore()]
		public Color C1xx { get { return Color.FromArgb(c1xx); } set { c1xx = value.ToArgb(); } }

		[XmlIgnore()]
		public Color C2xx { get { return Color.FromArgb(c2xx); } set { c2xx = value.ToArgb(); } }

		[XmlIgnore()]
		public Color C3xx { get { return Color.FromArgb(c3xx); } set { c3xx = value.ToArgb(); } }

		[XmlIgnore()]
		public Color C4xx { get { return Color.FromArgb(c4xx); } set { c4xx = value.ToArgb(); } }

		[XmlIgnore()]
		public Color C5xx { get { return Color.FromArgb(c5xx); } set { c5xx = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC1 { get { return Color.FromArgb(ec1); } set { ec1 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC2 { get { return Color.FromArgb(ec2); } set { ec2 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC3 { get { return Color.FromArgb(ec3); } set { ec3 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC4 { get { return Color.FromArgb(ec4); } set { ec4 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC5 { get { return Color.FromArgb(ec5); } set { ec5 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC6 { get { return Color.FromArgb(ec6); } set { ec6 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC7 { get { return Color.FromArgb(ec7); } set { ec7 = value.ToArgb(); } }

		[XmlIgnore()]
		public Color EC8 { get { return Color.FromArgb(ec8); } set { ec8 = value.ToArgb(); } }

		static Prefs() {
			// ApplicationData is the per-user application data folder.
			string exePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string apacheDir = Path.Combine(exePath, apachelogsviewFolder);
			if (!Directory.Exists(apacheDir))
				Directory.CreateDirectory(apacheDir);
			// Filename becomes an absolute path, so callers passing Prefs.Filename read and write
			// inside that folder.
			Prefs.Filename = Path.Combine(apacheDir, Prefs.Filename);
		}

		public static Prefs Load(string fname) {
			try {
				XmlSerializer serializer = new XmlSerializer(typeof(Prefs));
				StreamReader fs = new StreamReader(fname);
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTD processing is refused and no resolver is set, so a document type declaration
				// in the file makes reading fail and no external resource is fetched.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				XmlReader reader = XmlReader.Create(fs, settings);
				Prefs loadPrefs = (Prefs)serializer.Deserialize(reader);
				fs.Close();
				return loadPrefs;
			} catch (FileNotFoundException) {
				return new Prefs();
			} catch (Exception) {
				return new Prefs();
			}
		}

		/// <summary>
		/// The StreamWriter creates or overwrites fname; any exception is turned into false.
		/// </summary>
		public static bool Save(string fname, Prefs p) {
			try {
				XmlSerializer serializer = new XmlSerializer(typeof(Prefs));
				StreamWriter sw = new StreamWriter(fname);
				serializer.Serialize(sw, p);
				sw.Close();
			} catch (Exception) {
				return false;
			}
			return true;
		}
	}
}
