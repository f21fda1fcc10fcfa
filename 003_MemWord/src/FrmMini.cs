/*
 * Runs a small borderless, always-on-top strip that hosts the shared Flash learning control while
 * the main window is away. Each time the strip becomes visible, it moves that Flash object into
 * miniPanel and asks LearnBack to load content for m_action, so SetAction should run before
 * showing. A context menu opened from picMenu switches the book, snaps the strip to one of six
 * screen spots, or hands control back to GData.mainFrm for window or tray mode. In action 2 it
 * also gains scan-settings and pause/resume items.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using MemWord.Properties;

namespace MemWord
{
    public class FrmMini : Form
    {
        /// <summary>
        /// Background image whose shape CreateControlRegion copies onto the window in the
        /// constructor, so it must be assigned first.
        /// </summary>
        Bitmap bmpFrmBack = new Bitmap(Resources.MiniBack);
        /// <summary>
        /// Reference to LearnBack's shared Flash control; this form only reparents it on show.
        /// </summary>
        AxShockwaveFlashObjects.AxShockwaveFlash reciteMini = LearnBack.baseFlash;
        bool m_bDoAnimation;
        /// <summary>
        /// Defaults to 1 until SetAction runs; it is passed to LearnGet on every show and decides
        /// which extra menu items MenuBtn_Click attaches.
        /// </summary>
        int m_action = 1;
        /// <summary>
        /// True while the three view items are out of MiniMenu; MenuBtn_Click flips it so items and
        /// handlers are added or removed once per mode change, not on every click.
        /// </summary>
        bool m_bNeedSet = true;
        /// <summary>
        /// Separator plus two view commands, created once and reused each time they are put back
        /// into MiniMenu.
        /// </summary>
        ToolStripItem m_menuItemNull = new ToolStripSeparator();
        ToolStripItem m_menuItemSet = new ToolStripMenuItem();
        ToolStripItem m_menuItemCtrl = new ToolStripMenuItem();
        IContainer components;
        PictureBox picMenu;
        ContextMenuStrip MiniMenu;
        ToolStripMenuItem WinMode;
        ToolStripMenuItem selBook;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem Pos;
        ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem TopLeft;
        ToolStripMenuItem TopCenter;
        ToolStripMenuItem TopRight;
        ToolStripMenuItem BottomLeft;
        ToolStripMenuItem BottomCenter;
        ToolStripMenuItem BottomRight;
        Panel miniPanel;
        ToolStripMenuItem miniExit;

        #region 基础操作
        public FrmMini()
        {
            InitializeComponent();

            this.BackgroundImage = bmpFrmBack;
            BitmapRegion2.CreateControlRegion(this);    //按照背景样式设置窗体外型
            m_menuItemNull.Name = "View";         //设置浏览菜单标记
            m_menuItemSet.Name = "ViewSet";
            m_menuItemCtrl.Name = "ViewCtrl";
            m_menuItemSet.Text = "单词浏览设置...";
            m_menuItemCtrl.Text = "暂停单词浏览";
        }
        private void FrmMini_Load(object sender, EventArgs e)
        {
            picMenu.Image = Skin.Mini(Skin.IMG.mini);    //设置菜单按钮
            //设置菜单
            TopLeft.Click += new EventHandler(Location_Click);     //设置左上角位置
            TopCenter.Click += new EventHandler(Location_Click);   //顶部居中位置
            TopRight.Click += new EventHandler(Location_Click);    //右上角位置
            BottomLeft.Click += new EventHandler(Location_Click);  //左下角位置
            BottomCenter.Click += new EventHandler(Location_Click); //底部居中位置
            BottomRight.Click += new EventHandler(Location_Click); //右下角位置
            // First placement is the bottom-right corner; on Load the size is the designer's
            // 561x68.
            SetLocation(Area.Btm_R);
            //设置课本选择菜单
            try
            {
                // A null book list or selected book throws here, and the message is shown in a
                // dialog, leaving the submenu with whatever items were already added.
                int num = NetMana.bookListData.Length;
                if (num > 0)
                {
                    ToolStripMenuItem menuItem;
                    foreach (PCWeb.BookInfo booki in NetMana.bookListData)
                    {
                        menuItem = new ToolStripMenuItem();
                        // The item's Name carries the book id; selBook_Click matches it back
                        // against bookListData.
                        menuItem.Name = booki.bookid;
                        menuItem.Text = booki.bookname;
                        // Only the currently selected book starts checked.
                        if (booki.bookid == NetMana.bookSel.bookid)
                        {
                            menuItem.Checked = true;
                        }
                        menuItem.Click += new EventHandler(selBook_Click);
                        selBook.DropDownItems.Add(menuItem);
                    }
                }
            }
            catch(Exception er)
            {
                Tools.DlgShow(er.Message);
            }
        }
        private void FrmMini_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // After the show animation, the Flash control moves out of its previous parent
                // into miniPanel, then content for the current action is reloaded.
                Tools.AnimateShow(Handle, 1);
                reciteMini.Parent = miniPanel;      //将Flash放置到Mini窗口中
                LearnBack.LearnGet(true, m_action);
            }
            else
            {
                if (m_bDoAnimation)
                {
                    Tools.AnimateShow(Handle, 0);
                }
                else
                {
                    m_bDoAnimation = false;
                }
            }
        }

        public void SetAction(int type)
        {
            m_action = type;        //1->生单; 2->复习; 3->测试
            // Only action 1 gets the window-mode caption; 2 and 3 get the main-window caption.
            if (m_action == 1)
            {
                WinMode.Text = "返回窗口模式";
            }
            else
            {
                WinMode.Text = "返回主窗口";
            }
        }

        private void MiniExit_Click(object sender, EventArgs e) // 退出
        {
            GData.mainFrm.ToTrayMode();
        }
        #endregion

        #region 位置设定函数
        enum Area { Top_L, Top_C, Top_R, Btm_L, Btm_C, Btm_R };
        /// <summary>
        /// X comes from the full screen width, but Y comes from the working-area height, so bottom
        /// positions sit above the taskbar. Example: screen 1920 wide, working area 1040 high, form
        /// 561x68: Btm_R gives (1359, 972), Top_C gives ((1920-561)&gt;&gt;1 = 679, 0).
        /// </summary>
        private void SetLocation(Area pos)
        {
            int screenCx, screenCy;
            Rectangle rt = Screen.PrimaryScreen.Bounds;
            screenCx = rt.Width;
            screenCy = Screen.PrimaryScreen.WorkingArea.Height;
            switch (pos)
            {
                case Area.Top_L:
                    screenCx = 0;
                    screenCy = 0;
                    break;
                case Area.Top_C:
                    // Shifting right by one halves the free width, rounding down when it is
                    // non-negative.
                    screenCx = (screenCx - Width) >> 1;
                    screenCy = 0;
                    break;
                case Area.Top_R:
                    screenCx -= Width;
                    screenCy = 0;
                    break;
                case Area.Btm_L:
                    screenCx = 0;
                    screenCy -= Height;
                    break;
                case Area.Btm_C:
                    screenCx = (screenCx - Width) >> 1;
                    screenCy -= Height;
                    break;
                case Area.Btm_R:
                    screenCx -= Width;
                    screenCy -= Height;
                    break;
                // None of the six Area values reach this; any other cast value leaves Location
                // unchanged.
                default:
                    return;
            }
            Location = new Point(screenCx, screenCy);
        }
        #endregion
        #region Mini窗口定位移动
        /// <summary>
        /// Wired to both the form and miniPanel, so a left press on either starts a drag through
        /// Tools.FrmMove; the SizeAll cursor is restored to Default afterwards.
        /// </summary>
        private void Mini_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cursor = Cursors.SizeAll;
                Tools.FrmMove(Handle);  //Form任意位置可以移动
                Cursor = Cursors.Default;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 显示菜单
        /// <summary>
        /// Menu contents follow m_action at click time: action 2 attaches the view items, any other
        /// action removes them, and m_bNeedSet keeps each side from repeating.
        /// </summary>
        private void MenuBtn_Click(object sender, EventArgs e)
        {
            if (m_action == 2)
            {
                if (m_bNeedSet)
                {
                    m_bNeedSet = false;
                    // Each handler is attached together with its item, and the else branch
                    // detaches it, so re-adding the items never makes View_Click fire twice.
                    m_menuItemSet.Click += new EventHandler(View_Click);      //设置显示设置事件
                    m_menuItemCtrl.Click += new EventHandler(View_Click);      //设置显示暂停事件
                    MiniMenu.Items.Add(m_menuItemNull);
                    MiniMenu.Items.Add(m_menuItemSet);
                    MiniMenu.Items.Add(m_menuItemCtrl);
                }
            }
            else
            {
                if (!m_bNeedSet)
                {
                    m_bNeedSet = true;
                    // The handlers go with the items, so a later review adds them once again.
                    m_menuItemSet.Click -= new EventHandler(View_Click);
                    m_menuItemCtrl.Click -= new EventHandler(View_Click);
                    MiniMenu.Items.Remove(m_menuItemCtrl);
                    MiniMenu.Items.Remove(m_menuItemSet);
                    MiniMenu.Items.Remove(m_menuItemNull);
                }
            }
            MiniMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);     //菜单显示在鼠标处
        }
        #endregion

        private void WinMode_Click(object sender, EventArgs e) //返回至窗口模式
        {
            GData.mainFrm.ToWinMode();
        }
        private void Location_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // Each of the six position items maps to its Area; any other sender does nothing.
            if (menuItem.Equals(TopLeft))
            {
                SetLocation(Area.Top_L);
            }
            else if (menuItem.Equals(TopCenter))
            {
                SetLocation(Area.Top_C);
            }
            else if (menuItem.Equals(TopRight))
            {
                SetLocation(Area.Top_R);
            }
            else if (menuItem.Equals(BottomLeft))
            {
                SetLocation(Area.Btm_L);
            }
            else if (menuItem.Equals(BottomCenter))
            {
                SetLocation(Area.Btm_C);
            }
            else if (menuItem.Equals(BottomRight))
            {
                SetLocation(Area.Btm_R);
            }
        }
        private void selBook_Click(object sender, EventArgs e)
        {
            // selBook itself is also wired to this handler in InitializeComponent, which is why it
            // is filtered out below.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // Clicking the book already selected, or the submenu's own item, does nothing, so there
            // is no reload.
            if (menuItem == selBook || menuItem.Name == NetMana.bookSel.bookid)
                return;
            else
            {
                // The typed foreach works because Load adds only ToolStripMenuItem entries to this
                // submenu.
                foreach (ToolStripMenuItem item in selBook.DropDownItems)
                {
                    item.Checked = false;   //清除原来选择
                }
                menuItem.Checked = true;
            }
            // The matching book becomes bookSel and the main form switches lessons; after the
            // loop, LearnBack is unloaded and reloaded for m_action whether or not a match was
            // found.
            foreach (PCWeb.BookInfo booki in NetMana.bookListData)
            {
                if (booki.bookid == menuItem.Name)
                {
                    //切换课本
                    NetMana.bookSel = booki;
                    GData.mainFrm.ChangeLearn(false, true);
                }
            }
            LearnBack.Unload();
            LearnBack.LearnGet(true, m_action);
        }
        /// <summary>
        /// Shared by both view items; the sender decides which action runs.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            if (sender.Equals(m_menuItemSet))
            {
                LearnBack.ScanFlashStop();
                // Scanning is stopped before the modal settings dialog opens and is not resumed
                // here.
                FrmReciteSet dlg = new FrmReciteSet();
                dlg.ShowDialog();
            }
            else if (sender.Equals(m_menuItemCtrl))
            {
                // The item's own caption holds the pause state: while it shows the pause text,
                // browsing is running.
                if (m_menuItemCtrl.Text == "暂停单词浏览")
                {
                    LearnBack.ScanFlashStop();
                    m_menuItemCtrl.Text = "继续单词浏览";
                }
                else
                {
                    LearnBack.ScanFlashContinue();
                    m_menuItemCtrl.Text = "暂停单词浏览";
                }
            }
        }
        /// <summary>
        /// Hover swaps picMenu to the highlighted skin image; MouseLeave restores the normal one.
        /// </summary>
        private void picMenu_MouseEnter(object sender, EventArgs e)
        {
            picMenu.Image = Skin.Mini(Skin.IMG.mini_1);
        }
        private void picMenu_MouseLeave(object sender, EventArgs e)
        {
            picMenu.Image = Skin.Mini(Skin.IMG.mini);
        }
        /// <summary>
        /// Restores the cursor after a drag ends over the form itself.
        /// </summary>
        private void FrmMini_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// components holds MiniMenu; the background bitmap and the shared Flash control are not in
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the menu order, miniPanel at (56,4) sized 500x60 as the Flash host, and picMenu
        /// 34x32 at (9,15) inside a 561x68 borderless client area. The form stays off the taskbar
        /// and on top, and its manual start position lets SetLocation decide placement.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MiniMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selBook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Pos = new System.Windows.Forms.ToolStripMenuItem();
            this.TopLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.TopCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.TopRight = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.WinMode = new System.Windows.Forms.ToolStripMenuItem();
            this.miniExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miniPanel = new System.Windows.Forms.Panel();
            this.picMenu = new System.Windows.Forms.PictureBox();
            this.MiniMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // MiniMenu
            // 
            this.MiniMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selBook,
            this.toolStripSeparator1,
            this.Pos,
            this.toolStripSeparator2,
            this.WinMode,
            this.miniExit});
            this.MiniMenu.Name = "MiniMenu";
            this.MiniMenu.Size = new System.Drawing.Size(143, 104);
            // 
            // selBook
            // 
            this.selBook.Name = "selBook";
            this.selBook.Size = new System.Drawing.Size(142, 22);
            this.selBook.Text = "选择课本";
            this.selBook.Click += new System.EventHandler(this.selBook_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // Pos
            // 
            this.Pos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TopLeft,
            this.TopCenter,
            this.TopRight,
            this.BottomLeft,
            this.BottomCenter,
            this.BottomRight});
            this.Pos.Name = "Pos";
            this.Pos.Size = new System.Drawing.Size(142, 22);
            this.Pos.Text = "显示位置";
            // 
            // TopLeft
            // 
            this.TopLeft.Name = "TopLeft";
            this.TopLeft.Size = new System.Drawing.Size(118, 22);
            this.TopLeft.Text = "左上角";
            // 
            // TopCenter
            // 
            this.TopCenter.Name = "TopCenter";
            this.TopCenter.Size = new System.Drawing.Size(118, 22);
            this.TopCenter.Text = "顶部居中";
            // 
            // TopRight
            // 
            this.TopRight.Name = "TopRight";
            this.TopRight.Size = new System.Drawing.Size(118, 22);
            this.TopRight.Text = "右上角";
            // 
            // BottomLeft
            // 
            this.BottomLeft.Name = "BottomLeft";
            this.BottomLeft.Size = new System.Drawing.Size(118, 22);
            this.BottomLeft.Text = "左下角";
            // 
            // BottomCenter
            // 
            this.BottomCenter.Name = "BottomCenter";
            this.BottomCenter.Size = new System.Drawing.Size(118, 22);
            this.BottomCenter.Text = "底部居中";
            // 
            // BottomRight
            // 
            this.BottomRight.Name = "BottomRight";
            this.BottomRight.Size = new System.Drawing.Size(118, 22);
            this.BottomRight.Text = "右下角";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // WinMode
            // 
            this.WinMode.Name = "WinMode";
            this.WinMode.Size = new System.Drawing.Size(142, 22);
            this.WinMode.Text = "返回窗口模式";
            this.WinMode.Click += new System.EventHandler(this.WinMode_Click);
            // 
            // miniExit
            // 
            this.miniExit.Name = "miniExit";
            this.miniExit.Size = new System.Drawing.Size(142, 22);
            this.miniExit.Text = "隐藏迷你窗口";
            this.miniExit.Click += new System.EventHandler(this.MiniExit_Click);
            // 
            // miniPanel
            // 
            this.miniPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.miniPanel.BackColor = System.Drawing.Color.Transparent;
            this.miniPanel.Location = new System.Drawing.Point(56, 4);
            this.miniPanel.Name = "miniPanel";
            this.miniPanel.Size = new System.Drawing.Size(500, 60);
            this.miniPanel.TabIndex = 2;
            this.miniPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mini_MouseDown);
            // 
            // picMenu
            // 
            this.picMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picMenu.BackColor = System.Drawing.Color.Transparent;
            this.picMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMenu.Location = new System.Drawing.Point(9, 15);
            this.picMenu.Name = "picMenu";
            this.picMenu.Size = new System.Drawing.Size(34, 32);
            this.picMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMenu.TabIndex = 1;
            this.picMenu.TabStop = false;
            this.picMenu.MouseLeave += new System.EventHandler(this.picMenu_MouseLeave);
            this.picMenu.Click += new System.EventHandler(this.MenuBtn_Click);
            this.picMenu.MouseEnter += new System.EventHandler(this.picMenu_MouseEnter);
            // 
            // FrmMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(561, 68);
            this.Controls.Add(this.picMenu);
            this.Controls.Add(this.miniPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMini";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmMini";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMini_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMini_MouseUp);
            this.VisibleChanged += new System.EventHandler(this.FrmMini_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mini_MouseDown);
            this.MiniMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
