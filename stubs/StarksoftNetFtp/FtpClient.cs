// Stand-in for Starksoft.Net.Ftp's FtpClient, FtpItem(Collection) and FileAction, with the
// members the Link server's FTP adapter (LinkBusiness FtpBase, LinkServer EDIStorHandler) calls. Written from those callers;
// the FTP protocol is handed on to FluentFTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using FluentFTP;

namespace Starksoft.Net.Ftp
{
    /// <summary>What PutFile does with the remote file.</summary>
    public enum FileAction
    {
        /// <summary>Creates the file, or replaces it when it exists.</summary>
        Create
    }

    /// <summary>One entry of a directory listing.</summary>
    public class FtpItem
    {
        public FtpItem(string name, DateTime modified)
        {
            Name = name;
            Modified = modified;
        }

        public string Name { get; private set; }
        public DateTime Modified { get; private set; }
    }

    public class FtpItemCollection : List<FtpItem>
    {
    }

    /// <summary>An FTP connection to one server; Open logs in, Close logs out.</summary>
    public class FtpClient : IDisposable
    {
        private readonly FluentFTP.FtpClient _client;

        public FtpClient(string host, int port, FtpSecurityProtocol securityProtocol)
        {
            _client = new FluentFTP.FtpClient(host, port);
            _client.Config.EncryptionMode = securityProtocol == FtpSecurityProtocol.Tls1Explicit ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
            // Names go to the server as given, as Starksoft sends them (EDI-Stor names hold a ';').
            _client.Config.SanitizeControlChars = false;
        }

        public void Open(string user, string password)
        {
            _client.Credentials = new NetworkCredential(user, password);
            _client.Connect();
        }

        public void Close()
        {
            if (_client.IsConnected)
            {
                _client.Disconnect();
            }
        }

        public void ChangeDirectory(string path)
        {
            _client.SetWorkingDirectory(path);
        }

        public FtpItemCollection GetDirList()
        {
            var items = new FtpItemCollection();
            foreach (FtpListItem item in _client.GetListing())
            {
                items.Add(new FtpItem(item.Name, item.Modified));
            }
            return items;
        }

        public long GetFileSize(string path)
        {
            return _client.GetFileSize(path);
        }

        /// <summary>Restart (resuming a broken download) is not supported: the file is read from its start.</summary>
        public void GetFile(string remotePath, Stream outStream, bool restart)
        {
            if (!_client.DownloadStream(outStream, remotePath))
            {
                throw new IOException("Could not download " + remotePath + ".");
            }
        }

        public void PutFile(Stream inputStream, string remotePath, FileAction action)
        {
            if (_client.UploadStream(inputStream, remotePath, FtpRemoteExists.Overwrite) != FtpStatus.Success)
            {
                throw new IOException("Could not upload " + remotePath + ".");
            }
        }

        public void Rename(string path, string newPath)
        {
            _client.Rename(path, newPath);
        }

        public void DeleteFile(string path)
        {
            _client.DeleteFile(path);
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
