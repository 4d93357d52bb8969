/*
 * Unit tests that feed single log lines, or short temporary files, to one shared Parser and check
 * the fields of the LogLine each call returns. Each predefined, custom, W3C, IIS6 and GlassFish
 * access layout is covered, along with Apache 2.2, Apache 2.4 and nginx error logs and rewrite
 * logs. Detection of error-log files, null results for malformed input and the hour adjustment set
 * on a LoggerInfo are checked too. Tests that read several lines of one file pass the same
 * LoggerInfo to every call, so what an earlier line sets carries into the later ones.
 */
using System;
using System.IO;
using GARVEDEX.Parser;
using Xunit;

// Log lines parsed as the program does it: one LoggerInfo per opened file, one parse call per line.
public class ParserTests
{
    /// <summary>
    /// One Parser serves every test, so no test may depend on a fresh instance.
    /// </summary>
    static readonly Parser parser = new Parser();

    /// <summary>
    /// A new LoggerInfo is built on each call, so every line is parsed as the first line of a
    /// freshly opened file; the line goes by ref into a local copy, so whatever the parser writes
    /// back never reaches the caller's string.
    /// </summary>
    static LogLine Access(string format, string line)
    {
        return parser.parseAccessLogEntry(ref line, new LoggerInfo("access.log", 0, format));
    }

    /// <summary>
    /// With no arguments this writes an empty file, which the detection tests use as their
    /// empty-log case.
    /// </summary>
    static string TempFile(params string[] lines)
    {
        string f = Path.GetTempFileName();
        File.WriteAllLines(f, lines);
        return f;
    }

    [Fact]
    public void CombinedLineGivesEveryField()
    {
        // The zone "-0700" comes back as the signed number -700, while dt keeps the wall-clock
        // 13:55:36 unshifted by the zone.
        var ll = Access(LogTypes.COMBINED, "192.0.2.7 - frank [10/Oct/2023:13:55:36 -0700] \"GET /docs/index.html?x=1 HTTP/1.1\" 200 2326 \"http://example.com/start\" \"Mozilla/5.0 (X11; Linux x86_64) Firefox/118.0\"");
        Assert.Equal("192.0.2.7", ll.ipaddr);
        Assert.Equal("frank", ll.User);
        Assert.Equal(new DateTime(2023, 10, 10, 13, 55, 36), ll.dt);
        Assert.Equal(-700, ll.timeshift);
        Assert.Equal("GET /docs/index.html?x=1 HTTP/1.1", ll.request);
        Assert.Equal(200, ll.code);
        Assert.Equal(2326, ll.size);
        Assert.Equal("http://example.com/start", ll.referrer);
        Assert.Equal("Mozilla/5.0 (X11; Linux x86_64) Firefox/118.0", ll.useragent);
    }

    // The other predefined layouts, each adding or moving a field (vhost, time taken, separator).
    [Theory]
    [InlineData(LogTypes.NGINX, "192.0.2.1 - [10/Oct/2023:13:55:36 +0000] \"GET /n HTTP/1.1\" 304 0 \"-\" \"curl/8.0\"", "GET /n HTTP/1.1", 304, 0, null, 0)]
    [InlineData(LogTypes.CVH, "www.example.com 192.0.2.1 - - [10/Oct/2023:13:55:36 +0000] \"GET /v HTTP/1.1\" 200 5 \"-\" \"curl/8.0\"", "GET /v HTTP/1.1", 200, 5, "www.example.com", 0)]
    [InlineData(LogTypes.COMBINEDTT, "192.0.2.1 - - [10/Oct/2023:13:55:36 +0000] \"GET /t HTTP/1.1\" 200 5 \"-\" \"curl/8.0\" 1500", "GET /t HTTP/1.1", 200, 5, null, 1500)]
    [InlineData(LogTypes.REST, "192.0.2.1 - - [10/Oct/2023:13:55:36 +0000] 2 \"GET /r HTTP/1.1\" 500 5", "GET /r HTTP/1.1", 500, 5, null, 2000)]
    [InlineData(LogTypes.DB1, "192.0.2.1|-|-|[10/Oct/2023:13:55:36 +0000]|GET /p HTTP/1.1|200|5|-|curl/8.0", "GET /p HTTP/1.1", 200, 5, null, 0)]
    public void PredefinedLayouts(string format, string line, string request, int code, int size, string vhost, int timetaken)
    {
        // Layouts without a vhost or a time-taken field leave vhost null and timetaken 0. The REST
        // row shows seconds scaled to milliseconds (2 becomes 2000); COMBINEDTT's 1500 is kept as
        // it is.
        var ll = Access(format, line);
        Assert.Equal("192.0.2.1", ll.ipaddr);
        Assert.Equal(new DateTime(2023, 10, 10, 13, 55, 36), ll.dt);
        Assert.Equal(request, ll.request);
        Assert.Equal(code, ll.code);
        Assert.Equal(size, ll.size);
        Assert.Equal(vhost, ll.vhost);
        Assert.Equal(timetaken, ll.timetaken);
    }

