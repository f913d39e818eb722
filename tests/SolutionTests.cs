using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using ClsSTC_GLB;
using TalnoNex;
using Xunit;
using Utils = TalnoNex.Utils;

/// <summary>
/// 003_TalnoNex Solution screen: the combinations of heat pump that cover the heating load (LORVEVEX_Capacity).
/// Master rows: zone 1 (design minimum -10 °C, EN 14825 average hours), zero load at 15 °C, flow 35-55 °C,
/// OU-6 gives 3.4 kW and OU-9 5.6 kW at -10 °C / 55 °C; Min_Pcnt_HP 60 %.
/// </summary>
public class SolutionTests
{
    public static void Activate(Form form)
    {
        // Activated comes from a window manager; Xvfb has none.
        typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(form, new object[] { EventArgs.Empty });
    }

    /// <summary>Chooses Munich, opens Solution and hands it to onSolution, then leaves to the menu and closes.</summary>
    public static UiRunner RunSolution(Action<Form> onSolution, Func<string, DialogResult> answer = null)
    {
        int visits = 0;
        return LocationTests.RunMenu(form =>
        {
            if (form is LORVEVEX_Menu_Form)
            {
                visits++;
                UiRunner.Click(form, visits == 1 ? "btn_Screen1" : visits == 2 ? "btn_Screen2" : "btn_Exit");
            }
            else if (form is Location_Form)
            {
                UiRunner.Field<ComboBox>(form, "comb_Country").SelectedValue = "DE";
                UiRunner.Field<ComboBox>(form, "comb_City").SelectedValue = "MUC";
                UiRunner.Click(form, "Mnubtn_Mnyu");
            }
            else if (form is Solution_Form)
            {
                Activate(form);
                onSolution(form);
                UiRunner.Click(form, "Mnubtn_Mnyu");
            }
        }, answer);
    }

    /// <summary>Munich on Location, then 8 kW on Solution with OK and the first OK row chosen; false for other forms.</summary>
    public static bool DesignMunich(Form form)
    {
        if (form is Location_Form)
        {
            UiRunner.Field<ComboBox>(form, "comb_Country").SelectedValue = "DE";
            UiRunner.Field<ComboBox>(form, "comb_City").SelectedValue = "MUC";
            UiRunner.Click(form, "Mnubtn_Mnyu");
            return true;
        }
        if (!(form is Solution_Form)) return false;
        Activate(form);
        UiRunner.Field<NmTextBox>(form, "nmTextBox2").Text = "8";
        UiRunner.Press(UiRunner.Field<Button>(form, "button2"));
        UiRunner.Field<DataGridView>(form, "dataGridViewEx1").Rows[0].Selected = true;
        UiRunner.Click(form, "Mnubtn_Mnyu");
        return true;
    }

    private static DataView Grid(Form form, string name) { return (DataView)UiRunner.Field<DataGridView>(form, name).DataSource; }

    [Fact]
    public void Solution_OkShowsTheCombinationsThatCoverTheLoad_AndTheChosenOneIsKept()
    {
        using (new ProgramFolder())
        {
            string[] ok = null, ng = null, okByDefault = null;
            string cap = null, hur = null, point = null, flowUnit = null;
            double[] load = null, capa = null;
            int[] status = null;
            RunSolution(form =>
            {
                // Munich's own defaults (130 m², 7.8 kW) lead to a unit that covers them.
                UiRunner.Press(UiRunner.Field<Button>(form, "button2"));
                okByDefault = Grid(form, "dataGridViewEx1").Cast<DataRowView>().Select(r => r["OutDR_Name"].ToString()).ToArray();
                UiRunner.Field<NmTextBox>(form, "nmTextBox2").Text = "8";
                UiRunner.Press(UiRunner.Field<Button>(form, "button2"));
                ok = Grid(form, "dataGridViewEx1").Cast<DataRowView>().Select(r => r["OutDR_Name"].ToString()).ToArray();
                ng = Grid(form, "dataGridViewEx2").Cast<DataRowView>().Select(r => r["OutDR_Name"].ToString()).ToArray();
                DataGridView grid = UiRunner.Field<DataGridView>(form, "dataGridViewEx1");
                grid.Rows[0].Selected = true;
                cap = UiRunner.Field<Label>(form, "lbl_CAP").Text;
                point = UiRunner.Field<Label>(form, "lbl_point").Text;
                flowUnit = UiRunner.Field<Label>(form, "unitLabel4").Text;
                hur = UiRunner.Field<Label>(form, "lbl_Hur").Text;
                C1Chart chart = UiRunner.Field<C1Chart>(form, "c1Chart1");
                load = chart.ChartGroups[0].ChartData.SeriesList[0].PointData.Select(p => Convert.ToDouble(p.Y)).ToArray();
                capa = chart.ChartGroups[0].ChartData.SeriesList[1].PointData.Select(p => Convert.ToDouble(p.Y)).ToArray();
                status = (int[])Utils._displayStatus.Clone();
            });

            // At -10 °C the load is 8 kW and the flow 55 °C: OU-9 gives 5.6 kW (>= 60 % of 8), OU-6 3.4 kW.
            Assert.Equal(new[] { "OU-9" }, okByDefault);
            Assert.Equal(new[] { "OU-9" }, ok);
            Assert.Equal(new[] { "OU-6" }, ng);
            Assert.Equal("8 kW / 5.60 kW", cap);
            // The balance point's capacity in the capacity unit's digits; the low flow temperature in °C.
            Assert.Equal("-5.9 °C(6.70 kW) /-10.0 °C", point);
            Assert.Equal("°C", flowUnit);
            Assert.Equal(26, load.Length);
            Assert.Equal(8, load[0], 3);
            // At 2 °C: load 8 x 13 / 25 = 4.16 kW; flow 35 + 20 x 13 / 25 = 45.4 °C, so 8.6 - 0.8 x 10.4 / 20 = 8.184 kW.
            Assert.Equal(4.16, load[12], 2);
            Assert.Equal(8.18, capa[12], 2);
            Assert.EndsWith("%", hur);
            Assert.Equal(1, status[5]);

            DataRow info;
            DataTable stored;
            using (TalnoNexStartTests.StartMenu())
            {
                info = STC_GLB.mgo_Dba.Get_D_LORVEVEXInfo(1).Rows[0];
                stored = STC_GLB.mgo_Dba.Get_Total_HP_AddCapa("H", "2");
            }
            Assert.Equal(2L, Convert.ToInt64(info["LORVEVEX_ID"]));
            Assert.Equal("OU9", info["Outdoor_ID"]);
            Assert.Equal(8, Convert.ToDouble(info["ReqHC"]), 3);
            Assert.True(Convert.ToDouble(stored.Rows[0]["Sum_Load"]) > 0);
        }
    }

