using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using TalnoNex;
using Xunit;
using Utils = TalnoNex.Utils;

/// <summary>
/// 003_TalnoNex Graph screen: CO2 emission and energy cost of the chosen heat pump against other heating sources.
/// </summary>
public class GraphTests
{
    /// <summary>Munich, 8 kW, OU-9 chosen on Solution, then the Graph screen handed to onGraph.</summary>
    public static UiRunner RunGraph(Action<Form> onGraph, Action<Form> onOther)
    {
        int visits = 0;
        return LocationTests.RunMenu(form =>
        {
            if (form is LORVEVEX_Menu_Form)
            {
                visits++;
                UiRunner.Click(form, new[] { "", "btn_Screen1", "btn_Screen2", "btn_Screen5" }.ElementAtOrDefault(visits) ?? "btn_Exit");
            }
            else if (form is Graph_Form) onGraph(form);
            else if (!SolutionTests.DesignMunich(form)) onOther(form);
        });
    }

    private static double[] Series(C1Chart chart, int index)
    {
        return chart.ChartGroups[0].ChartData.SeriesList[index].PointData.Select(p => Convert.ToDouble(p.Y)).ToArray();
    }

    [Fact]
    public void Graph_ComparesTheChosenHeatPumpWithOtherSources()
    {
        using (new ProgramFolder())
        {
            double[] system = null, gas = null, gasCost = null, detailGas = null;
            string title = null;
            RunGraph(form =>
            {
                C1Chart co2 = UiRunner.Field<C1Chart>(form, "c1Chart3");
                system = Series(co2, 0);
                gas = Series(co2, 2);
                gasCost = Series(UiRunner.Field<C1Chart>(form, "c1Chart4"), 2);
                PictureBox magnifier = UiRunner.Field<PictureBox>(form, "pictureBox3");
                UiRunner.WhenReady(() => true, () => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(magnifier, new object[] { EventArgs.Empty }));
            }, detail =>
            {
                if (!(detail is GraphDetail_Form)) return;
                title = detail.Text;
                detailGas = Series(UiRunner.Field<C1Chart>(detail, "c1Chart1"), 2);
                detail.Close();
                UiRunner.Click(LORVEVEX_Base_Form._DispForm, "Mnubtn_Mnyu");
            });

            // The year's heating load of 8 kW at -10 °C over zone 1's hours: 15614.72 kWh. This system: OU-9's
            // 4900 + 150 kWh at 55 °C times Munich's 0.366 kg/kWh = 1848.3 kg; a gas boiler (0.202 kg/kWh, 90 %)
            // 3504.6 kg, shown as the difference 1656.3 above the system's part (whole kg on screen).
            Assert.Equal(1848, system[1]);
            Assert.Equal(1656, gas[2]);
            Assert.Equal(gas, detailGas);
            Assert.Equal("CO2 emission", title);
            Assert.True(gasCost[2] != 0);
        }
    }

    [Fact]
    public void Graph_ASourceWithoutEfficiencyOrPrice()
    {
        using (new ProgramFolder())
        using (TalnoNexStartTests.StartMenu())
        {
            ClsSTC_GLB.STC_GLB.mgo_Dba.executeQuery("UPDATE Pref_EnrgySources SET BoilerEffic = 0 WHERE Kind = 1");
            ClsSTC_GLB.STC_GLB.mgo_Dba.executeQuery("UPDATE Pref_EnrgySources SET UnitPrice = 0 WHERE Kind = 2");
            ClsSTC_GLB.STC_GLB.mgo_Dba.Ins_T_HP_AddCCapa(2, "H", 1, 0, 10000, 8000, 2000, 240, 500);
            DataRow info = Utils._dtLORVEVEXInfo.NewRow();
            info["LORVEVEX_ID"] = 2;
            info["FTH_High"] = 55;
            info["Climate_Zone"] = 1;
            info["CO2Emission"] = 0.366;
            Utils._dtLORVEVEXInfo.Rows.Add(info);

            Graph_Class graph = new Graph_Class();
            graph.Make_Heating_Monthly_RunningCost();
            graph.Make_Heating_CO2Emission();
            DataRow cost = graph.RnngCost_Heting.Rows[0];
            // Efficiency 0 prices the load as if it were 100 %: 10000 kWh x 0.07; a price of 0 costs nothing.
            Assert.Equal(700, Convert.ToDouble(cost["GAS_HCost"]), 2);
            Assert.Equal(0, Convert.ToDouble(cost["FEL_HCost"]), 2);
            // Without efficiency the gas boiler emits nothing: its bar is empty and the system's part is cut to 0.
            DataRow gas = graph.CO2Emission.Rows[2];
            Assert.Equal(0.0, gas["GAS"]);
            Assert.Equal(0, Convert.ToDouble(gas["G_LORVEVEX"]), 6);
        }
    }
}
