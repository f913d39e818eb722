/*
 * Modal dialog for one number: the caller sets InputVal, shows the dialog and reads InputVal back
 * after OK. OK or Enter closes only when the text passes STC_GLB.Isnumeric; otherwise an error
 * message appears and the dialog stays open. Cancel or Escape closes with Cancel.
 */
using System;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Numeric entry dialog: shows InputVal, and on OK hands back the number typed.
    /// </summary>
    public class Input_Numeric_Form : Form
    {
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        /// <summary>
        /// Reads and writes the text box directly, so after Cancel it returns whatever was typed.
        /// </summary>
        public string InputVal
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        public Input_Numeric_Form()
        {
            // The title comes from the language map entry for this dialog's display number.
            this.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Input_NmricForm, 0, 0, 1);
            this.ClientSize = new System.Drawing.Size(240, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.SetBounds(12, 12, 216, 20);
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            this.button1.Name = "button1";
            this.button1.Text = "OK";
            this.button1.SetBounds(72, 44, 75, 26);
            this.button2.Name = "button2";
            this.button2.Text = "Cancel";
            this.button2.SetBounds(153, 44, 75, 26);
            this.button2.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { textBox1, button1, button2 });
            this.AcceptButton = button1;
            this.CancelButton = button2;
            // button1 has no DialogResult of its own, so only button1_Click can close the dialog
            // with OK.
            this.button1.Click += new EventHandler(button1_Click);
        }

        /// <summary>Only a number closes the dialog with OK.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Invalid text, such as an empty box, shows the format error with the text and leaves
            // the dialog open for correction.
            if (!STC_GLB.Isnumeric(textBox1.Text))
            {
                Utils.ShowErrorMessage(ErrorMessageType.FormatNotCorrect, textBox1.Text);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
