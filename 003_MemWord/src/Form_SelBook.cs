/*
 * Shows the book being learnt, kept in NetMana.bookSel, lets the user pick another and deletes one
 * through PcServerBinding. Each service call passes NetMana.userId and sessionId, and a false
 * Result becomes an exception whose message goes to Tools.DlgShow. GData.learnFrm draws the book
 * list, which ShowList shows or hides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LT.WinForm.ImageButton;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// The book page: the book being learnt, the list of the user's books to choose another, and
    /// deleting a book.
    /// </summary>
    public class Form_SelBook : Form
    {
        private Label labelBook;
        private ImageButton btnSelect;
        private ImageButton btnDelete;

        public Form_SelBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fetches the user's books; the selection stays on the same book while it is listed,
        /// otherwise it moves to the first.
        /// </summary>
        public void UpdateList()
        {
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResArrayBookInfo ret = npbo.GetBookList(NetMana.userId, NetMana.sessionId);
                if (!ret.Result)
                {
                    throw new Exception("发生错误，错误信息：" + ret.Message);
                }
                // A null ArrayData becomes an empty array, so the Length check and loop below need
                // no null test.
                NetMana.bookListData = ret.ArrayData ?? new BookInfo[0];
            }
            catch (Exception ex)
            {
                // On failure the old list and selection stay as they were, since the return comes
                // before bookSel is touched.
                Tools.DlgShow(ex.Message);
                return;
            }
            // For the list [A(id 1), B(id 2)], a previous selection with id 2 gives B and one with
            // id 5 gives A; an empty list gives null. The selection is replaced by the freshly
            // fetched object even when the id is unchanged.
            BookInfo sel = NetMana.bookListData.Length > 0 ? NetMana.bookListData[0] : null;
            foreach (BookInfo book in NetMana.bookListData)
            {
                if (NetMana.bookSel != null && book.bookid == NetMana.bookSel.bookid)
                {
                    sel = book;
                }
            }
            NetMana.bookSel = sel;
            ShowList(false);
        }

        public BookInfo Sel()
        {
            return NetMana.bookSel;
        }

        /// <summary>
        /// Deletes the selected book from the user's books once the user agrees.
        /// </summary>
        public void DeleteBook()
        {
            if (Sel() == null)
            {
                return;
            }
            string ask = string.Format("确定要删除课本《{0}》吗？", Sel().bookname);
            if (MessageBox.Show(ask, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                PcServerBinding npbo = new PcServerBinding();
                ResSingleString ret = npbo.DeleteBook(NetMana.userId, Sel().bookid, NetMana.sessionId);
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
            // The list is fetched again so the deleted book drops out and the selection moves;
            // ChangeLearn is called only when some book is still left selected.
            UpdateList();
            if (Sel() != null)
            {
                GData.mainFrm.ChangeLearn(false, false);
            }
        }

        /// <summary>
        /// Shows the selected book, and the list of books under the choose button or not.
        /// </summary>
        public void ShowList(bool bShow)
        {
            this.labelBook.Text = Sel() == null ? "您还没有课本" : "当前课本：" + Sel().bookname;
            if (bShow)
            {
                // The list opens just under btnSelect, in screen coordinates.
                GData.learnFrm.BkListShow(this, this.btnSelect.PointToScreen(new Point(0, this.btnSelect.Height)));
            }
            else
            {
                GData.learnFrm.BkListHide();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ShowList(true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteBook();
        }

        private void InitializeComponent()
        {
            this.labelBook = new Label();
            this.btnSelect = Skin.Button("选择课本", 60, 110, 220);
            this.btnDelete = Skin.Button("删除课本", 300, 110, 90);
            this.SuspendLayout();
            // 
            // labelBook
            // 
            this.labelBook.AutoSize = true;
            this.labelBook.Font = new Font("宋体", 14F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labelBook.Location = new Point(60, 60);
            this.labelBook.Name = "labelBook";
            // 
            // btnSelect
            // 
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new ImageButton.ClickEventHandler(this.btnSelect_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new ImageButton.ClickEventHandler(this.btnDelete_Click);
            // 
            // Form_SelBook
            // 
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(860, 530);
            this.Controls.Add(this.labelBook);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form_SelBook";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
