/*
 * Shows a word array as cards by embedding a borderless Form_CardView inside the upper panel of a
 * skinned dialog, with Preview and Print buttons in a bottom bar. The constructor stores the words
 * and sets the panel backgrounds. The Load handler then parents, docks and shows the card form
 * before handing it the words. Both buttons simply forward to that embedded form.
 */
using LT.WinForm.ImageButton;
using MemWord.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MemWord
{
    public class FrmCard : BaseForm
    {
        #region 定义公共成员变量和类成员
        public MemWord.PCWeb.WordData[] m_WordArray = null;
        #endregion

        #region 定义私有成员变量和类成员
        private System.ComponentModel.IContainer components = null;
        private ImageButton buttonPrint;
        private Form_CardView m_CardDlg = new Form_CardView();
        private ImageButton buttonView;
        private Panel panel2;
        private Panel panel1;
        #endregion

        #region 公共成员

        public FrmCard(MemWord.PCWeb.WordData[] wordarray)
        {
            InitializeComponent();
            //窗口剪切成圆角
            BitmapRegion2.CreateControlRegion2(this);
            //单词数据
            m_WordArray = wordarray;
            //初始化图片
            this.panel1.BackgroundImage = Skin.Detail(Skin.IMG.dlog_bg_1);
            this.panel2.BackgroundImage = Skin.Detail(Skin.IMG.dlog_bg_2);
        }

        #endregion

        #region 私有成员

        private void FrmCard_Load(object sender, EventArgs e)
        {
            //使关闭按钮处于右上角
            System.Drawing.Point pl = this.btnClose.Location;
            // The designer places btnClose at X 2742. Here it moves to the right edge: for a
            // 784-wide form it lands at 784 minus the button width minus 1.
            pl.X = this.Width - this.btnClose.Width - 1;
            this.btnClose.Location = pl;

            //制作卡片窗体
            this.m_CardDlg.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // The card form must not be top-level, or assigning Parent below would throw, since a
            // top-level form cannot be added to a panel. (Making it an MDI child for that, as on
            // Windows, makes Mono refuse the Parent instead.)
            this.m_CardDlg.TopLevel = false;
            this.m_CardDlg.Parent = this.panel1;
            this.m_CardDlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CardDlg.Show();
            // The words reach the card form only after it is parented, docked to fill panel1 and
            // shown.
            this.m_CardDlg.SetWordData(this.m_WordArray);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Printing and preview both act on the embedded card form, so they rely on Load having
            // already set it up.
            this.m_CardDlg.PrintDoc();
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            this.m_CardDlg.PrintView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成代码占位符
        /// <summary>
        /// panel2 is docked to the bottom, 39 pixels high, and holds both buttons. panel1 fills the
        /// remaining 765 by 499 area and scrolls when its content overflows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCard));
            buttonPrint = new LT.WinForm.ImageButton.ImageButton();
            buttonView = new LT.WinForm.ImageButton.ImageButton();
            panel2 = new Panel();
            panel1 = new Panel();
            this.panelTop.SuspendLayout();
            this.panelBg.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(784, 30);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 568);
            this.panelBottom.Size = new System.Drawing.Size(784, 23);
            // 
            // panelBg
            // 
            this.panelBg.Size = new System.Drawing.Size(784, 538);
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(panel1);
            this.panelBody.Controls.Add(panel2);
            this.panelBody.Size = new System.Drawing.Size(765, 538);
            // 
            // panelRight
            // 
            this.panelRight.Location = new System.Drawing.Point(774, 0);
            this.panelRight.Size = new System.Drawing.Size(10, 538);
            // 
            // panelLeft
            // 
            this.panelLeft.Size = new System.Drawing.Size(9, 538);
            // 
            // TitleText
            // 
            this.TitleText.Size = new System.Drawing.Size(77, 12);
            this.TitleText.Text = "制作生词卡片";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(2742, 0);
            // 
            // buttonPrint
            // 
            this.buttonPrint.ButtonImage = ((System.Drawing.Image)(Resources.bg_1));
            this.buttonPrint.ButtonText = "打印";
            this.buttonPrint.DisEnableImage = ((System.Drawing.Image)(Resources.bg_3));
            this.buttonPrint.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonPrint.Location = new System.Drawing.Point(658, 7);
            this.buttonPrint.MouseClickImage = ((System.Drawing.Image)(Resources.bg_2));
            this.buttonPrint.MouseOverImage = ((System.Drawing.Image)(Resources.bg_2));
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 27);
            this.buttonPrint.TabIndex = 2;
            this.buttonPrint.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.buttonPrint_Click);
            // 
            // buttonView
            // 
            this.buttonView.ButtonImage = ((System.Drawing.Image)(Resources.bg_1));
            this.buttonView.ButtonText = "预览";
            this.buttonView.DisEnableImage = ((System.Drawing.Image)(Resources.bg_3));
            this.buttonView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonView.Location = new System.Drawing.Point(577, 7);
            this.buttonView.MouseClickImage = ((System.Drawing.Image)(Resources.bg_2));
            this.buttonView.MouseOverImage = ((System.Drawing.Image)(Resources.bg_2));
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(75, 27);
            this.buttonView.TabIndex = 4;
            this.buttonView.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.buttonView_Click);
            // 
            // panel2
            // 
            panel2.Controls.Add(this.buttonView);
            panel2.Controls.Add(this.buttonPrint);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 499);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(765, 39);
            panel2.TabIndex = 6;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.AutoSize = true;
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(765, 499);
            panel1.TabIndex = 1;
            // 
            // FrmCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 591);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCard";
            this.ShowInTaskbar = false;
            this.Text = "制作生词卡片";
            this.Load += new System.EventHandler(this.FrmCard_Load);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.panelBg, 0);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBg.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
