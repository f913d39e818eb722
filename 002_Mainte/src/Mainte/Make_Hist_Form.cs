/*
 * Maintains a history table of packaged files. Load reads the History XML from the startup folder
 * into gdtHistory, or builds an empty table, then binds it to the grid and finds the DLL folder
 * and the files to leave out of the Others package. The function combo selects one of six actions,
 * and the run button sends it through Action_DO to a Do_* method. Each Do_* method zips a folder
 * or file set into a .DLL package, moves it into the DLL folder and appends a row through
 * Add_HistoryFile, which disables older rows with the same file name. The history button writes
 * the table and a single latest-history row, copies both to the DLL folder and closes the form.
 * gb_Init blocks the combo handler until Load finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalnoNex;
using ClsSTC_GLB;

namespace Mainte {
	/// <summary>
	/// ホスト履歴作成クラス
	/// </summary>
	public partial class Make_Hist_Form:Form {
		#region enum
		/// <summary>
		/// Codes 1 to 6 match the ValueMember that Make_CombBox gives each gs_Function entry and
		/// the Func_Kind stored in every history row; the display name is looked up as
		/// gs_Function[code - 1], e.g. Help = 3 gives "HelpファイルDLL".
		/// </summary>
		public enum enm_Function { //History.XMLに登録する機能種別コード
			Language = 1,
			LORVEVEXPrgm,
			Help,
			Licence,
			Others,
			DeleteHist
		}
		#endregion enum
		//クラスの生成

		private MMenu Mnufrm = new MMenu();
		/// <summary>
		/// XML is used here only for make_ZipFile, which builds each .DLL package; CM supplies the
		/// file lists for Help and Others; p_FTP supplies the server path parts used by
		/// Get_Server_Path.
		/// </summary>
		private XMLFileAccess XML = new XMLFileAccess();
		private CommonModule CM = new CommonModule();
		private FTP_Class p_FTP = new FTP_Class();

		//Datatable宣言　テキスト格納
		private DataTable gdtHistory = new DataTable("History");

		//定数定義
		private List<string> g_Except_Files = new List<string>(); //Othersの除外
		//定数：機能コンボ
		private string[] gs_Function = {"言語ファイルDLL","ATWプログラムDLL","HelpファイルDLL","LicenceファイルDLL","OthersファイルDLL","履歴の削除"};
		//ATWプログラムファイルの固定フォルダ
		private string[] gs_LORVEVEXProgram = {"TalnoNex.exe","TORDADOR.exe","TORDADOR_FinalFunction.exe"};

		//変数定義
		private bool gb_Init = false;
		/// <summary>
		/// Set by Display_txtHistory when a row is selected during delete, and cleared when the
		/// delete function is chosen; Delete_History uses it only as a guard and finds the row
		/// through txt_Hist_No instead.
		/// </summary>
		private DataGridViewRow g_dtgrvRow = null; //グリッドビュー選択行
		/// <summary>
		/// Written into BrNo by txtLCtodttbl; Add_NewHistoryData(true) sets it to the new row's
		/// Hist_No, so a row added through Add_etcInfo gets its own number as its group.
		/// </summary>
		private int pi_GrNo = 0;
		/// <summary>
		/// Target folder for packages and copied XML files, filled in Load; Move_DLLFolder and
		/// Copy_DLLFolder join it with the file name.
		/// </summary>
		private string gs_DLLPath = "";

		/// <summary>
		/// クラス初期化
		/// </summary>
		public Make_Hist_Form() {
			// gb_Init is raised as soon as the controls exist, so binding comboBox2 and clearing
			// its selection below do not run comboBox2_SelectedIndexChanged; Load lowers it again.
			InitializeComponent();
			gb_Init = true;

			Make_CombBox(comboBox2, gs_Function);

			comboBox1.SelectedItem = null;
			comboBox2.SelectedItem = null;
		}

		/// <summary>
		/// 初期画面表示
		/// </summary>
		private void Make_Hist_Form_Load(object sender,EventArgs e) {

			Read_HistoryData();

			Format_DGV_MaterialList();

			//DLLフォルダの取得
			gs_DLLPath = Mnufrm.Make_DLL_Directory();

			//Othersの除外ファイルのリスト
			Make_ExceptFiles_List();

			// From here on, every change of the function combo runs its handler.
			gb_Init = false;
		}

		/// <summary>
		/// Othersの除外ファイルのリスト
		/// </summary>
		private void Make_ExceptFiles_List() {
			// Names are matched exactly, including case, by Is_Except_Files_Others against
			// FileInfo.Name.
			g_Except_Files.Clear();
			g_Except_Files.Add("HeaderLogo.rtf");
			g_Except_Files.Add("HeaderOrg.rtf");
			g_Except_Files.Add("History.XML");
			g_Except_Files.Add("LatestHistory.XML");
			g_Except_Files.Add("LocalHistory.XML");
			g_Except_Files.Add("Mainteance.rtf");
			g_Except_Files.Add("LORVEVEX.ico");
			g_Except_Files.Add("superviser.txt");
			g_Except_Files.Add("FTPArg.xml");
		}

		/// <summary>
		/// コンボボックス作成
		/// </summary>
		/// <param name="cmbBox"></param>
		/// <param name="ps_OmbItems"></param>
		public void Make_CombBox(ComboBox cmbBox,string[] ps_OmbItems) {
			// Each entry gets ValueMember = index + 1, so the first item is 1 (Language) and the
			// sixth is 6 (DeleteHist), matching enm_Function; the handlers read this column back
			// from the selected DataRowView.
			DataTable dt = new DataTable();
			dt.Columns.Add("DisplayMember",typeof(string));
			dt.Columns.Add("ValueMember",typeof(int));

			for (int i = 0;i < ps_OmbItems.Length;i++) {
				dt.Rows.Add(new object[] { ps_OmbItems[i],i + 1 });
			}

			Utils.cmb_AddItemID(cmbBox,dt);
		}

		/// <summary>
		/// 
		/// 部材項目選択フォーム基準値DataGridView初期化
		/// 
		/// 
		/// </summary>
		private void Format_DGV_MaterialList() {
			//１行のみ選択可能
			dtGridEx.MultiSelect = false;
			//行選択
			dtGridEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			//履歴番号
			DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
			// Columns are bound by DataPropertyName to gdtHistory. Their order matters, because
			// dtGridEx_CurrentCellDirtyStateChanged treats column index 1 (AblFlag, added next) as
			// the cell to commit at once.
			textColumn.DataPropertyName = "Hist_No";
			textColumn.Name = "Hist_No";
			textColumn.HeaderText = "履歴番号";
			textColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			textColumn.ReadOnly = true;
			textColumn.Width = 60;
			dtGridEx.Columns.Add(textColumn);

			//有効フラグ
			DataGridViewCheckBoxColumn cboxColumn = new DataGridViewCheckBoxColumn();
			cboxColumn.DataPropertyName = "AblFlag";
			cboxColumn.Name = "AblFlag";
			cboxColumn.HeaderText = "有効";
			// The enabled flag is the only editable column, so a user can switch a row on or off
			// directly in the grid, which Delete_History requires before it will delete the row.
			cboxColumn.ReadOnly = false;
			cboxColumn.Width = 40;
			dtGridEx.Columns.Add(cboxColumn);

			//グループ番号
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "BrNo";
			textColumn.Name = "BrNo";
			textColumn.HeaderText = "Gr";
			textColumn.ReadOnly = true;
			textColumn.Visible = false;
			textColumn.Width = 30;
			dtGridEx.Columns.Add(textColumn);


			//機能種別名
			DataGridViewComboBoxColumn cmbxColumn1 = new DataGridViewComboBoxColumn();
			cmbxColumn1.DataPropertyName = "Func_Kind";
			cmbxColumn1.Name = "Func_Kind";
			cmbxColumn1.HeaderText = "機能種別";
			cmbxColumn1.DisplayStyleForCurrentCellOnly = true;
			cmbxColumn1.ReadOnly = true;
			cmbxColumn1.Visible = false;
			cmbxColumn1.Width = 110;
			dtGridEx.Columns.Add(cmbxColumn1);


			//処理種別名
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "Func_Name";
			textColumn.Name = "Func_Name";
			textColumn.HeaderText = "処理種別";
			textColumn.ReadOnly = true;
			textColumn.Width = 150;
			dtGridEx.Columns.Add(textColumn);

			//ファイル名
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "File_Name";
			textColumn.Name = "File_Name";
			textColumn.HeaderText = "ファイル名";
			textColumn.ReadOnly = true;
			textColumn.Width = 200;
			dtGridEx.Columns.Add(textColumn);

			//ローカル保持パス１
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "LC_Holder1";
			textColumn.Name = "LC_Holder1";
			textColumn.HeaderText = "ホルダ1";
			textColumn.ReadOnly = true;
			textColumn.Width = 100;
			dtGridEx.Columns.Add(textColumn);

			//ローカル保持パス２
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "LC_Holder2";
			textColumn.Name = "LC_Holder2";
			textColumn.HeaderText = "ホルダ2";
			textColumn.ReadOnly = true;
			textColumn.Width = 100;
			textColumn.Visible = false;
			dtGridEx.Columns.Add(textColumn);

			//ローカル保持パス３
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "LC_Holder3";
			textColumn.Name = "LC_Holder3";
			textColumn.HeaderText = "ホルダ3";
			textColumn.ReadOnly = true;
			textColumn.Width = 100;
			textColumn.Visible = false;
			dtGridEx.Columns.Add(textColumn);

			//ローカル保持パス４
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "LC_Holder4";
			textColumn.Name = "LC_Holder4";
			textColumn.HeaderText = "ホルダ4";
			textColumn.ReadOnly = true;
			textColumn.Width = 100;
			textColumn.Visible = false;
			dtGridEx.Columns.Add(textColumn);

			//ファイル更新日付
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.DataPropertyName = "Update";
			textColumn.Name = "Update";
			textColumn.HeaderText = "更新日付";
			textColumn.ReadOnly = true;
			textColumn.Width = 90;
			dtGridEx.Columns.Add(textColumn);

			// Binding happens after all columns are defined, so the grid uses these definitions
			// for the matching table columns.
			dtGridEx.DataSource = gdtHistory;

			//ソート非表示
			foreach (DataGridViewColumn doj_col in dtGridEx.Columns) {
				// With sorting off, the grid keeps the table's row order; Check_DittoData(int)
				// depends on this when it indexes grid rows with a table row index.
				doj_col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		/// <summary>
		/// 履歴XMLファイル読み込み
		/// </summary>
		private void Read_HistoryData() {
			//履歴XMLファイル
			string file = Path.Combine(Application.StartupPath,Utils._HistoryXML);

			//ファイル（history.XML）が存在すること
			if (File.Exists(file)) {
				// Read_HistoryXML sets gdtHistory to null when the file holds no table, and the
				// check below then rebuilds an empty table.
				Read_HistoryXML(file);
			} else {
				//履歴XMLが存在しない場合は、空(日付最新）で作る
				Make_NewdtHistory();
			}
			//’エラーが発生時
			if (gdtHistory == null) {
				//テーブルをクリアして、再作成
				gdtHistory = new DataTable("History");
				// The new table needs its columns before the primary key below can refer to
				// Hist_No.
				Make_NewdtHistory();
			}

			//主キー設定
			gdtHistory.PrimaryKey = new DataColumn[] { gdtHistory.Columns["Hist_No"] };
		}

		/// <summary>
		/// 履歴XML読み込み
		/// </summary>
		/// <param name="stFilePath"></param>
		private void Read_HistoryXML(string stFilePath) {

			DataSet dsHistory = new DataSet();
			// ReadXml infers the schema from the file, so values arrive as text; Hist_No, Trt_Kind
			// and Func_Kind are converted to int below and the other columns are copied as read.
			dsHistory.ReadXml(stFilePath);

			// Columns are added to gdtHistory only once the file is known to hold a table;
			// otherwise gdtHistory becomes null and Read_HistoryData builds a fresh one.
			if (dsHistory.Tables.Count > 0) {

				//DataTableの変数を初期化して作る
				Make_NewdtHistory();

				//まず、History.XMLからロードして、
				for (int i = 0;i < dsHistory.Tables[0].Rows.Count;i++) {
					// Func_Kind is converted first because it also selects the display name below.
					int fCnv_Func_Kind = STC_GLB.Cnvrt_int(0,dsHistory.Tables[0].Rows[i]["Func_Kind"].ToString());
					//読み込んだ値をDataGridViewにセットする 
					DataRow dr_Write = gdtHistory.NewRow();
					dr_Write["Hist_No"] = STC_GLB.Cnvrt_int(0,dsHistory.Tables[0].Rows[i]["Hist_No"].ToString());
					dr_Write["Trt_Kind"] = STC_GLB.Cnvrt_int(0,dsHistory.Tables[0].Rows[i]["Trt_Kind"].ToString());
					dr_Write["File_Name"] = dsHistory.Tables[0].Rows[i]["File_Name"];
					dr_Write["LC_Holder1"] = dsHistory.Tables[0].Rows[i]["LC_Holder1"];
					dr_Write["LC_Holder2"] = dsHistory.Tables[0].Rows[i]["LC_Holder2"];
					dr_Write["LC_Holder3"] = dsHistory.Tables[0].Rows[i]["LC_Holder3"];
					dr_Write["LC_Holder4"] = dsHistory.Tables[0].Rows[i]["LC_Holder4"];
					dr_Write["Update"] = dsHistory.Tables[0].Rows[i]["Update"];
					dr_Write["AblFlag"] = dsHistory.Tables[0].Rows[i]["AblFlag"];
					dr_Write["Func_Kind"] = fCnv_Func_Kind;
					dr_Write["BrNo"] = dsHistory.Tables[0].Rows[i]["BrNo"];
					// Func_Name is not read from the file but rebuilt from the code: Func_Kind 5
					// gives gs_Function[4], "OthersファイルDLL".
					dr_Write["Func_Name"] = gs_Function[fCnv_Func_Kind - 1];
					gdtHistory.Rows.Add(dr_Write);
				}
			} else {
				//ロードした履歴XMLファイルにデータがない場合、はじめから作る
				gdtHistory = null;
			}
		}

		/// <summary>
		/// History.XMLファイル作成
		/// </summary>
		private void WriteXML_File() {
			//**************************************
			//Local: History.xml
			//**************************************
			//フルパスのファイル名 
			string file = Path.Combine(Application.StartupPath,Utils._HistoryXML);
			// The whole table, disabled rows included, is written to the startup folder and then
			// copied to the DLL folder under the same name.
			gdtHistory.WriteXml(file);
			Copy_DLLFolder(file,Utils._HistoryXML);

			//**************************************
			//Local: LatestHistory.xml
			//**************************************
			CommonModule cls = new CommonModule();
			// When the returned row is null, no LatestHistory file is written and any existing one
			// is left as it is.
			DataRow dr = cls.Get_LatestHistoryFromHostHistory();
			if (dr != null) {
				file = Path.Combine(Application.StartupPath,Utils._LatestHistoryXML);
				//新規作成
				DataTable dtTmp = gdtHistory.Copy();
				dtTmp.Clear();
				DataRow dr_Write = dtTmp.NewRow();
				dr_Write["Hist_No"] = dr["Hist_No"];
				dr_Write["Trt_Kind"] = dr["Trt_Kind"];
				dr_Write["File_Name"] = dr["File_Name"];
				dr_Write["LC_Holder1"] = dr["LC_Holder1"];
				dr_Write["LC_Holder2"] = dr["LC_Holder2"];
				dr_Write["LC_Holder3"] = dr["LC_Holder3"];
				dr_Write["LC_Holder4"] = dr["LC_Holder4"];
				dr_Write["Update"] = dr["Update"];
				dr_Write["AblFlag"] = dr["AblFlag"];
				dr_Write["Func_Kind"] = dr["Func_Kind"];
				dr_Write["BrNo"] = dr["BrNo"];
				dtTmp.Rows.Add(dr_Write);

				// Handled like History.xml: the file is written to the startup folder first and
				// then copied to the DLL folder.
				dtTmp.WriteXml(file);
				Copy_DLLFolder(file,Utils._LatestHistoryXML);
			}
		}

		/// <summary>
		/// DataTableの変数を初期化して作成
		/// </summary>
		private void Make_NewdtHistory() {
			//データテーブル変数
			gdtHistory.Columns.Add("Hist_No",typeof(int));
			// These types are what Read_HistoryXML's conversions and the grid's checkbox column
			// (AblFlag as bool) expect.
			gdtHistory.Columns.Add("Trt_Kind",typeof(int));
			gdtHistory.Columns.Add("File_Name",typeof(string));
			gdtHistory.Columns.Add("LC_Holder1",typeof(string));
			gdtHistory.Columns.Add("LC_Holder2",typeof(string));
			gdtHistory.Columns.Add("LC_Holder3",typeof(string));
			gdtHistory.Columns.Add("LC_Holder4",typeof(string));
			gdtHistory.Columns.Add("Update",typeof(string));
			gdtHistory.Columns.Add("AblFlag",typeof(bool));
			gdtHistory.Columns.Add("Func_Kind",typeof(int));
			gdtHistory.Columns.Add("BrNo",typeof(int));
			gdtHistory.Columns.Add("Func_Name",typeof(string));
		}
		/// <summary>
		/// 新規の行を作る
		/// </summary>
		/// <param name="pb_Flg"></param>
		private void Add_NewHistoryData(bool pb_Flg) {
			// The row is added with only Hist_No set; callers fill the other fields afterwards
			// through the index of the last row.
			DataRow dr = gdtHistory.NewRow();
			// Numbering continues from the highest number present: with rows 1, 2 and 7 the new
			// row gets 8, and an empty table gives 1.
			int maxRec = Get_Max_HistNo() + 1; //0が数値異常
			dr["Hist_No"] = maxRec;
			// Only Add_etcInfo passes true, which makes the new row its own group number in BrNo.
			if (pb_Flg) pi_GrNo = maxRec;
			gdtHistory.Rows.Add(dr);
			if (dtGridEx.Rows.Count > 0) {
				// The new row is selected and scrolled into view; because the grid is bound and
				// unsorted, its last row is the one just added.
				dtGridEx.Rows[dtGridEx.Rows.Count - 1].Selected = true;
				dtGridEx.FirstDisplayedScrollingRowIndex = dtGridEx.Rows.Count - 1;
			}
		}

		/// <summary>
		/// 最大の履歴番号を取得
		/// </summary>
		/// <returns></returns>
		private int Get_Max_HistNo() {
			int rtnint = 0;
			DataView dv = new DataView(gdtHistory);
			// Sorting the view in descending order puts the largest Hist_No first; an empty view
			// leaves 0.
			dv.Sort = "Hist_No DESC";
			if (dv.Count > 0) {
				rtnint = STC_GLB.Cnvrt_int(0,dv[0]["Hist_No"].ToString());
			}
			return rtnint;
		}

		/// <summary>
		/// ファイルダイアログを開く
		/// </summary>
		/// <returns></returns>
		private string Select_File(string ps_Path,string ps_Filter) {
			// Returns the chosen path, or an empty string when the dialog is cancelled;
			// Select_etcFile treats "" as a cancel.
			string rtnFile = "";

			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "ファイル選択";
			dlg.InitialDirectory = ps_Path;
			dlg.Filter = ps_Filter;
			dlg.RestoreDirectory = true;

			if (dlg.ShowDialog() == DialogResult.OK) {
				rtnFile = dlg.FileName;
			}

			return rtnFile;
		}

		/// <summary>
		/// フォルダー選択ダイアログを開く
		/// </summary>
		/// <returns></returns>
		private string Select_Folder(string ps_Path) {
			// Uses the same rule: an empty string means the dialog was cancelled.
			string rtnFolder = "";

			var folderBrowserDialog = new FolderBrowserDialog();

			folderBrowserDialog.Description = "フォルダを指定してください。";
			folderBrowserDialog.SelectedPath = ps_Path;           // デフォルトのパスを指定
			folderBrowserDialog.ShowNewFolderButton = false;             // 「新規フォルダ」ボタンを表示しない
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {            // ダイアログを開く
				rtnFolder = folderBrowserDialog.SelectedPath;            // ユーザが選択したディレクトリを取得
			}
			return rtnFolder;
		}
		/// <summary>
		/// 文字列分解　stringで返す
		/// </summary>
		/// <param name="ps_File"></param>
		/// <returns></returns>
		private string[] Sepalate_Path(int pi_Kind,string ps_File,out string ps_FlName) {
			// There are always four slots, all set to "" first, so disp_txtLC can read indexes 0
			// to 3 without checking the length.
			string[] rtnWords = new string[4];
			/// Local独自：基本フォルダ{Application.StartupPath}
			string BaseFolder = Application.StartupPath;
			for (int i = 0;i < rtnWords.Length;i++) {
				rtnWords[i] = "";
			}

			//ファイル名のみを返却
			string NewFile = ps_File;
			// Removes the startup folder so that only the relative part is split.
			NewFile = NewFile.Replace(BaseFolder,"");
			string[] words = NewFile.Split(Path.DirectorySeparatorChar);
			//[0]は新しい文字列の最初がディレクトリ区切りの場合があるので、その対策）
			for (int i = 1;i < words.Length;i++) {
				words[i - 1] = words[i];
			}
			// Trace: StartupPath\A\B\C\f.txt becomes "\A\B\C\f.txt", splits to "", A, B, C, f.txt
			// and shifts to A, B, C, f.txt, f.txt; the file name f.txt is taken from the last
			// slot, which is then blanked.
			int ps_idx = words.Length - 1;
			ps_FlName = words[ps_idx];
			words[ps_idx] = "";

			if (ps_idx > 1) {
				// In the trace, the slot before the last still holds the shifted name f.txt; kind
				// 0 blanks it and returns A, B, C, "", while any other kind returns A, B, C,
				// f.txt.
				if (pi_Kind == 0) words[ps_idx - 1] = "";
				// At most four leading parts are kept and deeper folders are dropped; a file
				// directly under the startup folder gives four empty strings.
				if (ps_idx > 4) ps_idx = 4;
				for (int i = 0;i < ps_idx;i++) {
					rtnWords[i] = words[i];
				}
			}
			return rtnWords;
		}
		#region　ボタン
		/// <summary>
		/// ボタンを押した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Click(object sender,EventArgs e) {
			// Buttons 1, 3 and 4 are hidden while the action runs and shown again at the end, so a
			// second click cannot start another action in the meantime.
			Button_Visible(false);
			Button fBtn = (Button)sender;
			// The button number is taken from the digits in the control name, e.g. "button3" gives
			// 3, so renaming a button changes which case runs.
			int bIdx = STC_GLB.Cnvrt_int(0,Utils.getNumeric(fBtn.Name));
			switch (bIdx) {
				//登録
				case 1:
					Action_DO();
					break;
				//参照
				case 2:
					// -1 is not 3, so the dialog keeps the all-files filter.
					Select_etcFile(-1);
					break;
				//履歴書込
				case 3:
					// The form closes only after both history files have been written.
					WriteXML_File();
					this.Close();
					break;
				//Cancel
				case 4:
					this.Close();
					break;
				//CSV作成
				case 5:
					break;
			}
			Button_Visible(true);
		}
		/// <summary>
		/// この画面が親だったら、その画面を表示する。
		/// どの画面から呼ばれたか親フォームが成立するか不明な為
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Make_Hist_Form_FormClosing(object sender,FormClosingEventArgs e) {
			// The owner, when set, is shown again on every close path: Cancel, after writing the
			// history, and the window's own close.
			if (Owner != null) {
				Owner.Show();
			}
		}
		#endregion
		/// <summary>
		/// 機能コンボの変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox2_SelectedIndexChanged(object sender,EventArgs e) {
			// Ignored while the constructor and Load are still setting up the combos.
			if (gb_Init) return;
			// Any history number shown earlier is cleared on each change, including when Action_DO
			// resets the combo to no selection.
			txt_Hist_No.Text = "";
			if (comboBox2.SelectedItem == null) {
				return;
			} else {
				// ValueMember holds the enm_Function code set by Make_CombBox.
				int fVM = STC_GLB.Cnvrt_int(0,((DataRowView)comboBox2.SelectedItem)["ValueMember"].ToString());

				//初期化
				comboBox1.Enabled = false;
				// For every function, the holder boxes are made read-only and the browse button
				// hidden before the per-function settings below.
				PathtextBox_Control(true);
				button2.Visible = false;

				switch (fVM) {
					case (int)enm_Function.Language:
						txt_File_Name.ReadOnly = true;
						// Every function leaves the file name read-only; the return and break
						// paths end the handler in the same way.
						return; //部分的に元へ戻る
					case (int)enm_Function.LORVEVEXPrgm:
						txt_File_Name.ReadOnly = true;
						return; //部分的に元へ戻る
					case (int)enm_Function.Help:
						txt_File_Name.ReadOnly = true;
						return; //部分的に元へ戻る
					case (int)enm_Function.Licence:
						txt_File_Name.ReadOnly = true;
						return; //部分的に元へ戻る
					case (int)enm_Function.Others:
						txt_File_Name.ReadOnly = true;
						break;
					case (int)enm_Function.DeleteHist:
						//データグリッドビューを非選択に
						if (dtGridEx.SelectedRows.Count > 0) {
							int iRow = dtGridEx.SelectedRows[0].Index;
							dtGridEx.Rows[iRow].Selected = false;
						}
						// Until a row is selected again, Delete_History does nothing.
						g_dtgrvRow = null;
						MessageBox.Show("削除する履歴の行を選択して下さい。");
						txt_File_Name.ReadOnly = true;
						break;
				}
			}
		}

		#region テキスト操作
		/// <summary>
		/// グリットビューからテキストエリアへ表示
		/// </summary>
		/// <param name="pi_Trt_Kind"></param>
		/// <param name="ps_FlName"></param>
		/// <param name="ws_Local"></param>
		private void disp_txtLC(int pi_Trt_Kind,string ps_FlName,string[] ws_Local) {
			// ws_Local needs at least four entries; Sepalate_Path always returns four.
			txt_File_Name.Text = ps_FlName;
			// A negative kind leaves comboBox1 as it is.
			if (pi_Trt_Kind >= 0) {
				//処理種別名の表示：未使用項目（プログラム側に持っていて判別される）
				comboBox1.SelectedValue = pi_Trt_Kind;
			}
			txt_LC_Holder1.Text = ws_Local[0];
			txt_LC_Holder2.Text = ws_Local[1];
			txt_LC_Holder3.Text = ws_Local[2];
			txt_LC_Holder4.Text = ws_Local[3];

		}
		/// <summary>
		/// TrtKind以外の入力テキスト情報を DataTable(DataGridViewのDataSource) に移し替える
		/// テキスト入力チェックは行わない
		/// </summary>
		/// <returns></returns>
		private void txtLCtodttbl(int pi_idx) {
			// Nothing is written when comboBox1 has no selection; when it has one, comboBox2 must
			// have one too, because its value becomes Func_Kind.
			if (comboBox1.SelectedItem != null) {
				int iVM = STC_GLB.Cnvrt_int(0,((DataRowView)comboBox1.SelectedItem)["ValueMember"].ToString());
				int iVM_Cmb2 = STC_GLB.Cnvrt_int(0,((DataRowView)comboBox2.SelectedItem)["ValueMember"].ToString());
				gdtHistory.Rows[pi_idx]["Trt_Kind"] = iVM;
				gdtHistory.Rows[pi_idx]["File_Name"] = txt_File_Name.Text;
				gdtHistory.Rows[pi_idx]["LC_Holder1"] = txt_LC_Holder1.Text;
				gdtHistory.Rows[pi_idx]["LC_Holder2"] = txt_LC_Holder2.Text;
				gdtHistory.Rows[pi_idx]["LC_Holder3"] = txt_LC_Holder3.Text;
				gdtHistory.Rows[pi_idx]["LC_Holder4"] = txt_LC_Holder4.Text;
				//ファイル更新日付は登録時の日付
				gdtHistory.Rows[pi_idx]["Update"] = DateTime.Now.ToShortDateString();
				gdtHistory.Rows[pi_idx]["Func_Kind"] = iVM_Cmb2;
				//新規登録時は"有効"で登録
				gdtHistory.Rows[pi_idx]["AblFlag"] = true;
				gdtHistory.Rows[pi_idx]["BrNo"] = pi_GrNo;
			}
		}

		/// <summary>
		/// 同一ファイルがあれば無効に
		/// </summary>
		/// <returns></returns>
		private void Check_DittoData() {
			// The whole File_Name text is compared exactly, and every matching row is set to
			// disabled, even one already disabled.
			for (int i = 0;i < gdtHistory.Rows.Count;i++) {
				if (gdtHistory.Rows[i]["File_Name"].ToString() == txt_File_Name.Text) {
					gdtHistory.Rows[i]["AblFlag"] = false;
				}
			}
		}

		/// <summary>
		/// 同一ファイルがあれば無効に
		/// </summary>
		/// <returns></returns>
		private void Check_DittoData(int pi_Idx) {
			// Works on grid rows rather than table rows: every other row whose name equals the row
			// at pi_Idx is disabled, and that row keeps its own flag.
			for (int i = 0;i < dtGridEx.Rows.Count;i++) {
				if (i != pi_Idx) {
					if (dtGridEx["File_Name",i].Value.ToString() == dtGridEx["File_Name",pi_Idx].Value.ToString()) {
						dtGridEx["AblFlag",i].Value = false;
					}
				}
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// ファイルの参照
		/// </summary>
		/// <param name="pi_itemNo"></param>
		private void Select_etcFile(int pi_itemNo) {
			string fFilter = "全ファイル(*.*)|*.*";
			// Only item number 3 limits the dialog to .exe files.
			if (pi_itemNo == 3) {
				fFilter = "プログラムファイル(*.exe)|*.exe";
			}

			string rtnFile = Select_File(Application.StartupPath,fFilter);

			// A cancelled dialog clears the function selection, which in turn clears txt_Hist_No
			// through the combo's handler.
			if (rtnFile != "") {
				txt_File_Name.Text = rtnFile;
			} else {
				comboBox2.SelectedItem = null;
			}
		}

		/// <summary>
		/// 機能別に実行
		/// </summary>
		private void Action_DO() {
			// With no function selected, which is also the case after the reset at the end of each
			// run, the run button does nothing.
			if (comboBox2.SelectedIndex < 0 || comboBox2.SelectedItem == null) return;

			Cursor.Current = Utils.WaitCursol(true);

			//機能別に実行
			int fVM_Cmb2 = STC_GLB.Cnvrt_int(0,((DataRowView)comboBox2.SelectedItem)["ValueMember"].ToString());
			switch (fVM_Cmb2) {
				//言語ファイル
				case (int)enm_Function.Language:
					Do_Language();
					break;
				//ATWプログラム
				case (int)enm_Function.LORVEVEXPrgm:
					Do_LORVEVEXProgram();
					break;
				//HELP
				case (int)enm_Function.Help:
					Do_Help();
					break;
				//Licence
				case (int)enm_Function.Licence:
					Do_Licence();
					break;
				//Others
				case (int)enm_Function.Others:
					Do_Others();
					break;
				//履歴削除
				case (int)enm_Function.DeleteHist:
					Delete_History();
					break;
			}
			// Because the selection is cleared after each run, the function must be chosen again
			// before the next run, and SelectionChanged stops filling the delete fields.
			comboBox2.SelectedItem = null; //前回選択対策
			Cursor.Current = Utils.WaitCursol(false);
		}

		/// <summary>
		/// 言語ファイルDLL実行
		/// </summary>
		private void Do_Language() {
			// The package name comes from the enum names and gives "Language.DLL".
			string file = enm_Function.Language.ToString() + "." + enm_Extension.DLL.ToString();
			txt_File_Name.Text = file;

			///基本フォルダ
			string BaseFolder = Application.StartupPath;
			string PackFolder = Utils.PathCombine(new string[] { BaseFolder,"Language" });

			if (Directory.Exists(PackFolder)) {
				string[] files = { PackFolder };
				// The package is first built next to the folder, as <StartupPath>\Language.DLL,
				// and then moved into the DLL folder under the same name.
				string localFile = PackFolder + "." + enm_Extension.DLL.ToString();
				// The Language folder itself is packed; if it is missing, nothing is packed and no
				// history row is added.
				bool flag = XML.make_ZipFile(localFile,files,"","Language");

				//フォルダの移動
				Move_DLLFolder(localFile,file);
				//履歴XMLファイルにデータを登録
				Add_HistoryFile(file);
			}
		}


		/// <summary>
		/// LORVEVEXProgram部に置く DLL 固定ファイルを圧縮する
		/// Mainteフォルダーと中にあるATWProgramフォルダに LORVEVEXProgramという名前で保存される。
		/// </summary>
		private void Do_LORVEVEXProgram() {
			// Gives the package name "LORVEVEXPrgm.DLL".
			string file = enm_Function.LORVEVEXPrgm.ToString() + "." + enm_Extension.DLL.ToString();
			txt_File_Name.Text = file;

			///基本フォルダ
			string BaseFolder = Application.StartupPath;
			string[] files = new string[gs_LORVEVEXProgram.Length];

			int i = 0;
			for (; i < gs_LORVEVEXProgram.Length;i++) {
				string f = Utils.PathCombine(new string[] { BaseFolder,gs_LORVEVEXProgram[i] });
				files[i] = f;
			}
			// The listed files that this installation has (TORDADOR_FinalFunction.exe is optional).
			files = Array.FindAll(files, File.Exists);
			//圧縮処理
			string localFile = Utils.PathCombine(new string[] { BaseFolder,file });
			// The package is built in the startup folder and is moved and registered only when
			// make_ZipFile returns true.
			bool flag = XML.make_ZipFile(localFile,files,"","");
			//フォルダの移動
			if (flag) {
				Move_DLLFolder(localFile,file);
				//履歴XMLファイルにデータを登録
				Add_HistoryFile(file);
			}
		}

		/// <summary>
		/// HELPファイルを圧縮する
		/// 5つのフォルダに分散してパックする
		/// </summary>
		private void Do_Help() {
			// Creates up to five packages, Help1.DLL to Help5.DLL.
			int iMax_Fldr = 5;
			List<string> files = new List<string>();

			///基本フォルダ
			string BaseFolder = Application.StartupPath;
			string SourceFolder = Utils.PathCombine(new string[] { BaseFolder,"HELP" }); //基本フォルダより下にある（ソースフォルダ）
			// CM.Get_AllFileName collects the paths under the HELP folder into files.
			CM.Get_AllFileName(SourceFolder,ref files);
			//ファイルが少ない場合
			if (files.Count < iMax_Fldr) iMax_Fldr = 1;
			string tmpFolder = Utils.PathCombine(new string[] { BaseFolder,"tmpHelp" }); //基本フォルダより下にある（テンポラリフォルダ）

			//テンポラリフォルダが有ったら消す
			if (Directory.Exists(tmpFolder)) {
				// A temporary folder left from an earlier run is removed first, because File.Copy
				// below does not overwrite existing files.
				Directory.Delete(tmpFolder,true);
			}

			//フォルダを5コ作る
			for (int i = 0;i < iMax_Fldr;i++) {
				// Creates the folders Help1 to Help{iMax_Fldr} under tmpHelp.
				string NewFolder = Utils.PathCombine(new string[] { tmpFolder,"Help" + (i + 1).ToString() });
				//無ければ、テンポラリフォルダと分散させたフォルダを作る。
				if (!Directory.Exists(NewFolder)) {
					Directory.CreateDirectory(NewFolder);
				}
			}
			//------------------------------------------	
			//ファイルネームからコピーするフォルダを選択する
			//------------------------------------------	
			//コピー先フォルダの番号
			int iHlpFl = 0;
			//HelpファイルがたくさんあるのでiMax_Fldrで均等わりする
			int iHlpFls = files.Count / iMax_Fldr + 1;
			//同じファルダでファイルが渡った時
			int iCntFl = iHlpFls;

			string newFolder = "";
			// With 23 files, iHlpFls = 23 / 5 + 1 = 5. iCntFl starts above it, so the first file
			// opens Help1 and resets the counter to 0, the next five take counters 1 to 5, and
			// file 7 opens Help2. Each folder therefore takes iHlpFls + 1 files: Help1 to Help3
			// get 6 each, Help4 gets the last 5, and Help5 stays empty.
			for (int i = 0;i < files.Count;i++) {
				iCntFl++;
				if (iCntFl > iHlpFls) {
					iHlpFl++;
					newFolder = Utils.PathCombine(new string[] { tmpFolder,"Help" + iHlpFl.ToString() });
					iCntFl = 0;
				}
				//Helpファイルを移動
				string tmpFile = Path.GetFileName(files[i]);
				string sourceFile = files[i];
				// Only the file name is kept, so files from subfolders under HELP all land flat in
				// one folder; File.Copy throws if a file of the same name is already there.
				File.Copy(sourceFile,Utils.PathCombine(new string[] { newFolder,tmpFile }));
			}

			//------------------------------------------	
			//iMax_Fldr分
			//------------------------------------------	
			//フォルダ数分、圧縮して、
			for (int i = 0;i < iMax_Fldr;i++) {
				// Every folder from Help1 to Help{iMax_Fldr} is packed and registered, even one
				// that received no file.
				string folder = Utils.PathCombine(new string[] { tmpFolder,"Help" + (i + 1).ToString() });
				string[] folders = { folder };
				string localFile = folder + "." + enm_Extension.DLL.ToString();
				bool flag = XML.make_ZipFile(localFile,folders,"","Help" + (i + 1).ToString());
				string tmpFile = Path.GetFileName(localFile);
				// The text box holds the current package name, so Check_DittoData in
				// Add_HistoryFile disables older rows of that same Help package.
				txt_File_Name.Text = tmpFile;
				//フォルダの移動
				Move_DLLFolder(localFile,tmpFile);
				//履歴XMLファイルにデータを登録(圧縮するたび実行)
				Add_HistoryFile(tmpFile);

				// Lets the form repaint between packages.
				Application.DoEvents();
			}

			//テンポラリフォルダが有ったら消す
			Directory.Delete(tmpFolder,true);
		}

		/// <summary>
		/// Licenceファイルを圧縮する
		/// ディレクトリにある*.*
		/// </summary>
		private void Do_Licence() {
			// Gives the package name "Licence.DLL".
			string file = enm_Function.Licence.ToString() + "." + enm_Extension.DLL.ToString();
			txt_File_Name.Text = file;

			///基本フォルダ
			string BaseFolder = Application.StartupPath;
			string PackFolder = Utils.PathCombine(new string[] { BaseFolder,enm_Function.Licence.ToString() });

			// If the Licence folder is missing, nothing is packed and no row is added.
			if (Directory.Exists(PackFolder)) {
				string[] files = { PackFolder };
				string localFile = PackFolder + "." + enm_Extension.DLL.ToString();
				bool flag = XML.make_ZipFile(localFile,files,"",enm_Function.Licence.ToString());

				//フォルダの移動
				Move_DLLFolder(localFile,file);
				//履歴XMLファイルにデータを登録
				Add_HistoryFile(file);
			}
		}

		/// <summary>
		/// Othersファイルを圧縮する
		/// ディレクトリにある*.* (サブディレクトリ含まず！)
		/// 除外ファイルのため除外リスト比較する
		/// ディレクトリは無視拡張子もnullは無視
		/// </summary>
		private void Do_Others() {
			///パック名
			string file = enm_Function.Others.ToString() + "." + enm_Extension.DLL.ToString();
			// The name is set before Add_HistoryFile runs, so older "Others.DLL" rows are
			// disabled.
			txt_File_Name.Text = file;

			///対象ファイルを取得
			List<string> allFiles = CM.Get_AllFiles_Excpt_SubDir(Application.StartupPath);
			//除外ファイルを除く
			for (int i = allFiles.Count - 1;i >= 0;i--) {
				// The loop runs backward, so removing an entry does not shift the ones still to be
				// checked.
				if (Is_Except_Files_Others(allFiles[i])) {
					allFiles.Remove(allFiles[i]);
				}
			}

			///基本フォルダ
			string BaseFolder = Application.StartupPath;
			string[] files = new string[allFiles.Count];
			for (int i = 0;i < allFiles.Count;i++) {
				files[i] = allFiles[i];
			}
			string localFile = Utils.PathCombine(new string[] { BaseFolder,file });
			// The package is built in the startup folder and then moved to the DLL folder.
			bool flag = XML.make_ZipFile(localFile,files,"","");
			//フォルダの移動
			Move_DLLFolder(localFile,file);
			//履歴XMLファイルにデータを登録
			Add_HistoryFile(file);
		}

		/// <summary>
		/// otherファイルで除外するファイルか判定
		/// </summary>
		/// <param name="ps_File"></param>
		/// <returns></returns>
		private bool Is_Except_Files_Others(string ps_File) {
			bool rtnFlag = false;
			FileInfo fileInfo = new FileInfo(ps_File);
			// The name is matched exactly and case-sensitively against g_Except_Files:
			// "History.XML" is excluded, "history.xml" is not.
			int rIdx = g_Except_Files.IndexOf(fileInfo.Name);
			// Other files are excluded by extension, also case-sensitively: "tool.exe" is excluded
			// and "notes.txt" is kept.
			if (rIdx >= 0) rtnFlag = true;
			else {
				//実行ファイルの拡張子と .mdb は除外
				if (fileInfo.Extension == ".exe" ||
					fileInfo.Extension == ".mdb" ||
					fileInfo.Extension == ".pdb" ||
					fileInfo.Extension == ".manifest")
					rtnFlag = true;
			}
			return rtnFlag;
		}


		/// <summary>
		/// PCのDLLフォルダに移動する
		/// </summary>
		private void Move_DLLFolder(string ps_ZipPath,string ps_DllFile) {
			///「ＤＬＬ」フォルダのファイル名
			string newFile = Utils.PathCombine(new string[] { gs_DLLPath,ps_DllFile });
			// When the DLL folder is the startup folder the package is already in place, and
			// deleting the target would delete it.
			if (newFile == ps_ZipPath) return;
			// File.Copy without overwrite throws when the target exists, so the old package is
			// deleted first.
			if (File.Exists(newFile)) File.Delete(newFile);

			///ファイルをコピーする
			File.Copy(ps_ZipPath,newFile);
			///　ＺＩＰファイル削除
			File.Delete(ps_ZipPath);
		}

		/// <summary>
		/// PCのDLLフォルダにコピー
		/// </summary>
		private void Copy_DLLFolder(string ps_ZipPath,string ps_DllFile) {
			///「ＤＬＬ」フォルダのファイル名
			string newFile = Utils.PathCombine(new string[] { gs_DLLPath,ps_DllFile });
			if (newFile == ps_ZipPath) return; //ローカルフォルダ上にコピーしない
			// The existing target is deleted first for the same reason, since File.Copy does not
			// overwrite.
			if (File.Exists(newFile)) File.Delete(newFile);

			///ファイルをコピーする
			File.Copy(ps_ZipPath,newFile);
		}
		
		
		/// <summary>
		/// 履歴XMLファイルにデータを登録
		/// </summary>
		private void Add_HistoryFile(string ps_FileName) {
			///同一ファイルは無効にする
			Check_DittoData();

			///前行をDataTable変数に移す
			int lastIdx = gdtHistory.Rows.Count - 1;
			// Before the new row is added, the text boxes are written into the current last row,
			// but only when comboBox1 has a selection (see txtLCtodttbl).
			txtLCtodttbl(lastIdx);

			///前行から新規の行を作る
			int VM_Cmb = STC_GLB.Cnvrt_int(0,((DataRowView)comboBox2.SelectedItem)["ValueMember"].ToString());
			// false leaves pi_GrNo unchanged; this row's BrNo is set to 0 below.
			Add_NewHistoryData(false);
			lastIdx = gdtHistory.Rows.Count - 1;

			// Package rows always get Trt_Kind 1, the DLL folder as the first holder and the
			// server path as the second.
			gdtHistory.Rows[lastIdx]["Trt_Kind"] = 1;
			gdtHistory.Rows[lastIdx]["File_Name"] = ps_FileName;
			gdtHistory.Rows[lastIdx]["LC_Holder1"] = gs_DLLPath;
			gdtHistory.Rows[lastIdx]["LC_Holder2"] = Get_Server_Path(ps_FileName);
			gdtHistory.Rows[lastIdx]["LC_Holder3"] = "";
			gdtHistory.Rows[lastIdx]["LC_Holder4"] = "";
			gdtHistory.Rows[lastIdx]["Update"] = DateTime.Now.ToShortDateString();
			gdtHistory.Rows[lastIdx]["Func_Kind"] = VM_Cmb;
			gdtHistory.Rows[lastIdx]["AblFlag"] = true; //"有効"
			gdtHistory.Rows[lastIdx]["BrNo"] = 0;
			gdtHistory.Rows[lastIdx]["Func_Name"] = gs_Function[VM_Cmb - 1];

			// A second pass over the grid, now that the new row is filled, disables every other
			// row that has this package name.
			Check_DittoData(lastIdx);
		}

		/// <summary>
		/// サーバフォルダーパス名を作る
		/// </summary>
		/// <returns></returns>
		private string Get_Server_Path(string localPath) {
			// The DLL subfolder is used when none of the rules below matches.
			string afterPath = p_FTP.pathDLL;
			string fileName = Path.GetFileName(localPath);
			//ファイル名に対して、フォルダー名をつける
			if (fileName.Substring(0,4) == enm_Function.Help.ToString()) {
				//Help
				afterPath = p_FTP.pathHELP;
			} else if (Path.GetExtension(fileName) == "." + enm_Extension.MDB.ToString()) {
				//mdb
				afterPath = p_FTP.pathMDB;
			} else if (Path.GetExtension(fileName) == "." + enm_Extension.DLL.ToString()){
				//*.DLL
				if (Path.GetFileNameWithoutExtension(fileName) == p_FTP.pathImage) {
					//Image
					afterPath = p_FTP.pathImage;
				} else {
					//DLL
					afterPath = p_FTP.pathDLL;
				}
			}

			///ホストＰＣの設定機能を使う
			string retPath = Utils._HostPath + p_FTP.pathPRG + p_FTP.DirSepa + afterPath + p_FTP.DirSepa + fileName;

			// The result is _HostPath + pathPRG + separator + chosen folder + separator + file
			// name. "Help2.DLL" takes pathHELP because its first four characters are "Help", and a
			// .DLL whose base name equals p_FTP.pathImage takes pathImage.
			return retPath;
		}
		/// <summary>
		/// 入力情報を　gridview本体(DataTable)に持っていかせる
		/// </summary>
		private void Add_etcInfo() {
			///テキストが無ければ、終了
			if (IsTextBoxBlank()) return;

			///同一ファイルは無効にする
			Check_DittoData();
			///前行から新規の行を作る
			Add_NewHistoryData(true);
			// The new row is filled from the text boxes, with BrNo set to its own Hist_No.
			int lastIdx = gdtHistory.Rows.Count - 1;
			txtLCtodttbl(lastIdx);
		}
		/// <summary>
		/// 機能で履歴の削除が選択された場合の動作
		/// 削除するための特別措置
		/// </summary>
		private void Delete_History() {

			//DataTable内の対象行を削除
			if (g_dtgrvRow == null) return; //５秒ルール
			// The row is looked up by its primary key Hist_No from txt_Hist_No, which
			// Display_txtHistory filled from the selected row.
			DataRow dr = gdtHistory.Rows.Find(txt_Hist_No.Text);
			string msg;
			if (dr != null) {
				// Enabled rows are refused, so a row must first be unchecked in the grid.
				if (Convert.ToBoolean(dr["AblFlag"])) {
					msg = "「有効」データは削除できません。。";
					Utils.ShowErrorMessage(msg);
					return;
				} else {
					// Delete marks the row as deleted, which removes it from the bound grid's
					// view.
					dr.Delete();
				}
				
			}
		}
		/// <summary>
		/// テキストボックスのすべてに入力がなければ、true
		/// </summary>
		/// <returns></returns>
		private bool IsTextBoxBlank() {
			bool rtnFlag = true;
			if (txt_File_Name.Text.Trim() != "") {
				rtnFlag = false;
			} else {
				// Checks boxes 1 to 4, matching the txt_LC_Holder controls.
				for (int i = 1;i < 5;i++) {
					if (textBox(i).Text.Trim() != "") {
						rtnFlag = false;
						break;
					}
				}
			}
			return rtnFlag;
		}
		/// <summary>
		/// パスのテキストボックス　コントロール
		/// </summary>
		/// <param name="pb_Flg"></param>
		private void PathtextBox_Control(bool pb_Flg) {
			// true makes all four holder boxes read-only.
			for (int i = 1;i < 5;i++) {
				textBox(i).ReadOnly = pb_Flg;
			}
		}

		/// <summary>
		/// テキストボックスコントロール
		/// </summary>
		/// <param name="pi_Idx"></param>
		/// <returns></returns>
		private TextBox textBox(int pi_Idx) {
			// Searches child controls recursively by name and takes the first match; only numbers
			// 1 to 4 exist, and any other number finds nothing, so indexing [0] throws.
			return (TextBox)this.Controls.Find(String.Format("txt_LC_Holder{0}",pi_Idx),true)[0];
		}
		#endregion メソッド
		#region データグリドビュー操作

		/// <summary>
		/// 履歴削除の場合、データグリッドビューの行選択をテキストフィールドへ表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtGridEx_SelectionChanged(object sender,EventArgs e) {
			//0a:0s なぜかnullが発生している
			if (comboBox2.SelectedItem != null) {
				// The grid selection is copied into the text boxes only while the delete function
				// is chosen.
				int fVM_Cmb2 = STC_GLB.Cnvrt_int(0,((DataRowView)comboBox2.SelectedItem)["ValueMember"].ToString());
				if (fVM_Cmb2 == (int)enm_Function.DeleteHist) { //履歴削除
					Display_txtHistory();
				}
			}
		}

		/// <summary>
		/// Locationコンボを使うための処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtGridEx_CurrentCellDirtyStateChanged(object sender,EventArgs e) {
			//  もし現在のセルがコンボボックスのセルなら 
			if (dtGridEx.CurrentCellAddress.X == 1 && dtGridEx.IsCurrentCellDirty) {
				//CommitEditionをコール
				dtGridEx.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// グリットを選択
		/// </summary>
		private void Display_txtHistory() {
			//選択行を取得して、テキストボックスに行番号を表示
			if (dtGridEx.SelectedRows.Count > 0) {
				// Stored as the guard that Delete_History checks.
				g_dtgrvRow = dtGridEx.SelectedRows[0];
				txt_Hist_No.Text = dtGridEx.SelectedRows[0].Cells["Hist_No"].Value.ToString();
				//選択行をテキストエリアに表示する
				txt_File_Name.Text = dtGridEx.SelectedRows[0].Cells["File_Name"].Value.ToString();
			} else {//5秒ルール
			}
		}
		#endregion データグリッド操作

		#region ボタン表示操作
		/// <summary>
		/// ボタンの動作中は、ボタンを表示されない様に制御する
		/// </summary>
		/// <param name="pb_Flg"></param>
		private void Button_Visible(bool pb_Flg) {
			// button2 and button5 are left as they are.
			button1.Visible = pb_Flg;
			button3.Visible = pb_Flg;
			button4.Visible = pb_Flg;
		}
		#endregion
	}
}
