using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A loopback FTP server (Debian's pyftpdlib) on 127.0.0.1:21, the port the code fixes, serving a temporary folder.
/// </summary>
public sealed class FtpServer : IDisposable
{
    public const string User = "lorvevex";
    public const string Pass = "update";
    public readonly string Root;
    private readonly Process m_process;

    public FtpServer()
    {
        Root = Path.Combine(Path.GetTempPath(), "ftproot_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Root);
        m_process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
            string.Format("-m pyftpdlib -i 127.0.0.1 -p 21 -w -d \"{0}\" -u {1} -P {2}", Root, User, Pass))
        { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        // Both redirected streams are read asynchronously, so the child cannot stall on a full
        // pipe.
        m_process.ErrorDataReceived += (s, e) => { };
        m_process.BeginErrorReadLine();
        m_process.BeginOutputReadLine();
        // Up to 100 attempts 100 ms apart, about ten seconds in all, are made before giving up.
        for (int i = 0; i < 100; i++)
        {
            try { using (new TcpClient("127.0.0.1", 21)) return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new InvalidOperationException("pyftpdlib did not start");
    }

    public string Local(string serverPath)
    {
        // The leading slash is trimmed because Path.Combine would otherwise return the rooted path
        // alone; for example, "/upd/a" becomes Root/upd/a.
        string path = Path.Combine(Root, serverPath.TrimStart('/'));
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        return path;
    }

    public void Dispose()
    {
        try { if (!m_process.HasExited) m_process.Kill(); m_process.WaitForExit(5000); } catch { }
        try { Directory.Delete(Root, true); } catch { }
    }
}
