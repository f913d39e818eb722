/*
 * Drives the maintenance program's menu to make update packages, edit the standard language file
 * and load town temperatures. Each test then checks what lands on disk: the zip entries of each
 * package, the rows of the history files, the difference file and the monthly table in the
 * database. Every test runs in a fresh program folder. RunMainte opens one screen, its callback
 * works that screen through helpers that set combo values and press buttons, and the menu closes
 * itself once the screen returns. The last test calls the data access object directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Mainte;
using Xunit;

/// <summary>
/// 002_Mainte: update packages and their history, the standard language file.
/// </summary>
public class MainteTests
{
    /// <summary>Runs the maintenance menu as its Main does; it opens the form named button and closes when it comes back.</summary>
    public static UiRunner RunMainte(string button, Action<Form> onForm, Func<string, DialogResult> answer = null)
    {
        UiRunner ui = new UiRunner();
        int visits = 0;
        ui.OnForm = form =>
        {
            // The second menu appearance is the return from the screen; closing the menu ends
            // Application.Run, and the test continues.
            if (form is MMenu) { if (visits++ == 0) UiRunner.Click(form, button); else form.Close(); }
            else onForm(form);
        };
        if (answer != null) ui.Answer = answer;
        ui.Run(() => Application.Run(new MMenu()));
        return ui;
    }

    private static void RunFunction(Form form, int function)
    {
        UiRunner.Field<ComboBox>(form, "comboBox2").SelectedValue = function;
        UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
    }

    private static DataTable ReadTable(string path)
    {
        DataSet ds = new DataSet();
        ds.ReadXml(path);
        return ds.Tables[0];
    }

    private static List<string> Entries(string zip)
    {
        // Directories are dropped and names are sorted, so the comparisons do not depend on the
        // order in which the zip stores its entries.
        using (ZipFile z = ZipFile.Read(zip)) return z.Entries.Where(e => !e.IsDirectory).Select(e => e.FileName).OrderBy(n => n).ToList();
    }

    [Fact]
    public void Packages_LanguageAndHelp_AreMadeAndWrittenToTheHistory()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            // The host path /upd/ becomes the prefix of every remote path recorded in the history,
            // for example /upd/PRG/DLL/Language.DLL.
            File.WriteAllText(folder.File("FTPSetting.xml"), "<DocumentElement><FTPArg><FTP_Server>127.0.0.1</FTP_Server><FTP_Userid>u</FTP_Userid>" +
                "<FTP_Pass>p</FTP_Pass><HostPath>/upd/</HostPath><LangXMLName>English.XML</LangXMLName><VRF_MDB /><Mlt_MDB /><DistrictCD>0</DistrictCD></FTPArg></DocumentElement>");
            Directory.CreateDirectory(folder.File("HELP"));
            // Six files give the help split the uneven result checked below.
            for (int i = 1; i <= 6; i++) File.WriteAllText(folder.File("HELP", "h" + i + ".htm"), "help " + i);

            RunMainte("btn_Hist", form =>
            {
                RunFunction(form, 1);
                RunFunction(form, 2);
                RunFunction(form, 3);
                UiRunner.Press(UiRunner.Field<Button>(form, "button3"));
            });

            string dll = folder.File("DLL");
            Assert.Equal(new[] { "Language/English.XML" }, Entries(Path.Combine(dll, "Language.DLL")));
            // The program package: the main program and the updater of this build (the optional final function is absent).
            Assert.Equal(new[] { "TalnoNex.exe", "TORDADOR.exe" }, Entries(Path.Combine(dll, "LORVEVEXPrgm.DLL")));
            // Six help files over five packages: chunks of 6 / 5 + 1 = 2, each folder taking one more (3, 3, 0, 0, 0).
            Assert.Equal(new[] { 3, 3, 0, 0, 0 }, Enumerable.Range(1, 5).Select(i => Entries(Path.Combine(dll, "Help" + i + ".DLL")).Count));
            // File names are compared without their folder prefix, and Help1 and Help2 together
            // must hold each of the six files exactly once.
            Assert.Equal(Enumerable.Range(1, 6).Select(i => "h" + i + ".htm"), Enumerable.Range(1, 2)
                .SelectMany(i => Entries(Path.Combine(dll, "Help" + i + ".DLL"))).Select(Path.GetFileName).OrderBy(n => n));

            DataTable history = ReadTable(folder.File("History.XML"));
            Assert.Equal(new[] { "Language.DLL", "LORVEVEXPrgm.DLL", "Help1.DLL", "Help2.DLL", "Help3.DLL", "Help4.DLL", "Help5.DLL" },
                history.Rows.Cast<DataRow>().Select(r => r["File_Name"].ToString()).Where(n => n != ""));
            DataRow language = history.Rows.Cast<DataRow>().First(r => r["File_Name"].ToString() == "Language.DLL");
            Assert.Equal("/upd/PRG/DLL/Language.DLL", language["LC_Holder2"]);
            Assert.Equal(dll, language["LC_Holder1"]);
            // The last history row is the last help package, under the HELP folder instead of DLL.
            Assert.Equal("/upd/PRG/HELP/Help5.DLL", history.Rows[history.Rows.Count - 1]["LC_Holder2"]);
            // A History.XML must also exist in the DLL folder beside the packages.
            Assert.True(File.Exists(Path.Combine(dll, "History.XML")));
            DataTable latest = ReadTable(folder.File("LatestHistory.XML"));
            // The first row of LatestHistory names the last package registered.
            Assert.Equal("Help5.DLL", latest.Rows[0]["File_Name"]);
        }
    }

    [Fact]
    public void Packages_OthersLeaveOutTheExclusionList_AndAbsentFoldersAreNotRegistered()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            // superviser.txt is expected to be excluded while readme.txt, also a text file, is
            // packed, so the exclusion goes by name.
            File.WriteAllText(folder.File("superviser.txt"), "x");
            File.WriteAllText(folder.File("readme.txt"), "x");
            Directory.Delete(folder.File("Language"), true);
            RunMainte("btn_Hist", form =>
            {
                RunFunction(form, 1);
                RunFunction(form, 4);
                RunFunction(form, 5);
                UiRunner.Press(UiRunner.Field<Button>(form, "button3"));
            });

            List<string> others = Entries(folder.File("DLL", "Others.DLL"));
            Assert.Contains("readme.txt", others);
            // Mainte.exe itself is left out, though its config file is packed.
            Assert.Contains("Mainte.exe.config", others);
            Assert.DoesNotContain("superviser.txt", others);
            Assert.DoesNotContain("Mainte.exe", others);
            Assert.DoesNotContain(ClsSTC_GLB.ClsIniFile.MDBName, others);
            List<string> registered = ReadTable(folder.File("History.XML")).Rows.Cast<DataRow>().Select(r => r["File_Name"].ToString()).ToList();
            Assert.Contains("Others.DLL", registered);
            // Without a Language or Licence folder there is no package, so no row.
            Assert.DoesNotContain("Language.DLL", registered);
            Assert.DoesNotContain("Licence.DLL", registered);
        }
    }

    [Fact]
    public void StandardLanguage_EditAddAndCreateTheDiff()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            string diffFolder = folder.File("diff");
            Directory.CreateDirectory(diffFolder);
            // 84 characters, far under 250, are still expected to be refused, so the check counts
            // encoded bytes.
            string tooLong = new string('あ', 84);
            string status = null, afterTooLong = null;
            int added = 0, dialogs = 0;
            bool openAfterCancel = false;
            Form editor = null;
            UiRunner ui = RunMainte("btn_StdLang", form =>
            {
                if (form.GetType().Name == "DialogForm")
                {
                    // The first folder dialog is cancelled: the editor stays open with its edits, and Create is pressed again.
                    if (dialogs++ > 0) { UiRunner.Choose(form, diffFolder); return; }
                    form.DialogResult = DialogResult.Cancel;
                    // WhenReady waits until the cancelled dialog has gone, then records whether
                    // the editor is still shown and presses Create again, which brings up the
                    // second dialog, answered with the diff folder.
                    UiRunner.WhenReady(() => !form.Visible, () => { openAfterCancel = editor.Visible; UiRunner.Click(editor, "btn_Pref2"); });
                    return;
                }
                editor = form;
                DataGridView grid = UiRunner.Field<DataGridView>(form, "dGViewEx");
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Msg_No"].Value.ToString() == "29").Index;
                // The over-long edit is committed by moving to the next row; the status and the
                // cell value then show that it was refused.
                Edit(grid, row, tooLong);
                status = UiRunner.Field<StatusStrip>(form, "stsStrip").Items[0].Text;
                afterTooLong = grid.Rows[row].Cells["Lng_Message"].Value.ToString();
                // Cancelling drops the refused text, so the next edit starts clean.
                grid.CancelEdit();
                Edit(grid, row, "Changed text");
                grid.CurrentCell = grid.Rows[row + 1].Cells["Lng_Message"];
                // Moving off row 29 commits "Changed text" before Add is pressed. Add then makes
                // the new row current, and the next line types into its editing control directly,
                // relying on the cell being in edit mode.
                UiRunner.Press(UiRunner.Field<Button>(form, "btn_Pref3"));
                added = Convert.ToInt32(grid.CurrentRow.Cells["Msg_No"].Value);
                grid.EditingControl.Text = "New text";
                // Moving to row 1 commits "New text" before Create is pressed.
                grid.CurrentCell = grid.Rows[1].Cells["Lng_Message"];
                UiRunner.Click(form, "btn_Pref2");
            });

            Assert.True(openAfterCancel);
            Assert.NotEqual("", status);
            Assert.NotEqual(tooLong, afterTooLong);
            // The first number the standard file does not use.
            Assert.Equal(1, added);
            DataTable diff = ReadTable(Path.Combine(diffFolder, "M_Language_StdDiff.XML"));
            // The diff holds only the added and the changed messages, ordered by number.
            Assert.Equal(new[] { "1:New text", "29:Changed text" }, diff.Rows.Cast<DataRow>().Select(r => r["Msg_No"] + ":" + r["Message"]));
            DataTable std = ReadTable(folder.File("Language", "English.XML"));
            Assert.Equal("Changed text", std.Rows.Cast<DataRow>().First(r => r["Msg_No"].ToString() == "29")["Message"]);
            // The new message 1 is also written into the standard file, which keeps number order
            // with it first.
            Assert.Equal("1", std.Rows[0]["Msg_No"].ToString());

            // Without a standard file the editor shows no rows, and Add and the blank-row search do nothing.
            File.Delete(folder.File("Language", "English.XML"));
            int rows = -1;
            RunMainte("btn_StdLang", form =>
            {
                // Both buttons are pressed on the empty grid before the rows are counted.
                UiRunner.Press(UiRunner.Field<Button>(form, "btn_Pref3"));
                UiRunner.Press(UiRunner.Field<Button>(form, "btn_Pref4"));
                rows = UiRunner.Field<DataGridView>(form, "dGViewEx").Rows.Count;
                form.Close();
            });
            Assert.Equal(0, rows);
        }
    }

    [Fact]
    public void Temperatures_FromAYearlyCsvToTheTownsMonthlyMinimumAndMaximum()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            // Builds one CSV line: the date fields, then 24 hourly values, with hour 0 given apart
            // from hours 1 to 23.
            Func<string, double, double, string> line = (date, hour0, others) =>
                date + "," + string.Join(",", Enumerable.Range(0, 24).Select(h => (h == 0 ? hour0 : others).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            string csv = folder.File("temps.csv");
            // The first two lines are malformed, one too short and one without a year; their -50
            // values appear nowhere in the results, so both are skipped.
            File.WriteAllLines(csv, new[] { "short,line", line(",1,3", -50, -50), line("2020,1,1", 10, 2), line("2020,1,2", -2, 4), line("2020,7,1", 20, 20) });
            string[] left = null, right = null, shownAgain = null;
            object bandTemperature = null;
            RunMainte("btn_Temp", form =>
            {
                if (form.GetType().Name == "DialogForm") { UiRunner.Choose(form, csv); return; }
                UiRunner.Field<ComboBox>(form, "comb_Country").SelectedValue = "DE";
                UiRunner.Field<ComboBox>(form, "comb_City").SelectedValue = "BER";
                DataGridView grid1 = UiRunner.Field<DataGridView>(form, "dataGridViewEx1");
                DataGridView grid2 = UiRunner.Field<DataGridView>(form, "dataGridViewEx2");
                Func<DataGridView, string[], string[]> rows = (grid, cols) => ((DataTable)grid.DataSource).Rows.Cast<DataRow>()
                    .Select(r => string.Join(" ", cols.Select(c => Convert.ToDouble(r[c]).ToString(System.Globalization.CultureInfo.InvariantCulture)))).ToArray();
                // button3 opens the file dialog answered with the CSV, and the grids are read once
                // the left one is filled.
                UiRunner.Click(form, "button3");
                UiRunner.WhenReady(() => grid1.DataSource != null && grid1.Rows.Count > 0, () =>
                {
                    // There are 72 listed rows: January gives two for each of its 24 hours (10 and
                    // -2 at hour 0, 2 and 4 after), and July gives one per hour, so 48 + 24.
                    left = rows(grid1, new[] { "Month", "Hour", "AveTemp", "AddHour" });
                    // Row 1 is January hour 0's band at 10 °C, so its Temperature is the band's
                    // value.
                    bandTemperature = grid1.Rows[1].Cells["Temperature"].Value;
                    right = rows(grid2, new[] { "Month", "Temp_Min", "Temp_Max", "DispOrder" });
                    // After button2 the right grid must show the same rows again.
                    UiRunner.Press(UiRunner.Field<Button>(form, "button2"));
                    shownAgain = rows(grid2, new[] { "Month", "Temp_Min", "Temp_Max", "DispOrder" });
                    form.Close();
                });
            });

            // Four bands per month and hour from the hour's maximum down to its minimum - 1; each band's
            // average with its hours: January hour 0 (10, -2) gives -2 and 10, hours 1-23 (2, 4) give 2 and 4.
            Assert.Equal(72, left.Length);
            Assert.Equal(new[] { "1 0 -2 1", "1 0 10 1", "1 1 2 1", "1 1 4 1" }, left.Take(4));
            Assert.Equal("7 23 20 1", left.Last());
            Assert.Equal(10.0, Convert.ToDouble(bandTemperature));
            // January is the coldest month (before May): display order from 7.
            Assert.Equal(new[] { "1 -2 10 7", "7 20 20 8" }, right);
            Assert.Equal(right, shownAgain);
        }
    }

    [Fact]
    public void Temperatures_DisplayOrderStartsAtOneWhenTheColdestMonthIsMayToOctober()
    {
        using (new ProgramFolder())
        {
            // A fresh data access object is set on the global, so its methods can be called
            // without starting the menu.
            ClsSTC_GLB.STC_GLB.mgo_Dba = new TalnoNex.MDB_Access();
            DataTable months = new DataTable();
            months.Columns.Add("Month", typeof(int));
            months.Columns.Add("Min_AveTemp", typeof(double));
            months.Columns.Add("Max_AveTemp", typeof(double));
            // January's minimum of 20 is warmer than July's 5, so the coldest month is July, which
            // lies inside May to October, and the order starts at 1 with January.
            months.Rows.Add(1, 20, 30);
            months.Rows.Add(7, 5, 15);
            ClsSTC_GLB.STC_GLB.mgo_Dba.Ins_M_Temp_MinMax("DE", "BER", months);
            Assert.Equal(new[] { "1:1", "7:2" }, ClsSTC_GLB.STC_GLB.mgo_Dba.Get_M_Temp_MinMax("DE", "BER", false).Rows.Cast<DataRow>()
                .Select(r => r["Month"] + ":" + r["DispOrder"]));
        }
    }

    /// <summary>
    /// Selects the row's text cell, types the text without selecting the old one, and commits by
    /// moving to the next row, which must exist.
    /// </summary>
    private static void Edit(DataGridView grid, int row, string text)
    {
        grid.CurrentCell = grid.Rows[row].Cells["Lng_Message"];
        grid.BeginEdit(false);
        grid.EditingControl.Text = text;
        grid.CurrentCell = grid.Rows[row + 1].Cells["Lng_Message"];
    }
}
