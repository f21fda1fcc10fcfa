using System.Windows.Forms;

namespace MemWord
{
    /// <summary>
    /// The recite page.
    /// </summary>
    public class Form_Recite : Form
    {
        public void End()
        {
        }
    }
}
