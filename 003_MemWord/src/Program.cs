/*
 * Shows the login dialog and runs the main window's message loop only when that dialog closes with
 * OK; otherwise the program just ends.
 */
using System;
using System.Windows.Forms;

namespace MemWord
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录后打开主窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new FrmLogin().ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm());
            }
        }
    }
}
