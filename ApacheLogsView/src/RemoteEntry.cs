/*
 * Wraps either an FTP listing item or an SFTP file behind one set of members. Each member uses the
 * FTP item when it is set and falls back to the SFTP file otherwise.
 */
using System;
using System.Net.FtpClient;
using Renci.SshNet.Sftp;

public sealed class RemoteEntry {
    public FtpListItem ftpItem;
    public SftpFile sftpItem;

    public RemoteEntry(FtpListItem e) {
        ftpItem = e;
    }

    public RemoteEntry(SftpFile e) {
        sftpItem = e;
    }

    public bool IsFile() {
        if (ftpItem != null) {
            return ftpItem.Type == FtpFileSystemObjectType.File;
        }
        // A symbolic link counts as not a file, even when it points at a regular file.
        if (sftpItem.IsSymbolicLink) {
            return false;
        }
        return sftpItem.IsRegularFile;
    }

    public string GetFullPath() {
        if (ftpItem != null) {
            return ftpItem.FullName;
        }
        return sftpItem.FullName;
    }

    public override string ToString() {
        if (ftpItem != null) {
            return ftpItem.Name;
        }
        return sftpItem.Name;
    }
}
