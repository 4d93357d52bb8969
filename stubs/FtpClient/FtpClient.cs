// Stand-in for the System.Net.FtpClient library (FtpClient and its list/enum types), which no
// registry serves. Own code written from the program's calls (FileUtils.cs, RemoteEntry.cs): a
// working FTP client over sockets that logs in, lists a folder (LIST), checks that a file exists,
// reads its size (SIZE) and opens it for reading from an offset (REST + RETR), over plain FTP or
// FTPS with TLS negotiated explicitly (AUTH TLS) or implicitly from the start. Data connections are
// passive (EPSV, else PASV), always to the address of the control connection. Server certificates
// are checked by the framework's ServicePointManager.ServerCertificateValidationCallback when one
// is set, otherwise they must validate without errors.
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Net.FtpClient
{
    public enum FtpEncryptionMode { None, Implicit, Explicit }

    public enum FtpDataType { ASCII, Binary }

    /// <summary>The listing is always read with LIST, whose lines give the size and date.</summary>
    [Flags]
    public enum FtpListOption { ForceList = 1, Size = 2, Modify = 4 }

    public enum FtpFileSystemObjectType { File, Directory, Link }

    public class FtpListItem
    {
        public FtpFileSystemObjectType Type { get; set; }

        public string Name { get; set; }

        public string FullName { get; set; }
    }

    public class FtpClient : IDisposable
    {
        private static readonly Encoding TextEncoding = new UTF8Encoding(false);
        private TcpClient control;
        private Stream controlStream;

        public FtpClient() {
            ConnectTimeout = ReadTimeout = DataConnectionConnectTimeout = DataConnectionReadTimeout = 15000;
            DataConnectionEncryption = true;
            SslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
        }

        public string Host { get; set; }

        /// <summary>0 means the usual port: 990 for implicit TLS, else 21.</summary>
        public int Port { get; set; }

        /// <summary>Null logs in as anonymous.</summary>
        public NetworkCredential Credentials { get; set; }

        public int ConnectTimeout { get; set; }

        public int ReadTimeout { get; set; }

        public int DataConnectionConnectTimeout { get; set; }

        public int DataConnectionReadTimeout { get; set; }

        public FtpEncryptionMode EncryptionMode { get; set; }

        /// <summary>With TLS on, whether the data connections are encrypted too (PROT P).</summary>
        public bool DataConnectionEncryption { get; set; }

        public SslProtocols SslProtocols { get; set; }

        public bool IsConnected {
            get { return control != null && control.Connected; }
        }

        public void Connect() {
            Disconnect();
            int port = Port != 0 ? Port : (EncryptionMode == FtpEncryptionMode.Implicit ? 990 : 21);
            control = OpenSocket(Host, port, ConnectTimeout, ReadTimeout);
            try {
                controlStream = control.GetStream();
                if (EncryptionMode == FtpEncryptionMode.Implicit)
                    controlStream = StartTls(controlStream);
                Expect(ReadReply(), '2');
                if (EncryptionMode == FtpEncryptionMode.Explicit) {
                    Expect(Execute("AUTH TLS"), '2');
                    controlStream = StartTls(controlStream);
                }
                string user = Credentials != null ? Credentials.UserName : "anonymous";
                string pass = Credentials != null ? Credentials.Password : "anonymous@";
                string reply = Execute("USER " + user);
                if (reply[0] == '3')
                    reply = Execute("PASS " + pass);
                Expect(reply, '2');
                if (EncryptionMode != FtpEncryptionMode.None) {
                    Execute("PBSZ 0");
                    Expect(Execute(DataConnectionEncryption ? "PROT P" : "PROT C"), '2');
                }
                Expect(Execute("TYPE I"), '2');
            } catch {
                Close();
                throw;
            }
        }

        public void Disconnect() {
            if (control == null)
                return;
            try {
                if (control.Connected)
                    Execute("QUIT");
            } catch (IOException) {
            } catch (SocketException) {
            } finally {
                Close();
            }
        }

        public void Dispose() {
            Disconnect();
        }

        /// <summary>-1 when the server gives no size (no such file, a folder, SIZE unknown).</summary>
        public long GetFileSize(string path) {
            string reply = Execute("SIZE " + path);
            long size;
            if (reply.StartsWith("213") && long.TryParse(reply.Substring(4).Trim(), out size))
                return size;
            return -1;
        }

        /// <summary>
        /// True for a file (not a folder). Asks SIZE; a server that does not know SIZE (5xx other
        /// than 550) is asked for a listing of the path instead.
        /// </summary>
        public bool FileExists(string path) {
            string reply = Execute("SIZE " + path);
            if (reply.StartsWith("213"))
                return true;
            if (reply.StartsWith("550"))
                return false;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            foreach (FtpListItem item in GetListing(path, FtpListOption.ForceList))
                if (item.Type == FtpFileSystemObjectType.File && item.Name == name)
                    return true;
            return false;
        }

        /// <summary>The entries of a folder, without "." and "..".</summary>
        public FtpListItem[] GetListing(string path, FtpListOption options) {
            var items = new System.Collections.Generic.List<FtpListItem>();
            using (Stream data = OpenDataStream(string.IsNullOrEmpty(path) ? "LIST" : "LIST " + path)) {
                var reader = new StreamReader(data, TextEncoding);
                string line;
                while ((line = reader.ReadLine()) != null) {
                    FtpListItem item = ParseListLine(line);
                    if (item == null || item.Name == "." || item.Name == "..")
                        continue;
                    item.FullName = string.IsNullOrEmpty(path) ? item.Name : path.TrimEnd('/') + "/" + item.Name;
                    items.Add(item);
                }
            }
            return items.ToArray();
        }

        /// <summary>The file's bytes from offset restart on; disposing the stream ends the transfer.</summary>
        public Stream OpenRead(string path, FtpDataType type, long restart) {
            Expect(Execute(type == FtpDataType.Binary ? "TYPE I" : "TYPE A"), '2');
            return OpenDataStream("RETR " + path, restart);
        }

        // Unix ("-rw-r--r-- 1 owner group 1234 Dec 13 10:00 name") and DOS/IIS
        // ("12-13-26  10:00AM  <DIR>  name" or "... 1234 name") listing lines.
        private static readonly Regex UnixLine = new Regex(@"^(?<type>[-dlcbps])\S{9}\S*\s+\d+\s+(?:\S+\s+){1,2}\d+\s+\w{3}\s+\d{1,2}\s+(?:\d{1,2}:\d{2}|\d{4})\s(?<name>.+)$");
        private static readonly Regex DosLine = new Regex(@"^\d{2}-\d{2}-\d{2,4}\s+\d{1,2}:\d{2}\s*[AaPp][Mm]\s+(?:(?<dir><DIR>)|\d+)\s+(?<name>.+)$");

        private static FtpListItem ParseListLine(string line) {
            Match m = UnixLine.Match(line);
            if (m.Success) {
                string name = m.Groups["name"].Value.TrimStart(' ');
                FtpFileSystemObjectType type = FtpFileSystemObjectType.File;
                if (m.Groups["type"].Value == "d") {
                    type = FtpFileSystemObjectType.Directory;
                } else if (m.Groups["type"].Value == "l") {
                    type = FtpFileSystemObjectType.Link;
                    int arrow = name.IndexOf(" -> ");
                    if (arrow >= 0)
                        name = name.Substring(0, arrow);
                }
                return new FtpListItem { Type = type, Name = name };
            }
            m = DosLine.Match(line);
            if (m.Success)
                return new FtpListItem {
                    Type = m.Groups["dir"].Success ? FtpFileSystemObjectType.Directory : FtpFileSystemObjectType.File,
                    Name = m.Groups["name"].Value
                };
            return null;
        }

        private Stream OpenDataStream(string command, long restart = 0) {
            int port;
            string reply = Execute("EPSV");
            Match m = Regex.Match(reply, @"\(\|\|\|(\d+)\|\)");
            if (reply.StartsWith("229") && m.Success) {
                port = int.Parse(m.Groups[1].Value);
            } else {
                reply = Execute("PASV");
                Expect(reply, '2');
                m = Regex.Match(reply, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
                if (!m.Success)
                    throw new IOException("Unreadable reply: " + reply);
                port = int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value);
            }
            IPAddress address = ((IPEndPoint)control.Client.RemoteEndPoint).Address;
            TcpClient data = OpenSocket(address.ToString(), port, DataConnectionConnectTimeout, DataConnectionReadTimeout);
            try {
                if (restart > 0)
                    Expect(Execute("REST " + restart), '3');
                Expect(Execute(command), '1');
                Stream stream = data.GetStream();
                if (EncryptionMode != FtpEncryptionMode.None && DataConnectionEncryption)
                    stream = StartTls(stream);
                return new DataStream(this, data, stream);
            } catch {
                data.Close();
                throw;
            }
        }

        private static TcpClient OpenSocket(string host, int port, int connectTimeout, int readTimeout) {
            var client = new TcpClient();
            IAsyncResult connecting = client.BeginConnect(host, port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(connectTimeout)) {
                client.Close();
                throw new TimeoutException("No connection to " + host + ":" + port + " within " + connectTimeout + " ms.");
            }
            try {
                client.EndConnect(connecting);
            } catch {
                client.Close();
                throw;
            }
            client.ReceiveTimeout = readTimeout;
            client.SendTimeout = readTimeout;
            return client;
        }

        private Stream StartTls(Stream stream) {
            var ssl = new SslStream(stream, false, ValidateServerCertificate);
            ssl.AuthenticateAsClient(Host, null, SslProtocols, false);
            return ssl;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) {
            RemoteCertificateValidationCallback check = ServicePointManager.ServerCertificateValidationCallback;
            return check != null ? check(sender, certificate, chain, errors) : errors == SslPolicyErrors.None;
        }

        private string Execute(string command) {
            if (!IsConnected)
                throw new InvalidOperationException("Not connected.");
            byte[] bytes = TextEncoding.GetBytes(command + "\r\n");
            controlStream.Write(bytes, 0, bytes.Length);
            controlStream.Flush();
            return ReadReply();
        }

        /// <summary>One whole reply, "123 text"; of a multi-line reply ("123-" ... "123 end") the last line.</summary>
        private string ReadReply() {
            string line = ReadLine();
            if (line.Length > 3 && line[3] == '-') {
                string end = line.Substring(0, 3) + " ";
                while (!line.StartsWith(end))
                    line = ReadLine();
            }
            if (line.Length < 3 || !char.IsDigit(line[0]))
                throw new IOException("Unreadable reply: " + line);
            return line;
        }

        private string ReadLine() {
            var bytes = new MemoryStream();
            int b;
            while ((b = controlStream.ReadByte()) != '\n') {
                if (b < 0)
                    throw new IOException("Connection closed by the server.");
                if (b != '\r')
                    bytes.WriteByte((byte)b);
            }
            return TextEncoding.GetString(bytes.ToArray());
        }

        private static void Expect(string reply, char replyClass) {
            if (reply[0] != replyClass)
                throw new IOException(reply);
        }

        private void Close() {
            if (controlStream != null)
                controlStream.Dispose();
            control.Close();
            control = null;
            controlStream = null;
        }

        /// <summary>A data connection; closing it reads the transfer's final reply.</summary>
        private sealed class DataStream : Stream
        {
            private readonly FtpClient owner;
            private readonly TcpClient connection;
            private readonly Stream stream;
            private bool closed;

            public DataStream(FtpClient owner, TcpClient connection, Stream stream) {
                this.owner = owner;
                this.connection = connection;
                this.stream = stream;
            }

            public override int Read(byte[] buffer, int offset, int count) {
                return stream.Read(buffer, offset, count);
            }

            protected override void Dispose(bool disposing) {
                if (disposing && !closed) {
                    closed = true;
                    stream.Dispose();
                    connection.Close();
                    // 226 after a whole transfer, 426/451 when closed early: both end it.
                    owner.ReadReply();
                }
                base.Dispose(disposing);
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        }
    }
}
