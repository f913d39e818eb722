/*
 * Collects the heating design inputs for a project, runs a heat pump capacity calculation and lets
 * the user pick one of the resulting equipment combinations. Cascading combos narrow the choices
 * (zone, then type, then series, then power supply; tank volume, then tank type). Each combo keeps
 * its value member in a gs_ field. The OK button validates the inputs and drives one
 * LORVEVEX_Capacity instance through four ordered steps. The resulting total table is split by
 * NGFlg into two grid views. Selecting an OK row draws the chart, fills the result labels, works
 * out the balance point and writes the choice back. The choice goes into the shared row
 * Utils._dtLORVEVEXInfo.Rows[0]. On the first activation that same row is read back to restore the
 * screen and rerun the calculation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;

// ReSharper disable once CheckNamespace
namespace TalnoNex
{
	public partial class Solution_Form : LORVEVEX_Base_Form
	{
		/// <summary>画面表示用単位換算器</summary>
		private readonly UnitConversion UC = new UnitConversion();
		/// <summary>
		/// Used only to write the localized column headers of both grids.
		/// </summary>
		private readonly CommonModule CM = new CommonModule();
		/// <summary>
		/// Used after a combination is chosen, to drop controller rows that do not belong to the
		/// chosen outdoor unit.
		/// </summary>
		private readonly DataAccess_Module DA = new DataAccess_Module();
		/// <summary>
		/// One calculator kept for the whole form, so the input properties and result tables set by
		/// one call are still there for the next call in OK_Button.
		/// </summary>
		private readonly LORVEVEX_Capacity LORVEVEX = new LORVEVEX_Capacity();
		/// <summary>外気温度別の暖房能力</summary>
		private DataTable gdt_HP_HCapa = new DataTable();
		/// <summary>追加熱源の暖房能力</summary>
		private DataTable gdt_AddnalHCapa = new DataTable();
		/// <summary>総合能力table</summary>
		private DataTable gdt_TotalCapa = new DataTable();
		/// <summary>DGV表示用Flug</summary>
		private bool wb_InitFlg = false;
		/// <summary>タイプID</summary>
		private string gs_Type_ID = "";
		/// <summary>シリーズID</summary>
		private string gs_Series_ID = "";
		/// <summary>
		/// Value member of the selected comb_PS item, passed to Get_M_Outdoor and saved in the
		/// project row as "PS".
		/// </summary>
		private string gs_PS = "";
		/// <summary>
		/// ID of the row selected in the OK grid. It stays empty until a row is selected, and while
		/// it is empty set_LORVEVEX_ID writes nothing.
		/// </summary>
		private string gs_LORVEVEX_ID = "";
		/// <summary>
		/// Zone temperature bound from Get_Zone_MinMax, kept as text. It is read by
		/// make_HeatingLoad, by the chart's X axis minimum and by the balance point label.
		/// </summary>
		private string gs_Outside_TempMin = "";
		private string gs_Outside_TempMax = "";
		/// <summary>
		/// Value member of the selected zone, the first filter for the type, series and power
		/// supply combos and the zone handed to the calculator and to the required capacity dialog.
		/// </summary>
		private string gs_Climate_Zone = "";
		/// <summary>
		/// Views over gdt_TotalCapa with NGFlg 0 and 1. Both are null until the first OK run, so
		/// Load binds the grids to null.
		/// </summary>
		private DataView g_dtV_OK = null;
		private DataView g_dtV_NG = null;
		/// <summary>
		/// Rows of gdt_HP_HCapa for one combination, used as the chart's data source after their x*
		/// columns are filled with display-unit values.
		/// </summary>
		private DataView gdtV_Heat;
		/// <summary>
		/// Selected tank volume value member, used with the tank type as the key for Get_M_Tank.
		/// </summary>
		private string gs_Tank_Volume = "";
		/// <summary>
		/// gs_TankID is the tank picked now and gs_prvTankID the tank read from the saved project,
		/// so TankOption_Control can take the old tank's options out before adding the new ones.
		/// </summary>
		private string gs_TankID = "";
		private string gs_prvTankID = "";
		/// <summary>
		/// Emitter kind, 1 until restored or chosen. It is written into the project row and decides
		/// the input limits of nmTextBox4.
		/// </summary>
		private int gi_EmitterKind = 1;
		private bool gb_IsMonoblocType = false;

		/// <summary>
		/// Handlers are attached here in code, after InitializeComponent has created the controls
		/// they refer to.
		/// </summary>
		public Solution_Form()
		{
			InitializeComponent();
			Load += Solution_Form_Load;
			Activated += Solution_Form_Activated;
			comb_Type.SelectedIndexChanged += comb_Type_SelectedIndexChanged;
			comb_Series.SelectedIndexChanged += comb_Series_SelectedIndexChanged;
			comb_PS.SelectedIndexChanged += comb_PS_SelectedIndexChanged;
			comboVolume.SelectedIndexChanged += comboVolume_SelectedIndexChanged;
			comboTankType.SelectedIndexChanged += comboTankType_SelectedIndexChanged;
			combo_Emitter.SelectedIndexChanged += combo_Emitter_SelectedIndexChanged;
			comb_Zone.SelectedIndexChanged += comb_Zone_SelectedIndexChanged;
			// Both the Yes and No radios share one handler, so the tank panel follows whichever of
			// the pair changes.
			RadioBtn(3).CheckedChanged += RadioBtx34_CheckedChanged;
			RadioBtn(4).CheckedChanged += RadioBtx34_CheckedChanged;
			button1.Click += button_Click;
			button2.Click += button_Click;
			dataGridViewEx1.SelectionChanged += dataGridViewEx1_SelectionChanged;
			dataGridViewEx2.Click += dataGridViewEx2_Click;
			// Index 3 is skipped because only nmTextBox1, 2 and 4 exist; NumericTextBox(3) would
			// find no control and indexing the empty result would throw.
			for (int ii = 1; ii <= 4; ii++)
			{
				if (ii != 3)
				{
					NumericTextBox(ii).AfterInput += nmTextBox_AfterInput;
					// Validated runs after the box's own Validating check, which
					// NumericTextBoxFormat selects as the check timing.
					NumericTextBox(ii).Validated += nmTextBox_Validated;
				}
			}
		}

		/// <summary>
		/// Solution event
		/// NGのSolutionを表示したとき、絞り込みのメッセージを表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void dataGridViewEx2_Click(object sender, EventArgs e)
		{
			// Clicking anywhere in the NG grid shows a fixed localized message in the status
			// strip; it does not depend on the row clicked.
			string ls_Message = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(329);
			ClsSTC_GLB.STC_GLB.StsStrp_NG(stsStrip, ls_Message);
		}
		
		private void tabPage1_DoubleClick(object sender, EventArgs e)
		{
			string ls_path = @"C:\temp\Cahart1.bmp";
			c1Chart1.SaveImage(ls_path, ImageFormat.Bmp);
		}

		/// <summary>
		/// 入力項目からフォーカスが外れた際のロジック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void nmTextBox_Validated(object sender, EventArgs e)
		{
			// The cast holds because this handler is attached only to NmTextBox controls in the
			// constructor.
			NmTextBox lnm_Textbx = (NmTextBox)sender;
			Check_FTTempHiLow(lnm_Textbx);
		}

		/// <summary>
		/// 入力項目からフォーカスが外れた際の警告表示ロジック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void nmTextBox_AfterInput(object sender, EventArgs e)
		{
			// Utils._errorMessage is shared static state set outside this form; a non-empty value
			// is shown as an error, otherwise the strip is reset.
			if (Utils._errorMessage != "")
			{
				ClsSTC_GLB.STC_GLB.StsStrp_NG(stsStrip, Utils._errorMessage);
			}
			else ClsSTC_GLB.STC_GLB.initStsStrp(stsStrip);
		}

		/// <summary>
		/// Selecting an OK row redraws the chart, refreshes the result labels, keeps the chosen
		/// result row and stores the LORVEVEX ID.
		/// </summary>
		void dataGridViewEx1_SelectionChanged(object sender, EventArgs e)
		{
			// The event can also fire with no row selected, for example when the DataSource is
			// replaced, so every read below needs a selected row.
			if (dataGridViewEx1.SelectedRows.Count > 0)
			{
				// The LORVEVEX_ID column is hidden but bound, so it can always be read from the
				// selected row.
				gs_LORVEVEX_ID = dataGridViewEx1.SelectedRows[0].Cells["LORVEVEX_ID"].Value.ToString();
				// Draws the chosen combination's curves before the labels, which read the same
				// gdt_HP_HCapa table.
				Draw_Graph(gs_LORVEVEX_ID);
				disp_Heating_Result(); //2016/09/05
				Keeping_TotalCapa();
				set_LORVEVEX_ID();
			}
			// The status strip is cleared whether or not a row was selected.
			ClsSTC_GLB.STC_GLB.initStsStrp(stsStrip);
		}

		/// <summary>
		/// 過去機種使用/最新機種使用チェックボックスチェックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			DataGridView_VisibleColumn(this.dataGridViewEx1);
			DataGridView_VisibleColumn(this.dataGridViewEx2);
		}

		/// <summary>
		/// 給湯使用項目イベント(有ならばパネル表示、無ならばパネル非表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioBtx34_CheckedChanged(object sender, EventArgs e)
		{
			// Yes (radio 3) shows the tank volume and type panel; No hides it, and
			// set_LORVEVEXInfo then saves DHW 0 with TankID 0.
			if (RadioBtn(3).Checked)
			{
				groupBox6.Visible = true;
			}
			else
			{
				groupBox6.Visible = false;
			}
		}

		/// <summary>
		/// solution画面からtank機器の追加オプションの入力機器に接続数を反映する
		/// 採用する際、X-Tankを使用する場合は機器リストの＋１のみ
		/// </summary>
		private void TankOption_Control()
		{
			// With No selected, only the previous tank's options are removed. With Yes and a
			// changed tank, the old tank's options are removed and the new ones added. With Yes
			// and the same tank, the options are added again. An empty or "0" ID makes either call
			// return at once, so a project with no earlier tank only adds.
			if (radioButton4.Checked)
			{
				set_TankOptionNos(-1, gs_prvTankID);
			}
			else
			{
				if (gs_TankID != gs_prvTankID)
				{
					set_TankOptionNos(-1, gs_prvTankID);
					set_TankOptionNos(1, gs_TankID);
				}
				else
					set_TankOptionNos(1, gs_TankID);
			}
		}
		/// <summary>
		/// 採用パターン入力画面にタンク追加オプションの細さ部品を件数加算する
		/// </summary>
		/// <param name="pi_Kind">1:追加、-1:削除</param>
		/// <param name="ps_TankID"></param>
		private void set_TankOptionNos(int pi_Kind, string ps_TankID)
		{
			// Empty and "0" both mean no tank, matching the 0 that set_LORVEVEXInfo saves when DHW
			// is off.
			if (ps_TankID == "" || ps_TankID == "0") return;
			// Rows.Find below needs this table to carry a primary key on the controller ID.
			DataTable ldt_Controllers = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_D_Controllers();
			// Clone copies only the schema, so ldt_newController starts as an empty table with the
			// same columns.
			DataTable ldt_newController = ldt_Controllers.Clone();
			ldt_newController.Clear();

			DataTable ldt_TankOption = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Tank_AddOption(ps_TankID);
			// Each add-option row of the tank names one controller ID. The ID is converted with
			// Cnvrt_int before it is looked up.
			for (int ii = 0; ii < ldt_TankOption.Rows.Count; ii++)
			{
				int li_CntrllrID = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ldt_TankOption.Rows[ii]["CntrllrID"].ToString());
				DataRow ldr_Controller = ldt_Controllers.Rows.Find(li_CntrllrID);
				// Removal deletes a controller only when a row for it already exists.
				if (pi_Kind == -1)
				{
					if (ldr_Controller != null)
					{
						ClsSTC_GLB.STC_GLB.mgo_Dba.Del_D_Controllers(li_CntrllrID.ToString());
					}
				}
				else if (pi_Kind == 1)
				{
					// Each option adds a row with count 1, and the whole ldt_newController table
					// is passed to UpIns_D_Controllers on every pass. With two options, the first
					// call sends one row and the second sends both.
					ldr_Controller = ldt_newController.NewRow();
					ldr_Controller["CntrllrID"] = li_CntrllrID;
					ldr_Controller["CntrllrNos"] = 1;
					ldt_newController.Rows.Add(ldr_Controller);
					ClsSTC_GLB.STC_GLB.mgo_Dba.UpIns_D_Controllers(ldt_newController);
				}
			}
		}

		/// <summary>
		/// ボタンイベントイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Click(object sender, EventArgs e)
		{
			// Both buttons share this handler, so the branch is chosen by the control's Name;
			// renaming either button in the designer changes which case runs.
			Button lbtn_Ctrl = (Button)sender;
			string name = lbtn_Ctrl.Name;

			switch (name)
			{
				case "button1":
					// The required capacity dialog gets the current zone. Only an OK result copies
					// its value into nmTextBox2. The form is disposed by hand because ShowDialog
					// does not dispose it on close.
					RequiredCapa_Form lfm_RequreCapa = new RequiredCapa_Form();
					lfm_RequreCapa.Climate_Zone = gs_Climate_Zone;
					if (lfm_RequreCapa.ShowDialog() == DialogResult.OK)
					{
						nmTextBox2.Text = lfm_RequreCapa.Req_Capa;
					}
					lfm_RequreCapa.Dispose();
					break;
				case "button2":
					// The wait cursor covers the whole calculation. set_LORVEVEXInfo runs after
					// OK_Button even when Check_InputData returned false, so the inputs are saved
					// either way.
					Cursor.Current = Utils.WaitCursol(true);
					OK_Button();
					set_LORVEVEXInfo();
					Cursor.Current = Utils.WaitCursol(false);
					break;
				default:
					break;
			}
		}

		private void OK_Button()
		{
			// When validation fails nothing is recalculated, and both grids keep their previous
			// contents.
			if (Check_InputData())
			{
				// Order matters: heating load, then per-unit capacity, then running load, then the
				// solution table, because each LORVEVEX step reads what the previous one built.
				reset_Heating_Result();
				make_HeatingLoad();
				Calc_HP_HCapacity();
				Calc_RunningLoad();
				ClsSTC_GLB.STC_GLB.mgo_Dba.Del_T_HP_AddCCapa();
				Make_SolutionTable();

				// Both views sit over the same table. Only the OK view is sorted, by the
				// preference order from make_Sort_String.
				g_dtV_OK = new DataView(gdt_TotalCapa);
				g_dtV_OK.RowFilter = "NGFlg = 0";
				g_dtV_OK.Sort = make_Sort_String();
				dataGridViewEx1.DataSource = g_dtV_OK;
				DataGridView_VisibleColumn(dataGridViewEx1);

				g_dtV_NG = new DataView(gdt_TotalCapa);
				g_dtV_NG.RowFilter = "NGFlg = 1";
				dataGridViewEx2.DataSource = g_dtV_NG;
				DataGridView_VisibleColumn(dataGridViewEx2);
				// Menu availability depends on whether any OK combination exists, so this must
				// come after g_dtV_OK is built.
				All_MenuButton();

				// With no OK rows, nothing will be selected, so the chart is bound to the rows
				// with LORVEVEX_ID 0 in place of the curves of the last selection.
				if (g_dtV_OK.Count == 0)
				{
					Draw_Graph("0");
				}
			}
		}

		/// <summary>
		/// Reads Sort_Order from the first preference row. In each three-digit code, 1 stands for
		/// xEnCus_H descending, 2 for xEnCus_C descending and 3 for EnCost_H ascending, in the
		/// written order. For example, "231" gives "xEnCus_C Desc, EnCost_H, xEnCus_H Desc". Any
		/// other value keeps the SCOP-based order.
		/// </summary>
		private string make_Sort_String()
		{
			string ls_SortOrder = "SCOP Desc, SpCap_H Desc, EnCost_H";
			switch (Utils._dtPrefernce.Rows[0]["Sort_Order"].ToString())
			{
				case "213":
					ls_SortOrder = "xEnCus_C Desc, xEnCus_H Desc, EnCost_H";
					break;
				case "231":
					ls_SortOrder = "xEnCus_C Desc, EnCost_H, xEnCus_H Desc";
					break;
				case "123":
					ls_SortOrder = "xEnCus_H Desc, xEnCus_C Desc, EnCost_H";
					break;
				case "132":
					ls_SortOrder = "xEnCus_H Desc, EnCost_H, xEnCus_C Desc";
					break;
				case "321":
					ls_SortOrder = "EnCost_H, xEnCus_C Desc, xEnCus_H Desc";
					break;
				case "312":
					ls_SortOrder = "EnCost_H, xEnCus_H Desc, xEnCus_C Desc";
					break;
				default:
					break;
			}
			return ls_SortOrder;
		}

		/// <summary>
		/// 採用後のメニュー使用可否設定
		/// </summary>
		private void All_MenuButton()
		{
			// Entries from index 3 to the end of Utils._displayStatus become 1 when at least one
			// OK combination exists and 0 otherwise. The menu buttons are then recoloured for
			// display 2.
			int n = 1;
			if (g_dtV_OK.Count == 0) n = 0;
			for (int ii = 3; ii < Utils._displayStatus.Length; ii++)
			{Utils._displayStatus[ii] = n;}

			ChangeMenuBtnBackColor(2);
		}

		/// <summary>
		/// Form初期処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Solution_Form_Load(object sender, EventArgs e)
		{
			// Set here and cleared on the first Activated, so the saved project is restored once
			// and the emitter handler ignores the changes made while restoring.
			wb_InitFlg = true;
			gb_IsMonoblocType = false;
			//label15, lbl_COP大型ヒートポンプ化されるまで、非表示
			label15.Visible = false;
			lbl_COP.Visible = false;
			// nmTextBox4 cannot be typed into, so its value only comes from the saved project or
			// the series default.
			nmTextBox4.ReadOnly = true;

			// DisplayNo selects this screen's entries in the language map, the grid headers and
			// the menu colouring.
			DisplayNo = 2;
			//--advice
			button1.BackgroundImage = Properties.Resources.btn_advice;
			button1.BackgroundImageLayout = ImageLayout.Stretch;

			//画面ラベル設定
			disp_Controls_Caption();
			disp_Special_Label();
			//数値入力項目フォーマット設定
			NumericTextBoxFormat();
			//単位ラベル項目フォーマット設定
			UnitLabel();
			//メニューボタン背景色反映
			ChangeMenuBtnBackColor(2);
			//初期コンボボックス表示データ作成

			string[] ps_Param = { "" };
			// Filling the zone combo starts the cascade: its handler fills the type combo, whose
			// handler fills the series combo, which fills the power supply combo.
			ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(this.comb_Zone, 13, ps_Param);
			//計算結果項目初期化
			reset_Heating_Result();
			//DHW情報初期表示
			ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(comboVolume, 7, ps_Param);
			//エミッター初期表示
			ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(combo_Emitter, 12, ps_Param);
			ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(combo_FTH_High, 14, ps_Param);
			//グラフ表示設定
			Chart_Format();
			//グリッド表示設定
			DGV_format(dataGridViewEx1, g_dtV_OK);
			//グリッドヘッダ表示設定
			this.CM.set_dtg_Indr_Header(DisplayNo, 12, dataGridViewEx1);
			//互換表示グリッド表示設定
			DGV_format(dataGridViewEx2, g_dtV_NG);
			// Headers are written after DGV_format because they need the columns it creates.
			this.CM.set_dtg_Indr_Header(DisplayNo, 12, dataGridViewEx2);
		}

		/// <summary>
		/// アクティブイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Solution_Form_Activated(object sender, EventArgs e)
		{
			// Activated fires every time the form gains focus; the flag limits the restore to the
			// first activation after Load.
			if (wb_InitFlg)
			{
				// DoEvents lets pending window messages, such as painting, be handled before the
				// database work of the restore.
				System.Windows.Forms.Application.DoEvents();
				//画面初期表示項目設定
				Disp_LORVEVEXInfo();
				// The flag is cleared before the explicit call so the handler's check passes and
				// the restored emitter is written and applied to nmTextBox4 once.
				wb_InitFlg = false;
				combo_Emitter_SelectedIndexChanged(combo_Emitter, System.EventArgs.Empty);
			}
			wb_InitFlg = false;
		}

		/// <summary>
		/// 電源選択コンボイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void comb_PS_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast relies on Make_CombBox binding rows that have a "ValueMember" column; the
			// same holds for every combo read this way below.
			if (comb_PS.SelectedIndex >= 0)
			{
				gs_PS = ((System.Data.DataRowView)comb_PS.SelectedItem)["ValueMember"].ToString();
			}
		}

		/// <summary>
		/// シリーズコンボボックスイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comb_Series_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comb_Series.SelectedIndex >= 0)
			{
				// Changing the series refills the power supply combo, filtered by zone, type,
				// series and the Brand preference.
				gs_Series_ID = ((System.Data.DataRowView)comb_Series.SelectedItem)["ValueMember"].ToString();
				//電源システム作成
				string[] ps_Param = { gs_Climate_Zone, gs_Type_ID, gs_Series_ID, Utils._dtPrefernce.Rows[0]["Brand"].ToString() };
				ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(comb_PS, 5, ps_Param);
			}
		}

		/// <summary>
		/// 気候ゾーンコンボイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comb_Zone_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comb_Zone.SelectedIndex >= 0)
			{
				// A new zone refills the type combo and reloads the zone's two temperatures; index
				// 0 is stored as the minimum and index 1 as the maximum.
				gs_Climate_Zone = ((System.Data.DataRowView)comb_Zone.SelectedItem)["ValueMember"].ToString();
				//System Typeコンボボックス作成
				string[] ps_Param = { gs_Climate_Zone, Utils._dtPrefernce.Rows[0]["Brand"].ToString() };
				ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(comb_Type, 3, ps_Param);
				double[] ld_Zone_MinMax = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Zone_MinMax(gs_Climate_Zone);
				gs_Outside_TempMin = ld_Zone_MinMax[0].ToString();
				gs_Outside_TempMax = ld_Zone_MinMax[1].ToString();
			}
		}
		/// <summary>
		/// タイプコンボイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comb_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comb_Type.SelectedIndex >= 0)
			{
				// A new type refills the series combo and then applies the type's DHW rule through
				// Protect_DHW.
				gs_Type_ID = ((System.Data.DataRowView)comb_Type.SelectedItem)["ValueMember"].ToString();
				//Series typeコンボボックス作成
				string[] ps_Param = { gs_Climate_Zone, gs_Type_ID, Utils._dtPrefernce.Rows[0]["Brand"].ToString() };
				ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(comb_Series, 4, ps_Param);
				Protect_DHW();
			}
		}
		/// <summary>
		/// 往温度コンボイベント
		/// </summary>
		/// <returns></returns>
		private string get_FlowHotWator_High()
		{
			// Returns an empty string when no high flow temperature is selected; callers pass it
			// on as is.
			string ls_FTH_High = "";
			if (combo_FTH_High.SelectedIndex >= 0)
			{
				ls_FTH_High = ((System.Data.DataRowView)combo_FTH_High.SelectedItem)["ValueMember"].ToString();
			}
			return ls_FTH_High;
		}
		/// <summary>
		/// LORVEVEXInfo_Tableに調整後タンクIDでタンク情報を保管する 
		/// </summary>
		private void Disp_DHW()
		{
			// A non-numeric saved TankID, such as an empty field, leaves the tank combos as they
			// are.
			if (ClsSTC_GLB.STC_GLB.Isnumeric(Utils._dtLORVEVEXInfo.Rows[0]["TankID"].ToString()))
			{
				DataTable ldt_Tank = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Tank(Utils._dtLORVEVEXInfo.Rows[0]["TankID"].ToString());
				//m2 protect
				if (ldt_Tank.Rows.Count > 0)
				{
					// Volume is set before type because selecting a volume refills comboTankType,
					// which would wipe a type chosen earlier.
					comboVolume.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldt_Tank.Rows[0]["Tank_Volume"].ToString());
					comboTankType.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ldt_Tank.Rows[0]["TankType"].ToString());
				}
			}
		}
		/// <summary>
		/// 暖房専用タイプを選択した際は給湯なし
		/// </summary>
		private void Protect_DHW()
		{
			// The type's DHW column set to 1 forces No and locks the whole hot water group; any
			// other value unlocks it. If the type is not found, the group keeps its current state.
			DataTable ldt_Tank = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Type(gs_Type_ID);
			if (ldt_Tank.Rows.Count > 0)
			{
				//m2 protect
				if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ldt_Tank.Rows[0]["DHW"].ToString()) == 1)
				{
					radioButton4.Checked = true;
					groupBox2.Enabled = false;
				}
				else
				{
					groupBox2.Enabled = true;
				}
			}
		}
		/// <summary>
		/// タンク容量コンボイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboVolume_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboVolume.SelectedIndex >= 0)
			{
				// A new volume refills the tank type combo with the types offered for that volume.
				gs_Tank_Volume = ((System.Data.DataRowView)comboVolume.SelectedItem)["ValueMember"].ToString();
				string[] ps_Param = { gs_Tank_Volume };
				ClsSTC_GLB.STC_GLB.mgo_Dba.Make_CombBox(comboTankType, 6, ps_Param);
			}
		}
		/// <summary>
		/// タンクタイプコンボイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboTankType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboTankType.SelectedIndex >= 0)
			{
				// Tank type and volume together pick the tank. The first matching row gives the
				// ID. The Brand preference picks the name column: 0 gives TankName_F, 1 gives
				// TankName_G, and any other value gives TankName_X. With no match, gs_TankID and
				// the label keep their earlier values.
				string ls_TankType = ((System.Data.DataRowView)comboTankType.SelectedItem)["ValueMember"].ToString();
				DataTable ldt_M_Tank = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Tank(ls_TankType, gs_Tank_Volume);
				if (ldt_M_Tank.Rows.Count > 0)
				{
					gs_TankID = ldt_M_Tank.Rows[0]["TankID"].ToString();
					string ls_Tankname = "";
					if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 0)
					{
						ls_Tankname = ldt_M_Tank.Rows[0]["TankName_F"].ToString();
					}
					else if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 1)
					{
						ls_Tankname = ldt_M_Tank.Rows[0]["TankName_G"].ToString();
					}
					else
					{
						ls_Tankname = ldt_M_Tank.Rows[0]["TankName_X"].ToString();
					}
					lbl_TankModel.Text = ls_Tankname;
				}
			}
		}

		/// <summary>
		/// エミッター設定変更イベント(エミッター数値項目は同じであるが
		/// 桁数表示設定やマイナス入力可否を再設定する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void combo_Emitter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored during initial restore so that the saved emitter is not written back before
			// Disp_LORVEVEXInfo finishes.
			if (!wb_InitFlg)
			{
				if (combo_Emitter.SelectedIndex >= 0)
				{
					// The emitter is written into the project row at once, not only on OK, and the
					// limits of nmTextBox4 are reset for the new kind.
					gi_EmitterKind = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((System.Data.DataRowView)combo_Emitter.SelectedItem)["ValueMember"].ToString());
					Utils._dtLORVEVEXInfo.Rows[0]["Emitter"] = gi_EmitterKind;
					NumericTextBoxFormatatEmitterChange(gi_EmitterKind);
				}
			}
		}
		/// <summary>
		/// Form終了時のグラフをUtils.Chart_Hに静的な画面として保存し
		/// 物件検索時にイメージデータから復活させて印刷できうるように設定
		/// </summary>
		public void FormClosingProsess()
		{
			// Keeps the current chart as a bitmap in Utils._Chart_H, so it has to be called while
			// c1Chart1 still exists.
			Utils._Chart_H = c1Chart1.GetImage(System.Drawing.Imaging.ImageFormat.Bmp);
		}
		/// <summary>
		/// 画面表示時の初期情報表示
		/// </summary>
		private void Disp_LORVEVEXInfo()
		{
			// A saved LORVEVEX_ID of 0 means no combination was ever chosen, so defaults are shown
			// instead of the saved inputs.
			if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString()) == 0)
				disp_default_Solution();
			else
			{
				// Values are set in cascade order, zone, type, series and power supply, because
				// each selection fills the next combo. A later value set before its list exists
				// would not be found.
				radioButton1.Checked = true;
				int li_No = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Climate_Zone"].ToString());
				comb_Zone.SelectedValue = li_No;
				// A zero Type_ID or Series_ID leaves that combo at whatever the cascade selected.
				if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"].ToString()) != 0)
				{
					comb_Type.SelectedValue = Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"].ToString();
				}
				if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Series_ID"].ToString()) != 0)
				{
					comb_Series.SelectedValue = Utils._dtLORVEVEXInfo.Rows[0]["Series_ID"].ToString();
				}
				if (Utils._dtLORVEVEXInfo.Rows[0]["PS"].ToString() != "")
				{
					comb_PS.SelectedValue = Utils._dtLORVEVEXInfo.Rows[0]["PS"].ToString();
				}
				// With saved DHW "1" the old tank ID is remembered, so a later change of tank can
				// first remove that tank's options.
				if (Utils._dtLORVEVEXInfo.Rows[0]["DHW"].ToString() == "1")
				{
					radioButton3.Checked = true;
					gs_prvTankID = Utils._dtLORVEVEXInfo.Rows[0]["TankID"].ToString();
					Disp_DHW();
				}
				else
				{
					gs_prvTankID = "";
					radioButton4.Checked = true;
				}
				// Saved values are in standard units and are shown through the UC Act conversions;
				// set_LORVEVEXInfo applies the matching Std conversions when saving.
				NumericTextBox(1).Text = UC.CnvertActSurface(ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["Surface"].ToString()));
				NumericTextBox(2).Text = UC.CnvertActCapacity(ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["ReqHC"].ToString()));
				gi_EmitterKind = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Emitter"].ToString());
				// This selection does not reach the emitter handler's body yet, because wb_InitFlg
				// is still set during the restore.
				combo_Emitter.SelectedValue = gi_EmitterKind; //2016/09/30
				NumericTextBox(4).Text = UC.CnvertActTemperature(ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["FTH_Low"].ToString()));
				combo_FTH_High.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["FTH_High"].ToString());
				// A saved high flow temperature that is not in the list leaves SelectedValue null,
				// so the series default is used instead (55 when the series is not found).
				if (combo_FTH_High.SelectedValue == null)
				{
					combo_FTH_High.SelectedValue = Get_Default_FlowHighTemp(gs_Series_ID);
				}
				// The restore ends by rerunning the calculation and reselecting the saved
				// combination.
				Select_ATWIDatDataGView();
			}
		}

		/// <summary>
		/// OptionChoiceからのATW_IDで追加選択をグリッドに反映する
		/// </summary>
		private void Select_ATWIDatDataGView()
		{
			// The OK button path reruns the calculation and saves the restored inputs again. Then
			// each OK grid row whose hidden ID equals the saved one gets its OutDR_Name cell made
			// current. With full-row selection this selects the row and raises SelectionChanged.
			// NG rows are not searched.
			int li_ATWID = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString());
			if (li_ATWID > 0)
			{
				button_Click(button2, EventArgs.Empty);
				for (int ii = 0; ii < dataGridViewEx1.Rows.Count; ii++)
				{
					if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dataGridViewEx1.Rows[ii].Cells["LORVEVEX_ID"].Value.ToString()) == li_ATWID)
					{
						dataGridViewEx1.CurrentCell = dataGridViewEx1.Rows[ii].Cells["OutDR_Name"];
					}
				}
			}
		}

		/// <summary>
		/// Area_Tanswer_Table →　LORVEVEXInfo_TableにSolution_Tableに設定項目の情報を移動する
		/// </summary>
		private void disp_default_Solution()
		{
			// Defaults are filled only when no type has been saved either. A project with a saved
			// type but no combination keeps the controls as the cascade left them.
			if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"].ToString()) == 0)
			{
				//system_typeにStandardがセットされているか
				radioButton1.Checked = true;
				//zone は確定データを表示
				int li_No = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Climate_Zone"].ToString());
				// The zone comes from the project even here, so the type combo is filled for it.
				comb_Zone.SelectedValue = li_No;
				radioButton4.Checked = true;//無
				//enittter
				if (combo_Emitter != null) combo_Emitter.SelectedValue = 1;//default F.C.U
				//データベースから規定値データを取得
				DataTable ldt_Town = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Town(Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString(), Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString());
				// Surface and required capacity defaults come from the project's town row; without
				// a town row both boxes stay as they are.
				if (ldt_Town.Rows.Count > 0)
				{
					NumericTextBox(1).Text = UC.CnvertActSurface(ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldt_Town.Rows[0]["Surface"].ToString()));
					NumericTextBox(2).Text = UC.CnvertActCapacity(ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldt_Town.Rows[0]["ReqHC"].ToString()));
				}
				// gs_Series_ID holds whatever series the cascade selected by now. If no series row
				// comes back, nmTextBox4 and the high flow temperature stay unset.
				DataTable ldt_Series = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Series(gs_Series_ID);
				if (ldt_Series.Rows.Count > 0)
				{
					NumericTextBox(4).Text = UC.CnvertActTemperature(ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldt_Series.Rows[0]["ErpFTH_Low"].ToString()));
					combo_FTH_High.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldt_Series.Rows[0]["ErpFTH_High"].ToString());
				}
				// The kind is read back from the combo after selecting 1, not taken from the saved
				// row.
				gi_EmitterKind = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((System.Data.DataRowView)combo_Emitter.SelectedItem)["ValueMember"].ToString());
			}
		}

		/// <summary>
		/// LORVEVEX_Tableにソリューション設定値をセットする
		/// </summary>
		private void set_LORVEVEXInfo()
		{
			// Application is always saved as 0. The fields below hold the current inputs in
			// standard units.
			Utils._dtLORVEVEXInfo.Rows[0]["Application"] = 0;
			Utils._dtLORVEVEXInfo.Rows[0]["Climate_Zone"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, gs_Climate_Zone);
			Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, gs_Type_ID);
			Utils._dtLORVEVEXInfo.Rows[0]["Series_ID"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, gs_Series_ID);
			Utils._dtLORVEVEXInfo.Rows[0]["PS"] = gs_PS;
			// With No, TankID is saved as 0, which set_TankOptionNos treats as no tank.
			if (RadioBtn(3).Checked)
			{
				Utils._dtLORVEVEXInfo.Rows[0]["DHW"] = 1;
				Utils._dtLORVEVEXInfo.Rows[0]["TankID"] = gs_TankID;
			}
			else
			{
				Utils._dtLORVEVEXInfo.Rows[0]["DHW"] = 0;
				Utils._dtLORVEVEXInfo.Rows[0]["TankID"] = 0;
			}
			// Runs after TankID is written, and set_LORVEVEX_ID below calls it again once a combination
			// is chosen.
			TankOption_Control();

			// Display-unit text is converted back to standard units, the reverse of the Act
			// conversions used when restoring.
			Utils._dtLORVEVEXInfo.Rows[0]["Surface"] = UC.CnvertStdSurface(NumericTextBox(1).Text);
			Utils._dtLORVEVEXInfo.Rows[0]["ReqHC"] = UC.CnvertStdCapacity(NumericTextBox(2).Text);
			Utils._dtLORVEVEXInfo.Rows[0]["ReqTC"] = System.DBNull.Value;
			Utils._dtLORVEVEXInfo.Rows[0]["Emitter"] = gi_EmitterKind;
			Utils._dtLORVEVEXInfo.Rows[0]["FTH_Low"] = UC.CnvertStdTemperature(NumericTextBox(4).Text);
			Utils._dtLORVEVEXInfo.Rows[0]["FTH_High"] = UC.CnvertStdTemperature(get_FlowHotWator_High());
			// Fields this form has no inputs for are cleared to DBNull on every save.
			Utils._dtLORVEVEXInfo.Rows[0]["FTC_Low"] = System.DBNull.Value;
			Utils._dtLORVEVEXInfo.Rows[0]["FTC_High"] = System.DBNull.Value;
			// Runs last so the chosen combination, if any, is stored along with the inputs.
			set_LORVEVEX_ID();
		}
		/// <summary>
		/// 選択・採用物件番号をATWInfo_Tableに保管する
		/// </summary>
		private void set_LORVEVEX_ID()
		{
			// No combination has been chosen yet, so the project keeps its previous LORVEVEX ID.
			if (gs_LORVEVEX_ID == "") return;
			// The saved ID is converted with Cnvrt_int, so it is stored as a number.
			Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, gs_LORVEVEX_ID);
			// The combination row supplies the outdoor and hydraulic unit IDs saved with the
			// project.
			DataTable ldt_LORVEVEX = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_LORVEVEXComb(gs_LORVEVEX_ID);
			if (ldt_LORVEVEX.Rows.Count > 0)
			{
				// Tank options are applied again whenever a combination is stored, including from
				// a grid selection.
				TankOption_Control();
				Utils._dtLORVEVEXInfo.Rows[0]["Outdoor_ID"] = ldt_LORVEVEX.Rows[0]["Outdoor_ID"];
				Utils._dtLORVEVEXInfo.Rows[0]["Hydraulic_ID"] = ldt_LORVEVEX.Rows[0]["Hydraulic_ID"];
				// Uses the outdoor ID just written, so it must stay after the assignment above.
				DA.Delete_Controller_NotTatched_Outdoor(Utils._dtLORVEVEXInfo.Rows[0]["Outdoor_ID"].ToString());
			}
		}
		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns></returns>
		private bool Check_InputData()
		{
			// Boxes are checked in order 1, 2, 4. The first empty one gets a message and the
			// focus, and false is returned. A missing high flow temperature is not rejected but
			// replaced by the series default.
			bool lb_Chk = true;
			string ls_Message = "";
			if (NumericTextBox(1).Text.Trim() == "")
			{
				ls_Message = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(149);
				Utils.ShowErrorMessage(ErrorMessageType.EmptyInputValue, ls_Message);
				NumericTextBox(1).Focus();
				return false;
			}
			else if (NumericTextBox(2).Text.Trim() == "")
			{
				ls_Message = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(152);
				Utils.ShowErrorMessage(ErrorMessageType.EmptyInputValue, ls_Message);
				NumericTextBox(2).Focus();
				return false;
			}
			else if (NumericTextBox(4).Text.Trim() == "")
			{
				ls_Message = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(153);
				Utils.ShowErrorMessage(ErrorMessageType.EmptyInputValue, ls_Message);
				NumericTextBox(4).Focus();
				return false;
			}
			if (combo_FTH_High.SelectedValue == null)
			{
				combo_FTH_High.SelectedValue = Get_Default_FlowHighTemp(gs_Series_ID);
			}
			return lb_Chk;
		}

		/// <summary>
		/// 暖房負荷動作時間の算出
		/// </summary>
		private void make_HeatingLoad()
		{
			// The calculator's inputs are the zone's minimum temperature, the typed required
			// capacity, the high and low flow temperatures, and the ZLH_Temp preference; all are
			// passed as text.
			LORVEVEX.Outside_TempMin = gs_Outside_TempMin;
			LORVEVEX.ReqiredHCapa = NumericTextBox(2).Text;
			LORVEVEX.WaterTempMax = get_FlowHotWator_High();
			LORVEVEX.WaterTempMin = NumericTextBox(4).Text;
			LORVEVEX.ZeroLoad_Outside_Temp_H = Utils._dtPrefernce.Rows[0]["ZLH_Temp"].ToString();
			LORVEVEX.Make_HeatingLoad_Capa();
			// The load table is also published as shared static state outside this form.
			Utils._dtHeatingLoad = LORVEVEX.HeatingLoadTable;
		}

		/// <summary>
		/// 選択したシステム構成で暖房能力テーブルを作成する
		/// </summary>
		private void Calc_HP_HCapacity()
		{
			// Cleared first so the loop starts a new table rather than adding to the previous
			// run's rows.
			LORVEVEX.HP_HcapaTbl = null;
			DataTable ldt_Out_Unit = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Outdoor(gs_Type_ID, gs_Series_ID, gs_PS, Utils._dtPrefernce.Rows[0]["Brand"].ToString());
			//室外機レコードでの運転時間を保管
			foreach (DataRow ldr in ldt_Out_Unit.Rows)
			{
				// Each outdoor unit uses the Min table builder when its MinTbl_H is 1 and the
				// other builder otherwise. Both get the unit's Outdoor_ID and LORVEVEX_ID.
				if (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ldr["MinTbl_H"].ToString()) == 1)
					LORVEVEX.Make_HP_HCapaTable_Min(ldr["Outdoor_ID"].ToString(), ldr["LORVEVEX_ID"].ToString());
				else
					LORVEVEX.Make_HP_HCapaTable(ldr["Outdoor_ID"].ToString(), ldr["LORVEVEX_ID"].ToString());
			}
			gdt_HP_HCapa = LORVEVEX.HP_HcapaTbl;
		}

		/// <summary>
		/// コンバーションH運転動作時間
		/// </summary>
		private void Calc_RunningLoad()
		{
			// The zone must be set before Calc_RunningLoad is called.
			LORVEVEX.Climate_Zone = gs_Climate_Zone;
			LORVEVEX.Calc_RunningLoad();
			gdt_AddnalHCapa = LORVEVEX.Addtional_HCapacity;
		}

		/// <summary>
		/// 組み合わせ毎計算最終結果登録
		/// </summary>
		private void Make_SolutionTable()
		{
			LORVEVEX.Make_SolutionTable();
			gdt_TotalCapa = LORVEVEX.TotalCapacity;
		}

		/// <summary>
		/// 計算結果データグリッドビューで選択した機器の暖房計算結果を表示
		/// </summary>
		private void disp_Heating_Result()
		{
			// Reads hidden cells of the selected row by column name: HP_H and BHU percentages,
			// Ht_Load energy and xSpCap_H capacity. Renaming those columns in DGV_format breaks
			// this.
			lbl_Hur.Text = dataGridViewEx1.SelectedRows[0].Cells["HP_H"].Value.ToString() + "% / " + dataGridViewEx1.SelectedRows[0].Cells["BHU"].Value.ToString() + "%";
			double ld_HT_Load = ClsSTC_GLB.STC_GLB.Cnvrt_Double(dataGridViewEx1.SelectedRows[0].Cells["Ht_Load"].Value.ToString());
			lbl_ENG.Text = UC.CnvertActEnergy(ld_HT_Load) + " " + UC.get_dspUnitEnergy();
			//2016/09/11
			lbl_CAP.Text = NumericTextBox(2).Text + " " + UC.get_dspUnitCapa() + " / " + dataGridViewEx1.SelectedRows[0].Cells["xSpCap_H"].Value.ToString() + " " + UC.get_dspUnitCapa();
			double[] lda_BalancePoint = get_ReqCapaVsHPCapa();
			// Shows the balance temperature and capacity against the zone minimum. With a balance
			// point of -6.6 and 6.68 and a minimum of -10, the label reads "-6.6 <temp unit>(6.68
			// <capa unit>) /-10 <temp unit>", each value converted to display units.
			lbl_point.Text = UC.CnvertActTemperature(lda_BalancePoint[0]) + " " + UC.get_dspUnitTemp() + "(" + UC.CnvertActCapacity(lda_BalancePoint[1]) + " " + UC.get_dspUnitCapa() + ") /" + UC.CnvertActTemperature(ClsSTC_GLB.STC_GLB.Cnvrt_Double(gs_Outside_TempMin)) + " " + UC.get_dspUnitTemp();
			// The unconverted balance values are kept in a shared static array for use outside
			// this form.
			Utils._BalanceVal[0] = lda_BalancePoint[0];
			Utils._BalanceVal[1] = lda_BalancePoint[1];
		}

		/// <summary>
		/// 選択したソリューション結果レコードを保存
		/// </summary>
		private void Keeping_TotalCapa()
		{
			// ldt and gdt_TotalCapa are the same table, so the primary key is set on the result
			// table itself so that Rows.Find works on LORVEVEX_ID.
			DataTable ldt = gdt_TotalCapa;
			// Setting PrimaryKey needs LORVEVEX_ID values to be unique in the result table,
			// because a duplicate makes the assignment throw. Find returns null when the ID is not
			// in the table.
			DataColumn[] dca;
			dca = new DataColumn[] { gdt_TotalCapa.Columns["LORVEVEX_ID"] };
			ldt.PrimaryKey = dca;
			Utils._dtRowTotalCapa = gdt_TotalCapa.Rows.Find(gs_LORVEVEX_ID);
		}
		/// <summary>
		/// 能力計算結果をリセットする
		/// </summary>
		private void reset_Heating_Result()
		{
			// lbl_COP is cleared as well, although Load keeps it hidden.
			lbl_COP.Text = "";
			lbl_ENG.Text = "";
			lbl_Hur.Text = "";
			lbl_CAP.Text = "";
			lbl_point.Text = "";
		}
		/// <summary>
		/// 暖房機器能力-暖房負荷だけ高い外気温度と温度と機器能力を求める
		/// </summary>
		/// <returns></returns>
		private double[] get_ReqCapaVsHPCapa()
		{
			// Takes the selected combination's rows by ascending OutTemp and looks at load minus
			// heat pump capacity. If the coldest row is already at or below zero, that row is the
			// balance point. Otherwise the first pair where the difference is exactly zero, or
			// goes from positive to negative, decides it, and the crossing is refined by
			// get_ReqCapaVsHPCapa_Detail. When the last row is reached first, it is used. An empty
			// view returns {0, 0}.
			double[] lda_BalancePoint = { 0, 0 };
			DataView ldtV_HPCapa = new DataView(gdt_HP_HCapa);
			ldtV_HPCapa.RowFilter = string.Format("LORVEVEX_ID = {0}", Utils.StringAdd(gs_LORVEVEX_ID));
			ldtV_HPCapa.Sort = "OutTemp";

			for (int ii = 0; ii < ldtV_HPCapa.Count; ii++)
			{
				double ld_HLoadMHPC = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HLoad"].ToString()) - ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HCapa"].ToString());
				if (ii == 0)
				{
					if (ld_HLoadMHPC <= 0)
					{
						// Index 0 is the balance value for temperature and index 1 for capacity,
						// here the load at that row.
						lda_BalancePoint[0] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["OutTemp"].ToString());
						lda_BalancePoint[1] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HLoad"].ToString());
						break;
					}
				}
				if ((ii + 1) < ldtV_HPCapa.Count)
				{
					double ld_HLoadMHPC2 = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["HLoad"].ToString()) - ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["HCapa"].ToString());
					if (ld_HLoadMHPC == 0)
					{
						lda_BalancePoint[0] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["OutTemp"].ToString());
						lda_BalancePoint[1] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HLoad"].ToString());
						break;
					}
					if (ld_HLoadMHPC2 == 0)
					{
						lda_BalancePoint[0] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["OutTemp"].ToString());
						lda_BalancePoint[1] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["HLoad"].ToString());
						break;
					}
					// Example: rows at -10 (load 8, capacity 6, difference 2) and -5 (load 6,
					// capacity 7, difference -1) hit this case and are refined between -10 and -5.
					if (ld_HLoadMHPC > 0 && ld_HLoadMHPC2 < 0)
					{
						lda_BalancePoint = get_ReqCapaVsHPCapa_Detail(
							ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["OutTemp"].ToString()),
							ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["OutTemp"].ToString()),
							ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HLoad"].ToString()),
							ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["HLoad"].ToString()),
							ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HCapa"].ToString()),
							ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii + 1]["HCapa"].ToString()));
						break;
					}
				}
				else
				{
					lda_BalancePoint[0] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["OutTemp"].ToString());
					lda_BalancePoint[1] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldtV_HPCapa[ii]["HLoad"].ToString());
					break;
				}
			}
			return lda_BalancePoint;
		}
		/// <summary>
		/// 0.1度刻みで温度差の大きい値の4点ずつの値をサンプル）
		/// </summary>
		/// <param name="pd_OutTemp0"></param>
		/// <param name="pd_OutTemp1"></param>
		/// <param name="pd_HLoad0"></param>
		/// <param name="pd_HLoad1"></param>
		/// <param name="pd_HCapa0"></param>
		/// <param name="pd_HCapa1"></param>
		/// <returns></returns>
		private double[] get_ReqCapaVsHPCapa_Detail(double pd_OutTemp0, double pd_OutTemp1, double pd_HLoad0, double pd_HLoad1, double pd_HCapa0, double pd_HCapa1)
		{
			// Steps from the lower temperature plus 0.1 up to, but not including, the upper one.
			// It returns the first step where load is at or below capacity. If LineApproximation
			// gives the straight line through the end points, the -10/-5 example first qualifies
			// at -6.6, with load 6.64 and capacity 6.68. If no step qualifies, {0, 0} is returned.
			double[] lda_BalancePoint = { 0, 0 };
			double ld_Temp;
			double ld_UnitTemp = 0.1;
			for (ld_Temp = pd_OutTemp0 + ld_UnitTemp; ld_Temp < pd_OutTemp1; ld_Temp += ld_UnitTemp)
			{
				double ld_HLoadMHPC = ClsSTC_GLB.STC_GLB.LineApproximation(pd_OutTemp0, pd_OutTemp1, pd_HLoad0, pd_HLoad1, ld_Temp);
				double ld_HLoadMHPC2 = ClsSTC_GLB.STC_GLB.LineApproximation(pd_OutTemp0, pd_OutTemp1, pd_HCapa0, pd_HCapa1, ld_Temp);
				if (ld_HLoadMHPC <= ld_HLoadMHPC2)
				{
					// Repeatedly adding 0.1 builds up binary rounding error, so the temperature is
					// rounded to one decimal before it is stored.
					lda_BalancePoint[0] = Utils.RoundNumber(ld_Temp, 1);
					lda_BalancePoint[1] = UC.formatstdDegitDouble(enm_Preference.enm_Capacity, ld_HLoadMHPC2);
					break;
				}
			}
			return lda_BalancePoint;
		}

		private void DGV_format(DataGridViewEx p_dtgView, DataView pdtV)
		{
			// Both grids use single full-row selection. The OK grid shows the selected row in a
			// highlight colour; the NG grid keeps its normal background, so its selection is not
			// visible.
			p_dtgView.MultiSelect = false;
			if (p_dtgView == dataGridViewEx1)
			{
				p_dtgView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				p_dtgView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 153);
				p_dtgView.DefaultCellStyle.SelectionForeColor = Color.Black;
				//2016/09/06
				p_dtgView.AutoFocusOut = false;
			}
			else
			{
				p_dtgView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				p_dtgView.DefaultCellStyle.SelectionBackColor = p_dtgView.DefaultCellStyle.BackColor;
				p_dtgView.DefaultCellStyle.SelectionForeColor = Color.Black;
			}
			p_dtgView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			p_dtgView.AllowUserToResizeColumns = true;

			// Columns are added by hand and bound through DataPropertyName. Their Names are the
			// keys read by the selection code and the sort string, so they must match the result
			// table's column names.
			DataGridViewTextBoxColumn tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "LORVEVEX_ID";
			tbCol.Name = "LORVEVEX_ID";
			tbCol.HeaderText = "ID";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			tbCol.ReadOnly = true;
			tbCol.Visible = false;
			tbCol.Width = 20;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "OutDR_Name";
			tbCol.Name = "OutDR_Name";
			tbCol.HeaderText = "Outdoor";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			tbCol.ReadOnly = true;
			tbCol.Width = 80;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "INDR_Name";
			tbCol.Name = "INDR_Name";
			tbCol.HeaderText = "Indoor";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			tbCol.ReadOnly = true;
			tbCol.Width = 80;
			p_dtgView.Columns.Add(tbCol);

			// Empty header texts are filled when Load calls CM.set_dtg_Indr_Header after this
			// method.
			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "AnEER";
			tbCol.Name = "AnEER";
			tbCol.HeaderText = "";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			tbCol.ReadOnly = true;
			tbCol.Width = 130;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "xEnCus_C";
			tbCol.Name = "xEnCus_C";
			tbCol.HeaderText = "";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			tbCol.Width = 130;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "xEnCus_H";
			tbCol.Name = "xEnCus_H";
			tbCol.HeaderText = "";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			tbCol.Width = 95;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "EnCost_H";
			tbCol.Name = "EnCost_H";
			tbCol.HeaderText = "";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			tbCol.Width = 95;
			p_dtgView.Columns.Add(tbCol);

			// Hidden, but disp_Heating_Result reads its value from the selected row.
			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "HP_H";
			tbCol.Name = "HP_H";
			tbCol.HeaderText = "";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 130;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "BHU";
			tbCol.Name = "BHU";
			tbCol.HeaderText = "";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 130;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "xSpCap_H";
			tbCol.Name = "xSpCap_H";
			tbCol.HeaderText = "H SpCap\n("+UC.get_dspUnitCapa() + ")";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 80;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "SCOP";
			tbCol.Name = "SCOP";
			tbCol.HeaderText = "SCOP";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 70;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "HP_C";
			tbCol.Name = "HP_C";
			tbCol.HeaderText = "C %HP";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 70;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "EnCost_C";
			tbCol.Name = "EnCost_C";
			tbCol.HeaderText = "C EnCost\n("+UC.CurrentCurrency() + ")";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible =false;
			tbCol.Width = 80;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "xSpCap_C";
			tbCol.Name = "xSpCap_C";
			tbCol.HeaderText = "C SpCap\n("+UC.get_dspUnitCapa() + ")";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 80;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "Ht_Load";
			tbCol.Name = "Ht_Load";
			tbCol.HeaderText = "Ht_Load";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 50;
			p_dtgView.Columns.Add(tbCol);

			tbCol = new DataGridViewTextBoxColumn();
			tbCol.DataPropertyName = "Hter_Hr";
			tbCol.Name = "Hter_Hr";
			tbCol.HeaderText = "Hter_Hr";
			tbCol.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
			tbCol.ReadOnly = true;
			//2016/09/05ヘッダ部にて裏計算値を表示するヘッダ高さをセットするため非表示に設定
			tbCol.Visible = false;
			tbCol.Width = 50;
			p_dtgView.Columns.Add(tbCol);

			// Programmatic sort mode stops header clicks from re-sorting, so the preference order
			// set on the view stays.
			foreach (DataGridViewColumn col in p_dtgView.Columns)
				col.SortMode = DataGridViewColumnSortMode.Programmatic;

			// pdtV is null on the first call from Load, so the grid starts empty.
			p_dtgView.DataSource = pdtV;
		}

		private void DataGridView_VisibleColumn(DataGridViewEx p_dtgView)
		{
		}

		private void Chart_Format()
		{
			// Expects the chart's saved PropBag to define at least four series in the first chart
			// group; cds[0] to cds[3] are styled here and bound in DataBind2Chart.
			c1Chart1.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
			c1Chart1.ChartGroups[0].Stacked = false;
			c1Chart1.ChartGroups[0].Use3D = false;

			C1.Win.C1Chart.ChartDataSeriesCollection cds = c1Chart1.ChartGroups[0].ChartData.SeriesList;
			cds[0].FitType = C1.Win.C1Chart.FitTypeEnum.Line;
			cds[0].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
			cds[0].LineStyle.Color = Color.FromArgb(217, 0, 0);
			cds[0].LineStyle.Thickness = 2;
			cds[0].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;

			cds[1].FitType = C1.Win.C1Chart.FitTypeEnum.Line;
			cds[1].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
			cds[1].LineStyle.Color = Color.FromArgb(255, 147, 38);
			cds[1].LineStyle.Thickness = 2;
			cds[1].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;

			cds[2].FitType = C1.Win.C1Chart.FitTypeEnum.Line;
			cds[2].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
			cds[2].LineStyle.Color = Color.FromArgb(255, 255, 0);
			cds[2].LineStyle.Thickness = 2;
			cds[2].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;

			cds[3].FitType = C1.Win.C1Chart.FitTypeEnum.Line;
			cds[3].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
			cds[3].LineStyle.Color = Color.FromArgb(191, 0, 255);
			cds[3].LineStyle.Thickness = 2;
			cds[3].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
			//2016/09/11
			int li = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, (Utils._dtPrefernce.Rows[0][Utils._strPref[3]]).ToString());
			c1Chart1.ChartArea.AxisX.Text = (ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(127) + "(" + Utils.Get_stringUnit(3, li) + ")");
			li = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, (Utils._dtPrefernce.Rows[0][Utils._strPref[6]]).ToString());
			c1Chart1.ChartArea.AxisY.Text = (ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(27) + "(" + Utils.Get_stringUnit(6, li) + ")");
			c1Chart1.Legend.Visible = true;
			c1Chart1.Legend.Compass = C1.Win.C1Chart.CompassEnum.South;
			cds[0].Label = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(145);
			cds[1].Label = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(146);
			cds[2].Label = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(147);
			cds[3].Label = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(148);
		}

		private void Draw_Graph(string ps_LORVEVEX_ID)
		{
			// The ID goes into the filter text as is, so it must be numeric text.
			gdtV_Heat = new DataView(gdt_HP_HCapa);
			gdtV_Heat.RowFilter = string.Format("LORVEVEX_ID = {0}", ps_LORVEVEX_ID);
			//2016/09/04 現在の単位へ変換を行う
			Cnvert_Current_unit(ref gdtV_Heat);
			DataBind2Chart();
		}

		/// <summary>
		/// Writes converted values into the x* columns of the underlying table rows. The source
		/// columns stay in standard units, so drawing the same combination again does not convert
		/// twice.
		/// </summary>
		private void Cnvert_Current_unit(ref DataView p_dtView)
		{
			double ld_Val;

			for (int ii = 0; ii < p_dtView.Count; ii++)
			{
				ld_Val = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActTemperature(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["OutTemp"].ToString())));
				p_dtView[ii]["xOutTemp"] = ld_Val;
				ld_Val = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActCapacity(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["HLoad"].ToString())));
				p_dtView[ii]["xHLoad"] = ld_Val;
				ld_Val = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActCapacity(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["HCapa"].ToString())));
				p_dtView[ii]["xHCapa"] = ld_Val;
				ld_Val = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActCapacity(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["SystemCapa"].ToString())));
				p_dtView[ii]["xSystemCapa"] = ld_Val;
				ld_Val = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActCapacity(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["HeaterCapa"].ToString())));
				p_dtView[ii]["xHeaterCapa"] = ld_Val;
			}
		}

		private void DataBind2Chart()
		{
			c1Chart1.DataSource = gdtV_Heat;

			// The X axis runs from the zone minimum to the ZLH_Temp preference, both in display
			// units. The major step is the whole part of the span divided by 5: -10 to 16 gives 26
			// / 5 = 5.2, so 5. A span under 5 gives a step of 0.
			double ld_xMin = ClsSTC_GLB.STC_GLB.Cnvrt_Double(gs_Outside_TempMin);
			ld_xMin = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActTemperature(ld_xMin));
			double ld_xMax = ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["ZLH_Temp"].ToString());
			ld_xMax = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActTemperature(ld_xMax));
			c1Chart1.ChartArea.AxisX.Max = ld_xMax;
			c1Chart1.ChartArea.AxisX.Min = ld_xMin;
			double ld = ((int)((ld_xMax - ld_xMin) / 5));
			c1Chart1.ChartArea.AxisX.UnitMajor = ld;

			// Two is added to the largest value in standard units before conversion. The Y step is
			// the whole part of a quarter of the top: a largest value of 8 gives 10 and a step of
			// 2.
			double ld_yMax = ClsSTC_GLB.STC_GLB.Cnvrt_Double(UC.CnvertActCapacity(get_MaxCapa(gdtV_Heat) + 2));
			c1Chart1.ChartArea.AxisY.Max = ld_yMax;
			c1Chart1.ChartArea.AxisY.Min = 0;
			ld = ((int)(ld_yMax / 4));
			c1Chart1.ChartArea.AxisY.UnitMajor = ld;

			// Series 0 to 3 plot load, heat pump capacity, heater capacity and system capacity
			// against the converted outside temperature.
			C1.Win.C1Chart.ChartDataSeriesCollection cds = c1Chart1.ChartGroups[0].ChartData.SeriesList;
			cds[0].X.DataField = "xOutTemp";
			cds[0].Y.DataField = "xHLoad";
			cds[1].X.DataField = "xOutTemp";
			cds[1].Y.DataField = "xHCapa";
			cds[2].X.DataField = "xOutTemp";
			cds[2].Y.DataField = "xHeaterCapa";
			cds[3].X.DataField = "xOutTemp";
			cds[3].Y.DataField = "xSystemCapa";
		}

		private double get_MaxCapa(DataView p_dtView)
		{
			// Only HLoad, HCapa and SystemCapa set the maximum; an empty view gives 0, so the Y
			// axis tops out at the converted value of 2.
			double ld_Capa = 0;
			for (int ii = 0; ii < p_dtView.Count; ii++)
			{
				double ld = ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["HLoad"].ToString());
				if (ld_Capa < ld) ld_Capa = ld;
				ld = ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["HCapa"].ToString());
				if (ld_Capa < ld) ld_Capa = ld;
				ld = ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtView[ii]["SystemCapa"].ToString());
				if (ld_Capa < ld) ld_Capa = ld;
			}
			return ld_Capa;
		}

		private void NumericTextBoxFormat()
		{
			// Each remaining box gets digit count, decimals and range from its unit preference.
			// Integer checking applies when there are no decimals; otherwise decimal input with
			// minus signs is allowed.
			NmTxtDigit NmTxtFmt = new NmTxtDigit(2, 2);
			for (int ii = 1; ii <= 4; ii++)
			{
				if (ii != 3)
				{
					switch (ii)
					{
						case 1:
							NmTxtFmt.Do_DigitFormat(enm_Preference.enm_Surface, 0, ii);
							break;
						case 2:
							NmTxtFmt.Do_DigitFormat(enm_Preference.enm_Capacity, 0, ii);
							break;
						case 4:
							NmTxtFmt.Do_DigitFormat(enm_Preference.enm_Temperature, 0, ii);
							break;
					}
					NumericTextBox(ii).MaxLength = NmTxtFmt.MaxLength;
					NumericTextBox(ii).DecimalPlace = NmTxtFmt.decimalDigit;
					NumericTextBox(ii).MaxValue = NmTxtFmt.maxVal;
					NumericTextBox(ii).MinValue = NmTxtFmt.minVal;
					NumericTextBox(ii).UsedLimit = true;
					if (NmTxtFmt.decimalDigit == 0)
					{
						NumericTextBox(ii).CheckedKind = NmTextBox.InputCheckedKind.Integer;
					}
					else
					{
						NumericTextBox(ii).CheckedKind = NmTextBox.InputCheckedKind.Decimal;
						NumericTextBox(ii).AllowMinus = true;
					}
					// Checks run on Validating, which comes before the Validated handler wired in
					// the constructor.
					NumericTextBox(ii).CheckedTiming = NmTextBox.InputCheckedTiming.Validating;
				}
			}
		}

		private void NumericTextBoxFormatatEmitterChange(int pi_Emitter_Kind)
		{
			// Only nmTextBox4 is reformatted, with limits depending on the emitter kind; the check
			// timing set at load is kept.
			int li_Emitter_Kind = pi_Emitter_Kind;
			int li_DecMaxLen = 3;

			NmTxtDigit NmTxtFmt = new NmTxtDigit(2, li_DecMaxLen);
			for (int ii = 4; ii <= 4; ii++)
			{
				NmTxtFmt.Do_DigitFormat(enm_Preference.enm_Temperature, li_Emitter_Kind, ii);
				NumericTextBox(ii).MaxLength = NmTxtFmt.MaxLength;
				NumericTextBox(ii).DecimalPlace = NmTxtFmt.decimalDigit;
				NumericTextBox(ii).MaxValue = NmTxtFmt.maxVal;
				NumericTextBox(ii).MinValue = NmTxtFmt.minVal;
				NumericTextBox(ii).UsedLimit = true;
				if (NmTxtFmt.decimalDigit == 0)
				{
					NumericTextBox(ii).CheckedKind = NmTextBox.InputCheckedKind.Integer;
				}
				else
				{
					NumericTextBox(ii).CheckedKind = NmTextBox.InputCheckedKind.Decimal;
					NumericTextBox(ii).AllowMinus = true;
				}
			}
		}

		private void UnitLabel()
		{
			// unitLabel1 gets surface units, unitLabel2 capacity units and unitLabel4 temperature
			// units.
			enm_Preference e_Pref = enm_Preference.enm_Capacity;
			int li_subindx = 0;

			for (int ii = 1; ii <= 4; ii++)
			{
				if (ii != 3)
				{
					switch (ii)
					{
						case 1:
							e_Pref = enm_Preference.enm_Surface;
							li_subindx = 0;
							break;
						case 2:
						case 3:
							e_Pref = enm_Preference.enm_Capacity;
							li_subindx = 0;
							break;
						case 4:
							e_Pref = enm_Preference.enm_Temperature;
							li_subindx = 0;
							break;
					}
					UnitLabel(ii).Preference = e_Pref;
					UnitLabel(ii).messageSubIndex = li_subindx;//Temperature
					UnitLabel(ii).reflesh = 1;
				}
			}
		}

		/// <summary>
		/// FlowTemp_Highができるだけ50℃に設定するためのロジック
		/// </summary>
		/// <param name="p_nmTxbox"></param>
		private void Check_FTTempHiLow(NmTextBox p_nmTxbox)
		{
			double ld_Se_HTL = 0;;
			double ld_H_FTL = 0;
			// The box number is read from the control's Name through Utils.getNumeric; only box 4
			// enters the check.
			int li_num = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils.getNumeric(p_nmTxbox.Name));
			if (li_num >= 4 && li_num <= 4)
			{
				switch (li_num)
				{
					case 4: //[LWT]  Winter conditionが24を下回った場合
						ld_H_FTL = ClsSTC_GLB.STC_GLB.Cnvrt_Double(NumericTextBox(4).Text);
						break;
				}
				if (ld_Se_HTL > 0 && ld_H_FTL > 0)
				{
					if (ld_Se_HTL < ld_H_FTL)
					{
						string ls_Temp_Down = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(112);//もう少し表示温度を下げて希望してください
						ClsSTC_GLB.STC_GLB.StsStrp_NG(stsStrip, ls_Temp_Down);
						p_nmTxbox.Focus();
					}
				}
			}
		}

		/// <summary>
		/// RadioButton1,2,3,44Radio_Buttonをコール
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private RadioButton RadioBtn(int index)
		{
			// Searches all nested controls by name and takes the first match; an index with no
			// such control throws on [0]. The three lookups below work the same way.
			return (RadioButton)this.Controls.Find(string.Format("radioButton{0}", index), true)[0];
		}

		/// <summary>
		/// 数値項目TextBox1,2,3,4をコール
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private NmTextBox NumericTextBox(int index)
		{
			return (NmTextBox)this.Controls.Find(string.Format("nmTextBox{0}", index), true)[0];
		}
		/// <summary>
		/// 単位Label1,2,3,4をコール
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private UnitLabel UnitLabel(int index)
		{
			return (UnitLabel)this.Controls.Find(string.Format("unitLabel{0}", index), true)[0];
		}
		/// <summary>
		/// label1,2,3,............をコール
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private System.Windows.Forms.Label labeL(int index)
		{
			// Each xIndex in the language map must name an existing label, or this lookup throws.
			return (System.Windows.Forms.Label)this.Controls.Find(string.Format("label{0}", index), true)[0];
		}

		private void test_print()
		{
			foreach (Control ctrl in tableLayoutPanel1.Controls)
			{
				System.Console.WriteLine("Name:{0}, position:{1}", ctrl.Name, tableLayoutPanel1.GetPositionFromControl(ctrl));
			}
		}

		private void disp_Special_Label()
		{
			// Labels first take their texts from this screen's language map rows. label22 and
			// label8 are written afterwards, so they override any map entry.
			DataTable ldt_lbl = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_LanguageMap(DisplayNo, 1, 12);
			int li_Index;
			foreach (DataRow ldr in ldt_lbl.Rows)
			{
				li_Index = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ldr["xIndex"].ToString());
				labeL(li_Index).Text = ldr["Message"].ToString();
			}
			//13_22 14_8 は複合文字列
			string ls_lbl_Message = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(991);
			ls_lbl_Message = ls_lbl_Message + "\n" + ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(100);
			ls_lbl_Message = ls_lbl_Message + "\n" + ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(992);
			// label22 gets three language texts joined by line breaks.
			labeL(22).Text = ls_lbl_Message;
			
			labeL(8).Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(997);
		}

		private double Get_Default_FlowHighTemp(string ps_Series_ID)
		{
			// 55 is the fallback when the series has no row; otherwise the series' ErpFTH_High is
			// returned.
			double ld_FTH_High = 55;
			DataTable ldt_M_Series = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Series(ps_Series_ID);
			if (ldt_M_Series.Rows.Count > 0)
			{
				ld_FTH_High = ClsSTC_GLB.STC_GLB.Cnvrt_Double(ldt_M_Series.Rows[0]["ErpFTH_High"].ToString());
			}
			return ld_FTH_High;
		}
	}
}
