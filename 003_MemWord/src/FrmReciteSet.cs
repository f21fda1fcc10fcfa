/*
 * Loads the selected book's setup from the web service into m_setup. Its scanhave flags appear as
 * the checkboxes and its sqtimer as the countdown choice, and both are written back on save. A
 * successful save also turns browsing on (isscan "1") and reloads the shared movie in review mode
 * for the mini window. Any other close resumes the movie.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LT.WinForm.ImageButton;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// The browse settings of the selected book, from the mini window's menu in review mode:
    /// what each word shows and the countdown. Saving restarts the review with them; closing
    /// without saving goes on with it.
    /// </summary>
    public class FrmReciteSet : BaseForm
    {
        private BookSetup m_setup;
        private CheckBox[] m_have;
        private ComboBox comboDelay;
        private ImageButton btnSave;

        public FrmReciteSet()
        {
            InitializeComponent();
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResSingleBookSetup ret = npbo.GetBookSetup(NetMana.userId, NetMana.bookSel.bookid, NetMana.sessionId);
                if (!ret.Result)
                {
                    throw new Exception("发生错误，错误信息：" + ret.Message);
                }
                m_setup = ret.SingleData;
            }
            catch (Exception ex)
            {
                Tools.DlgShow(ex.Message);
                // When loading fails, m_setup stays null, so saving is disabled.
                this.btnSave.Enabled = false;
                return;
            }
            // The same layout as the settings page: five '|'-separated flags, then 1 to 5 seconds.
            string[] have = (m_setup.scanhave ?? "1|1|1|1|1").Split('|');
            // Both bounds are checked, so a stored string with fewer or more flags than the five
            // boxes still loads. For example, "1|0" ticks the first box and leaves the rest
            // unchecked.
            for (int i = 0; i < m_have.Length && i < have.Length; i++)
            {
                m_have[i].Checked = have[i] == "1";
            }
            int delay;
            // Seconds map to an index one lower, so "4" selects index 3. A missing, unparsable or
            // out-of-range value selects index 2, which is three seconds.
            this.comboDelay.SelectedIndex = int.TryParse(m_setup.sqtimer, out delay) && delay >= 1 && delay <= 5 ? delay - 1 : 2;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_setup.isscan = "1";
            m_setup.scanhave = string.Join("|", Array.ConvertAll(m_have, c => c.Checked ? "1" : "0"));
            m_setup.sqtimer = (this.comboDelay.SelectedIndex + 1).ToString();
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResSingleString ret = npbo.SetBookSetup(NetMana.userId, m_setup, NetMana.sessionId);
                if (!ret.Result)
                {
                    throw new Exception("发生错误，错误信息：" + ret.Message);
                }
            }
            catch (Exception ex)
            {
                Tools.DlgShow(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
            // The old movie is taken out before review is loaded again with the new settings in
            // the mini window (bMini true).
            LearnBack.Unload();
            LearnBack.LearnGet(true, 2);
        }

        private void FrmReciteSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                LearnBack.ScanFlashContinue();
            }
        }

        private void InitializeComponent()
        {
            string[] names = { "音标", "词义", "助记法", "例句", "单词自动发音" };
            m_have = new CheckBox[names.Length];
            this.comboDelay = new ComboBox();
            this.btnSave = Skin.Button("保存", 150, 160, 75);
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleText
            // 
            this.TitleText.Text = "单词浏览设置";
            // 
            // m_have: what each word shows
            // 
            for (int i = 0; i < names.Length; i++)
            {
                m_have[i] = new CheckBox();
                m_have[i].AutoSize = true;
                m_have[i].Location = new Point(30 + (i % 2) * 150, 20 + (i / 2) * 30);
                m_have[i].Text = names[i];
                this.panelBody.Controls.Add(m_have[i]);
            }
            this.panelBody.Controls.Add(NewLabel("回忆时倒计时：", 30, 118));
            // 
            // comboDelay
            // 
            this.comboDelay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDelay.Items.AddRange(new object[] { "1秒", "2秒", "3秒", "4秒", "5秒" });
            this.comboDelay.Location = new Point(130, 115);
            this.comboDelay.Name = "comboDelay";
            this.comboDelay.Size = new Size(77, 20);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new ImageButton.ClickEventHandler(this.btnSave_Click);
            this.panelBody.Controls.Add(this.comboDelay);
            this.panelBody.Controls.Add(this.btnSave);
            // 
            // FrmReciteSet
            // 
            this.ClientSize = new Size(380, 250);
            this.Name = "FrmReciteSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单词浏览设置";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.FrmReciteSet_FormClosed);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
