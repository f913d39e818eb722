// Stand-in for the TKFP FTP library's TKFP.Net namespace (the library is not served by any registry).
// Only the members TORDADOR calls; the FTP work is handed on to FluentFTP.
using System;

namespace TKFP.Net
{
    public interface IFtpLogon
    {
        string User { get; }
        string Password { get; }
    }

    public class BasicFtpLogon : IFtpLogon
    {
        public BasicFtpLogon(string user, string pass) { User = user; Password = pass; }
        public string User { get; private set; }
        public string Password { get; private set; }
    }

    public enum ConnectionModes { Active, Passive }
    public enum ListType { Normal, Cache }

    public class MessageArgs : EventArgs
    {
        public MessageArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }
    public delegate void MessageReceiveHandler(object sender, MessageArgs e);
    public delegate void MessageSendHandler(object sender, MessageArgs e);

    /// <summary>Listing format; FluentFTP chooses the parser itself (MLSD where the server has it).</summary>
    public class UnixListDataLoader { }

    public class FtpClient
    {
        internal readonly FluentFTP.FtpClient Inner;

        public FtpClient(IFtpLogon logon, string host, int port)
        {
            Inner = new FluentFTP.FtpClient(host, logon.User, logon.Password, port);
            Inner.LegacyLogger = (level, text) =>
            {
                if (text.StartsWith("Command:") && MessageSend != null) MessageSend(this, new MessageArgs(text + "\n"));
                else if (text.StartsWith("Response:") && MessageReceive != null) MessageReceive(this, new MessageArgs(text + "\n"));
            };
        }

        public ConnectionModes ConnectionMode
        {
            get { return Inner.Config.DataConnectionType == FluentFTP.FtpDataConnectionType.PORT ? ConnectionModes.Active : ConnectionModes.Passive; }
            set { Inner.Config.DataConnectionType = value == ConnectionModes.Active ? FluentFTP.FtpDataConnectionType.PORT : FluentFTP.FtpDataConnectionType.PASV; }
        }
        public ListType ListType { get; set; }
        public int ListCacheValidityInterval { get; set; }
        public int FileSystemCacheValidityInterval { get; set; }
        public UnixListDataLoader ListDataLoader { get; set; }

        /// <summary>Seconds, as the caller sets it.</summary>
        public int TimeOutInterval
        {
            get { return Inner.Config.ConnectTimeout / 1000; }
            set
            {
                Inner.Config.ConnectTimeout = Inner.Config.ReadTimeout = value * 1000;
                Inner.Config.DataConnectionConnectTimeout = Inner.Config.DataConnectionReadTimeout = value * 1000;
            }
        }

        public event MessageReceiveHandler MessageReceive;
        public event MessageSendHandler MessageSend;

        public bool Connect()
        {
            Inner.Connect();
            return Inner.IsConnected;
        }

        public string SystemName { get { return Inner.SystemType; } }

        public void Close() { Inner.Disconnect(); }
    }
}
