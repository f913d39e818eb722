using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The program folder the code reads (Application.StartupPath: this test output folder, where the console
/// runner is started). Whatever a test adds there is removed afterwards; the Language folder, the database
/// and the settings file are put back.
/// </summary>
public sealed class ProgramFolder : IDisposable
{
    public readonly string Path = Application.StartupPath;
    private readonly HashSet<string> m_before;
    private readonly string m_languageBackup;
    private readonly byte[] m_database;

    public ProgramFolder()
    {
        m_before = new HashSet<string>(Directory.GetFileSystemEntries(Path));
        m_languageBackup = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lang_" + Guid.NewGuid().ToString("N"));
        CopyFolder(File("Language"), m_languageBackup);
        m_database = System.IO.File.ReadAllBytes(File(ClsSTC_GLB.ClsIniFile.MDBName));
        DeleteSettings();
    }

    /// <summary>The program's settings (file and table in memory), so that each test starts from the database's.</summary>
    private static void DeleteSettings()
    {
        System.IO.File.Delete(TalnoNex.Utils.getConfigPath());
        TalnoNex.Utils._dtPrefernce = new System.Data.DataTable("Prefernce");
    }

    public string File(params string[] parts)
    {
        return System.IO.Path.Combine(new[] { Path }.Concat(parts).ToArray());
    }

    public static void CopyFolder(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = System.IO.Path.Combine(to, file.Substring(from.Length + 1));
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
            System.IO.File.Copy(file, target, true);
        }
    }

    public void Dispose()
    {
        if (ClsSTC_GLB.STC_GLB.mgo_Dba != null)
        {
            ClsSTC_GLB.STC_GLB.mgo_Dba.Close();
            ClsSTC_GLB.STC_GLB.mgo_Dba = null;
        }
        System.IO.File.WriteAllBytes(File(ClsSTC_GLB.ClsIniFile.MDBName), m_database);
        DeleteSettings();
        foreach (string entry in Directory.GetFileSystemEntries(Path).Where(e => !m_before.Contains(e)))
        {
            if (Directory.Exists(entry)) Directory.Delete(entry, true); else System.IO.File.Delete(entry);
        }
        if (Directory.Exists(File("Language"))) Directory.Delete(File("Language"), true);
        CopyFolder(m_languageBackup, File("Language"));
        Directory.Delete(m_languageBackup, true);
    }
}
