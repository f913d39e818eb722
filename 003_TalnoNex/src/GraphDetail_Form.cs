using System.Data;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace TalnoNex
{
    /// <summary>
    /// The enlarged chart the Graph screen's magnifiers open: kind 1 the running cost, 2 the heating cost per
    /// source, 3 the CO2 emission, 4 the energy cost, drawn by Graph_Class from GraphSourceData.
    /// </summary>
    public class GraphDetail_Form : Form
    {
        private readonly int gi_GraphType;
        private readonly C1Chart c1Chart1 = new C1Chart();

        /// <summary>The table the chart shows.</summary>
        public DataTable GraphSourceData { get; set; }

        public GraphDetail_Form(int pi_GraphType)
        {
            gi_GraphType = pi_GraphType;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.Dock = DockStyle.Fill;
            this.Controls.Add(c1Chart1);
            this.Load += GraphDetail_Form_Load;
        }

        private void GraphDetail_Form_Load(object sender, System.EventArgs e)
        {
            Graph_Class GP = new Graph_Class();
            switch (gi_GraphType)
            {
                case 1:
                    GP.RnngCost_ATM = GraphSourceData;
                    GP.Chart1_Format(c1Chart1);
                    GP.DataBind2Chart1(c1Chart1);
                    break;
                case 2:
                    GP.RnngCost_Heting = GraphSourceData;
                    GP.Chart2_Format(c1Chart1);
                    GP.DataBind2Chart2(c1Chart1);
                    break;
                case 3:
                    GP.CO2Emission = GraphSourceData;
                    GP.Chart3_Format(c1Chart1);
                    GP.AxisChart3(c1Chart1);
                    GP.DataBind2Chart3(3, c1Chart1);
                    break;
                case 4:
                    GP.EnergyCost = GraphSourceData;
                    GP.Chart3_Format(c1Chart1);
                    GP.AxisChart4(c1Chart1);
                    GP.DataBind2Chart3(4, c1Chart1);
                    break;
            }
        }
    }
}