    // Layouts a user types as a custom format: three fields split on spaces, the status as the last
    // field, the server address (%A) with no port, and a quoted time ending in its zone.
    [Theory]
    [InlineData("%h %t %{User-Agent}i", "192.0.2.1 [10/Oct/2023:13:55:36 +0000] curl/8.0", 0, 0)]
    [InlineData("%h %t \"%r\" %>s", "192.0.2.1 [10/Oct/2023:13:55:36 +0000] \"GET /s HTTP/1.1\" 404", 404, 0)]
    [InlineData("%A %t \"%r\" %>s %b", "192.0.2.1 [10/Oct/2023:13:55:36 +0000] \"GET /a HTTP/1.1\" 200 5", 200, 0)]
    [InlineData("%h \"%r\" %>s %b \"%{%Y/%m/%d %H:%M:%S}t %z\"", "192.0.2.1 \"GET /q HTTP/1.1\" 200 5 \"2023/10/10 13:55:36 +0100\"", 200, 100)]
    public void CustomLayouts(string format, string line, int code, int timeshift)
    {
        // The first row has no status field, so code stays 0; "+0100" in the last row gives
        // timeshift 100.
        var ll = Access(format, line);
        Assert.Equal("192.0.2.1", ll.ipaddr);
        Assert.Equal(new DateTime(2023, 10, 10, 13, 55, 36), ll.dt);
        Assert.Equal(code, ll.code);
        Assert.Equal(timeshift, ll.timeshift);
    }

    // A date that only the free parse reads, and that falls before 2005, drops the date pattern; the
    // lines after it are still read.
    [Fact]
    public void ALineFromBefore2005LeavesTheLinesAfterIt()
    {
        // This LoggerInfo is reused for both lines, because dropping the date pattern is state
        // that must carry into the second call.
        var li = new LoggerInfo("access.log", 0, "%h %{date-yyyy}t %>s");
        string old = "192.0.2.1 01/01/2001 200", next = "192.0.2.2 10/10/2023 404";
        // 01/01/2001 still yields a record with year 2001 even though it falls before 2005.
        Assert.Equal(2001, parser.parseAccessLogEntry(ref old, li).dt.Year);
        var ll = parser.parseAccessLogEntry(ref next, li);
        // The second line is read as month/day 10/10 with no time part, so dt is midnight; its
        // status 404 shows the rest of the layout still applies.
        Assert.Equal(new DateTime(2023, 10, 10), ll.dt);
        Assert.Equal(404, ll.code);
    }

    [Fact]
    public void CustomFormatIsKeptAndParses()
    {
        string file = Path.GetTempFileName();
        var formats = new CustomLogFormats();
        // AddToList returns true for a new format and false for an exact duplicate, so the saved
        // list holds the format once.
        Assert.True(formats.AddToList("%h;%u;%t;%r;%>s;%b"));
        Assert.False(formats.AddToList("%h;%u;%t;%r;%>s;%b"));
        Assert.True(CustomLogFormats.Save(file, formats));
        string format = CustomLogFormats.Load(file).LogFormats[0];

        // With ';' as the separator, the request keeps its inner spaces as one field.
        var ll = Access(format, "192.0.2.3;alice;[10/Oct/2023:13:55:36 +0100];GET /c HTTP/1.1;201;42");
        Assert.Equal("alice", ll.User);
        Assert.Equal("GET /c HTTP/1.1", ll.request);
        Assert.Equal(201, ll.code);
        Assert.Equal(42, ll.size);
    }

