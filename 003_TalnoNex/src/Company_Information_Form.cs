/*
 * Edits the company fields of basic information row 1, with one label and text box for each column
 * in gs_Cols. OK stores the values and hands the row to the owning estimation screen. Cancel
 * closes without storing. Captions come from the language map.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The own company's data printed on the quotation: the cmp_* columns and Logo_Path of the basic
    /// information (D_BasicInfo row 1).
    /// </summary>
    public class Company_Information_Form : Form
    {
        /// <summary>
        /// The order matters: entry i gets caption 757 + i and text box textBox(i+1), and seven
        /// columns give a client height of 40 + 28 * 7 = 236.
        /// </summary>
        private static readonly string[] gs_Cols = { "cmp_Name", "cmp_ZipCode", "cmp_Address", "cmp_Phone", "cmp_Fax", "cmp_url", "Logo_Path" };
        private readonly TextBox[] g_Boxes = new TextBox[gs_Cols.Length];
        private DataTable gdt_Basic;

        public Company_Information_Form()
        {
            this.Text = STC_GLB.mgo_Dba.Get_Language(756);
            this.ClientSize = new System.Drawing.Size(420, 40 + 28 * gs_Cols.Length);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            // Rows are 28 pixels apart, and each label sits 3 pixels below its box's top.
            for (int i = 0; i < gs_Cols.Length; i++)
            {
                Label label = new Label { Text = STC_GLB.mgo_Dba.Get_Language(757 + i) };
                label.SetBounds(12, 15 + 28 * i, 120, 20);
                g_Boxes[i] = new TextBox { Name = "textBox" + (i + 1) };
                g_Boxes[i].SetBounds(140, 12 + 28 * i, 268, 20);
                this.Controls.Add(label);
                this.Controls.Add(g_Boxes[i]);
            }
            Button button1 = new Button { Name = "button1", Text = STC_GLB.mgo_Dba.Get_Language(72) };
            Button button2 = new Button { Name = "button2", Text = STC_GLB.mgo_Dba.Get_Language(36), DialogResult = DialogResult.Cancel };
            button1.SetBounds(252, 12 + 28 * gs_Cols.Length, 75, 24);
            button2.SetBounds(333, 12 + 28 * gs_Cols.Length, 75, 24);
            button1.Click += button1_Click;
            this.Controls.AddRange(new Control[] { button1, button2 });
            this.CancelButton = button2;
            this.Load += Company_Information_Form_Load;
        }

        private void Company_Information_Form_Load(object sender, EventArgs e)
        {
            gdt_Basic = STC_GLB.mgo_Dba.get_D_BasicInfo(1);
            // When no row is stored, initial basic information is created, so row 0 exists for the
            // loop below.
            if (gdt_Basic.Rows.Count == 0) new XMLFileAccess().make_initBasicInfo(ref gdt_Basic);
            for (int i = 0; i < gs_Cols.Length; i++) g_Boxes[i].Text = gdt_Basic.Rows[0][gs_Cols[i]].ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each text goes back to the column it came from. The form must be opened with an
            // Estm_Base_Form owner, whose g_dtRBasic then receives the stored row.
            for (int i = 0; i < gs_Cols.Length; i++) gdt_Basic.Rows[0][gs_Cols[i]] = g_Boxes[i].Text;
            STC_GLB.mgo_Dba.UpInsert_D_BasicInfo(gdt_Basic);
            ((Estm_Base_Form)this.Owner).g_dtRBasic = gdt_Basic.Rows[0];
            // Setting the result closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
