/*
 * Exercises the Location screen through the real main menu. Callbacks pick a country and town in
 * its combo boxes, read the CO2 label and the temperature chart, and return to the menu, while a
 * reply function answers the message boxes. The first test then reads the stored row back through
 * the data access object. The second switches the temperature unit to Fahrenheit before the screen
 * opens.
 */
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
/// 003_TalnoNex Location screen: country, city, temperature curve and CO2 factor.
/// </summary>
public class LocationTests
{
    /// <summary>Runs the main menu as Program.Main does; OnForm gets each form that opens.</summary>
    public static UiRunner RunMenu(Action<Form> onForm, Func<string, DialogResult> answer = null)
    {
        UiRunner ui = new UiRunner();
        ui.OnForm = onForm;
        if (answer != null) ui.Answer = answer;
        // Application.Run returns when the menu form closes, which the callers bring about by
        // clicking btn_Exit.
        ui.Run(() => Application.Run(new LORVEVEX_Menu_Form()));
        return ui;
    }

    private static ComboBox Combo(Form form, string name) { return UiRunner.Field<ComboBox>(form, name); }

    [Fact]
    public void Location_ChooseTownSeeCurveAndStoreIt()
    {
        using (new ProgramFolder())
        {
            // Counts menu appearances: the first two open the Location screen and the third exits.
            // The count is already 1 on the first Location visit and 2 on the second.
            int visits = 0;
            double[] maxSeries = null;
            double axisMin = 0, axisMax = 0, zoneNear = 0, zoneFar = 0;
            string co2 = null, edited = null, cleared = null, countryAfterNo = null, cityAfterNo = null;
            UiRunner ui = RunMenu(form =>
            {
                if (form is LORVEVEX_Menu_Form)
                {
                    if (visits++ < 2) UiRunner.Click(form, "btn_Screen1"); else UiRunner.Click(form, "btn_Exit");
                }
                else if (form is Input_Numeric_Form)
                {
                    ((Input_Numeric_Form)form).InputVal = "0.5";
                    // The numeric input answers 0.5, which the CO2 label is expected to show after
                    // button1.
                    UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
                }
                else if (form is Location_Form && visits == 1)
                {
                    Combo(form, "comb_Country").SelectedValue = "DE";
                    Combo(form, "comb_City").SelectedValue = "MUC";
                    co2 = UiRunner.Field<Label>(form, "lbl_COE").Text;
                    C1Chart chart = UiRunner.Field<C1Chart>(form, "c1Chart1");
                    maxSeries = chart.ChartGroups[0].ChartData.SeriesList[0].PointData.Select(p => (double)p.Y).ToArray();
                    axisMin = chart.ChartArea.AxisY.Min;
                    axisMax = chart.ChartArea.AxisY.Max;
                    zoneNear = chart.ChartArea.PlotArea.AlarmZones[0].NearExtent;
                    zoneFar = chart.ChartArea.PlotArea.AlarmZones[0].FarExtent;
                    // button1 replaces the CO2 factor through the numeric input, and button2 then
                    // brings back the town's 0.366.
                    UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
                    edited = UiRunner.Field<Label>(form, "lbl_COE").Text;
                    UiRunner.Press(UiRunner.Field<Button>(form, "button2"));
                    cleared = UiRunner.Field<Label>(form, "lbl_COE").Text;
                    UiRunner.Click(form, "Mnubtn_Mnyu");
                }
                else if (form is Location_Form)
                {
                    // Back on the screen: the stored town shows; changing the country asks, and No keeps it.
                    Combo(form, "comb_Country").SelectedValue = "GB";
                    countryAfterNo = Combo(form, "comb_Country").SelectedValue.ToString();
                    cityAfterNo = Combo(form, "comb_City").SelectedValue.ToString();
                    UiRunner.Click(form, "Mnubtn_Mnyu");
                }
            }, text => DialogResult.No);

            Assert.Equal("0.366", co2);
            // July first (display order); the maximum curve in °C as the master rows hold it.
            Assert.Equal(new[] { 23.7, 23.2, 19.2, 13.9, 7.6, 3.4, 2.3, 4.3, 8.9, 13.6, 18.4, 21.5 }, maxSeries.Select(v => Math.Round(v, 1)));
            Assert.Equal(-5, axisMin);
            Assert.Equal(30, axisMax);
            // Heating months (mean below the 15 °C zero-load temperature): September (order 3) to May (order 11).
            Assert.Equal(2, zoneNear);
            Assert.Equal(11, zoneFar);
            Assert.Equal("0.5", edited);
            Assert.Equal("0.366", cleared);
            // Every message box in the run is the country-change question, and at least one
            // appeared, so the No reply was really used.
            Assert.NotEmpty(ui.Messages);
            Assert.All(ui.Messages, m => Assert.Equal("If you change the country, the selection of the units will be initialized. OK?", m));
            Assert.Equal("DE", countryAfterNo);
            Assert.Equal("MUC", cityAfterNo);

            DataRow info;
            // The menu is started again only to get a data access object and read the stored
            // location row.
            using (TalnoNexStartTests.StartMenu())
            {
                info = STC_GLB.mgo_Dba.Get_D_LORVEVEXInfo(1).Rows[0];
            }
            Assert.Equal("DE", info["Country_Code"]);
            Assert.Equal("MUC", info["Town_Code"]);
            Assert.Equal(0.366, Convert.ToDouble(info["CO2Emission"]), 6);
            // The 1.8 factor and climate zone 1 are stored with the town, although this test never
            // entered them.
            Assert.Equal(1.8, Convert.ToDouble(info["PE_fuctor"]), 6);
            Assert.Equal(1L, Convert.ToInt64(info["Climate_Zone"]));
        }
    }

