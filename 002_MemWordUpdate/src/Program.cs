/*
 * Starts the updater window only when exactly two command-line arguments are given, passing them
 * to mainForm as the user id and the version string; otherwise it shows an error message box and
 * exits.
 */
using System;
using System.Windows.Forms;

namespace MemWord_Update
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 2)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new mainForm(args[0], args[1]));
            }
            else
            {
                MessageBox.Show("非法启动！");
            }
        }
    }
}
