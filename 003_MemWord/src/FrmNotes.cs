/*
 * Edits one word of the selected book through the web service, using NetMana's user, book and
 * session. LoadWord runs when the form opens with a word and again whenever the word box loses
 * focus. It sets m_bAdd from whether the service found the word, and that flag decides whether
 * saving calls the add or the modify method. The form closes with OK only after the service
 * reports success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LT.WinForm.ImageButton;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// A word of the self-made book: a word the book has is loaded from the service and changed;
    /// a word it lacks is filled from the local dictionary and added.
    /// </summary>
    public class FrmNotes : BaseForm
    {
        /// <summary>
        /// Stays true until LoadWord finds the word in the book, so a form opened with an empty
        /// word saves by adding.
        /// </summary>
        private bool m_bAdd = true;
        private TextBox txtWord;
        private TextBox txtEphonetic;
        private TextBox txtAphonetic;
        private TextBox txtMean;
        private ImageButton btnSave;

        public FrmNotes(string word)
        {
            InitializeComponent();
            this.txtWord.Text = word;
            if (word != "")
            {
                LoadWord();
            }
        }

        /// <summary>
        /// The word as the book has it, else its phonetic and meaning from the local dictionary.
        /// </summary>
        private void LoadWord()
        {
            string word = this.txtWord.Text.Trim();
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResSingleWordData ret = npbo.QueryWordData(NetMana.userId, NetMana.bookSel.bookid, word, NetMana.sessionId);
                // A failed query means the book lacks the word, so the next save adds it and the
                // fields are filled from the dictionary below.
                m_bAdd = !ret.Result;
                if (ret.Result)
                {
                    this.txtEphonetic.Text = ret.SingleData.Ephonetic;
                    this.txtAphonetic.Text = ret.SingleData.Aphonetic;
                    this.txtMean.Text = ret.SingleData.mean;
                    return;
                }
            }
            catch (Exception ex)
            {
                // When the query throws, m_bAdd keeps its previous value and the fields are left
                // as they were, so a later save uses whichever mode was last set.
                Tools.DlgShow(ex.Message);
                return;
            }
            DictQuery dict = new DictQuery();
            if (dict.Init())
            {
                QueryRecord record = dict.QueryWord(word);
                // The dictionary record has a single phonetic, so it fills both the British and
                // the American box.
                this.txtEphonetic.Text = record.m_Phonetic;
                this.txtAphonetic.Text = record.m_Phonetic;
                this.txtMean.Text = record.m_Mean;
            }
        }

        private void txtWord_Leave(object sender, EventArgs e)
        {
            LoadWord();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResSingleString ret;
                if (m_bAdd)
                {
                    ret = npbo.SelfBookAddWord(NetMana.userId, NetMana.bookSel.bookid, this.txtWord.Text.Trim(), this.txtAphonetic.Text, this.txtEphonetic.Text, this.txtMean.Text, NetMana.sessionId);
                }
                else
                {
                    ret = npbo.SelfBookModifyWord(NetMana.userId, NetMana.bookSel.bookid, this.txtWord.Text.Trim(), this.txtAphonetic.Text, this.txtEphonetic.Text, this.txtMean.Text, NetMana.sessionId);
                }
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
        }

        private void InitializeComponent()
        {
            this.txtWord = new TextBox();
            this.txtEphonetic = new TextBox();
            this.txtAphonetic = new TextBox();
            this.txtMean = new TextBox();
            this.btnSave = Skin.Button("保存", 160, 210, 75);
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleText
            // 
            this.TitleText.Text = "生词本笔记";
            // 
            // txtWord, txtEphonetic, txtAphonetic, txtMean
            // 
            this.txtWord.Location = new Point(100, 20);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new Size(260, 21);
            this.txtWord.Leave += new EventHandler(this.txtWord_Leave);
            this.txtEphonetic.Location = new Point(100, 55);
            this.txtEphonetic.Name = "txtEphonetic";
            this.txtEphonetic.Size = new Size(260, 21);
            this.txtAphonetic.Location = new Point(100, 90);
            this.txtAphonetic.Name = "txtAphonetic";
            this.txtAphonetic.Size = new Size(260, 21);
            this.txtMean.Location = new Point(100, 125);
            this.txtMean.Multiline = true;
            this.txtMean.Name = "txtMean";
            this.txtMean.Size = new Size(260, 70);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new ImageButton.ClickEventHandler(this.btnSave_Click);
            // 
            // panelBody
            // 
            this.panelBody.Controls.AddRange(new Control[] {
                NewLabel("单词：", 20, 24), NewLabel("英式音标：", 20, 59), NewLabel("美式音标：", 20, 94), NewLabel("词义：", 20, 129),
                this.txtWord, this.txtEphonetic, this.txtAphonetic, this.txtMean, this.btnSave });
            // 
            // FrmNotes
            // 
            this.ClientSize = new Size(400, 300);
            this.Name = "FrmNotes";
            this.ShowInTaskbar = false;
            this.Text = "生词本笔记";
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
