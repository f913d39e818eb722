/*
 * Starts the maintenance tool with visual styles and runs the maintenance menu as its main form.
 */
using System;
using System.Windows.Forms;

namespace Mainte
{
    static class Program
    {
        /// <summary>
        /// メンテナンスツールの主エントリポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MMenu());
        }
    }
}
