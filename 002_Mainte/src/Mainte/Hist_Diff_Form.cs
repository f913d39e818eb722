/*
 * Loads the standard language XML from the Language folder under the startup directory into
 * gdt_Std, adds working columns and binds it to the grid, where only the new-message column can be
 * edited. Validation checks each changed new message and marks its row with Lng_Mod "1", which the
 * Paint handler highlights. The buttons, told apart by the number in their names, add a row at the
 * first free message number, jump to a blank new message, cancel, or create files. Creating writes
 * a diff XML holding only the marked rows to a chosen folder and then overwrites the standard XML
 * with every row. gdt_Std stays null when the file is missing or holds no table, and several
 * methods return early in that case.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TalnoNex;
using System.IO;

namespace Mainte
{
    /// <summary>
    /// 汎用Form
    /// </summary>
    public partial class Hist_Diff_Form : Form
    {
        protected StatusStrip stsStrip;  //ステータスストリップ
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button btn_Pref2;
        private Button btn_Pref1;
        private Button btn_Pref3;
        private Button btn_Pref4;
        private DataGridViewEx dGViewEx;
        /// <summary>
        /// Working copy of the standard table plus the columns Lng_Message (edited text), Lng_Mod
        /// ("1" once edited) and int_MsgNo (numeric sort key); null until Get_StdLanguage finds a
        /// table.
        /// </summary>
        private DataTable gdt_Std = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Hist_Diff_Form()
        {
            InitializeComponent();
        }

        #region " フォーム　イベント "
        private void Hist_Diff_Form_Load(object sender, EventArgs e)
        {
            Get_StdLanguage();
        }
        #endregion

        #region " ボタン　イベント "

        /// <summary>
        /// 汎用ボタンイベントハンドラ :Designer上で共通的に一括設定します（共通.通常処理のみ記述）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            // The case is picked by the number that Utils.getNumeric takes from the button's name,
            // so the enum values must match the digits in the designer names btn_Pref1 to
            // btn_Pref4; a name with no match falls to default and does nothing.
            switch (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils.getNumeric(b.Name)))
            {
                //キャンセル
                case ((int)ClsSTC_GLB.de_BUTNUM.BUT_CANCEL):
                    // Closing raises FormClosing, which shows the owner form again.
                    this.Close();
                    break;
                //作成
                case ((int)ClsSTC_GLB.de_BUTNUM.BUT_DECIDE):
                    // The form closes only when Make_DiffXML returns true: not when the folder dialog
                    // is cancelled, because its result starts as false.
                    if (Make_DiffXML())
                    {
                        //正常に作成した場合フォームを閉じる。
                        this.Close();
                    }
                    break;
                //追加
                case ((int)ClsSTC_GLB.de_BUTNUM.BUT_ADD):
                    Add_Datatable();
                    break;
                //空行検索
                case ((int)ClsSTC_GLB.de_BUTNUM.BUT_ADD + 1):
                    serch_vacantLine();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 末尾の空行を削除
        /// </summary>
        private void Delete_Line()
        {
            if (gdt_Std.Rows.Count < 0) return;
            // Walks upward from the last row and removes rows whose Message and Lng_Message are
            // both empty, stopping at the first row with any text; with rows [A, blank, blank]
            // both blanks go, but a blank between A and B stays.
            for (int ii = gdt_Std.Rows.Count - 1; ii >= 0; ii--)
            {
                if (gdt_Std.Rows[ii]["Message"].ToString() == "" && gdt_Std.Rows[ii]["Lng_Message"].ToString() == "")
                {
                    gdt_Std.Rows.RemoveAt(ii);
                }
                else
                {
                    break;
                }
            }
        }
        /// <summary>
        /// 空行を探す。
        /// </summary>
        private void serch_vacantLine()
        {
            if (gdt_Std == null || gdt_Std.Rows.Count < 0) return;
            // Scans grid rows in display order and puts the caret in the first Lng_Message cell
            // that is empty or whitespace only; a DBNull value, as on a newly added row, reads as
            // "" and is found.
            for (int ii = 0; ii < dGViewEx.Rows.Count; ii++)
            {
                if (dGViewEx.Rows[ii].Cells["Lng_Message"].Value.ToString().Trim() == "")
                {
                    dGViewEx.CurrentCell = dGViewEx.Rows[ii].Cells["Lng_Message"];
                    dGViewEx.BeginEdit(false);
                    break;
                }
            }
        }
        /// <summary>
        /// 差分読み込データの作成
        /// </summary>
        private bool Make_DiffXML()
        {
            // Stays false when the table is null, the folder dialog is cancelled, or the user
            // declines the blank-line warning.
            bool bl_chk = false;
            // Without a standard file there is nothing to write.
            if (gdt_Std == null) return bl_chk;

            //フォルダの指定を促す。
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "差分を作成するフォルダを指定してください。";
            // The dialog starts at the same Language folder the standard file is read from and
            // written back to.
            dialog.SelectedPath = Utils.PathCombine(System.Windows.Forms.Application.StartupPath, "Language");
            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                //差分を作成するファイル
                string ps_SplFile = Utils.PathCombine(dialog.SelectedPath, Utils._StdLangDiffXml);

                DataTable wdtStdtbl;        //XMLデータテーブル
                DataTable wdtbl;

                //入力チェック
                bl_chk = Make_DiffDatatable(out wdtStdtbl, out wdtbl);

                //空行を含む場合。
                if (!bl_chk)
                {
                    string ls_chk = "空行がありますが、強制的に作成しますか？";
 
                    if (MessageBox.Show(ls_chk, "注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        // Confirming the warning makes the files be written and the form close
                        // even though blank rows remain.
                        bl_chk = true;
                    }

                }
                //差分ファイルを作成
                if (bl_chk)
                {
                    //差分データを書き込みます。
                    wdtbl.WriteXml(ps_SplFile);

                    //標準Xmlファイルを書き込みます。
                    ps_SplFile = Utils.PathCombine(System.Windows.Forms.Application.StartupPath, "Language", Utils._StdLanguageXml);
                    // The standard file is written after the diff file and always to the startup
                    // Language folder, whatever folder was chosen; it replaces the loaded file
                    // with the edited texts.
                    wdtStdtbl.WriteXml(ps_SplFile);
                }
            }

            return bl_chk;
        }

        /// <summary>
        /// 差分データテーブル作成
        /// </summary>
        /// <param name="wdtStdtbl"><出力>標準データテーブル格納用</param>
        /// <param name="wdtbl"><出力>差分データテーブル格納用</param>
        /// <returns>空行なし：True， 空行あり：False</returns>
        private bool Make_DiffDatatable(out DataTable wdtStdtbl , out DataTable wdtbl)
        {
            //差分XMLデータテーブルのスキーマ定義
            wdtbl = new System.Data.DataTable();
            wdtbl.Columns.Add("Msg_No", typeof(int));
            wdtbl.Columns.Add("Message", typeof(string));
            // The table names become the root element names written by WriteXml.
            wdtbl.TableName = "StdDiff";

            //標準Xmlデータテーブルのスキーマ定義
            wdtStdtbl = new System.Data.DataTable();
            wdtStdtbl.Columns.Add("Msg_No", typeof(int));
            wdtStdtbl.Columns.Add("Message", typeof(string));
            wdtStdtbl.Columns.Add("UpdDay", typeof(string));
            wdtStdtbl.Columns.Add("UpdKind", typeof(int));
            wdtStdtbl.TableName = "Language";

            // Becomes false on any row with both messages empty, yet all rows are still copied to
            // both output tables as usual.
            bool bl_chk = true;
            System.Data.DataView dw1 = new DataView(gdt_Std);
            // Sorting on the integer column orders 9 before 10, which sorting the text Msg_No
            // would not.
            dw1.Sort = "int_MsgNo";

            for (int ii = 0; ii < dw1.Count; ii++)
            {
                //差分の場合差分データテーブルに行追加
                if (dw1[ii]["Lng_Mod"].ToString() == "1")
                {
                    DataRow dw = wdtbl.NewRow();

                    dw["Msg_No"] = dw1[ii]["Msg_No"];
                    dw["Message"] = dw1[ii]["Lng_Message"];
                    wdtbl.Rows.Add(dw);
                }
                //空行検索
                if (dw1[ii]["Message"].ToString() == "" && dw1[ii]["Lng_Message"].ToString() == "")
                {
                    bl_chk = false;
                }

                //標準Xmlへ設定
                DataRow dw_std = wdtStdtbl.NewRow();

                dw_std["Msg_No"] = dw1[ii]["Msg_No"];
                // The standard output takes the new text, so unedited rows keep their original
                // message because Lng_Message starts as a copy of it.
                dw_std["Message"] = dw1[ii]["Lng_Message"];
                dw_std["UpdDay"] = "";
                // Every written row gets an empty UpdDay and UpdKind 0, whatever the loaded row
                // held.
                dw_std["UpdKind"] = 0;
                wdtStdtbl.Rows.Add(dw_std);

            }

           return bl_chk;
        }
        /// <summary>
        /// 最大MsgNoを取得する。
        /// </summary>
        private int Get_Max_MsgNo()
        {
            int li_MsgNo = 0;

            DataView dw = new DataView(gdt_Std);
            dw.Sort = "int_MsgNo DESC";

            if (dw.Count > 0)
            {
                // Reads the highest number from the descending view; with 1, 2, 5 it returns 6,
                // and with no rows 1.
                li_MsgNo = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dw[0]["int_MsgNo"].ToString());
            }
            li_MsgNo++;
            return li_MsgNo;
        }
        private int get_free_MsgNo()
        {
            int li_MsgNo = 0;
            DataView dw1 = new DataView(gdt_Std);
            dw1.Sort = "int_MsgNo";
            // Compares each sorted number with its position plus one; with 1, 2, 4 the check at
            // index 2 sees 4 instead of 3 and returns 3. With 1, 2, 3 no gap is found and 4 is
            // returned, and an empty table gives 1. With duplicates 1, 1, 2 it returns 2.
            for (int ii = 0; ii < dw1.Count; ii++)
            {
                int li_wkNo = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dw1[ii]["int_MsgNo"].ToString());
                if (li_wkNo != (ii + 1))
                {
                    li_MsgNo = ii + 1;
                    break;
                }
            }
            if (li_MsgNo == 0)
            {
                li_MsgNo = dw1.Count + 1;
            }
            return li_MsgNo;
        }

        /// <summary>
        /// 行追加
        /// </summary>
        private void Add_Datatable()
        {
            // Without a standard file the grid is not built, so there is no table to add to.
            if (gdt_Std == null) return;
            DataRow dw = gdt_Std.NewRow();

            int li_MsgNo = get_free_MsgNo();
            dw["int_MsgNo"] = li_MsgNo;
            // Msg_No is stored as the text of the number, matching the text column read from the
            // XML file.
            dw["Msg_No"] = dw["int_MsgNo"].ToString();
            gdt_Std.Rows.Add(dw);
            DataView dw1 = new DataView(gdt_Std);
            dw1.Sort = "int_MsgNo";

            // The grid is rebound to a view sorted by number so that the new row appears in order,
            // not at the end. Rows[li_MsgNo - 1] depends on this sort.
            dGViewEx.DataSource = dw1;
            if (li_MsgNo > 0)
            {
                // This index holds when numbers run from 1 without gaps below the new one: with 1,
                // 2, 4 plus the new 3 the sorted view is 1, 2, 3, 4 and index 2 is the new row.
                dGViewEx.FirstDisplayedScrollingRowIndex = li_MsgNo - 1;
                dGViewEx.CurrentCell = dGViewEx.Rows[li_MsgNo - 1].Cells["Lng_Message"];
                dGViewEx.BeginEdit(false);
            }
        }

        /// <summary>
        /// #### 異言語Std情報取得
        /// </summary>
        private void Get_StdLanguage()
        {
            //異言語対応標準メッセージのファイル指定を取得
            string stdlng_messages = Utils.PathCombine(System.Windows.Forms.Application.StartupPath, "Language", Utils._StdLanguageXml);

            //Xmlファイルを読み込んで標準表示データを取得する。
            if (File.Exists(stdlng_messages))
            {
                //-- Xmlファイル読み込み
                System.Data.DataSet ds = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs prohibited and no resolver, a file containing a DTD makes XmlReader
                // throw instead of having it processed or fetching external content.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(stdlng_messages, settings))
                {
                    // ReadXml infers the schema from the file, so the loaded columns, Msg_No
                    // included, hold text.
                    ds.ReadXml(reader);
                }

                if (ds.Tables.Count > 0)
                {
                    // Only the first table of the file is used; copying it detaches it from the
                    // DataSet so new columns can be added freely.
                    gdt_Std = ds.Tables[0].Copy();              //DataTableをCopy

                    //初期データ設定
                    //--　標準DataTableにUpdKind カラムを追加
                    AddColumn_UpdKind();
                    gdt_Std.Columns.Add("Lng_Message", typeof(string));
                    gdt_Std.Columns.Add("Lng_Mod", typeof(string));
                    gdt_Std.Columns.Add("int_MsgNo", typeof(int));

                    for (int ii = 0; ii < gdt_Std.Rows.Count; ii++)
                    {
                        // The edit column starts equal to the standard text, the flag empty and
                        // the numeric key parsed from Msg_No, so an untouched row is written back
                        // unchanged and unmarked.
                        gdt_Std.Rows[ii]["Lng_Message"] = gdt_Std.Rows[ii]["Message"];
                        gdt_Std.Rows[ii]["Lng_Mod"] = "";
                        gdt_Std.Rows[ii]["int_MsgNo"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, gdt_Std.Rows[ii]["Msg_No"].ToString());
                    }

                    //dgViewの表示を作成する。
                    DGV_format();
                }
            }
        }
        /// <summary>
        /// UpdKindカラムが無い場合に追加する。
        /// </summary>
        private void AddColumn_UpdKind()
        {
            bool bl_chk = false;
            foreach (DataColumn col in gdt_Std.Columns)
            {
                // Adding a column whose name already exists throws DuplicateNameException, hence
                // the check before adding.
                if (col.ColumnName == "UpdKind")
                {
                    bl_chk = true;
                    break;
                }
            }
            if (!bl_chk)
            {
                gdt_Std.Columns.Add("UpdKind", typeof(int));
            }

        }
        /// <summary>
        /// DataGridViewの設定
        /// </summary>
        private void DGV_format()
        {
            // カラムの作成
            DataGridViewTextBoxColumn dgtbl = new DataGridViewTextBoxColumn();
            // Each grid column is tied to a table column by DataPropertyName, and the columns are
            // defined before DataSource is set at the end.
            dgtbl.DataPropertyName = "Msg_No";
            dgtbl.Name = "Msg_No";
            dgtbl.HeaderText = "No";
            dgtbl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgtbl.ReadOnly = true;
            dgtbl.Width = 40;
            dGViewEx.Columns.Add(dgtbl);

            // カラムの作成
            dgtbl = new DataGridViewTextBoxColumn();
            dgtbl.DataPropertyName = "Message";
            dgtbl.Name = "Message";
            dgtbl.HeaderText = "Message";
            dgtbl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgtbl.ReadOnly = true;
            dgtbl.Width = 300;
            dGViewEx.Columns.Add(dgtbl);

            // カラムの作成
            dgtbl = new DataGridViewTextBoxColumn();
            dgtbl.DataPropertyName = "UpdDay";
            dgtbl.Name = "UpdDay";
            dgtbl.HeaderText = "UpdDay";
            dgtbl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgtbl.ReadOnly = true;
            dgtbl.Width = 20;
            dgtbl.Visible = false;
            dGViewEx.Columns.Add(dgtbl);

            // カラムの作成
            dgtbl = new DataGridViewTextBoxColumn();
            // gdt_Std as built here has no Dummy column, so this narrow column shows no values.
            dgtbl.DataPropertyName = "Dummy";
            dgtbl.Name = "Dummy";
            dgtbl.HeaderText = "Dummy";
            dgtbl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgtbl.ReadOnly = true;
            dgtbl.Width = 10;
            dGViewEx.Columns.Add(dgtbl);

            // カラムの作成
            dgtbl = new DataGridViewTextBoxColumn();
            dgtbl.DataPropertyName = "Lng_Message";
            dgtbl.Name = "Lng_Message";
            dgtbl.HeaderText = "新Message";
            dgtbl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgtbl.ReadOnly = false;
            dgtbl.Width = 375;
            dGViewEx.Columns.Add(dgtbl);

            // カラムの作成(差分フラグ)
            dgtbl = new DataGridViewTextBoxColumn();
            // Hidden but needed: the Paint and CellValidating handlers read and write the flag
            // through this cell by name.
            dgtbl.DataPropertyName = "Lng_Mod";
            dgtbl.Name = "Lng_Mod";
            dgtbl.HeaderText = "Lng_Mod";
            dgtbl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgtbl.ReadOnly = true;
            dgtbl.Width = 20;
            dgtbl.Visible = false;
            dGViewEx.Columns.Add(dgtbl);

            // DataGridView にバインド
            dGViewEx.DataSource = gdt_Std;
        }
        #endregion

        #region " FormClosing "
        private void Hist_Diff_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shows the owner form again, if there is one, however this form is closed.
            if (this.Owner != null)
            {
                this.Owner.Show();
            }
        }
        #endregion

        #region "DataGridView"
        /// <summary>
        /// データグリット表示時の色変更
        /// </summary>
        private void dGViewEx_Paint(object sender, PaintEventArgs e)
        {
            for (int ii = 0; ii < dGViewEx.Rows.Count; ii++)
            {
                // Runs on every repaint and only sets the yellow back colour, never clears it;
                // since the flag is never reset, a row stays yellow once edited, even if its text
                // is restored.
                if (dGViewEx.Rows[ii].Cells["Lng_Mod"].Value.ToString() == "1")
                {
                    dGViewEx.Rows[ii].Cells["Lng_Message"].Style.BackColor = Color.FromName("LightYellow");
                }
            }
        }
        /// <summary>
        /// セル値のバリデーティングイベント
        /// </summary>
        private void dGViewEx_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Stsストリップ初期化
            ClsSTC_GLB.STC_GLB.initStsStrp(this.stsStrip);
        }

        /// <summary>
        /// DataGridViewの行の値を検証する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGViewEx_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewEx dg = (DataGridViewEx)sender;

            //指定列のみ
            if (dg.Columns[e.ColumnIndex].Name == "Lng_Message")
            {
                string newCellValue2 = e.FormattedValue.ToString();
                string stdvalue = dg.Rows[e.RowIndex].Cells["Message"].Value.ToString();

                // Leaving a cell without changing its text neither checks it nor sets the flag.
                if (newCellValue2 != dg.Rows[e.RowIndex].Cells["Lng_Message"].Value.ToString())
                {
                    string strErrorMsg = Check_DGVInputData(stdvalue, newCellValue2);
                    if (strErrorMsg == "")
                    {
                        // Passing text marks the row for the diff file and the yellow highlight.
                        dg.Rows[e.RowIndex].Cells["Lng_Mod"].Value = "1";
                    }
                    else
                    {
                        // The error appears in the status strip, CancelEdit discards the typed
                        // text and e.Cancel keeps the cell current; CellValidated clears the strip
                        // once a value passes.
                        ClsSTC_GLB.STC_GLB.StsStrp_NG(this.stsStrip, strErrorMsg);
                        dg.CancelEdit();
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// 入力データチェック（DataGridView)
        /// </summary>
        /// <param name="ps_stdstr"></param>
        /// <param name="ps_StrX"></param>
        /// <returns></returns>
        private string Check_DGVInputData(string ps_stdstr, string ps_StrX)
        {
            // An empty string means no error; CellValidating relies on this.
            string strMsg = "";

            //入力チェック
            if (ps_StrX == "")
            {
                // Empty input is rejected only where a standard message exists, so a row added by
                // Add_Datatable may stay empty and later count as blank.
                if(ps_stdstr != "")
                    strMsg = "値が入力されていません";
            }
            else
            {
                // (Encoding未指定ならBOMは含まれない)
                Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
                // The limit counts UTF-8 bytes, not characters: 250 ASCII letters pass, but 84
                // Japanese characters at 3 bytes each make 252 bytes and are rejected.
                int nsize = enc.GetByteCount(ps_StrX);
                if (nsize > 250)
                {
                    strMsg = "入力桁数が大きすぎます";
                }
            }
            return strMsg;
        }
        #endregion
    }
}
