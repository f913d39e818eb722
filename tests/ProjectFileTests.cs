/*
 * Drives the menu's Save as, New and Open through LocationTests.RunMenu, whose handler receives
 * each form the program shows. A project with Munich chosen is saved into a .lvx file, cleared
 * with New, and read back with Open. The tests then check the restored town and header lines, and
 * the saved file's shape. They also check that a file for another district, a plain text file and
 * a file with a higher version each give their message, and that only the last of these is still
 * loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;
using TalnoNex;
using Xunit;
using Utils = TalnoNex.Utils;

/// <summary>
/// 003_TalnoNex project files: the menu's Save as, New and Open, through XMLFileAccess.
/// </summary>
public class ProjectFileTests
{
    /// <summary>
    /// True once every dialog or message box has closed and only the menu form is left.
    /// </summary>
    private static bool OnlyMenuOpen() { return Application.OpenForms.Count == 1; }

    /// <summary>
    /// Town_Code of the first row of the LORVEVEX info table, or "" when that table has no rows;
    /// New is expected to leave it "".
    /// </summary>
    private static string Town() { return Utils._dtLORVEVEXInfo.Rows.Count > 0 ? Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString() : ""; }

    /// <summary>Saves a project with Munich chosen into file (save is true) and opens open with the menu's Open.</summary>
    private static UiRunner SaveNewOpen(string file, bool save, string open, Action<Form> afterOpen)
    {
        // visits counts menu appearances; opening switches the file dialog's answer from the save
        // path to the open path; chosen and opened gate the final wait.
        int visits = 0;
        bool opening = false, chosen = false, opened = false;
        // The same handler serves both dialogs: Save as while opening is false and Open once it is
        // true.
        return LocationTests.RunMenu(form =>
        {
            if (form.GetType().Name == "DialogForm")
            {
                // Only a dialog answered after opening is set counts, so the Save as dialog cannot
                // satisfy the final wait.
                chosen = opening;
                UiRunner.Choose(form, opening ? open : file);
            }
            else if (form is Location_Form)
            {
                // Munich: country DE, city MUC, then Mnubtn_Mnyu returns to the menu.
                UiRunner.Field<ComboBox>(form, "comb_Country").SelectedValue = "DE";
                UiRunner.Field<ComboBox>(form, "comb_City").SelectedValue = "MUC";
                UiRunner.Click(form, "Mnubtn_Mnyu");
            }
            else if (form is LORVEVEX_Menu_Form && visits++ == 0 && save) UiRunner.Click(form, "btn_Screen1");
            else if (form is LORVEVEX_Menu_Form)
            {
                // Reached on the second menu visit when saving, because the first visit opens
                // Location through btn_Screen1. With save false it is reached on the first visit,
                // since visits++ still runs but save fails the earlier test.
                if (save) UiRunner.Click(form, "btn_SaveAs");
                // When saving, waits for the project file to exist as well as for the menu to
                // stand alone.
                UiRunner.WhenReady(() => OnlyMenuOpen() && (!save || File.Exists(file)), () =>
                {
                    UiRunner.Press(UiRunner.Field<Button>(form, "btn_New"));
                    Assert.Equal("", Town());
                    // Set before Open so the next file dialog is answered with the open path.
                    opening = true;
                    // Runs after the program's own Open handler has returned (its messages answered).
                    UiRunner.Field<Button>(form, "btn_Open").Click += delegate { opened = true; };
                    UiRunner.Click(form, "btn_Open");
                    // afterOpen sees the loaded state; closing the menu ends the run.
                    UiRunner.WhenReady(() => chosen && opened && OnlyMenuOpen(), () => { afterOpen(form); form.Close(); });
                });
            }
        });
    }

    [Fact]
    public void ProjectFile_SaveNewAndOpenBringTheLocationBack()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            // The projects subfolder does not exist in the program folder, so it is created;
            // ProgramFolder removes it afterwards.
            string file = folder.File("projects", "munich.lvx");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string town = null;
            int headerLines = 0;
            UiRunner ui = SaveNewOpen(file, true, file, form =>
            {
                town = Town();
                // Counts the header and footer rows whose output_chek is boolean true.
                headerLines = STC_GLB.mgo_Dba.get_D_Est_Header_Footer().Rows.Cast<System.Data.DataRow>().Count(r => r["output_chek"].Equals(true));
            });
            Assert.Equal("MUC", town);
            // The quotation's twelve header and footer lines keep their switch on.
            Assert.Equal(12, headerLines);
            // The saved project file's text begins with the preference table's name.
            Assert.StartsWith("Prefernce.XML", File.ReadAllText(file));
            // Saving leaves no .XML files beside the project file.
            Assert.DoesNotContain(Directory.GetFiles(Path.GetDirectoryName(file)), f => f.EndsWith(".XML", StringComparison.OrdinalIgnoreCase));
        }
    }

    [Fact]
    public void ProjectFile_AnotherDistrictOrNotAProjectFileIsNotLoaded()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            string file = folder.File("projects", "munich.lvx");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // This first run only writes munich.lvx; its afterOpen does nothing.
            SaveNewOpen(file, true, file, form => { });
            string other = folder.File("projects", "other.lvx");
            // Same content with District 0 changed to 3.
            File.WriteAllText(other, File.ReadAllText(file).Replace("<District>0</District>", "<District>3</District>"));
            string town = null;
            // With save false, New and Open run at once, opening the altered file; the town stays
            // "" because nothing is loaded.
            UiRunner ui = SaveNewOpen(file, false, other, form => town = Town());
            Assert.Equal(new[] { "The project file was made for another district; it is not opened." }, ui.Messages);
            Assert.Equal("", town);

            string text = folder.File("projects", "notes.lvx");
            File.WriteAllText(text, "some notes");
            ui = SaveNewOpen(file, false, text, form => town = Town());
            Assert.Equal(new[] { "The file to read is not valid." }, ui.Messages);

            // A file written by a newer program is loaded, with the version message.
            string newer = folder.File("projects", "newer.lvx");
            // Any SysVersion value is replaced by 99.9.9.9.
            File.WriteAllText(newer, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), "<SysVersion>[^<]*</SysVersion>", "<SysVersion>99.9.9.9</SysVersion>"));
            ui = SaveNewOpen(file, false, newer, form => town = Town());
            Assert.Equal(new[] { "Please check the version of the program." }, ui.Messages);
            Assert.Equal("MUC", town);
        }
    }
}
