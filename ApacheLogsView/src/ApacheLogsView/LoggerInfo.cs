/*
 * Describes one log source: its file, its format string and the filter and reading state kept
 * while it is shown. XmlSerializer saves only filename, format, readAll, errorLog, logtype and
 * split; every other member is XmlIgnore or private and exists only at run time. Formats and
 * LLC_Formats lazily split format on split and map each token to a LogLineComponents value,
 * caching both arrays. After changing format, ResetFormats must be called so the caches are
 * rebuilt. logtype is 1 for the error-log pattern, 2 for "W3C" and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ApacheLogsView {
	[Serializable]
	public class LoggerInfo {
		public string filename, format;
		public bool readAll = true;
		public bool errorLog;
		public int logtype;

		[XmlIgnore()]
		public DateTime dtStart = DateTime.Now, dtEnd = DateTime.Now;

		[XmlIgnore()]
		public List<LogLine> loglines = new List<LogLine>();

		[XmlIgnore()]
		public bool compressed;
		[XmlIgnore()]
		public string filtercode = "", filterip = "";
		[XmlIgnore()]
		private string[] _formats;
		[XmlIgnore()]
		private LogLineComponents[] _llc_formats;

		[XmlIgnore()]
		public string[] Formats {
			get {
				if (_formats == null) {
					// When split is not a space, backslash-quote pairs are removed from each
					// token, so \"%r\" becomes %r.
					_formats = format.Split(split);
					if (split != ' ')
						for (int i = 0; i < _formats.Length; i++)
							_formats[i] = _formats[i].Replace("\\\"", "");
				}
				return _formats;
			}
		}

		[XmlIgnore()]
		public LogLineComponents[] LLC_Formats {
			get {
				if (_llc_formats == null) {
					// Reading Formats first fills _formats, which the loop then indexes directly.
					// With the default format, splitting on spaces gives seven tokens mapped to
					// HOST, LOGNAME, USER, TIME, REQUEST2, STATUS2 and SIZE.
					_llc_formats = new LogLineComponents[Formats.Length];
					for (int i = 0; i < _formats.Length; i++) {
						// Apache tokens and W3C field names share one mapping, e.g. %h and c-ip
						// both give HOST; quoted "%r" gives REQUEST2 while bare %r gives REQUEST1;
						// any unlisted token gives Unknown.
						switch (_formats[i]) {
							case "%h": _llc_formats[i] = LogLineComponents.HOST; break;
							case "%l": _llc_formats[i] = LogLineComponents.LOGNAME; break;
							case "%u": _llc_formats[i] = LogLineComponents.USER; break;
							case "%t": _llc_formats[i] = LogLineComponents.TIME; break;
							case "%r": _llc_formats[i] = LogLineComponents.REQUEST1; break;
							case "\"%r\"":
								_llc_formats[i] = LogLineComponents.REQUEST2; break;
							case "%s": _llc_formats[i] = LogLineComponents.STATUS; break;
							case "%>s": _llc_formats[i] = LogLineComponents.STATUS2; break;
							case "%b": _llc_formats[i] = LogLineComponents.SIZE; break;
							case "%{Referer}i": _llc_formats[i] = LogLineComponents.REFERER; break;
							case "%{User-Agent}i": _llc_formats[i] = LogLineComponents.USERAGENT; break;
							case "%v": _llc_formats[i] = LogLineComponents.VIRTUALHOST; break;
							case "date": _llc_formats[i] = LogLineComponents.DATE; break;
							case "time": _llc_formats[i] = LogLineComponents.TIME; break;
							case "cs-method": _llc_formats[i] = LogLineComponents.REQUEST1; break;
							case "cs-uri-stem": _llc_formats[i] = LogLineComponents.REQUEST2; break;
							case "cs-uri-query": _llc_formats[i] = LogLineComponents.REQUEST3; break;
							case "cs-username": _llc_formats[i] = LogLineComponents.USER; break;
							case "c-ip": _llc_formats[i] = LogLineComponents.HOST; break;
							case "cs(User-Agent)": _llc_formats[i] = LogLineComponents.USERAGENT; break;
							case "cs(Referer)": _llc_formats[i] = LogLineComponents.REFERER; break;
							case "sc-bytes": _llc_formats[i] = LogLineComponents.SIZE; break;
							case "sc-status": _llc_formats[i] = LogLineComponents.STATUS; break;
							default: _llc_formats[i] = LogLineComponents.Unknown; break;
						}
					}
				}
				return _llc_formats;
			}
		}


		/// <summary>
		/// XmlSerializer needs this parameterless constructor; the default Apache format set here
		/// is replaced by any saved format during deserialization.
		/// </summary>
		public LoggerInfo() {
			log_position = 0;
			loglines = new List<LogLine>();
			format = "%h %l %u %t \"%r\" %>s %b";
		}

		public LoggerInfo(string f, long lp) {
			filename = f;
			log_position = lp;
			loglines = new List<LogLine>();
			format = "%h %l %u %t \"%r\" %>s %b";
			logtype = 0;
		}

		public LoggerInfo(string f, long lp, string format) {
			filename = f;
			log_position = lp;
			loglines = new List<LogLine>();
			this.format = format;
			// Only these exact strings change the type; any other format keeps logtype 0 and
			// errorLog false.
			if (this.format == "[Date] [Code] [IP Address] Msg") {
				errorLog = true;
				logtype = 1;
			} else if (this.format == "W3C")
				logtype = 2;
		}

		/// <summary>
		/// Clearing both caches makes the next Formats or LLC_Formats read parse the new string.
		/// </summary>
		public void ResetFormats(string formats) {
			format = formats;
			_formats = null;
			_llc_formats = null;
		}

		[XmlIgnore()]
		public long log_position;
		[XmlIgnore()]
		public DummyListView lv;

		[XmlIgnore()]
		public bool filtermode;

		[XmlIgnore()]
		public int filtermodecode;
		[XmlIgnore()]
		public byte filterrtype;
		[XmlIgnore()]
		public bool addReferer, addUserAgent;
		/// <summary>
		/// Unlike the neighboring fields, split is saved with the settings, and it decides how
		/// Formats tokenizes format.
		/// </summary>
		public char split = ' ';
		[XmlIgnore()]
		public string strdtstart = string.Empty;
	}
}
