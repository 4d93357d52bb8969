/*
 * Keeps a history of remote log locations and saves and loads it as XML under the user's
 * ApplicationData folder. Each FtpHistory entry holds a path, host, user, port, protocol number
 * and a password that is stored only in encrypted form; GetPassword turns it back into plain text.
 * FtpHistoryList wraps the entries, and its static Load and Save take a file name, normally the
 * static Filename.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

using GARVEDEX.Parser;

namespace ApacheLogsView
{
    [Serializable]
    public sealed class FtpHistory
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild entries. The defaults are
        /// port 21 and protocol 0, with empty strings everywhere else.
        /// </summary>
        public FtpHistory()
        {
            FullPath = String.Empty;
            Host = String.Empty;
            User = String.Empty;
            Pass = String.Empty;
            Port = 21;
            Protocol = ProtocolConstants.PROTOCOL_FTP;
        }

        public FtpHistory(String path, String host, String user, String pass, int port, int protocol)
        {
            FullPath = path;
            Host = host;
            User = user;
            try
            {
                // A blank password leaves Pass null, and an encryption failure sets it to empty.
                // GetPassword returns an empty string in both cases.
                if (!String.IsNullOrWhiteSpace(pass))
                    Pass = StringCipher.Encrypt(pass, StringCipher.Passphrase);
            }
            catch
            {
                Pass = String.Empty;
            }
            Port = port;
            Protocol = protocol;
        }

        public String FullPath
        {
            get;
            set;
        }

        public String Host
        {
            get;
            set;
        }

        public String User
        {
            get;
            set;
        }

        public String Pass
        {
            get;
            set;
        }

        /// <summary>
        /// Decrypts with the same passphrase the constructor encrypts with, so anything assigned to
        /// Pass directly must already be encrypted.
        /// </summary>
        public String GetPassword()
        {
            if (!String.IsNullOrWhiteSpace(this.Pass))
            {
                return StringCipher.Decrypt(this.Pass, StringCipher.Passphrase);
            }

            return String.Empty;
        }

        public int Port
        {
            get;
            set;
        }

        public int Protocol
        {
            get;
            set;
        }

        public override string ToString()
        {
            string pre = Protocol == ProtocolConstants.PROTOCOL_FTP ? "ftp://" : "sftp://";
            return pre + User + "@" + Host + ":" + Port.ToString() + "/" + FullPath;
        }
    };

    [Serializable]
    public class FtpHistoryList
    {
        public static String Filename = "ftpHistory.xml";

        const string apachelogsviewFolder = "apachelogsview";

        /// <summary>
        /// The field initializer runs before this body, so Filename changes once per process from
        /// the bare name to ApplicationData\apachelogsview\ftpHistory.xml. The folder itself is not
        /// created here.
        /// </summary>
        static FtpHistoryList()
        {
            String apachelogsviewPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), apachelogsviewFolder);
            FtpHistoryList.Filename = System.IO.Path.Combine(apachelogsviewPath, FtpHistoryList.Filename); ;
        }

        public FtpHistoryList()
	    {
            // inizializza la lista
            History = new List<FtpHistory>();
	    }

        public List<FtpHistory> History
        {
            get;
            private set;
        }

        /// <summary>
        /// Every exception, not only a missing file, is answered with a new empty list, so a caller
        /// always gets a list back.
        /// </summary>
        public static FtpHistoryList Load(string fname)
        {
            try
            {
                var ser = new XmlSerializer(typeof(FtpHistoryList));
                using (var tr = new StreamReader(fname))
                {
                    FtpHistoryList pm = (FtpHistoryList)ser.Deserialize(tr);
                    tr.Close();
                    return pm;
                }
            }
            catch (FileNotFoundException)
            {
                // in questo caso la history non esiste
                // quindi creo una lista nuova
                return new FtpHistoryList();
            }
            catch (Exception)
            {
                // errore durante il caricamento della history,
                // creo una lista nuova
                return new FtpHistoryList();
            }
        }

        /// <summary>
        /// A failed delete of the old file is ignored. The result is false only when creating the
        /// writer or serializing throws.
        /// </summary>
        public static bool Save(string fname, FtpHistoryList h)
        {
            try
            {
                if (File.Exists(fname))
                    File.Delete(fname);
            }
            catch
            {
            }

            try
            {
                var ser = new XmlSerializer(typeof(FtpHistoryList));
                using (var tr = new StreamWriter(fname))
                {
                    ser.Serialize(tr, h);
                    tr.Close();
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
