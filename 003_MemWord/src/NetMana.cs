namespace MemWord
{
    /// <summary>
    /// The signed-in user's session and books, as the web service gave them.
    /// </summary>
    public static class NetMana
    {
        public static string userId = "";
        public static string sessionId = "";
        public static MemWord.PCWeb.BookInfo bookSel;
        public static MemWord.PCWeb.BookInfo[] bookListData;
    }
}
