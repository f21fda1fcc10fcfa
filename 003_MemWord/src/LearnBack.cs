namespace MemWord
{
    /// <summary>
    /// The learning movie that the recite and test pages and the mini window share.
    /// </summary>
    public static class LearnBack
    {
        public static AxShockwaveFlashObjects.AxShockwaveFlash baseFlash = new AxShockwaveFlashObjects.AxShockwaveFlash();

        public static void SetArea(int area, bool bMini)
        {
        }

        public static void LearnGet(bool bMini, int action)
        {
        }

        public static void Unload()
        {
        }

        public static void ScanFlashStop()
        {
        }

        public static void ScanFlashContinue()
        {
        }
    }
}
