/*
 * Runs the TORDADOR updater's Program.Main against a loopback FTP server laid out as the updater
 * expects. The layout is a History.XML listing five packages, zipped packages, image and database
 * archives, and per-folder manifests of MD5 check values. RunUpdater writes the settings file,
 * presses the Update button and collects the messages shown. The tests cover a full install, an
 * install after history 2, and the failures: no newer history, a package that does not unpack, a
 * file that no longer matches its manifest, a maintenance notice, and no server at all.
 */
extern alias tordador;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;
using tordador::TORDADOR;

/// <summary>
/// 001_TORDADOR: the update job as Program.Main starts it, against a loopback FTP server.
/// </summary>
public class TordadorTests
{
    /// <summary>
    /// Position decides the history number (i + 1): LORVEVEXPrgm is 2 and Help1 is 3, which the
    /// partial update relies on.
    /// </summary>
    private static readonly string[] Packages = { "Language", "LORVEVEXPrgm", "Help1", "Licence", "Others" };

    /// <summary>Lays out the server the update path expects: history, packages, MDB, images and their manifests.</summary>
    private static void LayOutServer(FtpServer server)
    {
        DataTable history = new DataTable("History");
        foreach (string column in new[] { "Hist_No", "AblFlag", "File_Name", "LC_Holder2", "Func_Kind" }) history.Columns.Add(column);
        for (int i = 0; i < Packages.Length; i++)
        {
            // Help1 lies under /PRG/HELP and the others under /PRG/DLL; LC_Holder2 holds each
            // package's server path.
            string folder = Packages[i] == "Help1" ? "HELP" : "DLL";
            string extension = Packages[i] == "Others" ? ".DLL" : ".zzz"; // Mainte names its packages *.DLL
            history.Rows.Add((i + 1).ToString(), "true", Packages[i] + extension, "/PRG/" + folder + "/" + Packages[i] + extension, (i + 1).ToString());
        }
        history.WriteXml(server.Local("/PRG/DLL/History.XML"));

        // The language package carries the program folder's own English.XML, so the language file
        // stays loadable, plus a new file.
        Zip(server.Local("/PRG/DLL/Language.zzz"), "Language/English.XML", File.ReadAllText(Path.Combine(Application.StartupPath, "Language", "English.XML")), "Language/New.txt", "new language");
        // TORDADOR.EXE in the program package is expected to land in TmpFTP, not in the program
        // folder.
        Zip(server.Local("/PRG/DLL/LORVEVEXPrgm.zzz"), "Prg_Test.txt", "program", "TORDADOR.EXE", "updater");
        Zip(server.Local("/PRG/HELP/Help1.zzz"), "Help1/help1.htm", "help");
        Zip(server.Local("/PRG/DLL/Licence.zzz"), "Licence/licence.txt", "licence");
        Zip(server.Local("/PRG/DLL/Others.DLL"), "sub/others.txt", "others");
        Zip(server.Local("/PRG/Image/Image.zzz"), "Image/img.txt", "image");
        // The database archive holds Data.mdb, which the test expects in the program folder.
        Zip(server.Local("/PRG/MDB/Data.mmm"), "Data.mdb", "database");
        // Creating a child folder makes AutoUpdate exist for the report the updater leaves there.
        Directory.CreateDirectory(server.Local("/MlAddress2/AutoUpdate/x"));
        WriteManifests(server);
    }

    /// <summary>
    /// entries are name and content pairs; an odd count fails at entries[i + 1].
    /// </summary>
    private static void Zip(string path, params string[] entries)
    {
        using (ZipFile zip = new ZipFile(Encoding.UTF8))
        {
            for (int i = 0; i < entries.Length; i += 2) zip.AddEntry(entries[i], entries[i + 1]);
            zip.Save(path);
        }
    }

