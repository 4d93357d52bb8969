using System.Linq;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void StartOpensTheLogGivenOnTheCommandLine()
    {
        string log = AppHarness.WriteLog("start.log",
            "127.0.0.1 - - [10/Oct/2026:13:55:36 +0000] \"GET /index.html HTTP/1.1\" 200 2326 \"-\" \"curl/8.0\"",
            "10.0.0.2 - - [10/Oct/2026:14:01:02 +0000] \"GET /missing HTTP/1.1\" 404 128 \"-\" \"curl/8.0\"");
        MainForm form = AppHarness.Start(log);
        try
        {
            // Lines load after Start returns and GetCurrentLogLines is null until then, so
            // messages are pumped until both lines are in before anything is read.
            Assert.True(AppHarness.PumpUntil(() => form.GetCurrentLogLines() != null && form.GetCurrentLogLines().Count == 2));
            var lines = form.GetCurrentLogLines();
            Assert.Equal(new[] { "127.0.0.1", "10.0.0.2" }, lines.Select(l => l.ipaddr).ToArray());
            Assert.Equal(2, form.GetCurrentListView().VirtualListSize);
        }
        finally { form.Close(); form.Dispose(); }
    }
}
