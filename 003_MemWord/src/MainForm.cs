/*
 * Builds the navigation bar and body panel, registers itself in GData.mainFrm and creates the
 * LearnFrame that the navigation buttons call. RecitePage embeds pages as child forms of panelBody
 * and shows one at a time. The window moves between three modes: shown normally, hidden while the
 * mini window runs the action picked from miniMenu, and hidden to the tray. ToWinMode returns from
 * either hidden mode and uses the remembered action to choose the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LT.WinForm.ImageButton;

namespace MemWord
{
    /// <summary>
    /// The main window: navigation buttons above, the current page (a form of LearnFrame's) in
    /// its body. It hands over to the mini window and to the tray.
    /// </summary>
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panelNav;
        private Panel panelBody;
        private ImageButton btnBook;
        private ImageButton btnRecite;
        private ImageButton btnTest;
        private ImageButton btnWords;
        private ImageButton btnSet;
        private ImageButton btnMini;
        private ContextMenuStrip miniMenu;
        private ToolStripMenuItem miniLearn;
        private ToolStripMenuItem miniReview;
        private NotifyIcon trayIcon;
        private Form m_page;
        /// <summary>
        /// Holds 1 when the mini window was opened for new words and 2 for review. It starts as 1
        /// and is set each time a mini menu item is clicked.
        /// </summary>
        private int m_miniAction = 1;

        public MainForm()
        {
            InitializeComponent();
            GData.mainFrm = this;
            new LearnFrame();
        }

        /// <summary>
        /// Shows the page in the window's body in place of the one before, and returns it.
        /// </summary>
        public Form RecitePage(Form frm)
        {
            // The previous page is hidden rather than closed, so it can be shown again. Passing
            // the current page again leaves it visible.
            if (m_page != null && m_page != frm)
            {
                m_page.Hide();
            }
            // A form must stop being top-level before a panel can be its parent. With no border
            // and docked to fill, it looks like part of the window.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.Parent = this.panelBody;
            frm.Show();
            frm.BringToFront();
            m_page = frm;
            return frm;
        }

        /// <summary>
        /// Hides both windows to the tray; the mini window then pops up on LearnFrame's timer.
        /// </summary>
        public void ToTrayMode()
        {
            GData.learnFrm.MiniShow(false, -1);
            this.Hide();
            this.trayIcon.Visible = true;
            GData.learnFrm.AutoPop();
        }

        /// <summary>
        /// Back from the mini window or the tray to the main window, on the recite page when the
        /// mini window was learning new words, else on the book page.
        /// </summary>
        public void ToWinMode()
        {
            // KillPop comes first, pairing with the AutoPop that ToTrayMode starts, before the
            // mini window is hidden and this window is shown.
            GData.learnFrm.KillPop();
            GData.learnFrm.MiniShow(false, -1);
            this.trayIcon.Visible = false;
            this.Show();
            if (m_miniAction == 1)
            {
                GData.learnFrm.GoRecite();
            }
            else
            {
                GData.learnFrm.MainPage();
            }
        }

        /// <summary>
        /// After NetMana.bookSel changed: the book page shows the new book (and its list when
        /// bShowList).
        /// </summary>
        public void ChangeLearn(bool bShowList, bool bReload)
        {
            this.Text = "学海背单词 - " + NetMana.bookSel.bookname;
            GData.learnFrm.BackToBook(bShowList);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            GData.learnFrm.MainPage();
            if (NetMana.bookSel != null)
            {
                this.Text = "学海背单词 - " + NetMana.bookSel.bookname;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The tray icon is hidden on closing so that it does not linger in the notification
            // area after exit.
            this.trayIcon.Visible = false;
            GData.learnFrm.LearnFrameClose();
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            GData.learnFrm.MainPage();
        }

        private void btnPage_Click(object sender, EventArgs e)
        {
            // One handler serves four buttons and picks the page by comparing the sender.
            // TurnPageTip is called before any of these page changes.
            GData.learnFrm.TurnPageTip();
            if (sender == this.btnRecite)
            {
                GData.learnFrm.GoRecite();
            }
            else if (sender == this.btnTest)
            {
                GData.learnFrm.GoTest();
            }
            else if (sender == this.btnWords)
            {
                GData.learnFrm.GoWords();
            }
            else if (sender == this.btnSet)
            {
                GData.learnFrm.GoSet();
            }
        }

        private void btnMini_Click(object sender, EventArgs e)
        {
            this.miniMenu.Show(this.btnMini, new Point(0, this.btnMini.Height));
        }

        private void miniItem_Click(object sender, EventArgs e)
        {
            // Any sender other than miniLearn, which here means miniReview, selects review (2).
            m_miniAction = sender == this.miniLearn ? 1 : 2;
            GData.learnFrm.TurnPageTip();
            this.Hide();
            GData.learnFrm.MiniShow(true, m_miniAction);
        }

        private void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            ToWinMode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ImageButton NavButton(string text, int x)
        {
            ImageButton btn = Skin.Button(text, x, 7, 90);
            this.panelNav.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.components = new System.ComponentModel.Container();
            this.panelNav = new Panel();
            this.panelBody = new Panel();
            this.miniMenu = new ContextMenuStrip(this.components);
            this.miniLearn = new ToolStripMenuItem();
            this.miniReview = new ToolStripMenuItem();
            this.trayIcon = new NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // panelNav
            // 
            this.panelNav.BackColor = Color.SteelBlue;
            this.panelNav.Dock = DockStyle.Top;
            this.panelNav.Name = "panelNav";
            this.panelNav.Size = new Size(860, 41);
            this.btnBook = NavButton("我的课本", 10);
            this.btnRecite = NavButton("背单词", 106);
            this.btnTest = NavButton("测试", 202);
            this.btnWords = NavButton("单词列表", 298);
            this.btnSet = NavButton("课本设置", 394);
            this.btnMini = NavButton("迷你模式", 760);
            this.btnBook.Click += new ImageButton.ClickEventHandler(this.btnBook_Click);
            this.btnRecite.Click += new ImageButton.ClickEventHandler(this.btnPage_Click);
            this.btnTest.Click += new ImageButton.ClickEventHandler(this.btnPage_Click);
            this.btnWords.Click += new ImageButton.ClickEventHandler(this.btnPage_Click);
            this.btnSet.Click += new ImageButton.ClickEventHandler(this.btnPage_Click);
            this.btnMini.Click += new ImageButton.ClickEventHandler(this.btnMini_Click);
            // 
            // panelBody
            // 
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Name = "panelBody";
            // 
            // miniMenu
            // 
            this.miniMenu.Items.AddRange(new ToolStripItem[] { this.miniLearn, this.miniReview });
            this.miniLearn.Text = "迷你背单词";
            this.miniLearn.Click += new EventHandler(this.miniItem_Click);
            this.miniReview.Text = "迷你复习浏览";
            this.miniReview.Click += new EventHandler(this.miniItem_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.trayIcon.Text = "学海背单词";
            this.trayIcon.DoubleClick += new EventHandler(this.trayIcon_DoubleClick);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(860, 571);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelNav);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "学海背单词";
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