    /// <summary>
    /// The server-side check lists, made from the same listing the client reads (the FTP library's),
    /// with the check value of each file as the updater computes it.
    /// </summary>
    private static void WriteManifests(FtpServer server)
    {
        // Lists the server through the same FTP library the updater uses, so names, sizes and
        // times match what the client sees.
        TKFP.Net.FtpClient ftp = new TKFP.Net.FtpClient(new TKFP.Net.BasicFtpLogon(FtpServer.User, FtpServer.Pass), "127.0.0.1", 21);
        ftp.Connect();
        // Each pair is the manifest name followed by the server folder under /PRG.
        foreach (string[] kind in new[] { new[] { "MDB", "MDB" }, new[] { "IMAGE", "Image" }, new[] { "HELP", "HELP" }, new[] { "DLL", "DLL" } })
        {
            DataTable manifest = new DataTable("Hikaku");
            manifest.Columns.Add("Path_ID");
            manifest.Columns.Add("Hikaku_ID");
            foreach (TKFP.IO.FileInfo file in new TKFP.IO.DirectoryInfo(ftp, "/PRG/" + kind[1] + "/").GetFiles())
            {
                // The seconds, full path, year and month, minutes, length, day, file name and hour
                // are joined in a fixed order with letter separators. The manifest must be
                // rewritten after any change to a file's size or time.
                string d = file.LastWriteTime.ToString("yyyyMMddHHmmss");
                string source = d.Substring(12, 2) + file.FullName + "F" + d.Substring(2, 4) + "M" + d.Substring(10, 2) + "G" + file.Length
                    + "A" + d.Substring(6, 2) + "G<" + Path.GetFileName(file.FullName) + ">" + d.Substring(8, 2) + "C";
                // MD5 of the UTF-8 text, written as lowercase hex.
                byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(source));
                manifest.Rows.Add(file.FullName, string.Concat(hash.Select(b => b.ToString("x2"))));
            }
            // One manifest per folder, under /PRG/MDFV.
            manifest.WriteXml(server.Local("/PRG/MDFV/" + kind[0] + ".xxx"));
        }
        ftp.Close();
    
    }

    /// <summary>Starts the updater as a user does (settings file as the one argument) and presses Update.</summary>
    private static UiRunner RunUpdater(ProgramFolder folder, Func<string, DialogResult> answer = null, Action<Form> onDialog = null)
    {
        File.WriteAllText(folder.File("FTPArg.xml"),
            "<DocumentElement><FTPArg><FTP_Server>127.0.0.1</FTP_Server><FTP_Userid>" + FtpServer.User + "</FTP_Userid>" +
            "<FTP_Pass>" + FtpServer.Pass + "</FTP_Pass><HostPath>/</HostPath><LangXMLName>English.XML</LangXMLName>" +
            "<VRF_MDB>VRF_Data.mdb</VRF_MDB><Mlt_MDB /><DistrictCD>0</DistrictCD></FTPArg></DocumentElement>");
        UiRunner ui = new UiRunner();
        if (answer != null) ui.Answer = answer;
        // button1 on FTP_Form starts the update; every other form goes to onDialog.
        ui.OnForm = form => { if (form is FTP_Form) UiRunner.Click(form, "button1"); else if (onDialog != null) onDialog(form); };
        MethodInfo main = typeof(FTP_Form).Assembly.GetType("TORDADOR.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        // Main is private, so it is invoked through reflection with the settings file's name as
        // the only argument.
        ui.Run(() => main.Invoke(null, new object[] { new[] { "FTPArg.xml" } }));
        // The updater deletes its settings file on every path tested here.
        Assert.False(File.Exists(folder.File("FTPArg.xml")));
        return ui;
    }

    private static string ErrorText()
    {
        return "Could not connect to the update server.";
    }

    [Fact]
    public void Update_InstallsThePackagesOfTheNewerHistory()
    {
        using (ProgramFolder folder = new ProgramFolder())
        using (FtpServer server = new FtpServer())
        {
            // A fresh program folder has no LocalHistory.XML, so all five history entries are
            // newer.
            LayOutServer(server);
            UiRunner ui = RunUpdater(folder);

            Assert.Equal(new[] { "The update has finished." }, ui.Messages);
            Assert.True(File.Exists(folder.File("Language", "New.txt")));
            Assert.True(File.Exists(folder.File("Language", "English.XML")));
            Assert.Equal("program", File.ReadAllText(folder.File("Prg_Test.txt")));
            Assert.Equal("updater", File.ReadAllText(folder.File("TmpFTP", "TORDADOR.EXE")));
            Assert.Equal("help", File.ReadAllText(folder.File("Help", "help1.htm")));
            Assert.Equal("licence", File.ReadAllText(folder.File("Licence", "licence.txt")));
            // others.txt was zipped under sub/ but is expected directly in the program folder.
            Assert.Equal("others", File.ReadAllText(folder.File("others.txt")));
            Assert.Equal("image", File.ReadAllText(folder.File("Image", "img.txt")));
            Assert.Equal("database", File.ReadAllText(folder.File("Data.mdb")));
            // The database is unpacked through TmpMdb, which is gone afterwards.
            Assert.False(Directory.Exists(folder.File("TmpMdb")));
            DataSet local = new DataSet();
            local.ReadXml(folder.File("LocalHistory.XML"));
            // The local history records the last entry installed, 5.
            Assert.Equal("5", local.Tables[0].Rows[0]["Hist_No"].ToString());
            // The updater's report file is the only file in AutoUpdate.
            string report = Directory.GetFiles(server.Local("/MlAddress2/AutoUpdate/x").Replace("x", "")).Single();
            Assert.Contains("OS: Unix", File.ReadAllText(report));

            // With history 2 installed, only the entries after it are fetched again (3: Help1, not 2: the program).
            new DataTable("LocalHistory") { Columns = { "Hist_No" }, Rows = { { "2" } } }.WriteXml(folder.File("LocalHistory.XML"));
            File.Delete(folder.File("Prg_Test.txt"));
            File.Delete(folder.File("Help", "help1.htm"));
            // Only the entries after 2 are fetched again, so the help file returns and the deleted
            // program file does not.
            ui = RunUpdater(folder);
            Assert.Equal(new[] { "The update has finished." }, ui.Messages);
            Assert.True(File.Exists(folder.File("Help", "help1.htm")));
            Assert.False(File.Exists(folder.File("Prg_Test.txt")));
        }
    }

    [Fact]
    public void Update_ErrorPaths()
    {
        using (ProgramFolder folder = new ProgramFolder())
        using (FtpServer server = new FtpServer())
        {
            LayOutServer(server);
            // No newer history: the updater asks whether to refresh the database and images; No does nothing.
            new DataTable("LocalHistory") { Columns = { "Hist_No" }, Rows = { { "5" } } }.WriteXml(folder.File("LocalHistory.XML"));
            // Every question is answered No.
            UiRunner ui = RunUpdater(folder, text => DialogResult.No);
            Assert.Equal(new[] { "The program is up to date. Do you want to update the database and the images?" }, ui.Messages);
            // No database is unpacked after No.
            Assert.False(File.Exists(folder.File("Data.mdb")));

            // A package that does not unpack stops the update: it is reported and nothing is recorded as installed.
            File.Delete(folder.File("LocalHistory.XML"));
            // The manifests are rewritten, so the broken Licence package passes its check and
            // fails only when it is unpacked.
            File.WriteAllText(server.Local("/PRG/DLL/Licence.zzz"), "not a zip");
            WriteManifests(server);
            ui = RunUpdater(folder);
            Assert.StartsWith(ErrorText(), ui.Messages.Single());
            // LocalHistory.XML is not written, so the next run starts from nothing again.
            Assert.False(File.Exists(folder.File("LocalHistory.XML")));

            // A file that does not match its check list stops the update.
            File.Delete(folder.File("LocalHistory.XML"));
            // The manifests are not rewritten this time, so the database archive's new length no
            // longer matches its check value.
            File.AppendAllText(server.Local("/PRG/MDB/Data.mmm"), "changed");
            ui = RunUpdater(folder);
            Assert.Equal("The files on the server do not match their check list.", ui.Messages[0]);
            Assert.StartsWith(ErrorText(), ui.Messages[1]);
            Assert.False(File.Exists(folder.File("Data.mdb")));
            Assert.False(File.Exists(folder.File("LocalHistory.XML")));

            // A maintenance notice on the server is shown instead of updating.
            File.WriteAllText(server.Local("/Mainteance.rtf"), @"{\rtf1\ansi Closed for maintenance.}");
            string notice = null;
            // The notice dialog's text is read, then the dialog is closed.
            ui = RunUpdater(folder, null, dialog =>
            {
                notice = UiRunner.Field<RichTextBox>(dialog, "richTextBox1").Text;
                dialog.Close();
            });
            // The notice replaces the update: no messages and no history.
            Assert.Empty(ui.Messages);
            Assert.Contains("Closed for maintenance.", notice);
            Assert.False(File.Exists(folder.File("LocalHistory.XML")));
        }
        // A second folder with no FTP server, so the connection fails.
        using (ProgramFolder folder = new ProgramFolder())
        {
            // No server.
            UiRunner ui = RunUpdater(folder);
            Assert.StartsWith(ErrorText(), ui.Messages.Single());
        }
    }
}
