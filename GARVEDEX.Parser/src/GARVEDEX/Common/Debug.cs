/*
 * Writes timestamped, level-tagged trace lines only if a TextWriterTraceListener or subclass was
 * registered when the class was first used. The check runs once in the static constructor, so
 * listeners added later never turn output on.
 */
using System;
using System.Diagnostics;

namespace GARVEDEX.Common {
    public enum DEBUG_TYPE { INFO, ERROR, WARN }
    public static class Debug {
        private static Boolean enabled;
        static Debug() {
            // check trace listeners trace for console writes
            if (Trace.Listeners != null) {
                foreach (Object listener in Trace.Listeners) {
                    if (listener is TextWriterTraceListener) {
                        enabled = true;
                        break;
                    }
                }
            }
        }
        public static Boolean Enabled {
            get { return enabled; }
        }
        /// <summary>
        /// Each of the three writers does nothing when no such listener was found.
        /// </summary>
        public static void Info(string msg) {
            if (enabled)
                Trace.WriteLine(PrepareForTracing(DEBUG_TYPE.INFO, ref msg));
        }
        public static void Error(string msg) {
            if (enabled)
                Trace.WriteLine(PrepareForTracing(DEBUG_TYPE.ERROR, ref msg));
        }
        public static void Warn(string msg) {
            if (enabled)
                Trace.WriteLine(PrepareForTracing(DEBUG_TYPE.WARN, ref msg));
        }
        /// <summary>
        /// Builds 'timestamp [LEVEL] [thread] message'. INFO and WARN get an extra space so
        /// messages line up with ERROR. The thread id has at least two digits, so thread 7 shows as
        /// 07.
        /// </summary>
        private static String PrepareForTracing(DEBUG_TYPE type, ref String msg) {
            switch (type) {
                case DEBUG_TYPE.INFO:
                    return DateTime.Now.ToString() + " [INFO]  [" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("00") + "] " + msg;
                case DEBUG_TYPE.ERROR:
                    return DateTime.Now.ToString() + " [ERROR] [" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("00") + "] " + msg;
                case DEBUG_TYPE.WARN:
                    return DateTime.Now.ToString() + " [WARN]  [" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("00") + "] " + msg;
                default:
                    return String.Empty;
            }
        }
    }
}
