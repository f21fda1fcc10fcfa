/*
 * Checks signing in, choosing a book on the main window's first page, deleting a book and a call
 * made with a foreign session, reading results from NetMana's static fields and from message box
 * texts collected by Dialogs. main is set only by the tests that open it, so Dispose closes it
 * only when it is non-null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MemWord.Tests
{
    public class MainWindowTests : IDisposable
    {
        MainForm main;

        public void Dispose()
        {
            if (main != null)
            {
                main.Close();
            }
        }

        [Fact]
        public void Signing_in_with_a_wrong_password_shows_the_service_message_and_the_right_one_opens_a_session()
        {
            // Restarts the service and clears the static sessionId, so sign-in starts without a
            // session left over from an earlier test.
            TestServer.Restart();
            NetMana.sessionId = "";
            using (FrmLogin login = new FrmLogin())
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Type(login, "txtUser", "demo");
                Ui.Type(login, "txtPassword", "wrong");
                Ui.Click(login, "btnLogin");
                Assert.Equal(new[] { "用户名或密码错误" }, dialogs.Texts);
                // The wrong password yields exactly one message box with the service's text, and
                // the login window does not end with OK.
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                Ui.Type(login, "txtPassword", "memword");
                Ui.Click(login, "btnLogin");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            Assert.Equal("10001", NetMana.userId);
            Assert.Equal(32, NetMana.sessionId.Length);
        }

        [Fact]
        public void The_main_window_opens_on_the_book_page_and_a_book_is_chosen_from_the_list()
        {
            main = Ui.OpenMain();
            Form_SelBook page = Ui.Get<Form_SelBook>(GData.learnFrm, "m_frmSel");
            Assert.True(page.Visible);
            // The list holds four books in this order, the last with id -2.
            Assert.Equal(new[] { "1", "2", "3", "-2" }, NetMana.bookListData.Select(b => b.bookid));
            Assert.Equal("当前课本：大学英语四级核心词汇", Ui.Get<Label>(page, "labelBook").Text);

            Ui.Click(page, "btnSelect");
            frmBkList list = Ui.Get<frmBkList>(GData.learnFrm, "m_bkList");
            Assert.True(list.Visible);
            ListBox books = Ui.Get<ListBox>(list, "listBooks");
            // The third row (index 2) is book 3; choosing it updates the page label and hides the
            // list.
            Ui.ClickAt(books, books.GetItemRectangle(2).Location + new Size(2, 2));

            Assert.Equal("3", NetMana.bookSel.bookid);
            Assert.Equal("当前课本：旅游英语", Ui.Get<Label>(page, "labelBook").Text);
            Assert.False(list.Visible);
        }

        [Fact]
        public void Deleting_the_chosen_book_asks_first_then_removes_it()
        {
            main = Ui.OpenMain();
            Form_SelBook page = Ui.Get<Form_SelBook>(GData.learnFrm, "m_frmSel");
            // Answers No to the first confirmation, so all four books remain, then Yes to the
            // second, whose text (Texts[1]) names the chosen book.
            using (Dialogs dialogs = new Dialogs(DialogResult.No, DialogResult.Yes))
            {
                Ui.Click(page, "btnDelete");
                Assert.Equal(4, NetMana.bookListData.Length);

                Ui.Click(page, "btnDelete");
                Assert.Equal("确定要删除课本《大学英语四级核心词汇》吗？", dialogs.Texts[1]);
            }
            Assert.Equal(new[] { "2", "3", "-2" }, NetMana.bookListData.Select(b => b.bookid));
            // With book 1 gone, book 2 becomes the selection and the window title shows its name.
            Assert.Equal("2", NetMana.bookSel.bookid);
            Assert.Equal("学海背单词 - 小学英语三年级", main.Text);
        }

        [Fact]
        public void A_call_with_a_session_the_service_did_not_give_is_refused()
        {
            main = Ui.OpenMain();
            // The service never issued this session id, so the next call must bring its error up
            // in a single message box.
            NetMana.sessionId = "not-a-session";
            using (Dialogs dialogs = new Dialogs())
            {
                GData.learnFrm.MainPage();
                Assert.Equal(new[] { "发生错误，错误信息：您尚未登录或登录已过期，请重新登录" }, dialogs.Texts);
            }
        }
    }
}
