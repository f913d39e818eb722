/*
 * Starts the app as a single instance: it sets shared Utils state, hooks UI-thread and unhandled
 * exception handlers, then runs the menu form only if its named mutex is new.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TalnoNex.Properties;


namespace TalnoNex
{
    static class Program
    {
        /// <summary>
        /// Kept static so the mutex stays referenced while the app runs.
        /// </summary>
        private static Mutex _mutex = null;

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Utils._PrjKind = 1;
            Utils._Status = 0;

            // Only the first argument is used, stored in Utils._Debug.
            if (args.Length > 0)
            { Utils._Debug = args[0]; }

            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Program_UnhandledException);

            bool createNew;
            _mutex = new Mutex(true, Properties.Resources.APP_NAME, out createNew);
            // createNew is false when a mutex of this name already exists, so this copy exits.
            if (!createNew)
            {
                MessageBox.Show("A multiple running is not possible.",
                    Resources.APP_NAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LORVEVEX_Menu_Form());
        }

        static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExitUnknownError((Exception)e.ExceptionObject);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExitUnknownError(e.Exception);
        }

        /// <summary>
        /// Both handlers land here; it only shows the message and does not end the process.
        /// </summary>
        static void ExitUnknownError(Exception ex)
        {
            Utils.ShowExceptionMessage(ex);
        }
    }
}
