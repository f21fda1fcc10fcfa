namespace MemWord
{
    /// <summary>
    /// Makes an MP3 of the chosen words.
    /// </summary>
    public class FrmMp3 : BaseForm
    {
        public string m_BookName = "";

        public FrmMp3(MemWord.PCWeb.WordData[] words)
        {
        }
    }
}
