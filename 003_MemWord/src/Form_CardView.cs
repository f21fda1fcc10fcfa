using System.Windows.Forms;

namespace MemWord
{
    /// <summary>
    /// The chosen words as cards.
    /// </summary>
    public class Form_CardView : Form
    {
        public void SetWordData(MemWord.PCWeb.WordData[] words)
        {
        }

        public void PrintView()
        {
        }

        public void PrintDoc()
        {
        }
    }
}
