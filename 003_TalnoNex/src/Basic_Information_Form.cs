/*
 * A modal dialog that edits the single basic-information record with key 1 (tax class and rate,
 * delivery, payment and expiry text, remarks, rounding method, decimal places and discount limit)
 * and passes the result back to the form that opened it. On Load it fills the three combo boxes,
 * applies captions and numeric limits, reads the basic-info table and copies row 1 into the
 * controls, then remembers the rounding, decimal and discount-limit values it shows. OK writes the
 * row to the database and to an XML file. If any of those three remembered values changed, it caps
 * discount rates and recomputes prices in a private copy of the cost table given to the
 * constructor. The copy and the saved row reach the owner only when the owner's Name is
 * "UnitPrice_Form" or "Estm_Form".
 */
namespace TalnoNex
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Basic_Information_Form : Form
    {
        private GroupBox groupBox1;
        private TextBox textBox1;
        private ComboBox combTax;
        private Label label1;
        private Label label6;
        private Label label5;
        private TextBox textBox4;
        private Label label4;
        private TextBox textBox3;
        private Label label3;
        private TextBox textBox2;
        private Label label2;
        private RichTextBox richTextBox1;
        private GroupBox groupBox2;
        private ComboBox combRound;
        private Label label8;
        private Label label7;
        private GroupBox groupBox4;
        private ComboBox combDecimal;
        private Label label10;
        private Label label9;
        private ComboBox combCurrency;

        private CommonModule CM = new CommonModule();
        /// <summary>
        /// Filled in Load by get_D_BasicInfo; Rows.Find(1) is used on it, so it needs a primary
        /// key, or Find throws.
        /// </summary>
        private DataTable gdt_Basic = new DataTable(); //운송비등 기타비용

        /// <summary>
        /// Snapshot of the values shown after load, compared in reCalcPrice to decide whether
        /// prices must be recomputed.
        /// </summary>
        private int gi_pevRounding = 0;
        private int gi_prvDecimal_PointNumber = 0;
        private string gs_prvDiscount_Limit = "";
        /// <summary>
        /// Working copy of the caller's cost table; discount caps and new prices are written here
        /// and handed to the owner only after a changed save.
        /// </summary>
        private DataTable g_dtbCostCopy = new DataTable();
        private IContainer components = null;

        public Basic_Information_Form(DataTable p_dtbCost)
        {
            this.g_dtbCostCopy = p_dtbCost.Copy();
            // InitializeComponent must run first, because the button and numeric-box fields it
            // creates are used on the next lines.
            this.InitializeComponent();
            CM.button_Image(this.button1, 1);
            CM.button_Image(this.button2, 2);

            this.Load += new EventHandler(this.Basic_Information_Form_Load);
            this.button1.Click += new EventHandler(this.button_Click);
            this.button2.Click += new EventHandler(this.button_Click);

            // The numeric boxes are found by the name pattern nmTextBox1, nmTextBox2, and so on,
            // up to the count GetControlsNos returns; the same loop shape is used in
            // NumericTextBoxFormat.
            for (int i = 1; i <= Utils.GetControlsNos(this, nmTextBox1); i++)
                NumericTextBox(i).AfterInput += new EventHandler(txt_AfterInput);
        }

        /// <summary>
        /// The combos are filled before disp_Basic_Info, which sets SelectedValue and casts
        /// SelectedItem to DataRowView; with empty combos those steps would have no item to select
        /// or read.
        /// </summary>
        private void Basic_Information_Form_Load(object sender, EventArgs e)//Combination
        {
            make_CombTaxclass();
            make_CombRound();
            make_CombDecimal();

            CM.disp_Controls_Caption_Common(this, (int)enm_DispNo.UnitPrice_Form, 2, true);
            NumericTextBoxFormat();
            gdt_Basic = ClsSTC_GLB.STC_GLB.mgo_Dba.get_D_BasicInfo((int)1);//Basic Infomation Table Get

            disp_Basic_Info();//기초자료 화면표시


        }

        /// <summary>
        /// Both buttons share this handler and are told apart by Name. When save_Basic_Info returns
        /// false, the early return skips Close, so the dialog stays open with the user's input.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            Button obj = (Button)sender;

            switch (obj.Name)
            {
                case "button1": //OK
                    if (!save_Basic_Info())
                        return;
                    else
                        this.DialogResult = DialogResult.OK;
                    break;
                case "button2": //cancel
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }

            this.Close();

        }


        void txt_AfterInput(object sender, EventArgs e)
        {
        }

        #region Combination설정 하는 루틴
        //Tax Classes선택
        private void make_CombTaxclass()
        {
            // Values are added in the order 1, 2, 0. Value 0 is the default when no record exists,
            // and save_Basic_Info forces the tax rate to 0 for it.
            DataTable dt = new DataTable();
            dt.Columns.Add("ValueMember", typeof(Int32));
            dt.Columns.Add("DisplayMember", typeof(string));

            DataRow rw = dt.NewRow();
            rw["DisplayMember"] = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(674);
            rw["ValueMember"] = 1;
            dt.Rows.Add(rw);

            rw = dt.NewRow();
            rw["DisplayMember"] = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(675);
            rw["ValueMember"] = 2;
            dt.Rows.Add(rw);

            rw = dt.NewRow();
            rw["DisplayMember"] = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(676);
            rw["ValueMember"] = 0;
            dt.Rows.Add(rw);

            Utils.cmb_AddItemID(combTax, dt);

        }

        //단가계산 단수조정방법
        private void make_CombRound()
        {
            // Values 0 to 2 are saved as Rounding and compared with gi_pevRounding to trigger a
            // price recalculation.
            DataTable dt = new DataTable();
            dt.Columns.Add("ValueMember", typeof(Int32));
            dt.Columns.Add("DisplayMember", typeof(string));

            DataRow rw = dt.NewRow();
            rw["DisplayMember"] = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(684);
            rw["ValueMember"] = 0;
            dt.Rows.Add(rw);

            rw = dt.NewRow();
            rw["DisplayMember"] = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(685);
            rw["ValueMember"] = 1;
            dt.Rows.Add(rw);

            rw = dt.NewRow();
            rw["DisplayMember"] = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(686);
            rw["ValueMember"] = 2;
            dt.Rows.Add(rw);

            Utils.cmb_AddItemID(combRound, dt);

        }

        //소수점 자리수
        private void make_CombDecimal()
        {
            // Four entries, 0 through 3, with equal display and value; the chosen value is saved
            // as Decimal_PointNumber.
            DataTable dt = new DataTable();
            dt.Columns.Add("ValueMember", typeof(Int32));
            dt.Columns.Add("DisplayMember", typeof(Int32));

            for (int i = 0; i < 4; i++)
            {
                DataRow rw = dt.NewRow();
                rw["DisplayMember"] = i;
                rw["ValueMember"] = i;
                dt.Rows.Add(rw);
            }

            Utils.cmb_AddItemID(combDecimal, dt);
        }

        #endregion Combination설정 하는 루틴

        /// <summary>
        /// Boxes 1 and 2 are the tax rate and the discount limit. Both get the percentage format
        /// from Do_DigitFormat_etc, which replaces the MaxValue and MinValue of 0 set in
        /// InitializeComponent. A decimalDigit of 0 switches the check to whole numbers.
        /// </summary>
        private void NumericTextBoxFormat()
        {
            NmTxtDigit mnt = new NmTxtDigit(40, 2);
            for (int i = 1; i <= Utils.GetControlsNos(this, nmTextBox1); i++)
            {
                switch (i)
                {
                    case 1:
                    case 2: //세율
                        mnt.Do_DigitFormat_etc(enm_Preference.eum_Pct, i);
                        break;
                }

                NumericTextBox(i).MaxLength = mnt.MaxLength;
                NumericTextBox(i).DecimalPlace = mnt.decimalDigit;
                NumericTextBox(i).MaxValue = mnt.maxVal;
                NumericTextBox(i).MinValue = mnt.minVal;
                NumericTextBox(i).UsedLimit = true;
                if (mnt.decimalDigit == 0)
                    NumericTextBox(i).CheckedKind = NmTextBox.InputCheckedKind.Integer;
                else
                    NumericTextBox(i).CheckedKind = NmTextBox.InputCheckedKind.Decimal;
                NumericTextBox(i).CheckedTiming = NmTextBox.InputCheckedTiming.Validating;
            }
        }

        /// <summary>
        /// Find with true searches nested controls, which is needed because the boxes sit inside
        /// group boxes; indexing [0] throws when no control has that name.
        /// </summary>
        private NmTextBox NumericTextBox(int index)
        {
            return ((NmTextBox)(base.Controls.Find(string.Format("nmTextBox{0}", index), true)[0]));
        }


        #region Information display and save
        private void disp_Basic_Info()
        {
            // The currency label uses the LCID from the first preference row; a non-numeric LCID
            // becomes 0 through Cnvrt_int's default.
            this.lbl_Currency.Text = CM.get_CurrencySymbol(ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["LCID"].ToString()) );
            DataRow dr = gdt_Basic.Rows.Find(1);//운송비등 기타비용

            if (dr != null)
            {
                combTax.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dr["Tax_Div"].ToString());
                textBox1.Text = dr["Delivery_Pos"].ToString();
                textBox2.Text = dr["Delivery_date"].ToString();
                textBox3.Text = dr["Payment_Condition"].ToString();
                textBox4.Text = dr["Expiry_Date"].ToString();
                richTextBox1.Text = dr["Remarks"].ToString();
                nmTextBox1.Text = Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["Tax_rate"].ToString()), 2).ToString();
                combRound.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dr["Rounding"].ToString());
                combDecimal.SelectedValue = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dr["Decimal_PointNumber"].ToString());
                //Inputformat   : 내부사용안함
                nmTextBox2.Text = Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["Discount_Limit"].ToString()), 2).ToString();
                // Only the text "1" locks the discount limit; otherwise ReadOnly is left as it is.
                if(dr["Discount_Limit_Lock"].ToString() == "1")
                    nmTextBox2.ReadOnly = true;
            }
            else
            {
                // With no stored record, tax class 0 is selected and both numeric boxes start at
                // "0".
                combTax.SelectedValue = 0;
                textBox1.Text = "";
                textBox2.Text = "";
                textBox3.Text = "";
                textBox4.Text = "";
                richTextBox1.Text = "";
                nmTextBox1.Text = "";
                nmTextBox1.Text = "0";
                nmTextBox2.Text = "0";
            }

            // Stored values that convert to non-numeric text fall back to "0", so later
            // Cnvrt_Double calls and the snapshot get a number.
            if (!ClsSTC_GLB.STC_GLB.Isnumeric(nmTextBox1.Text))
                nmTextBox1.Text = "0";

            if (!ClsSTC_GLB.STC_GLB.Isnumeric(nmTextBox2.Text))
                nmTextBox2.Text = "0";


            //기존값 전역변수 설정
            gi_pevRounding = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combRound.SelectedItem)["ValueMember"].ToString());
            // Together with the line above, this records what the combos show after loading;
            // gs_prvDiscount_Limit is kept as text, so "5" and "5.0" later count as different.
            gi_prvDecimal_PointNumber = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combDecimal.SelectedItem)["ValueMember"].ToString());
            gs_prvDiscount_Limit = nmTextBox2.Text;

        }


        //기초자료저장
        private bool save_Basic_Info()
        {
            // Marks a new row, which is added to gdt_Basic only after all of its columns are
            // filled.
            bool addbtn = false;

            DataRow dr = gdt_Basic.Rows.Find(1);

            if (dr == null)
            {
                dr = gdt_Basic.NewRow();
                // A new row gets xIndex 1 so that the next Rows.Find(1) locates it.
                dr["xIndex"] = 1; //추부적으로 필요한 항목입력
                addbtn = true;
            }


            //전역변수에 화면값 임시 get 
            DataRow loRow = Owners_BasicInfo_Data();
            // Confirmation is asked only when the owner already holds basic-info data and is
            // Estm_Form; answering No returns false before any column is written or saved.
            if (loRow != null)
            {
                if (this.Owner.Name == "Estm_Form")
                {
                    if (Utils.ShowYesDialog(MessageType.ChangeInputType) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }


            dr["Tax_Div"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combTax.SelectedItem)["ValueMember"].ToString());
            dr["Delivery_Pos"] = textBox1.Text;
            dr["Delivery_date"] = textBox2.Text;
            dr["Payment_Condition"] = textBox3.Text;
            dr["Expiry_Date"] = textBox4.Text;
            dr["Remarks"] = richTextBox1.Text;
            dr["Tax_rate"] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(nmTextBox1.Text);
            // Tax class 0 overrides the typed rate. For example, class 0 with 10 entered saves
            // Tax_rate as 0.
            if (dr["Tax_Div"].ToString() == "0")
                dr["Tax_rate"] = 0d;


            dr["Rounding"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combRound.SelectedItem)["ValueMember"].ToString());
            dr["Decimal_PointNumber"] = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combDecimal.SelectedItem)["ValueMember"].ToString());
            // Inputformat is always stored as 0, whatever was loaded.
            dr["Inputformat"] = 0;
            dr["Discount_Limit"] = ClsSTC_GLB.STC_GLB.Cnvrt_Double(nmTextBox2.Text);



            if (addbtn)
            {
                gdt_Basic.Rows.Add(dr);
            }
            // The whole table is written to the database and then to the XML file at
            // getBasicInfoPath.
            ClsSTC_GLB.STC_GLB.mgo_Dba.UpInsert_D_BasicInfo(gdt_Basic);

            String basPath = Utils.getBasicInfoPath();
            gdt_Basic.WriteXml(basPath);

            // Runs after the row is updated because the recalculation reads gdt_Basic.Rows[0] for
            // the new rounding and decimal settings.
            reCalcPrice();
            if (this.Owner.Name == "UnitPrice_Form")
                ((UnitPrice_Form)this.Owner).g_dtRBasic = gdt_Basic.Rows[0];
            else if (this.Owner.Name == "Estm_Form")
                ((Estm_Form)this.Owner).g_dtRBasic = gdt_Basic.Rows[0];
            return true;

        }

        /// <summary>
        /// Returns the owner's existing basic-info data row, or null when the owner has neither
        /// recognised name.
        /// </summary>
        DataRow Owners_BasicInfo_Data()
        {
            DataRow lrow = null;
            //입력방법 변경시 확인
            if (this.Owner.Name == "UnitPrice_Form")
                lrow = ((UnitPrice_Form)this.Owner).g_dtRBasic_data;
            else if (this.Owner.Name == "Estm_Form")
                lrow = ((Estm_Form)this.Owner).g_dtRBasic_data;
            return lrow;
        }

        private void reCalcPrice()
        {
            int prvRounding = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combRound.SelectedItem)["ValueMember"].ToString());
            int prvDecimal_PointNumber = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, ((DataRowView)combDecimal.SelectedItem)["ValueMember"].ToString());
            // A change in rounding, decimal places or discount-limit text triggers recalculation;
            // a change in tax class or rate alone does not.
            if (gi_pevRounding != prvRounding || gi_prvDecimal_PointNumber != prvDecimal_PointNumber || gs_prvDiscount_Limit != nmTextBox2.Text)
            {
                // The limit is rounded to 2 places, and each rate is rounded the same way before
                // it is compared with it.
                double dDiscountLimit = Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(nmTextBox2.Text), 2);

                foreach (DataRow row in g_dtbCostCopy.Rows)
                {
                    // Rates above the limit are lowered to it. With a limit of 10, a
                    // Discount_Rate0 of 12.5 becomes 10, and 8 stays 8.
                    if (Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(row["Discount_Rate0"].ToString()), 2) > dDiscountLimit) row["Discount_Rate0"] = dDiscountLimit;
                    if (Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(row["Discount_Rate1"].ToString()), 2) > dDiscountLimit) row["Discount_Rate1"] = dDiscountLimit;
                    if (Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(row["Discount_Rate2"].ToString()), 2) > dDiscountLimit) row["Discount_Rate2"] = dDiscountLimit;
                    if (Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(row["Discount_Rate3"].ToString()), 2) > dDiscountLimit) row["Discount_Rate3"] = dDiscountLimit;
                    if (Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(row["Discount_Rate4"].ToString()), 2) > dDiscountLimit) row["Discount_Rate4"] = dDiscountLimit;
                    if (Utils.RoundNumber(ClsSTC_GLB.STC_GLB.Cnvrt_Double(row["Discount_Rate5"].ToString()), 2) > dDiscountLimit) row["Discount_Rate5"] = dDiscountLimit;
                    // Each of the six price columns is rebuilt from its unit price, rate and
                    // amount with the saved basic row, after the rate caps above.
                    row["Price0"] = CM.Calc_UnitPrice(gdt_Basic.Rows[0], row["Unit_Price0"].ToString(), row["Discount_Rate0"].ToString(), row["Discount_amount0"].ToString(), "1");
                    row["Price1"] = CM.Calc_UnitPrice(gdt_Basic.Rows[0], row["Unit_Price1"].ToString(), row["Discount_Rate1"].ToString(), row["Discount_amount1"].ToString(), "1");
                    row["Price2"] = CM.Calc_UnitPrice(gdt_Basic.Rows[0], row["Unit_Price2"].ToString(), row["Discount_Rate2"].ToString(), row["Discount_amount2"].ToString(), "1");
                    row["Price3"] = CM.Calc_UnitPrice(gdt_Basic.Rows[0], row["Unit_Price3"].ToString(), row["Discount_Rate3"].ToString(), row["Discount_amount3"].ToString(), "1");
                    row["Price4"] = CM.Calc_UnitPrice(gdt_Basic.Rows[0], row["Unit_Price4"].ToString(), row["Discount_Rate4"].ToString(), row["Discount_amount4"].ToString(), "1");
                    row["Price5"] = CM.Calc_UnitPrice(gdt_Basic.Rows[0], row["Unit_Price5"].ToString(), row["Discount_Rate5"].ToString(), row["Discount_amount5"].ToString(), "1");
                }

                // The owner's UnitCostTable is replaced with the edited copy rather than updated
                // in place.
                if (this.Owner.Name == "UnitPrice_Form")
                    ((UnitPrice_Form)this.Owner).UnitCostTable = g_dtbCostCopy;
                else if (this.Owner.Name == "Estm_Form")
                    ((Estm_Form)this.Owner).UnitCostTable = g_dtbCostCopy;

            }

        }

        #endregion Information display and save

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. combCurrency is hidden. The numeric limits set here are replaced
        /// during Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Basic_Information_Form));
            this.groupBox1 = new GroupBox();
            this.richTextBox1 = new RichTextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.textBox4 = new TextBox();
            this.label4 = new Label();
            this.textBox3 = new TextBox();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.combTax = new ComboBox();
            this.textBox1 = new TextBox();
            this.groupBox2 = new GroupBox();
            this.label_pct = new Label();
            this.nmTextBox1 = new NmTextBox();
            this.combRound = new ComboBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.groupBox4 = new GroupBox();
            this.lbl_Currency = new Label();
            this.combCurrency = new ComboBox();
            this.combDecimal = new ComboBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox5 = new GroupBox();
            this.label_pct0 = new Label();
            this.nmTextBox2 = new NmTextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.BackColor = Color.FromArgb(230, 218, 210);
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.combTax);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            this.groupBox1.Location = new Point(3, 4);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(780, 230);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.richTextBox1.Location = new Point(365, 0x26);
            this.richTextBox1.MaxLength = 500;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new Size(402, 182);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(0x170, 0x13);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x4d, 14);
            this.label6.TabIndex = 30;
            this.label6.Text = "Combination";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(6, 0xb8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x4d, 14);
            this.label5.TabIndex = 0x1d;
            this.label5.Text = "Combination";
            this.textBox4.Location = new Point(0x11, 200);
            this.textBox4.Margin = new Padding(3, 4, 3, 4);
            this.textBox4.MaxLength = 100;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(0x151, 20);
            this.textBox4.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(6, 0x90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 14);
            this.label4.TabIndex = 0x1b;
            this.label4.Text = "Combination";
            this.textBox3.Location = new Point(0x11, 160);
            this.textBox3.Margin = new Padding(3, 4, 3, 4);
            this.textBox3.MaxLength = 100;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0x151, 20);
            this.textBox3.TabIndex = 4;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(6, 0x68);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 14);
            this.label3.TabIndex = 0x19;
            this.label3.Text = "Combination";
            this.textBox2.Location = new Point(0x11, 120);
            this.textBox2.Margin = new Padding(3, 4, 3, 4);
            this.textBox2.MaxLength = 100;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0x151, 20);
            this.textBox2.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(6, 0x40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 14);
            this.label2.TabIndex = 0x17;
            this.label2.Text = "Combination";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(6, 0x16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4d, 14);
            this.label1.TabIndex = 0x16;
            this.label1.Text = "Combination";
            this.combTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combTax.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.combTax.FormattingEnabled = true;
            this.combTax.Location = new Point(0x11, 0x26);
            this.combTax.Name = "combTax";
            this.combTax.Size = new Size(0x76, 22);
            this.combTax.TabIndex = 1;
            this.textBox1.Location = new Point(0x11, 80);
            this.textBox1.Margin = new Padding(3, 4, 3, 4);
            this.textBox1.MaxLength = 100;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x151, 20);
            this.textBox1.TabIndex = 2;
            this.groupBox2.BackColor = Color.FromArgb(230, 218, 210);
            this.groupBox2.Controls.Add(this.label_pct);
            this.groupBox2.Controls.Add(this.nmTextBox1);
            this.groupBox2.Controls.Add(this.combRound);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            this.groupBox2.Location = new Point(3, 0xee);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x19f, 0x57);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.label_pct.AutoSize = true;
            this.label_pct.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_pct.Location = new Point(0xec, 0x18);
            this.label_pct.Name = "label_pct";
            this.label_pct.Size = new Size(0x11, 14);
            this.label_pct.TabIndex = 0x1f;
            this.label_pct.Text = "%";
            this.nmTextBox1.CheckedKind = NmTextBox.InputCheckedKind.Decimal;
            this.nmTextBox1.CheckedTiming = NmTextBox.InputCheckedTiming.Validating;
            this.nmTextBox1.CurrencyValue = 0;
            this.nmTextBox1.DecimalPlace = 1;
            this.nmTextBox1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nmTextBox1.isModified = false;
            this.nmTextBox1.Location = new Point(0x9d, 0x15);
            this.nmTextBox1.MaxLength = 5;
            this.nmTextBox1.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.nmTextBox1.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.nmTextBox1.Name = "nmTextBox1";
            this.nmTextBox1.Size = new Size(0x4e, 20);
            this.nmTextBox1.TabIndex = 7;
            this.nmTextBox1.TextAlign = HorizontalAlignment.Right;
            this.combRound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combRound.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.combRound.FormattingEnabled = true;
            this.combRound.ItemHeight = 14;
            this.combRound.Location = new Point(0x9d, 0x39);
            this.combRound.Name = "combRound";
            this.combRound.Size = new Size(100, 0x16);
            this.combRound.TabIndex = 0x1c;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(6, 60);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x4d, 14);
            this.label8.TabIndex = 0x1b;
            this.label8.Text = "Combination";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(6, 0x17);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x4d, 14);
            this.label7.TabIndex = 0x19;
            this.label7.Text = "Combination";
            this.groupBox4.BackColor = Color.FromArgb(230, 218, 210);
            this.groupBox4.Controls.Add(this.lbl_Currency);
            this.groupBox4.Controls.Add(this.combCurrency);
            this.groupBox4.Controls.Add(this.combDecimal);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            this.groupBox4.Location = new Point(3, 0x148);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x19f, 0x57);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            this.lbl_Currency.AutoSize = true;
            this.lbl_Currency.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_Currency.Location = new Point(0xc9, 0x17);
            this.lbl_Currency.Name = "lbl_Currency";
            this.lbl_Currency.Size = new Size(0x19, 14);
            this.lbl_Currency.TabIndex = 0x1c;
            this.lbl_Currency.Text = "Cul";
            this.combCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combCurrency.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.combCurrency.FormattingEnabled = true;
            this.combCurrency.Location = new Point(0x146, 0x17);
            this.combCurrency.Name = "combCurrency";
            this.combCurrency.Size = new Size(0x43, 0x18);
            this.combCurrency.TabIndex = 10;
            this.combCurrency.Visible = false;
            this.combDecimal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combDecimal.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.combDecimal.FormattingEnabled = true;
            this.combDecimal.Location = new Point(0xcc, 0x39);
            this.combDecimal.Name = "combDecimal";
            this.combDecimal.Size = new Size(0x30, 0x16);
            this.combDecimal.TabIndex = 11;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(6, 60);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x4d, 14);
            this.label10.TabIndex = 0x1b;
            this.label10.Text = "Combination";
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(6, 0x17);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x4d, 14);
            this.label9.TabIndex = 0x19;
            this.label9.Text = "Combination";
            this.button1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(0x1d3, 0x1a4);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x7a, 0x21);
            this.button1.TabIndex = 0x12;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(0x288, 0x1a4);
            this.button2.Margin = new Padding(3, 4, 3, 4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x7a, 0x21);
            this.button2.TabIndex = 0x13;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.groupBox5.BackColor = Color.FromArgb(230, 218, 210);
            this.groupBox5.Controls.Add(this.label_pct0);
            this.groupBox5.Controls.Add(this.nmTextBox2);
            this.groupBox5.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            this.groupBox5.Location = new Point(422, 0x148);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0x169, 0x57);
            this.groupBox5.TabIndex = 20;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "groupBox5";
            this.label_pct0.AutoSize = true;
            this.label_pct0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_pct0.Location = new Point(0x66, 0x15);
            this.label_pct0.Name = "label_pct0";
            this.label_pct0.Size = new Size(0x11, 14);
            this.label_pct0.TabIndex = 0x21;
            this.label_pct0.Text = "%";
            this.nmTextBox2.CheckedKind = NmTextBox.InputCheckedKind.Decimal;
            this.nmTextBox2.CheckedTiming = NmTextBox.InputCheckedTiming.Validating;
            this.nmTextBox2.CurrencyValue = 0;
            this.nmTextBox2.DecimalPlace = 1;
            this.nmTextBox2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nmTextBox2.isModified = false;
            this.nmTextBox2.Location = new Point(0x17, 0x12);
            this.nmTextBox2.MaxLength = 5;
            this.nmTextBox2.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.nmTextBox2.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.nmTextBox2.Name = "nmTextBox2";
            this.nmTextBox2.Size = new Size(0x4e, 20);
            this.nmTextBox2.TabIndex = 32;
            this.nmTextBox2.TextAlign = HorizontalAlignment.Right;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xa5, 120, 0x6b);
            base.ClientSize = new Size(785, 459);
            this.ControlBox = false;
            base.Controls.Add(this.groupBox5);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "Basic_Information_Form";
            this.Text = "Basic_Information_Form";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// button_Click tells button1 (OK) and button2 (Cancel) apart by these Name values.
        /// </summary>
        private Button button1;
        private Button button2;
        private NmTextBox nmTextBox1;
        private GroupBox groupBox5;
        private NmTextBox nmTextBox2;
        private Label lbl_Currency;
        private Label label_pct;
        private Label label_pct0;
    }
}
