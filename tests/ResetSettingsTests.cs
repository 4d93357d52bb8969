using System.Diagnostics;
using System.IO;
using Xunit;

// The reset tool, run as a user runs it: under Mono, in a terminal (script gives it a pty for Console.ReadKey),
// with its settings folder under a throw-away XDG_CONFIG_HOME.
public class ResetSettingsTests
{
    static string Run(string configHome, string key)
    {
        string exe = typeof(ResetSettings.Program).Assembly.Location;
        // script gives mono a pty; -q hides its banner, -e passes on the tool's exit code, -c runs
        // the command, and /dev/null discards the typescript.
        var psi = new ProcessStartInfo("script", "-qec \"mono '" + exe + "'\" /dev/null")
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
        };
        psi.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;
        using (var p = Process.Start(psi))
        {
            if (key != null)
            {
                // Waits for the tool to start before typing, so the key reaches its prompt; with a
                // null key nothing is typed.
                System.Threading.Thread.Sleep(1500);
                p.StandardInput.Write(key);
                p.StandardInput.Flush();
            }
            // Reads to end of output before waiting, so a full pipe cannot hold the tool up; the
            // wait is then bounded.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit(20000);
            return output;
        }
    }

    static string NewConfigHome(bool withFiles)
    {
        // Each test gets its own random folder, so tests never see each other's files.
        string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string folder = Path.Combine(home, "apachelogsview");
        Directory.CreateDirectory(folder);
        if (withFiles)
        {
            File.WriteAllText(Path.Combine(folder, "prefs.xml"), "<Prefs/>");
            File.WriteAllText(Path.Combine(folder, "prefs.xml.bak"), "<Prefs/>");
        }
        return home;
    }

    [Fact]
    public void YesDeletesTheSettingsFiles()
    {
        string home = NewConfigHome(true);
        string output = Run(home, "y");
        Assert.Contains("Configuration Deleted", output);
        // Only the files go; the folder itself stays.
        Assert.Empty(Directory.GetFiles(Path.Combine(home, "apachelogsview")));
    }

    [Fact]
    public void AnotherKeyQuitsAndKeepsTheFiles()
    {
        string home = NewConfigHome(true);
        Assert.Contains("Quit", Run(home, "n"));
        // Both prefs.xml and its .bak stay.
        Assert.Equal(2, Directory.GetFiles(Path.Combine(home, "apachelogsview")).Length);
    }

    [Fact]
    public void NothingToDeleteIsSaid()
    {
        Assert.Contains("Nothing to Delete!", Run(NewConfigHome(false), null));
    }
}
