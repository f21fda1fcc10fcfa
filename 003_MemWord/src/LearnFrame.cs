/*
 * Switches the learning area of the app between pages. It keeps one reusable book-selection,
 * recite, detail and settings form, and builds a new test form on each visit. Each Go method
 * passes a form to GData.mainFrm.RecitePage and stores the result as the open page. TurnPageTip
 * ends or disposes that page before MainPage shows the selection list again. A timer shows the
 * mini window after a run of ticks while it is hidden. LearnFrameClose closes every window it owns
 * and stops the timer.
 */
namespace MemWord
{
    using System;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;

    public class LearnFrame
    {
        private const int PerTick = 0x7530;
        private Form m_openForm;
        private Form_Test m_frmTest;
        private int m_counter;
        private frmBkList m_bkList;
        private Form_SelBook m_frmSel = new Form_SelBook();
        private Form_Recite m_frmRecite = new Form_Recite();
        private Form_Detail m_frmDetail = new Form_Detail();
        private Form_Setting m_frmSet = new Form_Setting();
        private FrmMini m_mini = new FrmMini();
        private Timer m_miniPop = new Timer();
        /// <summary>
        /// Number of timer ticks before the mini window appears; with the 30000 ms interval set in
        /// the constructor, 10 ticks means about 300 seconds of hidden time.
        /// </summary>
        private int m_Interval = 10;

        public LearnFrame()
        {
            // Registers this instance globally so other forms can reach it through GData.learnFrm.
            GData.learnFrm = this;
            m_miniPop.Tick += new EventHandler(this.MiniPop);
            this.m_miniPop.Interval = 0x7530;
        }

        public void MainPage()
        {
            if (!TurnPageTip())
            {
                return;
            }
            m_openForm = GData.mainFrm.RecitePage(m_frmSel);
            m_frmSel.UpdateList();
        }
        public MemWord.PCWeb.BookInfo Bk()
        {
            return m_frmSel.Sel();
        }
        public void DeleteBook()
        {
            m_frmSel.DeleteBook();
        }
        /// <summary>
        /// Ids 0 to 4 map to the pages and any other id falls back to the selection form; id 2
        /// gives null until GoTest has created a test form.
        /// </summary>
        public Form Frm(int id)
        {
            if (id == 0)
            {
                return this.m_frmSel;
            }
            if (1 == id)
            {
                return this.m_frmRecite;
            }
            if (2 == id)
            {
                return this.m_frmTest;
            }
            if (3 == id)
            {
                return this.m_frmDetail;
            }
            if (4 == id)
            {
                return this.m_frmSet;
            }
            return this.m_frmSel;
        }

        /// <summary>
        /// A tick while the window is visible hides it and restarts the count; otherwise the window
        /// is shown only on the tick where the count equals m_Interval.
        /// </summary>
        private void MiniPop(object sender, EventArgs e)
        {
            if (m_mini.Visible)
            {
                this.m_counter = 0;
                this.m_mini.Hide();
            }
            else
            {
                this.m_counter++;
                if (this.m_counter == this.m_Interval)
                {
                    LearnBack.SetArea(1, false);
                    this.m_mini.Show();
                }
            }
        }

        public void AutoPop()
        {
            m_miniPop.Start();
            // Resets the count so each start waits the full m_Interval ticks.
            this.m_counter = 0;
        }
        public void KillPop()
        {
            m_miniPop.Stop();
        }
        public void MiniShow(bool bShow, int action)
        {
            // An action outside 0 to 2 keeps the mini window's current action, but the visibility
            // is still applied.
            if ((action <= 2) && (action >= 0))
            {
                this.m_mini.SetAction(action);
            }
            this.m_mini.Visible = bShow;
        }
        public void BkListShow(Form_SelBook frm, Point pt)
        {
            // The list window is created on first use and reused after that, so its owner stays
            // the first form passed in.
            if (this.m_bkList == null)
            {
                this.m_bkList = new frmBkList(frm);
            }
            this.m_bkList.Location = pt;
            this.m_bkList.Show();
        }
        public void BkListHide()
        {
            if (this.m_bkList != null)
            {
                this.m_bkList.Hide();
            }
        }
        public void LearnFrameClose()
        {
            if (this.m_frmTest != null)
            {
                this.m_frmTest.Close();
            }
            this.m_frmSel.Close();
            this.m_frmRecite.Close();
            this.m_frmDetail.Close();
            this.m_frmSet.Close();
            this.m_mini.Close();
            this.KillPop();
            if (this.m_bkList != null)
            {
                this.m_bkList.Close();
            }
        }
        /// <summary>
        /// Always returns true, so MainPage in the shown code never stops early. Recite and
        /// settings are only ended because they are reused; the test form is disposed and nulled
        /// since GoTest makes a new one.
        /// </summary>
        public bool TurnPageTip()
        {
            if ((this.m_openForm == this.m_frmRecite))
            {
                this.m_frmRecite.End();
            }
            else if (this.m_openForm == this.m_frmSet)
            {
                this.m_frmSet.End();
            }
            else if ((this.m_frmTest != null) && (this.m_openForm == this.m_frmTest))
            {
                this.m_frmTest.Dispose();
                this.m_frmTest = null;
            }
            m_openForm = null;
            return true;
        }
        public void GoRecite()
        {
            m_openForm = GData.mainFrm.RecitePage(this.m_frmRecite);
        }
        public void GoTest()
        {
            // Any earlier test form is released only when TurnPageTip runs first.
            this.m_frmTest = new Form_Test();
            m_openForm = GData.mainFrm.RecitePage(this.m_frmTest);
            this.m_frmTest.Get();
        }
        public void GoWords()
        {
            m_openForm = GData.mainFrm.RecitePage(this.m_frmDetail);
            this.m_frmDetail.Get();
        }
        public void GoSet()
        {
            m_openForm = GData.mainFrm.RecitePage(this.m_frmSet);
            this.m_frmSet.Get();
        }
        public void BackToBook(bool bShowList)
        {
            m_frmSel.ShowList(bShowList);
        }
    }
}
