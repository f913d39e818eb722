/*
 * The entry point accepts exactly one argument, which must name an existing file relative to the
 * startup folder. It stores that full path in FTP_Util._XmlFile and then runs FTP_Form. Any other
 * argument list shows a message and exits.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TORDADOR
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                // If args[0] is an absolute path, Path.Combine returns it unchanged.
                string sXmlFileName = Path.Combine(Application.StartupPath, args[0]);
                if (File.Exists(sXmlFileName))
                {
                    FTP_Util._XmlFile = sXmlFileName;
                }
                else
                {
                    MessageBox.Show("Illegal start");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Illegal start");
                return;
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions that escape the form's message loop are swallowed, so the process ends
            // without a message.
            try
            {
                Application.Run(new FTP_Form());
            }
            catch
            {
            }
        }
    }
}
