/*
 * Exports the application's database tables into one bundle file and imports such a bundle back.
 * Writing dumps each table with DataTable.WriteXml into the chosen folder. File_Combine then
 * writes a header of part names followed by each part's text, and Delete_EachXML removes the
 * parts. Reading splits the bundle on the XML declaration, rewrites the parts, imports them in a
 * fixed order, deletes them and calls initStaticValue to reload the shared Utils fields. The same
 * combine and split scheme serves the user-option bundle in the user app-data folder. Other
 * helpers read or write unit prices, operators, password locks, basic info, language tables, a
 * one-row pending-change file and password-protected zip archives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using Ionic.Zip;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// XMLファイルの入出力を行う
    /// </summary>
    public class XMLFileAccess
    {

        /// <summary>
        /// Marker used to cut a combined bundle back into its parts. Each part written by
        /// DataTable.WriteXml begins with this declaration, so splitting on it leaves a header
        /// chunk followed by one chunk per part. The reader puts the marker back in front of each
        /// chunk before writing it out.
        /// </summary>
        private string gs_separator = "<?xml version=\"1.0\" standalone=\"yes\"?>";

        /// <summary>
        /// Dialog filter built from the extension: upper case in the label and the first pattern,
        /// as given in the last pattern. For example, an extension "abc" gives "ABC
        /// File(*.ABC)|*.abc".
        /// </summary>
        private string gs_Filter = Utils._LORVEVEXExtention.ToUpper() + " File(*." + Utils._LORVEVEXExtention.ToUpper() + ")|*." + Utils._LORVEVEXExtention;
        /// <summary>
        /// Main part names. Their index positions are used directly by both WriteXML_File and
        /// ReadXML_File (0 preference through 8 basic info), so reordering or inserting entries
        /// means changing both methods.
        /// </summary>
        private string[] gs_fs = { "Prefernce.XML", "LORVEVEXInfo.XML", "Project.XML", "Controllers.XML", "Update.XML", "UserOption.XML", "Est_Header_Footer.XML", "Estimate.XML", "Est_Basic.XML" };
        /// <summary>
        /// User-option part names. Entry 0 is always written from the class table and entry 1 from
        /// the option table, and Set_MUserOptionMDB compares header names against these exact
        /// strings to choose the insert call.
        /// </summary>
        private string[] gs_UoptnF = { "MUoptn_Class.xml", "MUoptn.xml" };
        /// <summary>
        /// Cleared at the start of each reader that touches it. It is set only when unpacking or
        /// importing the user-option bundle throws.
        /// </summary>
        private bool gb_XmlErr = false;	//2012/08/17
        private CommonModule CM = new CommonModule();
        /// <summary>
        /// MDBのすべてをXMLに記録する
        /// </summary>
        public bool WriteXML_File()
        {
            DataTable dt1 = new DataTable();
            // Stays true on every path through the method; the only false result is the early
            // return when the user declines to overwrite.
            bool b_RetCode = true;

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = gs_Filter;
            saveFileDialog.Title = STC_GLB.mgo_Dba.Get_Language(41);
            saveFileDialog.InitialDirectory = Utils._DataFolder;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;

            // OK押下時、XMLファイルに保存
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // One progress step per main table exported, plus one per part while combining.
                ProgressBar_Form frmPGB = new ProgressBar_Form();
                frmPGB.Title = STC_GLB.mgo_Dba.Get_Language(195);
                frmPGB.TopMost = true;
                frmPGB.Show();
                string att = saveFileDialog.FileName;
                // The parts are written into the folder of the chosen bundle file, and that folder
                // is also stored in Utils._argFolder.
                int Index = att.LastIndexOf(Path.DirectorySeparatorChar);
                if (Index >= 0)
                {
                    string ls_path = att.Substring(0, Index);
                    Utils._argFolder = ls_path;

                    string rtn = Path.Combine(ls_path, gs_fs[0]);
                    // Only the presence of Prefernce.XML in the target folder triggers this
                    // question; the dialog's OverwritePrompt already covers the bundle file
                    // itself. Answering No returns false before any part is written.
                    if (File.Exists(rtn))
                    {
                        DialogResult r = Utils.ShowYesDialog(MessageType.FileRewritten);
                        if (r == DialogResult.No)
                        {
                            frmPGB.Close();
                            frmPGB.Dispose();
                            return false;
                        }
                    }
                    // The preference table is written from memory as it stands, not re-read from
                    // the database.
                    Utils._dtPrefernce.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[1]);
                    dt1 = STC_GLB.mgo_Dba.Get_D_LORVEVEXInfo(1);
                    dt1.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[2]);
                    // The project table is re-read from the database and cached in
                    // Utils._dtProject before AddSystemVersion stamps it. This way the exported
                    // file carries the running version that IsNewVersionData compares on import.
                    Utils._dtProject = STC_GLB.mgo_Dba.Get_ProjectInfo();
                    AddSystemVersion();
                    Utils._dtProject.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[3]);
                    DataTable dattab = STC_GLB.mgo_Dba.Get_D_Controllers();
                    dattab.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[4]);
                    DataTable dattab2 = STC_GLB.mgo_Dba.Get_D_Update();
                    dattab2.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[5]);
                    DataTable dattab3 = STC_GLB.mgo_Dba.Get_D_UserOption();
                    dattab3.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    // Both user-option tables are exported beside the main parts and go into the
                    // same bundle; no progress step is taken for them.
                    for (int i = 0; i < gs_UoptnF.Length; i++)
                    {
                        rtn = Path.Combine(ls_path, gs_UoptnF[i]);
                        switch (i)
                        {
                            case 0:
                                dt1 = STC_GLB.mgo_Dba.Get_M_Uoption_Class();
                                break;
                            case 1:
                                dt1 = STC_GLB.mgo_Dba.Get_M_Uoption();
                                break;
                        }
                        // Both user-option parts are written under the same table name whichever
                        // table they came from.
                        dt1.TableName = "UserOption";
                        dt1.WriteXml(rtn);
                    }

                    rtn = Path.Combine(ls_path, gs_fs[6]);
                    // One variable is reused for the three estimate-related tables written in
                    // turn.
                    DataTable dtEst_Header_Footer = STC_GLB.mgo_Dba.get_D_Est_Header_Footer();
                    dtEst_Header_Footer.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[7]);
                    dtEst_Header_Footer = STC_GLB.mgo_Dba.get_D_Estination();
                    dtEst_Header_Footer.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    rtn = Path.Combine(ls_path, gs_fs[8]);
                    dtEst_Header_Footer = STC_GLB.mgo_Dba.get_D_BasicInfo(2);
                    dtEst_Header_Footer.WriteXml(rtn);
                    frmPGB.IncreasePGB();

                    // Header order for the bundle: the 9 main names then the 2 user-option names,
                    // 11 in all. This order must match the order the parts are appended.
                    string[] fs1 = ConbineXMLFileName();

                    // File_Combine shows its own error message instead of throwing, so
                    // Delete_EachXML runs after it returns in every case.
                    File_Combine(frmPGB, ls_path, att, fs1);
                    Delete_EachXML(ls_path, fs1);
                    frmPGB.Close();
                    frmPGB.Dispose();
                }
            }
            else
            {
                b_RetCode = true;	// SaveFileDialogをキャンセルした
            }
            return b_RetCode;
        }
        /// <summary>
        /// バージョンをセットする
        /// </summary>
        private void AddSystemVersion()
        {
            // The column is added and filled only when it is absent. A table that already has
            // SysVersion is exported with its existing value, and an empty table gets the column
            // with no value.
            if (!Utils._dtProject.Columns.Contains("SysVersion"))
            {
                Utils._dtProject.Columns.Add("SysVersion", typeof(string));
                if (Utils._dtProject.Rows.Count > 0)
                {
                    Utils._dtProject.Rows[0]["SysVersion"] = Utils.getAplVersion();
                }
            }
        }


        /// <summary>
        /// 読み込みボタンを押下し、XMLファイルから各データテーブルに読み込む
        /// </summary>
        public int ReadXML_File()
        {
            // ファイルを選択するダイアログの作成
            CommonModule CM = new CommonModule();
            // Returns -99 when the dialog is cancelled, otherwise whatever the path overload
            // returns.
            int b_RetCode = 0;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = gs_Filter;
            openFileDialog.Title = STC_GLB.mgo_Dba.Get_Language(40);
            openFileDialog.InitialDirectory = Utils._DataFolder;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;

            // OK押下時、XML ファイルの読み取り
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string ws_att = openFileDialog.FileName;
                b_RetCode = ReadXML_File(ws_att);
            }
            else
            {
                b_RetCode = -99;	// OpenFileDialogをキャンセルした場合。
            }
            return b_RetCode;
        }

        /// <summary>
        /// XMLファイルから各データテーブルに読み込む
        /// </summary>
        public int ReadXML_File(string ws_FileName)
        {
            CommonModule CM = new CommonModule();
            // Result codes. 0 means every checked part was found. Each missing part among the
            // first five adds 1. A header/part count mismatch returns the chunk count, and an
            // invalid part name returns 99. A district mismatch sets 96, and later missing parts
            // still add to it. 97 is set only when the result is otherwise 0 and the data version
            // is newer.
            int wi_Ret = 0;		// 戻り値（設定ファイルがないとき1カウント加算）
            string ls_path = "";

            ProgressBar_Form frmPGB = new ProgressBar_Form();
            frmPGB.Title = STC_GLB.mgo_Dba.Get_Language(195);
            frmPGB.TopMost = true;
            frmPGB.Show();
            frmPGB.IncreasePGB();

            // Without a directory separator nothing is split and ls_path stays empty. The parts
            // are then looked up by bare name, relative to the current directory.
            int Index = ws_FileName.LastIndexOf(Path.DirectorySeparatorChar);
            if (Index >= 0)
            {
                ls_path = ws_FileName.Substring(0, Index);

                // 2012/08/17 一つにまとめられたファイルから、Split命令で分解して元のXMLファイルに書き込み
                string att = ls_path.Substring(ls_path.Length - 1, 1);
                char ch = Path.VolumeSeparatorChar;
                if (att == ch.ToString())
                {
                    ls_path = ls_path + @"\";	// ドライブ名の場合
                }
                Utils._argFolder = ls_path;		// Master.XMLのフォルダを保存
                StreamReader sr = new StreamReader(ws_FileName, System.Text.Encoding.GetEncoding("utf-8"));
                string rdData = sr.ReadToEnd();
                // Chunk 0 is the header of part names and chunks 1..n are the part bodies with the
                // marker stripped.
                string[] rtn = Utils.Split(rdData, gs_separator, true);
                sr.Close();

                string Delimit = "\r\n";
                // The header must list exactly one name per part body. For a normal export, 11
                // names and 11 bodies give 12 chunks, so 11 equals 12 - 1 and the check passes.
                string[] FileLst = Utils.Split(rtn[0], Delimit, true);
                if (FileLst.Length != rtn.Length - 1)
                {
                    frmPGB.Close();
                    frmPGB.Dispose();
                    return rtn.Length;	// 不正なファイル
                }

                for (int fI = 0; fI < FileLst.Length; fI++)
                {
                    frmPGB.IncreasePGB();
                    // GetInvalidFileNameChars includes the directory separators, so every accepted
                    // header name is a plain file name joined to the bundle's folder.
                    if (!isValidFileName(FileLst[fI]))
                    {
                        frmPGB.Close();
                        frmPGB.Dispose();
                        return 99;	// 不正なファイル
                    }
                    // Each part is recreated with the marker restored in front, overwriting any
                    // file of that name in the folder.
                    ws_FileName = Path.Combine(ls_path, FileLst[fI]);
                    StreamWriter sw = new StreamWriter(ws_FileName, false, System.Text.Encoding.GetEncoding("utf-8"));
                    sw.Write(gs_separator + rtn[fI + 1]);
                    sw.Close();
                }
            }

            string rs_Asv = Path.Combine(ls_path, gs_fs[0]);
            if (File.Exists(rs_Asv)) //Prefernce.XML
            {
                DataSet ds = new DataSet();
                ds.ReadXml(rs_Asv);

                if (ds.Tables.Count > 0)
                {
                    // Six current values are saved before the in-memory table is replaced, and
                    // they are put back afterwards, so these fields never come from the bundle.
                    string ws_LangUpdate = Utils._dtPrefernce.Rows[0]["LangUpdate"].ToString();	    // 言語アップデート(MDB)
                    string ws_AgreeDay = Utils._dtPrefernce.Rows[0]["AgreeDay"].ToString();			// 制約条件合意日(MDB)
                    string ws_eMail = Utils._dtPrefernce.Rows[0]["eMail"].ToString();				// E-Mail(MDB)
                    int wi_District = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["District"].ToString());			    // 地域(INIとMDBで入れ替える。MDBに保存する)
                    string attWord = Utils._dtPrefernce.Rows[0]["WordFldr"].ToString();				// Word出力のファイル名(XMLからは入れ替えない)
                    string attData = Utils._dtPrefernce.Rows[0]["DataFldr"].ToString();				// Data出力のファイル名(XMLからは入れ替えない)

                    // A differing district only flags 96. The row keeps the current district,
                    // which is restored below.
                    int wdist = STC_GLB.Cnvrt_int(0, ds.Tables[0].Rows[0]["District"].ToString());
                    if (wdist != wi_District)
                    {
                        wi_Ret = 96;		// Preferenceの地域と地域設定ファイルの地域が異なる
                    }
                    // A copy is taken so that the in-memory table is detached from the temporary
                    // DataSet.
                    Utils._dtPrefernce = ds.Tables[0].Copy();
                    Utils._dtPrefernce.Rows[0]["LangUpdate"] = ws_LangUpdate;
                    Utils._dtPrefernce.Rows[0]["AgreeDay"] = ws_AgreeDay;
                    Utils._dtPrefernce.Rows[0]["eMail"] = ws_eMail;
                    Utils._dtPrefernce.Rows[0]["District"] = wi_District;
                    Utils._dtPrefernce.Rows[0]["WordFldr"] = attWord;
                    Utils._dtPrefernce.Rows[0]["DataFldr"] = attData;
                    // Persists the merged preferences; the empty-file and missing-file paths
                    // instead reload them with ReadConfig.
                    Utils.WriteConfig();
                }
                else
                {
                    Utils.ReadConfig(); // レジストリ読み込み
                }
            }
            else
            {
                wi_Ret++;	//レジストリ読み込み
                Utils.ReadConfig(); // レジストリ読み込み
            }
            CM.set_Prefernce_District();

            // The district is read from row 0 after whichever branch ran and passed to ChangeMDB
            // before any of the table inserts below.
            int li_District = Convert.ToInt32(Utils._dtPrefernce.Rows[0]["District"].ToString());
            STC_GLB.mgo_Ini.ChangeMDB(li_District);
            string ws_AccdbPath = STC_GLB.mgo_Ini.mgs_Access;
            frmPGB.IncreasePGB();

            UnitConversion ut = new UnitConversion();

            rs_Asv = Path.Combine(ls_path, gs_fs[1]);
            if (File.Exists(rs_Asv)) //LORVEVEXInfo.XML
            {
                DataSet ds = new DataSet();
                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    Utils._dtLORVEVEXInfo = ds.Tables[0].Copy();
                    // A file written without this column still yields the column, with null
                    // values.
                    if (!Utils._dtLORVEVEXInfo.Columns.Contains("Climate_Zone"))
                    {
                        Utils._dtLORVEVEXInfo.Columns.Add("Climate_Zone", typeof(int));
                    }
                }
                else
                {
                    Utils._dtLORVEVEXInfo = null;
                }
            }
            else
            {
                // When the file is missing, the previous in-memory table is passed unchanged to
                // the insert below.
                wi_Ret++;	//レジストリ読み込み
            }
            STC_GLB.mgo_Dba.Ins_D_LORVEVEXInfo(Utils._dtLORVEVEXInfo);

            rs_Asv = Path.Combine(ls_path, gs_fs[2]);
            if (File.Exists(rs_Asv)) //Project.XML
            {
                DataSet ds = new DataSet();
                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    Utils._dtProject = ds.Tables[0].Copy();
                }
                else
                {
                    Utils._dtProject = null;
                }
            }
            else
            {
                // As with the info table, a missing file leaves the previous Utils._dtProject in
                // place for the insert.
                wi_Ret++;	//レジストリ読み込み
            }
            STC_GLB.mgo_Dba.Ins_Project(Utils._dtProject);

            rs_Asv = Path.Combine(ls_path, gs_fs[3]);
            DataTable wdt = new DataTable();
            if (File.Exists(rs_Asv)) //Controllers.XML
            {
                DataSet ds = new DataSet();

                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    wdt = ds.Tables[0].Copy();
                }
                else
                {
                    wdt = null;
                }
            }
            else
            {
                wi_Ret++;	//レジストリ読み込み
                wdt = null;
            }
            // The delete runs before the upsert in every case. The upsert receives null when the
            // file is missing or holds no table.
            STC_GLB.mgo_Dba.Del_D_Controllers();
            STC_GLB.mgo_Dba.UpIns_D_Controllers(wdt);
            frmPGB.IncreasePGB();

            rs_Asv = Path.Combine(ls_path, gs_fs[4]);
            if (File.Exists(rs_Asv)) //Update.XML
            {
                DataSet ds = new DataSet();

                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    wdt = ds.Tables[0].Copy();
                }
                else
                {
                    wdt = null;
                }
            }
            else
            {
                wi_Ret++;	//レジストリ読み込み
                wdt = null;
            }
            STC_GLB.mgo_Dba.Ins_D_UpdateInfo(wdt);
            frmPGB.IncreasePGB();

            // From here on, a missing part does not add to the result code; null is passed to the
            // insert instead.
            wdt = null;
            rs_Asv = Path.Combine(ls_path, gs_fs[5]);
            if (File.Exists(rs_Asv)) //UserOption.XML
            {
                DataSet ds = new DataSet();

                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    wdt = ds.Tables[0].Copy();
                }
                else
                {
                    wdt = null;
                }
            }
            else
            {
                wdt = null;
            }
            STC_GLB.mgo_Dba.Ins_D_UserOption(wdt, true);
            frmPGB.IncreasePGB();

            wdt = null;
            rs_Asv = Path.Combine(ls_path, gs_fs[6]);
            if (File.Exists(rs_Asv)) //Est_Header_Footer.XML
            {
                DataSet ds = new DataSet();

                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    wdt = ds.Tables[0].Copy();
                }
                else
                {
                    wdt = null;
                }
            }
            else
            {
                wdt = null;
            }
            STC_GLB.mgo_Dba.Ins_D_Est_Header_Footer(wdt);
            frmPGB.IncreasePGB();

            wdt = null;
            // The delete call runs with null before Estimate.XML is read, whatever the file holds.
            STC_GLB.mgo_Dba.Delete_D_Estination(wdt);
            rs_Asv = Path.Combine(ls_path, gs_fs[7]);
            if (File.Exists(rs_Asv)) //Estimate.XML
            {
                DataSet ds = new DataSet();

                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    wdt = ds.Tables[0].Copy();
                }
                else
                {
                    wdt = null;
                }
            }
            else
            {
                wdt = null;
            }
            STC_GLB.mgo_Dba.UpInsert_D_Estination(0, 0, wdt);
            frmPGB.IncreasePGB();

            // The basic-info delete for 2 runs before the file check, mirroring the export's
            // get_D_BasicInfo(2).
            STC_GLB.mgo_Dba.Delete_D_BasicInfo(2);
            wdt = null;
            rs_Asv = Path.Combine(ls_path, gs_fs[8]);
            if (File.Exists(rs_Asv)) //Est_Basic.XML
            {
                DataSet ds = new DataSet();

                ds.ReadXml(rs_Asv);
                if (ds.Tables.Count > 0)
                {
                    wdt = ds.Tables[0].Copy();
                }
                else
                {
                    wdt = null;
                }
            }
            else
            {
                wdt = null;
            }
            STC_GLB.mgo_Dba.UpInsert_D_BasicInfo(wdt);
            frmPGB.IncreasePGB();

            // The full 11-name list is deleted, so the two user-option parts recreated from the
            // bundle are removed too, although this method does not import them. File.Delete does
            // not throw for names that are absent.
            string[] fs1 = ConbineXMLFileName();
            Delete_EachXML(ls_path, fs1);
            frmPGB.Close();
            frmPGB.Dispose();

            // Cleared so that only a project with a SysVersion value, read in IsNewVersionData,
            // sets it again.
            Utils._DataVersion = "";
            if (wi_Ret == 0)
            {
                // The version check runs only when no other condition was flagged, so a newer
                // version never hides a missing part or a district mismatch.
                if (IsNewVersionData()) wi_Ret = 97;
            }
            //==== 2014/05/13 初期値 Modify Start ====
            initStaticValue(true);
            //==== 2014/05/13 初期値 Modify End ======

            return wi_Ret;
        }
        /// <summary>
        /// バージョン比較
        /// </summary>
        /// <returns></returns>
        private bool IsNewVersionData()
        {
            bool b_ret = false;
            // No project table at all counts as newer data; a missing column or zero rows counts
            // as not newer.
            if (Utils._dtProject == null) return true;

            if (Utils._dtProject.Columns.Contains("SysVersion"))
            {
                if (Utils._dtProject.Rows.Count > 0)
                {
                    string ws_vwr = Utils._dtProject.Rows[0]["SysVersion"].ToString();
                    Utils._DataVersion = ws_vwr;
                    // Dots are removed and the digits are compared as integers. For example, data
                    // "2.1.0" becomes 210 and tool "2.0.5" becomes 205, so 210 > 205 marks the
                    // data as newer.
                    ws_vwr = ws_vwr.Replace(".", "");
                    string ws_tool = Utils.getAplVersion();
                    ws_tool = ws_tool.Replace(".", "");
                    if (STC_GLB.Cnvrt_int(0, ws_vwr) > STC_GLB.Cnvrt_int(0, ws_tool)) b_ret = true;
                }
            }
            return b_ret;
        }

        /// <summary>
        /// データバージョンチェンジでXMLを一時退避する
        /// </summary>
        public string read_PreChange(out string ps_redData)
        {
            // Reads the one-row file written by make_PreChange from the startup folder. Item is
            // returned and Data is passed through the out parameter, and both stay "" when the
            // file is absent or has no table.
            string ret = "";
            ps_redData = "";
            string lorvevexFile = "PrefChng.xml";

            string PrefPath = Utils.PathCombine(Application.StartupPath, lorvevexFile);

            if (File.Exists(PrefPath)) //PrefChng.XML
            {
                DataSet ds = new DataSet();
                ds.ReadXml(PrefPath);
                if (ds.Tables.Count > 0)
                {
                    ret = ds.Tables[0].Rows[0]["Item"].ToString();		    // Item
                    ps_redData = ds.Tables[0].Rows[0]["Data"].ToString();   // Data
                }
                // The file is deleted after reading whether or not it held a table, so each saved
                // change is returned at most once.
                File.Delete(PrefPath);
            }
            return ret;
        }
        /// <summary>
        /// Writes a single-row table named PrefChng with Item and Data to the startup folder,
        /// replacing any earlier file; read_PreChange consumes it.
        /// </summary>
        public void make_PreChange(string ps_Item, string ws_Data)
        {
            string lorvevexFile = "PrefChng.xml";

            string PrefPath = Utils.PathCombine(Application.StartupPath, lorvevexFile);
            DataTable wdt = new DataTable("PrefChng");
            wdt.Columns.Add("Item", typeof(string));
            wdt.Columns.Add("Data", typeof(string));
            DataRow wRow = wdt.NewRow();
            wRow["Item"] = ps_Item;
            wRow["Data"] = ws_Data;
            wdt.Rows.Add(wRow);
            wdt.WriteXml(PrefPath);
        }

        /// <summary>
        /// 言語をXMLに記録する
        /// </summary>
        public void outputLanguage()
        {
            // アプリケーションを起動したフォルダから読み取る。
            string attLanguage = LanguageXMLFileName();	// Language.XML
            // Dumps the whole language table to the file named after the language currently chosen
            // in preferences.
            DataTable dt = STC_GLB.mgo_Dba.Get_Language();
            dt.WriteXml(attLanguage);
        }
        /// <summary>
        ///  言語をXMLに記録する
        /// </summary>
        public void outputLanguage(int wi_LngNo, DataTable pdtbl)
        {
            // Writes a caller-supplied table to the file for the given language number, whatever
            // that table holds.
            string attLanguage = LanguageXMLFileName(wi_LngNo);	// Language.XML
            pdtbl.WriteXml(attLanguage);
        }
        /// <summary>
        /// 言語ファイル名取得
        /// </summary>
        public string LanguageXMLFileName()
        {
            // The number is cast to enm_Language and its name forms the file name in the Language
            // subfolder. A number with no matching member prints as its digits, so 5 would give
            // "5.XML".
            int Lng = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Language"].ToString());
            enm_Language Ln = (enm_Language)Lng;
            return Utils.PathCombine(Application.StartupPath, "Language", Ln + ".XML");
        }
        /// <summary>
        /// 言語ファイル名取得
        /// </summary>
        public string LanguageXMLFileName(int wi_LngNo)
        {
            enm_Language Ln = (enm_Language)wi_LngNo;
            return Utils.PathCombine(Application.StartupPath, "Language", Ln + ".XML");
        }
        /// <summary>
        /// ファイル名チェック
        /// </summary>
        /// <param name="ps_fileName"></param>
        /// <returns></returns>
        private bool isValidFileName(string ps_fileName)
        {
            // Returns false when the name contains any character the platform forbids in file
            // names, including path separators; an empty name passes.
            bool bl = true;
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            if (ps_fileName.IndexOfAny(invalidFileNameChars) >= 0)
            {
                bl = false;
            }
            return bl;
        }

        /// <summary>
        /// MDBもしくはXMLのデータ読み込み後に初期値を入れる
        /// </summary>
        public void initStaticValue(bool pb_utCnvrt)
        {
            ProgressBar_Form frmPGB = new ProgressBar_Form();
            frmPGB.Title = STC_GLB.mgo_Dba.Get_Language(195);
            frmPGB.TopMost = true;
            frmPGB.Show();

            // The outdoor and indoor DataSets are replaced with new empty ones on every call.
            Utils._dstOutdoor = new DataSet("Outdoor");
            Utils._dstIndoor = new DataSet("Indoor");
            // The old project table is cleared before being replaced by a fresh read, so any other
            // reference to that same table object sees it empty.
            if (Utils._dtProject != null) Utils._dtProject.Clear();
            frmPGB.IncreasePGB();

            UnitConversion ut = new UnitConversion();
            STC_GLB.mgo_Dba.Ins_Preference();	//レジストリの言語を反映させる
            frmPGB.IncreasePGB();

            int i;
            // The seven-slot flag array is rebuilt from zero on each call; only slot 1 starts at
            // 1, and the rest are raised below from the loaded tables.
            int[] ary = new int[7];
            // dataList
            //  0   Model                       モデル名
            //  1   Unit_kind(0:Pump 1:アダプタ)	アダプタ
            //  2   STRAGE_Tank(0:未導入 1:導入)
            //  3   ACCESSORY(0:未導入 1:導入)
            //  4   SET_Accessory(0:未導入 1:導入)
            //  5   Unit Select                 ユニット選定済True	
            //  6   Storage Unit Select         貯湯ユニット選定済True

            ary[1] = 1;
            Utils._displayStatus = ary;

            Utils._dtProject = STC_GLB.mgo_Dba.Get_ProjectInfo();
            if (Utils._dtProject.Rows.Count > 0)
            {
                Utils._NewPrjct = STC_GLB.Cnvrt_int(0, Utils._dtProject.Rows[0]["NewPrjct"].ToString());
                // Normalised so that only 1 stays 1; any other value, such as 2, becomes 0.
                if (Utils._NewPrjct != 1) Utils._NewPrjct = 0;
            }
            frmPGB.IncreasePGB();

            Utils._dtLORVEVEXInfo = STC_GLB.mgo_Dba.Get_D_LORVEVEXInfo(1);

            // Any info row sets flag 2, and a positive ID in the first row also sets flags 3 to 6.
            if (Utils._dtLORVEVEXInfo.Rows.Count > 0)
            {
                Utils._displayStatus[2] = 1;
                i = STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString());
                if (i > 0)
                {
                    Utils._displayStatus[3] = 1;
                    Utils._displayStatus[4] = 1;
                    Utils._displayStatus[5] = 1;
                    Utils._displayStatus[6] = 1;
                }
            }
            frmPGB.IncreasePGB();

            Utils._dtControllers = STC_GLB.mgo_Dba.Get_D_Controllers();
            frmPGB.IncreasePGB();

            Utils._dtUserOption = STC_GLB.mgo_Dba.Get_D_UserOption();
            frmPGB.IncreasePGB();

            frmPGB.Close();
            frmPGB.Dispose();
        }

        /// <summary>
        /// 外気条件ツールのUserOptionをXMLに記録する
        /// </summary>
        public bool WriteXML_UserOption()
        {
            // Always returns true; errors while combining are shown by File_Combine rather than
            // returned.
            bool b_RetCode = true;
            string ls_path = Utils.UserAppDataPath;
            DataTable dt1 = new DataTable("UserOption");

            for (int i = 0; i < gs_UoptnF.Length; i++)
            {
                string rtn = Path.Combine(ls_path, gs_UoptnF[i]);
                switch (i)
                {
                    case 0:
                        dt1 = STC_GLB.mgo_Dba.Get_M_Uoption_Class();
                        break;
                    case 1:
                        dt1 = STC_GLB.mgo_Dba.Get_M_Uoption();
                        break;
                }
                dt1.TableName = "UserOption";
                dt1.WriteXml(rtn);
            }
            // The two parts are combined without a progress form into Utils._UOptionFile in the
            // user app-data folder, and then the parts are deleted.
            string rtn2 = Path.Combine(ls_path, Utils._UOptionFile);
            File_Combine(null, ls_path, rtn2, gs_UoptnF);
            Delete_EachXML(ls_path, gs_UoptnF);

            return b_RetCode;
        }
        /// <summary>
        /// UserOptionをXMLから記録する
        /// </summary>
        public void ReadXML_UserOption()
        {
            // The delete runs before the existence check, so it happens even when no user-option
            // bundle is present.
            STC_GLB.mgo_Dba.Delete_M_UserOption();
            gb_XmlErr = false;
            string ls_path = Utils.UserAppDataPath;
            string filelist = Path.Combine(ls_path, Utils._UOptionFile);

            if (File.Exists(filelist))
            {
                try
                {
                    StreamReader sr = new StreamReader(filelist, System.Text.Encoding.GetEncoding("utf-8"));
                    string rdData = sr.ReadToEnd();
                    string[] rtn = Utils.Split(rdData, gs_separator, true);
                    sr.Close();

                    // Header names are used as written to recreate the parts, and each body gets
                    // the marker restored in front.
                    string[] fl = Utils.Split(rtn[0], "\r\n", true);

                    for (int fI = 0; fI < fl.Length; fI++)
                    {
                        filelist = Path.Combine(ls_path, fl[fI]);
                        StreamWriter sw = new StreamWriter(filelist, false, System.Text.Encoding.GetEncoding("utf-8"));
                        sw.Write(gs_separator + rtn[fI + 1]);
                        sw.Close();
                    }
                    // Imports whatever parts the header named, then deletes the two fixed
                    // user-option part names.
                    Set_MUserOptionMDB(ls_path, fl);
                    Delete_EachXML(ls_path, gs_UoptnF);
                }
                catch
                {
                    // Any exception from reading, splitting, writing or importing ends here and
                    // only sets the error flag; the error is not shown.
                    gb_XmlErr = true;
                }
            }
        }
        /// <summary>
        /// UserOptionのXMLからMDBに記録する
        /// </summary>
        private void Set_MUserOptionMDB(string ps_path, string[] ps_Files)
        {
            // Loads every listed part first, with null for missing or table-less files, and then
            // inserts in header order.
            DataTable[] dtTtal = new DataTable[ps_Files.Length];
            for (int i = 0; i < ps_Files.Length; i++)
            {
                string rtn = Path.Combine(ps_path, ps_Files[i]);
                if (File.Exists(rtn))
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(rtn);

                    if (ds.Tables.Count > 0)
                    {
                        dtTtal[i] = ds.Tables[0].Copy();
                    }
                    else
                    {
                        dtTtal[i] = null;
                    }
                }
                else
                {
                    dtTtal[i] = null;
                }
            }
            for (int i = 0; i < ps_Files.Length; i++)
            {
                // Names are matched exactly against the two known part names; any other name is
                // skipped.
                if (ps_Files[i] == gs_UoptnF[0])
                {
                    STC_GLB.mgo_Dba.Ins_M_Uoption_Class(dtTtal[i]);
                }
                else if (ps_Files[i] == gs_UoptnF[1])
                {
                    STC_GLB.mgo_Dba.Ins_M_Uoption(dtTtal[i], true);
                }
                else
                { }
            }
        }

        /// <summary>
        /// 分割したファイルを一つにまとめる
        /// </summary>
        public void File_Combine(ProgressBar_Form PGBfrm, string ps_Fldrpath, string ps_FileName, string[] ps_Files)
        {
            // Bundle layout: each name plus CRLF, then each part's text plus CRLF. For parts A and
            // B this gives "A\r\nB\r\n" followed by A's text, CRLF, B's text and CRLF. The reader
            // later splits this on the declaration back into the header and two bodies.
            try
            {
                // The old bundle is deleted first because the writer below opens in append mode;
                // after the delete, appending starts from an empty file.
                File.Delete(ps_FileName);
                StreamWriter sw = new StreamWriter(ps_FileName, true, System.Text.Encoding.GetEncoding("utf-8"));
                for (int i = 0; i < ps_Files.Length; i++)
                {
                    sw.Write(ps_Files[i] + "\r\n");
                }
                for (int i = 0; i < ps_Files.Length; i++)
                {
                    // One progress step per part when a form is given; null is allowed.
                    if (PGBfrm != null) PGBfrm.IncreasePGB();
                    StreamReader sr = new StreamReader(Path.Combine(ps_Fldrpath, ps_Files[i]), System.Text.Encoding.GetEncoding("utf-8"));
                    string rdData = sr.ReadToEnd();
                    sw.Write(rdData);
                    sr.Close();
                    sw.Write("\r\n");
                }
                sw.Close();
            }
            catch (System.Exception ex)
            {
                // Errors are shown with the exception text followed by a language-table message,
                // and they are not rethrown to the caller.
                string rtn = ex.Message.ToString() + (string)"\r\n";
                rtn += STC_GLB.mgo_Dba.Get_Language(623);	//memory overflow
                Utils.ShowErrorMessage(rtn);
            }
        }
        /// <summary>
        /// XMLファイル削除
        /// </summary>
        private void Delete_EachXML(string ps_Fldrpath, string[] ps_Files)
        {
            // Deletes each named file in the folder. Names that do not exist are passed over,
            // because File.Delete does not throw for them.
            for (int i = 0; i < ps_Files.Length; i++)
            {
                File.Delete(Path.Combine(ps_Fldrpath, ps_Files[i]));
            }
        }
        /// <summary>
        /// 外気条件ツールから出力するデータを合わせたXMLファイル名
        /// </summary>
        private string[] ConbineXMLFileName()
        {
            // Index i below 9 takes gs_fs[i]; from 9 on it takes gs_UoptnF[i - 9]. For example, i
            // = 10 gives "MUoptn.xml".
            string[] wstr = new string[gs_fs.Length + gs_UoptnF.Length];
            for (int i = 0; i < gs_fs.Length + gs_UoptnF.Length; i++)
            {
                if (i < gs_fs.Length) wstr[i] = gs_fs[i];
                else wstr[i] = gs_UoptnF[i - gs_fs.Length];
            }
            return wstr;
        }

        /// <summary>
        /// Zipファイルの作成
        /// </summary>
        /// <param name="ps_ZipPath"></param>
        /// <param name="ps_FilePath"></param>
        /// <param name="ps_Pwd"></param>
        /// <returns></returns>
        public bool make_ZipFile(string ps_ZipPath, string[] ps_FilePath, string ps_Pwd, string ps_FlderPath)
        {
            // With an empty ps_FlderPath, each listed file is added at the archive root. Otherwise
            // only ps_FilePath[0] is used, as a directory added under ps_FlderPath inside the
            // archive. Returns false after showing a message on any error.
            bool bl_ret = true;
            try
            {
                using (Ionic.Zip.ZipFile _zip = new Ionic.Zip.ZipFile(System.Text.Encoding.GetEncoding("utf-8")))
                {
                    _zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    // In DotNetZip the password applies to entries added after it is set, so it
                    // must come before the AddFile and AddDirectory calls. The encryption is then
                    // set to AES-256 for those entries.
                    _zip.Password = ps_Pwd;
                    _zip.Encryption = Ionic.Zip.EncryptionAlgorithm.WinZipAes256;
                    if (ps_FlderPath == "")
                    {
                        foreach (string _pth_s in ps_FilePath)
                        {
                            _zip.AddFile(_pth_s, "");
                        }
                    }
                    else
                    {
                        _zip.AddDirectory(ps_FilePath[0], ps_FlderPath);
                    }
                    // Any existing archive at the target path is removed before saving.
                    File.Delete(ps_ZipPath);
                    _zip.Save(ps_ZipPath);
                }
            }
            catch (System.Exception ex1)
            {
                string msg = STC_GLB.mgo_Dba.Get_Language(723) + ex1.Message;
                MessageBox.Show(msg);
                bl_ret = false;
            }
            return bl_ret;
        }
        /// <summary>
        /// Zipファイルの解凍
        /// </summary>
        /// <param name="ps_ZipPath"></param>
        /// <param name="ps_FilePath"></param>
        /// <param name="ps_Pwd"></param>
        /// <returns></returns>
        public List<string> UnZipFile(string ps_ZipPath, string ps_FilePath, string ps_Pwd)
        {
            // Returns the names of entries extracted. On an error it shows a message and returns
            // the names extracted before the failure.
            List<string> ls_ret = new List<string>();

            try
            {
                using (ZipFile zip = new ZipFile(ps_ZipPath, System.Text.Encoding.GetEncoding("utf-8")))
                {
                    zip.Password = ps_Pwd;
                    zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;	// 同名ファイルは無条件に上書き
                    // The base folder is resolved to a full path ending in a separator, using the
                    // current directory when none is given. The separator matters: "C:\out\" is
                    // not a prefix of "C:\outside\x", whereas "C:\out" would be.
                    string ws_BaseFull = Path.GetFullPath(string.IsNullOrEmpty(ps_FilePath) ? "." : ps_FilePath);
                    if (!ws_BaseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        ws_BaseFull += Path.DirectorySeparatorChar;
                    }
                    foreach (ZipEntry e in zip)
                    {
                        // Entries whose resolved path falls outside the base folder are skipped
                        // and left out of the returned list.
                        if (!isInsideFolder(ws_BaseFull, e.FileName))
                        {
                            continue;	// 解凍先フォルダ外を指すエントリは対象外
                        }
                        // An entry without an extension is treated as a folder, and an existing
                        // folder of that name is deleted recursively before extraction. An entry
                        // with an extension has any existing file of that name deleted.
                        string p = Path.GetExtension(e.FileName);
                        if (p == "")
                        {
                            if (Directory.Exists(Path.Combine(ps_FilePath, e.FileName))) Directory.Delete(Path.Combine(ps_FilePath, e.FileName), true);
                        }
                        else
                        {
                            if (File.Exists(Path.Combine(ps_FilePath, e.FileName)))
                                File.Delete(Path.Combine(ps_FilePath, e.FileName));
                        }
                        e.Extract(ps_FilePath);
                        ls_ret.Add(e.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                string msg = "UnZipFile error : " + ex.Message;
                MessageBox.Show(msg);
            }
            return ls_ret;
        }

        /// <summary>
        /// エントリ名が解凍先フォルダ内を指すか確認する
        /// </summary>
        private static bool isInsideFolder(string ps_BaseFull, string ps_Name)
        {
            // Combining and resolving removes ".." segments before the prefix test. With base
            // "C:\out\", "sub/a.xml" resolves to "C:\out\sub\a.xml" and passes, while "../x"
            // resolves to "C:\x" and fails. A name resolving to the base itself fails on the
            // length test.
            string ws_Full = Path.GetFullPath(Path.Combine(ps_BaseFull, ps_Name));
            return ws_Full.Length > ps_BaseFull.Length
                && ws_Full.StartsWith(ps_BaseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// UnitPriceをXMLから記録する
        /// </summary>
        public void ReadXML_UnitCost()
        {
            string ls_wk1 = "MACS";
            int ii_wk1 = -9999;

            // Existing unit prices are deleted before the file check, so a missing file leaves the
            // table empty.
            STC_GLB.mgo_Dba.Delete_D_Est_UnitPrice();
            gb_XmlErr = false;
            string strPath = Utils.getUnitPricePath();
            DataSet dt1 = new DataSet();
            DataTable dattab = new DataTable();

            if (File.Exists(strPath))
            {

                dt1.ReadXml(strPath);

                if (dt1.Tables.Count > 0)
                {
                    dattab = dt1.Tables[0].Copy();
                    // Setting the two-column key needs each (Material_Kind, Unit_ID) pair in the
                    // file to be unique, or the assignment throws. Find takes its values in the
                    // same order as the key.
                    dattab.PrimaryKey = new DataColumn[] { dattab.Columns["Material_Kind"], dattab.Columns["Unit_ID"] };
                    DataRow wdr = dattab.Rows.Find(new object[] { ii_wk1, ls_wk1 });

                    if (wdr != null)
                    {
                        // The placeholder row (-9999, "MACS") that writeXML_UnitCost adds is
                        // stripped before import.
                        dattab.Rows.Remove(wdr);
                        dattab.AcceptChanges();
                    }
                    STC_GLB.mgo_Dba.UpInsert_D_Est_UnitPrice(dattab);
                }
            }
        }
        /// <summary>
        /// オペレータをXMLから記録する
        /// </summary>
        public void ReadXML_Operator()
        {
            // Delete and make_5Operators both run before the file check; rows from the file, if
            // any, are then passed to Update_D_Operator.
            STC_GLB.mgo_Dba.Delete_D_Operator();
            STC_GLB.mgo_Dba.make_5Operators();
            gb_XmlErr = false;
            string strPath = Utils.getOperatorsPath();
            DataSet dt1 = new DataSet();
            DataTable dattab = new DataTable();
            
            if (File.Exists(strPath))
            {
                dt1.ReadXml(strPath);

                if (dt1.Tables.Count > 0)
                {
                    dattab = dt1.Tables[0].Copy();
                    STC_GLB.mgo_Dba.Update_D_Operator( dattab );
                }
            }
        }


        /// <summary>
        /// Security情報を古いバージョンでエクスポートしたとき
        /// どの条件が選択されていたか読み込めないため「すべて選択」扱いで読み込む。
        /// まだ古い版でエクスポートされたものを扱う可能性があるため、
        /// XMLデータから読み戻す処理が必要です。
        /// </summary>
        public void ReadXML_PasswordLock()
        {
            // Both target tables are deleted before anything is read. Each file is optional, and a
            // missing password file means an empty table, so nothing is inserted.
            STC_GLB.mgo_Dba.Delete_D_Est_Out_PWD();
            STC_GLB.mgo_Dba.Delete_D_Est_Lock();
            gb_XmlErr = false;
            string strPath = Utils.getEstPasswordPath();
            DataSet dt1 = new DataSet();
            DataTable dattab = new DataTable();

            if (File.Exists(strPath))
            {
                dt1.ReadXml(strPath);

                if (dt1.Tables.Count > 0)
                {
                    dattab = dt1.Tables[0].Copy();
                }
            }

            strPath = Utils.getEstLockInfoPath();
            DataSet dt2 = new DataSet();
            DataTable dattab2 = new DataTable();

            if (File.Exists(strPath))
            {
                dt2.ReadXml(strPath);

                if (dt2.Tables.Count > 0)
                {
                    dattab2 = dt2.Tables[0].Copy();
                }
            }
            foreach (DataRow wdr in dattab.Rows)
            {
                STC_GLB.mgo_Dba.Ins_D_Est_Out_PWD(wdr);
                DataView dv = new DataView(dattab2);
                // For example, a password row whose User_Index is 3 gives the filter "User_Index =
                // 3".
                string fltr = string.Format("User_Index = {0}", wdr["User_Index"].ToString());
                // The lock rows are inserted only when the lock table has a User_Index column and
                // at least one lock row matches the password row.
                if (dattab2.Columns.Contains("User_Index"))
                {
                    dv.RowFilter = fltr;
                    if (dv.Count > 0)
                    {
                        STC_GLB.mgo_Dba.Ins_D_Est_Lock(dv);
                    }
                }
            }
        }

        /// <summary>
        /// UnitPriceからXMLに書き出す
        /// </summary>
        public void writeXML_UnitCost(DataTable pdtTbl)
        {
            // The caller's table must have a primary key of (Material_Kind, Unit_ID), since
            // Rows.Find needs a key. The placeholder row is added to the caller's table at most
            // once, and ReadXML_UnitCost strips it on import.
            string ls_wk1 = "MACS";
            int ii_wk1 = -9999;
            double ldb_wk1 = 0.0;

            DataRow wdr = pdtTbl.Rows.Find(new object[] { ii_wk1, ls_wk1 });
            if (wdr == null)
            {
                wdr = pdtTbl.NewRow();
                wdr["Material_Kind"] = ii_wk1;
                wdr["Unit_ID"] = ls_wk1;
                wdr["ModelCD"] = ls_wk1;
                wdr["Item"] = ls_wk1;
                wdr["Type"] = ls_wk1;
                wdr["Custun_Code"] = ls_wk1;
                wdr["Family_Name"] = ls_wk1;
                wdr["Remarks"] = ls_wk1;
                wdr["Unit_Price0"] = ldb_wk1;
                wdr["Discount_Rate0"] = ldb_wk1;
                wdr["Discount_amount0"] = ldb_wk1;
                wdr["Price0"] = ldb_wk1;
                wdr["Unit_Price1"] = ldb_wk1;
                wdr["Discount_Rate1"] = ldb_wk1;
                wdr["Discount_amount1"] = ldb_wk1;
                wdr["Price1"] = ldb_wk1;
                wdr["Unit_Price2"] = ldb_wk1;
                wdr["Discount_Rate2"] = ldb_wk1;
                wdr["Discount_amount2"] = ldb_wk1;
                wdr["Price2"] = ldb_wk1;
                wdr["Unit_Price3"] = ldb_wk1;
                wdr["Discount_Rate3"] = ldb_wk1;
                wdr["Discount_amount3"] = ldb_wk1;
                wdr["Price3"] = ldb_wk1;
                wdr["Unit_Price4"] = ldb_wk1;
                wdr["Discount_Rate4"] = ldb_wk1;
                wdr["Discount_amount4"] = ldb_wk1;
                wdr["Price4"] = ldb_wk1;
                wdr["Unit_Price5"] = ldb_wk1;
                wdr["Discount_Rate5"] = ldb_wk1;
                wdr["Discount_amount5"] = ldb_wk1;
                wdr["Price5"] = ldb_wk1;
                wdr["Discon_Flg"] = ii_wk1;
                pdtTbl.Rows.Add(wdr);
            }
            // Renames the caller's table before writing it, so the caller sees both the rename and
            // the added placeholder row.
            pdtTbl.TableName = "UnitPrice";
            string ws_filenm = Utils.getUnitPricePath();
            pdtTbl.WriteXml(ws_filenm);
        }
        /// <summary>
        /// BasicInfoを初期化してXMLに書き出す
        /// </summary>
        public void make_initBasicInfo(ref DataTable wdttbl)
        {
            // Whether xIndex exists alone decides if all 24 columns are added as a group.
            if (!wdttbl.Columns.Contains("xIndex"))
            {
                wdttbl.Columns.Add("xIndex", typeof(int));
                wdttbl.Columns.Add("Master_Info", typeof(int));
                wdttbl.Columns.Add("Use_OtherCmpny_Data", typeof(int));
                wdttbl.Columns.Add("Use_OtherCmpny_Sim", typeof(int));
                wdttbl.Columns.Add("Tax_Div", typeof(int));
                wdttbl.Columns.Add("Delivery_Pos", typeof(string));
                wdttbl.Columns.Add("Delivery_date", typeof(string));
                wdttbl.Columns.Add("Payment_Condition", typeof(string));
                wdttbl.Columns.Add("Expiry_Date", typeof(string));
                wdttbl.Columns.Add("Remarks", typeof(string));
                wdttbl.Columns.Add("Tax_rate", typeof(double));
                wdttbl.Columns.Add("Rounding", typeof(int));
                wdttbl.Columns.Add("Decimal_PointNumber", typeof(int));
                wdttbl.Columns.Add("Inputformat", typeof(int));
                wdttbl.Columns.Add("cmp_Name", typeof(string));
                wdttbl.Columns.Add("cmp_ZipCode", typeof(string));
                wdttbl.Columns.Add("cmp_Address", typeof(string));
                wdttbl.Columns.Add("cmp_Phone", typeof(string));
                wdttbl.Columns.Add("cmp_Fax", typeof(string));
                wdttbl.Columns.Add("cmp_url", typeof(string));
                wdttbl.Columns.Add("Logo_Path", typeof(string));
                wdttbl.Columns.Add("Discount_Limit", typeof(double));
                wdttbl.Columns.Add("Discount_Limit_Lock", typeof(int));
                wdttbl.Columns.Add("OutdrSepaName", typeof(int));
            }
            // One default row is appended on each call, so calling twice leaves two rows in the
            // caller's table and in the file.
            DataRow wdr = wdttbl.NewRow();
            wdr["xIndex"] = 1;
            wdr["Master_Info"] = 0;
            wdr["Use_OtherCmpny_Data"] = 0;
            wdr["Use_OtherCmpny_Sim"] = 0;
            wdr["Tax_Div"] = 0;
            wdr["Delivery_Pos"] = "";
            wdr["Delivery_date"] = "";
            wdr["Payment_Condition"] = "";
            wdr["Expiry_Date"] = "";
            wdr["Remarks"] = "";
            wdr["Tax_rate"] = 0.0;
            wdr["Rounding"] = 0;
            wdr["Decimal_PointNumber"] = 0;
            wdr["Inputformat"] = 0;
            wdr["cmp_Name"] = "";
            wdr["cmp_ZipCode"] = "";
            wdr["cmp_Address"] = "";
            wdr["cmp_Phone"] = "";
            wdr["cmp_Fax"] = "";
            wdr["cmp_url"] = "";
            wdr["Logo_Path"] = "";
            // The discount limit defaults to 100.0, unlike the other numeric fields, which default
            // to 0.
            wdr["Discount_Limit"] = 100.0;
            wdr["Discount_Limit_Lock"] = 0;
            wdr["OutdrSepaName"] = 0;

            wdttbl.Rows.Add(wdr);

            string ws_filenm = Utils.getBasicInfoPath();
            wdttbl.WriteXml(ws_filenm);
        }


        /// <summary>
        /// UnitCostのXMLを削除する
        /// </summary>
        public void RemoveXML_UnitCost()
        {
            // Deletes the unit-price file; a missing file is passed over without an error.
            string ws_filenm = Utils.getUnitPricePath();
            File.Delete(ws_filenm);
        }


    }

}
