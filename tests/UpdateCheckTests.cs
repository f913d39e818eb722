using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TalnoNex;
using Xunit;

/// <summary>
/// 003_TalnoNex update check (Update_Form through FTP_Class) against a loopback FTP server.
/// </summary>
public class UpdateCheckTests
{
    private static DataTable History(params int[] numbers)
    {
        DataTable history = new DataTable("History");
        history.Columns.Add("Hist_No");
        history.Columns.Add("Update");
        foreach (int no in numbers) history.Rows.Add(no.ToString(), "2026/12/0" + no);
        return history;
    }

    /// <summary>
    /// Opens the update check from the main menu; returns the check's two labels and its status text. The check is
    /// closed, or with update its Update button is pressed.
    /// </summary>
    private static string[] RunCheck(ProgramFolder folder, Action<Form> onDialog = null, bool update = false)
    {
        File.WriteAllText(folder.File(Utils._FTPSettingXml),
            "<DocumentElement><FTPArg><FTP_Server>127.0.0.1</FTP_Server><FTP_Userid>" + FtpServer.User + "</FTP_Userid>" +
            "<FTP_Pass>" + FtpServer.Pass + "</FTP_Pass><HostPath>/</HostPath><LangXMLName>English.XML</LangXMLName>" +
            "<VRF_MDB>VRF_Data.mdb</VRF_MDB><Mlt_MDB /><DistrictCD>0</DistrictCD></FTPArg></DocumentElement>");
        string[] result = null;
        Form menu = null;
        LocationTests.RunMenu(form =>
        {
            if (form is LORVEVEX_Menu_Form)
            {
                menu = form;
                UiRunner.Click(form, "btn_Update");
            }
            else if (form is Update_Form)
            {
                Button close = UiRunner.Field<Button>(form, "button2");
                // The check runs when the window is activated (a window manager does that; Xvfb has none).
                typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { EventArgs.Empty });
                UiRunner.WhenReady(() => close.Enabled || form.IsDisposed, () =>
                {
                    if (!form.IsDisposed)
                    {
                        result = new[] { UiRunner.Field<Label>(form, "label1").Text, UiRunner.Field<Label>(form, "label2").Text,
                            UiRunner.Field<Label>(form, "lbl_Err").Text };
                        UiRunner.Press(update ? UiRunner.Field<Button>(form, "button1") : close);
                        if (update) return;
                    }
                    UiRunner.Click(menu, "btn_Exit");
                });
            }
            else if (onDialog != null)
            {
                onDialog(form);
            }
        });
        return result;
    }

    [Fact]
    public void UpdateCheck_ComparesTheLocalHistoryWithTheServers()
    {
        using (ProgramFolder folder = new ProgramFolder())
        using (FtpServer server = new FtpServer())
        {
            History(5).WriteXml(server.Local("/PRG/DLL/LatestHistory.XML"));
            History(3, 4, 5).WriteXml(folder.File("History.XML"));
            new DataTable("LocalHistory") { Columns = { "Hist_No" }, Rows = { { "5" } } }.WriteXml(folder.File("LocalHistory.XML"));
            string[] labels = RunCheck(folder);
            Assert.Equal("The program is up to date.", labels[2]);
            Assert.EndsWith("(5)", labels[0]);
            Assert.EndsWith("(5)", labels[1]);

            // Installed up to 4: the server's newer history shows, and no "up to date".
            new DataTable("LocalHistory") { Columns = { "Hist_No" }, Rows = { { "4" } } }.WriteXml(folder.File("LocalHistory.XML"));
            labels = RunCheck(folder);
            Assert.NotEqual("The program is up to date.", labels[2]);
            Assert.Contains(new DateTime(2026, 12, 4).ToShortDateString(), labels[0]);
            Assert.Contains(new DateTime(2026, 12, 5).ToShortDateString() + " (5)", labels[1]);

            // Update: the program hands the check's server, its language file and its database to the updater
            // beside it in the updater's settings file, starts it with that file and closes.
            DataSet handedOn = null;
            DateTime until = DateTime.Now.AddSeconds(60);
            Thread watcher = new Thread(() =>
            {
                while (handedOn == null && DateTime.Now < until)
                {
                    try { DataSet read = new DataSet(); read.ReadXml(folder.File("FTPArg.xml")); handedOn = read; }
                    catch (Exception) { Thread.Sleep(5); }
                }
            });
            watcher.Start();
            RunCheck(folder, null, true);
            watcher.Join();
            DataRow arg = handedOn.Tables["FTPArg"].Rows[0];
            Assert.Equal(new object[] { "127.0.0.1", FtpServer.User, FtpServer.Pass, "/", "English.XML", "LORVEVEX.mdb", "0" },
                new[] { "FTP_Server", "FTP_Userid", "FTP_Pass", "HostPath", "LangXMLName", "VRF_MDB", "DistrictCD" }.Select(c => arg[c]).ToArray());
            Process updater = Process.GetProcesses().Single(p => File.Exists("/proc/" + p.Id + "/cmdline")
                && File.ReadAllText("/proc/" + p.Id + "/cmdline").EndsWith(folder.File("TORDADOR.exe") + "\0FTPArg.xml\0"));
            // The updater took its settings (it deletes the file once read).
            while (File.Exists(folder.File("FTPArg.xml")) && DateTime.Now < until) Thread.Sleep(100);
            updater.Kill();
            updater.WaitForExit();
            Assert.False(File.Exists(folder.File("FTPArg.xml")));

            // A maintenance notice on the server: the maintenance dialog shows it.
            File.WriteAllText(server.Local("/Mainteance.rtf"), @"{\rtf1\ansi Back soon.}");
            string notice = null;
            RunCheck(folder, dialog => { notice = UiRunner.Field<RichTextBox>(dialog, "richTextBox1").Text; dialog.Close(); });
            Assert.Contains("Back soon.", notice);
        }
        using (ProgramFolder folder = new ProgramFolder())
        {
            // No server: the connection error.
            string[] labels = RunCheck(folder);
            Assert.StartsWith("Could not connect to the update server.", labels[2]);
        }
    }
}
