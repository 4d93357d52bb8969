/*
 * Helper classes that carry a form reference plus captured data into a single parameterless
 * method_0, which turns parsed LogLine lists or per-IP counts into report or graph output. Two of
 * them sum LogLine.size into BandwidthCount entries keyed by hour or by day and pass the
 * dictionary to method_38 with an .rdlc report name. One looks up a host string for each IP in
 * parallel and shows a text table, one builds a BehaviourFlow graph file and starts an external
 * drawing program, and one forwards a LoggerInfo to method_13. Form calls go through Invoke with
 * the GDelegate types so they run on the form's UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARVEDEX.Parser;

namespace ApacheLogsView
{
    public sealed partial class MainForm : Form
    {
		// Delegates
        public delegate void GDelegate1(System.Windows.Forms.Cursor cursor_0);
        /// <summary>
        /// Signature for calls taking two strings. Error and empty-result paths pass a message text
        /// and a caption.
        /// </summary>
        public delegate void GDelegate2(string string_0, string string_1);
        private delegate void Delegate0(int int_0, string string_0);

        private sealed partial class Class83
        {
            /// <summary>
            /// Hourly bandwidth report limited to lines between dateTime_0 and dateTime_1, both
            /// ends included.
            /// </summary>
            internal void method_0()
            {
                Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
                try
                {
                    mainForm_0.Invoke(new MainForm.GDelegate1(mainForm_0.method_32), new object[] { Cursors.AppStarting });
                    foreach (LogLine line in list_0)
                    {
                        if (line.dt >= dateTime_0 && line.dt <= dateTime_1)
                        {
                            int size = line.size;
                            // The key drops minutes and seconds but sets the second to 1, so
                            // 14:37:22 and 14:59:59 on the same day both become 14:00:01. The
                            // entry for an hour is created on first use and grows with each later
                            // line.
                            DateTime hour = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day, line.dt.Hour, 0, 1);
                            ReportCount existing = null;
                            counts.TryGetValue(hour, out existing);
                            // The `as` cast gives null when there is no entry, so the first line
                            // of each hour creates its BandwidthCount at zero before adding its
                            // size.
                            BandwidthCount bandwidth = existing as BandwidthCount;
                            if (bandwidth == null)
                            {
                                bandwidth = new BandwidthCount(hour, 0);
                                counts.Add(hour, bandwidth);
                            }
                            bandwidth.IncrementBW(size);
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
                    mainForm_0.Invoke(new MainForm.GDelegate2(mainForm_0.method_33), new object[] { Class92.smethod_96() + "\r\n\r\n" + ex.Message, Class92.smethod_99() });
                    // Returning here still runs the finally block, so the cursor is reset even
                    // after a failure.
                    return;
                }
                finally
                {
                    mainForm_0.Invoke(new MainForm.GDelegate1(mainForm_0.method_32), new object[] { Cursors.Default });
                }
                if (counts.Count == 0)
                {
                    mainForm_0.Invoke(new MainForm.GDelegate2(mainForm_0.method_33), new object[] { Class92.smethod_129(), "Apache Logs Viewer" });
                    return;
                }
                // More than 48 hourly buckets, or two days of full hours, aborts with a message
                // instead of building the report.
                if (counts.Count > 48)
                {
                    mainForm_0.Invoke(new MainForm.GDelegate2(mainForm_0.method_33), new object[] { Class92.smethod_56(), "Apache Logs Viewer" });
                    return;
                }
                mainForm_0.method_38(counts, "ApacheLogsView.ReportBandwidthHour.rdlc", Class92.smethod_148(), "BandwidthCount", false);
            }
        }

        private sealed class Class84
        {
            public List<LogLine> list_0;
            public MainForm mainForm_0;

            /// <summary>
            /// Daily bandwidth report over every line in list_0, with no date filter and no limit
            /// on the number of days.
            /// </summary>
            internal void method_0()
            {
                Dictionary<DateTime, ReportCount> counts = new Dictionary<DateTime, ReportCount>();
                try
                {
                    mainForm_0.Invoke(new MainForm.GDelegate1(mainForm_0.method_32), new object[] { Cursors.AppStarting });
                    foreach (LogLine line in list_0)
                    {
                        int size = line.size;
                        // Truncating to midnight makes all lines from one calendar day share a
                        // key.
                        DateTime day = new DateTime(line.dt.Year, line.dt.Month, line.dt.Day);
                        ReportCount existing = null;
                        counts.TryGetValue(day, out existing);
                        BandwidthCount bandwidth = existing as BandwidthCount;
                        if (bandwidth == null)
                        {
                            bandwidth = new BandwidthCount(day, 0);
                            counts.Add(day, bandwidth);
                        }
                        bandwidth.IncrementBW(size);
                    }
                }
                catch (Exception ex)
                {
                    GARVEDEX.Common.Debug.Error("Report Failed " + ex.StackTrace);
                    mainForm_0.Invoke(new MainForm.GDelegate2(mainForm_0.method_33), new object[] { Class92.smethod_96() + "\r\n\r\n" + ex.Message, Class92.smethod_99() });
                    return;
                }
                finally
                {
                    mainForm_0.Invoke(new MainForm.GDelegate1(mainForm_0.method_32), new object[] { Cursors.Default });
                }
                if (counts.Count == 0)
                {
                    mainForm_0.Invoke(new MainForm.GDelegate2(mainForm_0.method_33), new object[] { Class92.smethod_129(), "Apache Logs Viewer" });
                    return;
                }
                mainForm_0.method_38(counts, "ApacheLogsView.ReportBandwidth.rdlc", Class92.smethod_147(), "BandwidthCount", false);
            }
        }

        private sealed class Class85
        {
            public Dictionary<string, int> dictionary_0;
            public StringBuilder stringBuilder_0;

            /// <summary>
            /// Each IP key of dictionary_0 gets a host string and is listed with its count.
            /// </summary>
            internal void method_0()
            {
                ConcurrentDictionary<string, string> hosts = new ConcurrentDictionary<string, string>();
                // The lookups run at the same time, so results go into a ConcurrentDictionary
                // rather than a plain Dictionary.
                Parallel.ForEach<string>(dictionary_0.Keys, ip =>
                {
                    string host = Class1.smethod_0(ip);
                    if (host == null)
                    {
                        // A null result is stored as "N/A", so every IP gets an entry and the
                        // later hosts[ip] lookups find a value.
                        host = "N/A";
                    }
                    // A key that is already present is overwritten with the new host.
                    hosts.AddOrUpdate(ip, host, (key, previous) => host);
                });
                foreach (string ip in dictionary_0.Keys)
                {
                    // The text lines follow the key order of dictionary_0. The row array below
                    // follows the key order of hosts, which need not match.
                    stringBuilder_0.AppendFormat("{0}\t\t{1}\t\t{2}\r\n", ip, hosts[ip], dictionary_0[ip]);
                }
                List<GARVEDEX.Common.Tuple<string, string, int>> rows = new List<GARVEDEX.Common.Tuple<string, string, int>>();
                foreach (string ip in hosts.Keys)
                {
                    rows.Add(new GARVEDEX.Common.Tuple<string, string, int>(ip, hosts[ip], dictionary_0[ip]));
                }
                // The int array { 30, 70, 13 } has one value for each column of the IP, host and
                // count rows.
                StatisticsForm.smethod_12(Class92.smethod_243() + " - IP Addresses & Reverse IP Hosts", stringBuilder_0.ToString(), new int[] { 30, 70, 13 }, rows.ToArray(), true);
            }
        }

        private sealed class Class88
        {
            public object object_0;
            public List<LogLine> list_0;
            public MainForm mainForm_0;

            internal void method_0()
            {
                try
                {
                    mainForm_0.Invoke(new MainForm.GDelegate1(mainForm_0.method_32), new object[] { Cursors.AppStarting });
                    BehaviourFlow flow = new BehaviourFlow();
                    // The graph is computed with the form's bool_0 as Unlocked. Bots are excluded
                    // only when object_0 is the exclude-bots menu item.
                    flow.Unlocked = mainForm_0.bool_0;
                    if (object_0 == (object)mainForm_0.graphExcludingBotsToolStripMenuItem)
                    {
                        flow.ExcludeBots = true;
                    }
                    flow.Compute(list_0);
                    BehaviourNode root = flow.BuildUnified();
                    // The graph is saved under the temp file name with ".bnxml" appended. That
                    // full path is then given as the only argument to GARVEDEX.DrawGraph.exe,
                    // which is looked up in the directory of the running assembly.
                    string graphFile = Path.GetTempFileName() + ".bnxml";
                    BehaviourNode.Save(graphFile, root);
                    System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "GARVEDEX.DrawGraph.exe"), graphFile);
                }
                catch (Exception ex)
                {
                    GARVEDEX.Common.Debug.Error("drawGraph Failed " + ex.StackTrace);
                    mainForm_0.Invoke(new MainForm.GDelegate2(mainForm_0.method_33), new object[] { "Error Generating Node Graph\r\n\r\n" + ex.Message, Class92.smethod_99() });
                }
                finally
                {
                    mainForm_0.Invoke(new MainForm.GDelegate1(mainForm_0.method_32), new object[] { Cursors.Default });
                }
            }
        }

        private sealed class Class89
        {
            public LoggerInfo loggerInfo_0;
            public MainForm mainForm_0;

            internal void method_0()
            {
                // Passes the captured LoggerInfo to the form's method_13.
                mainForm_0.method_13(loggerInfo_0);
            }
        }
    }
}
