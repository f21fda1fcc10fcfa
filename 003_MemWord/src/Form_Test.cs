using System.Drawing;
using System.Windows.Forms;

namespace MemWord
{
    /// <summary>
    /// The test page: the learning movie in test mode (action 3) for the selected book. A new
    /// page is made for each test and disposed when it is left.
    /// </summary>
    public class Form_Test : Form
    {
        public Form_Test()
        {
            this.BackColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
        }

        public void Get()
        {
            LearnBack.baseFlash.Parent = this;
            LearnBack.SetArea(0, false);
            LearnBack.LearnGet(false, 3);
        }

        protected override void Dispose(bool disposing)
        {
            // The movie is shared: it leaves with the page, but is not disposed with it.
            if (disposing && this.Controls.Contains(LearnBack.baseFlash))
            {
                LearnBack.Unload();
                this.Controls.Remove(LearnBack.baseFlash);
            }
            base.Dispose(disposing);
        }
    }
}
