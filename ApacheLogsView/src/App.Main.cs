/*
 * Reads the command-line switches into static flags and collects the arguments that name existing
 * files, then prepares the data folder and runs the main window until it closes. The help switches
 * attach or allocate a console, print the usage text, release the console and return before any
 * window is created. Switches are matched case-insensitively, and all of them are read before any
 * form exists. FilePaths stays null when no argument falls through to the file branch.
 */
using GARVEDEX.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GARVEDEX.Parser;

/// <summary>
/// Holds the process-wide settings that Main sets from the command line before the UI starts.
/// </summary>
internal static class AppSettings
{
    /// <summary>
    /// Set together with the library's LowMemory flag by the "/lowmemory" switch.
    /// </summary>
    public static volatile bool LowMemoryRequested;
    public static volatile bool clearRegKeys;
    
    /// <summary>
    /// Created on the first argument that matches no switch. Only paths that exist at startup are
    /// added, so it can be empty but not null once any such argument was seen.
    /// </summary>
    public static List<string> FilePaths;
    public static volatile bool SilentRequested;
    
    [DllImport("Kernel32.dll", EntryPoint = "AttachConsole")]
    static extern bool AttachConsole(uint dwProcessId);

    [DllImport("Kernel32.dll", EntryPoint = "AllocConsole")]
    static extern bool AllocConsole();

    [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true)]
    static extern bool FreeConsole();
    
    [STAThread]
    static void Main(string[] args)
    {
        // Called first, before any window is created.
        Win32Util.SetAppUserID("com.allardsoftware.apachelogsview");

        foreach (string s in args)
        {
            if (string.Equals(s, "/lowmemory", StringComparison.InvariantCultureIgnoreCase))
            {
                ApacheLogsView.Utilities.LowMemory = true;
                LowMemoryRequested = true;
            }
            else if (string.Equals(s, ResourceStrings.ResolveString(-1626686137), StringComparison.InvariantCultureIgnoreCase))
                clearRegKeys = true;
            else if (string.Equals(s, ResourceStrings.ResolveString(-1626686133), StringComparison.InvariantCultureIgnoreCase))
                return;
            else if (string.Equals(s, ResourceStrings.ResolveString(-1626686115), StringComparison.InvariantCultureIgnoreCase))
                SilentRequested = true;
            else if (string.Equals(s, "/?", StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(s, "-h", StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(s, "-help", StringComparison.InvariantCultureIgnoreCase))
            {
                // The Win32 value (DWORD)-1, which asks AttachConsole to use the console of the
                // parent process.
                const uint ATTACH_PARENT_PROCESS = 0x0ffffffff;

                // Attaching lets the usage text appear in the console that started this GUI
                // process. A new console is allocated only when the attach call throws.
                try
                {
                    AttachConsole(ATTACH_PARENT_PROCESS);
                }
                catch
                {
                    try { AllocConsole(); }
                    catch (TypeLoadException) { } // no console API under Mono: the usage goes to the standard output
                }

                // The empty lines separate the usage text from whatever the parent console already
                // shows.
                System.Console.WriteLine("");
                System.Console.WriteLine();

                System.Console.WriteLine("General usage: ApacheLogsView [options] files");

                System.Console.WriteLine();

                System.Console.WriteLine(ResourceStrings.ResolveString(-1626688774));
                System.Console.WriteLine(ResourceStrings.ResolveString(-1626688870));
                System.Console.WriteLine(ResourceStrings.ResolveString(-1626688960));
                System.Console.WriteLine(ResourceStrings.ResolveString(-1626689007));

                try
                {
                    // Detaches from the console before returning. Errors are ignored because the
                    // usage text is already written.
                    FreeConsole();
                }
                catch { }
                // Returns without starting the UI, and any later arguments are never read.
                return;
            }
            else
            {
                // Any argument that is not a known switch is treated as a candidate file path.
                if (FilePaths == null)
                    FilePaths = new List<string>();

                // Paths that do not exist are dropped without a message.
                if (File.Exists(s))
                    FilePaths.Add(s);
            }
        }

        // A failure to create the data folder is only logged, and startup continues.
        if (!Prefs.CreateDataFolder())
        {
            Debug.Error(ResourceStrings.ResolveString(-1626688561));
        }
        // These two calls must run before the first form is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // .NET reports an exception from an event handler (e.g. a page the shell cannot open) and goes on; Mono,
        // taking itself for non-interactive, would end the program: it gets the same report.
        Application.ThreadException += (sender, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
        // Blocks until the main form closes.
        Application.Run(new MainForm());
    }
}
