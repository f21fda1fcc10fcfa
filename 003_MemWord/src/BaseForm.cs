/*
 * Gives dialogs a borderless frame: a derived form puts its controls in panelBody and sets
 * TitleText, a left-button press on the title strip drags the window through Tools.FrmMove, and
 * the close button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LT.WinForm.ImageButton;

namespace MemWord
{
    /// <summary>
    /// The skinned dialog frame: a title bar (panelTop, with TitleText and btnClose) that moves
    /// the window, a bottom strip (panelBottom), and between them panelBg, whose panelBody holds
    /// the dialog's own controls between the edges panelLeft and panelRight.
    /// </summary>
    public class BaseForm : Form
    {
        protected Panel panelTop;
        protected Label TitleText;
        protected ImageButton btnClose;
        protected Panel panelBottom;
        protected Panel panelBg;
        protected Panel panelLeft;
        protected Panel panelBody;
        protected Panel panelRight;

        public BaseForm()
        {
            InitializeComponent();
        }

        /// <summary>A caption for a dialog's control.</summary>
        protected static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            return label;
        }

        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Tools.FrmMove(Handle);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each Fill panel is added to its container before the docked edges, so it is laid out
        /// last and takes only the space the edges leave; adding it after them would let the edges
        /// cover it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.TitleText = new Label();
            this.btnClose = new ImageButton();
            this.panelBottom = new Panel();
            this.panelBg = new Panel();
            this.panelLeft = new Panel();
            this.panelBody = new Panel();
            this.panelRight = new Panel();
            this.panelTop.SuspendLayout();
            this.panelBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.SteelBlue;
            this.panelTop.Controls.Add(this.TitleText);
            this.panelTop.Controls.Add(this.btnClose);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(400, 30);
            this.panelTop.MouseDown += new MouseEventHandler(this.panelTop_MouseDown);
            // 
            // TitleText
            // 
            this.TitleText.AutoSize = true;
            this.TitleText.ForeColor = Color.White;
            this.TitleText.Location = new Point(10, 9);
            this.TitleText.Name = "TitleText";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.ButtonText = "×";
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(369, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 24);
            this.btnClose.Click += new ImageButton.ClickEventHandler(this.btnClose_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = Color.SteelBlue;
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(400, 10);
            // 
            // panelBg
            // 
            this.panelBg.Controls.Add(this.panelBody);
            this.panelBg.Controls.Add(this.panelRight);
            this.panelBg.Controls.Add(this.panelLeft);
            this.panelBg.Dock = DockStyle.Fill;
            this.panelBg.Name = "panelBg";
            // 
            // panelLeft, panelBody, panelRight
            // 
            this.panelLeft.BackColor = Color.SteelBlue;
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new Size(5, 260);
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Name = "panelBody";
            this.panelRight.BackColor = Color.SteelBlue;
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new Size(5, 260);
            // 
            // BaseForm
            // 
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.panelBg);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BaseForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
