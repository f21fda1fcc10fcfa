/*
 * Collects the chosen words' recordings and hands them, with this form's options, to PacketMP3,
 * which writes the finished file. The constructor fills the voice list from PacketMP3 only when it
 * reports Chinese voices. The make button downloads each word's recording by index into mp3 under
 * the working directory and keeps only those that arrived. It then copies every option into the
 * packet's fields and calls Packet once, before reporting the counts and closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Http;
using LT.WinForm.ImageButton;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// Makes one MP3 of the chosen words with PacketMP3: each word's recording is downloaded into
    /// the mp3 folder, then joined with the repeats, pauses, spelled letters and spoken meanings
    /// that the user chose, with the lyrics in the file's tag or in an .lrc file beside it.
    /// </summary>
    public class FrmMp3 : BaseForm
    {
        public string m_BookName = "";
        private WordData[] m_words;
        private PacketMP3 m_packet = new PacketMP3();
        private NumericUpDown numRepeat;
        private NumericUpDown numRepeatInterval;
        private NumericUpDown numWordInterval;
        private CheckBox checkSpell;
        private CheckBox checkMean;
        private ComboBox comboVoice;
        private RadioButton radioLyricTag;
        private RadioButton radioLyricFile;
        private TextBox txtSavePath;
        private ImageButton btnBrowse;
        private ProcessCtrl process;
        private ImageButton btnMake;

        public FrmMp3(WordData[] words)
        {
            m_words = words;
            InitializeComponent();
            // The spoken meanings need a Chinese voice.
            this.checkMean.Enabled = m_packet.CheckChsTtsTokens();
            if (this.checkMean.Enabled)
            {
                this.comboVoice.Items.AddRange(m_packet.m_Tokenlist);
                this.comboVoice.SelectedIndex = 0;
            }
            this.txtSavePath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "words.mp3");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "MP3文件(*.mp3)|*.mp3";
            // The suggested name is the book name, an underscore, then the current time in
            // brackets as year, month and day, a dash, then hour, minute and second.
            dlg.FileName = string.Format("{0}_[{1:yyyyMMdd-HHmmss}].mp3", m_BookName, DateTime.Now);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtSavePath.Text = dlg.FileName;
            }
        }

        private void btnMake_Click(object sender, EventArgs e)
        {
            this.btnMake.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            // The recordings go into the mp3 folder, which Packet removes when it is done.
            Directory.CreateDirectory("mp3");
            List<WordMp3> list = new List<WordMp3>();
            this.process.Total = m_words.Length;
            // Files are named by position (0.mp3, 1.mp3, ...), so two entries with the same word
            // still get distinct paths.
            for (int i = 0; i < m_words.Length; i++)
            {
                string path = Path.Combine(Path.Combine(Environment.CurrentDirectory, "mp3"), i + ".mp3");
                // A word with an empty mp3url, or whose download returns anything but 0, is left
                // out of the list. It still counts toward the progress bar and the missing total
                // below.
                if (m_words[i].mp3url != "" && new CHttp().HttpGetData(m_words[i].mp3url, path) == 0)
                {
                    WordMp3 word = new WordMp3();
                    word.m_word = m_words[i].word;
                    word.m_mean = m_words[i].mean;
                    word.m_mp3path = path;
                    list.Add(word);
                }
                // Refresh repaints the bar at once, because this loop runs on the UI thread and
                // the window handles no messages until the loop ends.
                this.process.Step = i + 1;
                this.process.Refresh();
            }
            string result;
            if (list.Count == 0)
            {
                result = "所选单词都没有录音";
                // With nothing to join, Packet is never called, so the folder is removed here
                // instead.
                m_packet.RemoteDelDir("mp3");
            }
            else
            {
                m_packet.m_wordlist = list.ToArray();
                m_packet.m_repeatnum = (int)this.numRepeat.Value;
                m_packet.m_repeatinterval = (int)this.numRepeatInterval.Value;
                m_packet.m_wordinterval = (int)this.numWordInterval.Value;
                // The lyrics go into the tag (0) unless radioLyricFile is checked (1).
                m_packet.m_lyrictype = this.radioLyricTag.Checked ? 0 : 1;
                m_packet.m_savepath = this.txtSavePath.Text;
                m_packet.m_bookname = m_BookName;
                m_packet.m_spell = this.checkSpell.Checked;
                m_packet.m_meanTts = this.checkMean.Checked;
                // checkMean is disabled when there is no Chinese voice, and comboVoice then has no
                // items, so no voice is passed.
                m_packet.m_SelToken = this.checkMean.Checked ? this.comboVoice.Text : "";
                m_packet.Packet();
                result = string.Format("已生成{0}个单词的MP3：{1}", list.Count, this.txtSavePath.Text);
                // For example, with 10 words chosen and 7 downloaded, the message reports 7 made
                // and adds a line saying 3 have no recording.
                if (list.Count < m_words.Length)
                {
                    result += string.Format("\r\n{0}个单词没有录音", m_words.Length - list.Count);
                }
            }
            this.Cursor = Cursors.Default;
            Tools.DlgShow(result);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Every number box shares a maximum of 10. The value must lie between min and 10, because
        /// NumericUpDown throws when Value is set outside its range.
        /// </summary>
        private static NumericUpDown NewNumber(int x, int y, int min, int value)
        {
            NumericUpDown num = new NumericUpDown();
            num.Location = new Point(x, y);
            num.Minimum = min;
            num.Maximum = 10;
            num.Size = new Size(50, 21);
            num.Value = value;
            return num;
        }

        private void InitializeComponent()
        {
            this.numRepeat = NewNumber(120, 20, 1, 1);
            this.numRepeatInterval = NewNumber(120, 55, 0, 1);
            this.numWordInterval = NewNumber(120, 90, 0, 2);
            this.checkSpell = new CheckBox();
            this.checkMean = new CheckBox();
            this.comboVoice = new ComboBox();
            this.radioLyricTag = new RadioButton();
            this.radioLyricFile = new RadioButton();
            this.txtSavePath = new TextBox();
            this.btnBrowse = Skin.Button("浏览...", 330, 228, 60);
            this.process = new ProcessCtrl();
            this.btnMake = Skin.Button("生成MP3", 160, 300, 90);
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleText
            // 
            this.TitleText.Text = "制作单词MP3";
            // 
            // checkSpell, checkMean, comboVoice
            // 
            this.checkSpell.AutoSize = true;
            this.checkSpell.Location = new Point(20, 125);
            this.checkSpell.Name = "checkSpell";
            this.checkSpell.Text = "拼读字母";
            this.checkMean.AutoSize = true;
            this.checkMean.Location = new Point(20, 158);
            this.checkMean.Name = "checkMean";
            this.checkMean.Text = "朗读词义";
            this.comboVoice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboVoice.Location = new Point(120, 156);
            this.comboVoice.Name = "comboVoice";
            this.comboVoice.Size = new Size(270, 20);
            // 
            // radioLyricTag, radioLyricFile
            // 
            this.radioLyricTag.AutoSize = true;
            this.radioLyricTag.Checked = true;
            this.radioLyricTag.Location = new Point(20, 192);
            this.radioLyricTag.Name = "radioLyricTag";
            this.radioLyricTag.Text = "歌词写入MP3";
            this.radioLyricFile.AutoSize = true;
            this.radioLyricFile.Location = new Point(160, 192);
            this.radioLyricFile.Name = "radioLyricFile";
            this.radioLyricFile.Text = "歌词存为LRC文件";
            // 
            // txtSavePath, btnBrowse, process, btnMake
            // 
            this.txtSavePath.Location = new Point(20, 231);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            this.txtSavePath.Size = new Size(300, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new ImageButton.ClickEventHandler(this.btnBrowse_Click);
            this.process.Location = new Point(20, 270);
            this.process.Name = "process";
            this.process.Size = new Size(370, 13);
            this.btnMake.Name = "btnMake";
            this.btnMake.Click += new ImageButton.ClickEventHandler(this.btnMake_Click);
            // 
            // panelBody
            // 
            this.panelBody.Controls.AddRange(new Control[] {
                NewLabel("重复次数：", 20, 23), NewLabel("重复间隔(秒)：", 20, 58), NewLabel("单词间隔(秒)：", 20, 93),
                this.numRepeat, this.numRepeatInterval, this.numWordInterval, this.checkSpell, this.checkMean, this.comboVoice,
                this.radioLyricTag, this.radioLyricFile, this.txtSavePath, this.btnBrowse, this.process, this.btnMake });
            // 
            // FrmMp3
            // 
            this.ClientSize = new Size(420, 390);
            this.Name = "FrmMp3";
            this.ShowInTaskbar = false;
            this.Text = "制作单词MP3";
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