    [Fact]
    public void W3CDirectivesSetTheLayoutForTheLinesAfter()
    {
        // No format is given here; the directive lines must come first, because "#Fields" fixes
        // the column order used by the data line after it.
        var li = new LoggerInfo("u_ex231010.log", 0);
        LogLine ll = null;
        foreach (string l in new[] {
            "#Software: Microsoft Internet Information Services 10.0",
            "#Date: 2023-10-10 00:00:00",
            "#Fields: time s-ip cs-method cs-uri-stem sc-status cs(User-Agent) cs(Referer) c-ip",
            "13:55:36 10.0.0.1 GET /w 200 Mozilla/5.0+(Windows) http://example.com/ 192.0.2.5" })
        {
            string line = l;
            ll = parser.parseAccessLogEntryW3C(ref line, li);
            // Directive lines return null, so after the loop ll holds the result of the one data
            // line.
            if (l[0] == '#')
                Assert.Null(ll);
        }
        Assert.Equal("192.0.2.5", ll.ipaddr);
        // The data line carries only a time; the date 2023-10-10 comes from the earlier "#Date"
        // directive.
        Assert.Equal(new DateTime(2023, 10, 10, 13, 55, 36), ll.dt);
        // The request is the method and the URI stem joined by a space, with no protocol, since
        // W3C fields carry none.
        Assert.Equal("GET /w", ll.request);
        Assert.Equal(200, ll.code);
        Assert.Equal("Mozilla/5.0+(Windows)", ll.useragent);
        Assert.Equal("http://example.com/", ll.referrer);
    }

    [Fact]
    public void IIS6AndGlassFishLines()
    {
        // IIS6 lines are comma-separated. The date 03/20/23 is read month first with a two-digit
        // year, the eighth field (4502) becomes timetaken, and the method and target are joined
        // into the request.
        string line = "192.0.2.8, -, 03/20/23, 7:55:20, W3SVC2, SERVER, 172.21.13.45, 4502, 163, 3223, 200, 0, GET, /logo.gif, -,";
        var iis = parser.parseAccessLogEntryIIS6(ref line, new LoggerInfo("in.log", 0, LogTypes.IIS6));
        Assert.Equal("192.0.2.8", iis.ipaddr);
        Assert.Equal(new DateTime(2023, 3, 20, 7, 55, 20), iis.dt);
        Assert.Equal("GET /logo.gif", iis.request);
        Assert.Equal(200, iis.code);
        Assert.Equal(4502, iis.timetaken);

        // Every GlassFish field except status and size is quoted. The last quoted value, 35,
        // becomes timetaken.
        line = "\"192.0.2.9\" \"NULL-AUTH-USER\" \"10/Oct/2023:13:55:36 -0700\" \"GET /g HTTP/1.1\" 200 512 \"35\"";
        var gf = parser.parseAccessLogEntryGlassFish(ref line, new LoggerInfo("server_access_log.txt", 0, LogTypes.Glassfish));
        Assert.Equal("192.0.2.9", gf.ipaddr);
        Assert.Equal(new DateTime(2023, 10, 10, 13, 55, 36), gf.dt);
        Assert.Equal("GET /g HTTP/1.1", gf.request);
        Assert.Equal(512, gf.size);
        Assert.Equal(35, gf.timetaken);
    }

    // Error logs: each layout is told apart from the first line, then parsed line by line.
    [Theory]
    [InlineData(ErrorLogType.Apache22, "[Wed Oct 11 14:32:52 2023] [error] [client 192.0.2.4] File does not exist: /var/www/favicon.ico", "File does not exist: /var/www/favicon.ico")]
    [InlineData(ErrorLogType.Apache24, "[Wed Oct 11 14:32:52.123456 2023] [core:crit] [pid 1234:tid 5678] [client 192.0.2.4:51234] AH00037: Symbolic link not allowed", "AH00037: Symbolic link not allowed")]
    [InlineData(ErrorLogType.Nginx, "2023/10/11 14:32:52 [warn] 1234#0: *5 open() failed, client: 192.0.2.4, server: example.com, request: \"GET /y HTTP/1.1\", host: \"example.com\", referrer: \"http://example.com/\"", "GET /y HTTP/1.1")]
    public void ErrorLogsAreDetectedAndParsed(ErrorLogType type, string line, string request)
    {
        // Detection works on a file path, so each sample line is written to a one-line file first.
        string file = TempFile(line);
        Assert.Equal(type, parser.IsErrorLogT(file));
        Assert.True(parser.IsErrorLog(file));

        var li = new LoggerInfo();
        // Each error layout has its own parse method, chosen here from the detected type.
        var ll = type == ErrorLogType.Apache22 ? parser.parseErrorLogEntry(ref line, li)
               : type == ErrorLogType.Apache24 ? parser.parseError24LogEntry(ref line, li)
               : parser.parseNginxErrorLogEntry(ref line, li);
        Assert.Equal("192.0.2.4", ll.ipaddr);
        // Apache 2.4 stamps carry microseconds; subtracting Ticks modulo TicksPerSecond drops
        // them, so 14:32:52.123456 compares as 14:32:52.
        Assert.Equal(new DateTime(2023, 10, 11, 14, 32, 52), ll.dt.AddTicks(-(ll.dt.Ticks % TimeSpan.TicksPerSecond)));
        // The level word is stored as a number in code: error gives 4, crit gives 3 and warn gives
        // 5.
        Assert.Equal(type == ErrorLogType.Apache22 ? 4 : type == ErrorLogType.Apache24 ? 3 : 5, ll.code);
        Assert.Equal(request, ll.request);
    }

