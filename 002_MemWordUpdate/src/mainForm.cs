/*
 * Runs an online update for the application in a small fixed dialog. On load it starts a worker
 * thread that asks a web service whether a newer version exists, asks the user to confirm,
 * downloads the package over HTTP into a per-user folder, then either launches it as a silent
 * installer or extracts it into the current directory. The worker reaches the window only through
 * Invoke, via ShowResult, the confirmation box and the download-progress handler. It finishes by
 * marshalling Install or UpdateEnd onto the UI thread; each of these waits three seconds, starts a
 * process and closes the form. Fields set by the constructor, CheckUpdate and DownUpdate carry
 * state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Http;

namespace MemWord_Update
{
    public class mainForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar proBar;
        private System.Windows.Forms.Label updateResult;

        /// <summary>
        /// Filled by CheckUpdate; UpdateBegin and DownUpdate then read bupdate, newversion and
        /// downurl from it, so it is only meaningful after CheckUpdate returned true.
        /// </summary>
        public MemWord.PCWeb.UpdateResponse m_UpdateRes;
        private string m_uid;
        private string m_ver;
        /// <summary>
        /// Holds the second part of the version argument, but UpdateBegin clears it and only sets
        /// it again after a successful extraction; UpdateEnd passes it to the restarted main
        /// program.
        /// </summary>
        private string m_newVer;
        private string m_downFileName = "";
        /// <summary>
        /// Per-user application-data folder with a trailing backslash, created by the constructor;
        /// downloads are saved here.
        /// </summary>
        private string m_tempPath;
        private string m_downFilePath;
        private Thread WorkThread;
        /// <summary>
        /// Set by the progress handler once the reported position equals the total size.
        /// </summary>
        private bool m_downSucceed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.proBar = new System.Windows.Forms.ProgressBar();
            this.updateResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // proBar
            // 
            this.proBar.Location = new System.Drawing.Point(17, 23);
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(475, 20);
            this.proBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.proBar.TabIndex = 0;
            // 
            // updateResult
            // 
            this.updateResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.updateResult.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.updateResult.ForeColor = System.Drawing.Color.Blue;
            this.updateResult.Location = new System.Drawing.Point(0, 46);
            this.updateResult.Name = "updateResult";
            this.updateResult.Size = new System.Drawing.Size(504, 82);
            this.updateResult.TabIndex = 1;
            this.updateResult.Text = "检测到新版本，正在升级...";
            this.updateResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 128);
            this.Controls.Add(this.updateResult);
            this.Controls.Add(this.proBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "学海背单词在线升级工具";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ver is expected as two parts joined by '*', e.g. "6.1*6.2" gives m_ver "6.1" and
        /// m_newVer "6.2"; a ver without '*' makes s[1] throw IndexOutOfRangeException.
        /// </summary>
        public mainForm(string uid, string ver)
        {
            InitializeComponent();
            m_uid = uid;
            string[] s = ver.Split(new char[] { '*' });
            m_ver = s[0];
            m_newVer = s[1];

            string sBase = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            sBase += "\\MemWord6";
            m_tempPath = sBase + "\\";
            // CreateDirectory also succeeds when the folder already exists, so repeated runs reuse
            // it.
            System.IO.Directory.CreateDirectory(sBase);

            m_downSucceed = false;
            m_downFilePath = "";
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            String path1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // The update work runs off the UI thread so the dialog keeps painting; the worker must
            // reach controls through Invoke.
            WorkThread = new Thread(UpdateBegin);
            WorkThread.Start();

        }

        public delegate void DelegateStart();
        public delegate void DelegateThreadWorkComplete();
        
        /// <summary>
        /// Worker-thread sequence: check, confirm, download, then install an .exe or extract
        /// anything else. Every exit path ends by invoking UpdateEnd or Install on the UI thread,
        /// and both close the form.
        /// </summary>
        private void UpdateBegin()
        {
            ShowResult(String.Format("当前版本：{0}\r\n检测新版本...", m_ver));
            // Cleared so that declining, failing or finding no update restarts the main program
            // with an empty argument.
            m_newVer = "";
            if (CheckUpdate())
            {
                if (m_UpdateRes.bupdate == "1")
                {
                    ShowResult(String.Format("当前版本：{0}\r\n最新版本：{1}\r\n检测到新版本，即将升级...", m_ver, m_UpdateRes.newversion));
                    
                    string str =  "当前版本是：" + m_ver +"，最新版本是："+ m_UpdateRes.newversion +"，您是否需要更新？";
                    // Shown on the UI thread via Invoke so the box is owned by this form; the
                    // worker blocks until the user answers.
                    DialogResult res = (DialogResult)this.Invoke(new Func<DialogResult>(() => MessageBox.Show(this, str, "", MessageBoxButtons.OKCancel)));
                    if (res != DialogResult.OK)
                    {
                        ShowResult(String.Format("正在启动软件..."));
                        this.Invoke(new DelegateThreadWorkComplete(UpdateEnd));
                        return;
                    }
                    ShowResult(String.Format("当前版本：{0}\r\n最新版本：{1}\r\n正在升级...", m_ver, m_UpdateRes.newversion));
                    if (!DownUpdate())
                    {
                        ShowResult(String.Format("下载文件失败！"));
                        this.Invoke(new DelegateThreadWorkComplete(UpdateEnd));
                        return;
                    }
                    ShowResult(String.Format("正在解压文件"));
                    // 把新的升级包放在临时目录，并执行之。
                    if(IsExe())
                    {
                        // On this path the downloaded installer replaces the restart, so UpdateEnd
                        // is not called.
                        ShowResult(String.Format("准备安装新版本软件，老版本软件即将被卸载"));
                        this.Invoke(new DelegateThreadWorkComplete(Install));
                        return;
                    }
                    else
                    {
                        if (!UnZip())
                        {
                            ShowResult(String.Format("解压文件失败！"));
                            this.Invoke(new DelegateThreadWorkComplete(UpdateEnd));
                            return;
                        }

                        m_newVer = m_UpdateRes.newversion;
                    }                    
                }
                else
                {
                    ShowResult(String.Format("当前是最新版本"));
                    this.Invoke(new DelegateThreadWorkComplete(UpdateEnd));
                    return;
                }
            }
            else
            {
                ShowResult(String.Format("检查升级失败"));
            }

            // Reached after a successful extraction or a failed check.
            this.Invoke(new DelegateThreadWorkComplete(UpdateEnd));
        }


        /// <summary>Shows the status on the window's own thread; UpdateBegin runs on WorkThread.</summary>
        private void ShowResult(string text)
        {
            updateResult.Invoke(new MethodInvoker(delegate { updateResult.Text = text; }));
        }

        private void Install()
        {
            // Runs on the UI thread, so the window is frozen for three seconds before the
            // installer starts with its silent switches.
            Thread.Sleep(3000);

            System.Diagnostics.Process.Start(m_downFilePath, "/VERYSILENT /SP-");
            
            this.Close();
        }

        private void UpdateEnd()
        {
            Thread.Sleep(3000);
            // The relative program name is resolved from the current directory, the same directory
            // UnZip extracts into.
            System.Diagnostics.Process.Start("MemWordPC.exe", m_newVer);
            this.Close();
        }

        private bool CheckUpdate()
        {
            try
            {
                MemWord.PCWeb.PcServerBinding bind = new MemWord.PCWeb.PcServerBinding();

                // A null reply counts as failure, and a reply whose Result is not true becomes an
                // exception so the catch below shows its Message and returns false.
                m_UpdateRes = bind.CheckSoftUpdate(m_ver);

                if (m_UpdateRes == null)
                {
                    return false;
                }

                if (m_UpdateRes.Result != true)
                {
                    throw new Exception("发生错误，错误信息：" + m_UpdateRes.Message);
                }
            }
            catch (Exception ce)
            {
                MessageBox.Show(ce.Message);
                return false;
            }

            return true;
        }

        private bool DownUpdate()
        {
            try
            {
                Http.CHttp httpData = new Http.CHttp();
                httpData.DownStatus += new DownStatusEventHandler(this.HttpDownStatusEvent);
                char[] ch = new char[]{'/'};
                // The saved file name is the last '/'-separated segment of downurl, e.g. a URL
                // ending in "/files/setup.exe" gives "setup.exe" under m_tempPath.
                string[] strArray = m_UpdateRes.downurl.Split(ch);
                m_downFileName = strArray[strArray.Length - 1];

                m_downFilePath = m_tempPath + m_downFileName;

                // Any non-zero return code or any exception is treated as a failed download.
                int iRet = httpData.HttpGetData(m_UpdateRes.downurl, m_downFilePath);
                if (iRet != 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private delegate void DownStatusShow(DownStatusEvent e);
        /// <summary>
        /// Forwards each progress event to HttpDownStatusEvent2 through Invoke so the bar and label
        /// change on the UI thread.
        /// </summary>
        public void HttpDownStatusEvent(object sender, DownStatusEvent e)
        {
            DownStatusShow showstatus = new DownStatusShow(HttpDownStatusEvent2);
            Invoke(showstatus, e);
        }

        public void HttpDownStatusEvent2(DownStatusEvent e)
        {
            // Byte counts are divided by 1024 so the bar works in kilobytes, e.g. a total of
            // 2,560,000 gives Maximum 2500 and position 1,024,000 gives Value 1000.
            int iTotal = (int)e.m_TotalByte / 1024;
            proBar.Maximum = iTotal;
            int iCurrent = (int)e.m_CurrentPos / 1024;
            // Value is set only while strictly below Maximum, which keeps it inside the bar's
            // range.
            if (iCurrent < iTotal)
            { 
                proBar.Value = iCurrent;
            }
            // Completion is tested on the raw byte counts, not the scaled kilobyte values.
            if (e.m_CurrentPos == e.m_TotalByte)
            {
                updateResult.Text = String.Format("下载成功");
                m_downSucceed = true;
            }
        }

        private bool IsExe()
        {
            // Compares the last four characters case-sensitively, so "setup.exe" counts but
            // "SETUP.EXE" does not; a name shorter than four characters makes Substring throw.
            string zhui = m_downFileName.Substring(m_downFileName.Length - 4);
            if (zhui == ".exe")
                return true;

            return false;
        }

        private bool UnZip()
        {
            try
            {
                
                SevenZip.SevenZipExtractor unzip = new SevenZip.SevenZipExtractor(m_downFilePath);
                // Extracts over the files in the current directory; the archive is deleted only
                // after extraction succeeded, and any exception is shown and yields false.
                unzip.ExtractArchive(Environment.CurrentDirectory);

                File.Delete(m_downFilePath);

                return true;
            }
            catch (Exception ext)
            {
                MessageBox.Show(ext.Message);
            }
            return false;
        }

        private void RegisterFonts()
        {
            try
            {
                // Reads the per-user Fonts folder path from the Shell Folders key.
                Microsoft.Win32.RegistryKey rootKey = OpenRegistryPath(Microsoft.Win32.Registry.CurrentUser, "\\software\\microsoft\\windows\\currentversion\\explorer\\shell folders");
                object dd = rootKey.GetValue("Fonts");
                string fontPath = dd.ToString();

                string[] files = Directory.GetFiles(Environment.CurrentDirectory);

                foreach (string file in files)
                {
                    string fontName = file.Substring(file.LastIndexOf("\\") + 1);
                    string precolor = file.Substring(file.LastIndexOf(".") + 1);
                    // An extension counts when it is found inside ".ttf" ignoring case, so "ttf"
                    // and "TTF" both match.
                    if (".ttf".IndexOf(file.Substring(file.LastIndexOf(".") + 1), StringComparison.CurrentCultureIgnoreCase) > -1)
                    {
                        // Without the overwrite flag, an existing target file throws, which ends
                        // the loop through the empty catch.
                        File.Copy(file, fontPath + "\\" + fontName);
                    }
                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens a backslash-separated path one subkey at a time: the leading backslash is dropped
        /// and one is appended, e.g. "\a\b" becomes "a\b\" and opens a, then b. A missing subkey
        /// makes OpenSubKey return null, so the next step throws, or null is returned if it was the
        /// last.
        /// </summary>
        private Microsoft.Win32.RegistryKey OpenRegistryPath(Microsoft.Win32.RegistryKey root, string s)
        {
            s = s.Remove(0, 1) + "\\";
            while (s.IndexOf("\\") != -1)
            {
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("\\")));
                s = s.Remove(0, s.IndexOf("\\") + 1);
            }
            return root;
        }
    }
}
