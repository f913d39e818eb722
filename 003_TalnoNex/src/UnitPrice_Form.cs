using System;
using System.Data;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The unit-price screen of the estimation (display 40): the project's units with their unit price,
    /// discount rate, discount amount and net price in one of the six price lists (0 the standard one, 1-5
    /// the operators'), edited in a grid. Discount rates are capped at the basic information's
    /// Discount_Limit; locked columns (D_Est_DispInfo) are read-only. Kept in D_Est_UnitPrice, the unit-cost
    /// file and the estimate (D_Estination) when the screen is left.
    /// </summary>
    public class UnitPrice_Form : Estm_Base_Form
    {
        private readonly CommonModule CM = new CommonModule();
        private DataGridViewEx dataGridViewEx1;
        private ComboBox comb_Brbox = new ComboBox();
        private static readonly string[] gs_PriceCols = { "Unit_Price", "Discount_Rate", "Discount_amount", "Price" };

        public UnitPrice_Form()
        {
            this.Name = "UnitPrice_Form";
            this.DisplayNo = STC_GLB.ENUM_DispNo.NO_DISP_40;
            this.Load += UnitPrice_Form_Load;
            comb_Brbox.Name = "comb_Brbox";
            comb_Brbox.DropDownStyle = ComboBoxStyle.DropDownList;
            comb_Brbox.SetBounds(8, 6, 200, 22);
            comb_Brbox.SelectedIndexChanged += delegate { display_Costtable(); };
        }

        /// <summary>The price list shown (0-5).</summary>
        private int PriceList
        {
            get { return Math.Max(0, comb_Brbox.SelectedIndex); }
        }

        private void UnitPrice_Form_Load(object sender, EventArgs e)
        {
            Disp_MenuCntrol();
            disp_Controls_Caption(1);
            ChangeMenuBtnBackColor(DisplayNo);
            DataTable ldt_Basic = STC_GLB.mgo_Dba.get_D_BasicInfo(1);
            if (ldt_Basic.Rows.Count == 0)
            {
                new XMLFileAccess().make_initBasicInfo(ref ldt_Basic);
                STC_GLB.mgo_Dba.UpInsert_D_BasicInfo(ldt_Basic);
            }
            g_dtRBasic = ldt_Basic.Rows[0];
            g_dtRBasic_data = g_dtRBasic;
            dataGridViewEx1 = new DataGridViewEx();
            dataGridViewEx1.Name = "dataGridViewEx1";
            dataGridViewEx1.SetBounds(8, 34, panel1.Width - 16, panel1.Height - 42);
            dataGridViewEx1.AutoGenerateColumns = false;
            dataGridViewEx1.AllowUserToAddRows = false;
            dataGridViewEx1.CellEndEdit += dataGridViewEx1_CellEndEdit;
            panel1.Controls.Add(comb_Brbox);
            panel1.Controls.Add(dataGridViewEx1);
            make_UnitList();
            disp_user_choice_Brbox();
            choice_Brbox_enable();
        }

        /// <summary>
        /// The cost table of the project's units (the material list, numbered as Material_Kind): a unit's stored
        /// prices, or a new row for a unit that has none; the rows of units no longer in the project go.
        /// </summary>
        public void make_UnitList()
        {
            g_dtbCost = STC_GLB.mgo_Dba.get_D_Est_UnitPrice();
            DataTable ldt_Units = CM.Make_Layout_MaterialList();
            foreach (DataRow ldr in g_dtbCost.Select())
            {
                int li_Row = STC_GLB.Cnvrt_int(0, ldr["Material_Kind"].ToString()) - 1;
                if (li_Row < 0 || li_Row >= ldt_Units.Rows.Count || ldt_Units.Rows[li_Row]["ModelCD"].ToString() != ldr["Unit_ID"].ToString())
                    g_dtbCost.Rows.Remove(ldr);
            }
            int li_Kind = 0;
            foreach (DataRow ldr in ldt_Units.Rows)
            {
                li_Kind++;
                if (g_dtbCost.Rows.Find(new object[] { li_Kind, ldr["ModelCD"].ToString() }) != null) continue;
                DataRow ldr_New = g_dtbCost.NewRow();
                ldr_New["Material_Kind"] = li_Kind;
                ldr_New["Unit_ID"] = ldr["ModelCD"];
                ldr_New["ModelCD"] = ldr["ModelCD"];
                ldr_New["Item"] = ldr["Item"];
                ldr_New["Type"] = ldr["Type"];
                for (int i = 0; i <= 5; i++)
                    foreach (string ls_Col in gs_PriceCols) ldr_New[ls_Col + i] = 0.0;
                g_dtbCost.Rows.Add(ldr_New);
            }
            display_Costtable();
            Control_Datagridview_ReadOnly();
        }

        /// <summary>Shows the cost table in the chosen price list's columns.</summary>
        public void display_Costtable()
        {
            if (dataGridViewEx1 == null) return;
            dataGridViewEx1.DataSource = null;
            dataGridViewEx1.Columns.Clear();
            Add_Column("Item", 61, true);
            Add_Column("ModelCD", 62, true);
            for (int i = 0; i < gs_PriceCols.Length; i++) Add_Column(gs_PriceCols[i] + PriceList, 63 + i, i == 3);
            dataGridViewEx1.DataSource = new DataView(g_dtbCost, "", "Material_Kind", DataViewRowState.CurrentRows);
            Control_Datagridview_ReadOnly();
        }

        private void Add_Column(string ps_Col, int pi_MsgNo, bool pb_ReadOnly)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = col.DataPropertyName = ps_Col;
            col.HeaderText = STC_GLB.mgo_Dba.Get_Language(ENUM_Form.ENUM_Estm, 7, 1, pi_MsgNo - 60);
            col.ReadOnly = pb_ReadOnly;
            dataGridViewEx1.Columns.Add(col);
        }

        /// <summary>The locked columns (D_Est_DispInfo: 1 unit price, 2 discount rate, 3 discount amount) cannot be edited.</summary>
        public void Control_Datagridview_ReadOnly()
        {
            if (dataGridViewEx1 == null || dataGridViewEx1.Columns.Count == 0) return;
            foreach (DataRow ldr in STC_GLB.mgo_Dba.get_D_Est_DispInfo().Rows)
            {
                int li_Item = STC_GLB.Cnvrt_int(0, ldr["ItemNo"].ToString());
                if (li_Item < 1 || li_Item > 3) continue;
                dataGridViewEx1.Columns[gs_PriceCols[li_Item - 1] + PriceList].ReadOnly = STC_GLB.Cnvrt_int(0, ldr["Lock"].ToString()) == 1;
            }
        }

        /// <summary>An edited price: the rate is capped at the discount limit and the net price worked out again.</summary>
        private void dataGridViewEx1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataRow ldr = ((DataRowView)dataGridViewEx1.Rows[e.RowIndex].DataBoundItem).Row;
            string n = PriceList.ToString();
            double ld_Limit = Utils.RoundNumber(STC_GLB.Cnvrt_Double(g_dtRBasic["Discount_Limit"].ToString()), 2);
            if (Utils.RoundNumber(STC_GLB.Cnvrt_Double(ldr["Discount_Rate" + n].ToString()), 2) > ld_Limit) ldr["Discount_Rate" + n] = ld_Limit;
            ldr["Price" + n] = CM.Calc_UnitPrice(g_dtRBasic, ldr["Unit_Price" + n].ToString(), ldr["Discount_Rate" + n].ToString(), ldr["Discount_amount" + n].ToString(), "1");
        }

        /// <summary>The price lists to choose from: the standard one and the operators'.</summary>
        public void disp_user_choice_Brbox()
        {
            int li_Sel = PriceList;
            comb_Brbox.Items.Clear();
            comb_Brbox.Items.Add(STC_GLB.mgo_Dba.Get_Language(ENUM_Form.ENUM_Estm, 7, 1, 7));
            foreach (DataRow ldr in STC_GLB.mgo_Dba.Get_D_Operator().Rows) comb_Brbox.Items.Add(ldr["User_Name"].ToString());
            comb_Brbox.SelectedIndex = Math.Min(li_Sel, comb_Brbox.Items.Count - 1);
        }

        /// <summary>Another price list can be chosen only while the discount limit is not locked.</summary>
        public void choice_Brbox_enable()
        {
            comb_Brbox.Enabled = g_dtRBasic == null || STC_GLB.Cnvrt_int(0, g_dtRBasic["Discount_Limit_Lock"].ToString()) == 0;
        }

        /// <summary>pb_Make (Yes): the prices shown become the price master (the unit-cost file); else (OK) the master's prices are read back.</summary>
        public void Price_list_setting(bool pb_Make)
        {
            XMLFileAccess XML = new XMLFileAccess();
            if (pb_Make)
            {
                XML.writeXML_UnitCost(g_dtbCost.Copy());
            }
            else
            {
                XML.ReadXML_UnitCost();
                make_UnitList();
            }
        }

        /// <summary>Stores the prices and the estimate's lines at the chosen price list, one line for each listed unit.</summary>
        public void FormClosingProsess()
        {
            if (dataGridViewEx1 != null && dataGridViewEx1.DataSource != null)
            {
                dataGridViewEx1.EndEdit();
                BindingContext[dataGridViewEx1.DataSource].EndCurrentEdit();
            }
            STC_GLB.mgo_Dba.Delete_D_Est_UnitPrice();
            STC_GLB.mgo_Dba.UpInsert_D_Est_UnitPrice(g_dtbCost);
            DataTable ldt_Est = STC_GLB.mgo_Dba.get_D_Estination();
            foreach (DataRow ldr in g_dtbCost.Rows)
            {
                DataRow[] ldr_Est = ldt_Est.Select(string.Format("Material_Kind = {0} AND Unit_ID = {1}", ldr["Material_Kind"], Utils.StringAdd(ldr["Unit_ID"].ToString())));
                DataRow ldr_Line = ldr_Est.Length > 0 ? ldr_Est[0] : ldt_Est.NewRow();
                foreach (string ls_Col in new[] { "Material_Kind", "Unit_ID", "ModelCD", "Item", "Custun_Code", "Remarks" }) ldr_Line[ls_Col] = ldr[ls_Col];
                ldr_Line["Price"] = ldr["Price" + PriceList];
                if (ldr_Est.Length == 0)
                {
                    ldr_Line["Quantity"] = 1;
                    ldt_Est.Rows.Add(ldr_Line);
                }
            }
            foreach (DataRow ldr_Line in ldt_Est.Select())
            {
                if (g_dtbCost.Rows.Find(new object[] { ldr_Line["Material_Kind"], ldr_Line["Unit_ID"] }) != null) continue;
                STC_GLB.mgo_Dba.Delete_D_Estination(ldr_Line);
                ldt_Est.Rows.Remove(ldr_Line);
            }
            STC_GLB.mgo_Dba.UpInsert_D_Estination(0, 0, ldt_Est);
        }
    }
}
