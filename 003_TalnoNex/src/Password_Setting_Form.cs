/*
 * Checks an entered password against the operators' passwords and, on a match, copies that
 * operator's lock flags onto the column display settings, stores them and closes with OK. Cancel
 * and Esc close with no change. An unmatched or empty entry shows an error and leaves the dialog
 * open for another try.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The price lock: an operator's password (D_Est_Out_PWD, delivered with the price data) opens that
    /// operator's locks (D_Est_Lock) onto the price columns (D_Est_DispInfo); a password that matches no
    /// operator changes nothing.
    /// </summary>
    public class Password_Setting_Form : Form
    {
        private TextBox textBox1 = new TextBox();

        public Password_Setting_Form(DataTable pdt_Cost)
        {
            this.Text = STC_GLB.mgo_Dba.Get_Language(764);
            this.ClientSize = new System.Drawing.Size(260, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            textBox1.Name = "textBox1";
            // The entry is masked as it is typed.
            textBox1.UseSystemPasswordChar = true;
            textBox1.SetBounds(12, 12, 236, 20);
            Button button1 = new Button { Name = "button1", Text = STC_GLB.mgo_Dba.Get_Language(72) };
            Button button2 = new Button { Name = "button2", Text = STC_GLB.mgo_Dba.Get_Language(36), DialogResult = DialogResult.Cancel };
            button1.SetBounds(92, 44, 75, 26);
            button2.SetBounds(173, 44, 75, 26);
            button1.Click += button1_Click;
            this.Controls.AddRange(new Control[] { textBox1, button1, button2 });
            // Enter runs button1_Click. Because button1 has no DialogResult, the form stays open
            // until the handler sets OK.
            this.AcceptButton = button1;
            this.CancelButton = button2;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Takes the first operator row whose PWD equals the entry. The empty-text check keeps
            // an empty entry from matching a row whose password is empty.
            DataRow ldr_User = STC_GLB.mgo_Dba.get_D_Est_Out_PWD().Rows.Cast<DataRow>()
                .FirstOrDefault(r => textBox1.Text != "" && r["PWD"].ToString() == textBox1.Text);
            if (ldr_User == null)
            {
                Utils.ShowErrorMessage(STC_GLB.mgo_Dba.Get_Language(765));
                return;
            }
            DataTable ldt_Disp = STC_GLB.mgo_Dba.get_D_Est_DispInfo();
            // User_Index falls back to 0 when it is not an integer. Each lock row is applied to
            // the display row with the same ItemNo.
            foreach (DataRow ldr in STC_GLB.mgo_Dba.get_D_Est_Lock(STC_GLB.Cnvrt_int(0, ldr_User["User_Index"].ToString())).Rows)
            {
                // Rows.Find needs a primary key on the display table. Lock items that have no
                // display row are skipped.
                DataRow ldr_Item = ldt_Disp.Rows.Find(ldr["ItemNo"]);
                if (ldr_Item != null) ldr_Item["Lock"] = ldr["Lock"];
            }
            // Written back once, after every lock flag has been copied. OK is set only after this
            // store.
            STC_GLB.mgo_Dba.UpInsert_D_Est_DispInfo(ldt_Disp);
            this.DialogResult = DialogResult.OK;
        }
    }
}