    [Fact]
    public void Solution_AnEmptyRequiredFieldComputesNothing()
    {
        using (new ProgramFolder())
        {
            int rows = -1;
            UiRunner ui = RunSolution(form =>
            {
                UiRunner.Field<NmTextBox>(form, "nmTextBox2").Text = "";
                UiRunner.Press(UiRunner.Field<Button>(form, "button2"));
                rows = UiRunner.Field<DataGridView>(form, "dataGridViewEx1").Rows.Count;
            });
            Assert.Equal(new[] { "Enter the required capacity." }, ui.Messages);
            Assert.Equal(0, rows);
        }
    }

    /// <summary>The calculation on zone 1 with both combinations, as the OK button runs it.</summary>
    private static LORVEVEX_Capacity Calculate(string reqCapa, double minPcnt)
    {
        Utils._dtPrefernce.Rows[0]["Min_Pcnt_HP"] = minPcnt;
        LORVEVEX_Capacity capacity = new LORVEVEX_Capacity();
        capacity.Outside_TempMin = "-10";
        capacity.ReqiredHCapa = reqCapa;
        capacity.WaterTempMax = "55";
        capacity.WaterTempMin = "35";
        capacity.ZeroLoad_Outside_Temp_H = "15";
        capacity.Make_HeatingLoad_Capa();
        capacity.HP_HcapaTbl = null;
        capacity.Make_HP_HCapaTable("OU6", "1");
        capacity.Make_HP_HCapaTable("OU9", "2");
        capacity.Climate_Zone = "1";
        capacity.Calc_RunningLoad();
        capacity.Make_SolutionTable();
        return capacity;
    }

    private static int NG(LORVEVEX_Capacity capacity, int id)
    {
        return (int)capacity.TotalCapacity.Select("LORVEVEX_ID = " + id)[0]["NGFlg"];
    }

    [Fact]
    public void Capacity_NgBoundary_LoadAboveEveryUnit_AndTheHeater()
    {
        using (new ProgramFolder())
        using (TalnoNexStartTests.StartMenu())
        {
            // OU-9 gives 5.6 kW at -10 °C: exactly 70 % of 8 kW is enough, a little more load is not.
            Assert.Equal(0, NG(Calculate("8", 70), 2));
            Assert.Equal(1, NG(Calculate("8.01", 70), 2));

            // 20 kW is above both units: both NG, the heater runs and the heat pump does not cover the year.
            LORVEVEX_Capacity big = Calculate("20", 60);
            Assert.Equal(new[] { 1, 1 }, big.TotalCapacity.Rows.Cast<DataRow>().Select(r => (int)r["NGFlg"]));
            DataRow row = big.TotalCapacity.Select("LORVEVEX_ID = 2")[0];
            Assert.True((double)row["HP_H"] < 100);
            Assert.Equal(100, (double)row["HP_H"] + (double)row["BHU"]);
            Assert.True((double)row["Hter_Hr"] > 0);

            // The heater makes up the load above the heat pump's capacity: 8 - 5.6 = 2.4 kW at -10 °C, nothing at 15 °C.
            DataRow[] points = Calculate("8", 60).HP_HcapaTbl.Select("LORVEVEX_ID = 2", "OutTemp");
            Assert.Equal(2.4, (double)points[0]["HeaterCapa"], 6);
            Assert.Equal(8, (double)points[0]["SystemCapa"], 6);
            Assert.Equal(0, (double)points[points.Length - 1]["HeaterCapa"]);
        }
    }
}
