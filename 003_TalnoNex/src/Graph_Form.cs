/*
 * Shows a graph screen with two C1Chart charts, one bound to CO2 emission data and one to energy
 * cost data, each with a zoom button beside it. On Load, the shared Graph_Class instance builds
 * the heating running cost, CO2 emission and energy cost tables, and each chart is then formatted,
 * given axes and bound, in that order. The built tables are kept in fields so the zoom handler can
 * pass the same data to GraphDetail_Form. Both charts share one Paint handler that draws a red
 * horizontal reference line over them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ClsSTC_GLB;
namespace TalnoNex
{
    public partial class Graph_Form : LORVEVEX_Base_Form
    {
        private UnitConversion UC = new UnitConversion();                           //단위변환

        /// <summary>
        /// One instance both builds the source tables and formats the charts; each Make_ method
        /// must run before its matching property (RnngCost_Heting, CO2Emission, EnergyCost) is
        /// read.
        /// </summary>
        private Graph_Class GP = new Graph_Class();                                 //그래프 Class

        /// <summary>
        /// Read by Disp_GraphDetail and the helper methods below; the Load handler fills
        /// gdt_RnngCost_H, gdt_CO2Emission and gdt_EnergyCost.
        /// </summary>
        private DataTable gdt_RnngCost_LORVEVEX, gdt_RnngCost_H;                         //LORVEVEX, 난방비 Running Cost DataBase
        private DataTable gdt_CO2Emission, gdt_EnergyCost;                          //CO2 Emission, Energy Cost DataBase

        /// <summary>
        /// 그래프 화면 생성자
        /// </summary>
        public Graph_Form()
        {
            InitializeComponent();

            Load += new EventHandler(Graph_Form_Load);                              //그래프 화면 Load

            // Both zoom buttons share one handler, and Disp_GraphDetail tells them apart by
            // control Name, so renaming a picture box stops its case from matching.
            pictureBox3.Click += new EventHandler(pictureBox_Click);                //Chart 확대버튼
            pictureBox4.Click += new EventHandler(pictureBox_Click);

            c1Chart3.Paint += c1Chart_Paint;                                        //그래프 Custum Paint 발생
            c1Chart4.Paint += c1Chart_Paint;
        }
        
        /// <summary>
        /// C1Chart c1Chart3, c1Chart4 Custum Paint 발생 Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1Chart_Paint(object sender, PaintEventArgs e)
        {
            C1.Win.C1Chart.C1Chart objChart = (C1.Win.C1Chart.C1Chart)sender;       //해당 Chart
            // Point count of the first series in the first chart group; the line needs at least
            // two points, since rect[1] and rect[DataLen - 1] are read below.
            int DataLen = objChart.ChartGroups.Group0.ChartData.SeriesList[0].PointData.Length; //Data 길이

            Rectangle[] rect = new Rectangle[DataLen];                              //가로 Line 위치 Ractangle 배열
            // Index 0 stays an empty Rectangle; for point i the call receives 2 * (i - 1) and i,
            // so with DataLen 4 the calls are (0, 1), (2, 2) and (4, 3).
            for (int i = 1; i < DataLen; i++)
                rect[i] = objChart.ChartGroups.Group0.DataIndexToRect((2 * (i - 1)), i);    //Data 길이 만큼 Ractangle 생성

            // Starts at the top-left of rect[1] and runs level at that Top to the right edge of
            // the last rectangle, so with DataLen 4 it spans rect[1] to rect[3].
            e.Graphics.DrawLine(Pens.Red, rect[1].Location, new Point(rect[DataLen - 1].Right, rect[1].Top));//가로 기준 Line 그리기
        }
        
        //그래프 확대 버튼
        private void pictureBox_Click(object sender, EventArgs e)
        {
            Disp_GraphDetail((PictureBox)sender);
        }

        /// <summary>
        /// 그래프 확대 화면 띄운는 function
        /// </summary>
        /// <param name="p_pctBox"></param>
        private void Disp_GraphDetail(PictureBox p_pctBox)
        {
            DataTable dt = new DataTable();
            string title = "";
            int graphType = 0;

            // Maps the clicked control's Name to a caption, a graph type number and a source
            // table; a name matching no case leaves graphType 0, the new empty table and an empty
            // title.
            switch (p_pctBox.Name)
            {
                case "pictureBox1":
                    title = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 1, 1, 1);
                    graphType = 1;
                    dt = gdt_RnngCost_LORVEVEX;
                    break;
                case "pictureBox2":
                    title = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 1, 1, 2);
                    graphType = 2;
                    dt = gdt_RnngCost_H;
                    break;
                case "pictureBox3":
                    title = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 1, 1, 3);
                    graphType = 3;
                    dt = gdt_CO2Emission;
                    break;
                case "pictureBox4":
                    title = STC_GLB.mgo_Dba.Get_Language(DisplayNo, 1, 1, 4);
                    graphType = 4;
                    dt = gdt_EnergyCost;
                    break;
            }

            GraphDetail_Form graphDetail_Form = new GraphDetail_Form(graphType);        //그래프 디테일 화면 생성자
            graphDetail_Form.Text = title;                                              //디테일 화면 Title
            graphDetail_Form.GraphSourceData = dt;                                      //그래프 출력 Data
            graphDetail_Form.ShowDialog();
            graphDetail_Form.Dispose();
        }

        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Graph_Form_Load(object sender, EventArgs e)
        {
            // Set first so screen number 5 is in place for later Get_Language(DisplayNo, ...)
            // lookups; the same number goes to ChangeMenuBtnBackColor below.
            DisplayNo = 5;

            disp_Controls_Caption();        // 표시 언어
            
            #region difference comparison

            //난방비 Running Cost
            GP.Make_Heating_Monthly_RunningCost();
            gdt_RnngCost_H = GP.RnngCost_Heting;
            
            //CO2 Emission
            GP.Make_Heating_CO2Emission();
            gdt_CO2Emission = GP.CO2Emission;

            //CO2 Emission chart 생성
            GP.Chart3_Format(c1Chart3);
            GP.AxisChart3(c1Chart3);
            GP.DataBind2Chart3(3,c1Chart3);

            //에너지 비용 절감량
            GP.Make_Heating_EnrgyCost();
            gdt_EnergyCost = GP.EnergyCost;
            
            //Energy Cost chat 생성
            GP.Chart3_Format(c1Chart4);
            GP.AxisChart4(c1Chart4);
            GP.DataBind2Chart3(4,c1Chart4);
                       
            #endregion //difference comparison

            //메뉴버튼 색상 바꾸기
            ChangeMenuBtnBackColor(5);
        }
        
        #region not use code

        //最も高い値を代替する。
        private double get_MaxRunningCost()
        {
            // Starting at 0 means an empty table, or sums that are all negative, yields 0. Each
            // row adds HeatingCost and CoolingCost, skipping a NaN part: a row (120, NaN) counts
            // as 120 and (NaN, 40) as 40.
            double max = 0;

            for (int i = 0; i < gdt_RnngCost_LORVEVEX.Rows.Count; i++)
            {
                double v1 = STC_GLB.Cnvrt_Double(gdt_RnngCost_LORVEVEX.Rows[i]["HeatingCost"].ToString());
                double v2 = STC_GLB.Cnvrt_Double(gdt_RnngCost_LORVEVEX.Rows[i]["CoolingCost"].ToString());

                double temp = 0;

                if (!double.IsNaN(v1)) temp = v1;
                if (!double.IsNaN(v2)) temp += v2;

                if (temp > max)
                    max = temp;
            }

            return max;
        }

        //最も高い値を代替する。
        private double get_MaxMontlyRunningCost()
        {
            double max = 0;
            double temp = 0;
            double v1 = 0;

            // For every row, j selects one of the five per-fuel heating cost columns, and the
            // largest value seen is kept, never less than 0.
            for (int i = 0; i < gdt_RnngCost_H.Rows.Count; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    switch (j)
                    {
                        case 0:
                            v1 = STC_GLB.Cnvrt_Double(gdt_RnngCost_H.Rows[i]["LORVEVEX_HCost"].ToString());
                            break;
                        case 1:
                            v1 = STC_GLB.Cnvrt_Double(gdt_RnngCost_H.Rows[i]["GAS_HCost"].ToString());
                            break;
                        case 2:
                            v1 = STC_GLB.Cnvrt_Double(gdt_RnngCost_H.Rows[i]["FEL_HCost"].ToString());
                            break;
                        case 3:
                            v1 = STC_GLB.Cnvrt_Double(gdt_RnngCost_H.Rows[i]["LPG_HCost"].ToString());
                            break;
                        case 4:
                            v1 = STC_GLB.Cnvrt_Double(gdt_RnngCost_H.Rows[i]["PLT_HCost"].ToString());
                            break;
                    }
                    if (!double.IsNaN(v1)) temp = v1;

                    if (temp > max)
                        max = temp;
                }
            }
            return max;
        }
        #endregion

    }
}
