using System;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// The learning movie that the recite and test pages and the mini window share: one Flash
    /// control, loaded with the movie and the parameters that the web service gives for the
    /// selected book and the action (1 new words, 2 review and browse, 3 test).
    /// </summary>
    public static class LearnBack
    {
        public static AxShockwaveFlash baseFlash = new AxShockwaveFlash { Dock = DockStyle.Fill };
        private static int m_area;
        private static int m_action = 1;

        /// <summary>
        /// Keeps which window the movie plays in: 0 a page of the main window, 1 the mini
        /// window; bLoad loads the movie there at once.
        /// </summary>
        public static void SetArea(int area, bool bLoad)
        {
            m_area = area;
            if (bLoad)
            {
                LearnGet(area == 1, m_action);
            }
        }

        /// <summary>
        /// Loads the movie for the selected book and the action; a review browses the book's
        /// studied words with its browse settings.
        /// </summary>
        public static void LearnGet(bool bMini, int action)
        {
            m_action = action;
            BookInfo book = GData.learnFrm.Bk();
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResSingleFlashPrm2 ret;
                if (action == 2)
                {
                    ResSingleBookSetup set = npbo.GetBookSetup(NetMana.userId, book.bookid, NetMana.sessionId);
                    if (!set.Result)
                    {
                        throw new Exception("发生错误，错误信息：" + set.Message);
                    }
                    ret = npbo.GetScanFlashPrm(NetMana.userId, book.bookid, "1", set.SingleData.wordorder, set.SingleData.scanhave, set.SingleData.sqtimer, NetMana.sessionId);
                }
                else
                {
                    ret = npbo.GetFlashPrm2(NetMana.userId, book.bookid, NetMana.sessionId);
                }
                if (!ret.Result)
                {
                    throw new Exception("发生错误，错误信息：" + ret.Message);
                }
                baseFlash.Movie = ret.SingleData.flashurl;
                baseFlash.FlashVars = string.Format("{0}&action={1}&mini={2}", ret.SingleData.param, action, bMini ? 1 : 0);
                foreach (FlashPrm prm in ret.SingleData.flaparam ?? new FlashPrm[0])
                {
                    baseFlash.SetVariable(prm.param, prm.values);
                }
                baseFlash.Play();
            }
            catch (Exception ex)
            {
                Tools.DlgShow(ex.Message);
            }
        }

        /// <summary>Takes the movie out.</summary>
        public static void Unload()
        {
            baseFlash.Stop();
            baseFlash.Movie = "";
        }

        /// <summary>Pauses the word browsing.</summary>
        public static void ScanFlashStop()
        {
            baseFlash.Stop();
        }

        /// <summary>Goes on with the word browsing.</summary>
        public static void ScanFlashContinue()
        {
            baseFlash.Play();
        }
    }
}