    [Fact]
    public void Location_CurveAndAxisInFahrenheit()
    {
        using (new ProgramFolder())
        {
            double[] minSeries = null;
            double axisMin = 0, axisMax = 0;
            string axisText = null;
            int visits = 0;
            RunMenu(form =>
            {
                if (form is LORVEVEX_Menu_Form && visits++ == 0)
                {
                    // The preference is set before the Location screen opens, so the screen draws
                    // in °F from the start.
                    Utils._dtPrefernce.Rows[0]["Temperature"] = (int)enm_Temperature.F;
                    UiRunner.Click(form, "btn_Screen1");
                }
                else if (form is LORVEVEX_Menu_Form)
                {
                    UiRunner.Click(form, "btn_Exit");
                }
                else if (form is Location_Form)
                {
                    Combo(form, "comb_Country").SelectedValue = "GB";
                    Combo(form, "comb_City").SelectedValue = "LON";
                    C1Chart chart = UiRunner.Field<C1Chart>(form, "c1Chart1");
                    // Series 1 is the minimum curve; with July first, index 6 is January.
                    minSeries = chart.ChartGroups[0].ChartData.SeriesList[1].PointData.Select(p => (double)p.Y).ToArray();
                    axisMin = chart.ChartArea.AxisY.Min;
                    axisMax = chart.ChartArea.AxisY.Max;
                    axisText = chart.ChartArea.AxisY.Text;
                    UiRunner.Click(form, "Mnubtn_Mnyu");
                }
            });
            // July's minimum 13.7 °C is 56.7 °F, January's 2.4 °C is 36.3 °F.
            Assert.Equal(56.7, minSeries[0], 1);
            Assert.Equal(36.3, minSeries[6], 1);
            // London never goes below 0 °C nor reaches 30 °C: the axis runs from 0 °C to 30 °C, in °F.
            Assert.Equal(32, axisMin);
            // Worked out: 30 °C × 1.8 + 32 = 86 °F, and 0 °C gives 32 °F.
            Assert.Equal(86, axisMax);
            Assert.Equal("Temperature(°F)", axisText);
        }
    }
}
