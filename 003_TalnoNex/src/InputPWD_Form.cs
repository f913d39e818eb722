/*
 * Modal password prompt with a masked text box. OK or Enter writes the typed text to the owner's
 * BSUnzipPW and closes with OK. Cancel or Escape closes without touching it. The form must be
 * shown with an Estm_Base_Form owner, or the cast throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Asks the password of a price file before it is unpacked; OK hands it to the estimation screen
    /// (Estm_Base_Form.BSUnzipPW). The file's own encryption checks it.
    /// </summary>
    public class InputPWD_Form : Form
    {
        private TextBox textBox1 = new TextBox();

        public InputPWD_Form(DataRow p_Basic)
        {
            this.Text = STC_GLB.mgo_Dba.Get_Language(751);
            this.ClientSize = new System.Drawing.Size(260, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            textBox1.Name = "textBox1";
            // Typed characters are shown masked.
            textBox1.UseSystemPasswordChar = true;
            textBox1.SetBounds(12, 12, 236, 20);
            Button button1 = new Button { Name = "button1", Text = STC_GLB.mgo_Dba.Get_Language(72) };
            Button button2 = new Button { Name = "button2", Text = STC_GLB.mgo_Dba.Get_Language(36), DialogResult = DialogResult.Cancel };
            button1.SetBounds(92, 44, 75, 26);
            button2.SetBounds(173, 44, 75, 26);
            // Any text, including an empty one, is handed on; no check is made here.
            button1.Click += delegate
            {
                ((Estm_Base_Form)this.Owner).BSUnzipPW = textBox1.Text;
                this.DialogResult = DialogResult.OK;
            };
            this.Controls.AddRange(new Control[] { textBox1, button1, button2 });
            this.AcceptButton = button1;
            this.CancelButton = button2;
        }
    }
}
