/*
 * Lets the user pick a country and city, edit or reset that city's CO2 emission factor, and view a
 * chart of monthly high and low temperatures with a shaded zone over certain months. On load the
 * form builds the chart and its zone, then fills the country list and restores the saved selection
 * from row 0 of Utils._dtLORVEVEXInfo. While it loads, wb_InitFlg is true so the combo handlers
 * skip their confirm prompts. Each accepted city change reloads the default emission factor and
 * rebuilds the chart data, axes and zone. FormClosingProsess writes the current selection and
 * factors back into the shared row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClsSTC_GLB;
using System.Data;
using C1.Win.C1Chart;

namespace TalnoNex
{
    public class Location_Form : LORVEVEX_Base_Form
    {
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private System.Windows.Forms.ComboBox comb_City;
        private System.Windows.Forms.ComboBox comb_Country;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Shows the CO2 emission factor in display units, and is edited through button1 or reset
        /// through button2.
        /// </summary>
        private System.Windows.Forms.Label lbl_COE;
        private UnitLabel unitLabel1;
        /// <summary>
        /// Hidden in the constructor, but its text is still filled from the data and written back
        /// as PE_fuctor on close.
        /// </summary>
        private System.Windows.Forms.Label lbl_PE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;

        #region InitializeComponent

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Per-month rows for the selected city, replaced on each city change; the xTemp_Min and
        /// xTemp_Max columns hold display-unit values and are what the chart plots.
        /// </summary>
        private System.Data.DataTable gdt_TmpretureHL;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager c1Chart_resources = new System.ComponentModel.ComponentResourceManager(typeof(Location_Form));
				this.panel2 = new System.Windows.Forms.Panel(); 
				this.label2 = new System.Windows.Forms.Label(); 
				this.label1 = new System.Windows.Forms.Label(); 
				this.panel4 = new System.Windows.Forms.Panel(); 
				this.label10 = new System.Windows.Forms.Label(); 
				this.c1Chart1 = new C1.Win.C1Chart.C1Chart(); 
				this.panel3 = new System.Windows.Forms.Panel(); 
				this.lbl_PE = new System.Windows.Forms.Label(); 
				this.label6 = new System.Windows.Forms.Label(); 
				this.unitLabel1 = new UnitLabel(); 
				this.button2 = new System.Windows.Forms.Button(); 
				this.button1 = new System.Windows.Forms.Button(); 
				this.lbl_COE = new System.Windows.Forms.Label(); 
				this.comb_City = new System.Windows.Forms.ComboBox(); 
				this.comb_Country = new System.Windows.Forms.ComboBox(); 
				this.label5 = new System.Windows.Forms.Label(); 
				this.label4 = new System.Windows.Forms.Label(); 
				this.label3 = new System.Windows.Forms.Label(); 
				this.panel2.SuspendLayout(); 
				this.panel4.SuspendLayout(); 
				((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit(); 
				this.panel3.SuspendLayout(); 
				this.SuspendLayout();  //  // panel2 //  
				this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  | System.Windows.Forms.AnchorStyles.Left)  | System.Windows.Forms.AnchorStyles.Right)); 
				this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(242)))), ((int)(((byte)(240))))); 
				this.panel2.Controls.Add(this.label2); 
				this.panel2.Controls.Add(this.label1); 
				this.panel2.Controls.Add(this.panel4); 
				this.panel2.Controls.Add(this.panel3); 
				this.panel2.Location = new System.Drawing.Point(10, 65); 
				this.panel2.Name = "panel2"; 
				this.panel2.Size = new System.Drawing.Size(984, 626); 
				this.panel2.TabIndex = 22;  //  // label2 //  
				this.label2.AutoSize = true; 
				this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label2.Location = new System.Drawing.Point(380, 42); 
				this.label2.Name = "label2"; 
				this.label2.Size = new System.Drawing.Size(174, 15); 
				this.label2.TabIndex = 3; 
				this.label2.Text = "Monthly average temperature";  //  // label1 //  
				this.label1.AutoSize = true; 
				this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label1.Location = new System.Drawing.Point(9, 42); 
				this.label1.Name = "label1"; 
				this.label1.Size = new System.Drawing.Size(56, 15); 
				this.label1.TabIndex = 2; 
				this.label1.Text = "Location";  //  // panel4 //  
				this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(218)))), ((int)(((byte)(210))))); 
				this.panel4.Controls.Add(this.label10); 
				this.panel4.Controls.Add(this.c1Chart1); 
				this.panel4.Location = new System.Drawing.Point(381, 64); 
				this.panel4.Name = "panel4"; 
				this.panel4.Size = new System.Drawing.Size(596, 523); 
				this.panel4.TabIndex = 1;  //  // label10 //  
				this.label10.AutoSize = true; 
				this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label10.Location = new System.Drawing.Point(18, 457); 
				this.label10.Name = "label10"; 
				this.label10.Size = new System.Drawing.Size(56, 15); 
				this.label10.TabIndex = 3; 
				this.label10.Text = "Location";  //  // c1Chart1 //  
				this.c1Chart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(218)))), ((int)(((byte)(210))))); 
				this.c1Chart1.Font = new System.Drawing.Font("Arial", 9F); 
				this.c1Chart1.Location = new System.Drawing.Point(1, 2); 
				this.c1Chart1.Name = "c1Chart1"; 
				this.c1Chart1.PropBag = ((string)(c1Chart_resources.GetObject("c1Chart1.PropBag"))); 
				this.c1Chart1.Size = new System.Drawing.Size(593, 430); 
				this.c1Chart1.TabIndex = 0;  //  // panel3 //  
				this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(218)))), ((int)(((byte)(210))))); 
				this.panel3.Controls.Add(this.lbl_PE); 
				this.panel3.Controls.Add(this.label6); 
				this.panel3.Controls.Add(this.unitLabel1); 
				this.panel3.Controls.Add(this.button2); 
				this.panel3.Controls.Add(this.button1); 
				this.panel3.Controls.Add(this.lbl_COE); 
				this.panel3.Controls.Add(this.comb_City); 
				this.panel3.Controls.Add(this.comb_Country); 
				this.panel3.Controls.Add(this.label5); 
				this.panel3.Controls.Add(this.label4); 
				this.panel3.Controls.Add(this.label3); 
				this.panel3.Location = new System.Drawing.Point(11, 64); 
				this.panel3.Name = "panel3"; 
				this.panel3.Size = new System.Drawing.Size(362, 166); 
				this.panel3.TabIndex = 0;  //  // lbl_PE //  
				this.lbl_PE.AutoSize = true; 
				this.lbl_PE.Font = new System.Drawing.Font("Arial", 9F); 
				this.lbl_PE.ForeColor = System.Drawing.Color.Blue; 
				this.lbl_PE.Location = new System.Drawing.Point(175, 142); 
				this.lbl_PE.Name = "lbl_PE"; 
				this.lbl_PE.Size = new System.Drawing.Size(41, 15); 
				this.lbl_PE.TabIndex = 68; 
				this.lbl_PE.Text = "0.517 ";  //  // label6 //  
				this.label6.AutoSize = true; 
				this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label6.Location = new System.Drawing.Point(12, 142); 
				this.label6.Name = "label6"; 
				this.label6.Size = new System.Drawing.Size(123, 15); 
				this.label6.TabIndex = 67; 
				this.label6.Text = "CO2 emission factor";  //  // unitLabel1 //  
				this.unitLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); 
				this.unitLabel1.AutoSize = true; 
				this.unitLabel1.Font = new System.Drawing.Font("Arial", 9F); 
				this.unitLabel1.ForeColor = System.Drawing.Color.Blue; 
				this.unitLabel1.Location = new System.Drawing.Point(221, 124); 
				this.unitLabel1.messageSubIndex = 0; 
				this.unitLabel1.Name = "unitLabel1"; 
				this.unitLabel1.Preference = TalnoNex.enm_Preference.enm_Language; 
				this.unitLabel1.Size = new System.Drawing.Size(45, 15); 
				this.unitLabel1.TabIndex = 66; 
				this.unitLabel1.Text = "kg/kwh"; 
				this.unitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;  //  // button2 //  
				this.button2.Location = new System.Drawing.Point(315, 117); 
				this.button2.Name = "button2"; 
				this.button2.Size = new System.Drawing.Size(28, 26); 
				this.button2.TabIndex = 14; 
				this.button2.UseVisualStyleBackColor = true;  //  // button1 //  
				this.button1.Location = new System.Drawing.Point(280, 117); 
				this.button1.Name = "button1"; 
				this.button1.Size = new System.Drawing.Size(28, 26); 
				this.button1.TabIndex = 13; 
				this.button1.UseVisualStyleBackColor = true;  //  // lbl_COE //  
				this.lbl_COE.AutoSize = true; 
				this.lbl_COE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
				this.lbl_COE.ForeColor = System.Drawing.Color.Blue; 
				this.lbl_COE.Location = new System.Drawing.Point(175, 124); 
				this.lbl_COE.Name = "lbl_COE"; 
				this.lbl_COE.Size = new System.Drawing.Size(41, 15); 
				this.lbl_COE.TabIndex = 12; 
				this.lbl_COE.Text = "0.517 ";  //  // comb_City //  
				this.comb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
				this.comb_City.Font = new System.Drawing.Font("Arial", 9F); 
				this.comb_City.FormattingEnabled = true; 
				this.comb_City.Location = new System.Drawing.Point(32, 76); 
				this.comb_City.Name = "comb_City"; 
				this.comb_City.Size = new System.Drawing.Size(263, 23); 
				this.comb_City.TabIndex = 7;  //  // comb_Country //  
				this.comb_Country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
				this.comb_Country.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
				this.comb_Country.FormattingEnabled = true; 
				this.comb_Country.Location = new System.Drawing.Point(32, 32); 
				this.comb_Country.Name = "comb_Country"; 
				this.comb_Country.Size = new System.Drawing.Size(263, 23); 
				this.comb_Country.TabIndex = 6;  //  // label5 //  
				this.label5.AutoSize = true; 
				this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label5.Location = new System.Drawing.Point(12, 124); 
				this.label5.Name = "label5"; 
				this.label5.Size = new System.Drawing.Size(123, 15); 
				this.label5.TabIndex = 5; 
				this.label5.Text = "CO2 emission factor";  //  // label4 //  
				this.label4.AutoSize = true; 
				this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label4.Location = new System.Drawing.Point(12, 60); 
				this.label4.Name = "label4"; 
				this.label4.Size = new System.Drawing.Size(28, 15); 
				this.label4.TabIndex = 4; 
				this.label4.Text = "City";  //  // label3 //  
				this.label3.AutoSize = true; 
				this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold); 
				this.label3.Location = new System.Drawing.Point(12, 18); 
				this.label3.Name = "label3"; 
				this.label3.Size = new System.Drawing.Size(58, 15); 
				this.label3.TabIndex = 3; 
				this.label3.Text = "Countory";  //  // Location_Form //  
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F); 
				this.ClientSize = new System.Drawing.Size(1004, 722); 
				this.Controls.Add(this.panel2); 
				this.Name = "Location_Form"; 
				this.Controls.SetChildIndex(this.panel2, 0); 
				this.panel2.ResumeLayout(false); 
				this.panel2.PerformLayout(); 
				this.panel4.ResumeLayout(false); 
				this.panel4.PerformLayout(); 
				((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit(); 
				this.panel3.ResumeLayout(false); 
				this.panel3.PerformLayout(); 
				this.ResumeLayout(false);
				this.PerformLayout();
			} 
        #endregion

        #endregion

        /// <summary>
        /// Converts between the stored standard units and the user's chosen display units for
        /// temperature and CO2 emission.
        /// </summary>
        UnitConversion UC = new UnitConversion();
        CommonModule   CM = new CommonModule();
        DataAccess_Module DA = new DataAccess_Module();

        private bool    wb_InitFlg = false;
        /// <summary>
        /// Country and city codes of the current accepted selection; every master-data query uses
        /// them, and FormClosingProsess saves them.
        /// </summary>
        private String  gs_Country_Code = "";
        private String  gs_Town_Code    = "";
        private bool    isLeft          = true;
        /// <summary>
        /// Set to true only for the length of the Load handler, so the combo handlers do not prompt
        /// while the saved selection is being restored.
        /// </summary>
        private bool    gb_CmbAct       = false;
        AlarmZone       temp;
        AlarmZone       az;

        // Constracta--------------------
        public Location_Form()
        {
            InitializeComponent();
            // The label and its value are hidden, so only the CO2 emission factor row is visible.
            label6.Visible = false;
            lbl_PE.Visible = false;
            //Event set
            this.Load += new EventHandler(Location_Form_Load);

            comb_Country.SelectedIndexChanged += new EventHandler(comb_Country_SelectedIndexChanged);
            comb_City.SelectedIndexChanged    += new EventHandler(comb_City_SelectedIndexChanged);

            // Both buttons share one handler, which tells them apart by the control's Name.
            button1.Click += new EventHandler(button_Click);
            button2.Click += new EventHandler(button_Click);
        }

        void button_Click(object sender, EventArgs e)
        {
            Button btn_Sender = (Button)sender;

            // button2 restores the city's default factor from the town master; any other button
            // opens the numeric input dialog.
            if (btn_Sender.Name == "button2")
            {
                //初期化
                disp_Default_CO2Emission();
            }

            else
            {
                // The dialog starts with the current text, and the label changes only when it
                // returns OK; Cancel keeps the old value.
                Input_Numeric_Form frm = new Input_Numeric_Form();
                frm.InputVal = lbl_COE.Text;

                DialogResult ret = frm.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    lbl_COE.Text = frm.InputVal;
                }
                frm.Dispose();
            }
         }

        // Load event-------------------
        void Location_Form_Load(object sender, EventArgs e)
        {
            // Raised before any combo is filled, so the selection changes made during load skip
            // the confirm prompts.
            wb_InitFlg = true;
            //初期化処理
            DisplayNo = 1;

            //Logファイル出力の為
            Utils._fromDispNo = DisplayNo;

            // The button images are set here instead of in the designer, so both buttons appear
            // blank in the designer view.
            button2.BackgroundImage       = TalnoNex.Properties.Resources.btn_clear;
            button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            button1.BackgroundImage       = TalnoNex.Properties.Resources.btn_pencil;
            button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            disp_Controls_Caption();
            //UnitLabel
            this.UnitLabel();
            //Control Status Get
            //Log記入
            Utils._displayStatus[DisplayNo] = 1;
            // Marks this screen as visited for logging and highlights its menu button, using
            // DisplayNo 1.
            ChangeMenuBtnBackColor(DisplayNo);

            //Chart初期化
            c1Chart1.Interaction.Actions["Zoom"].Axis = C1.Win.C1Chart.AxisFlagEnum.AxisX | C1.Win.C1Chart.AxisFlagEnum.AxisY;
            // The series must be styled and the alarm zone created before the combos are filled.
            // Selecting a city can rebuild the chart and call set_FstAlarmZone, which reads az.
            Chart_Format();
            //アラーム枠作成
            Draw_AlarmZone();

            //Country表示
            String[] strQuery;
            strQuery = new string[] { "" };
            // Filling the country list can fire comb_Country_SelectedIndexChanged, which in turn
            // fills the city list.
            STC_GLB.mgo_Dba.Make_CombBox(comb_Country, 1, strQuery);
            //ATW情報
            disp_LORVEVEXInfo();
            // The prompts are enabled again only after the saved selection has been restored.
            wb_InitFlg = false;
        }

        #region private function..............
        /// <summary>
        /// ＡＴＷ情報読み込み
        /// </summary>
        private void disp_LORVEVEXInfo()
        {
            // Nothing is restored when the shared row is missing or has an empty Country_Code, so
            // the combos keep whatever Make_CombBox selected.
            if (Utils._dtLORVEVEXInfo.Rows.Count > 0)
            {
                //Countryコード
                if (Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString() != "")
                {
                    gs_Country_Code           = Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString();
                    // Setting the country first fills the city list for that country, so the saved
                    // town code can then be found in comb_City.
                    comb_Country.SelectedValue = gs_Country_Code;

                    //都市コード
                    gs_Town_Code           = Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString();
                    // The city handler can write the default emission factor here, so the saved
                    // factor is applied after it and wins.
                    comb_City.SelectedValue  = gs_Town_Code;

                    //CO2排出
                    lbl_COE.Text = UC.CnvertActCO2Emission(Utils._dtLORVEVEXInfo.Rows[0]["CO2Emission"].ToString());

                    // The chart is rebuilt here as well, so it shows data even if the city
                    // selection raised no change event.
                    lbl_PE.Text = Utils._dtLORVEVEXInfo.Rows[0]["PE_fuctor"].ToString();
                    //最高最低気温標準で取得("")
                    Make_HiLow_Tempreture_Graph();
                    //zone表示位置更新
                    set_FstAlarmZone();
                }
            }
        }
        // Country combo selecting
        void comb_Country_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Becomes false when the user declines the change, so the city list keeps its
            // contents.
            bool flg = true;
            if (comb_Country.SelectedIndex >= 0) {
				// The combo items are DataRowView rows, and the code is read from their
				// ValueMember column.
				String selectedVal = ((DataRowView)(comb_Country.SelectedItem))["ValueMember"].ToString();

				//Countryが変更された場合はデータクリアしてビルダーへ通知
				if (Utils._dtLORVEVEXInfo.Rows.Count > 0) {
					if (!wb_InitFlg) {
						// The prompt appears only when a saved country exists and the new choice
						// differs from the saved row, not from gs_Country_Code. Going back to the
						// saved country therefore raises no prompt.
						if (Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString() != "" && Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString() != selectedVal) {
							if (Utils.ShowYesDialog(MessageType.ChangeCountry) ==
								System.Windows.Forms.DialogResult.No) {
								// Declining puts back the last accepted code and leaves
								// gs_Country_Code unchanged.
								comb_Country.SelectedValue = gs_Country_Code;
								flg = false;
							}
						}
					}
				}

				if (flg) {
					//都市リストへ国コード委セット
					gs_Country_Code = selectedVal;
					String[] strQuery;
					strQuery = new string[] { gs_Country_Code };
					// Refills comb_City with the towns of the accepted country.
					STC_GLB.mgo_Dba.Make_CombBox(comb_City, 2, strQuery);
				}
			}
        }
        // City combo selecting
        void comb_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool flg = true;
			if (comb_City.SelectedIndex >= 0) {
				String selectedVal = ((DataRowView)(comb_City.SelectedItem))["ValueMember"].ToString();

				//都市が変更された場合はデータクリアしてビルダーへ通知
				if (Utils._dtLORVEVEXInfo.Rows.Count > 0) {
					if (!wb_InitFlg) {
						// Same check as for the country: a prompt only when a saved town exists
						// and differs from the new choice.
						if (Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString() != "" && Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString() != selectedVal) {
							if (Utils.ShowYesDialog(MessageType.ChangeCountry) ==
								System.Windows.Forms.DialogResult.No) {
								comb_City.SelectedValue = gs_Town_Code;
								flg = false;
							}
						}
					}
				}

				if (flg) {
					// On acceptance any user-edited emission factor is overwritten by the town
					// default, and the temperature chart is rebuilt.
					gs_Town_Code = selectedVal;
					//デフォルトCO2排出係数へセット
					disp_Default_CO2Emission();
					//最高最低気温更新
					Make_HiLow_Tempreture_Graph();
				}
			}
        }
        #region Logic
        /// <summary>
        /// Default
        /// </summary>
        private void disp_Default_CO2Emission()
        {
            //CO2排出
            DataTable dt = STC_GLB.mgo_Dba.Get_M_Town(gs_Country_Code, gs_Town_Code);
            // If the town master has no row for the code pair, both labels keep their current
            // text.
            if (dt.Rows.Count > 0)
            {
                // The master value is in standard units and is converted for display.
                // FormClosingProsess converts it back with CnvertStdCo2emission.
                lbl_COE.Text = UC.CnvertActCO2Emission(dt.Rows[0]["CO2Emission"].ToString());
                lbl_PE.Text  = dt.Rows[0]["PE_fuctor"].ToString();
            }
        }

        /// <summary>
        /// UnitLabel
        /// </summary>
        private void UnitLabel()
        {
            // Replaces the Language preference set in the designer, so the unit text follows the
            // user's CO2 emission unit.
            unitLabel1.Preference = enm_Preference.enm_CO2_Emission;
            unitLabel1.messageSubIndex = 0;

            //パネル起動時に必ず一度呼ばないとラベルの単位が変更されないのでセットしておく
            unitLabel1.reflesh = 1;
        }

        /// <summary>
        /// 最高最低気温表示
        /// </summary>
        private void Make_HiLow_Tempreture_Graph()
        {
			// Order matters here. The rows are converted to display units before they are bound,
			// and DataBind2Chart sets the Y axis range that set_FstAlarmZone then copies into the
			// zone.
			gdt_TmpretureHL = STC_GLB.mgo_Dba.Get_M_Temp_MinMax(gs_Country_Code, gs_Town_Code, true);
            CnvertTemp_Current_unit();
            DataBind2Chart();
            set_FstAlarmZone();
            //Log記入
            Utils._displayStatus[2] = 1;
            // Marks display 2 as visited for logging, and highlights menu button 1 again.
            ChangeMenuBtnBackColor(1);
        }
        /// <summary>
        /// Current単位で気温加工
        /// </summary>
        private void CnvertTemp_Current_unit()
        {
            //Temp_MinとTemp_Maxを単位変換して求める
            for (int i = 0; i < gdt_TmpretureHL.Rows.Count; i++)
            {
                // Each raw standard value is parsed, converted to the current unit, and parsed
                // back to double. The chart therefore binds to numbers, not to the strings
                // returned by the converter.
                gdt_TmpretureHL.Rows[i]["xTemp_Min"] = STC_GLB.Cnvrt_Double(UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(gdt_TmpretureHL.Rows[i]["Temp_Min"].ToString())));
                gdt_TmpretureHL.Rows[i]["xTemp_Max"] = STC_GLB.Cnvrt_Double(UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(gdt_TmpretureHL.Rows[i]["Temp_Max"].ToString())));
            }
        }

        /// <summary>
        /// グラフの設定を行う
        /// </summary>
        private void Chart_Format()
        {
            //グラフの形式
            c1Chart1.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            c1Chart1.ChartGroups[0].Stacked = false;
            c1Chart1.ChartGroups[0].Use3D = false;

            // The chart's property bag must define at least two series; series 0 and 1 are styled
            // here and bound in DataBind2Chart.
            var series = c1Chart1.ChartGroups[0].ChartData.SeriesList;

            //temp line
            series[0].FitType = C1.Win.C1Chart.FitTypeEnum.Line;
            // Series 0, in red, is later bound to the monthly maximum.
            series[0].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            series[0].LineStyle.Color = Color.FromArgb(255, 3, 3);
            series[0].LineStyle.Thickness = 2;
            series[0].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
            series[0].SymbolStyle.Color = Color.FromArgb(255, 3, 3);
            series[0].SymbolStyle.OutlineColor = Color.FromArgb(255, 3, 3);
            series[0].SymbolStyle.Size = 3;

            //dew line
            series[1].FitType = C1.Win.C1Chart.FitTypeEnum.Line;
            // Series 1, in blue, is later bound to the monthly minimum.
            series[1].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
            series[1].LineStyle.Color = Color.FromArgb(4, 54, 205);
            series[1].LineStyle.Thickness = 2;
            series[1].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
            series[1].SymbolStyle.Color = Color.FromArgb(4, 54, 205);
            series[1].SymbolStyle.OutlineColor = Color.FromArgb(4, 54, 205);
            series[1].SymbolStyle.Size = 3;

            //ラベル
            c1Chart1.ChartArea.AxisX.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Location_Form, 91, 1, 3);
            // Reads the user's temperature unit preference, column 3 of the preference names, so
            // the Y axis title can end with the unit, for example "(°C)".
            int strPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[3]].ToString());
            c1Chart1.ChartArea.AxisY.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Location_Form, 91, 1, 4) +
                "(" + Utils.Get_stringUnit(3, strPref) + ")";

            //凡例
            c1Chart1.Legend.Visible = true;
            // The legend sits to the right of the plot, and its entries take the language texts
            // set just below.
            c1Chart1.Legend.Compass = CompassEnum.East;
            //凡例の名前はtempとdewとする
            series[0].Label = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Location_Form, 91, 1, 1);
            series[1].Label = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Location_Form, 91, 1, 2);
        }
        /// <summary>
        /// データバインド
        /// </summary>
        private void DataBind2Chart()
        {
            //MaximumとMinimumの読み込み＋設定
            c1Chart1.DataSource = gdt_TmpretureHL;

            // There is one X tick per row; with 12 monthly rows the axis runs from 0 to 11.
            c1Chart1.ChartArea.AxisX.Max = gdt_TmpretureHL.Rows.Count - 1;
            c1Chart1.ChartArea.AxisX.Min = 0;
            c1Chart1.ChartArea.AxisX.UnitMajor = 1;
            c1Chart1.ChartArea.AxisX.UnitMinor = 1;

            //Ｙ軸方向の目盛りを求める
            double[] d = Calc_Graph_AxisY();
            // Calc_Graph_AxisY returns {min, max} already in display units and rounded to whole
            // numbers.
            c1Chart1.ChartArea.AxisY.Max = d[1];
            c1Chart1.ChartArea.AxisY.Min = d[0];

            //グラフの項目設定
            var series = c1Chart1.ChartGroups[0].ChartData.SeriesList;
            // Both series share the dspMonth column for X, so the high and low points line up
            // month by month.
            series[0].X.DataField = "dspMonth";
            series[0].Y.DataField = "xTemp_Max";
            series[1].X.DataField = "dspMonth";
            series[1].Y.DataField = "xTemp_Min";
        }
        /// <summary>
        /// 気温アラームゾーン作成
        /// </summary>
        private void Draw_AlarmZone()
        {
            //アラーム枠作成
            az = c1Chart1.ChartArea.PlotArea.AlarmZones.AddNewZone();
            // A single rectangular zone is created once per form and reused. set_FstAlarmZone only
            // moves its extents.
            az.Name = "zone0";
            az.BackColor = Color.FromArgb(255, 213, 161);
            az.GroupIndex = 0;
            az.Shape = AlarmZoneShapeEnum.Rectangle;
            az.Visible = true;
        }
        /// <summary>
        /// 最低気温ゾーンセット
        /// </summary>
        private void set_FstAlarmZone()
        {
            // The zone fills the whole Y range, so it reads as a vertical band over the selected
            // months.
            az.UpperExtent = c1Chart1.ChartArea.AxisY.Max;
            az.LowerExtent = c1Chart1.ChartArea.AxisY.Min;

            //トップスタートに合わせて
            DataTable dt = STC_GLB.mgo_Dba.Get_MinTemp_Month("H", gs_Country_Code, gs_Town_Code,
                STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["ZLH_Temp"].ToString()));
            if (dt.Rows.Count > 0)
            {
                // The X range comes from the first and last rows the query returns. With DispOrder
                // 6 to 9 the band runs from X=5 to X=9, so it covers the points at 5 through 8.
                // With no rows the band keeps its previous X range.
                az.NearExtent = STC_GLB.Cnvrt_Double(dt.Rows[0]["DispOrder"].ToString()) - 1;
                az.FarExtent = STC_GLB.Cnvrt_Double(dt.Rows[dt.Rows.Count - 1]["DispOrder"].ToString());
            }
        }

        /// <summary>
        /// Ｙ軸方向の目盛りを求める
        /// </summary>
        /// <returns></returns>
        private double[] Calc_Graph_AxisY()
        {
            // Ret[0] is the Y axis minimum and Ret[1] the maximum.
            double[] Ret;
            double xMin, xMax;

            //Ｙ軸方向の目盛り（注意:必ず正の値をとる）
            Ret = new double[]{ 
                            Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-15)),0),
                            Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(40)),0)
                        };

            //Y軸Min
            xMin = STC_GLB.Cnvrt_Double(STC_GLB.mgo_Dba.Get_M_Temp_MinMax(gs_Country_Code, gs_Town_Code, 0));
            // The city's stored extreme is taken to °C, so the fixed thresholds below can be in °C
            // whatever unit is on display.
            xMin = UC.CnvertTempStd2DegC(xMin);
            // The minimum snaps down to the next 5 °C step at or below the coldest value, down to
            // -45, and anything colder gives -55. For example, -7.3 °C fails the -5 test and
            // passes the -10 test, so the axis starts at -10 °C in display units.
            if (xMin >= 0.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(0)), 0);
            else if (xMin >= -5.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-5)), 0);
            else if (xMin >= -10.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-10)), 0);
            else if (xMin >= -15.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-15)), 0);
            else if (xMin >= -20.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-20)), 0);
            else if (xMin >= -25.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-25)), 0);
            else if (xMin >= -30.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-30)), 0);
            else if (xMin >= -35.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-35)), 0);
            else if (xMin >= -40.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-40)), 0);
            else if (xMin >= -45.0) Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-45)), 0);
            else Ret[0] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(-55)), 0);

            //Y軸Max
            xMax = STC_GLB.Cnvrt_Double(STC_GLB.mgo_Dba.Get_M_Temp_MinMax(gs_Country_Code, gs_Town_Code, 1));
            // Same idea for the maximum, but in coarser steps of 30, 40, 45 and 50 °C.
            xMax = UC.CnvertTempStd2DegC(xMax);
            // For example, 35 °C is not below 30 but is below 40, so the axis tops out at 40 °C in
            // display units. Anything at 45 °C or above gives 50.
            if (xMax < 30) Ret[1] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(30)), 0);
            else if (xMax < 40) Ret[1] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(40)), 0);
            else if (xMax < 45) Ret[1] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(45)), 0);
            else Ret[1] = Utils.RoundNumber(STC_GLB.Cnvrt_Double(UC.CnvertTempDegC2Act(50)), 0);

            // Each branch of both chains assigns its element, so the values returned always come
            // from the city's data.
            return Ret;
        }
        #endregion
        #endregion

        #region 携帯画面遷移時、共通処理
        /// <summary>
        /// 画面項目入力データ、データベースに記録
        /// </summary>
        public void FormClosingProsess()
        {
            //---条件情報
            //------ｘIndex
            Utils._dtLORVEVEXInfo.Rows[0]["xIndex"] = 1;

            //------Country_Code
            Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"] = gs_Country_Code;

            //------Town_Code
            Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"] = gs_Town_Code;

            //------CO2Emission
            Utils._dtLORVEVEXInfo.Rows[0]["CO2Emission"] = 
                UC.CnvertStdCo2emission(lbl_COE.Text);

            //------PE_fuctor
            Utils._dtLORVEVEXInfo.Rows[0]["PE_fuctor"] = lbl_PE.Text;

            //マイナス表示対応
            if (az.NearExtent < 0) az.NearExtent = 0;
            // The zone's X extents are clamped to Near ≥ 0 and Far ≥ 1.
            if ((az.FarExtent - 1) < 0) az.FarExtent = 1;

            //気候帯のデフォルト設定
            if (STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Climate_Zone"].ToString()) == 0)
            {
                // A stored Climate_Zone of zero is replaced with the default climate zone for the
                // selected country. A non-zero zone is kept.
                Utils._dtLORVEVEXInfo.Rows[0]["Climate_Zone"] = DA.Get_Default_ClimateZone(gs_Country_Code);
            }
        }

        /// <summary>
        /// 冷房室起終日取得
        /// </summary>
        /// <param name="pdtTbl"></param>
        /// <param name="pi_stMonth"></param>
        /// <param name="pi_enMonth"></param>
        private void get_CoolingSttEnd(DataTable pdtTbl, out int pi_stMonth, out int pi_enMonth)
        {
            // Outputs are months 1 to 12; the rows of pdtTbl mark months by their Month column.
            pi_stMonth = 0;
            pi_enMonth = 0;

            var flg = new bool[12];

            int stRow = -1;
            int enRow = -1;
            //ord
            int stOrd = -1;
            int enOrd = -1;

            for (int i = 0; i < flg.Length; i++)
            {
                flg[i] = false;
            }

            foreach (DataRow row in pdtTbl.Rows)
            {
                // Month 1 maps to flag index 0 and month 12 to index 11; a Month outside 1 to 12
                // throws IndexOutOfRangeException.
                flg[STC_GLB.Cnvrt_int(0, row["Month"].ToString()) - 1] = true;
            }

            bool bFlg = false;

            // A forward scan gives stRow, the first flagged month, and enRow, the end of the run
            // that starts there.
            for (int i = 0; i < flg.Length; i++)
            {
                if (flg[i] && !bFlg)
                {
                    stRow = i;
                    bFlg = true;
                }
                else if (!flg[i] && bFlg)
                {
                    enRow = i - 1;
                    break;
                }
            }

            // If that run reaches December, or no month is flagged, enRow becomes 11.
            if (enRow < 0) enRow = 11;

            bFlg = false;
            // A backward scan gives enOrd, the last flagged month, and stOrd, the start of the run
            // that ends there.
            for (int i = flg.Length - 1; i >= 0; i--)
            {
                if (flg[i] && !bFlg)
                {
                    enOrd = i;
                    bFlg = true;
                }
                else if (!flg[i] && bFlg)
                {
                    stOrd = i + 1;
                    break;
                }
            }

            // If the last run reaches back to January, or no month is flagged, stOrd becomes 0.
            if (stOrd < 0) stOrd = 0;

            // Equal starts mean the first and last runs are the same run. For months 6 to 8, stRow
            // = stOrd = 5 and the result is 6 to 8.
            if (stRow == stOrd)
            {
                pi_stMonth = stRow + 1;
                pi_enMonth = enRow + 1;
            }
            else
            {
                // Otherwise the period wraps across the year end. For months 11, 12, 1 and 2,
                // stRow is 0, enRow is 1 and stOrd is 10, so the result is 11 to 2. With no months
                // flagged it returns 1 to 12.
                pi_stMonth = stOrd + 1;
                pi_enMonth = enRow + 1;
            }
        }
        #endregion
    }
}
