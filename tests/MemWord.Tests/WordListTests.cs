/*
 * Exercises the word list page of the main window. The constructor signs in, opens the main
 * window, clicks btnWords and takes the page from the learn frame's m_frmDetail field; Dispose
 * closes the main window. Small helpers reread the list, a label's text and the checked items of
 * the current page. The tests cover paging and the last-studied column, the studied-word date
 * filter, the selection commands and their 100-word cap, text export, card preview and PDF
 * printing checked pixel by pixel, and editing the self-made book with dictionary lookups.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MemWord.Tests
{
    public class WordListTests : IDisposable
    {
        readonly MainForm main;
        readonly Form_Detail page;

        public WordListTests()
        {
            main = Ui.OpenMain();
            Ui.Click(main, "btnWords");
            page = Ui.Get<Form_Detail>(GData.learnFrm, "m_frmDetail");
        }

        public void Dispose()
        {
            main.Close();
        }

        ListView List
        {
            // Read afresh on each access, so after paging it reflects the current list.
            get { return Ui.Get<ListView>(page, "listWords"); }
        }

        string Shown(string label)
        {
            return Ui.Get<Label>(page, label).Text;
        }

        string[] Checked()
        {
            // Covers only the items on the page shown, not selections kept from other pages.
            return List.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text).ToArray();
        }

        [Fact]
        public void All_words_are_listed_a_page_at_a_time_with_when_each_was_last_studied()
        {
            // The page size is read from the page itself. The page count is the ceiling: with 20 a
            // page, (125 + 19) / 20 = 7 pages, the last holding 125 - 6 * 20 = 5 words.
            int per = Ui.Get<int>(page, "Per_Num");
            int pages = (125 + per - 1) / per;
            Assert.Equal(per, List.Items.Count);
            Assert.Equal(string.Format("页：(1/{0})", pages), Shown("showPage"));
            // Seconds since the last study as the page words them: never, under a minute,
            // minutes, hours, days.
            Assert.Equal(new[] { "1分钟前", "现在", "--", "40分钟前", "2小时前", "8小时前" },
                new[] { 0, 1, 2, 3, 6, 9 }.Select(i => List.Items[i].SubItems[3].Text));
            // A word studied long ago shows a four-digit day count that starts with 2.
            Assert.Matches("^2[0-9]{3}天前$", List.Items[12].SubItems[3].Text);

            Ui.Click(page, "picNext");
            Assert.Equal(string.Format("页：(2/{0})", pages), Shown("showPage"));
            // The item's Name holds the word id; the second page starts at 1001 + per, for example
            // 1021 with 20 a page.
            Assert.Equal((1001 + per).ToString(), List.Items[0].Name);
            Ui.Click(page, "picEnd");
            Assert.Equal(125 - (pages - 1) * per, List.Items.Count);
            Assert.Equal("burden", List.Items[List.Items.Count - 1].Text);
            Ui.Click(page, "picPre");
            // Previous from the last page lands on the page before it.
            Assert.Equal(string.Format("页：({0}/{1})", pages - 1, pages), Shown("showPage"));
            Ui.Click(page, "picTop");
            Assert.Equal("abandon", List.Items[0].Text);
        }

        [Fact]
        public void Studied_words_are_those_last_studied_between_the_dates_of_the_query()
        {
            Ui.Click(page, "RedioStudiedWord");
            Assert.True(Ui.Get<GroupBox>(page, "filterTime").Visible);
            // The default range ends today: all 31 studied words, abandon of a minute ago among them.
            int per = Ui.Get<int>(page, "Per_Num");
            // 31 studied words give, at 20 a page, (31 + 19) / 20 = 2 pages.
            Assert.Equal(string.Format("页：(1/{0})", (31 + per - 1) / per), Shown("showPage"));
            Assert.Equal("abandon", List.Items[0].Text);
            // Every row in the studied view carries the same mark in column 1.
            Assert.All(List.Items.Cast<ListViewItem>(), i => Assert.Equal("是", i.SubItems[1].Text));

            // Setting Value directly does not rerun the query; the picQuery click does.
            Ui.Get<DateTimePicker>(page, "dateS").Value = new DateTime(2020, 12, 20);
            Ui.Get<DateTimePicker>(page, "dateE").Value = new DateTime(2020, 12, 30);
            Ui.Click(page, "picQuery");
            Assert.Equal(new[] { "accomplish", "accuse", "affair", "afraid", "annual", "apologize", "attack", "attitude" },
                List.Items.Cast<ListViewItem>().Select(i => i.Text));

            // The start now falls after the end, so the range is empty and the page shows its
            // no-match text.
            Ui.Get<DateTimePicker>(page, "dateS").Value = new DateTime(2020, 12, 31);
            Ui.Click(page, "picQuery");
            Assert.Equal("没有符合条件的单词", Shown("showPage"));
        }

        [Fact]
        public void Words_are_selected_all_inverted_and_by_grade_and_not_kept_for_another_book()
        {
            Ui.Click(page, "picSelAll");
            Assert.Equal(List.Items.Count, Checked().Length);
            // The counter shows the selected count against the cap of 100.
            Assert.Equal(string.Format("已选：({0}/100)", List.Items.Count), Shown("showCount"));
            List.Items[0].Checked = false;
            // Item 0 alone was unchecked, so inverting leaves only it checked.
            Ui.Click(page, "picInSel");
            Assert.Equal(new[] { "abandon" }, Checked());

            Ui.Click(page, "picSelAll");
            // Choosing grade index 3 replaces the whole selection with that grade's words on the
            // page.
            Ui.Get<ComboBox>(page, "comboBoxGrade").SelectedIndex = 3;
            Assert.Equal(new[] { "abstract", "actual" }, Checked());

            NetMana.bookSel = NetMana.bookListData.Single(b => b.bookid == "2");
            // Opening another book's words clears the selection, and the counter drops to 0.
            GData.learnFrm.GoWords();
            Assert.Equal("已选：(0/100)", Shown("showCount"));
        }

        [Fact]
        public void No_more_than_100_words_are_selected_across_pages()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // m_selWords is read as a non-generic IList because only its Count is needed; each
                // pass selects a whole page and moves on.
                while (Ui.Get<System.Collections.IList>(page, "m_selWords").Count < 100)
                {
                    Ui.Click(page, "picSelAll");
                    Ui.Click(page, "picNext");
                }
                Assert.Empty(dialogs.Texts);
                Assert.Equal("已选：(100/100)", Shown("showCount"));
                ListViewItem more = List.Items.Cast<ListViewItem>().First(i => !i.Checked);
                // Checking one more word at the cap is undone at once, and exactly one message is
                // shown.
                more.Checked = true;
                Assert.False(more.Checked);
                Assert.Equal(new[] { "最多同时选中100个单词！" }, dialogs.Texts);
            }
        }

        [Fact]
        public void An_action_with_no_word_selected_asks_for_words()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(page, "picTxt");
                Assert.Equal(new[] { "请选择单词！" }, dialogs.Texts);
            }
        }

        [Fact]
        public void The_chosen_words_are_exported_to_a_text_file()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // One word on each of two pages: the selection survives paging, so 2 words are
            // exported.
            List.Items[3].Checked = true;
            Ui.Click(page, "picNext");
            List.Items[0].Checked = true;
            // The save dialog is answered with the temp file's name.
            using (Dialogs dialogs = new Dialogs().On("DialogForm", f => Ui.Confirm(f, file)))
            {
                Ui.Click(page, "picTxt");
                Assert.Equal(new[] { "成功导出2个单词" }, dialogs.Texts);
            }
            string first = List.Items[0].Text;
            // Lines hold fields separated by %. The first line is compared in full; for the
            // second, only the word and its first % are compared.
            Assert.Equal(new[] { "absence%[ˈæbsəns]%n. 缺席；不在%", first + "%" }, File.ReadAllLines(file).Select((l, i) => i == 0 ? l : l.Substring(0, first.Length + 1)));
        }

        [Fact]
        public void Word_cards_are_previewed_and_printed()
        {
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            // The PDF folder's file count is taken first, so the new print is detected as one file
            // more.
            int printed = Directory.Exists(pdf) ? Directory.GetFiles(pdf).Length : 0;
            Form_CardView view = null;
            int previewed = -1;
            List.Items[0].Checked = true;
            List.Items[1].Checked = true;
            List.Items[2].Checked = true;
            // Three handlers: the card window previews, then prints and closes; the preview waits
            // for its cards to be drawn; the print dialog is confirmed without a file name.
            using (new Dialogs()
                .On("FrmCard", f =>
                {
                    view = Ui.Get<Form_CardView>(f, "m_CardDlg");
                    Ui.Click(f, "buttonView");
                    Ui.Click(f, "buttonPrint");
                    f.Close();
                })
                .On("PrintPreviewDialog", f =>
                {
                    // The preview's pages are made when it is first painted.
                    for (int i = 0; i < 50 && Ui.Get<int>(view, "m_printed") == 0; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // m_printed holds the number of cards the preview drew, and it must be 3.
                    previewed = Ui.Get<int>(view, "m_printed");
                    f.Close();
                })
                .On("DialogForm", f => Ui.Confirm(f, null)))
            {
                Ui.Click(page, "picCard");
            }
            // The card view holds the three checked words in list order.
            Assert.Equal(new[] { "abandon", "ability", "abroad" }, Ui.Get<MemWord.PCWeb.WordData[]>(view, "m_words").Select(w => w.word));
            Assert.Equal(3, previewed);
            // Polls up to about 10 s for the printer to add the new PDF.
            for (int i = 0; i < 100 && (!Directory.Exists(pdf) || Directory.GetFiles(pdf).Length == printed); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(printed + 1, Directory.GetFiles(pdf).Length);

            // The page at 100 dpi, a pixel for each of the page's units: the cards stand from the
            // margin's corner (100, 100), two to a row.
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            for (int i = 0; i < 50 && !File.Exists(png + ".png"); i++)
            {
                Thread.Sleep(100);
                // pdftoppm is rerun until the PNG appears, since the newest PDF may still be being
                // written; -singlefile writes the first page to png + ".png".
                Shell.Run("pdftoppm", string.Format("-r 100 -singlefile -png \"{0}\" {1}", new DirectoryInfo(pdf).GetFiles().OrderBy(f => f.LastWriteTime).Last().FullName, png));
            }
            using (Bitmap sheet = new Bitmap(png + ".png"))
            {
                // Card n sits in column n % 2 and row n / 2: card 0 at (112, 112), card 1 at (354,
                // 112), card 2 at (112, 234), each 230 by 110.
                Rectangle[] cards = Enumerable.Range(0, 3).Select(n => new Rectangle(112 + n % 2 * 242, 112 + n / 2 * 122, 230, 110)).ToArray();
                // Counts pixels darker than 0.45 brightness in a rectangle, skipping points
                // outside the bitmap.
                Func<Rectangle, int> dark = r => Enumerable.Range(r.X, r.Width).Sum(x => Enumerable.Range(r.Y, r.Height)
                    .Count(y => x < sheet.Width && y < sheet.Height && sheet.GetPixel(x, y).GetBrightness() < 0.45f));
                foreach (Rectangle card in cards)
                {
                    // Each card must have ink in a 30-pixel strip at its top and in the band from
                    // 58 pixels down to 4 pixels above its bottom.
                    Assert.NotEqual(0, dark(new Rectangle(card.X + 4, card.Y + 4, card.Width - 8, 30)));
                    Assert.NotEqual(0, dark(new Rectangle(card.X + 4, card.Y + 58, card.Width - 8, card.Height - 62)));
                }
                // The cards do not overlap, so equal sums mean no dark pixel lies outside the
                // three cards.
                Assert.Equal(dark(new Rectangle(0, 0, sheet.Width, sheet.Height)), cards.Sum(dark));
            }
        }

        [Fact]
        public void A_word_of_the_self_made_book_is_edited_and_a_new_one_is_filled_from_the_dictionary()
        {
            NetMana.bookSel = NetMana.bookListData.Single(b => b.bookid == "-2");
            GData.learnFrm.GoWords();
            // The self-made book shows the note button.
            Assert.True(Ui.Get<PictureBox>(page, "picNote").Visible);
            // With a word selected, the note window opens on that word's meaning, which is then
            // edited and saved.
            List.Items[1].Selected = true;
            using (new Dialogs()
                .On("FrmNotes", f =>
                {
                    Assert.Equal("adj. 无处不在的", Ui.Get<TextBox>(f, "txtMean").Text);
                    Ui.Type(f, "txtMean", "adj. 普遍存在的");
                    Ui.Click(f, "btnSave");
                }))
            {
                Ui.Click(page, "picNote");
            }
            // With nothing selected, the note window opens empty for a new word; leaving txtWord
            // fills the phonetic from the dictionary.
            List.Items[1].Selected = false;
            using (new Dialogs()
                .On("FrmNotes", f =>
                {
                    Ui.Type(f, "txtWord", "resilient");
                    Ui.Leave(f, "txtWord");
                    Assert.Equal("[rɪˈzɪliənt]", Ui.Get<TextBox>(f, "txtAphonetic").Text);
                    Ui.Click(f, "btnSave");
                }))
            {
                Ui.Click(page, "picNote");
            }
            Ui.Click(page, "allword");
            // The new word is listed after the book's three words, and the edited word keeps its
            // place.
            Assert.Equal(new[] { "serendipity", "ubiquitous", "meticulous", "resilient" }, List.Items.Cast<ListViewItem>().Select(i => i.Text));
            string meanings = "";
            // Reopening the edited word shows the saved meaning; the handler closes the window
            // without saving.
            using (new Dialogs().On("FrmNotes", f => { meanings = Ui.Get<TextBox>(f, "txtMean").Text; f.Close(); }))
            {
                List.Items[1].Selected = true;
                Ui.Click(page, "picNote");
            }
            Assert.Equal("adj. 普遍存在的", meanings);

            // The dictionary's other query: the first row's columns, a name and value each.
            DictQuery dict = new DictQuery();
            // Init must report success before QuerySql is used.
            Assert.True(dict.Init());
            using (Dialogs dialogs = new Dialogs())
            {
                // Each row is a 2D array of column name and value pairs; with limit 1 there is one
                // row, and row-major flattening gives name, value, name, value.
                string[][,] row = dict.QuerySql("select word, pron from mw_haici_word order by word limit 1");
                Assert.Empty(dialogs.Texts);
                Assert.Equal(new[] { "word", "abandon", "pron", "[əˈbændən]" }, row.SelectMany(r => r.Cast<string>()));
            }
        }
    }
}
