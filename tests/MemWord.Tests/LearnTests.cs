/*
 * Drives the learning pages and the mini window through their controls and menus, following the
 * one Flash control from LearnBack as it moves between them and checking the movie and FlashVars
 * it is given. Each test gets a fresh instance: main is opened in a field initializer, the mini
 * form is read from GData.learnFrm in the constructor, and Dispose closes main. The pop-up tick
 * and the tray icon's double click are invoked through reflection, so no real timer or mouse input
 * is needed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Xunit;

namespace MemWord.Tests
{
    public class LearnTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so main is set before the
        /// constructor looks up m_mini on GData.learnFrm.
        /// </summary>
        readonly MainForm main = Ui.OpenMain();
        readonly FrmMini mini;

        public LearnTests()
        {
            mini = Ui.Get<FrmMini>(GData.learnFrm, "m_mini");
        }

        public void Dispose()
        {
            main.Close();
        }

        static AxShockwaveFlash Flash
        {
            get { return LearnBack.baseFlash; }
        }

        ToolStripMenuItem MiniItem(string name)
        {
            return Ui.Get<ToolStripMenuItem>(mini, name);
        }

        void ToMini(string item)
        {
            Ui.Click(main, "btnMini");
            Ui.Get<ToolStripMenuItem>(main, item).PerformClick();
            // Lets queued window messages run so the menu item's effect is in place before the
            // caller asserts.
            Application.DoEvents();
        }

        /// <summary>Opens the mini window's menu as its button does; returns the menu's items.</summary>
        string[] MiniMenu()
        {
            Ui.Click(mini, "picMenu");
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(mini, "MiniMenu");
            // Closed again at once so the menu does not stay open through the rest of the test;
            // its items can still be read afterwards.
            menu.Close();
            return menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void The_recite_and_test_pages_play_the_movie_of_the_selected_book()
        {
            Ui.Click(main, "btnRecite");
            Assert.Same(GData.learnFrm.Frm(1), Flash.Parent);
            Assert.EndsWith("/files/learn.swf", Flash.Movie);
            Assert.Contains("bookid=1&", Flash.FlashVars);
            // On the recite page the FlashVars carry action=1, mini=0 and the first book as
            // bookid.
            Assert.EndsWith("&action=1&mini=0", Flash.FlashVars);

            Ui.Click(main, "btnBook");
            Ui.Click(GData.learnFrm.Frm(0), "btnSelect");
            ListBox books = Ui.Get<ListBox>(Ui.Get<frmBkList>(GData.learnFrm, "m_bkList"), "listBooks");
            // Clicks two pixels inside the rectangle of the second item (index 1), so the click
            // lands on that item and not on its edge.
            Ui.ClickAt(books, books.GetItemRectangle(1).Location + new Size(2, 2));
            Ui.Click(main, "btnRecite");
            Assert.Contains("bookid=2&", Flash.FlashVars);

            Ui.Click(main, "btnTest");
            Assert.Same(GData.learnFrm.Frm(2), Flash.Parent);
            Assert.EndsWith("&action=3&mini=0", Flash.FlashVars);
            Ui.Click(main, "btnWords");
            // The test page is not kept once the words page is shown, yet the shared Flash control
            // survives with its movie cleared.
            Assert.Null(GData.learnFrm.Frm(2));
            Assert.False(Flash.IsDisposed);
            Assert.Equal("", Flash.Movie);
        }

        [Fact]
        public void The_pages_are_found_by_their_ids()
        {
            Assert.IsType<Form_SelBook>(GData.learnFrm.Frm(0));
            Assert.IsType<Form_Recite>(GData.learnFrm.Frm(1));
            Assert.Null(GData.learnFrm.Frm(2));
            Assert.IsType<Form_Detail>(GData.learnFrm.Frm(3));
            Assert.IsType<Form_Setting>(GData.learnFrm.Frm(4));
            // Ids 0 and 5 both give the book selection page, and id 2 gives null while the test
            // page is not open.
            Assert.IsType<Form_SelBook>(GData.learnFrm.Frm(5));
        }

        [Fact]
        public void The_mini_window_reviews_the_book_takes_its_places_changes_the_book_and_goes_back()
        {
            ToMini("miniReview");
            Assert.False(main.Visible);
            Assert.True(mini.Visible);
            Assert.Same(Ui.Get<Panel>(mini, "miniPanel"), Flash.Parent);
            // In the mini window Flash fills the panel's client area, and the FlashVars carry the
            // review settings with action=2 and mini=1.
            Assert.Equal(Flash.Parent.ClientSize, Flash.Size);
            Assert.Contains("scope=1&wordorder=1&scanhave=1|1|0|1|1&sqtimer=3&action=2&mini=1", Flash.FlashVars);

            MiniItem("TopLeft").PerformClick();
            Assert.Equal(Point.Empty, mini.Location);
            MiniItem("BottomCenter").PerformClick();
            // Centered by halving the free width, with the bottom edge on the working area: a
            // 1920-wide screen and a 400-wide mini window give x = 760.
            Assert.Equal(new Point((Screen.PrimaryScreen.Bounds.Width - mini.Width) >> 1, Screen.PrimaryScreen.WorkingArea.Height - mini.Height), mini.Location);

            // The submenu's own item chooses no book.
            MiniItem("selBook").PerformClick();
            Assert.False(MiniItem("selBook").Checked);
            Assert.True(MiniItem("selBook").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Name == "1").Checked);
            MiniItem("selBook").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Name == "3").PerformClick();
            Assert.Equal("3", NetMana.bookSel.bookid);
            Assert.Contains("bookid=3&", Flash.FlashVars);
            Assert.Equal("返回主窗口", MiniItem("WinMode").Text);

            MiniItem("WinMode").PerformClick();
            Assert.True(main.Visible);
            Assert.False(mini.Visible);
            // Leaving the mini window shows main again, and its book page label follows the book
            // chosen in the submenu.
            Assert.Equal("当前课本：旅游英语", Ui.Get<Label>(GData.learnFrm.Frm(0), "labelBook").Text);
        }

        [Fact]
        public void In_the_tray_the_mini_window_pops_up_after_the_set_count_of_ticks()
        {
            ToMini("miniLearn");
            MiniItem("miniExit").PerformClick();
            Assert.False(main.Visible);
            Assert.False(mini.Visible);
            Assert.True(Ui.Get<Timer>(GData.learnFrm, "m_miniPop").Enabled);

            MethodInfo tick = typeof(LearnFrame).GetMethod("MiniPop", BindingFlags.Instance | BindingFlags.NonPublic);
            int interval = Ui.Get<int>(GData.learnFrm, "m_Interval");
            // With an m_Interval of 5, ticks 1 to 4 leave the mini window hidden and the fifth
            // shows it; the tick after that hides it again.
            for (int i = 1; i < interval; i++)
            {
                tick.Invoke(GData.learnFrm, new object[] { null, EventArgs.Empty });
            }
            Assert.False(mini.Visible);
            tick.Invoke(GData.learnFrm, new object[] { null, EventArgs.Empty });
            Assert.True(mini.Visible);
            Assert.EndsWith("&action=1&mini=1", Flash.FlashVars);
            tick.Invoke(GData.learnFrm, new object[] { null, EventArgs.Empty });
            Assert.False(mini.Visible);

            // NotifyIcon has no public way to raise a double click, so its OnDoubleClick is
            // invoked by reflection.
            Ui.Get<NotifyIcon>(main, "trayIcon").GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Ui.Get<NotifyIcon>(main, "trayIcon"), new object[] { EventArgs.Empty });
            Assert.True(main.Visible);
            Assert.False(Ui.Get<Timer>(GData.learnFrm, "m_miniPop").Enabled);
            Assert.Same(GData.learnFrm.Frm(1), Flash.Parent);
        }

        [Fact]
        public void Only_a_review_offers_the_browse_settings_and_pausing()
        {
            ToMini("miniReview");
            // From the seventh item on, with blank texts dropped, a review adds only the browse
            // settings and pause items.
            Assert.Equal(new[] { "单词浏览设置...", "暂停单词浏览" }, MiniMenu().Skip(6).Where(t => t != ""));
            ToolStripItem pause = Ui.Get<ToolStripItem>(mini, "m_menuItemCtrl");
            pause.PerformClick();
            Assert.False(Ui.Get<bool>(Flash, "m_playing"));
            Assert.Equal("继续单词浏览", pause.Text);
            pause.PerformClick();
            Assert.True(Ui.Get<bool>(Flash, "m_playing"));

            using (new Dialogs().On("FrmReciteSet", f =>
            {
                Ui.Get<CheckBox[]>(f, "m_have")[0].Checked = false;
                Ui.Get<ComboBox>(f, "comboDelay").SelectedIndex = 4;
                Ui.Click(f, "btnSave");
            }))
            {
                // The handler clears the first m_have box and picks delay index 4; these show up
                // below as scanhave=0 and sqtimer=5.
                Ui.Get<ToolStripItem>(mini, "m_menuItemSet").PerformClick();
            }
            Assert.Contains("scanhave=0|1|0|1|1&sqtimer=5&action=2", Flash.FlashVars);
            Assert.True(Ui.Get<bool>(Flash, "m_playing"));

            GData.learnFrm.MiniShow(true, 1);
            // With action 1 the menu keeps only its first six items.
            Assert.Equal(6, MiniMenu().Length);
            // Back in review, one click pauses once.
            GData.learnFrm.MiniShow(true, 2);
            MiniMenu();
            // Playing was resumed earlier, so false shows this one click toggled it exactly once;
            // two toggles would leave it true.
            pause.PerformClick();
            Assert.False(Ui.Get<bool>(Flash, "m_playing"));
        }
    }
}
