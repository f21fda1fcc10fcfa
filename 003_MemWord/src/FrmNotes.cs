namespace MemWord
{
    /// <summary>
    /// A word of the self-made book.
    /// </summary>
    public class FrmNotes : BaseForm
    {
        public FrmNotes(string word)
        {
        }
    }
}
