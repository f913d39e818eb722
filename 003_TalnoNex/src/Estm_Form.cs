using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The estimate screen (display 41): the project's lines (D_Estination) at the unit-price screen's prices,
    /// quantities editable, an overall discount rate, and the totals: 1 subtotal, 2 discount, 3 net,
    /// 4 tax (Tax_Div 1 added to the net, 2 contained in it, 0 none) and 5 the total, each rounded as the
    /// estimate's basic information says. The quotation button previews them.
    /// </summary>
    public class Estm_Form : Estm_Base_Form
    {
        private DataGridViewEx dataGridViewEx1 = new DataGridViewEx();
        private DataGridViewEx dataGridViewEx2 = new DataGridViewEx();
        private Label label1 = new Label();
        private NmTextBox nmTextBox1 = new NmTextBox();
        private Button button1 = new Button();
        private DataTable gdt_Lines;
        private DataTable gdt_Total;

        public Estm_Form()
        {
            this.Name = "Estm_Form";
            this.DisplayNo = STC_GLB.ENUM_DispNo.NO_DISP_41;
            this.Load += Estm_Form_Load;
            label1.Name = "label1";
            label1.SetBounds(8, 9, 120, 20);
            nmTextBox1.Name = "nmTextBox1";
            nmTextBox1.SetBounds(130, 6, 80, 22);
            nmTextBox1.Text = "0";
            nmTextBox1.Validated += delegate { Calc_Total(); };
            button1.Name = "button1";
            button1.SetBounds(222, 4, 160, 26);
            button1.Click += button1_Click;
        }

        private void Estm_Form_Load(object sender, EventArgs e)
        {
            Disp_MenuCntrol();
            ChangeMenuBtnBackColor(DisplayNo);
            DataTable ldt_Basic = STC_GLB.mgo_Dba.get_D_BasicInfo(1);
            if (ldt_Basic.Rows.Count == 0) new XMLFileAccess().make_initBasicInfo(ref ldt_Basic);
            g_dtRBasic = ldt_Basic.Rows[0];
            // The estimate keeps its own copy of the basic information (row 2), which the quotation prints.
            DataTable ldt_Data = STC_GLB.mgo_Dba.get_D_BasicInfo(2);
            if (ldt_Data.Rows.Count == 0)
            {
                ldt_Data.Rows.Add(g_dtRBasic.ItemArray);
                ldt_Data.Rows[0]["xIndex"] = 2;
            }
            g_dtRBasic_data = ldt_Data.Rows[0];
            g_dtbCost = STC_GLB.mgo_Dba.get_D_Est_UnitPrice();

            gdt_Lines = STC_GLB.mgo_Dba.get_D_Estination();
            gdt_Lines.Columns.Add("Amount", typeof(double), "Quantity * Price");
            dataGridViewEx1.Name = "dataGridViewEx1";
            dataGridViewEx1.SetBounds(8, 34, panel1.Width - 16, panel1.Height - 210);
            dataGridViewEx1.AutoGenerateColumns = false;
            dataGridViewEx1.AllowUserToAddRows = false;
            int li_No = 0;
            foreach (string ls_Col in new[] { "ModelCD", "Item", "Quantity", "Price", "Amount" })
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = col.DataPropertyName = ls_Col;
                col.HeaderText = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 7, 1, ++li_No);
                col.ReadOnly = ls_Col != "Quantity";
                dataGridViewEx1.Columns.Add(col);
            }
            dataGridViewEx1.DataSource = gdt_Lines;
            dataGridViewEx1.CellEndEdit += delegate
            {
                BindingContext[gdt_Lines].EndCurrentEdit();
                Calc_Total();
            };
            dataGridViewEx2.Name = "dataGridViewEx2";
            dataGridViewEx2.SetBounds(8, panel1.Height - 170, 400, 160);
            dataGridViewEx2.ReadOnly = true;
            dataGridViewEx2.AllowUserToAddRows = false;
            // The totals' item and amount, headed as the lines' item and amount columns.
            foreach (string ls_Col in new[] { "Item", "price" })
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = col.DataPropertyName = ls_Col;
                col.HeaderText = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 7, 1, ls_Col == "Item" ? 2 : 5);
                dataGridViewEx2.Columns.Add(col);
            }
            panel1.Controls.AddRange(new Control[] { label1, nmTextBox1, button1, dataGridViewEx1, dataGridViewEx2 });
            disp_Controls_Caption(1);
            Take_BasicInfo();
        }

        /// <summary>The totals (ItemNo, Item, price) of the lines, the discount and the tax.</summary>
        private void Calc_Total()
        {
            double ld_Sub = round_EstimateValue(gdt_Lines.Rows.Cast<DataRow>().Sum(r => STC_GLB.Cnvrt_Double(r["Amount"].ToString())));
            gd_discountRate = STC_GLB.Cnvrt_Double(nmTextBox1.Text);
            double ld_Discount = round_EstimateValue(ld_Sub * gd_discountRate / 100);
            double ld_Net = ld_Sub - ld_Discount;
            int li_TaxDiv = STC_GLB.Cnvrt_int(0, g_dtRBasic_data["Tax_Div"].ToString());
            double ld_Rate = STC_GLB.Cnvrt_Double(g_dtRBasic_data["Tax_rate"].ToString());
            double ld_Tax = li_TaxDiv == 1 ? round_EstimateValue(ld_Net * ld_Rate / 100)
                          : li_TaxDiv == 2 ? round_EstimateValue(ld_Net * ld_Rate / (100 + ld_Rate)) : 0;
            double[] ld_Vals = { ld_Sub, ld_Discount, ld_Net, ld_Tax, li_TaxDiv == 1 ? ld_Net + ld_Tax : ld_Net };
            gdt_Total = new DataTable("Total");
            gdt_Total.Columns.Add("ItemNo", typeof(int));
            gdt_Total.Columns.Add("Item", typeof(string));
            gdt_Total.Columns.Add("price", typeof(double));
            for (int i = 0; i < ld_Vals.Length; i++) gdt_Total.Rows.Add(i + 1, STC_GLB.mgo_Dba.Get_Language(DisplayNo, 7, 2, i + 1), ld_Vals[i]);
            dataGridViewEx2.DataSource = gdt_Total;
        }

        /// <summary>
        /// When shown and after Basic information: its tax and rounding (row 1) become the estimate's own (row 2),
        /// which is stored, its terms the quotation's (header rows H8-H11, footer F1); the totals are worked out again.
        /// </summary>
        private void Take_BasicInfo()
        {
            foreach (string ls_Col in new[] { "Tax_Div", "Tax_rate", "Rounding", "Decimal_PointNumber" }) g_dtRBasic_data[ls_Col] = g_dtRBasic[ls_Col];
            STC_GLB.mgo_Dba.UpInsert_D_BasicInfo(g_dtRBasic_data);
            DataTable ldt_HF = STC_GLB.mgo_Dba.get_D_Est_Header_Footer();
            string[] ls_Terms = { "Delivery_Pos", "Payment_Condition", "Delivery_date", "Expiry_Date" };
            for (int i = 0; i < ls_Terms.Length; i++) ldt_HF.Rows.Find(new object[] { "H", 8 + i })["item_Data"] = g_dtRBasic[ls_Terms[i]];
            ldt_HF.Rows.Find(new object[] { "F", 1 })["F_Data"] = g_dtRBasic["Remarks"];
            STC_GLB.mgo_Dba.Ins_D_Est_Header_Footer(ldt_HF);
            Calc_Total();
        }

        /// <summary>
        /// After Basic information from this screen: the lines take their price list's price from the cost table
        /// it may have capped, which is stored; then the basic information is taken.
        /// </summary>
        public void Take_BasicInfo_CostTable()
        {
            DataTable ldt_Stored = STC_GLB.mgo_Dba.get_D_Est_UnitPrice();
            foreach (DataRow ldr in gdt_Lines.Rows)
            {
                object[] lo_Key = { ldr["Material_Kind"], ldr["Unit_ID"] };
                DataRow ldr_Old = ldt_Stored.Rows.Find(lo_Key), ldr_New = g_dtbCost.Rows.Find(lo_Key);
                for (int i = 0; ldr_Old != null && ldr_New != null && i <= 5; i++)
                    if (ldr_Old["Price" + i].Equals(ldr["Price"])) { ldr["Price"] = ldr_New["Price" + i]; break; }
            }
            STC_GLB.mgo_Dba.UpInsert_D_Est_UnitPrice(g_dtbCost);
            Take_BasicInfo();
        }

        /// <summary>Previews the quotation of the lines (their amounts as the price) and the totals.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable ldt_Quotation = gdt_Lines.Copy();
            ldt_Quotation.Columns.Remove("Amount");
            foreach (DataRow ldr in ldt_Quotation.Rows)
                ldr["Price"] = STC_GLB.Cnvrt_Double(ldr["Quantity"].ToString()) * STC_GLB.Cnvrt_Double(ldr["Price"].ToString());
            FormClosingProsess();
            using (Quotation_Peview_Form frm = new Quotation_Peview_Form())
            {
                frm.QuatationData = ldt_Quotation;
                frm.TotalData = gdt_Total;
                Quation_MenuBarCntrol(false);
                frm.ShowDialog(this);
                Quation_MenuBarCntrol(true);
            }
        }

        /// <summary>Stores the quantities.</summary>
        public void FormClosingProsess()
        {
            if (gdt_Lines == null) return;
            dataGridViewEx1.EndEdit();
            BindingContext[gdt_Lines].EndCurrentEdit();
            STC_GLB.mgo_Dba.UpInsert_D_Estination(0, 0, gdt_Lines);
        }
    }
}
