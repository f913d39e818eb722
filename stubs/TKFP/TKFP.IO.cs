// Stand-in for the TKFP FTP library's TKFP.IO namespace (the library is not served by any registry).
// Server files and folders seen through the FTP connection; the work is handed on to FluentFTP.
using System.Collections.Generic;
using FluentFTP;

namespace TKFP.IO
{
    public abstract class FileSystemInfo
    {
        protected FileSystemInfo(TKFP.Net.FtpClient client, string path)
        {
            FtpClient = client;
            FullName = path;
        }

        public TKFP.Net.FtpClient FtpClient { get; private set; }
        public string FullName { get; protected set; }
        /// <summary>As the server lists it (UTC through MLSD).</summary>
        public System.DateTime LastWriteTime { get; protected set; }

        public virtual void Refresh() { }
    }

    public class DirectoryInfo : FileSystemInfo
    {
        public DirectoryInfo(TKFP.Net.FtpClient client, string path) : base(client, path) { }

        public FileInfo[] GetFiles()
        {
            List<FileInfo> files = new List<FileInfo>();
            foreach (FtpListItem item in FtpClient.Inner.GetListing(FullName))
                if (item.Type == FtpObjectType.File) files.Add(new FileInfo(FtpClient, item));
            return files.ToArray();
        }

        public DirectoryInfo[] GetDirectories()
        {
            List<DirectoryInfo> dirs = new List<DirectoryInfo>();
            foreach (FtpListItem item in FtpClient.Inner.GetListing(FullName))
                if (item.Type == FtpObjectType.Directory) dirs.Add(new DirectoryInfo(FtpClient, item.FullName) { LastWriteTime = item.Modified });
            return dirs.ToArray();
        }
    }

    public class FileInfo : FileSystemInfo
    {
        public FileInfo(TKFP.Net.FtpClient client, string path) : base(client, path) { }

        internal FileInfo(TKFP.Net.FtpClient client, FtpListItem item) : base(client, item.FullName)
        {
            LastWriteTime = item.Modified;
            Length = item.Size;
        }

        public long Length { get; private set; }

        public bool Exists { get { return FtpClient.Inner.FileExists(FullName); } }

        /// <summary>Download to a local file.</summary>
        public void CopyTo(string localPath, bool overwrite)
        {
            FtpStatus status = FtpClient.Inner.DownloadFile(localPath, FullName, overwrite ? FtpLocalExists.Overwrite : FtpLocalExists.Skip);
            if (status == FtpStatus.Failed) throw new System.IO.IOException("Download failed: " + FullName);
        }

        /// <summary>Upload a local file to this server path.</summary>
        public void ReadFrom(string localPath)
        {
            FtpStatus status = FtpClient.Inner.UploadFile(localPath, FullName, FtpRemoteExists.Overwrite);
            if (status == FtpStatus.Failed) throw new System.IO.IOException("Upload failed: " + FullName);
        }
    }
}
