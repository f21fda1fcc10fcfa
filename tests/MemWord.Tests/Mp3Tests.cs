/*
 * Makes MP3 files from word recordings, once through the words page's dialog and once through
 * PacketMP3 directly, then checks the tag, the .lrc lyric times and the length. Each test instance
 * writes into its own folder under the temp path, named by a new GUID. Expected times are built
 * from Seconds, so the test and PacketMP3 agree to within a hundredth.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MemWord.Tests
{
    public class Mp3Tests
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "mp3-" + Guid.NewGuid().ToString("N"));

        public Mp3Tests()
        {
            Directory.CreateDirectory(dir);
        }

        /// <summary>The length in seconds that PacketMP3 reckons for a constant-bitrate MP3.</summary>
        static double Seconds(string file)
        {
            using (TagLib.File mp3 = TagLib.File.Create(file))
            {
                // Audio end position divided by bytes per second: at 32 kbps that is 32*1000/8 =
                // 4000 bytes a second, so an end at 12000 gives 3 s.
                return (double)mp3.InvariantEndPosition / (mp3.Properties.AudioBitrate * 1000 / 8);
            }
        }

        static string Clip(string word)
        {
            return Path.Combine(TestServer.Dir, "files", "mp3", word + ".mp3");
        }

        /// <summary>The times of the lyric lines, in seconds.</summary>
        static double[] Times(string lyrics)
        {
            // Each [mm:ss.cc] tag becomes seconds: [01:02.50] gives 60 + 2 + 0.5 = 62.5.
            return Regex.Matches(lyrics, @"\[(\d\d):(\d\d)\.(\d\d)\]").Cast<Match>()
                .Select(m => int.Parse(m.Groups[1].Value) * 60 + int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value) / 100.0).ToArray();
        }

        [Fact]
        public void The_chosen_words_make_one_mp3_with_spelled_letters_spoken_meanings_and_lyrics_in_its_tag()
        {
            string file = Path.Combine(dir, "words.mp3");
            MainForm main = Ui.OpenMain();
            NetMana.bookSel = NetMana.bookListData.Single(b => b.bookid == "2");
            GData.learnFrm.GoWords();
            ListView list = Ui.Get<ListView>(GData.learnFrm.Frm(3), "listWords");
            // Three words are checked; the lyrics below expect them from the third to the first,
            // each spoken twice.
            list.Items[0].Checked = list.Items[1].Checked = list.Items[2].Checked = true;
            TextBox path = null;
            using (Dialogs dialogs = new Dialogs().On("FrmMp3", f =>
            {
                Ui.Get<NumericUpDown>(f, "numRepeat").Value = 2;
                Ui.Get<CheckBox>(f, "checkSpell").Checked = true;
                Ui.Get<CheckBox>(f, "checkMean").Checked = true;
                path = Ui.Get<TextBox>(f, "txtSavePath");
                // Browsing opens a save dialog, which the DialogForm handler answers with
                // dir/words and no extension.
                Ui.Click(f, "btnBrowse");
                Ui.Click(f, "btnMake");
            }).On("DialogForm", f => Ui.Confirm(f, Path.Combine(dir, "words"))))
            {
                Ui.Click(GData.learnFrm.Frm(3), "picMp3");
                main.Close();
                Assert.Equal(new[] { "已生成3个单词的MP3：" + file }, dialogs.Texts);
            }
            // The path comes from the save dialog alone, which adds the extension.
            Assert.True(path.ReadOnly);
            using (TagLib.File mp3 = TagLib.File.Create(file))
            {
                Assert.Equal("小学英语三年级", mp3.Tag.Album);
                Assert.Equal(new[] { "cat", "cat", "banana", "banana", "apple", "apple" },
                    mp3.Tag.Lyrics.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring(10).Split(' ')[0]));
                Assert.InRange(mp3.Properties.Duration.TotalSeconds, 20, 60);
            }
            // No mp3 folder may remain under TestServer.Dir once the file is made.
            Assert.False(Directory.Exists(Path.Combine(TestServer.Dir, "mp3")));
        }

        [Fact]
        public void Words_without_recordings_make_no_mp3_and_leave_no_folder_behind()
        {
            MainForm main = Ui.OpenMain();
            NetMana.bookSel = NetMana.bookListData.Single(b => b.bookid == "3");
            GData.learnFrm.GoWords();
            Ui.Get<ListView>(GData.learnFrm.Frm(3), "listWords").Items[0].Checked = true;
            using (Dialogs dialogs = new Dialogs().On("FrmMp3", f => Ui.Click(f, "btnMake")))
            {
                Ui.Click(GData.learnFrm.Frm(3), "picMp3");
                main.Close();
                // The checked word of book 3 has no recording, so the one message box reports
                // that, and the check after it shows no mp3 folder was left.
                Assert.Equal(new[] { "所选单词都没有录音" }, dialogs.Texts);
            }
            Assert.False(Directory.Exists(Path.Combine(TestServer.Dir, "mp3")));
        }

        [Fact]
        public void Lyric_lines_start_at_each_repeat_and_words_are_apart_by_the_larger_interval()
        {
            string file = Path.Combine(dir, "two.mp3");
            WordMp3[] words = new[] { "apple", "banana" }.Select(w => new WordMp3 { m_word = w, m_mean = "n.", m_mp3path = Clip(w) }).ToArray();
            PacketMP3 packet = new PacketMP3(words, 2, 1, 3, 1, file);

            Assert.True(packet.Packet());

            double silence = Seconds(Path.Combine(TestServer.Dir, "silence.mp3"));
            double apple = Seconds(Clip("apple")), banana = Seconds(Clip("banana"));
            // Each repeat ends with one silence, and the change of word adds two more: with apple
            // 1.0 s, banana 1.2 s and silence 0.5 s the starts are 0, 1.5, 4.0 and 5.7.
            double[] expected = { 0, apple + silence, 2 * (apple + silence) + 2 * silence, 2 * (apple + silence) + 2 * silence + banana + silence };
            double[] times = Times(File.ReadAllText(Path.ChangeExtension(file, ".lrc")));
            Assert.Equal(expected.Length, times.Length);
            for (int i = 0; i < times.Length; i++)
            {
                // A lyric time may fall short of the computed start by up to about a hundredth,
                // but it must never pass it.
                Assert.InRange(times[i], expected[i] - 0.011, expected[i]);
            }
            using (TagLib.File mp3 = TagLib.File.Create(file))
            {
                // The whole file runs to the end of banana's second repeat and its silence, 7.4 s
                // in the example above, checked to one decimal place.
                Assert.Equal(expected[3] + banana + silence, mp3.Properties.Duration.TotalSeconds, 1);
            }

            // Past the hour the minutes count on: after a recording of 3700 s (silent frames of
            // MPEG-2 layer III at 8 kbps, 1000 bytes a second), apple starts at [61:40.xx].
            string hour = Path.Combine(dir, "hour.mp3");
            byte[] frames = new byte[3700 * 1000];
            // Writes a four-byte header at the start of each full 26-byte block and leaves the
            // rest zero; the bound keeps every header inside a whole block.
            for (int i = 0; i + 26 <= frames.Length; i += 26)
            {
                frames[i] = 0xFF;
                frames[i + 1] = 0xF3;
                frames[i + 2] = 0x10;
                frames[i + 3] = 0xC0;
            }
            File.WriteAllBytes(hour, frames);
            words[0].m_mp3path = hour;
            Assert.True(new PacketMP3(words, 1, 1, 1, 1, file).Packet());
            times = Times(File.ReadAllText(Path.ChangeExtension(file, ".lrc")));
            // The second lyric line starts after the whole 3700 s recording and one silence; Times
            // adds the minutes as written, so this range holds only if the minutes count on past
            // 59.
            Assert.InRange(times[1], 3700 + silence - 0.011, 3700 + silence);
        }
    }
}
