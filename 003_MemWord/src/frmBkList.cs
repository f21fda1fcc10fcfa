/*
 * A borderless, topmost popup that lists the book names from NetMana.bookListData each time it
 * becomes visible, and highlights the book that the owning Form_SelBook reports as selected.
 * Clicking a name stores that book in NetMana.bookSel and asks GData.mainFrm.ChangeLearn to switch
 * to it. Losing focus hides the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// The popup list of the user's books under the book page's choose button; choosing one makes
    /// it the book being learnt.
    /// </summary>
    public class frmBkList : Form
    {
        private Form_SelBook m_frmSel;
        private ListBox listBooks;

        public frmBkList(Form_SelBook frm)
        {
            m_frmSel = frm;
            InitializeComponent();
        }

        private void frmBkList_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            this.listBooks.Items.Clear();
            foreach (BookInfo book in NetMana.bookListData)
            {
                this.listBooks.Items.Add(book.bookname);
                if (m_frmSel.Sel() != null && book.bookid == m_frmSel.Sel().bookid)
                {
                    this.listBooks.SelectedIndex = this.listBooks.Items.Count - 1;
                }
            }
            // Fits the popup to its rows plus 8 pixels. An empty list still gets one row's height.
            // For example, 3 books with an ItemHeight of 13 give a height of 3 × 13 + 8 = 47.
            this.Height = Math.Max(1, this.listBooks.Items.Count) * this.listBooks.ItemHeight + 8;
        }

        private void listBooks_MouseClick(object sender, MouseEventArgs e)
        {
            int index = this.listBooks.IndexFromPoint(e.Location);
            if (index < 0)
            {
                return;
            }
            // A row's index is also its index in bookListData, because the list is refilled from
            // that array in order each time the popup is shown.
            NetMana.bookSel = NetMana.bookListData[index];
            GData.mainFrm.ChangeLearn(false, false);
        }

        private void frmBkList_Deactivate(object sender, EventArgs e)
        {
            Hide();
        }

        private void InitializeComponent()
        {
            this.listBooks = new ListBox();
            this.SuspendLayout();
            // 
            // listBooks
            // 
            this.listBooks.Dock = DockStyle.Fill;
            this.listBooks.Name = "listBooks";
            this.listBooks.MouseClick += new MouseEventHandler(this.listBooks_MouseClick);
            // 
            // frmBkList
            // 
            this.ClientSize = new Size(220, 100);
            this.Controls.Add(this.listBooks);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmBkList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Deactivate += new EventHandler(this.frmBkList_Deactivate);
            this.VisibleChanged += new EventHandler(this.frmBkList_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
