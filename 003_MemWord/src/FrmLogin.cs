/*
 * Signs the user in by sending the two text boxes as a UserInfo to the web service. On success it
 * stores the returned user id and session in NetMana's static fields, then closes the dialog with
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LT.WinForm.ImageButton;
using MemWord.PCWeb;

namespace MemWord
{
    /// <summary>
    /// The sign-in window: the web service's Login gives the user id and the session that every
    /// later call carries.
    /// </summary>
    public class FrmLogin : BaseForm
    {
        private TextBox txtUser;
        private TextBox txtPassword;
        private ImageButton btnLogin;

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                UserInfo user = new UserInfo();
                user.username = this.txtUser.Text;
                user.password = this.txtPassword.Text;
                PcServerBinding npbo = new PcServerBinding();
                ResLogin ret = npbo.Login(user);
                // A failed login becomes an exception so that the service's message and a network
                // error reach the same dialog. The return in the catch then keeps the form open
                // for another try.
                if (!ret.Result)
                {
                    throw new Exception(ret.Message);
                }
                NetMana.userId = ret.uid;
                NetMana.sessionId = ret.session;
            }
            catch (Exception ex)
            {
                Tools.DlgShow(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnLogin_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = Skin.Button("登录", 160, 130, 75);
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleText
            // 
            this.TitleText.Text = "学海背单词 - 登录";
            // 
            // txtUser
            // 
            this.txtUser.Location = new Point(130, 36);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(180, 21);
            this.txtUser.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(130, 76);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Click += new ImageButton.ClickEventHandler(this.btnLogin_Click);
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(NewLabel("用户名：", 60, 40));
            this.panelBody.Controls.Add(NewLabel("密  码：", 60, 80));
            this.panelBody.Controls.Add(this.txtUser);
            this.panelBody.Controls.Add(this.txtPassword);
            this.panelBody.Controls.Add(this.btnLogin);
            // 
            // FrmLogin
            // 
            this.ClientSize = new Size(400, 220);
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "学海背单词";
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
