using System;
using System.Windows.Forms;
using System.IO;

namespace ApacheLogsView {
	public partial class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Checks whether the first line of a file is an error log entry
		/// </summary>
		/// <param name="filename">log file name
		/// </param>
		internal bool IsErrorLog(string filename)
		{
			try
			{
				// The file is opened with FileShare.ReadWrite so that a log the server still holds
				// open for writing can be read; any failure here, including an empty file, returns
				// false.
				FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read,FileShare.ReadWrite, BUFF_SIZE, FileOptions.None);
				StreamReader sr = new StreamReader(fs);
                bool iseror = false;
				string line = sr.ReadLine();
				if(line.IndexOf('[') == 0) {
					iseror = true;
				}
				// Only the parse result decides the answer; the bracket test above is overwritten
				// either way.
				LogLine ll = parseErrorLogEntry(ref line)	;
				if(ll == null) {
					iseror = false;
				}
				else  {
					iseror = true;
				}
				fs.Close();
				fs.Dispose();
				return iseror;
			}
			catch (Exception) {
				return false;
			}
		}
		private delegate void UpdateUIDelegate(int code, string msg);
	}
}
