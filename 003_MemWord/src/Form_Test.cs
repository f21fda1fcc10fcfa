using System.Windows.Forms;

namespace MemWord
{
    /// <summary>
    /// The test page.
    /// </summary>
    public class Form_Test : Form
    {
        public void Get()
        {
        }
    }
}
