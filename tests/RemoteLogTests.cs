using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ApacheLogsView;
using GARVEDEX.WinStore;
using Xunit;

// Real servers on 127.0.0.1, started in a temporary folder for these tests and stopped after them:
// Debian's vsftpd (plain FTP with explicit TLS on one port, implicit TLS on another) and OpenSSH's
// sshd (SFTP). They log in the local user alvtest, whom .ci/run makes (password below).
public sealed class RemoteServers : IDisposable
{
    public const string User = "alvtest", Password = "alvtest-pw", KeyPass = "key-pass";
    public static readonly string[] Lines = {
        "192.0.2.7 - - [10/Oct/2026:13:55:36 +0000] \"GET /remote.html HTTP/1.1\" 200 2326 \"-\" \"curl/8.0\"",
        "198.51.100.9 - - [10/Oct/2026:14:01:02 +0000] \"GET /gone HTTP/1.1\" 404 128 \"-\" \"curl/8.0\"" };
    public readonly string Dir, Log, KeyFile;
    public readonly int Ftp, FtpImplicit, Sftp;
    readonly List<Process> servers = new List<Process>();

    public RemoteServers()
    {
        Dir = Path.Combine(Path.GetTempPath(), "alv-remote-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(Dir, "empty"));
        Log = Path.Combine(Dir, "access.log");
        File.WriteAllLines(Log, Lines);
        KeyFile = Path.Combine(Dir, "user_key");
        Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=127.0.0.1 -keyout key.pem -out cert.pem");
        Run("ssh-keygen", "-q -t ed25519 -N \"\" -f host_key");
        Run("ssh-keygen", "-q -t ed25519 -N \"\" -f user_key"); // SSH.NET 2020 reads ed25519 keys; its ECDSA needs CNG
        Run("ssh-keygen", "-q -t rsa -b 2048 -m PEM -N " + KeyPass + " -f user_key_pw"); // SSH.NET 2020 reads a locked key only as PEM, and signs with ssh-rsa
        File.WriteAllText(Path.Combine(Dir, "authorized_keys"), File.ReadAllText(KeyFile + ".pub") + File.ReadAllText(KeyFile + "_pw.pub"));
        Ftp = FreePort(); FtpImplicit = FreePort(); Sftp = FreePort();
        string ftp = "listen=YES\nlisten_address=127.0.0.1\nbackground=NO\nanonymous_enable=NO\nlocal_enable=YES\npam_service_name=vsftpd\n"
            + "seccomp_sandbox=NO\nsecure_chroot_dir=" + Dir + "/empty\nlog_ftp_protocol=YES\nvsftpd_log_file=" + Dir + "/vsftpd.log\n"
            + "ssl_enable=YES\nforce_local_logins_ssl=NO\nforce_local_data_ssl=NO\nrequire_ssl_reuse=NO\n" // Mono does not reuse TLS sessions
            + "rsa_cert_file=" + Dir + "/cert.pem\nrsa_private_key_file=" + Dir + "/key.pem\n";
        Start("/usr/sbin/vsftpd", Config("ftp.conf", ftp + "listen_port=" + Ftp + "\n"), Ftp);
        Start("/usr/sbin/vsftpd", Config("ftps.conf", ftp + "listen_port=" + FtpImplicit + "\nimplicit_ssl=YES\n"), FtpImplicit);
        Directory.CreateDirectory("/run/sshd");
        Start("/usr/sbin/sshd", "-D -e -f " + Config("sshd.conf", "ListenAddress 127.0.0.1\nPort " + Sftp + "\nHostKey " + Dir + "/host_key\nPidFile " + Dir
            + "/sshd.pid\nUsePAM no\nPasswordAuthentication yes\nPubkeyAcceptedAlgorithms +ssh-rsa\nAuthorizedKeysFile " + Dir + "/authorized_keys\nStrictModes no\nSubsystem sftp internal-sftp\n"), Sftp);
        // The servers' certificate is self-signed.
        ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, errors) => true;
    }

    string Config(string name, string text)
    {
        File.WriteAllText(Path.Combine(Dir, name), text);
        return Path.Combine(Dir, name);
    }

    void Run(string program, string args)
    {
        using (Process p = Process.Start(new ProcessStartInfo(program, args) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardError = true }))
        {
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(program + ": " + err);
        }
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    void Start(string program, string args, int port)
    {
        servers.Add(Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardError = true }));
        DateTime end = DateTime.Now.AddSeconds(20);
        while (true)
        {
            try { using (new TcpClient("127.0.0.1", port)) return; }
            catch (SocketException) when (DateTime.Now < end) { System.Threading.Thread.Sleep(100); }
        }
    }

    public void Dispose()
    {
        ServicePointManager.ServerCertificateValidationCallback = null;
        foreach (Process p in servers)
        {
            try { p.Kill(); p.WaitForExit(5000); } catch (InvalidOperationException) { }
            p.Dispose();
        }
        Directory.Delete(Dir, true);
    }
}

