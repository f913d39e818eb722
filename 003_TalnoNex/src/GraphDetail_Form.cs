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
            if (gi_GraphType == 1) GP.RnngCost_ATM = GraphSourceData;
            else if (gi_GraphType == 2) GP.RnngCost_Heting = GraphSourceData;
            else if (gi_GraphType == 3) GP.CO2Emission = GraphSourceData;
            else GP.EnergyCost = GraphSourceData;
            Draw(GP, gi_GraphType, c1Chart1);
        }

        /// <summary>Formats a chart of a kind and binds it to the Graph_Class table of that kind.</summary>
        internal static void Draw(Graph_Class GP, int pi_GraphType, C1Chart p_Chart)
        {
            switch (pi_GraphType)
            {
                case 1:
                    GP.Chart1_Format(p_Chart);
                    GP.DataBind2Chart1(p_Chart);
                    break;
                case 2:
                    GP.Chart2_Format(p_Chart);
                    GP.DataBind2Chart2(p_Chart);
                    break;
                case 3:
                    GP.Chart3_Format(p_Chart);
                    GP.AxisChart3(p_Chart);
                    GP.DataBind2Chart3(3, p_Chart);
                    break;
                case 4:
                    GP.Chart3_Format(p_Chart);
                    GP.AxisChart4(p_Chart);
                    GP.DataBind2Chart3(4, p_Chart);
                    break;
            }
        }
    }
}
