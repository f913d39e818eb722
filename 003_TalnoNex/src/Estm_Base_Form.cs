/*
 * A shared base window for the estimating screens, with a menu bar, two screen-switch buttons, a
 * back-to-main button, a district label and shared estimating state. The static _DispForm and two
 * lazily built singletons, UnitPrice_Instance and Estimate_Instance, track which screen is
 * showing. dispCntrol switches screens by running Closing_Form on the current screen, showing the
 * next one and then closing the old one. Every menu click goes through menuBar_ItemClicked, which
 * dispatches on the item's Name. Import_UnitPrice reads a password-protected zip of two XML files,
 * writes discount-limit and lock values into g_dtRBasic and a display-info table, and copies
 * prices into g_dtbCost, capped at the imported limit. The rounding and format helpers read their
 * settings from g_dtRBasic_data or g_dtRBasic, so those rows must be set before the helpers are
 * called.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using ClsSTC_GLB;
using System.Diagnostics;

namespace TalnoNex
{
    /// <summary>
    /// Estm_Form is one of its subclasses, as the type check in the SettingMenuItem3 branch shows,
    /// so members here act on whichever subclass instance received the event.
    /// </summary>
    public class Estm_Base_Form : System.Windows.Forms.Form
    {
        #region Local definition
        /// <summary>
        /// ex_Lock.xmlファイル名
        /// </summary>
        public String[] gs_ExptFiles = { "Ex_Lock.xml", "Ex_Price.xml" };
        /// <summary>
        /// Static, so it is shared by every instance. It holds the screen now shown; dispCntrol
        /// sets it, and several menu branches act only when it equals UnitPrice_Instance.
        /// </summary>
        public static Form _DispForm = null;
        /// <summary>
        /// 現在の画面番号
        /// </summary>
        private int gi_dispNo = 0;
        /// <summary>
        /// 閉じる画面
        /// </summary>
        private Form g_CloseForm = null;
        /// <summary>
        /// オペレーション
        /// </summary>
        private CommonModule CM = new CommonModule();
        private UnitConversion UC = new UnitConversion();
        private XMLFileAccess XML = new XMLFileAccess();
        /// <summary>
        /// Set to true by Closing_Form after the closing step runs; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool g_Closing_Done = false;
        /// <summary>
        /// Password handed to UnZipFile during import. It is only set through BSUnzipPW and starts
        /// empty.
        /// </summary>
        private string gs_PWD = "";
        /// <summary>
        /// 単価テーブル
        /// </summary>
        public DataTable g_dtbCost = new DataTable();

        /// <summary>
        /// BASICの１レコードを保持
        /// </summary>
        public DataRow g_dtRBasic = null;
        /// <summary>
        /// Second basic-info row, read by InputType, round_EstimateValue and
        /// treat_Decimal_Point(kind 1). Reading a column from it while it is null throws
        /// NullReferenceException.
        /// </summary>
        public DataRow g_dtRBasic_data = null;

        public double gd_discountRate = 0.00d;
        /// <summary>
        /// Backing fields for the two lazily created screen singletons below.
        /// </summary>
        private static UnitPrice_Form _instance_UnitPrice;
        private static Estm_Form _instance_Estimate;
        #endregion

        #region Effective value setting

        /// <summary>
        /// 画面番号
        /// </summary>
        public int DisplayNo
        {
            get { return gi_dispNo; }
            set { gi_dispNo = value; }
        }

        /// <summary>
        /// メニューバー価格設定
        /// </summary>
        public bool Menu_price_Enable
        {
            // Write-only switch for the price-data menu.
            set { Menu_price.Enabled = value; }
        }
        /// <summary>
        /// メニューバーFileインポート
        /// </summary>
        public bool Import_menu_Enable
        {
            // Write-only switch for the "Import price data" item that triggers Import_UnitPrice.
            set { fileMenuItem2.Enabled = value; }
        }
        /// <summary>
        /// 単価テーブル情報
        /// </summary>
        public DataTable UnitCostTable
        {
            // Stores the caller's table reference, so later edits by the import are visible to
            // whoever passed it in.
            set { g_dtbCost = value; }
        }
        #endregion

        #region Decided value acquisition
        /// <summary>
        /// 暗号解除パスワード
        /// </summary>
        public string BSUnzipPW
        {
            set { gs_PWD = value; }
        }
        /// <summary>
        /// システム通貨記号
        /// </summary>
        public string CurrencyMark
        {
            get
            {
                // Reads the LCID column from the first row of the preferences table, so that table
                // must have at least one row.
                int li_LCID = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["LCID"].ToString());

                // A trailing space is appended so the symbol stays apart from the amount that
                // follows.
                return CM.get_CurrencySymbol(li_LCID) + " ";
            }
        }

        /// <summary>
        /// 入力形式
        /// </summary>
        public int InputType
        {
            get
            {
                // Reads the Inputformat column of g_dtRBasic_data and returns it as an int.
                return STC_GLB.Cnvrt_int(0, g_dtRBasic_data["Inputformat"].ToString());
            }
        }

        #endregion

        #region Specified methods
        /// <summary>
        /// コストメニューの表示
        /// </summary>
        public void Disp_MenuCntrol()
        {
            // For screen NO_DISP_40 only save-as is hidden; for NO_DISP_41 both import items, the
            // first setting item and the price menu are hidden. Items are only ever hidden here
            // and never made visible again, and other screen numbers change nothing.
            switch (gi_dispNo)
            {
                case STC_GLB.ENUM_DispNo.NO_DISP_40:
                    fileMenuItem3.Visible = false;
                    break;
                case STC_GLB.ENUM_DispNo.NO_DISP_41:
                    fileMenuItem1.Visible = false;
                    fileMenuItem2.Visible = false;
                    SettingMenuItem1.Visible = false;
                    Menu_price.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// メニューを見失ったときの対策
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBar_ItemClicked(object sender, System.EventArgs e)
        {
            // The direct cast assumes the sender is a ToolStripMenuItem, which holds for every
            // item wired to this handler in the constructor.
            ToolStripMenuItem tmenu = (ToolStripMenuItem)sender;
            bool rtn;

            // Dispatches on the Name strings assigned in InitializeComponent, so renaming an item
            // there silently turns its click into a no-op.
            switch (tmenu.Name)
            {
                case "fileMenuItem1":
                    // Reading UnitPrice_Instance builds a new UnitPrice_Form when none exists or
                    // the cached one is disposed. In that case the comparison is false and the
                    // branch does nothing.
                    if (_DispForm == UnitPrice_Instance)
                    {
                        UnitPrice_Instance.make_UnitList();
                    }
                    return;
                case "fileMenuItem2":
                    if (_DispForm == UnitPrice_Instance)
                    {
                        // The grid's read-only state is updated only when the import reports
                        // success.
                        if (Import_UnitPrice()) UnitPrice_Instance.Control_Datagridview_ReadOnly();
                    }
                    return;
                case "fileMenuItem3":
                    // Save-as runs the current screen's closing step, then saves the data, then
                    // writes the XML file, in that order.
                    g_CloseForm = _DispForm;
                    Closing_Form();
                    STC_GLB.mgo_Dba.SaveData2MDB(false);
                    rtn = XML.WriteXML_File();
                    return;
                case "fileMenuItem4":
                    // Leads to closing this form and the main form.
                    Exit_proc();
                    return;

                case "SettingMenuItem1":
                    if (_DispForm == UnitPrice_Instance)
                    {
                        MakeMaster_Form frm = new MakeMaster_Form();
                        // Both OK and Yes apply the price-list setting; the bool tells the price
                        // screen which of the two answers was given.
                        DialogResult mbrc = frm.ShowDialog(this);
                        if ((mbrc == DialogResult.OK) || (mbrc == DialogResult.Yes))
                        {
                            // 単価表の設定
                            UnitPrice_Instance.Price_list_setting(mbrc == DialogResult.Yes);
                        }
                        frm.Dispose();
                    }
                    return;
                case "SettingMenuItem2":
                    Company_Information_Form frm1 = new Company_Information_Form();
                    frm1.ShowDialog(this);
                    frm1.Dispose();
                    return;

                case "SettingMenuItem3":
                    // On OK the price screen's cost table is redrawn even when another screen is
                    // showing, which may create the price form. The estimate screen is then told
                    // to take in the cost table.
                    Basic_Information_Form frm3 = new Basic_Information_Form(g_dtbCost);
                    if (frm3.ShowDialog(this) == DialogResult.OK)
                    {
                        // 単価表の画面表示
                        UnitPrice_Instance.display_Costtable();
                        if (this is Estm_Form) ((Estm_Form)this).Take_BasicInfo_CostTable();
                    }
                    frm3.Dispose();
                    return;

                case "Menu_price":
                    if (_DispForm == UnitPrice_Instance)
                    {
                        // On OK the three refresh calls run in this order: the user choice box,
                        // its enabled state, then the cost table.
                        Password_Setting_Form frm2 = new Password_Setting_Form(g_dtbCost);
                        if (frm2.ShowDialog(this) == DialogResult.OK)
                        {
                            UnitPrice_Instance.disp_user_choice_Brbox();
                            UnitPrice_Instance.choice_Brbox_enable();
                            UnitPrice_Instance.display_Costtable();
                        }
                        frm2.Dispose();
                    }
                    return;
                case "Menu_Help":
                    return;
                default:
                    return;
            }
        }

        private void Show_UnderConstruction()
        {
            string msg = "Under construction";

            MessageBox.Show(msg);
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void Exit_proc()
        {
            g_CloseForm = _DispForm;
            Closing_Form();
            Utils._CloseFlg = true;
            Utils._Exit = STC_GLB.ENUM_ExitInfo.EXIT;
            this.Close();

            // メイン画面の開放
            STC_GLB.mgf_mForm.Close();
        }


        /// <summary>
        /// 単価情報の読み込み
        /// </summary>
        /// <returns></returns>
        private bool Import_UnitPrice()
        {
            bool bError = false;
            OpenFileDialog ofd = new OpenFileDialog();

            // The file filter admits only .zip files, with the label text taken from the language
            // table.
            string s_ExtFilter = "Zip " + STC_GLB.mgo_Dba.Get_Language(425) + "(*.zip)|*.zip";
            string sTitle = STC_GLB.mgo_Dba.Get_Language(ENUM_Lang.Def_Import);

            ofd.Filter = s_ExtFilter;

            // ダイアログボックスのタイトルを指定する
            ofd.Title = sTitle;
            ofd.InitialDirectory = Utils._DataFolder;
            // ダイアログボックスを閉じる前に現在のディレクトリを復元する
            ofd.RestoreDirectory = true;
            // 存在しないファイル名が指定されたとき警告を表示する
            // デフォルトでTrueなので指定する必要はない
            ofd.CheckFileExists = true;
            // 存在しないパスが指定されたとき警告を表示する
            // デフォルトでTrueなので指定する必要はない
            ofd.CheckPathExists = true;
            List<string> rootFileItems;
            DataTable dTable;
            DataRow uRow;
            int li_yymm;

            // Cancelling the file dialog returns false with no side effects.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string Tfn = ofd.FileName;

                // ダウンロードファイルの入力
                if (File.Exists(Tfn))
                {
                    // If the password dialog is cancelled, nothing is copied or extracted and the
                    // method returns false.
                    InputPWD_Form frmpwd = new InputPWD_Form(g_dtRBasic);
                    //　見積システム解凍前のPasswordの入力
                    if (frmpwd.ShowDialog(this) == DialogResult.OK)
                    {
                        XMLFileAccess xml = new XMLFileAccess();
                        string sfPath = Path.GetDirectoryName(Tfn);
                        string sfName = Path.GetFileName(Tfn);
                        // The zip is copied into the user temp folder with overwrite, and any
                        // leftover XML files from an earlier run are removed. This stops a stale
                        // file from being read as if it came from this zip. File.Delete does not
                        // throw when the file is absent.
                        File.Copy(Tfn, Path.Combine(Utils.UserAppDataTempPath(), sfName), true);
                        File.Delete(Path.Combine(Utils.UserAppDataTempPath(), gs_ExptFiles[0]));
                        File.Delete(Path.Combine(Utils.UserAppDataTempPath(), gs_ExptFiles[1]));

                        // Success is assumed from here on; each check below clears it on failure.
                        bError = true;
                        DataSet dsExUnit = new DataSet();
                        DataSet dsExCost = new DataSet();

                        // Extraction uses gs_PWD, set through BSUnzipPW. A null result counts as
                        // failure.
                        rootFileItems = xml.UnZipFile(Path.Combine(Utils.UserAppDataTempPath(), sfName), Utils.UserAppDataTempPath(), gs_PWD);
                        if (rootFileItems != null)
                        {
                            // The entry count must be exactly two; any other count fails even if
                            // both expected names are present.
                            if (rootFileItems.Count == 2)
                            {
                                // 価格管理ファイルの有る場合
                                // Ex_Lock.xml
                                Tfn = Path.Combine(Utils.UserAppDataTempPath(), gs_ExptFiles[0]);
                                if (File.Exists(Tfn))
                                {
                                    dsExUnit.ReadXml(Tfn);
                                }
                                else
                                    bError = false;

                                // The cost file is checked only after the lock file was found.
                                if (bError)
                                {
                                    Tfn = Path.Combine(Utils.UserAppDataTempPath(), gs_ExptFiles[1]);
                                    if (File.Exists(Tfn))
                                    {
                                        dsExCost.ReadXml(Tfn);
                                    }
                                    else
                                        bError = false;
                                }
                            }
                            else
                            {
                                bError = false;
                            }
                        }
                        else bError = false;

                        if (bError)
                        {
                            // Discount cap for the cost rows. It stays at 100 unless a lock row
                            // with ItemNo -1 arrives while g_dtRBasic is set. All lock rows are
                            // handled before any cost row, so where that row sits in the file does
                            // not matter.
                            double lockVal = 100.00d;

                            // 値引ロックの取込
                            dTable = STC_GLB.mgo_Dba.get_D_Est_DispInfo();
                            if (dsExUnit.Tables.Count > 0)
                            {
                                // Each lock row is routed by ItemNo: -1 sets the discount limit,
                                // -2 is skipped, 9 sets the lock flag, and 1 to 8 update the
                                // matching display-info row. Any other value is ignored.
                                foreach (DataRow theRow in dsExUnit.Tables[0].Rows)
                                {
                                    uRow = theRow;
                                    if (uRow["ItemNo"].ToString() == "-1")
                                    {
                                        if (g_dtRBasic != null)
                                        {
                                            // Lock is divided by 100 and rounded to 2 places. For
                                            // example, a Lock of 1500 gives a limit of 15.
                                            lockVal = Utils.RoundNumber(STC_GLB.Cnvrt_Double(uRow["Lock"].ToString()) / 100.00d, 2);
                                            g_dtRBasic["Discount_Limit"] = lockVal;
                                        }
                                        continue;
                                    }
                                    else if (uRow["ItemNo"].ToString() == "-2")
                                    {
                                        continue;
                                    }
                                    else if (uRow["ItemNo"].ToString() == "9")
                                    {
                                        //lockFlg
                                        if (g_dtRBasic != null)
                                        {
                                            g_dtRBasic["Discount_Limit_Lock"] = STC_GLB.Cnvrt_int(0, uRow["Lock"].ToString());
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        li_yymm = STC_GLB.Cnvrt_int(0, uRow["ItemNo"].ToString());
                                        if (li_yymm > 0 && li_yymm < 9)
                                        {
                                            // uRow is reused for the target row here, while theRow
                                            // still holds the imported values. Item numbers
                                            // missing from the display-info table are skipped.
                                            uRow = dTable.Rows.Find(new object[] { li_yymm });
                                            if (uRow != null)
                                            {
                                                uRow["Lock"] = theRow["Lock"];

                                                // Item 1 always ends up locked, whatever the file
                                                // says.
                                                if (li_yymm == 1) uRow["Lock"] = 1;
                                            }
                                        }
                                    }
                                }
                            }
                            // 単価表の取込
                            //  Sheet:単価表
                            if (dsExCost.Tables.Count > 0)
                            {
                                // Rows whose Material_Kind is "-9999" or whose Unit_ID is "MACS"
                                // are skipped; a row is imported only when neither matches.
                                string ls_macs = "MACS";
                                string ls_kind = "-9999";
                                foreach (DataRow theRow in dsExCost.Tables[0].Rows)
                                {
                                    uRow = theRow;
                                    if (uRow["Material_Kind"].ToString() != ls_kind &&
                                        uRow["Unit_ID"].ToString() != ls_macs)
                                    {
                                        // Looks up the existing cost row by its composite key.
                                        // Rows not already in g_dtbCost are ignored, so the import
                                        // never adds rows.
                                        uRow = g_dtbCost.Rows.Find(new object[] { uRow["Material_Kind"], uRow["Unit_ID"] });
                                        if (uRow != null)
                                        {
                                            uRow["ModelCD"] = theRow["ModelCD"];
                                            uRow["Item"] = theRow["Item"];
                                            uRow["Custun_Code"] = theRow["Custun_Code"];
                                            uRow["Family_Name"] = theRow["Family_Name"];
                                            uRow["Remarks"] = theRow["Remarks"];
                                            // Imported columns without a suffix are stored in the
                                            // "0"-suffixed columns of the cost table.
                                            uRow["Unit_Price0"] = STC_GLB.Cnvrt_Double(theRow["Unit_Price"].ToString());
                                            uRow["Discount_Rate0"] = STC_GLB.Cnvrt_Double(theRow["Discount_Rate"].ToString());
                                            uRow["Discount_amount0"] = STC_GLB.Cnvrt_Double(theRow["Discount_amount"].ToString());
                                            uRow["Price0"] = STC_GLB.Cnvrt_Double(theRow["Price"].ToString());

                                            // ロック限界値処理
                                            double percentMax = Utils.RoundNumber(STC_GLB.Cnvrt_Double(theRow["Discount_Rate"].ToString()), 2);
                                            if (percentMax > lockVal)
                                            {
                                                //値引率の越えていた場合は値引率,単価を再計算
                                                uRow["Discount_Rate0"] = lockVal;
                                                uRow["Price0"] = CM.Calc_UnitPrice(g_dtRBasic, uRow["Unit_Price0"].ToString(), uRow["Discount_Rate0"].ToString(), uRow["Discount_amount0"].ToString(), "1");
                                            }
                                        }
                                    }
                                }
                            }

                            // Buttom Update
                            if (g_dtRBasic != null)
                            {
                                // 基本テーブルの一時領域の更新
                                STC_GLB.mgo_Dba.Update_D_BasicInfo(g_dtRBasic);
                            }

                            // 一時テーブルの更新
                            STC_GLB.mgo_Dba.UpInsert_D_Est_DispInfo(dTable);
                        }
                        else
                        {
                            // Any failure in extraction or in the file checks shows this message.
                            string Mfm = STC_GLB.mgo_Dba.Get_Language(ENUM_Msg.MSG_FNAME_749);
                            MessageBox.Show(Mfm);
                        }

                        // 一時作業ファイルの削除
                        File.Delete(Path.Combine(Utils.UserAppDataTempPath(), gs_ExptFiles[0]));
                        File.Delete(Path.Combine(Utils.UserAppDataTempPath(), gs_ExptFiles[1]));
                        File.Delete(Path.Combine(Utils.UserAppDataTempPath(), sfName));
                    }
                    frmpwd.Dispose();
                }
            }
            return bError;
        }

        /// <summary>
        /// フォームボタン文字列、Textの定義
        /// </summary>
        /// <param name="pi_GrNo"></param>
        /// <returns></returns>
        protected void disp_Controls_Caption(int pi_GrNo)
        {
            Control[] ctrlArray = Utils.GetAllControls(_DispForm);
            Control ctrl;
            int li;
            int li_No;
            string ls_Caption;
            DataTable dtMap;
            int li_Unit1, li_Unit2;
            string ls_Unit;

            foreach (Control ctrl_loopVariable in ctrlArray)
            {
                ctrl = ctrl_loopVariable;
                li = (int)(Enum.Parse(typeof(enm_Control), ctrl.GetType().Name)) + 1;

                if (li < 50 && li != 2)
                {
                    // 文字列の収得処理
                    li_No = STC_GLB.Cnvrt_int(0, Utils.getNumeric(ctrl.Name));
                    // Controls without a positive number in their name keep their current text. A
                    // numbered control with no map row gets an empty caption.
                    if (li_No > 0)
                    {
                        ls_Caption = "";
                        // The map is keyed by screen number, control type index, the caller's
                        // group number and the number taken from the control's name.
                        dtMap = STC_GLB.mgo_Dba.Get_LanguageMap(DisplayNo, li, pi_GrNo, li_No);
                        if (dtMap.Rows.Count > 0)
                        {
                            li_Unit1 = STC_GLB.Cnvrt_int(0, dtMap.Rows[0]["UnitNo1"].ToString());
                            li_Unit2 = STC_GLB.Cnvrt_int(0, dtMap.Rows[0]["UnitNo2"].ToString());
                            ls_Unit = CM.makeDGVUnit(li_Unit1, li_Unit2);
                            ls_Caption = dtMap.Rows[0]["Message"].ToString();
                            // A unit label built from the two unit numbers is appended when it is
                            // not empty.
                            if (ls_Unit != "")
                            {
                                ls_Caption += ls_Unit;
                            }
                        }
                        ctrl.Text = ls_Caption;
                    }
                }
                else if (li == 62)
                {
                    MenuBar_Language();
                }

            }
            // Sets the title of this form, keyed by the current screen number with group 0, entry
            // 1.
            this.Text = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 0, 0, 1);
        }

        /// <summary>
        /// Top-level item i takes entry i+1 of group 10, and its drop-down item j takes entry j+1
        /// of group 11+i. For example, Menu_setting is index 1, so its three items read entries 1
        /// to 3 of group 12. Reordering the menu in InitializeComponent shifts these keys. The cast
        /// requires every top-level item to be a ToolStripMenuItem.
        /// </summary>
        private void MenuBar_Language()
        {
            string str;

            for (int i = 0; i < menuBar.Items.Count; i++)
            {
                menuBar.Items[i].Text = STC_GLB.mgo_Dba.Get_Language(ENUM_Form.ENUM_Estm, 61, 10, i + 1);
                ToolStripMenuItem Mbr = (ToolStripMenuItem)menuBar.Items[i];
                if (Mbr.DropDownItems.Count > 0)
                {
                    for (int j = 0; j < Mbr.DropDownItems.Count; j++)
                    {
                        str = STC_GLB.mgo_Dba.Get_Language(ENUM_Form.ENUM_Estm, 61, 11 + i, j + 1);
                        Mbr.DropDownItems[j].Text = str;
                    }
                }
            }
        }


        #endregion


        // Estm_Base_Form
        private void Estm_Base_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            //この画面が終了になっていない時、Mainにそのことを伝える
            ControlBox = false;
            // When _CloseFlg is false, the close did not come from Exit_proc, dispCntrol or the
            // back button. The closing step then runs here, the exit is recorded and the main form
            // is closed.
            if (!Utils._CloseFlg)
            {
                g_CloseForm = _DispForm;
                Closing_Form();
                Utils._Exit = STC_GLB.ENUM_ExitInfo.EXIT;
                STC_GLB.mgf_mForm.Close();
            }
            // The flag is reset on every close, so each later close is judged afresh.
            Utils._CloseFlg = false;
        }

        /// <summary>
        /// A new UnitPrice_Form is built when the cached one is null or disposed, so a reference
        /// obtained earlier may no longer be the current instance. Every comparison against this
        /// property can create an instance.
        /// </summary>
        public static UnitPrice_Form UnitPrice_Instance
        {
            get
            {
                if (_instance_UnitPrice == null || _instance_UnitPrice.IsDisposed)
                {
                    _instance_UnitPrice = new UnitPrice_Form();
                }

                return _instance_UnitPrice;
            }
        }
        /// <summary>
        /// Same lazy pattern for the estimate screen.
        /// </summary>
        public static Estm_Form Estimate_Instance
        {
            get
            {
                if (_instance_Estimate == null || _instance_Estimate.IsDisposed)
                {
                    _instance_Estimate = new Estm_Form();
                }

                return _instance_Estimate;
            }
        }



        /// <summary>
        /// Wires the Load and closing handlers, the back button, the two screen buttons and every
        /// menu item to a single dispatcher. If MnyuBtn returns null for 1 or 2, adding the Click
        /// handler throws NullReferenceException.
        /// </summary>
        public Estm_Base_Form()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            this.Load += new System.EventHandler(this.Estm_Base_Form_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Estm_Base_Form_FormClosing);
            //  メニューバーボタン
            Mnubtn_Mnyu.Click += new System.EventHandler(this.Mnubtn_Mnyu_Click);

            //  顧客ボタン
            for (int i = 1; i < 3; i++)
            {
                this.MnyuBtn(i).Click += new System.EventHandler(this.Mnubtn_Click);
            }

            this.fileMenuItem1.Click += new System.EventHandler(menuBar_ItemClicked);
            this.fileMenuItem2.Click += new System.EventHandler(menuBar_ItemClicked);
            this.fileMenuItem3.Click += new System.EventHandler(menuBar_ItemClicked);
            this.fileMenuItem4.Click += new System.EventHandler(menuBar_ItemClicked);

            this.SettingMenuItem1.Click += new System.EventHandler(menuBar_ItemClicked);
            this.SettingMenuItem2.Click += new System.EventHandler(menuBar_ItemClicked);
            this.SettingMenuItem3.Click += new System.EventHandler(menuBar_ItemClicked);

            this.Menu_price.Click += new System.EventHandler(menuBar_ItemClicked);
            this.Menu_Help.Click += new System.EventHandler(menuBar_ItemClicked);

        }

        private void Estm_Base_Form_Load(object sender, System.EventArgs e)
        {
            // Returns early in the designer so the preferences table is not read there.
            if (this.DesignMode) return;

            // プロジェクト情報を表示する
            Disp_Distruct_Name();
        }


        /// <summary>
        /// フォームクローズする時の成功フラグのセットを行う
        /// </summary>
        private void Closing_Form()
        {
            // Runs FormClosingProsess on whichever singleton g_CloseForm matches. Any other form,
            // including null, only sets g_Closing_Done. Evaluating these comparisons may create a
            // singleton instance.
            if (g_CloseForm == UnitPrice_Instance)
            {
                UnitPrice_Instance.FormClosingProsess();
            }
            else if (g_CloseForm == Estimate_Instance)
            {
                Estimate_Instance.FormClosingProsess();
            }
            g_Closing_Done = true;
        }
        #region Specified method
        /// <summary>
        /// 下部へのプロジェクト名表示
        /// </summary>
        private void Disp_Distruct_Name()
        {
            CommonModule CM = new CommonModule();
            // Reads the District column from the first row of the preferences table and shows the
            // matching name in the top label.
            int li_st = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["District"].ToString());
            lbl_District.Text = CM.Get_Distruct_Name(li_st);
        }

        /// <summary>
        /// 見積単価丸め
        /// </summary>
        /// <param name="pd_EstVal"></param>
        /// <returns></returns>
        public double round_EstimateValue(double pd_EstVal)
        {
            double ld_SetVal = 0.00d;
            // Rounding mode 1 rounds down, 2 rounds up, and any other value uses ordinary
            // rounding; the digit count comes from Decimal_PointNumber. Both settings come from
            // g_dtRBasic_data.
            int li_Round = STC_GLB.Cnvrt_int(0, g_dtRBasic_data["Rounding"].ToString());
            int li_Keta = STC_GLB.Cnvrt_int(0, g_dtRBasic_data["Decimal_PointNumber"].ToString());

            if (li_Round == 1)
                ld_SetVal = Utils.ToRoundDown(pd_EstVal, li_Keta);
            else if (li_Round == 2)
                ld_SetVal = Utils.ToRoundUp(pd_EstVal, li_Keta);
            else
                ld_SetVal = Utils.RoundNumber(pd_EstVal, li_Keta);

            return ld_SetVal;
        }
        /// <summary>
        /// 小数点以下処理
        /// </summary>
        public string treat_Decimal_Point(bool pb_sepa, int pi_kind)
        {
            int li_Keta;
            // Only kind 1 reads g_dtRBasic_data; every other kind reads g_dtRBasic, so the
            // matching row must be set.
            if (pi_kind == 1)
                li_Keta = STC_GLB.Cnvrt_int(0, g_dtRBasic_data["Decimal_PointNumber"].ToString());
            else
                li_Keta = STC_GLB.Cnvrt_int(0, g_dtRBasic["Decimal_PointNumber"].ToString());

            return UC.formatDegit0(pb_sepa, li_Keta);
        }

        /// <summary>
        /// パーセント表示度
        /// </summary>
        public string pct_Decimal_Point(bool pb_sepa)
        {
            int li_Keta;
            NmTxtDigit digit = new NmTxtDigit(40, 2);
            // The digit count comes from the digit object after it is formatted with the
            // percentage preference, not from the basic rows.
            digit.Do_DigitFormat_etc(enm_Preference.eum_Pct, 1);
            li_Keta = digit.decimalDigit;

            return UC.formatDegit0(pb_sepa, li_Keta);
        }

        /// <summary>
        /// help
        /// </summary>
        public void Exec_EstHelp(int pi_dispNo)
        {
            // The help file name comes from the database by screen number and is resolved under a
            // Help folder beside the executable. A missing file is silently ignored; an existing
            // one is opened with Process.Start.
            string fn = STC_GLB.mgo_Dba.Get_HelpFile(pi_dispNo);
            string appPath = System.Windows.Forms.Application.StartupPath;
            fn = Utils.PathCombine(appPath, "Help", fn);
            if (File.Exists(fn)) Process.Start(fn);
        }


        /// <summary>
        /// メニューボタンの取得
        /// </summary>
        /// <param name="index"></param>
        public MnuBtnEx MnyuBtn(int index)
        {
            try
            {
                // Searches child containers as well, since the buttons sit inside panel2. When
                // there is no match, the [0] index throws, and that exception, like a failed cast,
                // is caught and turned into null.
                return (MnuBtnEx)Controls.Find(
                  string.Format("mnuBtnEx{0}", index), true)[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// チェック状態の画面を表示する。
        /// </summary>
        /// <param name="pi_dispNo"></param>
        public void ChangeMenuBtnBackColor(int pi_dispNo)
        {
            // Maps a screen number to a button index: NO_DISP_40 gives 1, and the next number
            // gives 2. The matching button gets the checked image and the other gets the unchecked
            // one.
            int li_Stp = (int)pi_dispNo - STC_GLB.ENUM_DispNo.NO_DISP_40 + 1;
            int chkCnt;
            MnuBtnEx cForm = null;

            for (int i = 1; i < 3; i++)
            {
                cForm = MnyuBtn(i);

                // A missing button is skipped rather than failing.
                if (cForm == null)
                    continue;

                if (li_Stp == i)
                {
                    chkCnt = (int)STC_GLB.ENUM_ChangeColorEnum.CHECKED;
                }
                else
                {
                    chkCnt = (int)STC_GLB.ENUM_ChangeColorEnum.UNCHECKED ;
                }

                cForm.ImageIndex = chkCnt;
                // Button captions are refreshed on each call.
                cForm.Text = STC_GLB.mgo_Dba.Get_Language(ENUM_Form.ENUM_Estm, 8, 2, i);
            }

            // 戻る時のキャプション
            Mnubtn_Mnyu.Text = STC_GLB.mgo_Dba.Get_Language(ENUM_Form.ENUM_Estm, 5, 2, 7);
        }

        /// <summary>
        /// 画面を切り替える。
        /// </summary>
        private void dispCntrol(int pi_dispNo)
        {
            // The switch runs under a wait cursor, and _DoingFlg makes Mnubtn_Click ignore clicks
            // until it finishes.
            Cursor.Current = Utils.WaitCursol(true);

            // 画面Noは表示順になっていないので実際の番号に変換する。
            // 変数の代入は価格設定しかない(お先)
            int li_dispNO = pi_dispNo + STC_GLB.ENUM_DispNo.NO_DISP_40 - 1;
            Utils._DoingFlg = true;
            g_CloseForm = _DispForm;
            // The outgoing screen's closing step runs before the next screen is shown.
            Closing_Form();

            // Records the previous screen: NO_DISP_40 when leaving the price screen, otherwise
            // NO_DISP_41, including when no screen was shown yet.
            Utils._fromDispNo = STC_GLB.ENUM_DispNo.NO_DISP_41;
            if (g_CloseForm == UnitPrice_Instance)
            {
                Utils._fromDispNo = STC_GLB.ENUM_DispNo.NO_DISP_40;
            }

            // A number matching neither case leaves _DispForm unchanged, so the old form is not
            // closed below.
            switch (li_dispNO)
            {
                case STC_GLB.ENUM_DispNo.NO_DISP_40:
                    _DispForm = UnitPrice_Instance;
                    _DispForm.Text = STC_GLB.mgo_Dba.Get_Language(li_dispNO, 0, 0, 1);
                    _DispForm.StartPosition = FormStartPosition.CenterScreen;

                    UnitPrice_Instance.Show();
                    break;
                case STC_GLB.ENUM_DispNo.NO_DISP_41:
                    _DispForm = Estimate_Instance;
                    _DispForm.Text = STC_GLB.mgo_Dba.Get_Language(li_dispNO, 0, 0, 1);
                    _DispForm.StartPosition = FormStartPosition.CenterScreen;

                    Estimate_Instance.Show();
                    break;
            }

            // The old form is closed only when it differs from the new one. Clicking the current
            // screen's button reruns its closing step and Show but keeps it open.
            if (g_CloseForm != _DispForm)
            {
                if (g_CloseForm != null)
                {
                    // Setting _CloseFlg first keeps the closing handler from treating this as an
                    // application exit.
                    Utils._CloseFlg = true;
                    g_CloseForm.Close();
                    // Disposal makes the singleton getter build a fresh instance the next time
                    // that screen is opened.
                    if (!g_CloseForm.IsDisposed) g_CloseForm.Dispose();
                }
            }
            Utils._DoingFlg = false;
            Cursor.Current = Utils.WaitCursol(false);
        }
        /// <summary>
        /// ブックマーク
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnubtn_Click(object sender, System.EventArgs e)
        {
            if (Utils._DoingFlg)
            {
                return;
            }

            Button btn = (Button)sender;
            // Takes only the last character of the button name as the screen index; for example,
            // "mnuBtnEx2" gives 2.
            int li_dispNo = STC_GLB.Cnvrt_int(0, btn.Name.Substring(btn.Name.Length - 1, 1));

            dispCntrol(li_dispNo);
        }

        /// <summary>
        ///  ボタンバーの作成と表示制御
        /// </summary>
        private void DispCntrol_Mnubtn()
        {

        }

        #endregion

        /// <summary>
        /// メイン画面へ戻る。
        /// </summary>
        private void Mnubtn_Mnyu_Click(object sender, System.EventArgs e)
        {
            // Runs the closing step, sets _CloseFlg so the closing handler skips the exit path,
            // closes the current screen and shows the main form again. _DispForm must be set, or
            // the Close call throws.
            g_CloseForm = _DispForm;
            Closing_Form();
            Utils._CloseFlg = true;
            g_CloseForm.Close();
            STC_GLB.mgf_mForm.Show();
        }
        /// <summary>
        /// 見積り終了時
        /// </summary>
        /// <param name="pb_flg"></param>
        public void Quation_MenuBarCntrol(bool pb_flg)
        {
            // Save-as, exit, the second and third setting items and help are switched together;
            // the import items and the price menu are left as they are.
            fileMenuItem3.Enabled = pb_flg; //save as・・・
            fileMenuItem4.Enabled = pb_flg; //終了
            SettingMenuItem2.Enabled = pb_flg; //SettingMenuItem2

            SettingMenuItem3.Enabled = pb_flg; //SettingMenuItem3
            Menu_Help.Enabled = pb_flg; //Menu_Help

            // Processes pending window messages so the new enabled state shows at once.
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected StatusStrip stsStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        protected Panel panel1;
        protected Label lbl_District;
        private MenuStrip menuBar;
        private ToolStripMenuItem Menu_File;
        private ToolStripMenuItem fileMenuItem1;
        private ToolStripMenuItem fileMenuItem2;
        private ToolStripMenuItem fileMenuItem3;
        private ToolStripMenuItem Menu_setting;
        private ToolStripMenuItem SettingMenuItem1;
        private ToolStripMenuItem SettingMenuItem2;
        private ToolStripMenuItem SettingMenuItem3;
        private ToolStripMenuItem Menu_price;
        private ToolStripMenuItem Menu_Help;
        private Panel panel2;
        protected Button Mnubtn_Mnyu;
        /// <summary>
        /// MnyuBtn and Mnubtn_Click find these two buttons by name and read their trailing digit,
        /// so their names must stay in that form.
        /// </summary>
        private MnuBtnEx mnuBtnEx2;
        private MnuBtnEx mnuBtnEx1;
        private ToolStripMenuItem fileMenuItem4;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Estm_Base_Form));
            this.stsStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_District = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuBar = new System.Windows.Forms.MenuStrip();
            this.Menu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_price = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Mnubtn_Mnyu = new System.Windows.Forms.Button();
            this.mnuBtnEx2 = new TalnoNex.MnuBtnEx();
            this.mnuBtnEx1 = new TalnoNex.MnuBtnEx();
            this.stsStrip.SuspendLayout();
            this.menuBar.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // stsStrip
            // 
            this.stsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.stsStrip.Location = new System.Drawing.Point(0, 691);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(1016, 22);
            this.stsStrip.TabIndex = 13;
            this.stsStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // lbl_District
            // 
            this.lbl_District.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_District.AutoSize = true;
            this.lbl_District.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(241)))), ((int)(((byte)(244)))));
            this.lbl_District.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_District.ForeColor = System.Drawing.Color.Black;
            this.lbl_District.Location = new System.Drawing.Point(776, 5);
            this.lbl_District.Name = "lbl_District";
            this.lbl_District.Size = new System.Drawing.Size(50, 14);
            this.lbl_District.TabIndex = 20;
            this.lbl_District.Text = "Distruct";
            this.lbl_District.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this.panel1.Location = new System.Drawing.Point(2, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1012, 637);
            this.panel1.TabIndex = 19;
            // 
            // menuBar
            // 
            this.menuBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_File,
            this.Menu_setting,
            this.Menu_price,
            this.Menu_Help});
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.Size = new System.Drawing.Size(1016, 24);
            this.menuBar.TabIndex = 21;
            // 
            // Menu_File
            // 
            this.Menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem1,
            this.fileMenuItem2,
            this.fileMenuItem3,
            this.fileMenuItem4});
            this.Menu_File.Name = "Menu_File";
            this.Menu_File.Size = new System.Drawing.Size(41, 20);
            this.Menu_File.Text = "File";
            // 
            // fileMenuItem1
            // 
            this.fileMenuItem1.Name = "fileMenuItem1";
            this.fileMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.fileMenuItem1.Text = "import";
            // 
            // fileMenuItem2
            // 
            this.fileMenuItem2.Name = "fileMenuItem2";
            this.fileMenuItem2.Size = new System.Drawing.Size(173, 22);
            this.fileMenuItem2.Text = "Import price data";
            // 
            // fileMenuItem3
            // 
            this.fileMenuItem3.Name = "fileMenuItem3";
            this.fileMenuItem3.Size = new System.Drawing.Size(173, 22);
            this.fileMenuItem3.Text = "save as";
            // 
            // fileMenuItem4
            // 
            this.fileMenuItem4.Name = "fileMenuItem4";
            this.fileMenuItem4.Size = new System.Drawing.Size(173, 22);
            this.fileMenuItem4.Text = "Exit";
            // 
            // Menu_setting
            // 
            this.Menu_setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SettingMenuItem1,
            this.SettingMenuItem2,
            this.SettingMenuItem3});
            this.Menu_setting.Name = "Menu_setting";
            this.Menu_setting.Size = new System.Drawing.Size(61, 20);
            this.Menu_setting.Text = "Setting";
            // 
            // SettingMenuItem1
            // 
            this.SettingMenuItem1.Name = "SettingMenuItem1";
            this.SettingMenuItem1.Size = new System.Drawing.Size(188, 22);
            this.SettingMenuItem1.Text = "pruference";
            // 
            // SettingMenuItem2
            // 
            this.SettingMenuItem2.Name = "SettingMenuItem2";
            this.SettingMenuItem2.Size = new System.Drawing.Size(188, 22);
            this.SettingMenuItem2.Text = "toolStripMenuItem1";
            // 
            // SettingMenuItem3
            // 
            this.SettingMenuItem3.Name = "SettingMenuItem3";
            this.SettingMenuItem3.Size = new System.Drawing.Size(188, 22);
            this.SettingMenuItem3.Text = "toolStripMenuItem1";
            // 
            // Menu_price
            // 
            this.Menu_price.Name = "Menu_price";
            this.Menu_price.Size = new System.Drawing.Size(75, 20);
            this.Menu_price.Text = "priceData";
            // 
            // Menu_Help
            // 
            this.Menu_Help.Name = "Menu_Help";
            this.Menu_Help.Size = new System.Drawing.Size(46, 20);
            this.Menu_Help.Text = "Help";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.Mnubtn_Mnyu);
            this.panel2.Controls.Add(this.mnuBtnEx2);
            this.panel2.Controls.Add(this.mnuBtnEx1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1016, 33);
            this.panel2.TabIndex = 22;
            // 
            // Mnubtn_Mnyu
            // 
            this.Mnubtn_Mnyu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Mnubtn_Mnyu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Mnubtn_Mnyu.BackgroundImage")));
            this.Mnubtn_Mnyu.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Mnubtn_Mnyu.ForeColor = System.Drawing.Color.White;
            this.Mnubtn_Mnyu.ImageKey = "(なし)";
            this.Mnubtn_Mnyu.Location = new System.Drawing.Point(935, 4);
            this.Mnubtn_Mnyu.Name = "Mnubtn_Mnyu";
            this.Mnubtn_Mnyu.Size = new System.Drawing.Size(69, 24);
            this.Mnubtn_Mnyu.TabIndex = 13;
            this.Mnubtn_Mnyu.Text = "Menu";
            this.Mnubtn_Mnyu.UseVisualStyleBackColor = true;
            // 
            // mnuBtnEx2
            // 
            this.mnuBtnEx2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold);
            this.mnuBtnEx2.ForeColor = System.Drawing.Color.White;
            this.mnuBtnEx2.Location = new System.Drawing.Point(158, 4);
            this.mnuBtnEx2.Name = "mnuBtnEx2";
            this.mnuBtnEx2.Size = new System.Drawing.Size(136, 26);
            this.mnuBtnEx2.TabIndex = 8;
            this.mnuBtnEx2.Text = "Select Solution";
            this.mnuBtnEx2.UseVisualStyleBackColor = true;
            // 
            // mnuBtnEx1
            // 
            this.mnuBtnEx1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold);
            this.mnuBtnEx1.ForeColor = System.Drawing.Color.White;
            this.mnuBtnEx1.Location = new System.Drawing.Point(7, 4);
            this.mnuBtnEx1.Name = "mnuBtnEx1";
            this.mnuBtnEx1.Size = new System.Drawing.Size(136, 26);
            this.mnuBtnEx1.TabIndex = 7;
            this.mnuBtnEx1.Text = "Location";
            this.mnuBtnEx1.UseVisualStyleBackColor = true;
            // 
            // Estm_Base_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(120)))), ((int)(((byte)(107)))));
            this.ClientSize = new System.Drawing.Size(1016, 713);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbl_District);
            this.Controls.Add(this.menuBar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.stsStrip);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Estm_Base_Form";
            this.Text = "Estm_Base_Form";
            this.stsStrip.ResumeLayout(false);
            this.stsStrip.PerformLayout();
            this.menuBar.ResumeLayout(false);
            this.menuBar.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