public class RemoteLogTests : IClassFixture<RemoteServers>
{
    readonly RemoteServers servers;

    public RemoteLogTests(RemoteServers servers)
    {
        this.servers = servers;
        // The history file goes into this folder; the program's data folder, which would be it, has a hidden name.
        Directory.CreateDirectory(Path.GetDirectoryName(FtpHistoryList.Filename));
    }

    static T F<T>(object o, string name) { return AppHarness.Field<T>(o, name); }

    // What a user enters in the remote log dialog before pressing Open (with a typed remote path).
    static void Enter(Form d, int protocol, int port, string password, string path, string keyFile = null)
    {
        F<ComboBox>(d, "optionComboBox").SelectedIndex = protocol;
        F<TextBox>(d, "hostTextEdit").Text = "127.0.0.1";
        F<NumericUpDown>(d, "portNumericUpDown").Value = port;
        F<TextBox>(d, "userTextEdit").Text = RemoteServers.User;
        F<MaskedTextBox>(d, "passwordTextBox").Text = password;
        d.GetType().GetField("historyKey", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(d, keyFile); // what the key-file picker leaves
        F<RadioButton>(d, "secondModeRadioButton").Checked = true;
        F<TextBox>(d, "directoryTextEdit").Text = path;
        AppHarness.Click(d, "okButton");
    }

    // Runs the handler with the dialog answered; the store stand-in is the only way past the licence gate.
    static MainForm Open(string handler, Action<Form> dialog, bool registered = true, bool opens = true)
    {
        IsStoreApp.IsWindowsStoreApp = registered;
        try
        {
            savedPrefs = File.Exists(GARVEDEX.Parser.Prefs.Filename) ? File.ReadAllText(GARVEDEX.Parser.Prefs.Filename) : null;
            MainForm form = AppHarness.Start();
            tabsAtStart = Tabs(form);
            if (dialog != null) AppHarness.OnDialog("RemoteLoginForm", dialog);
            if (opens) AppHarness.OnDialog("LogImportDialog", d => AppHarness.Click(d, "btnCancel")); // its preset choice
            // As under Application.Run, so that the download window's worker reports back on this thread.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try { AppHarness.Handler(form, handler); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
            return form;
        }
        finally { IsStoreApp.IsWindowsStoreApp = false; }
    }

    static string savedPrefs;
    static int tabsAtStart;

    static int Tabs(MainForm form) { return F<DevExpress.XtraTab.XtraTabControl>(form, "logTabs").TabPages.Count; }

    // Closes the window; the settings it saves (the logs to reopen) are put back as they were.
    static void Close(MainForm form)
    {
        form.Close();
        form.Dispose();
        if (savedPrefs != null) File.WriteAllText(GARVEDEX.Parser.Prefs.Filename, savedPrefs); else File.Delete(GARVEDEX.Parser.Prefs.Filename);
    }

    static string[] Shown(MainForm form)
    {
        List<GARVEDEX.Parser.LogLine> lines = form.GetCurrentLogLines();
        return lines == null ? new string[0] : lines.Select(l => l.ipaddr + " " + l.request).ToArray();
    }

    static readonly string[] Expected = { "192.0.2.7 GET /remote.html HTTP/1.1", "198.51.100.9 GET /gone HTTP/1.1" };

    [Fact]
    public void ARemoteLogIsDownloadedOverFtpAndShownAndItsServerKept()
    {
        MainForm form = Open("OpenRemoteLog", d => Enter(d, ProtocolConstants.PROTOCOL_FTP, servers.Ftp, RemoteServers.Password, servers.Log));
        try
        {
            Assert.True(AppHarness.PumpUntil(() => Shown(form).Length == 2));
            Assert.Equal(Expected, Shown(form));

            // The FTP message log window shows the exchange.
            AppHarness.Handler(form, "ShowRemoteMessageLog");
            Form messages = Application.OpenForms.OfType<RichTextForm>().Last();
            Assert.True(AppHarness.PumpUntil(() => F<RichTextBox>(messages, "richTextBox").Text.Contains("Completed " + servers.Log)));
            Assert.Contains("Connected 127.0.0.1", F<RichTextBox>(messages, "richTextBox").Text);
            messages.Close();

            // The server is kept in the history and offered again, password included.
            string offered = null;
            AppHarness.OnDialog("RemoteLoginForm", d =>
            {
                F<ContextMenuStrip>(d, "historyContextMenu").Items.OfType<ToolStripMenuItem>().Last().PerformClick();
                offered = string.Join(" ", F<TextBox>(d, "hostTextEdit").Text, F<NumericUpDown>(d, "portNumericUpDown").Value, F<TextBox>(d, "userTextEdit").Text,
                    F<MaskedTextBox>(d, "passwordTextBox").Text, F<TextBox>(d, "directoryTextEdit").Text);
                AppHarness.Click(d, "cancelButton");
            });
            AppHarness.Handler(form, "OpenRemoteLog");
            Assert.Equal(string.Join(" ", "127.0.0.1", servers.Ftp, RemoteServers.User, RemoteServers.Password, servers.Log), offered);
        }
        finally { Close(form); }
    }

    // FTPS (TLS from the start) and FTPES (TLS negotiated) through the FtpClient replacement, SFTP with a
    // password, with a key file and with a key file locked by the pass typed in the password box through
    // SSH.NET; the error-log entry of the File menu for the key files.
    [Theory]
    [InlineData("OpenRemoteLog", ProtocolConstants.PROTOCOL_FTPS, null)]
    [InlineData("OpenRemoteLog", ProtocolConstants.PROTOCOL_FTPES, null)]
    [InlineData("OpenRemoteLog", ProtocolConstants.PROTOCOL_SFTP, null)]
    [InlineData("AddRemoteLog", ProtocolConstants.PROTOCOL_SFTP, "")]
    [InlineData("AddRemoteLog", ProtocolConstants.PROTOCOL_SFTP, "_pw")]
    public void ARemoteLogIsDownloadedOverEachProtocol(string handler, int protocol, string key)
    {
        int port = protocol == ProtocolConstants.PROTOCOL_SFTP ? servers.Sftp : protocol == ProtocolConstants.PROTOCOL_FTPS ? servers.FtpImplicit : servers.Ftp;
        string password = key == null ? RemoteServers.Password : key == "" ? "" : RemoteServers.KeyPass;
        MainForm form = Open(handler, d => Enter(d, protocol, port, password, servers.Log, key == null ? null : servers.KeyFile + key));
        try
        {
            Assert.True(AppHarness.PumpUntil(() => Shown(form).Length == 2));
            Assert.Equal(Expected, Shown(form));
        }
        finally { Close(form); }
    }

    [Fact]
    public void AWrongPasswordAndAMissingFileAreReported()
    {
        foreach (int protocol in new[] { ProtocolConstants.PROTOCOL_FTP, ProtocolConstants.PROTOCOL_SFTP })
        {
            int port = protocol == ProtocolConstants.PROTOCOL_SFTP ? servers.Sftp : servers.Ftp;
            using (var boxes = new MessageBoxes())
            {
                bool kept = false;
                Form dialog = null;
                MainForm form = Open("OpenRemoteLog", d =>
                {
                    Enter(d, protocol, port, "wrong password", servers.Log);
                    kept = d.Visible; // the dialog stays for another try
                    dialog = d;
                    AppHarness.Click(d, "cancelButton");
                }, opens: false);
                try
                {
                    Assert.True(kept);
                    Assert.True(dialog.IsDisposed); // by the handler, not later by Mono's finalizer thread
                    Assert.Single(boxes.Texts);
                    Assert.Equal(tabsAtStart, Tabs(form));
                }
                finally { Close(form); }

                boxes.Texts.Clear();
                form = Open("OpenRemoteLog", d => Enter(d, protocol, port, RemoteServers.Password, servers.Dir + "/missing.log"), opens: false);
                try
                {
                    Assert.Equal(new[] { GARVEDEX.Report.StringsReport.FileNotFound() }, boxes.Texts);
                    Assert.Equal(tabsAtStart, Tabs(form));
                }
                finally { Close(form); }
            }
        }
    }

    [Fact]
    public void RemoteLogsAreLockedWhenUnregistered()
    {
        bool locked = false;
        AppHarness.OnDialog("MessageBoxForm", box => // the dialog tells why, then closes itself
        {
            locked = Application.OpenForms.OfType<RemoteLoginForm>().Any(f => !f.Enabled);
            box.Close();
        });
        MainForm form = Open("OpenRemoteLog", null, registered: false, opens: false);
        try
        {
            Assert.True(locked);
            Assert.Empty(Application.OpenForms.OfType<RemoteLoginForm>());
            Assert.Equal(tabsAtStart, Tabs(form));
        }
        finally { Close(form); }
    }
}
