using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MemWord
{
    /// <summary>
    /// Small window helpers in plain Windows Forms.
    /// </summary>
    public static class Tools
    {
        public static void DlgShow(string text)
        {
            MessageBox.Show(text, "提示");
        }

        /// <summary>
        /// Fades the window in (bShow 1) or out (bShow 0).
        /// </summary>
        public static void AnimateShow(IntPtr hWnd, int bShow)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm == null)
            {
                return;
            }
            for (int i = 1; i <= 5; i++)
            {
                frm.Opacity = bShow == 1 ? i / 5.0 : 1 - i / 5.0;
                frm.Update();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Moves the window with the mouse until the left button is released.
        /// </summary>
        public static void FrmMove(IntPtr hWnd)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm == null)
            {
                return;
            }
            Point start = Cursor.Position;
            Point origin = frm.Location;
            while (Control.MouseButtons == MouseButtons.Left)
            {
                Point now = Cursor.Position;
                frm.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
