using System;
using System.IO;
using System.Runtime.InteropServices;
using GARVEDEX.Parser;

namespace ApacheLogsView
{
    internal static class Utilities
    {
        /// <summary>Set by the /lowmemory switch: memory is collected more often.</summary>
        public static bool LowMemory;

        [DllImport("kernel32.dll")]
        static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        public static void FreeMem(bool force)
        {
            if (LowMemory)
                System.GC.Collect();

            // The working set is trimmed on 64-bit, in low memory mode, or when forced; failures
            // (no kernel32 under Mono included) are ignored.
            if ((IntPtr.Size == 8) || (LowMemory) || (force))
            {
                try
                {
                    System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();

                    // Passing -1 for both sizes asks Windows to trim the process working set.
                    SetProcessWorkingSetSize(proc.Handle, -1, -1);
                    proc.Dispose();
                    proc = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>Makes a CSV field (RFC 4180).</summary>
        public static string CSVEscape(string value)
        {
            return GARVEDEX.Common.CsvUtil.Escape(value);
        }

        public static string GetDomain(string url)
        {
            return RequestHelper.ExtractDomainNameFromURL(url);
        }

        /// <summary>The program's data folder (Prefs.CreateDataFolder), where prefs are kept.</summary>
        public static string GetDataFolder()
        {
            return Path.GetDirectoryName(Prefs.Filename);
        }
    }
}
