/*
 * Works out a required heating capacity from a floor area and a heat loss per square metre. Both
 * values are entered as text, and the second can be filled from a climate zone. Setting
 * Climate_Zone before the dialog is shown fills the heat-loss box. The box stays editable, so the
 * user can overwrite it. On OK the result is kept for Req_Capa, and the dialog closes with
 * DialogResult OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Advice for the required heating capacity: the heated floor area times the climate zone's heat loss
    /// per square metre (M_Zone.Spec_Load, W/m²).
    /// </summary>
    public class RequiredCapa_Form : Form
    {
        private readonly UnitConversion UC = new UnitConversion();
        private TextBox txt_Surface = new TextBox();
        private TextBox txt_SpecLoad = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();
        /// <summary>
        /// Stays "" unless OK succeeds, so a cancelled or failed dialog yields an empty Req_Capa.
        /// </summary>
        private string gs_Req_Capa = "";

        /// <summary>The zone whose heat loss per square metre is offered.</summary>
        public string Climate_Zone
        {
            set
            {
                // Takes the first matching zone row. With no row the box is left empty, and OK
                // then rejects it as not numeric.
                DataTable dt = STC_GLB.mgo_Dba.Get_M_Zone(value);
                txt_SpecLoad.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Spec_Load"].ToString() : "";
            }
        }

        /// <summary>The capacity worked out, in the display unit.</summary>
        public string Req_Capa
        {
            get { return gs_Req_Capa; }
        }

        public RequiredCapa_Form()
        {
            this.Text = STC_GLB.mgo_Dba.Get_Language(1330);
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            Label label1 = new Label { Text = STC_GLB.mgo_Dba.Get_Language(1331) + "(" + UC.get_dspUnitSurface() + ")" };
            Label label2 = new Label { Text = STC_GLB.mgo_Dba.Get_Language(1332) };
            label1.SetBounds(12, 15, 150, 20);
            label2.SetBounds(12, 43, 150, 20);
            txt_Surface.Name = "txt_Surface";
            txt_Surface.SetBounds(170, 12, 118, 20);
            txt_SpecLoad.Name = "txt_SpecLoad";
            txt_SpecLoad.SetBounds(170, 40, 118, 20);
            button1.Name = "button1";
            button1.Text = STC_GLB.mgo_Dba.Get_Language(72);
            button1.SetBounds(132, 74, 75, 26);
            button2.Name = "button2";
            button2.Text = STC_GLB.mgo_Dba.Get_Language(36);
            button2.SetBounds(213, 74, 75, 26);
            button2.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { label1, label2, txt_Surface, txt_SpecLoad, button1, button2 });
            this.AcceptButton = button1;
            this.CancelButton = button2;
            this.button1.Click += new EventHandler(button1_Click);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both boxes must parse as numbers in the current culture. The first one that fails is
            // named in the error, and nothing is computed.
            foreach (TextBox txt in new[] { txt_Surface, txt_SpecLoad })
            {
                if (!STC_GLB.Isnumeric(txt.Text))
                {
                    Utils.ShowErrorMessage(ErrorMessageType.FormatNotCorrect, txt.Text);
                    return;
                }
            }
            // The surface is converted by CnvertStdSurface and multiplied by the W/m² figure.
            // Dividing by 1000 turns watts into kilowatts before CnvertActCapacity converts to the
            // display unit. For example, 120 m² at 50 W/m² gives 6000 W, which is 6 kW.
            gs_Req_Capa = UC.CnvertActCapacity(UC.CnvertStdSurface(txt_Surface.Text) * STC_GLB.Cnvrt_Double(txt_SpecLoad.Text) / 1000);
            this.DialogResult = DialogResult.OK;
        }
    }
}
