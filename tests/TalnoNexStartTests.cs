using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClsSTC_GLB;
using TalnoNex;
using Utils = TalnoNex.Utils;
using Xunit;

/// <summary>
/// 003_TalnoNex: the start, and the layer every screen rests on.
/// </summary>
public class TalnoNexStartTests
{
    /// <summary>The program's state as the main menu sets it up (database, preferences, language table).</summary>
    public static LORVEVEX_Menu_Form StartMenu()
    {
        return new LORVEVEX_Menu_Form();
    }

    [Fact]
    public void Start_ShowsTheMenuWithTheLanguageFilesCaptions()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            MethodInfo main = typeof(LORVEVEX_Menu_Form).Assembly.GetType("TalnoNex.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string exitCaption = null;
            string[] emptyCaptions = null;
            UiRunner ui = new UiRunner();
            ui.OnForm = form =>
            {
                if (!(form is LORVEVEX_Menu_Form)) return;
                exitCaption = UiRunner.Field<Button>(form, "btn_Exit").Text;
                emptyCaptions = UiRunner.Field<FlowLayoutPanel>(form, "flp_Buttons").Controls.Cast<Control>().Where(b => b.Text == "").Select(b => b.Name).ToArray();
                UiRunner.Click(form, "btn_Exit");
            };
            ui.Run(() => main.Invoke(null, new object[] { new string[0] }));
            Assert.Empty(ui.Messages);
            // A second copy started while the first holds the program's mutex stops with a message.
            ui = new UiRunner();
            ui.Run(() => main.Invoke(null, new object[] { new string[0] }));

            Assert.Equal("Exit", exitCaption);
            Assert.Empty(emptyCaptions);
            Assert.Equal(new[] { "A multiple running is not possible." }, ui.Messages);
            // The language file was loaded into the database's language table; the preferences were read.
            using (LORVEVEX_Menu_Form menu = StartMenu())
            {
                Assert.Equal("Reading the project...", STC_GLB.mgo_Dba.Get_Language(195));
                Assert.Equal(1, Utils._dtPrefernce.Rows.Count);
                Assert.Equal(1, Utils._displayStatus[1]);
                Assert.Same(menu, STC_GLB.mgf_mForm);
            }
        }
    }

    [Fact]
    public void Database_JetDeleteSyntaxRunsThroughTheStandIn()
    {
        using (ProgramFolder folder = new ProgramFolder())
        using (StartMenu())
        {
            // "DELETE * from M_Language WHERE Msg_No = n" before each insert: the message is replaced, not doubled.
            Assert.True(STC_GLB.mgo_Dba.Ins_Language(9001, "first") >= 0);
            Assert.True(STC_GLB.mgo_Dba.Ins_Language(9001, "second") >= 0);
            Assert.Equal("second", STC_GLB.mgo_Dba.Get_Language(9001));
            Assert.Single(STC_GLB.mgo_Dba.Get_Language().Select("Msg_No = 9001"));

            // "DELETE cfKind From Mtm_MS07 ...": the language kind row is replaced.
            STC_GLB.mgo_Dba.Ins_LanguageKind(3);
            STC_GLB.mgo_Dba.Ins_LanguageKind(5);
            DataTable kinds = null;
            STC_GLB.mgo_Dba.executeSelectQuery("SELECT cfInt1 FROM Mtm_MS07 WHERE cfKind = 1 AND Line_Idx = 1", ref kinds);
            Assert.Equal(new[] { "5" }, kinds.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }
    }

    [Fact]
    public void UnitConversion_TemperatureRoundTripAndBadInput()
    {
        using (ProgramFolder folder = new ProgramFolder())
        using (StartMenu())
        {
            UnitConversion uc = new UnitConversion();
            Utils._dtPrefernce.Rows[0]["Temperature"] = (int)enm_Temperature.F;
            Assert.Equal("68.0", uc.CnvertActTemperature(20.0));
            Assert.Equal(20.0, uc.CnvertStdTemperature("68"), 6);
            Assert.Equal("°F", uc.get_dspUnitTemp());
            Utils._dtPrefernce.Rows[0]["Temperature"] = (int)enm_Temperature.C;
            Assert.Equal("20.0", uc.CnvertActTemperature(20.0));

            // Text that is not a number converts to the default.
            Assert.Equal(0, STC_GLB.Cnvrt_int(0, "12a"));
            Assert.Equal(7, STC_GLB.Cnvrt_int(7, ""));
            Assert.Equal(0.0, STC_GLB.Cnvrt_Double("abc"));
            Assert.Equal(0L, STC_GLB.Cnvrt_long(0, null));
        }
    }
}
