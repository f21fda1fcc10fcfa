namespace MemWord
{
    /// <summary>
    /// The browse settings of the selected book.
    /// </summary>
    public class FrmReciteSet : BaseForm
    {
    }
}
