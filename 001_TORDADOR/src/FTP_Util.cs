/*
 * Holds static settings shared across the program, such as log options, connection values, the
 * launch XML path and a preferences table, along with small helpers that use them. Folder paths
 * are built from a special folder plus the company and product names, and the folder is created on
 * first access. ReadConfig loads a per-user XML file from that roaming folder into _dtPrefernce.
 * Other helpers read an executable's file version, take the MAC address of the first IP-enabled
 * adapter from WMI, loosely check mail syntax, test for a marker file and join path segments.
 */
using System;
using System.Data;
using System.Management;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace TORDADOR {
    class FTP_Util {

        // ログ設定
        public static string mgs_LogPath;
        public static string mgs_LogFname;
        public static int mgi_LogKeepDay;
        public static int mgi_LogLevel;

        /// <summary>
        /// Program.Main sets this to the full path of the XML named on the command line before the
        /// form is created, so it is empty until then.
        /// </summary>
        public static string _XmlFile = "";

        // XMLから取得した値
        public static string _Server = "";
        public static string _Userid = "";
        public static string _Pass = "";
        public static string _HostPath = "";
        public static string _LangXMLName = "";
        public static string _VRF_MDB = "";
        public static string _Mlt_MDB = "";
        public static string _DistrictCD = "";

        /// <summary>
        /// 設定されたプリファレンス
        /// </summary>
        public static DataTable _dtPrefernce = new DataTable("Prefernce");

        /// <summary>
        /// 比較ツールの名称
        /// </summary>
        public static string _HikakuName = "Hikaku";

        /// <summary>
        /// エージェント側の比較ファイル
        /// </summary>
        public static string _HikakuFile = "Hikaku.xxx";

        /// <summary>
        /// ホスト側の比較ファイル
        /// </summary>
        public static string _HikakuHostFile = "HikakuHost.xxx";


        #region パス

        /// <summary>
        /// ユーザーアプリパス
        /// </summary>
        public static string UserAppDataPath {
            get {
                return GetFileSystemPath(Environment.SpecialFolder.ApplicationData);
            }
        }

        /// <summary>
        /// 共通アプリケーションデータパス
        /// </summary>
        public static string CommonAppDataPath {
            get {
                return GetFileSystemPath(Environment.SpecialFolder.CommonApplicationData);
            }
        }

        /// <summary>
        /// ローカルユーザーアプリデータパス
        /// </summary>
        public static string LocalUserAppDataPath {
            get {
                return GetFileSystemPath(Environment.SpecialFolder.LocalApplicationData);
            }
        }

        /// <summary>
        /// ファイルシステムパス
        /// </summary>
        /// <param name="folder">Environment.SpecialFolder</param>
        /// <returns>ファイルシステムパス</returns>
        /// SpecialFolder[ApplicationData/CommonApplicationData/LocalApplicationData]
        public static string GetFileSystemPath(Environment.SpecialFolder folder) {
            
            // For ApplicationData this gives "<roaming folder>\<CompanyName>\<ProductName>", and
            // each of the three properties above yields its own folder.
            string path = string.Format("{0}\\{1}\\{2}",
                Environment.GetFolderPath(folder),
                Application.CompanyName,
                Application.ProductName);

            // The lock keeps two callers in this process from interleaving the existence check and
            // the create, and every access to a path property creates the folder as a side effect.
            lock (typeof(Application)) {
                if (!Directory.Exists(path)) {
                    Directory.CreateDirectory(path);
                }
            }
            return path;
        }
        #endregion
  
        #region イベント

        /// <summary>
        /// エージェントのバージョンを取得
        /// </summary>
        public static string GetVRFVersion() {

            string strVersion = "";
            string strViewrealfreeFull = "DesignSimulator.exe";
            // The file is looked up beside the running executable, and an empty string is returned
            // when it is absent.
            string strViewrealfreeFullPath = Path.Combine(Application.StartupPath, strViewrealfreeFull);

            if (File.Exists(strViewrealfreeFullPath)) {
                FileVersionInfo objVer = FileVersionInfo.GetVersionInfo(strViewrealfreeFullPath);
                if (objVer != null) strVersion = objVer.FileVersion;
            }

            return strVersion;
        }

        /// <summary>
        /// コンピュータの物理的アドレスを取得
        /// </summary>
        public string Get_MacAdress() {

            string sMacAdress = "";
            string sClsName = "Win32_NetworkAdapterConfiguration";
            string sQuery = "SELECT * FROM " + sClsName;
            // Enumerates every network adapter configuration that WMI reports.
            ManagementObjectSearcher obMngObjS = new ManagementObjectSearcher(sQuery);
            ManagementObjectCollection obMngObjC = obMngObjS.Get();

            foreach (ManagementObject obMngObj in obMngObjC) {
                // The first adapter with IPEnabled set wins, in the order WMI returns them, so
                // "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E". If no adapter is enabled, the result
                // is "".
                if ((bool)obMngObj["IPEnabled"] == true) {
                    sMacAdress = obMngObj["MacAddress"].ToString();
                    sMacAdress = sMacAdress.Replace(":", string.Empty);
                    sMacAdress = sMacAdress.Replace("-", string.Empty);
                    break;
                }
            }

            return sMacAdress;
        }

        /// <summary>
        /// メールフォーマットチェック
        /// </summary>
        /// <param name="ps_trgt"></param>
        /// <returns></returns>
        public bool IsMailAddressFormat(string ps_trgt) {
            bool bRtn = false;

            // The pattern is unanchored and only needs one non-@ character, an @, and one more
            // character. "a@b" and "x@@b" pass, while "@b" and "a@" fail.
            Regex regMail = new Regex("(?<user>[^@]+)@(?<host>.+)");
            Match match = regMail.Match(ps_trgt);
            if (match.Success) bRtn = true;

            return bRtn;
        }

        /// <summary>
        /// ユーザ設置XML読込
        /// </summary>
        public static void ReadConfig() {

            // Reading UserAppDataPath here also creates the per-user folder if it is missing.
            String configPath = getConfigPath();

            try {
                //　ユーザ設置XMLの読込
                DataSet ds = new DataSet();

                // ファイル存在確認
                if (File.Exists(configPath)) {
                    // Only the first table of the XML is kept, and Copy detaches it from the
                    // temporary DataSet. When the file is missing or reading fails, _dtPrefernce
                    // keeps its previous contents, which start as an empty table.
                    ds.ReadXml(configPath);
                    _dtPrefernce = ds.Tables[0].Copy();
                }

            } catch {
                // ユーザが未設置のケースのため、例外としない
            }
        }

        /// <summary>
        /// ユーザ個別設定XMLファイルを取得する
        /// </summary>
        public static String getConfigPath() {
            // The fixed file name sits in the roaming per-user application folder.
            return Path.Combine(UserAppDataPath, "LORVEVEX_Conf.config");
        }

        // フォルダ作成
        public static void CreateFoler(string ps_LogPath) {

            // The read-only flag is cleared only on a folder created here, so an existing folder
            // is left untouched.
            if (!Directory.Exists(ps_LogPath)) {

                Directory.CreateDirectory(ps_LogPath);
                FileAttributes fa = File.GetAttributes(ps_LogPath);

                // 書き込み禁止属性の場合は解除
                if ((fa & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
                    File.SetAttributes(ps_LogPath, fa & ~FileAttributes.ReadOnly);
                }

            }
        }

        // 管理者かどうかを判定する
        public static bool IsSuperviser() {
            bool bRtn = false;

            // superviser.txt が存在する場合は、管理者権限
            String sPath;

            // Administrator status depends only on whether this file exists in the startup folder.
            String[] sPathWk = { Application.StartupPath, "superviser.txt" };
            sPath = PathCombine(sPathWk);

            if (File.Exists(sPath)) bRtn = true;

            return bRtn;
        }

        // パスの結合
        public static string PathCombine(params string[] ps_Path) {

            // At least one segment is required. Each later segment goes through Path.Combine, so a
            // rooted segment replaces everything before it.
            string sRtn = ps_Path[0];

            for (int iCnt = 1; iCnt < ps_Path.Length; iCnt++) {
                sRtn = Path.Combine(sRtn, ps_Path[iCnt]);
            }

            return sRtn;
        }

    }
}
#endregion
