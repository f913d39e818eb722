/*
 * Runs a one-shot update from an FTP server: on Start it connects, downloads History.XML, uploads
 * a small environment report, then compares MD5 lists per server folder (MDB, Image, then DLL or
 * HELP for pending history rows) before fetching packages into the TmpMdb work folder. MoveMDB
 * then unpacks each package by extension and name into the startup folder, with TmpSub and TmpFTP
 * as side folders. The connection, current FTP directory and status, progress and listing events
 * belong to a shared FTP_Class instance and reach this form through its events. Progress, status
 * and user texts are updated on the UI thread, with Application.DoEvents keeping the window
 * painted during the synchronous work. The last applied history number is kept in LocalHistory.XML
 * between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;

using TKFP.Net;
using TKFP.IO;
using Ionic.Zip;
using DirectoryInfo = TKFP.IO.DirectoryInfo;
using FileInfo = TKFP.IO.FileInfo;
using TalnoNex;


namespace TORDADOR
{
    public partial class FTP_Form : Form
    {
        // フォルダ定数
        public enum enm_Function { Language = 1, LORVEVEXPrgm, Help,Licence, Others }
        // The connection is FTP_Class's, which the main program's update check uses too.
        private FTP_Class g_ftpClass = new FTP_Class();
        /// <summary>
        /// Read-only view of the client owned by g_ftpClass; the FTP DirectoryInfo listings built
        /// in Make_Host_MD5InfoFile, getFTP_Folder and FTP_getFolder all use this instance.
        /// </summary>
        private FtpClient g_ftp { get { return g_ftpClass.g_ftp; } }

        /// <summary>
        /// Stored on g_ftpClass rather than here, so a directory set by getFTP_Folder is the same
        /// one Set_Datatable lists when g_ftpClass raises Connected.
        /// </summary>
        private DirectoryInfo g_CurrentDirectory
        {
            get { return g_ftpClass.g_CurrentDirectory; }
            set { g_ftpClass.g_CurrentDirectory = value; }
        }
        /// <summary>
        /// Backing tables for the two hidden grids; Format_Datatable gives each its single column
        /// (xDir, xFile) and Set_Datatable empties and refills them from g_CurrentDirectory.
        /// </summary>
        private DataTable gdtb_dtGV_Dir = new DataTable();
        private DataTable gdtb_dtGV_File = new DataTable();

        // 区切り
        private string gs_DirSepa = "/";

        /// <summary>
        /// Message table keyed by Msg_No, built by Read_LanguageXML and searched by Get_Language
        /// for every text shown to the user.
        /// </summary>
        private DataTable gdtb_Language = new DataTable();
        /// <summary>
        /// Server history list; FTP_Main downloads it from ServerPath_DLL into the startup folder,
        /// where Do_HistoryData reads it back.
        /// </summary>
        private const string ps_HistoryXML = "History.XML";
        /// <summary>
        /// One-row file holding the last applied Hist_No; Read_LocalHistoryData reads it before the
        /// comparison and Make_LocaldtHistoryXML rewrites it after a run that returns 0.
        /// </summary>
        private const string ps_LocalHistoryXML = "LocalHistory.XML";
        private const string ps_StdLangDiffXml = "M_Language_StdDiff.XML";
        private const string ps_MenteFile = "Mainteance.rtf";
        /// <summary>
        /// Copy of the first table of History.XML. IsUpdate and Get_MaxHistoryNo take its last row
        /// as the newest, so the rows are expected in rising Hist_No order.
        /// </summary>
        private DataTable gdtHistory = new DataTable("History");
        /// <summary>
        /// Highest history number already applied here. FTP_DLL advances it row by row as packages
        /// download, so after a break it holds the last row that was fetched.
        /// </summary>
        private int gi_LocalHistNo = 0;
        /// <summary>
        /// Today's date as yyyyMMdd, set once in the constructor and passed as the first argument
        /// to every program Start_Program launches.
        /// </summary>
        private string ps_UpdDay = "";
        /// <summary>
        /// Work folder under the startup folder where hash lists and downloads gather; MoveMDB
        /// unpacks from it and then deletes it, and deleteFtpdir removes it after a failure.
        /// </summary>
        private const string gs_TmpMdb = "TmpMdb";
        /// <summary>
        /// Fallback folder for files that cannot be copied over in place (see fileCopydll), and the
        /// fixed target of any TORDADOR.EXE taken from a package.
        /// </summary>
        private const string gs_TmpFTP = "TmpFTP";
        /// <summary>
        /// Scratch folder created next to a package by Unzip_NoFolderFile and removed once its
        /// files are moved.
        /// </summary>
        private const string gs_TmpSub = "TmpSub";
        /// <summary>
        /// Compared with the upper-cased file name in Move_DLLPrgrmFiles, so it must stay upper
        /// case.
        /// </summary>
        private const string gs_FtpExe = "TORDADOR.EXE";

        

        #region ＜オブジェクトとフォルダ定数＞
        /// <summary>
        /// Counter shared by all IncreasePGB calls; it steps by 2 and wraps, so the bar shows
        /// activity rather than how much is done.
        /// </summary>
        private int g_PgbVal = 0;
        /// <summary>
        /// Filled from g_ftpUtil.Get_MacAdress in the constructor; an empty result makes the
        /// constructor show message 402 and exit the application.
        /// </summary>
        private string gs_MacAddress = "";
        /// <summary>
        /// Taken from textBox1 when Start is clicked.
        /// </summary>
        private string gs_Mail = "";
        private FTP_Util g_ftpUtil = new FTP_Util();
        private string gs_pathAutoUpdate = "AutoUpdate";
        private string gs_pathPRG = "PRG";
        private string gs_pathMDB = "MDB";
        private string gs_pathDXF = "DXF";
        /// <summary>
        /// ServerPath_DLL is built from gs_pathDLL ("DLL") below, not from this field.
        /// </summary>
        private string gs_pathDll = "DllTmp";
        /// <summary>
        /// Server folder that receives the report written by Send_MailAddress, inside its
        /// AutoUpdate subfolder.
        /// </summary>
        private string gs_MlAddress = "MlAddress2";
        private string gs_pathImage = "Image";
        private string gs_pathDLL = "DLL";
        private string gs_pathMDFV = "MDFV";
        private string gs_pathHELP = "HELP";
        /// <summary>
        /// All server folder paths follow _HostPath + "PRG/" + folder + "/", ending in the
        /// separator so callers append a file name directly. This one resolves to _HostPath +
        /// "PRG/MDFV/", from which DLL_MD5InfoFile downloads the published hash lists.
        /// </summary>
        public string ServerPath_MDFV
        {
            get
            {
                return FTP_Util._HostPath + gs_pathPRG + gs_DirSepa + gs_pathMDFV + gs_DirSepa;
            }
        }
        /// <summary>
        /// Source of History.XML in FTP_Main and the folder listed for hash kind 4
        /// (Get_ServerPath(4)).
        /// </summary>
        public string ServerPath_DLL
        {
            get
            {
                return FTP_Util._HostPath + gs_pathPRG + gs_DirSepa + gs_pathDLL + gs_DirSepa;
            }
        }

        /// <summary>
        /// Folder listed for hash kind 3, checked when a pending history row has Func_Kind Help.
        /// </summary>
        public string ServerPath_HELP
        {
            get
            {
                return FTP_Util._HostPath + gs_pathPRG + gs_DirSepa + gs_pathHELP + gs_DirSepa;
            }
        }

        /// <summary>
        /// Folder listed for hash kind 1 and the one the MDB package is downloaded from in FTP_DLL.
        /// </summary>
        public string ServerPath_MDB
        {
            get
            {
                return FTP_Util._HostPath + gs_pathPRG + gs_DirSepa + gs_pathMDB + gs_DirSepa;
            }
        }

        /// <summary>
        /// Folder listed for hash kind 2; DLL_ImageFolder builds the same path through
        /// Get_ServerPath(string[]).
        /// </summary>
        public string ServerPath_Image
        {
            get
            {
                return FTP_Util._HostPath + gs_pathPRG + gs_DirSepa + gs_pathImage + gs_DirSepa;
            }
        }

        #endregion

        /// <summary>
        /// Event handlers are attached before any FTP call so status text, progress and the folder
        /// listing reach this form. Read_LanguageXML runs before the MAC check because the failure
        /// message comes from Get_Language(402).
        /// </summary>
        public FTP_Form()
        {
            InitializeComponent();
            InitializeProgressBar();
            g_ftpClass.StatusOK += StsStrp_OK;
            g_ftpClass.StatusNG += StsStrp_NG;
            g_ftpClass.Progress += IncreasePGB;
            g_ftpClass.Connected += Set_Datatable;
            g_ftpClass.MessageReceive += new MessageReceiveHandler(FtpClient_MessageReceive);
            g_ftpClass.MessageSend += new MessageSendHandler(FtpClient_MessageSend);
            this.richTextBox1.Visible = false;

            // Reset here and replaced with the stored number by Read_LocalHistoryData when
            // FTP_Main starts the update.
            gi_LocalHistNo = 0;
            ps_UpdDay = DateTime.Now.ToString("yyyyMMdd");
            // Loads the connection settings through FTP_Class and deletes the settings XML right
            // after reading it.
            Read_FTPArgXml();
            // Must run once only: adding the xDir and xFile columns a second time would make
            // DataTable throw.
            Format_Datatable();

            Read_LanguageXML();
            gs_MacAddress = g_ftpUtil.Get_MacAdress();
            // Without a MAC address the form shows message 402 and then closes and exits the
            // application.
            if (gs_MacAddress == "")
            {
                MessageBox.Show(Get_Language(402));
                Close();
                Application.Exit();
            }
            // Starts with no error icon beside the address box.
            errorProvider1.SetError(textBox1, null);

        }

        /// <summary>
        /// On an address that g_ftpUtil rejects, message 385 is shown beside the box and Start is
        /// disabled until textBox1_TextChanged re-enables it. Instead of setting e.Cancel, focus is
        /// pulled back into the box and its text selected.
        /// </summary>
        private void textBox1_Validating(object sender, CancelEventArgs e)
        {
            string ws_Message = textBox1.Text;
            bool wb_Result = g_ftpUtil.IsMailAddressFormat(ws_Message);
            if (!wb_Result)
            {
                // errorProvider1に単一項目のエラーを格納
                errorProvider1.SetError(textBox1, Get_Language(385));
                button1.Enabled = false;
                textBox1.Focus();
                textBox1.SelectAll();
            }
        }
        /// <summary>
        /// Any edit re-enables Start and clears the error; the address is checked again only on the
        /// next Validating.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            button1.Enabled = true;
            errorProvider1.SetError(textBox1, null);
        }
        /// <summary>
        /// Button and label texts come from the language table, so a missing message number leaves
        /// that control with empty text. The address box, its label and the check box are hidden
        /// afterwards, so only Start and Cancel show, with textBox1 still holding the address
        /// loaded from the preferences.
        /// </summary>
        private void FTP_Form_Load(object sender, EventArgs e)
        {
            button1.Text = Get_Language(393);
            button2.Text = Get_Language(36);
            label1.Text = Get_Language(401);
            checkBox1.Text = Get_Language(404);

            // Must run before _dtPrefernce is read below; the address is taken from column eMail
            // of its first row only.
            FTP_Util.ReadConfig();

            // 初期値を設定する。
            if (FTP_Util._dtPrefernce.Rows.Count > 0)
            {
                textBox1.Text = FTP_Util._dtPrefernce.Rows[0]["eMail"].ToString();
            }
            label1.Visible = false;
            textBox1.Visible = false;
            checkBox1.Visible = false;
        }
        /// <summary>
        /// Both buttons are disabled before the synchronous update because IncreasePGB pumps
        /// messages while it runs and a click could otherwise be handled mid-update. The form
        /// closes whatever the result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            gs_Mail = textBox1.Text;
            button1.Enabled = false;
            button2.Enabled = false;
            FTP_Main();
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Connect_FTPServer's code picks the branch: 0 connected, 1 server under maintenance
        /// (shows Mainteance.rtf from the startup folder), 2 shows messages 394 and 395, anything
        /// else the generic FTP error. Only a connection followed by a received History.XML reaches
        /// Do_HistoryData, whose 0, 1 or -1 chooses the closing action and message.
        /// </summary>
        private void FTP_Main()
        {
            IncreasePGB();
            string ws_Message = "";
            // FTPサーバーに接続
            int wi_Retry = Connect_FTPServer();
            if (wi_Retry == 0)
            {
                // History.xmlの受け取り
                string ls_ServerPath = ServerPath_DLL + ps_HistoryXML;
                // The downloaded list overwrites any History.XML left in the startup folder by a
                // previous run.
                string ls_Local = Path.Combine(Application.StartupPath, ps_HistoryXML);
                bool wb_Receive = ReceiveFile(ls_ServerPath, ls_Local);
                if (wb_Receive)
                {
                    IncreasePGB();
                    // ローカルのHistoriyを取得
                    gi_LocalHistNo = Read_LocalHistoryData();
                    // ローカルと照らし合わせて実行
                    int wi_Ret = Do_HistoryData();
                    // Result 0 means newer history rows existed and their packages were fetched
                    // and unpacked; TORDADOR_FinalFunction.exe then runs (if present) with the
                    // date and four empty arguments, and the UI waits for it to exit.
                    if (wi_Ret == 0)
                    {
                        #region "finish call (finally functin)"
                        string[] wvl_arg = new string[] { "", "", "", "" };

                        string ws_Program = PathCombine(new string[] { Application.StartupPath, "TORDADOR_FinalFunction.exe" });
                        Start_Program(ws_Program, wvl_arg);
                        #endregion
                        #region "履歴保存"
                        // Written only on this branch, after the helper program has exited; the
                        // result-1 branch below does not write it, so the stored number stays
                        // unchanged there.
                        Make_LocaldtHistoryXML();
                        ws_Message = Get_Language(396);
                        #endregion
                    }
                    else if (wi_Ret == 1)
                    {
                        #region "更新とるか"
                        // Result 1 means no History.XML on disk or no row newer than the local
                        // number; the user is asked whether to refresh anyway, and Yes runs
                        // Do_DLLMDB, which fetches only the MDB and image packages.
                        ws_Message = Get_Language(521);
                        DialogResult dr = MessageBox.Show(
                            ws_Message, Get_Language(522),MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            // FTP_DLL(＼Mdb ｺﾋﾟｰ) 
                            wi_Ret = Do_DLLMDB();
                            if (wi_Ret == 0)
                            {
                                // success message
                                ws_Message = Get_Language(396);
                            }
                            else
                            {
                                ws_Message = ftpErrorMessage();
                                // A failed refresh removes TmpMdb and TmpFTP so the next run
                                // starts from empty work folders.
                                deleteFtpdir();
                            }
                        }
                        else
                        {
                            // Declining leaves the message empty, so no box is shown at the end.
                            ws_Message = "";
                        }
                        #endregion
                    }
                    else
                    {
                        #region "DLL,Mdb Move Error"
                        // Result -1 covers a failed report upload, a hash mismatch, a failed
                        // download or a failed unpack; the work folders are removed in each case.
                        ws_Message = ftpErrorMessage();
                        deleteFtpdir();
                        #endregion
                    }
                }
                else
                {
                    // error message ""No match data"
                    ws_Message = Get_Language(403);
                }
            }
            else
            {
                // The connection is closed before any maintenance dialog or error message is
                // shown.
                close_FTP();
                // メンテファイル
                if (wi_Retry == 1)
                {
                    string ls_Local = Path.Combine(Application.StartupPath, ps_MenteFile);
                    UnderMaintenance_Form wfrm_mainte = new UnderMaintenance_Form();
                    wfrm_mainte.MainteFile = ls_Local;
                    wfrm_mainte.ShowDialog();
                    ws_Message = "";
                }
                else if (wi_Retry == 2)
                {
                    ws_Message = Get_Language(394) + "\r\n" + Get_Language(395);
                }
                else
                {
                    ws_Message = ftpErrorMessage();
                }
            }
            // An empty message suppresses the final box, as after the maintenance dialog or a
            // declined question.
            if (ws_Message != "") MessageBox.Show(ws_Message);
        }
        /// <summary>
        /// Joins messages 570 to 574 with CRLF; a number missing from the language table becomes an
        /// empty line.
        /// </summary>
        private string ftpErrorMessage()
        {
            string ws_Message = Get_Language(570) + "\r\n";
            ws_Message = ws_Message + Get_Language(571) + "\r\n";
            ws_Message = ws_Message + Get_Language(572) + "\r\n";
            ws_Message = ws_Message + Get_Language(573) + "\r\n";
            ws_Message +=  Get_Language(574);
            return ws_Message;
        }

        /// <summary>
        /// History情報実行
        /// </summary>
        /// <returns>0：ＯＫ、１：Ｑｕｅｓｔｉｏｎ、−１：Ｅｒｒｏｒ</returns>
        private int Do_HistoryData()
        {
            int wi_Ret = 0;
            // History.xmlの確認OK
            string ls_chkXml = Path.Combine(Application.StartupPath, ps_HistoryXML);
            // Both branches upload the environment report first and return -1 if it fails, before
            // any file work. Without History.XML on disk the result is 1; with it, the result is 1
            // when IsUpdate finds nothing newer, else 0 or -1 from FTP_DLL and MoveMDB.
            if (File.Exists(ls_chkXml))
            {
                DataSet ws_Ds = new DataSet();
                ws_Ds.ReadXml(ls_chkXml);

                if (ws_Ds.Tables.Count > 0)
                {
                    // Only the first table is used; a file with no tables leaves gdtHistory as it
                    // was, initially the empty History table, which IsUpdate treats as nothing
                    // newer.
                    gdtHistory = ws_Ds.Tables[0].Copy();
                }
                // 環境情報をサーバーに送信する。
                bool wb_sendMail = Send_MailAddress();
                if (wb_sendMail== false)
                {
                    return (-1);
                }
                #region move files 

                // 該当のHistoryがある場合に処理
                // 該当のHistoryがあるかどうかの確認
                if (IsUpdate())
                {
                    // FTP_DLL(＼最新<<mdb.xxx>>読み込み)
                    if (FTP_DLL(false))
                    #region #Execute only Files
                    {
                        //==============================
                        // Downloadファイルをﾌｫﾙﾀﾞ内に移動
                        //==============================
                        if (MoveMDB())
                        {
                            // FileTransfer_Function
                        }
                        else
                        {
                            // The packages downloaded but could not be unpacked or copied into
                            // place.
                            wi_Ret = -1;
                        }
                    }
                    #endregion
                    else
                    {
                        // A hash list differed or a download or listing failed inside FTP_DLL.
                        wi_Ret = -1;
                    }
                }
                else
                {
                    #region #Question_NoExecute
                    // becase local info no update, so question update execute
                    return 1;
                    #endregion
                }
                #endregion
            }
            else
            {
                // 環境情報送信
                bool wb_sendMail = Send_MailAddress();
                if (wb_sendMail == false)
                {
                    return (-1);
                }
                wi_Ret = 1;
            }
            // The two early returns (upload failure and no newer history) skip this line, so the
            // bar stays visible for them.
            progressBar1.Visible = false;
            return (wi_Ret);
        }
        /// <summary>
        /// Same sequence as the update branch of Do_HistoryData but with FTP_DLL(true), which stops
        /// after the MDB and image packages. The bar is shown again here because Do_HistoryData may
        /// have hidden it.
        /// </summary>
        private int Do_DLLMDB()
        {
            int wi_Ret = 0;
            progressBar1.Visible = true;
            if (FTP_DLL(true))
            #region #Execute only Files
            {
                //==============================
                // Downloadファイルをﾌｫﾙﾀﾞ内に移動
                //==============================
                if (MoveMDB())
                {
                    // FileTransfer_Function
                }
                else
                {
                    wi_Ret = -1;
                }
            }
            #endregion
            else
            {
                wi_Ret = -1;
            }
            progressBar1.Visible = false;
            return (wi_Ret);
        }
        /// <summary>
        /// ヒストリーの最大Historyを取得
        /// </summary>
        /// <returns></returns>
        private int Get_MaxHistoryNo()
        {
            // Reads the last row's Hist_No; an empty table or a non-numeric value gives 0.
            int wi_maxNO = 0;
            int wi_Cnt = gdtHistory.Rows.Count;
            if (wi_Cnt > 0)
            {
                wi_maxNO = Cnvrt_int(0, gdtHistory.Rows[wi_Cnt - 1]["Hist_No"].ToString());
            }
            return (wi_maxNO);
        }
        /// <summary>
        /// FTP-DllのMDB比較、ダウンロード
        /// </summary>
        /// <param name="wb_onlyMDB">True:MDBとImageのみ、False:履歴のファイルもダウンロードする。</param>
        /// <returns></returns>
        private bool FTP_DLL(bool wb_onlyMDB)
        {
            // Each hash check lists one server folder, hashes each file into LC_<list>, downloads
            // the published <list> from ServerPath_MDFV and compares the two; only
            // Compare_MD5File's result is kept, as DLL_MD5InfoFile's code is overwritten. Checks
            // run for MDB, then IMAGE, then per pending history row DLL or HELP. The finally block
            // closes the FTP connection on every exit, including exceptions, which all turn into
            // false.
            int wi_Ret = 0;
            bool wb_chkDld = true;
            string ws_filePath = "";
            string wsV_OrgFile = "";
            int wi_FuncKind = 0;
            try
            {
                // MDBのMD5情報を取得
                string ls_ServerPath = "";
                string ls_Local = "";
                #region "try"
                #region MDB_Preexecution
                // Local情報の初期化
                Make_Host_MD5InfoFile(true, 1);
                // Download
                wi_Ret = DLL_MD5InfoFile(1);
                // 比較
                wi_Ret = Compare_MD5File(1);
                #region "MDBなし？⇒More"
                // After the MDB lists match, TmpMdb is deleted and recreated empty, discarding the
                // hash files just compared so only downloads gather there.
                if (wi_Ret == 0)
                {
                    // 作業フォルダ作成
                    ls_Local = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb });
                    if (Directory.Exists(ls_Local)) Directory.Delete(ls_Local, true);
                    CreateFoler(ls_Local);


                    // MDBのﾀﾞｳﾝﾛｰﾄﾞ
                    ws_filePath = "";
                    // The package name is derived from the configured MDB name: each "VRF_" is
                    // removed and ".mdb" becomes "." + mmm, so "VRF_Data.mdb" gives "Data.mmm". An
                    // empty setting skips the MDB download and goes on to the image check.
                    ws_filePath = FTP_Util._VRF_MDB;
                    if (ws_filePath != "")
                    {
                        ws_filePath = ws_filePath.Replace("VRF_", "");
                        ws_filePath = ws_filePath.Replace(".mdb", ".") + enm_Extension.mmm.ToString();
                        ls_ServerPath = string.Concat(new string[] { FTP_Util._HostPath, gs_pathPRG, gs_DirSepa, gs_pathMDB, gs_DirSepa, ws_filePath });
                        ls_Local = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb, ws_filePath });
                        // The receive result is not used; the image check runs either way, and
                        // MoveMDB only unpacks an .mmm file that actually arrived.
                        bool wb_Recv = ReceiveFile(ls_ServerPath, ls_Local);
                    }
                    #region Connect_CheckComp_Imagezzz

                    // 比較
                    Make_Host_MD5InfoFile(true, 2);
                    // Download
                    wi_Ret = DLL_MD5InfoFile(2);
                    // 比較
                    wi_Ret = Compare_MD5File(2);
                    // The image lists must match before Image.zzz is fetched; a mismatch shows
                    // message 796 and fails the run.
                    if (wi_Ret == 0)
                    {

                        wb_chkDld = DLL_ImageFolder();
                        if (wb_chkDld)
                        {
                            if (wb_onlyMDB == false)
                            {

                                // Exe, Help, Licence(dll)[OutSourceSystem]を比較
                                int wi_Kind = 0;
                                // wvl_flag caches one check per slot, index 0 for the DLL list
                                // (kind 4) and index 1 for HELP (kind 3), with 0 unchecked, 1
                                // matched and -1 mismatched. For rows Help, Others, Help the HELP
                                // list is compared once, the DLL list once, and the second Help
                                // row reuses the first result; a mismatch fails every later row in
                                // that slot.
                                int[] wvl_flag = { 0, 0 };
                                for (int i = 0; i < gdtHistory.Rows.Count; i++)
                                {
                                    IncreasePGB();
                                    // Rows with AblFlag false, and rows numbered at or below
                                    // gi_LocalHistNo, are skipped.
                                    if (Convert.ToBoolean(gdtHistory.Rows[i]["AblFlag"]))
                                    {
                                        int wi_hstNo = Cnvrt_int(0, gdtHistory.Rows[i]["Hist_No"].ToString());
                                        if (wi_hstNo > gi_LocalHistNo)
                                        {
                                            wsV_OrgFile = gdtHistory.Rows[i]["File_Name"].ToString();
                                            // In this loop LC_Holder2 is taken as the package's
                                            // full server path and handed to DLL_Server_ZipFile.
                                            ls_ServerPath = gdtHistory.Rows[i]["LC_Holder2"].ToString();
                                            wi_FuncKind = Cnvrt_int(0, gdtHistory.Rows[i]["Func_Kind"].ToString());
                                            wi_Kind = 0;
                                            if (wi_FuncKind == (int)enm_Function.Help) wi_Kind = 1;
                                            if (wvl_flag[wi_Kind] == 0)
                                            {
                                                int wi_MD5Kind = 4;
                                                if (wi_Kind == 1) wi_MD5Kind = 3;
                                                Make_Host_MD5InfoFile(true, wi_MD5Kind);
                                                IncreasePGB();
                                                wi_Ret = DLL_MD5InfoFile(wi_MD5Kind);
                                                IncreasePGB();
                                                wi_Ret = Compare_MD5File(wi_MD5Kind);
                                                if (wi_Ret == 0)
                                                {
                                                    wvl_flag[wi_Kind] = 1;
                                                }
                                                else
                                                {
                                                    wvl_flag[wi_Kind] = -1;
                                                }
                                            }
                                            IncreasePGB();
                                            if (wvl_flag[wi_Kind] == 1)
                                            {
                                                wb_chkDld = DLL_Server_ZipFile(ls_ServerPath);
                                            }
                                            else
                                            {
                                                wb_chkDld = false;
                                            }
                                            IncreasePGB();
                                            if (wb_chkDld == false)
                                            {
                                                // The first failed row ends the loop with false, so
                                                // the caller reports -1 even though earlier rows
                                                // were fetched.
                                                break;
                                            }
                                            // Advanced only after this row's package arrived, so
                                            // the number Make_LocaldtHistoryXML later saves is the
                                            // newest row fetched.
                                            gi_LocalHistNo = wi_hstNo;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Message 796 is shown here for an image-list mismatch and below for an
                        // MDB-list mismatch.
                        MessageBox.Show(Get_Language(796));
                        wb_chkDld = false;
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show(Get_Language(796));
                    wb_chkDld = false;
                }
                #endregion
                #endregion
                #endregion
            }
            catch
            {
                // Any exception from listing, hashing, downloading or file work ends the check
                // with false and no message.
                wb_chkDld = false;
            }
            finally
            {
                close_FTP();
            }
            return (wb_chkDld);
        }
        #region "##HISTORY_FTPLANG_MDB_DLL_Check"
        /// <summary>
        /// DLL_ImageフォルダのFTP_ダウンロード
        /// </summary>
        /// <returns></returns>
        private bool DLL_ImageFolder()
        {
            // With parts {"Image","","",""} the server path is _HostPath + "PRG/Image/Image.zzz";
            // it lands in TmpMdb as Image.zzz, the exact name MoveMDB routes to
            // Unzip_ImageFD2Move.
            bool wb_chkDld = true;

            string[] ls_path  = new string[] { gs_pathImage, "", "", ""};
            string ls_ImageFolder  = gs_pathImage + "." + enm_Extension.zzz.ToString();
            string ls_ServerPath = Get_ServerPath(ls_path) + ls_ImageFolder;
            string ls_Local = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb, ls_ImageFolder });

            wb_chkDld = ReceiveFile(ls_ServerPath, ls_Local);
            return (wb_chkDld);
        }

        /// <summary>
        /// FTPサーバー設定
        /// </summary>
        /// <returns>Return is correct</returns>
        private bool getFTP_Folder(string ps_Path)
        {
            // g_CurrentDirectory is assigned before Set_Datatable runs, so when the listing throws
            // the new directory stays set while false is returned.
            bool wb_Return = true;
            try
            {
                g_CurrentDirectory = new DirectoryInfo(g_ftp, ps_Path);
                Set_Datatable();
            }
            catch
            {
                wb_Return = false;
            }
            return wb_Return;
        }

        /// <summary>
        /// サーバーのHistoryがローカルより新しいか
        /// </summary>
        /// <returns>true:更新あり</returns>
        private bool IsUpdate()
        {
            // Compares the last history row with the local number: last Hist_No 12 and local 10
            // gives true; a last value of 10 or less gives false, as does an empty table when the
            // local number is 0.
            bool wb_Rtn = true;
            int wi_maxNO = 0;
            if (gdtHistory.Rows.Count > 0)
            {
                wi_maxNO = Cnvrt_int(0, gdtHistory.Rows[gdtHistory.Rows.Count - 1]["Hist_No"].ToString());
            }
            if (wi_maxNO <= gi_LocalHistNo)
            {
                wb_Rtn = false;
            }
            return (wb_Rtn);
        }

        /// <summary>
        /// サーバーのZipファイルを作業フォルダにダウンロード
        /// </summary>
        /// <param name="serverPath"></param>
        /// <returns></returns>
        private bool DLL_Server_ZipFile(string serverPath)
        {
            bool wb_Rtn = true;
            // System.IO.FileInfo is used only to cut the file name from the server path, accepting
            // '/' as separator; ".../PRG/DLL/Help_01.zzz" is saved as TmpMdb\Help_01.zzz.
            System.IO.FileInfo w_File = new System.IO.FileInfo(serverPath);
            string ls_FileName = w_File.Name;
            string ls_Local = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb, ls_FileName });
            wb_Rtn = ReceiveFile(serverPath, ls_Local);
            return (wb_Rtn);
        }

        /// <summary>
        /// Behaves the same as getFTP_Folder: switch the shared directory, refresh the grid tables,
        /// and return false on any exception.
        /// </summary>
        private bool FTP_getFolder(string ps_Path)
        {
            bool wb_Return = true;
            try
            {
                g_CurrentDirectory = new DirectoryInfo(g_ftp, ps_Path);
                Set_Datatable();
            }
            catch
            {
                wb_Return = false;
            }
            return wb_Return;
        }

        /// <summary>
        /// ｻｰﾊﾞｰパス作成
        /// </summary>
        /// <param name="ps_Path">フォルダ名の配列</param>
        /// <returns>ServerPath</returns>
        private string Get_ServerPath(string[] ps_Path)
        {
            // Blank parts are skipped, so {"Image","","",""} gives _HostPath + "PRG/Image/"; parts
            // are appended untrimmed even though the blank test uses Trim.
            string ls_ServerPath = "";
            for (int i = 0; i < ps_Path.Length; i++)
            {
                if (ps_Path[i].Trim() != "")
                {
                    ls_ServerPath += ps_Path[i]+ gs_DirSepa;
                }
            }
            return (FTP_Util._HostPath + gs_pathPRG + gs_DirSepa + ls_ServerPath);
        }
        /// <summary>
        /// Kinds match Get_MD5Info_FileName: 1 MDB, 2 Image, 3 HELP, 4 DLL; any other kind returns
        /// "", and listing that path would use _HostPath alone.
        /// </summary>
        public string Get_ServerPath(int pi_kind)
        {
            string ws_ServerPath = "";
            switch (pi_kind)
            {
                case 1:
                    ws_ServerPath = ServerPath_MDB;
                    break;
                case 2:
                    ws_ServerPath = ServerPath_Image;
                    break;
                case 3:
                    ws_ServerPath = ServerPath_HELP;
                    break;
                case 4:
                    ws_ServerPath = ServerPath_DLL;
                    break;
                default:
                    break;
            }
            return (ws_ServerPath);
        }

        /// <summary>
        /// Func_Kind "2" (Language) always maps to Language\New; other kinds map to TmpMdb plus the
        /// four holder parts, where empty parts drop out of PathCombine. The folder is created
        /// before returning.
        /// </summary>
        private string Get_LocalPath(string ps_Func_Kind, string[] ps_Path)
        {
            string ls_path = "";
            if (ps_Func_Kind == "2")
            {
                // Language Test
                ls_path = PathCombine(new string[] { Application.StartupPath, "Language", "New" });
            }
            else
            {
                ls_path = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb, ps_Path[0], ps_Path[1], ps_Path[2], ps_Path[3] });
            }
            CreateFoler(ls_path);
            return (ls_path);
        }

        /// <summary>
        /// ファイルリスト取得
        /// </summary>
        /// <param name="p_Directory">指定ディレクトリ内のファイル列挙</param>
        /// <param name="pl_FileList">リスト名</param>
        private void get_FilesInfo(DirectoryInfo p_Directory, ref List<Ftp_FileInfo> pl_FileList)
        {
            // Each entry records the server full name, LastWriteTime as a 14-digit yyyyMMddHHmmss
            // string and the byte length; Make_MD5SourceID cuts that time string at fixed offsets,
            // so the format must not change.
            FileInfo fileInfo;
            Ftp_FileInfo w_Info ;

            FileInfo[] fis = p_Directory.GetFiles();

            for (int i = 0; i < fis.Length; i++)
            {
                IncreasePGB();
                fileInfo = fis[i];
                w_Info = new Ftp_FileInfo();
                w_Info.fileName = fileInfo.FullName;
                w_Info.createDay = fileInfo.LastWriteTime.ToString("yyyyMMddHHmmss");
                w_Info.fileSize = fileInfo.Length.ToString();
                pl_FileList.Add(w_Info);
            }
        }
        /// <summary>
        /// 履歴データによるファンクション
        /// </summary>
        /// <returns></returns>
        private bool History_Function()
        {
            // Applies Trt_Kind actions of pending enabled rows: 2 deletes a file or folder, 3 runs
            // a program from the startup folder; kinds 0 and 1 are skipped. After the loop
            // gi_LocalHistNo becomes the Hist_No of the last row read, whether or not it was
            // applied, or 0 for an empty table.
            bool wb_chk = true;
            #region "try"
            try
            {
                // 履歴データの表示
                string ws_FileName = "";
                string[] ls_Array = new string[4]{"","","",""};
                int wi_Kind = 0;
                int wi_locNo = 0;
                for (int i = 0; i < gdtHistory.Rows.Count; i++)
                {
                    wi_locNo = Cnvrt_int(0, gdtHistory.Rows[i]["Hist_No"].ToString());
                    IncreasePGB();
                    if (Convert.ToBoolean(gdtHistory.Rows[i]["AblFlag"]))
                    {
                        if (wi_locNo > gi_LocalHistNo)
                        {
                            wi_Kind = Cnvrt_int(0, gdtHistory.Rows[i]["Trt_Kind"].ToString());
                            if(wi_Kind > 1)
                            {
                                ws_FileName = gdtHistory.Rows[i]["File_Name"].ToString();
                                ls_Array[0] = gdtHistory.Rows[i]["LC_Holder1"].ToString();
                                ls_Array[1] = gdtHistory.Rows[i]["LC_Holder2"].ToString();
                                ls_Array[2] = gdtHistory.Rows[i]["LC_Holder3"].ToString();
                                ls_Array[3] = gdtHistory.Rows[i]["LC_Holder4"].ToString();
                                switch (wi_Kind)
                                {
                                    case 2:
                                        Delete_Function(ws_FileName, ls_Array);
                                        break;
                                    case 3:
                                        // The program path is File_Name under the startup folder,
                                        // and the four holder values follow the date as its
                                        // arguments.
                                        string ws_Program = PathCombine(new string[] { Application.StartupPath, ws_FileName });
                                        Start_Program(ws_Program, ls_Array);
                                        break;
                                }
                                IncreasePGB();
                            }
                        }
                    }
                }
                gi_LocalHistNo = wi_locNo;
            }
            catch
            {
                wb_chk = false;
            }
            #endregion
            return (wb_chk);
        }
        /// <summary>
        /// ローカルフォルダから履歴データを取得
        /// </summary>
        private int Read_LocalHistoryData()
        {
            // Missing file, no table, no row or a non-numeric value all give 0, so every enabled
            // server row then counts as new.
            int ls_Rtn = 0;
            string ws_LocalHistory = Path.Combine(Application.StartupPath, ps_LocalHistoryXML);
            if (File.Exists(ws_LocalHistory))
            {
                DataSet wds_LocHist = new DataSet();
                wds_LocHist.ReadXml(ws_LocalHistory);
                if (wds_LocHist.Tables.Count > 0)
                {
                    if (wds_LocHist.Tables[0].Rows.Count > 0)
                    {
                        ls_Rtn = Cnvrt_int(0, wds_LocHist.Tables[0].Rows[0]["Hist_No"].ToString());
                    }
                }
            }

            return (ls_Rtn);
        }
        /// <summary>
        /// リモートHistoryの最終を記憶する。
        /// </summary>
        private void Make_LocaldtHistoryXML()
        {
            // The table name and the Hist_No column are what Read_LocalHistoryData reads back from
            // the first row of the first table; WriteXml replaces the previous file.
            DataTable gdtLocHist = new DataTable("LocalHistory");
            gdtLocHist.Columns.Add("Hist_No", typeof(int));
            DataRow dr = gdtLocHist.NewRow();
            dr["Hist_No"] = gi_LocalHistNo;
            gdtLocHist.Rows.Add(dr);
            string ws_LocalHistoryXml = Path.Combine(Application.StartupPath, ps_LocalHistoryXML);
            gdtLocHist.WriteXml(ws_LocalHistoryXml);
        }

        /// <summary>
        /// 履歴表示からの実行
        /// </summary>
        private void Start_Program(string ws_Program, string[] ps_arg)
        {
            // Arguments are joined by single spaces without quoting, so the date with four empty
            // arguments becomes "yyyyMMdd" followed by five spaces, and an argument containing a
            // space splits into several. WaitForExit blocks the UI thread until the program ends;
            // a missing program is skipped silently.
            string ws_Argus;
            if (File.Exists(ws_Program))
            {
                ws_Argus = ps_UpdDay + " ";
                for (int i = 0; i < ps_arg.Length; i++)
                {
                    ws_Argus = ws_Argus + ps_arg[i] + " ";
                }
                StsStrp_OK("Run " + ws_Program);
                Process wPro_Program = Process.Start(ws_Program, ws_Argus);
                wPro_Program.WaitForExit();
                wPro_Program.Close();
                wPro_Program.Dispose();
            }
        }
        private void Delete_Function(string ps_File_Name, string[] ps_arg)
        {
            // With an empty file name the path is the holder folder itself and it is deleted
            // recursively; otherwise the file is deleted and its folder checked below.
            string ls_Path = PathCombine(new string[] { Application.StartupPath, ps_arg[0], ps_arg[1], ps_arg[2], ps_arg[3], ps_File_Name });
            if (ps_File_Name == "")
            {
                if (Directory.Exists(ls_Path))
                {
                    StsStrp_OK("Delete " + ls_Path);
                    Directory.Delete(ls_Path, true);
                }
            }
            else
            {
                if (File.Exists(ls_Path))
                {
                    StsStrp_OK("Delete " + ls_Path);
                    File.Delete(ls_Path);
                    string ls_fldr = PathCombine(new string[] { Application.StartupPath, ps_arg[0], ps_arg[1], ps_arg[2], ps_arg[3] });
                    // GetFiles looks only at the folder's top level, so a folder holding only
                    // subfolders counts as empty and is deleted with them.
                    string[] w_files = Directory.GetFiles(ls_fldr, "*.*");
                    if (w_files.Length == 0)
                    {
                        StsStrp_OK("Delete " + ls_fldr);
                        Directory.Delete(ls_fldr, true);
                    }
                }
            }
        }

        /// <summary>
        /// MDB移行します。
        /// </summary>
        private bool MoveMDB()
        {
            // Expects TmpMdb to hold the downloads; an absent or empty folder gives false. Files
            // are listed once, recursively, so anything unpacked during the loops is not
            // revisited, and TmpMdb is deleted afterwards.
            bool wb_Rtn = true;
            #region
            try
            {
                string lsV_FldrPath = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb });
                if (Directory.Exists(lsV_FldrPath))
                {

                    IncreasePGB();
                    string[] wls_files = Directory.GetFiles(lsV_FldrPath, "*.*", SearchOption.AllDirectories);
                    if (wls_files.Length > 0)
                    {
                        for (int i = 0; i < wls_files.Length; i++)
                        {
                            string lsV_ext = Path.GetExtension(wls_files[i]);
                            // The first pass deletes the hash lists (.xxx) and blanks their slots
                            // so the second pass does not treat them as packages.
                            if (lsV_ext.ToLower() == "." + enm_Extension.xxx.ToString())
                            {
                                File.Delete(wls_files[i]);
                                wls_files[i] = "";
                            }
                            IncreasePGB();
                        }
                        for (int i = 0; i < wls_files.Length; i++)
                        {
                            IncreasePGB();
                            bool wb_chk = true;
                            string lsV_FName = Path.GetFileName(wls_files[i]);
                            string lsV_OrgFName = Path.GetFileNameWithoutExtension(wls_files[i]);
                            string lsV_ext = Path.GetExtension(wls_files[i]);
                            string lsV_OrgFile = wls_files[i].Replace(lsV_FldrPath, Application.StartupPath);
                            // A blanked slot has an empty extension and matches no branch; .mmm
                            // goes to MoveAndConnectMDB, while .zzz and .dll are routed by file
                            // name.
                            if (lsV_ext.ToLower() == "." + enm_Extension.mmm.ToString())
                            {
                                MoveAndConnectMDB(wls_files[i]);
                                wb_chk = false;
                            }
                            else if (lsV_ext.ToLower() == "." + enm_Extension.zzz.ToString() || lsV_ext.ToLower() == "." + enm_Extension.DLL.ToString().ToLower())
                            {
                                // Tests run in order: exact name Image first, then substrings
                                // Help, Language, Licence, LORVEVEXPrgm, Others, and the first
                                // match wins, so "Others_Help" is unpacked as Help. A name
                                // matching none stays in TmpMdb and is removed with it.
                                if (lsV_OrgFName == gs_pathImage)
                                {
                                    Unzip_ImageFD2Move(wls_files[i]);
                                }
                                else if(lsV_OrgFName.IndexOf(enm_Function.Help.ToString())>=0){
                                    Unzip_NoFolderFile((int)enm_Function.Help, wls_files[i]);
                                }
                                else if(lsV_OrgFName.IndexOf(enm_Function.Language.ToString())>=0){
                                    Unzip_FolderFile(wls_files[i]);
                                }
                                else if(lsV_OrgFName.IndexOf(enm_Function.Licence.ToString())>=0){
                                    Unzip_FolderFile(wls_files[i]);
                                }
                                else if (lsV_OrgFName.IndexOf(enm_Function.LORVEVEXPrgm.ToString()) >= 0)
                                {
                                    Unzip_NoFolderFile((int)enm_Function.LORVEVEXPrgm, wls_files[i]);
                                }
                                else if (lsV_OrgFName.IndexOf(enm_Function.Others.ToString()) >= 0)
                                {
                                    Unzip_NoFolderFile((int)enm_Function.Others, wls_files[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                         wb_Rtn = false;
                    }
                    // TmpMdb, including any scratch folders left inside it, is removed whether or
                    // not files were found.
                    Directory.Delete(lsV_FldrPath, true);

                }
                else
                {
                    wb_Rtn = false;
                }
            }
            catch
            {
                // A package that does not unpack or copy fails the update; the caller removes the work folders.
                wb_Rtn = false;
            }
            #endregion
            return (wb_Rtn);
        }
        
        /// <summary>
        /// Copies with overwrite; when that throws, as for a target in use, the file goes to TmpFTP
        /// under the same name instead. An exception from the second copy propagates to MoveMDB's
        /// catch.
        /// </summary>
        private void fileCopydll(string ps_BsFile, string cs_CpFile)
        {
            string ls_FileName = Path.GetFileName(cs_CpFile);
            try
            {
                File.Copy(ps_BsFile, cs_CpFile, true);
            }
            catch
            {
                string ls_fldrPath;
                string ls_FilePath;
                ls_fldrPath = PathCombine(new string[] { Application.StartupPath, gs_TmpFTP });
                CreateFoler(ls_fldrPath);
                ls_FileName = new System.IO.FileInfo(cs_CpFile).Name;
                ls_FilePath = PathCombine(new string[] { ls_fldrPath, ls_FileName });
                // 一旦コピー
                File.Copy(ps_BsFile, ls_FilePath, true);
            }
        }
        /// <summary>
        /// The .mmm archive is unpacked beside itself, and each entry is copied to the same
        /// relative path under the startup folder, overwriting. UnZipFile either returns a list or
        /// throws, so the null test always passes and errors reach MoveMDB's catch.
        /// </summary>
        private void MoveAndConnectMDB(string ps_mmmFile)
        {
            IncreasePGB();
            string lsV_ParentPath = Directory.GetParent(ps_mmmFile).FullName;
            if (Directory.Exists(lsV_ParentPath))
            {
                List<string> lvl_files = UnZipFile(ps_mmmFile, lsV_ParentPath,"");
                if (lvl_files != null)
                {
                    for (int j = 0; j < lvl_files.Count; j++)
                    {
                        string ws_OrgName = PathCombine(new string[] { Application.StartupPath, lvl_files[j] });
                        string ws_mmmName = PathCombine(new string[] { lsV_ParentPath, lvl_files[j] });
                        File.Copy(ws_mmmName, ws_OrgName, true);
                        IncreasePGB();
                    } // end of for
                }
            }
        }

        /// <summary>
        /// TmpSub is recreated empty beside the package before unpacking, so leftovers from an
        /// earlier package cannot be moved twice, and deleted again at the end.
        /// </summary>
        private void Unzip_NoFolderFile(int pi_Kind, string ps_zzzFile)
        {
            IncreasePGB();
            string ls_zzzFile = Path.GetFileName(ps_zzzFile);
            string ls_zzzNOExt = Path.GetFileNameWithoutExtension(ps_zzzFile);
            string ls_zzzExt = Path.GetExtension(ps_zzzFile);
            string ls_Parent = Path.GetDirectoryName(ps_zzzFile);
            string ls_SubDir = PathCombine(new string[] { ls_Parent, gs_TmpSub });
            if (Directory.Exists(ls_SubDir)) Directory.Delete(ls_SubDir, true);
            Directory.CreateDirectory(ls_SubDir);

            List<string> ws_files = UnZipFile(ps_zzzFile, ls_SubDir, "");
            IncreasePGB();
            string ls_MoveDir;
            switch (pi_Kind)
            {
                case (int)enm_Function.Help:
                    // A Help package must contain a top folder named like the package; only files
                    // inside it are copied, and a missing folder makes Directory.GetFiles throw.
                    ls_MoveDir = PathCombine(new string[] { ls_SubDir, ls_zzzNOExt });
                    Move_DLLHelpFiles(ls_MoveDir);
                    break;
                case (int)enm_Function.LORVEVEXPrgm:
                    Move_DLLPrgrmFiles(ls_SubDir);
                    break;
                case (int)enm_Function.Others:
                    Move_DLLPrgrmFiles(ls_SubDir);
                    break;
                default:
                    break;
            }
            if (Directory.Exists(ls_SubDir)) Directory.Delete(ls_SubDir, true);
        }

        /// <summary>
        /// Unpacks beside the package and expects a folder named like the package, for example
        /// Language.zzz holding Language\; that folder then replaces the same-named folder under
        /// the startup folder.
        /// </summary>
        private void Unzip_FolderFile(string ps_zzzFile)
        {
            string ls_zzzFile = Path.GetFileName(ps_zzzFile);
            string ls_zzzNOExt = Path.GetFileNameWithoutExtension(ps_zzzFile);
            string ls_Parent = Path.GetDirectoryName(ps_zzzFile);
            List<string> ws_files = UnZipFile(ps_zzzFile, ls_Parent, "");
            string ls_DistFolder = PathCombine(new string[] { Application.StartupPath, ls_zzzNOExt });
            if (Directory.Exists(ls_DistFolder))
            {
                Directory.Delete(ls_DistFolder, true);
            }
            string ls_SrcFolder = PathCombine(new string[] { ls_Parent, ls_zzzNOExt });
            if (Directory.Exists(ls_SrcFolder)) Directory.Move(ls_SrcFolder, ls_DistFolder);
        }
        /// <summary>
        /// ImageデータをImageフォルダに展開して移動
        /// </summary>
        /// <param name="ps_zzzFile"></param>
        private void Unzip_ImageFD2Move(string ps_zzzFile)
        {
            // Acts only on .zzz files; a .dll named Image reaches this method and is ignored. The
            // unpacked Image folder replaces the startup Image folder as a whole.
            string ls_zzzFile = Path.GetFileName(ps_zzzFile);
            string ls_Parent = Path.GetDirectoryName(ps_zzzFile);
            string ls_zzzExt = Path.GetExtension(ps_zzzFile);
            if (ls_zzzExt.ToLower() == "." + enm_Extension.zzz.ToString())
            {
                List<string> ws_files = UnZipFile(ps_zzzFile, ls_Parent, "");
                string ls_DistFolder = PathCombine(new string[] { Application.StartupPath, gs_pathImage });
                if (Directory.Exists(ls_DistFolder))
                {
                    Directory.Delete(ls_DistFolder, true);
                }
                string ls_SrcFolder = PathCombine(new string[] { ls_Parent, gs_pathImage });
                if (Directory.Exists(ls_SrcFolder)) Directory.Move(ls_SrcFolder, ls_DistFolder);
            }
        }



        /// <summary>
        /// Entries are read with UTF-8 names and the given password, overwriting existing files;
        /// entries whose resolved path falls outside ps_FilePath are skipped. The returned list
        /// holds the names exactly as stored in the archive, which callers combine with their own
        /// folders.
        /// </summary>
        public List<string> UnZipFile(string ps_ZipPath, string ps_FilePath, string ps_Pwd)
        {

            List<string> ls_files = new List<string>();
            try
            {
                using (ZipFile zip = new ZipFile(ps_ZipPath, System.Text.Encoding.GetEncoding("utf-8")))
                {
                    zip.Password = ps_Pwd;
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    foreach (ZipEntry zipEntry in zip)
                    {
                        // 展開先フォルダの外を指すエントリは展開しない
                        if (!IsInsideFolder(ps_FilePath, Path.Combine(ps_FilePath, zipEntry.FileName)))
                        {
                            continue;
                        }
                        // ExtractExistingFileProperty = trueにするとフォルダが存在するでエラー
                        string ls_ext = Path.GetExtension(zipEntry.FileName);
                        // An entry name without extension is treated as a folder and any existing
                        // folder at that path is deleted recursively first; otherwise an existing
                        // file is deleted before extraction.
                        if (ls_ext == "")
                        {
                            if (Directory.Exists(Path.Combine(ps_FilePath, zipEntry.FileName)))
                                Directory.Delete(Path.Combine(ps_FilePath, zipEntry.FileName), true);
                        }
                        else
                        {
                            if (File.Exists(Path.Combine(ps_FilePath, zipEntry.FileName)))
                                File.Delete(Path.Combine(ps_FilePath, zipEntry.FileName));
                        }
                        zipEntry.Extract(ps_FilePath);
                        ls_files.Add(zipEntry.FileName);
                    }
                }
            }
            catch (System.Exception)
            {
                // The list is emptied and the exception rethrown, so callers see the exception,
                // not an empty list; entries already extracted stay on disk.
                ls_files.Clear();
                throw;
            }
            return (ls_files);
        }

        /// <summary>
        /// Both paths are made absolute and the base gets exactly one trailing separator, so a
        /// sibling such as TmpMdbX does not pass as inside TmpMdb. An entry "../x.dll" under TmpMdb
        /// resolves to the startup folder and fails the case-insensitive prefix test.
        /// </summary>
        private static bool IsInsideFolder(string ps_Base, string ps_Target)
        {
            string ls_Base = Path.GetFullPath(ps_Base).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string ls_Target = Path.GetFullPath(ps_Target);
            return ls_Target.StartsWith(ls_Base, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Help移動
        /// </summary>
        private void Move_DLLHelpFiles(string ps_SubDir)
        {
            // Subfolders are flattened into startup\Help; when two files share a name, the one
            // copied later wins.
            string[] ls_files = Directory.GetFiles(ps_SubDir, "*.*", SearchOption.AllDirectories);
            CreateFoler(PathCombine(new string[] { Application.StartupPath, enm_Function.Help.ToString() }));
            for (int i = 0; i < ls_files.Length; i++)
            {
                string ls_Dist = PathCombine(new string[] { Application.StartupPath, enm_Function.Help.ToString(), Path.GetFileName(ls_files[i]) });
                File.Copy(ls_files[i], ls_Dist, true);
                IncreasePGB();
            }
        }
        /// <summary>
        /// フォルダ無視で移動する。FTPのExeは一時フォルダへ。
        /// </summary>
        /// <param name="ps_SubDir"></param>
        private void Move_DLLPrgrmFiles(string ps_SubDir)
        {
            // Every file, from any depth, goes flat into the startup folder, except TORDADOR.EXE,
            // which goes into TmpFTP.
            string[] ls_files = Directory.GetFiles(ps_SubDir, "*.*", SearchOption.AllDirectories);
            for (int i = 0; i < ls_files.Length; i++)
            {
                string ls_File = Path.GetFileName(ls_files[i]);
                string ls_DistPath = PathCombine(new string[] { Application.StartupPath, ls_File });
                // The upper-cased comparison catches any casing, so "tordador.exe" is redirected
                // as well.
                if (ls_File.ToUpper() == gs_FtpExe)
                {
                    // FTPだから特別扱い
                    string ls_TmpFTPFldr = PathCombine(new string[] { Application.StartupPath, gs_TmpFTP });
                    CreateFoler(ls_TmpFTPFldr);
                    ls_DistPath = PathCombine(new string[] { ls_TmpFTPFldr, ls_File });
                }

                fileCopydll(ls_files[i], ls_DistPath);
                // The source in TmpSub is deleted after the copy, whichever target fileCopydll
                // used.
                File.Delete(ls_files[i]);
                IncreasePGB();
            } // end of for
        }
        #endregion
        #region "controls"
        /// <summary>
        /// Called from the constructor before any progress, so the bar starts visible at 0 out of
        /// 100.
        /// </summary>
        private void InitializeProgressBar()
        {
            progressBar1.Step = 2;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            progressBar1.Visible = true;        
        }
        /// <summary>
        /// プログレス用カウンタ
        /// </summary>
        public void IncreasePGB()
        {
            // Each call adds 2 and wraps past 100 to 1: 98 becomes 100, then 102 becomes 1, then
            // 3; after the first wrap the bar cycles through odd values.
            g_PgbVal += 2;
            if (g_PgbVal > 100) g_PgbVal = 1;
            progressBar1.Value = g_PgbVal;        
            // Pumps pending window messages so the bar repaints while the update runs
            // synchronously on the UI thread.
            Application.DoEvents();
        }
        #endregion
        /// <summary>
        /// Removes both work folders if present; used after failed runs in FTP_Main.
        /// </summary>
        private void deleteFtpdir()
        {
            string ls_LclFldr = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb });
            if (Directory.Exists(ls_LclFldr))
            {
                Directory.Delete(ls_LclFldr, true);
            }
            ls_LclFldr = PathCombine(new string[] { Application.StartupPath, gs_TmpFTP });
            if (Directory.Exists(ls_LclFldr))
            {
                Directory.Delete(ls_LclFldr, true);
            }
        }
        /// <summary>
        /// The return code is read by FTP_Main: 0 connected, 1 maintenance, 2 and other values are
        /// errors.
        /// </summary>
        private int Connect_FTPServer()
        {
            return g_ftpClass.Connect_FTPServer();
        }
        /// <summary>
        /// ファイル情報からハッシュの比較データを作成
        /// </summary>
        /// <param name="pb_makeXml">true:Local情報書き込み</param>
        /// <param name="ps_LCFlName">書き込みファイル名</param>
        /// <param name="pl_FileList">ファイルリスト</param>
        private void Create_KakuninFile(bool pb_makeXml, string ps_LCFlName, List<Ftp_FileInfo> pl_FileList)
        {
            // One row per listed file: Path_ID is the server full name and Hikaku_ID the MD5 of
            // Make_MD5SourceID, so a change in name, time or size changes the hash. A repeated
            // Path_ID would make Rows.Add throw because it is the primary key.
            DataTable wdtb_Hikaku = Make_Datatable_Hikaku();
            foreach (Ftp_FileInfo w_Info in pl_FileList)
            {
                string ls_Src = Make_MD5SourceID(w_Info);
                string ls_Md5 = Make_MD5(ls_Src);
                DataRow dr = wdtb_Hikaku.NewRow();
                dr["Path_ID"] = w_Info.fileName;
                dr["Hikaku_ID"] = ls_Md5;
                wdtb_Hikaku.Rows.Add(dr);
            }
            if (pb_makeXml)
            {
                string ls_LcMd5Ftp = Get_Local_DLLPath(ps_LCFlName);
                // The old list is deleted first; File.Delete does not fail on a missing file,
                // since Get_Local_DLLPath has already created TmpMdb.
                File.Delete(ls_LcMd5Ftp);
                wdtb_Hikaku.WriteXml(ls_LcMd5Ftp);
            }
        }
        /// <summary>
        /// データテーブル作成
        /// </summary>
        /// <returns></returns>
        public DataTable Make_Datatable_Hikaku()
        {
            // The computed lists, the published lists and the readers all use this shape and table
            // name, which lets ReadXml map the rows back; the Path_ID key is what
            // Compare_MD5File's Find relies on.
            DataTable wdtb_Hikaku = new DataTable(FTP_Util._HikakuName);
            wdtb_Hikaku.Columns.Add("Path_ID", typeof(string));
            wdtb_Hikaku.Columns.Add("Hikaku_ID", typeof(string));
            wdtb_Hikaku.PrimaryKey = new DataColumn[] { wdtb_Hikaku.Columns["Path_ID"] };
            return (wdtb_Hikaku);
        }

        /// <summary>
        /// Creates TmpMdb on each call, so hash files can be written after MoveMDB or FTP_DLL has
        /// deleted it.
        /// </summary>
        private string Get_Local_DLLPath(string ps_File)
        {
            string ls_path = PathCombine(new string[] { Application.StartupPath, gs_TmpMdb });
            CreateFoler(ls_path);
            ls_path = PathCombine(new string[] { ls_path, ps_File });
            return (ls_path);
        }
        /// <summary>
        /// ＭＤ５開始情報作成
        /// </summary>
        /// <param name="w_Info"></param>
        /// <returns></returns>
        private string Make_MD5SourceID(Ftp_FileInfo w_Info)
        {
            // Interleaves fixed letters with slices of the yyyyMMddHHmmss time: seconds (12,2),
            // two-digit year and month (2,4), minutes (10,2), day (6,2), hour (8,2), together with
            // the full name, size and bare file name. The published lists must be built with the
            // same layout to match.
            string ls_Src;
            ls_Src = w_Info.createDay.Substring(12, 2) + w_Info.fileName + "F" + w_Info.createDay.Substring(2, 4) + "M" + w_Info.createDay.Substring(10, 2)
                   + "G" + w_Info.fileSize + "A" + w_Info.createDay.Substring(6, 2) + "G<" + Path.GetFileName(w_Info.fileName) + ">" + w_Info.createDay.Substring(8, 2) + "C";
            return (ls_Src);
        }

        /// <summary>
        ///  MD5作成
        /// </summary>
        /// <param name="ws_ID"></param>
        /// <returns></returns>
        private string Make_MD5(string ws_ID)
        {
            // Hashes the UTF-8 bytes and writes each byte as two lowercase hex digits, giving a
            // 32-character string.
            byte[] hash = System.Text.Encoding.UTF8.GetBytes(ws_ID);
            MD5CryptoServiceProvider hashAlg =
                new MD5CryptoServiceProvider();
            byte[] outputBytes = hashAlg.ComputeHash(hash);
            StringBuilder ls_Rtn = new StringBuilder();
            foreach (byte wb_num in outputBytes)
            {
                // 2桁の16進数表記に変換し、StringBuilderへ追加
                ls_Rtn.Append(wb_num.ToString("x2"));
            }
            return (ls_Rtn.ToString());
        }

        /// <summary>
        /// MD5ファイル比較
        /// </summary>
        /// <param name="pi_kind">1:MDB、2:IMAGE、3:HELP、4:DLL</param>
        /// <returns>-1,-2:NG、０:OK</returns>
        private int Compare_MD5File(int pi_kind)
        {
            // Only the published (host) list drives the loop: a host row missing locally gives -2,
            // a different hash -1, and an empty local list against a non-empty host list -1. Extra
            // local rows are ignored. With an empty host list, as after a failed download, the
            // result is 0 only when the local list is empty too.
            DataTable wdtb_Host = Read_HikakuHostMD5(pi_kind);
            DataTable wdtb_Local = Read_HikakuLocalMD5(pi_kind);
            int wi_Rtn = 0;
            if (wdtb_Host.Rows.Count > 0)
            {
                if (wdtb_Local.Rows.Count > 0)
                {
                    foreach (DataRow dr in wdtb_Host.Rows)
                    {
                        // Find searches on the Path_ID primary key set by Make_Datatable_Hikaku.
                        DataRow xdr = wdtb_Local.Rows.Find(dr["Path_ID"].ToString());
                        if (xdr == null)
                        {
                            wi_Rtn = -2;
                            break;
                        }
                        else if (dr["Hikaku_ID"].ToString() != xdr["Hikaku_ID"].ToString())
                        {
                            wi_Rtn = -1;
                            break;
                        }
                    }
                }
                else
                {
                    wi_Rtn = -1;
                }
            }
            else
            {
                if (wdtb_Host.Rows.Count != wdtb_Local.Rows.Count)
                    wi_Rtn = -1;
            }
            return (wi_Rtn);
        }

        /// <summary>
        /// ダウンロードしたＭＤ５データを読んで、比較データとして作成
        /// </summary>
        private DataTable Read_HikakuHostMD5(int pi_Kind)
        {
            // Reads the published list downloaded by DLL_MD5InfoFile; a missing file yields an
            // empty table.
            DataTable wdtb_Dist = Make_Datatable_Hikaku();
            string ls_Server = Get_MD5Info_FileName(pi_Kind);
            string ls_Local = Get_Local_DLLPath(ls_Server);
            if (File.Exists(ls_Local))
            {
                wdtb_Dist.ReadXml(ls_Local);
            }
            return (wdtb_Dist);
        }

        /// <summary>
        /// ローカルで作成したＭＤ５データを読んで、比較データとして作成
        /// </summary>
        private DataTable Read_HikakuLocalMD5(int pi_Kind)
        {
            DataTable wdtb_Dist = Make_Datatable_Hikaku();
            // The "LC_" prefix names the list computed from the server listing by
            // Make_Host_MD5InfoFile.
            string ls_Server = "LC_" + Get_MD5Info_FileName(pi_Kind);
            string ls_Local = Get_Local_DLLPath(ls_Server);
            if (File.Exists(ls_Local))
            {
                wdtb_Dist.ReadXml(ls_Local);
            }
            return (wdtb_Dist);
        }

        private void Format_Datatable()
        {
            gdtb_dtGV_Dir.Columns.Add("xDir", typeof(string));
            gdtb_dtGV_File.Columns.Add("xFile", typeof(string));
        }
        private void close_FTP()
        {
            g_ftpClass.close_FTP();
        }
        private bool connect_FTP()
        {
            return g_ftpClass.connect_FTP();
        }
        /// <summary>
        /// Received protocol text is appended in blue and sent text in red; the box is hidden in
        /// the constructor, but each message still advances the progress bar.
        /// </summary>
        private void FtpClient_MessageReceive(object sender, MessageArgs e)
        {
            richTextBox1.SelectionColor = Color.Blue;
            richTextBox1.AppendText(e.Message);
            richTextBox1.Focus();
            richTextBox1.Refresh();
            IncreasePGB();
        }
        private void FtpClient_MessageSend(object sender, MessageArgs e)
        {
            richTextBox1.SelectionColor = Color.Red;
            richTextBox1.AppendText(e.Message);
            richTextBox1.Focus();
            richTextBox1.Refresh();
            IncreasePGB();
        }
        /// <summary>
        /// Binds each hidden grid to its backing table through a read-only column whose
        /// DataPropertyName matches the column added by Format_Datatable.
        /// </summary>
        private void Format_DataGridView()
        {
            this.dtGV_Dir.MultiSelect = false;
            this.dtGV_Dir.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewTextBoxColumn DataGridColumn1 = new DataGridViewTextBoxColumn();
            DataGridColumn1.DataPropertyName = "xDir";
            DataGridColumn1.Name = "xDir";
            DataGridColumn1.HeaderText = "Dir";
            DataGridColumn1.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridColumn1.ReadOnly = true;
            DataGridColumn1.Width = 180;
            this.dtGV_Dir.Columns.Add(DataGridColumn1);
            this.dtGV_Dir.DataSource = gdtb_dtGV_Dir;

            this.dtGV_File.MultiSelect = false;
            this.dtGV_File.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewTextBoxColumn DataGridColumn = new DataGridViewTextBoxColumn();
            DataGridColumn.DataPropertyName = "xFile";
            DataGridColumn.Name = "xFile";
            DataGridColumn.HeaderText = "File";
            DataGridColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridColumn.ReadOnly = true;
            DataGridColumn.Width = 180;
            this.dtGV_File.Columns.Add(DataGridColumn);
            this.dtGV_File.DataSource = gdtb_dtGV_File;
        }
        /// <summary>
        /// +FTPフォルダデータテーブルセット
        /// </summary>
        private void Set_Datatable()
        {
            // 一度Clear
            gdtb_dtGV_Dir.Rows.Clear();

            // Both tables are cleared and refilled with full names from the shared current
            // directory; an exception from the listing propagates to the caller.
            foreach (DirectoryInfo xDir in g_CurrentDirectory.GetDirectories())
            {
                DataRow dr = gdtb_dtGV_Dir.NewRow();
                dr["xDir"] = xDir.FullName;
                gdtb_dtGV_Dir.Rows.Add(dr);
            }
            // 一度Clear
            gdtb_dtGV_File.Rows.Clear();

            foreach (FileInfo wFile in g_CurrentDirectory.GetFiles())
            {
                DataRow dr = gdtb_dtGV_File.NewRow();
                dr["xFile"] = wFile.FullName;
                gdtb_dtGV_File.Rows.Add(dr);
            }

        }
        /// <summary>
        /// FTP transfers go through the shared g_ftpClass, which also raises the status and
        /// progress events handled here.
        /// </summary>
        private bool ReceiveFile(string serverPath, string localPath)
        {
            return g_ftpClass.ReceiveFile(serverPath, localPath);
        }
        private bool IsFileExist(string serverPath)
        {
            return g_ftpClass.IsFileExist(serverPath);
        }
        private bool SendFile(string ServerFile, string localPath)
        {
            return g_ftpClass.SendFile(ServerFile, localPath);
        }
        /// <summary>
        /// Writes a one-line, tab-separated UTF-8 report (date and the four get_OSVersion strings)
        /// to the startup folder, then uploads it to _HostPath + "MlAddress2/AutoUpdate/".
        /// </summary>
        private bool Send_MailAddress()
        {
            string ws_tabdlm = "\t";

            // The name is the three-letter Windows language name plus a millisecond timestamp, for
            // example JPN_ followed by 17 digits and .txt, so reports from one machine rarely
            // collide.
            string ws_TxtFile = get_Culture(3) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
            string ws_localPath = Path.Combine(Application.StartupPath, ws_TxtFile);
            System.IO.StreamWriter writer = new System.IO.StreamWriter(ws_localPath, false, Encoding.GetEncoding("utf-8"));

            writer.Write("Date : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + ws_tabdlm);
            string[] ls_val = get_OSVersion();
            for (int i = 0; i < ls_val.Length; i++)
            {
                writer.Write(ls_val[i] + ws_tabdlm);
            }
            // The writer is closed before upload so the content is flushed to disk.
            writer.Close();
            writer.Dispose();
            string ws_ServerPath = FTP_Util._HostPath + gs_MlAddress + gs_DirSepa + gs_pathAutoUpdate + gs_DirSepa + ws_TxtFile;
            bool wb_Ret = SendFile(ws_ServerPath, ws_localPath);
            if (wb_Ret)
            {
                // The local report is deleted only after a successful upload, so a failed one
                // stays in the startup folder.
                File.Delete(ws_localPath);
            }
            return wb_Ret;
        }


        #region Common
        /// <summary>
        /// 数値変換
        /// </summary>
        /// <param name="rtval"></param>
        /// <param name="strX"></param>
        /// <returns></returns>
        private int Cnvrt_int(int rtval, string strX)
        {
            // Empty or unparseable text returns rtval; a null string throws at Equals, which the
            // catch also turns into rtval.
            int wi_val = 0;
            try
            {
                if (strX.Equals(""))
                {
                    wi_val = rtval;
                }
                else
                {
                    if (!int.TryParse(strX, out wi_val)) wi_val = rtval;
                }
            }
            catch
            {
                wi_val = rtval;
            }
            return wi_val;
        }

        /// <summary>
        /// ＰａｔｈＣｏｍｂｉｎｅル
        /// </summary>
        /// <param name="ps_Path"></param>
        /// <returns></returns>
        private static string PathCombine(string[] ps_Path)
        {
            // Folds Path.Combine over the parts: empty parts are dropped and a rooted later part
            // replaces what came before. The array must hold at least one element.
            string ls_Rtn = ps_Path[0];
            for (int i = 1; i < ps_Path.Length; i++)
            {
                ls_Rtn = Path.Combine(ls_Rtn, ps_Path[i]);
            }
            return (ls_Rtn);
        }


        /// <summary>
        /// ステータスストリッpの初期化
        /// </summary>
        private void initStsStrp()
        {
            #region HelpFile
            // toolStripStatusLabel1だから0
            if (stsStrip.Items.Count == 0) return;
            // Clears only the first strip item, the status label added by the designer.
            stsStrip.Items[0].Text = "";
            Application.DoEvents();
            #endregion
        }
        /// <summary>
        /// ステータスストリッップが成功した時のメッセージ
        /// </summary>
        /// <param name="ps_msg"></param>
        private void StsStrp_OK(string ps_msg)
        {
            #region HelpFile
            // Writes into the first strip item, the status label added by the designer; blue marks
            // success and red, in StsStrp_NG, failure.
            stsStrip.Items[0].ForeColor = Color.Blue;
            stsStrip.Items[0].Text = ps_msg;
            Application.DoEvents();
            #endregion
        }
        /// <summary>
        /// ステータスストリッップが失敗した時のメッセージ
        /// </summary>
        /// <param name="ps_msg"></param>
        private void StsStrp_NG(string ps_msg)
        {
            #region HelpFile
            // Returns quietly when the strip has no items.
            if (stsStrip.Items.Count == 0) return;
            stsStrip.Items[0].ForeColor = Color.Red;
            stsStrip.Items[0].Text = ps_msg;
            Application.DoEvents();
            #endregion
        }
        /// <summary>
        /// フォルダ作成
        /// </summary>
        /// <param name="ps_LogPath"></param>
        private void CreateFoler(string ps_LogPath)
        {
            // Creates the folder and any missing parents; an existing folder is left as is.
            if (!Directory.Exists(ps_LogPath))
            {
                Directory.CreateDirectory(ps_LogPath);
            }
        }
        #endregion
        #region FTP SEND RECEIVE

        /// <summary>
        /// ハッシュタグ情報を取得する。
        /// </summary>
        /// <returns></returns>
        private int DLL_MD5InfoFile(int pi_kind)
        {
            // Returns 0 on download, -2 when the receive fails and -1 when connect_FTP fails; the
            // old local copy is removed first so a failed download cannot leave a stale list
            // behind.
            string ls_mdb = Get_MD5Info_FileName(pi_kind);
            string ls_Server = ServerPath_MDFV + ls_mdb;
            string ls_Local = Get_Local_DLLPath(ls_mdb);
            int wi_Rtn = 0;
            if (connect_FTP())
            {
                File.Delete(ls_Local);
                bool wb_Recv = ReceiveFile(ls_Server, ls_Local);
                if (wb_Recv)
                {
                    wi_Rtn = 0;
                }
                else
                {
                    wi_Rtn = -2;
                }
            }
            else
            {
                wi_Rtn = -1;
            }
            return (wi_Rtn);
        }
        private void Make_Host_MD5InfoFile(bool pb_makeXML, int pi_kind)
        {
            // Lists the server folder for the kind, hashes its files and writes the computed list
            // as LC_<list> in TmpMdb; every call in this form passes true for pb_makeXML.
            string ls_path = Get_ServerPath(pi_kind);
            DirectoryInfo wDirectory = new DirectoryInfo(g_ftp, ls_path);
            List<Ftp_FileInfo> wl_FileList = new List<Ftp_FileInfo>();
            get_FilesInfo(wDirectory, ref wl_FileList);
            string ls_MDF = "LC_" + Get_MD5Info_FileName(pi_kind);
            Create_KakuninFile(pb_makeXML, ls_MDF, wl_FileList);
        }
        /// <summary>
        /// hash
        /// </summary>
        /// <param name="pi_kind"></param>
        /// <returns></returns>
        private string Get_MD5Info_FileName(int pi_kind)
        {
            // Kinds 1 to 4 give MDB, IMAGE, HELP and DLL with the xxx extension; any other kind
            // gives "".
            string ws_flname = "";
            switch (pi_kind)
            {
                case 1:
                    ws_flname = "MDB." + enm_Extension.xxx.ToString();
                    break;
                case 2:
                    ws_flname = "IMAGE." + enm_Extension.xxx.ToString();
                    break;
                case 3:
                    ws_flname = "HELP." + enm_Extension.xxx.ToString();
                    break;
                case 4:
                    ws_flname = "DLL." + enm_Extension.xxx.ToString();
                    break;
                default:
                    break;
            }
            return (ws_flname);
        }
        private void Read_FTPArgXml()
        {
            // The settings file is deleted right after it is read.
            FTP_Class.Read_FTPSetting(FTP_Util._XmlFile);
            File.Delete(FTP_Util._XmlFile);
        }
        #endregion

        /// <summary>
        /// [XmlFileChange　SettingFileChange]
        /// </summary>
        private void Read_LanguageXML()
        {
            // Builds a fresh table keyed by Msg_No from the first table of the XML; rows whose
            // Msg_No is missing, non-numeric or not above 0 are skipped, and a repeated number
            // would make Rows.Add throw.
            string ls_XMLPath = PathCombine(new string[] { Application.StartupPath, "Language", FTP_Util._LangXMLName });
            if (File.Exists(ls_XMLPath))
            {
                DataSet ls_Ds = new DataSet();
                ls_Ds.ReadXml(ls_XMLPath);
                if (ls_Ds.Tables.Count > 0)
                {
                    gdtb_Language = new DataTable("Language");
                    gdtb_Language.Columns.Add("Msg_No", typeof(int));
                    gdtb_Language.Columns.Add("Message", typeof(string));

                    gdtb_Language.PrimaryKey = new DataColumn[] { gdtb_Language.Columns["Msg_No"] };
                    for (int i = 0; i < ls_Ds.Tables[0].Rows.Count; i++)
                    {
                        int wi_MsgNo = Cnvrt_int(0, ls_Ds.Tables[0].Rows[i]["Msg_No"].ToString());
                        if (wi_MsgNo > 0)
                        {
                            DataRow dr = gdtb_Language.NewRow();
                            dr["Msg_No"] = wi_MsgNo;
                            dr["Message"] = ls_Ds.Tables[0].Rows[i]["Message"].ToString();
                            gdtb_Language.Rows.Add(dr);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// テーブル言語
        /// </summary>
        /// <param name="pi_Msg_No"></param>
        /// <returns></returns>
        private string Get_Language(int pi_Msg_No)
        {
            string ls_wRtn = "";
            // Returns "" for a message number not in the table.
            DataRow wr = gdtb_Language.Rows.Find(new object[] { pi_Msg_No });
            if(wr!=null){
                ls_wRtn = wr["Message"].ToString();
            }
            return (ls_wRtn);
        }

        /// <summary>
        /// オペレーティング・システムの情報の表示
        /// </summary>
        private string[] get_OSVersion()
        {
            // Returns four labelled strings: OS name and bitness, service pack, culture name, and
            // a number sample.
            string validVersion = "";
            string Ver = "32bit";
            OperatingSystem osInfo = Environment.OSVersion;
            // バージョン
            // Platformプロパティ 
            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    break;
                // Only NT versions up to 6.2 have names here; any other version, such as 6.3 or
                // 10.0, leaves the name empty, giving "OS: ,  64Bit OS".
                case PlatformID.Win32NT:
                    switch (osInfo.Version.Major)
                    {
                        case 3:
                            switch (osInfo.Version.Minor)
                            {
                                case 0:
                                    validVersion = "Windows NT 3";
                                    break;
                                case 1:
                                    validVersion = "Windows NT 3.1";
                                    break;
                                case 5:
                                    validVersion = "Windows NT 3.5";
                                    break;
                                case 51:
                                    validVersion = "Windows NT 3.51";
                                    break;
                            }
                            break;
                        case 4:
                            if (osInfo.Version.Minor == 0)
                            {
                                validVersion = "Windows NT 4.0";
                            }
                            break;
                        case 5:
                            switch (osInfo.Version.Minor)
                            {
                                case 0:
                                    validVersion = "Windows 2000";
                                    break;
                                case 1:
                                    validVersion = "Windows XP";
                                    break;
                                case 2:
                                    validVersion = "Windows Server 2003";
                                    break;
                            }
                            break;
                        case 6:
                            switch (osInfo.Version.Minor)
                            {
                                case 0:
                                    validVersion = "Windows Vista Or Windows Server 2008";
                                    break;
                                case 1:
                                    validVersion = "Windows 7 Or Windows Server 2008 R2";
                                    break;
                                case 2:
                                    validVersion = "Windows 8";
                                    break;
                            }
                            break;
                    }
                    break;
                case PlatformID.Win32S:
                    validVersion = "Win32s";
                    break;
                case PlatformID.WinCE:
                    validVersion = "Windows CE";
                    break;
                case PlatformID.Unix:
                    validVersion = "Unix";
                    break;
                case PlatformID.Xbox:
                    validVersion = "Xbox 360";
                    break;
                case PlatformID.MacOSX:
                    validVersion = "Macintosh";
                    break;
                default:
                    validVersion = "（?????）";
                    break;
            }
            //---- 64 bit or 32bit ----
            {
                // A non-x86 PROCESSOR_ARCHITECTURE means a 64-bit process; otherwise
                // PROCESSOR_ARCHITEW6432, set for a 32-bit process on a 64-bit system, decides;
                // neither gives 32-bit.
                string ProcessorArchitecture =
                  Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                if (ProcessorArchitecture != null && ProcessorArchitecture != "x86")
                {
                    Ver = "64Bit OS";
                }
                else
                {
                    string ProcessorArchitecture2 =
                      Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
                    if (ProcessorArchitecture2 != null && ProcessorArchitecture2 != "x86")
                    {
                        Ver = "64Bit OS";
                    }
                    else
                    {
                        Ver = "32Bit OS";
                    }
                }
            }
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            string ls_Dec = ci.NumberFormat.NumberDecimalSeparator;
            string ls_Sep = ci.NumberFormat.NumberGroupSeparator;
            string[] ls_Val = new string[] { "", "", "", "" };
            ls_Val[0] = "OS: " + validVersion + ",  " + Ver;
            ls_Val[1] = "SP: " + Environment.OSVersion.ServicePack;
            ls_Val[2] = "Culture: " + System.Globalization.CultureInfo.CurrentCulture.Name;
            // Shows the culture's separators: en-US gives "Number: 123,456.00" and de-DE "Number:
            // 123.456,00".
            ls_Val[3] = ("Number: 123" + ls_Sep + "456" + ls_Dec + "00");
            return (ls_Val);
        }
        private static string get_Culture(int pi_kind)
        {
            // Kind 3, used by Send_MailAddress, gives the three-letter Windows language name such
            // as ENU or JPN; unknown kinds give the culture name.
            string ls_swRtn = "";
            System.Globalization.CultureInfo stg_CI = System.Threading.Thread.CurrentThread.CurrentCulture;
            switch (pi_kind)
            {
                case 1:
                    ls_swRtn = stg_CI.TwoLetterISOLanguageName;
                    break;
                case 2:
                    ls_swRtn = stg_CI.ThreeLetterISOLanguageName;
                    break;
                case 3:
                    ls_swRtn = stg_CI.ThreeLetterWindowsLanguageName;
                    break;
                case 4:
                    ls_swRtn = stg_CI.DisplayName;
                    break;
                case 5:
                    ls_swRtn = stg_CI.EnglishName;
                    break;
                case 6:
                    ls_swRtn = stg_CI.LCID.ToString();
                    break;
                default:
                    ls_swRtn = stg_CI.Name;
                    break;
            }
            return ls_swRtn;
        }
        private void LogOutFile()
        {
            try
            {
                // Copies the log settings from the first preference row into FTP_Util; a value
                // that fails to parse shows the config error, and settings assigned before it stay
                // in place.
                if (FTP_Util._dtPrefernce.Rows.Count > 0)
                {
                    // ログフォルダー
                    FTP_Util.mgs_LogPath = (FTP_Util._dtPrefernce.Rows[0]["Log_Fldr"].ToString());
                    // logのパスをなければ自動生成
                    FTP_Util.CreateFoler(FTP_Util.mgs_LogPath);
                    // ログプレフィックス
                    FTP_Util.mgs_LogFname = (FTP_Util._dtPrefernce.Rows[0]["Log_PrFix"].ToString());
                    // keepday
                    FTP_Util.mgi_LogKeepDay = Convert.ToInt32(FTP_Util._dtPrefernce.Rows[0]["Log_KpDays"].ToString());
                    // logLevel
                    FTP_Util.mgi_LogLevel = Convert.ToInt32(FTP_Util._dtPrefernce.Rows[0]["Log_Level"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Config Error : " + ex.Message);
            }
        }

    }
}
