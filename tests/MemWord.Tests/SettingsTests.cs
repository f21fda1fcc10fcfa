/*
 * Drives the settings page through the real main window. The constructor signs in, opens the main
 * window and opens the settings for book "1"; Dispose closes the main window. Each test reads and
 * sets the page's controls by field name, and it captures any message boxes with Dialogs. The
 * tests cover saving and reloading, the word-order group per book, validation of the daily quota,
 * the rule that one study mode stays on, and the reset to unstudied.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MemWord.Tests
{
    public class SettingsTests : IDisposable
    {
        readonly MainForm main;
        /// <summary>
        /// Reassigned by each OpenSettings call, because reopening the page can return a different
        /// form object.
        /// </summary>
        Form_Setting page;

        public SettingsTests()
        {
            main = Ui.OpenMain();
            OpenSettings("1");
        }

        public void Dispose()
        {
            main.Close();
        }

        void OpenSettings(string bookid)
        {
            // The book is selected before the click so that the page loads that book's settings;
            // Single throws unless exactly one book has the id.
            NetMana.bookSel = NetMana.bookListData.Single(b => b.bookid == bookid);
            Ui.Click(main, "btnSet");
            // The page is fetched after the click; the cast throws if that slot holds a form of
            // another type.
            page = (Form_Setting)GData.learnFrm.Frm(4);
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(page, name);
        }

        [Fact]
        public void Settings_are_saved_then_the_recite_page_opens_and_they_load_again()
        {
            // Book 1's loaded values: a 30-word daily quota over 125 words takes 5 days, since 125
            // / 30 = 4.17 is rounded up.
            Assert.Equal("125", Control<TextBox>("bookWordsNum").Text);
            Assert.Equal("30", Control<TextBox>("learnPerDay").Text);
            Assert.Equal("5", Control<TextBox>("learnDays").Text);
            Assert.True(Control<RadioButton>("seqA1").Checked);
            Assert.Equal(2, Control<ComboBox>("A6_Delay").SelectedIndex);

            // TypeKeys sets the text and then raises KeyUp, which is what makes the page recompute
            // the days.
            Ui.TypeKeys(page, "learnPerDay", "40");
            Control<CheckBox>("ckA4").Checked = false;
            Control<ComboBox>("A6_Delay").SelectedIndex = 4;
            Control<RadioButton>("seqB1").Checked = true;
            Ui.Click(page, "picSave");
            // Saving hides the settings page and shows the page in slot 1 instead.
            Assert.True(GData.learnFrm.Frm(1).Visible);
            Assert.False(page.Visible);

            OpenSettings("1");
            Assert.Equal("40", Control<TextBox>("learnPerDay").Text);
            // The days were recomputed before saving: 125 / 40 = 3.125, rounded up to 4.
            Assert.Equal("4", Control<TextBox>("learnDays").Text);
            Assert.False(Control<CheckBox>("ckA4").Checked);
            Assert.Equal(4, Control<ComboBox>("A6_Delay").SelectedIndex);
            Assert.True(Control<RadioButton>("seqB1").Checked);
        }

        [Fact]
        public void The_word_order_is_offered_only_for_books_of_type_0()
        {
            Assert.True(Control<Panel>("grpSeq").Visible);
            OpenSettings("2");
            Assert.False(Control<Panel>("grpSeq").Visible);
        }

        [Fact]
        public void The_daily_quota_is_a_number_of_words_up_to_the_book_size()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.TypeKeys(page, "learnPerDay", "abc");
                // Both "abc" and "0" are rejected with the same message, and the box goes back to
                // 30 with the days unchanged.
                Ui.TypeKeys(page, "learnPerDay", "0");
                Assert.Equal(new[] { "请输入数字", "请输入数字" }, dialogs.Texts);
                Assert.Equal("30", Control<TextBox>("learnPerDay").Text);
                Assert.Equal("5", Control<TextBox>("learnDays").Text);

                // 200 is above the book's 125 words, so the quota is clamped to 125, which takes 1
                // day.
                Ui.TypeKeys(page, "learnPerDay", "200");
                Assert.Equal("超过书籍总词汇量", dialogs.Texts[2]);
                Assert.Equal("125", Control<TextBox>("learnPerDay").Text);
                Assert.Equal("1", Control<TextBox>("learnDays").Text);

                // Backspace may empty the box to retype it, but an empty quota isn't saved.
                Ui.TypeKeys(page, "learnPerDay", "", Keys.Back);
                // The count is still 3, so emptying the box raised no message.
                Assert.Equal(3, dialogs.Texts.Length);
                Assert.Equal("", Control<TextBox>("learnPerDay").Text);
                // Saving with an empty quota shows the number prompt again, and the page stays
                // open.
                Ui.Click(page, "picSave");
                Assert.Equal("请输入数字", dialogs.Texts[3]);
                Assert.True(page.Visible);
            }
        }

        [Fact]
        public void At_least_one_study_mode_stays_on()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // Turning off one mode is allowed; turning off the second would leave none, so it
                // is refused with one message.
                Ui.Click(page, "checkA");
                Assert.Empty(dialogs.Texts);
                Ui.Click(page, "checkB");
                Assert.Equal(new[] { "必须设置一种学习方式" }, dialogs.Texts);
            }
            // The refused click leaves checkB checked and its panel enabled.
            Assert.True(Control<CheckBox>("checkB").Checked);
            Assert.True(Control<Panel>("grpB").Enabled);
        }

        [Fact]
        public void Resetting_to_unstudied_clears_the_words_and_the_settings()
        {
            // The confirmation is answered Yes, and it must be the only dialog shown.
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            {
                Ui.Click(page, "picInit");
                Assert.Single(dialogs.Texts);
            }
            // After the reset the page shows values that differ from book 1's loaded ones: a quota
            // of 20 and order seqC2.
            Assert.Equal("20", Control<TextBox>("learnPerDay").Text);
            Assert.True(Control<RadioButton>("seqC2").Checked);
            Assert.True(Control<Panel>("grpC").Enabled);

            // Reset words have no study record, so the studied filter on the words page finds
            // none.
            Ui.Click(main, "btnWords");
            Form_Detail words = (Form_Detail)GData.learnFrm.Frm(3);
            Ui.Click(words, "RedioStudiedWord");
            Assert.Equal("没有符合条件的单词", Ui.Get<Label>(words, "showPage").Text);
        }
    }
}
