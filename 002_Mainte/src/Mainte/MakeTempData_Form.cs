/*
 * Lets an operator pick a country and city, load temperature readings from a text file, split each
 * month-hour's temperature range into four bands, and store and show the results. The combo
 * handlers keep gs_Country_Code and gs_Town_Code current; get_TempretureData writes under those
 * two codes, and both display paths query by them. Every button goes through button_Click, which
 * first rebinds the right-hand grid and then either reloads the stored minimum and maximum rows,
 * or runs a file read, treat_tempreture and get_TempretureData in that order. Those three steps
 * share nothing in this class except the two codes; each works only through calls on
 * STC_GLB.mgo_Dba, so their order is the only link between them here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TalnoNex;
using ClsSTC_GLB;

namespace Mainte
{
    public partial class MakeTempData_Form : Form
    {
        /// <summary>
        /// Code of the selected country, read from the ValueMember column of the combo item; it
        /// starts empty and changes only when a country is selected.
        /// </summary>
        private string gs_Country_Code = "";
        /// <summary>
        /// Code of the selected city, set the same way from comb_City; rebuilding the city list
        /// does not reset it in this class.
        /// </summary>
        private string gs_Town_Code = "";

        public MakeTempData_Form()
        {
            InitializeComponent();

            this.Load += new EventHandler(MakeTempData_Form_Load);

            this.comb_Country.SelectedIndexChanged += new EventHandler(comb_Country_SelectedIndexChanged);
            // Both combos are filled later, in the Load handler, so these handlers first run once
            // that data is in place.
            this.comb_City.SelectedIndexChanged += new EventHandler(comb_City_SelectedIndexChanged);

            // All three buttons share one handler that tells them apart by Name, so renaming a
            // button in the designer silently drops its case in the switch.
            this.button1.Click += new EventHandler(button_Click);
            this.button2.Click += new EventHandler(button_Click);
            this.button3.Click += new EventHandler(button_Click);

            // With button1 hidden, the visible actions are button3 (comma-separated yearly file)
            // and button2 (display only).
            this.button1.Visible = false;
        }

        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void button_Click(object sender, EventArgs e)
        {
            //詳細情報クリア
            Clear_DataGrid();

            // The wait cursor is set after the grid reset and set back once the chosen path
            // returns.
            Cursor.Current = Utils.WaitCursol(true);

            Button bt = (Button)sender;
            string filePath;

            switch (bt.Name)
            {
                case "button1":
                    // An empty path means the dialog was cancelled, so nothing is read, banded or
                    // written.
                    filePath = FileOpenDialog();
                    if (filePath != "")
                    {
                        read_TempretureData_Minuits(filePath);
                        // Banding and export run only after the file's rows have been handed to
                        // Ins_temperature.
                        treat_tempreture();
                        get_TempretureData();
                    }
                    break;
                case "button2":                  
                    // Display only: nothing is read or written, so the grid shows what is already
                    // stored for the current codes.
                    Load_Temperature();
                    break;
                case "button3":
                    filePath = FileOpenDialog();
                    if (filePath != "")
                    {
                        read_TempretureData_365(filePath);
                        treat_tempreture();
                        get_TempretureData();
                    }
                    break;
            }

            Cursor.Current = Utils.WaitCursol(false);
        }

        /// <summary>
        /// City選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void comb_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index, seen when the list has no selection, leaves the previous town code
            // in place.
            if (this.comb_City.SelectedIndex < 0) return;

            gs_Town_Code = ((DataRowView)this.comb_City.SelectedItem)["ValueMember"].ToString();
        }

        /// <summary>
        /// Country選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void comb_Country_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comb_Country.SelectedIndex < 0) return;

            // Combo items are DataRowView rows, so the code comes from their ValueMember column
            // rather than from SelectedValue.
            gs_Country_Code = ((DataRowView)this.comb_Country.SelectedItem)["ValueMember"].ToString();

            string[] SelectValue = { gs_Country_Code };
            // The city list is rebuilt from the newly selected country code.
            STC_GLB.mgo_Dba.Make_CombBox(this.comb_City, 2, SelectValue);
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MakeTempData_Form_Load(object sender, EventArgs e)
        {
            string[] SelectValue = { "" };
            STC_GLB.mgo_Dba.Make_CombBox(this.comb_Country, 1, SelectValue);

            // Columns are added once here; because they bind by DataPropertyName, they take their
            // values from whatever table is later set as DataSource.
            DGV_format();
            DGV_format2();
        }

        /// <summary>
        /// ファイルオープンダイアログ
        /// </summary>
        /// <returns></returns>
        private String FileOpenDialog()
        {
            // OpenFileDialog オブジェクトを作成する
            string filePath = "";

            OpenFileDialog ofd = new OpenFileDialog();

            // The default name is only a suggestion in the dialog; CheckFileExists makes the
            // dialog accept only a file that exists.
            ofd.FileName = "default.html";
            ofd.InitialDirectory = @"C:\";
            ofd.Filter = "すべてのファイル(*.*)|*.*";
            ofd.FilterIndex = 2;
            ofd.Title = "開くファイルを選択してください";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                filePath = ofd.FileName;
            }
            // Returns "" when the dialog is not confirmed, which is the signal every caller tests
            // for.
            return filePath;
        }

        /// <summary>
        /// 拡張アメダス
        /// </summary>
        /// <param name="ps_File"></param>
        private void read_TempretureData(string ps_File)
        {
            DataTable dt = STC_GLB.mgo_Dba.Get_Tmpre_CSV();
            dt.Clear();

            // Encoding.Default reads the file in the system's ANSI code page.
            System.IO.StreamReader r = new System.IO.StreamReader(ps_File, Encoding.Default);

            while (!(r.Peek() < 0))
            {
                string sbuf = r.ReadLine();
                // Lines under 93 characters are skipped, which also keeps every Substring below
                // within the line.
                if (sbuf.Length < 93)  continue;

                DataRow dr = dt.NewRow();

                // Fixed-width fields: point code at offset 0 (5 chars), year at 5 (4), month at 9
                // (2), day at 11 (2), hour at 13 (2).
                dr["Point_CD"] = STC_GLB.Cnvrt_int(0, sbuf.Substring(0, 5));
                dr["Year"] = STC_GLB.Cnvrt_int(0, sbuf.Substring(5, 4));
                dr["Month"] = STC_GLB.Cnvrt_int(0, sbuf.Substring(9, 2));
                dr["Day"] = STC_GLB.Cnvrt_int(0, sbuf.Substring(11, 2));
                dr["Hour"] = STC_GLB.Cnvrt_int(0, sbuf.Substring(13, 2));
                // The four characters at offset 24 hold tenths of a degree, so an integer value of
                // 235 is stored as 23.5.
                dr["Temperature"] = STC_GLB.Cnvrt_int(0, sbuf.Substring(24, 4)) / 10.0;

                dt.Rows.Add(dr);
            }
            r.Close();
        }

        /// <summary>
        /// 気温の365日CSV
        /// </summary>
        /// <param name="ps_File"></param>
        private void read_TempretureData_365(string ps_File)
        {
            DataTable dt = STC_GLB.mgo_Dba.Get_temperature();
            // Existing rows are removed so that only this file's readings are inserted.
            dt.Clear();

            System.IO.StreamReader r = new System.IO.StreamReader(ps_File, Encoding.Default);

            while (!(r.Peek() < 0))
            {
                string sbuf = r.ReadLine();

                string[] sbufs = sbuf.Split(',');

                // A data line needs 27 fields: year, month and day, then 24 hourly values; shorter
                // lines and lines with a blank first field are skipped.
                if (sbufs.Length < 27) continue;
                if (sbufs[0] == "") continue;

                // Each line fans out into 24 rows; hour i takes field 3 + i, so hour 0 reads field
                // 3 and hour 23 reads field 26.
                for (int i = 0; i < 24; i++)
                {

                    DataRow dr = dt.NewRow();
                    dr["Year"] = STC_GLB.Cnvrt_int(0, sbufs[0]);
                    dr["Month"] = STC_GLB.Cnvrt_int(0, sbufs[1]);
                    dr["Day"] = STC_GLB.Cnvrt_int(0, sbufs[2]);
                    dr["Hour"] = i;
                    dr["Temperature"] = STC_GLB.Cnvrt_Double(sbufs[3 + i]);

                    dt.Rows.Add(dr);

                }
            }
            r.Close();
            // All rows go to Ins_temperature in one call, after the file is closed.
            STC_GLB.mgo_Dba.Ins_temperature(dt);
        }

        /// <summary>
        /// 気温の1時間単位CSV
        /// </summary>
        /// <param name="ps_File"></param>
        private void read_TempretureData_Minuits(string ps_File)
        {
            DataTable dt = STC_GLB.mgo_Dba.Get_temperature();
            dt.Clear();

            System.IO.StreamReader r = new System.IO.StreamReader(ps_File, Encoding.Default);

            while (!(r.Peek() < 0))
            {
                string sbuf = r.ReadLine();

                // Fields are tab-separated: the clock time comes first, then the temperature.
                string[] sbufs = sbuf.Split('\t');

                // A line without a tab (a title or a note) holds no reading.
                if (sbufs.Length <= 1) continue;
                if (sbufs[0] == "") continue;

                int para = 0;
                int ind = sbufs[0].IndexOf("AM");
                int ind2 = sbufs[0].IndexOf("PM");

                // Only "AM" found after the first character counts; every other line, including
                // one with neither marker, goes down the PM branch.
                if (ind > 0)
                {
                    para = 0;
                    sbufs[0] = sbufs[0].Replace(" AM", "");
                }
                else
                {
                    para = 1;
                    sbufs[0] = sbufs[0].Replace(" PM", "");
                }

                // Removing the colon and padding to four digits gives hhmm, so "9:05" becomes
                // "905" and then "0905".
                sbufs[0] = sbufs[0].Replace(":", "");
                sbufs[0] = sbufs[0].PadLeft(4, '0'); 
                if (para == 0)
            {
                    // Midnight "12:00 AM" becomes "0000"; only the hour is replaced, so "1:12 AM"
                    // stays "0112".
                    if (sbufs[0].StartsWith("12")) sbufs[0] = "00" + sbufs[0].Substring(2);
                }
                // Afternoon hours from 1:00 PM are twelve hours on; 12:00 PM is noon as written.
                else if (!sbufs[0].StartsWith("12")) sbufs[0] = (STC_GLB.Cnvrt_int(0, sbufs[0]) + 1200).ToString();

                DataRow dr = dt.NewRow();
                    // Every row gets the same fixed year, month 1 and day 1, so the whole file is
                    // stored as a single day of readings.
                    dr["Year"] = 2014;
                dr["Month"] = 1;
                dr["Day"] = 1;
                    // Hour receives the hhmm text rather than a 0–23 hour: "1:30 PM" becomes
                    // "0130", then 130 + 1200 gives "1330".
                    dr["Hour"] = sbufs[0];
                    // The "°C" suffix is removed so that only the number is converted.
                    dr["Temperature"] = STC_GLB.Cnvrt_Double(sbufs[1].Replace("°C",""));

                    dt.Rows.Add(dr);

            }
            r.Close();
            // The parsed rows are handed over in one call, after the file is closed.
            STC_GLB.mgo_Dba.Ins_temperature(dt);
        }


        /// <summary>
        /// 気温データ処理（４段階）
        /// </summary>
        private void treat_tempreture()
        {
            // True for only the first UpIns_AveNos_Temperature call of the whole run and false for
            // every later band and row.
            bool newOFflg = true;

            // One row per Month and Hour, carrying the Max_Temp and Min_Temp that the loop splits;
            // with no rows, nothing is written.
            DataTable dt = STC_GLB.mgo_Dba.Get_eachMaxMin_Tempreture();

            //最高気温、最低気温を見て、間隔を指定して、平均温度を４段階で作る
            foreach (DataRow dr in dt.Rows)
            {
                double maxDbl = STC_GLB.Cnvrt_Double(dr["Max_Temp"].ToString());
                double minDbl = STC_GLB.Cnvrt_Double(dr["Min_Temp"].ToString());

                // The range is cut into four equal bands, each running from selectH down to
                // selectL: with max 20 and min 12, INC is 2, giving 20–18, 18–16, 16–14 and 14–11.
                double INC = Math.Abs(maxDbl - minDbl) / 4;

                double selectH= maxDbl ;
                double selectL=0;
                for (int i = 0; i < 4; i++)
                {
                    selectL = selectH - INC;

                    // The last band reaches one degree below the minimum. When max equals min, INC
                    // is 0, so the first three bands are zero-width at max and the last runs from
                    // max to max − 1.
                    if(i==3) selectL--;

                    // Each band is queried for the row's month and hour, and the result is passed
                    // straight to the upsert.
                    DataTable dt2 = STC_GLB.mgo_Dba.Get_AveNos_Tempreture(dr["Month"].ToString(), dr["Hour"].ToString(), selectH ,selectL);
                    STC_GLB.mgo_Dba.UpIns_AveNos_Temperature(newOFflg,dt2);

                    newOFflg = false;
                    // Each band's lower bound becomes the next band's upper bound, so the bands
                    // share their edges.
                    selectH = selectL;
                }
            }
        }

        /// <summary>
        /// クリア
        /// </summary>
        private void Clear_DataGrid()
        {
            // Codes "0" and "0" replace the selected country and town, so the grid is rebound
            // before every button action.
            DataTable dt = STC_GLB.mgo_Dba.Get_M_Temp_MinMax("0", "0",false); //昼夜区分=2を除く
            this.dataGridViewEx2.DataSource = dt;
        }

        /// <summary>
        /// 仮想温度インポート
        /// </summary>
        private void get_TempretureData()
        {
                // The monthly minimum rows are stored under the codes chosen in the combos at the
                // time the button is clicked.
                DataTable dt = STC_GLB.mgo_Dba.Get_eachMonth_MinTemp();
                //データベースへの書出し、
                STC_GLB.mgo_Dba.Ins_M_Temp_MinMax(gs_Country_Code, gs_Town_Code, dt);

            DataTable dt1 = STC_GLB.mgo_Dba.Get_eachMonth_AvegTemp();
            DataTable dt2 = STC_GLB.mgo_Dba.Get_M_Temp_MinMax(gs_Country_Code, gs_Town_Code,false); //昼夜区分=2を除く

            // The left grid gets the monthly averages; the right grid gets the stored rows for the
            // current codes.
            this.dataGridViewEx1.DataSource = dt1;
            this.dataGridViewEx2.DataSource = dt2;         
        }

        /// <summary>
        /// 表示
        /// </summary>
        private void Load_Temperature()
        {
            // Same query as after an import, but without writing anything first.
            DataTable dt2 = STC_GLB.mgo_Dba.Get_M_Temp_MinMax(gs_Country_Code, gs_Town_Code, false); //昼夜区分=2を除く
            this.dataGridViewEx2.DataSource = dt2;         
        }



        #region DataGrid書式設定

        /// <summary>
        /// 書式と表示設定
        /// </summary>
        private void DGV_format()
        {
            this.dataGridViewEx1.MultiSelect = false;
            this.dataGridViewEx1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEx1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Column resizing is switched back on here, overriding the designer's false.
            this.dataGridViewEx1.AllowUserToResizeColumns = true;

            //DataGridView列の追加1
            DataGridViewTextBoxColumn cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "Month";
            cl.Name = "Month";
            cl.HeaderText = "月";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 30;
            this.dataGridViewEx1.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "Hour";
            cl.Name = "Hour";
            cl.HeaderText = "時刻";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 55;
            this.dataGridViewEx1.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "subHour";
            cl.Name = "subHour";
            cl.HeaderText = "枝番";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 55;
            this.dataGridViewEx1.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "Temperature";
            cl.Name = "Temperature";
            cl.HeaderText = "気温(℃)";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 80;
            this.dataGridViewEx1.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "AddHour";
            cl.Name = "AddHour";
            cl.HeaderText = "積算時間/month";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 120;
            this.dataGridViewEx1.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "DayNight";
            cl.Name = "DayNight";
            cl.HeaderText = "昼夜区分";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 100;
            this.dataGridViewEx1.Columns.Add(cl);

            //sortModeをProgrammaticに設定
            foreach (DataGridViewColumn c in this.dataGridViewEx1.Columns)
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
        
        }
        private void DGV_format2()
        {
            this.dataGridViewEx2.MultiSelect = false;
            this.dataGridViewEx2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEx2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // As in DGV_format, resizing is enabled here despite the designer setting.
            this.dataGridViewEx2.AllowUserToResizeColumns = true;

            //DataGridView列の追加1
            DataGridViewTextBoxColumn cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "Month";
            cl.Name = "Month";
            cl.HeaderText = "月";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 30;
            this.dataGridViewEx2.Columns.Add(cl);


            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "Temp_Min";
            cl.Name = "Temp_Min";
            cl.HeaderText = "最低気温";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 80;
            this.dataGridViewEx2.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "Temp_Max";
            cl.Name = "Temp_Max";
            cl.HeaderText = "最高気温";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 80;
            this.dataGridViewEx2.Columns.Add(cl);

            cl = new DataGridViewTextBoxColumn();
            cl.DataPropertyName = "DispOrder";
            cl.Name = "DispOrder";
            cl.HeaderText = "表示順";
            cl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            cl.ReadOnly = true;
            cl.Width = 80;
            this.dataGridViewEx2.Columns.Add(cl);

            //sortModeをProgrammaticに設定
            foreach (DataGridViewColumn c in this.dataGridViewEx2.Columns)
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
        }


        #endregion
    }
}
