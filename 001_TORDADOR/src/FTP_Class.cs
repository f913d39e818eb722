/*
 * Holds one FTP client to the update server, built from the static FTP_Util settings that
 * Read_FTPSetting loads from an XML file and Write_FTPSetting saves. connect_FTP must succeed
 * before ReceiveFile, IsFileExist or SendFile are called, because they use g_ftp and
 * g_CurrentDirectory, which it creates. close_FTP drops the client, so the next connect builds a
 * new one. Connect_FTPServer connects and then, for non-supervisors, looks for a maintenance file
 * under the host path and downloads it next to the executable. Results go out only through the
 * StatusOK, StatusNG, Progress and Connected events and the forwarded client message events, each
 * raised only when a handler is attached.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TKFP.Net;
using TKFP.IO;
using TORDADOR;
using DirectoryInfo = TKFP.IO.DirectoryInfo;
using FileInfo = TKFP.IO.FileInfo;

namespace TalnoNex
{
    /// <summary>
    /// The connection to the update server (settings in FTP_Util): connect with the maintenance check,
    /// receive, send, close. The updater's FTP_Form and the main program's update check use it, and the
    /// maintenance tool takes the server's folder names from it.
    /// </summary>
    public class FTP_Class
    {
        /// <summary>
        /// A new logon is built from FTP_Util's user and password each time a client is created,
        /// and is handed to that client.
        /// </summary>
        private IFtpLogon g_logon = null;
        /// <summary>
        /// Null until connect_FTP runs and again after close_FTP; connect_FTP treats a non-null
        /// client as already connected.
        /// </summary>
        public FtpClient g_ftp = null;
        /// <summary>
        /// The host path folder on the server, set only when Connect succeeds; SendFile uploads
        /// through its client and then refreshes it.
        /// </summary>
        public DirectoryInfo g_CurrentDirectory = null;
        private const string ps_MenteFile = "Mainteance.rtf";

        /// <summary>
        /// These folder names are joined with DirSepa into server paths, as in ServerPath_DLL; the
        /// maintenance tool also uses pathDLL for its local folder.
        /// </summary>
        public string pathPRG = "PRG";
        public string pathMDB = "MDB";
        public string pathImage = "Image";
        public string pathDLL = "DLL";
        public string pathHELP = "HELP";
        public string DirSepa = "/";

        public string ServerPath_DLL
        {
            get
            {
                // FTP_Util._HostPath is put in front as it is, so it must end with its own
                // separator: with "/upd/" the result is "/upd/PRG/DLL/".
                return FTP_Util._HostPath + pathPRG + DirSepa + pathDLL + DirSepa;
            }
        }

        public event Action<string> StatusOK;
        public event Action<string> StatusNG;
        public event Action Progress;
        /// <summary>Raised once connected, after the server's top folder was read.</summary>
        public event Action Connected;
        public event MessageReceiveHandler MessageReceive;
        public event MessageSendHandler MessageSend;

        /// <summary>
        /// Each raiser below does nothing when no handler is attached.
        /// </summary>
        private void StsStrp_OK(string ps_msg) { if (StatusOK != null) StatusOK(ps_msg); }
        private void StsStrp_NG(string ps_msg) { if (StatusNG != null) StatusNG(ps_msg); }
        private void IncreasePGB() { if (Progress != null) Progress(); }
        private void Set_Datatable() { if (Connected != null) Connected(); }
        private void FtpClient_MessageReceive(object sender, MessageArgs e) { if (MessageReceive != null) MessageReceive(sender, e); }
        private void FtpClient_MessageSend(object sender, MessageArgs e) { if (MessageSend != null) MessageSend(sender, e); }

        /// <summary>
        /// Reads the server settings (columns FTP_Server, FTP_Userid, FTP_Pass, HostPath, LangXMLName,
        /// VRF_MDB, Mlt_MDB, DistrictCD of the first row) into FTP_Util.
        /// </summary>
        public static void Read_FTPSetting(string ps_XmlFile)
        {
            DataSet ls_Ds = new DataSet();
            ls_Ds.ReadXml(ps_XmlFile);
            // An empty file or a file with no rows leaves FTP_Util unchanged; a first row missing
            // any of the eight columns throws at the column lookup.
            if (ls_Ds.Tables.Count > 0)
            {
                if (ls_Ds.Tables[0].Rows.Count > 0)
                {
                    FTP_Util._Server = ls_Ds.Tables[0].Rows[0]["FTP_Server"].ToString();
                    FTP_Util._Userid = ls_Ds.Tables[0].Rows[0]["FTP_Userid"].ToString();
                    FTP_Util._Pass = ls_Ds.Tables[0].Rows[0]["FTP_Pass"].ToString();
                    FTP_Util._HostPath = ls_Ds.Tables[0].Rows[0]["HostPath"].ToString();
                    FTP_Util._LangXMLName = ls_Ds.Tables[0].Rows[0]["LangXMLName"].ToString();
                    FTP_Util._VRF_MDB = ls_Ds.Tables[0].Rows[0]["VRF_MDB"].ToString();
                    FTP_Util._Mlt_MDB = ls_Ds.Tables[0].Rows[0]["Mlt_MDB"].ToString();
                    FTP_Util._DistrictCD = ls_Ds.Tables[0].Rows[0]["DistrictCD"].ToString();
                }
            }
        }

        /// <summary>Writes the server settings of FTP_Util as the updater's settings file, which Read_FTPSetting reads.</summary>
        public static void Write_FTPSetting(string ps_XmlFile)
        {
            DataTable ldt_Arg = new DataTable("FTPArg");
            string[] ls_Values = { FTP_Util._Server, FTP_Util._Userid, FTP_Util._Pass, FTP_Util._HostPath, FTP_Util._LangXMLName,
                FTP_Util._VRF_MDB, FTP_Util._Mlt_MDB, FTP_Util._DistrictCD };
            // The column names are in the same order as ls_Values, so Rows.Add puts each value
            // under its own column.
            foreach (string ls_Column in new[] { "FTP_Server", "FTP_Userid", "FTP_Pass", "HostPath", "LangXMLName", "VRF_MDB", "Mlt_MDB", "DistrictCD" })
            {
                ldt_Arg.Columns.Add(ls_Column);
            }
            ldt_Arg.Rows.Add(ls_Values);
            // Read_FTPSetting's DataSet.ReadXml reads this output as its first table with one row.
            ldt_Arg.WriteXml(ps_XmlFile);
        }

        /// <summary>
        /// Returns -1 when the connection fails. It returns 1 when a non-supervisor finds the
        /// maintenance file and receives it, and 2 when that receive throws. It returns 0
        /// otherwise, including for a supervisor or a server without the file. Progress is raised
        /// once before connecting and once after.
        /// </summary>
        public int Connect_FTPServer()
        {
            IncreasePGB();
            int wi_FTPRetry = 0;
            // sserver connect
            if (connect_FTP())
            {
                IncreasePGB();
                // check superviser.
                bool wb_chk = FTP_Util.IsSuperviser();
                if (!wb_chk)
                {
                    string ls_MTFileName = FTP_Util._HostPath + ps_MenteFile;
                    // The file is looked for directly under the host path and saved beside the
                    // executable, replacing any earlier copy.
                    if (IsFileExist(ls_MTFileName))
                    {
                        string ls_MTFileLocal = Path.Combine(Application.StartupPath, ps_MenteFile);
                        bool wb_Result = ReceiveFile(ls_MTFileName, ls_MTFileLocal);
                        if (wb_Result)
                        {
                            wi_FTPRetry = 1;
                        }
                        else
                        {
                            wi_FTPRetry = 2;
                        }
                    }
                }
            }
            else
            {
                wi_FTPRetry = -1;
            }
            return (wi_FTPRetry);
        }

        public void close_FTP()
        {
            // Closing with no client does nothing and raises no status.
            if (g_ftp == null)
            {
                return;
            }
            // Lowers the 60 set in connect_FTP to 1 for the close.
            g_ftp.TimeOutInterval = 1;
            g_ftp.Close();
            // Clearing the client makes the next connect_FTP build a new one.
            g_ftp = null;
            StsStrp_OK("Disconnect");
        }

        public bool connect_FTP()
        {
            // An existing client is reused: the method returns true without contacting the server.
            if (g_ftp != null) return (true);
            bool wb_Connect = true;
            g_logon = new BasicFtpLogon(FTP_Util._Userid, FTP_Util._Pass);
            // Plain FTP on port 21 in passive mode; directory listings are cached and parsed as
            // Unix-style lines.
            g_ftp = new FtpClient(g_logon, FTP_Util._Server, 21);
            g_ftp.ConnectionMode = ConnectionModes.Passive;
            g_ftp.ListType = ListType.Cache;
            g_ftp.ListCacheValidityInterval = 60;
            g_ftp.FileSystemCacheValidityInterval = 60;
            g_ftp.TimeOutInterval = 60;
            g_ftp.ListDataLoader = new UnixListDataLoader();

            // Client messages are passed on to this class's MessageReceive and MessageSend events.
            this.g_ftp.MessageReceive += new MessageReceiveHandler(FtpClient_MessageReceive);
            this.g_ftp.MessageSend += new MessageSendHandler(FtpClient_MessageSend);

            try
            {
                wb_Connect = g_ftp.Connect();
                if (wb_Connect)
                {
                    StsStrp_OK("Connect succeeded");
                    Console.WriteLine(g_ftp.SystemName);
                    // Connected is raised only after the host path folder object exists, so its
                    // handlers can use g_CurrentDirectory.
                    g_CurrentDirectory = new DirectoryInfo(g_ftp, FTP_Util._HostPath);
                    Set_Datatable();
                }
                else
                {
                    StsStrp_NG("Connect failed");
                    wb_Connect = false;
                }
            }
            catch
            {
                // An exception from Connect is reported the same way as a false result.
                StsStrp_NG("Connect failed");
                wb_Connect = false;
            }
            return (wb_Connect);
        }

        /// <summary>
        /// Copies a server file to localPath, overwriting any local file. It returns false only
        /// when the copy throws; a missing server file raises StatusNG but still returns true.
        /// </summary>
        public bool ReceiveFile(string serverPath, string localPath)
        {
            bool wb_Rtn = true;
            try
            {
                if (IsFileExist(serverPath))
                {
                    FileInfo downloadFile = new FileInfo(g_ftp, serverPath);
                    downloadFile.CopyTo(localPath, true);
                    StsStrp_OK(Path.GetFileName(serverPath) + " was received.");
                }
                else
                {
                    StsStrp_NG(serverPath + " not exist");
                }
            }
            catch
            {
                wb_Rtn = false;
            }
            return (wb_Rtn);
        }

        /// <summary>
        /// True unless the server reports that the file does not exist or the check throws, so an
        /// unreachable server looks the same as a missing file.
        /// </summary>
        public bool IsFileExist(string serverPath)
        {
            bool wb_Return = true;
            FileInfo downloadFile = new FileInfo(g_ftp, serverPath);
            try
            {
                if (!downloadFile.Exists)
                {
                    wb_Return = false;
                }
            }
            catch
            {
                wb_Return = false;
            }
            return wb_Return;
        }

        /// <summary>
        /// Uploads localPath as ServerFile through g_CurrentDirectory's client, then refreshes that
        /// folder so cached listings include the new file. Any exception, including one from having
        /// no successful connect, is written to the console and returns false.
        /// </summary>
        public bool SendFile(string ServerFile, string localPath)
        {
            bool wb_Rtn = true;
            try
            {
                System.IO.FileInfo uploadFile = new System.IO.FileInfo(localPath);
                TKFP.IO.FileInfo newFile = new TKFP.IO.FileInfo(g_CurrentDirectory.FtpClient, ServerFile);
                newFile.ReadFrom(uploadFile.FullName);
                g_CurrentDirectory.Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : {0}", ex.Message);
                wb_Rtn = false;
            }
            return (wb_Rtn);
        }
    }
}
