/*
 * Asks what to do with the price master and answers only through the dialog result: Yes, OK or
 * Cancel, one per button. The form itself reads and changes no data, so the caller must act on the
 * value that ShowDialog returns.
 */
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The price master: Yes makes it from the prices shown, OK reads its prices back, Cancel does nothing.
    /// </summary>
    public class MakeMaster_Form : Form
    {
        public MakeMaster_Form()
        {
            this.Text = STC_GLB.mgo_Dba.Get_Language(752);
            this.ClientSize = new System.Drawing.Size(330, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            Label label1 = new Label { Text = STC_GLB.mgo_Dba.Get_Language(753) };
            label1.SetBounds(12, 12, 306, 20);
            // Each button carries a DialogResult, so clicking it closes a modally shown form with
            // that value, and no click handlers are needed.
            Button button1 = new Button { Name = "button1", Text = STC_GLB.mgo_Dba.Get_Language(754), DialogResult = DialogResult.Yes };
            Button button2 = new Button { Name = "button2", Text = STC_GLB.mgo_Dba.Get_Language(755), DialogResult = DialogResult.OK };
            Button button3 = new Button { Name = "button3", Text = STC_GLB.mgo_Dba.Get_Language(36), DialogResult = DialogResult.Cancel };
            button1.SetBounds(12, 44, 96, 26);
            button2.SetBounds(117, 44, 96, 26);
            button3.SetBounds(222, 44, 96, 26);
            this.Controls.AddRange(new Control[] { label1, button1, button2, button3 });
            // Esc gives Cancel, the same result as the third button.
            this.CancelButton = button3;
        }
    }
}