    // nginx client addresses of any length, and a mod_rewrite line with its zone.
    [Fact]
    public void NginxAddressesAndRewriteLines()
    {
        // An IPv4 and an IPv6 address check that the client address is read to the comma whatever
        // its length.
        foreach (string ip in new[] { "1.2.3.4", "::1" })
        {
            string line = "2023/10/11 14:32:52 [error] 1234#0: *5 open() failed, client: " + ip + ", server: example.com, request: \"GET /y HTTP/1.1\", host: \"example.com\"";
            var ll = parser.parseNginxErrorLogEntry(ref line, new LoggerInfo());
            Assert.Equal(ip, ll.ipaddr);
            Assert.Equal("GET /y HTTP/1.1", ll.request);
        }
        string rewrite = "192.0.2.1 - - [10/Oct/2023:13:55:36 +0200] [www.example.com/sid#55d1][rid#7f10/initial] (2) init rewrite engine with requested uri /x";
        var rw = parser.parseRewriteLogEntry(ref rewrite, new LoggerInfo());
        Assert.Equal(new DateTime(2023, 10, 10, 13, 55, 36), rw.dt);
        // The "(2)" level lands in code and the text after it lands in useragent.
        Assert.Equal(2, rw.code);
        Assert.Equal("init rewrite engine with requested uri /x", rw.useragent);
    }

    [Fact]
    public void AccessEmptyAndMissingFilesAreNoErrorLogs()
    {
        Assert.Equal(ErrorLogType.NA, parser.IsErrorLogT(TempFile("192.0.2.1 - - [10/Oct/2023:13:55:36 +0000] \"GET / HTTP/1.1\" 200 5")));
        Assert.Equal(ErrorLogType.NA, parser.IsErrorLogT(TempFile()));
        // A path that does not exist gives false instead of an exception.
        Assert.False(parser.IsErrorLog(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
    }

    [Fact]
    public void MalformedLinesGiveNoRecord()
    {
        // Each parser returns null for a line it cannot match rather than throwing.
        string line = "not a log line";
        Assert.Null(parser.parseErrorLogEntry(ref line, new LoggerInfo()));
        Assert.Null(parser.parseError24LogEntry(ref line, new LoggerInfo()));
        Assert.Null(parser.parseAccessLogEntryIIS6(ref line, new LoggerInfo()));
        line = "";
        Assert.Null(parser.parseAccessLogEntryW3C(ref line, new LoggerInfo()));
        // A combined line cut off after the user field also yields null.
        Assert.Null(Access(LogTypes.COMBINED, "192.0.2.1 - -"));
    }

    [Fact]
    public void AdjustTimeHoursShiftsTheDate()
    {
        string line = "192.0.2.1 - - [10/Oct/2023:13:55:36 +0000] \"GET /a HTTP/1.0\" 200 1";
        // adjustTimeHours = -2 moves 13:55:36 back to 11:55:36; the zone is +0000, so only the
        // adjustment changes the time.
        var li = new LoggerInfo("access.log", 0, LogTypes.COMMON) { adjustTimeHours = -2 };
        Assert.Equal(new DateTime(2023, 10, 10, 11, 55, 36), parser.parseAccessLogEntry(ref line, li).dt);
    }
}
