namespace MemWord
{
    /// <summary>
    /// The program's two central objects: the main window and the page controller.
    /// </summary>
    public static class GData
    {
        public static MainForm mainFrm;
        public static LearnFrame learnFrm;
    }
}
