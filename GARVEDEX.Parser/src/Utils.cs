using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace GARVEDEX.Parser
{
    // What to do in include, exclude, count reports if the result in not found
    public enum IncludeExcludeIgnore
    {
        Include = 1,
        Exclude = -1,
        Ignore = 0,
        IncludeRegex = +2,
        ExcludeRegex = -2,
    }

    public enum DummyListViewMode
    {
        All, // show all listview items must be first item as less than mode is .All
        Filter, // filter to find in the end of the request (days are today/yesterday..)
        Sort, // show all items when sorted
        None, // show only one item, used when listview is refreshed (default startup state)
    }

    /// <summary>
    /// Different format of the web server's error.log
    /// </summary>
    public enum ErrorLogType
    {
        /// <summary>
        /// Apache version 2.2 and previous ie: [Wed Apr 30 06:11:22 2014] [error] message
        /// </summary>
        Apache22,
        /// <summary>
        /// Apache version 2.4 and above ie: [Mon Aug 25 11:39:41.521443 2014] [access_compat:error] [pid 13612] [client ip:port] AH01797: message
        /// </summary>
        Apache24,
        /// <summary>
        /// Nginx error log
        /// </summary>
        Nginx,
        /// <summary>
        /// Not Available
        /// </summary>
        NA
    }

    /// <summary>
    /// LoggerInfo.logtype values set from the format, as the program reads them: 0 access log,
    /// 1 Apache 2.2 error log, 4 Apache 2.4 error log, 5 nginx error log; 2 (W3C), 6 and 7 are set as numbers.
    /// </summary>
    public static class LogType
    {
        public const int IIS_ELF = 0, APP_LOG4NET = 1, NCSA_COMMON_APACHE = 4, APP_LOG4J = 5;
    }

    /// <summary>
    /// Status text for different status codes in status bar
    /// </summary>
    public static class StatusToolStripCodes
    {
        public static string[] AccessCodes = { b.ax(1156477452), b.ax(1156477542), b.ax(1156477533), b.ax(1156477516), b.ax(1156477627), b.ax(1156477597), b.ax(1156477681), b.ax(1156477673), b.ax(1156477647), b.ax(1156477753), b.ax(1156477714), b.ax(1156477809), b.ax(1156477776), b.ax(1156477769), b.ax(1156477857), b.ax(1156477850), b.ax(1156477936), b.ax(1156477934), b.ax(1156477901), b.ax(1156476960), b.ax(1156476938), b.ax(1156477038), b.ax(1156477019), b.ax(1156477108), b.ax(1156477096), b.ax(1156477064), b.ax(1156477141), b.ax(1156477238), b.ax(1156477201), b.ax(1156477285), b.ax(1156477252), b.ax(1156477349), b.ax(1156477328), b.ax(1156477429), b.ax(1156477399), b.ax(1156478516), b.ax(1156478488), b.ax(1156478576), b.ax(1156478554), b.ax(1156478631), b.ax(1156478622), b.ax(1156478602), b.ax(1156478700), b.ax(1156478670), b.ax(1156478760), b.ax(1156478721), b.ax(1156478819), b.ax(1156478811), b.ax(1156478907), b.ax(1156478879), b.ax(1156458669), b.ax(1156458628) };
        public static string[] ErrorCodes = { b.ax(1156478950), b.ax(1156478955), b.ax(1156478936), b.ax(1156478924), b.ax(1156478001), b.ax(1156477989), b.ax(1156477995), b.ax(1156477983), b.ax(1156458640), b.ax(1156458628) };
    }

    public enum LogColumnDef
    {
        // it acts like bit flags so do not change order
        Unknown         =  1,   // Included for unknown matches
        HOST            =  2,
        LOGNAME         =  4,
        USER            =  8,
        DATE            = 16,
        REQUEST         = 32,
        STATUS          = 64,
        SIZE            =128,
        REFERER         =256,
        USERAGENT       =512,
        VIRTUALHOST     =1024,
        TIMETAKEN       =2048,
        COUNTRY         =4096,
        BYTESSENT       =8192,
        BYTESREC        = 16384,
        BYTESTRAN       = 32768,
        CITY            = 65536
    }

    public enum LogLineComponents
    {
        Unknown = 0,
        HOST = 1,
        LOGNAME = 2,
        USER = 3,
        TIME = 4, // [10:00:51 -0200] - non-combined access.log
        DATE = 5,
        REQUEST1 = 6,
        REQUEST2 = 7, // GET /shock-full-of-drugs.jpg HTTP/1.0 - non-combined access.log
        REQUEST3 = 8,
        STATUS = 9,
        STATUS2 = 10, //404 - non-combined access.log
        SIZE = 11,
        REFERER = 13,
        USERAGENT = 14,
        VIRTUALHOST = 15,
        TIMETAKEN = 16, //'837636 microseconds' - non-combined access.log
        UnknownQuotes = 17,
        DateSimpleQuotes = 18, //2022-10-08 11:48:46 - access.log
        HOST2 = 19,
        HOSTXFF = 20,
        HOSTXFF2 = 21,
        REQUEST_ADD = 22,
        REFERER_NQ = 23,
        USERAGENT_NQ = 24,
        BYTESSENT = 25,
        BYTESREC = 26,
        BYTESTRAN = 27,
        TIMETAKEN_MS = 28,
        REQUEST_METHOD = 29,
        URL_REQ = 30, // /admin/component/articles.php
        TIME_UNIVERSAL = 31, // 14:04:01
        HOST_PORT = 32,
        DateSimple = 33,
        TIMETAKEN_COMB = 34,
        TIME_Quotes = 35,
        TIME_Brackets = 36,
    }

    public static class StringCipher
    {
        // This constant is used to determine the keysize of the encryption algorithm in bits.
        // We divide this by 8 within the code below to get the equivalent number of bytes.
        private const int Keysize = 256;

        // The pass phrase the program encrypts remote passwords with (MainForm.LogsAndTabs.cs).
        public const string Passphrase = "<REMOTE_PASSWORD_KEY>";

        private static readonly byte[] InitVectorBytes = System.Text.Encoding.ASCII.GetBytes(b.ax(1156477964).PadRight(16)); // the hidden IV text is 16 characters; its placeholder is padded to that

        public static string Encrypt(string plainText, string passPhrase = "PASSPHRASE_PLACEHOLDER")
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            using (var password = new PasswordDeriveBytes(passPhrase, null))
            {
                byte[] keyBytes = password.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Mode = CipherMode.CBC;
                    using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, InitVectorBytes))
                    {
                        using (var memoryStream = new System.IO.MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                cryptoStream.FlushFinalBlock();

                                return Convert.ToBase64String(memoryStream.ToArray());

                            }
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase = "PASSPHRASE_PLACEHOLDER")
        {
            var allCipherTextBytes = Convert.FromBase64String(cipherText);
            using (var password = new PasswordDeriveBytes(passPhrase, null))
            {
                byte[] keyBytes = password.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Mode = CipherMode.CBC;
                    using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, InitVectorBytes))
                    {
                        using (var memoryStream = new System.IO.MemoryStream(allCipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                var plainTextBytes = new byte[allCipherTextBytes.Length];
                                var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                return System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public struct LVITEM
    {
        public int mask;
        public int iItem;
        public int iSubItem;
        public int state;
        public int stateMask;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
        public string pszText;
        public int cchTextMax;
        public int iImage;
        public IntPtr lParam;

        // These are available in Common Control version 6.0
        public int iIndent;
        public int iGroupId;
        public int cColumns;
        public IntPtr puColumns;
    };

    // Win32 list-view values used with SendMessage (commctrl.h).
    internal static class ListViewMessages { public const int LVM_SETITEMSTATE = 0x102B; }
    internal static class ListViewItemFlags { public const int LVIF_STATE = 0x8; }
    internal static class ListViewItemStates { public const int SELECTED = 0x2; }
}
