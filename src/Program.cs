/*
 * Starts the Windows Forms application on a single-threaded apartment thread, turns on visual
 * styles and GDI text rendering, then runs frmMain.
 */
using System;
using System.Windows.Forms;

namespace DenkowDisp1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメインエントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
