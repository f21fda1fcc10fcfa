using System;
using System.Drawing;
using System.Windows.Forms;

namespace MemWord
{
    /// <summary>
    /// The recite page: the learning movie for new words (action 1) of the selected book.
    /// </summary>
    public class Form_Recite : Form
    {
        public Form_Recite()
        {
            this.BackColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.VisibleChanged += new EventHandler(this.Form_Recite_VisibleChanged);
        }

        private void Form_Recite_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                LearnBack.baseFlash.Parent = this;
                LearnBack.SetArea(0, false);
                LearnBack.LearnGet(false, 1);
            }
        }

        public void End()
        {
            LearnBack.Unload();
        }
    }
}
