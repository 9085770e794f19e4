/*
 * Starts the Windows Forms message loop on an STA thread with Form1 as the main form; the
 * application ends when Form1 closes.
 */
using System;
using System.Windows.Forms;

namespace OBVIRIX
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
