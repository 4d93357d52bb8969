/*
 * Connects to servers over plain FTP, implicit-TLS FTP, explicit-TLS FTP or SFTP, and lists,
 * checks and downloads remote files. The protocol number from ProtocolConstants decides whether
 * the System.Net.FtpClient library or SSH.NET is used. An instance holds one protocol and one
 * connection: Connect2 creates the client, and VerifyFileExists, ListFiles, IsConnected and
 * Disconnect2 then work through it, so Connect2 has to run first. DownloadFile is static and needs
 * no instance: each call opens its own connection from a RemoteInfo and decrypts the stored
 * password. It then resumes at RemoteInfo.restart, appending new bytes to the local file and
 * moving restart forward as it goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.FtpClient;
using System.Security.Authentication;
using System.IO;
using GARVEDEX.Common;
using System.Threading;
using GARVEDEX.Parser;
using GARVEDEX.Report;

public sealed class FileUtils
{
    /// <summary>
    /// Only records the protocol; no connection is made until Connect2.
    /// </summary>
    public FileUtils(int protocol)
    {
        m_Protocol = protocol;
    }

    public int GetProtocol()
    {
        return m_Protocol;
    }

    /// <summary>
    /// Values 0, 2 and 3 go to FtpClient, and callers test value 1 separately for SFTP. Any other
    /// value matches neither branch: Connect2 returns false, ListFiles returns an empty list, and
    /// VerifyFileExists and Disconnect2 do nothing.
    /// </summary>
    static private bool IsFtpClient(int protocol)
    {
        if (protocol == ProtocolConstants.PROTOCOL_FTP)
            return true;
        if (protocol == ProtocolConstants.PROTOCOL_FTPS)
            return true;
        if (protocol == ProtocolConstants.PROTOCOL_FTPES)
            return true;

        return false;
    }

    static private void InitFtpClient(int protocol, FtpClient client)
    {
        // Timeouts are in milliseconds: 25 seconds to connect and 35 seconds to read, on both the
        // control and the data connection. Protocol 0 gets only these settings and no encryption.
        client.ConnectTimeout = 25000;
        client.ReadTimeout = 35000;
        client.DataConnectionConnectTimeout = 25000;
        client.DataConnectionReadTimeout = 35000;

        // Value 2 (FTPS) uses implicit TLS from the start, and value 3 (FTPES) negotiates TLS
        // explicitly after connecting. Data channels are encrypted in both cases.
        if (protocol == 2)
        {
            client.EncryptionMode = FtpEncryptionMode.Implicit;
            client.DataConnectionEncryption = true;
            // Lets the TLS handshake settle on version 1.0, 1.1 or 1.2.
            client.SslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;

            Debug.Info("FTPS Client");
            Logger.GetInstance().Log("FTPS Client");
        }
        else if (protocol == 3)
        {
            client.EncryptionMode = FtpEncryptionMode.Explicit;
            client.DataConnectionEncryption = true;
            client.SslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;

            Debug.Info("FTPES Client");
            Logger.GetInstance().Log("FTPES Client");
        }
    }

    /// <summary>
    /// Returns true once the client's Connect returns. A failed connection surfaces as an exception
    /// from the library, not as false; false comes only from an unknown protocol number.
    /// </summary>
    public bool Connect2(string user, string pass, string host, int port, string keyfile)
    {
        Debug.Info("Connect Protocol:" + m_Protocol);
        Logger.GetInstance().Log("Connect " + host);

        if (IsFtpClient(m_Protocol))
        {
            m_FtpClient = new FtpClient();
            m_FtpClient.Host = host;
            m_FtpClient.Credentials = new NetworkCredential(user, pass);
            m_FtpClient.Port = port;

            InitFtpClient(m_Protocol, m_FtpClient);

            m_FtpClient.Connect();

            Debug.Info("Connected");
            Logger.GetInstance().Log("Connected " + host);
            return true;
        }
        else if (m_Protocol == ProtocolConstants.PROTOCOL_SFTP)
        {
            // A non-blank keyfile selects key authentication, and pass then serves as the key
            // file's passphrase if it is not blank. Without a keyfile, pass is sent as the login
            // password.
            if(!string.IsNullOrWhiteSpace(keyfile))
            {
                Renci.SshNet.PrivateKeyFile pkey = null;

                if(string.IsNullOrWhiteSpace(pass))
                    pkey = new Renci.SshNet.PrivateKeyFile(keyfile);
                else
                    pkey = new Renci.SshNet.PrivateKeyFile(keyfile, pass);
                
                m_SftpClient = new Renci.SshNet.SftpClient(host, port, user, pkey);

                Debug.Info("SFTP connect with KeyFile");
                m_SftpClient.Connect();
            }
            else
            { 
                m_SftpClient = new Renci.SshNet.SftpClient(host, port, user, pass);
                m_SftpClient.Connect();
            }

            Debug.Info("Connected");
            Logger.GetInstance().Log("Connected " + host);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns normally only when the file exists. The ApplicationException thrown for a missing
    /// file is caught by the catch below and wrapped again, so a caller sees one
    /// ApplicationException with the FileNotFound message in every failure case. Its inner
    /// exception is either the first one or the client's own error.
    /// </summary>
    public void VerifyFileExists(string filePath)
    {
        Debug.Info("CheckFile Protocol:" + m_Protocol);
        Logger.GetInstance().Log("Check " + filePath);
        if (IsFtpClient(m_Protocol))
        {
            try
            {
                if (!m_FtpClient.FileExists(filePath))
                {
                    Logger.GetInstance().Log("(FTP) File not exist " + filePath);
                    throw new ApplicationException(GARVEDEX.Report.StringsReport.FileNotFound());
                }

                Debug.Info("File exist");
                Logger.GetInstance().Log("File OK " + filePath);
            }
            catch (Exception ex)
            {
                Debug.Error("CheckFile error :" + ex.Message);
                Logger.GetInstance().Log("Exception FTP file " + filePath);
                throw new ApplicationException(GARVEDEX.Report.StringsReport.FileNotFound(), ex);
            }
        }
        else if (m_Protocol == ProtocolConstants.PROTOCOL_SFTP)
        {
            try
            {
                if (!m_SftpClient.Exists(filePath))
                {
                    Logger.GetInstance().Log("(SFTP) File not exist " + filePath);
                    throw new ApplicationException(GARVEDEX.Report.StringsReport.FileNotFound());
                }
                Debug.Info("File exist");
                Logger.GetInstance().Log("File OK " + filePath);
            }
            catch (Exception ex)
            {
                Debug.Error("Exception in CheckFile " + ex.Message);
                Logger.GetInstance().Log("Exception SFTP file " + filePath);
                throw new ApplicationException(GARVEDEX.Report.StringsReport.FileNotFound(), ex);
            }
        }
    }

    /// <summary>
    /// All errors are swallowed, including the null reference that occurs when Connect2 never ran.
    /// The client fields keep their disposed objects afterwards.
    /// </summary>
    public void Disconnect2()
    {
        if (IsFtpClient(m_Protocol))
        {
            try
            {
                Logger.GetInstance().Log("Close FTP");
                Debug.Info("Close");
                m_FtpClient.Disconnect();
                m_FtpClient.Dispose();
            }
            catch { }
        }
        else if (m_Protocol == ProtocolConstants.PROTOCOL_SFTP)
        {
            try
            {
                Logger.GetInstance().Log("Close SFTP");
                Debug.Info("Close");
                m_SftpClient.Disconnect();
                m_SftpClient.Dispose();
            }
            catch { }
        }
    }

    /// <summary>
    /// Reads the client field without a null check, so Connect2 must have run for this protocol
    /// before calling.
    /// </summary>
    public bool IsConnected()
    {
        if (IsFtpClient(m_Protocol))
        {
            Debug.Info("IsConnected Ftp");
            return m_FtpClient.IsConnected;
        }
        else if (m_Protocol == ProtocolConstants.PROTOCOL_SFTP)
        {
            Debug.Info("IsConnected Sftp");
            return m_SftpClient.IsConnected;
        }
        return false;
    }

    public List<RemoteEntry> ListFiles(string folder)
    {
        List<RemoteEntry> itemList = new List<RemoteEntry>();

        if (IsFtpClient(m_Protocol))
        {
            Debug.Info("Ftp listing");
            Logger.GetInstance().Log("(FTP) List folder ");

            // The options ask the library to use the LIST command and to fetch the size and
            // modification time of each entry. A failed listing throws to the caller.
            FtpListItem[] items = m_FtpClient.GetListing(folder, FtpListOption.ForceList | FtpListOption.Size | FtpListOption.Modify);

            if (items == null)
                return itemList;

            foreach (FtpListItem item in items)
            {
                itemList.Add(new RemoteEntry(item));
            }

            Debug.Info("Count items :" + items.Count());
            Logger.GetInstance().Log("(FTP) Folder list item " + items.Count());
        }
        else if (m_Protocol == ProtocolConstants.PROTOCOL_SFTP)
        {
            Debug.Info("Ftp listing");
            Logger.GetInstance().Log("(SFTP) List folder ");

            IEnumerable<Renci.SshNet.Sftp.SftpFile> items = null;

            // If listing the requested folder throws, the listing is retried once with an empty
            // path. An exception from that second attempt propagates to the caller.
            try
            {
                items = m_SftpClient.ListDirectory(folder);
            }
            catch(Exception)
            {
                folder = string.Empty;
                items = m_SftpClient.ListDirectory(folder);
            }

            if (items == null)
                return itemList;

            foreach (Renci.SshNet.Sftp.SftpFile item in items)
            {
                itemList.Add(new RemoteEntry(item));
            }

            Debug.Info("Count items :" + items.Count());
            Logger.GetInstance().Log("(SFTP) Folder list item " + items.Count());
        }

        return itemList;
    }

    /// <summary>
    /// Locking on the RemoteInfo makes two downloads that share one RemoteInfo run one after the
    /// other. This matters because both would read and advance the same restart offset and append
    /// to the same local file. The result is false for an unknown protocol or any download error.
    /// </summary>
    static public bool DownloadFile(string localFile, RemoteInfo remoteInfo)
    {
        lock (remoteInfo)
        {
            bool ok = false;

            Debug.Info("Download remote file:" + localFile + " Host:" + remoteInfo.Host + " Path:" + remoteInfo.Path);

            if (IsFtpClient(remoteInfo.Protocol))
                ok = DownLoadFtp(localFile, remoteInfo);
            else if (remoteInfo.Protocol == ProtocolConstants.PROTOCOL_SFTP)
                ok = DownLoadSftp(localFile, remoteInfo);

            Debug.Info("Download result :" + ok.ToString());

            return ok;
        }
    }

    /// <summary>
    /// Opens and disposes its own connection on each call. The result is true both after a download
    /// and when there was nothing new to fetch, and false on any exception.
    /// </summary>
    static private bool DownLoadFtp(string localFile, RemoteInfo remoteInfo)
    {
        try
        {
            byte[] buffer = new byte[8192];

            string pass = StringCipher.Decrypt(remoteInfo.Pass, StringCipher.Passphrase);

            using (FtpClient client = new FtpClient())
            {
                client.Host = remoteInfo.Host;
                client.Credentials = new NetworkCredential(remoteInfo.User, pass);
                client.Port = remoteInfo.Port;

                InitFtpClient(remoteInfo.Protocol, client);

                client.Connect();

                Debug.Info("Connected");
                Logger.GetInstance().Log("Connected " + remoteInfo.Host);

                Int64 fileSize = client.GetFileSize(remoteInfo.Path);
                Debug.Info("File size: " + fileSize + " Restart: " + remoteInfo.restart);

                // Example: with restart at 1000, a remote size of 400 means the file is now
                // smaller than what was already copied. In that case restart goes back to 0, the
                // local copy is deleted, and the whole file is downloaded again. A negative size
                // skips this reset.
                if(fileSize >= 0 && fileSize < remoteInfo.restart)
                {
                    Debug.Info("Restart file from zero.");
                    remoteInfo.restart = 0;
                    FileUtils.DeleteFile(localFile);
                }

                // Continuing the example, a remote size of 1500 with restart at 1000 downloads 500
                // bytes. A size of exactly 1000, or a negative size with restart above 0,
                // downloads nothing. With restart at 0 the download always runs.
                if (remoteInfo.restart == 0 || fileSize > remoteInfo.restart)
                {
                    Debug.Info("Start downloading...");
                    Logger.GetInstance().Log("Start downloading " + remoteInfo.Path);

                    int bytesTotal = 0;
                    // The restart value is passed as the server-side start offset, and the local
                    // file is positioned at its end, so only the new bytes are appended.
                    // FileShare.Read lets other readers open the local file while it is being
                    // written.
                    using (Stream rs = client.OpenRead(remoteInfo.Path, FtpDataType.Binary, remoteInfo.restart))
                    {
                        using (FileStream did = System.IO.File.Open(localFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
                        {
                            did.Seek(0, SeekOrigin.End);

                            int readBytes;
                            while ((readBytes = rs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                did.Write(buffer, 0, readBytes);
                                // Restart moves forward after every chunk written. If the transfer
                                // throws midway, the caller's RemoteInfo therefore already counts
                                // the bytes that reached the local file, and the next call resumes
                                // from there.
                                remoteInfo.restart += readBytes;
                                bytesTotal += readBytes;
                            }
                        }
                    }

                    Debug.Info("Dowmload completed");
                    Logger.GetInstance().Log("Completed " + remoteInfo.Path + " Bytes: " + bytesTotal);
                }
                else
                {
                    Debug.Info("No file to dowload, restart from zero.");
                    Logger.GetInstance().Log("No download " + remoteInfo.Path);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Error("Downlad error: " + ex.Message);
            Logger.GetInstance().Log("Exception dowmload " + remoteInfo.Path);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Follows the same size check and append logic as DownLoadFtp. The starting offset comes from
    /// seeking the SFTP stream instead of a server restart offset. Key or password authentication
    /// is chosen as in Connect2.
    /// </summary>
    static private bool DownLoadSftp(string localFile, RemoteInfo remoteInfo)
    {
        try
        {
            byte[] buffer = new byte[8192];

            string pass = StringCipher.Decrypt(remoteInfo.Pass, StringCipher.Passphrase);

            Renci.SshNet.SftpClient client = null;

            if(!string.IsNullOrWhiteSpace(remoteInfo.KeyFile))
            {
                Renci.SshNet.PrivateKeyFile pkey = string.IsNullOrWhiteSpace(pass) ? new Renci.SshNet.PrivateKeyFile(remoteInfo.KeyFile) : new Renci.SshNet.PrivateKeyFile(remoteInfo.KeyFile, pass);

                client = new Renci.SshNet.SftpClient(remoteInfo.Host, remoteInfo.Port, remoteInfo.User, pkey);
                Debug.Info("SFTP connect with KeyFile");
            }
            else
                client = new Renci.SshNet.SftpClient(remoteInfo.Host, remoteInfo.Port, remoteInfo.User, pass);

            try
            {
                client.Connect();

                Debug.Info("Connected");
                Logger.GetInstance().Log("Connected " + remoteInfo.Host);

                Int64 fileSize = client.GetAttributes(remoteInfo.Path).Size;
                Debug.Info("File size: " + fileSize + " Restart: " + remoteInfo.restart);

                if (fileSize >= 0 && fileSize < remoteInfo.restart)
                {
                    Debug.Info("Restart file from zero.");
                    remoteInfo.restart = 0;
                    FileUtils.DeleteFile(localFile);
                }

                if (remoteInfo.restart == 0 || fileSize > remoteInfo.restart)
                {
                    Debug.Info("Start downloading...");
                    Logger.GetInstance().Log("Start downloading " + remoteInfo.Path);

                    int bytesTotal = 0;
                    using (Renci.SshNet.Sftp.SftpFileStream rs = client.OpenRead(remoteInfo.Path))
                    {
                        using (FileStream did = System.IO.File.Open(localFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
                        {
                            // Skips the bytes already copied, so reading starts at the restart
                            // offset. For example, with restart at 1000 the first byte read is
                            // byte 1000 of the remote file.
                            rs.Seek(remoteInfo.restart, SeekOrigin.Begin);
                            did.Seek(0, SeekOrigin.End);

                            int readBytes;
                            while ((readBytes = rs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                did.Write(buffer, 0, readBytes);
                                remoteInfo.restart += readBytes;
                                bytesTotal += readBytes;
                            }
                        }
                    }

                    Debug.Info("Dowmload completed");
                    Logger.GetInstance().Log("Completed " + remoteInfo.Path + " Bytes: " + bytesTotal);
                }
                else
                {
                    Debug.Info("No file to dowload, restart from zero.");
                    Logger.GetInstance().Log("No download " + remoteInfo.Path);
                }
            }
            finally
            {
                // Disposes the client even when connecting, the size lookup or the transfer
                // throws, before the outer catch turns the error into false.
                if (client != null)
                    client.Dispose();
            }
        }
        catch (Exception ex)
        {
            Debug.Error("Downlad error: " + ex.Message);
            Logger.GetInstance().Log("Exception dowmload " + remoteInfo.Path);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Makes up to five attempts and sleeps 100 ms after each failed one, so a file that stays
    /// locked costs about 500 ms and is then left in place. Errors are never thrown to the caller.
    /// </summary>
    static public void DeleteFile(string fileName)
    {
        int tryCount = 0;

        while (tryCount < 5)
        {
            try
            {
                tryCount++;
                File.Delete(fileName);
                Debug.Error("File deleted");
            }
            catch (Exception ex)
            {
                Debug.Error("Delete error :" + ex.Message);
                Thread.Sleep(100);
                continue;
            }

            break;
        }
    }

    /// <summary>
    /// m_Protocol decides which of the two client fields the instance methods use. Connect2 fills
    /// only the matching field, and the other stays null.
    /// </summary>
    private int m_Protocol;
    private FtpClient m_FtpClient = null;
    private Renci.SshNet.SftpClient m_SftpClient = null;
}

/// <summary>
/// Protocol numbers kept in RemoteInfo.Protocol and FtpHistory.Protocol; they are the indexes of
/// the choices in RemoteLoginForm's protocol box. FileUtils runs 2 with implicit and 3 with
/// explicit TLS.
/// </summary>
public static class ProtocolConstants
{
    public const int PROTOCOL_FTP = 0;
    public const int PROTOCOL_SFTP = 1;
    public const int PROTOCOL_FTPS = 2;
    public const int PROTOCOL_FTPES = 3;
}
