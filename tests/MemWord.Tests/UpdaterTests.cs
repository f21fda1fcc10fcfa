/*
 * Runs the updater assembly against a freshly restarted web service. Each test gets a new work
 * folder holding a copy of MemWordSetup.exe named MemWordPC.exe, and the current directory points
 * there until Dispose restores it. RunUpdater shows the updater window until it closes and checks
 * that its status label changes only on the UI thread. ProgramStarts polls the log that the copied
 * program writes each time it is launched. The tests cover argument checking, an up-to-date
 * version, a patch that is refused or applied, a full reinstall, a rejected version and CHttp
 * downloads.
 */
extern alias updater;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using updater::Http;
using updater::MemWord_Update;
using Xunit;

namespace MemWord.Tests
{
    public class UpdaterTests : IDisposable
    {
        // The updater's working folder: it unpacks patches here and starts MemWordPC.exe from it.
        // A copy of the installer stand-in, which records its arguments, stands in for MemWordPC.
        readonly string work = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured when the field is initialised, before the constructor changes the current
        /// directory, so Dispose can put it back.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The full installer's log and the downloaded zip are looked for in this folder.
        /// </summary>
        readonly string downloads = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/MemWord6";

        public UpdaterTests()
        {
            // Restarting gives each test the service's data afresh.
            TestServer.Restart();
            Directory.CreateDirectory(work);
            // File.Copy throws if the target exists; the new GUID folder keeps it absent.
            File.Copy(Path.Combine(TestServer.Dir, "files", "MemWordSetup.exe"), Path.Combine(work, "MemWordPC.exe"));
            Environment.CurrentDirectory = work;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>Runs the updater's window until it closes; returns its last status text, which is set on the window's thread alone.</summary>
        static string RunUpdater(string ver)
        {
            // The form is built with the same two arguments the entry point needs: an id and the
            // current version.
            mainForm form = new mainForm("10001", ver);
            Label status = (Label)typeof(mainForm).GetField("updateResult", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            bool offThread = false;
            // TextChanged runs on whichever thread set Text; InvokeRequired is true there only for
            // a thread other than the label's, and |= keeps the flag once it is set.
            status.TextChanged += (sender, e) => offThread |= status.InvokeRequired;
            // Application.Run blocks until the form closes, so the Text read afterwards is the
            // final status.
            Application.Run(form);
            Assert.False(offThread);
            return status.Text;
        }

        /// <summary>The arguments MemWordPC.exe was started with, one line a start.</summary>
        string[] ProgramStarts(int count)
        {
            string log = Path.Combine(work, "MemWordPC.log");
            // Polls up to 100 times at 100 ms, about 10 s, because the launched program writes its
            // log on its own schedule; after a timeout it returns what exists, so the assertion
            // shows the shortfall.
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllLines(log);
        }

        [Fact]
        public void Without_two_arguments_the_updater_refuses_to_start()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // Main is called through reflection with only one argument, and it must refuse
                // with a single message.
                typeof(mainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { "10001" } });
                Assert.Equal(new[] { "非法启动！" }, dialogs.Texts);
            }
        }

        [Fact]
        public void An_up_to_date_version_starts_the_program_unchanged()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // The server's latest version is 6.1.0, so no update is offered, and the program
                // starts once with empty arguments.
                Assert.Equal("当前是最新版本", RunUpdater("6.1.0*"));
                Assert.Empty(dialogs.Texts);
            }
            Assert.Equal(new[] { "" }, ProgramStarts(1));
        }

        [Fact]
        public void A_patch_is_offered_then_refused_or_unpacked_into_the_working_folder()
        {
            // The answers are used in order: the first run's offer is refused with Cancel and the
            // second run's offer is accepted with OK.
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel, DialogResult.OK))
            {
                // After the refusal the status shows the program launching, and no patch file is
                // unpacked.
                Assert.Equal("正在启动软件...", RunUpdater("6.0.0*"));
                Assert.False(File.Exists(Path.Combine(work, "update_6.1.0.txt")));

                RunUpdater("6.0.0*");
                // Index 1 is the second run's offer, quoting both the current and the latest
                // version.
                Assert.Equal("当前版本是：6.0.0，最新版本是：6.1.0，您是否需要更新？", dialogs.Texts[1]);
            }
            // The accepted patch is unpacked into the working folder, and its zip is not left in
            // the downloads folder.
            Assert.Equal("MemWord 6.1.0 patch\n", File.ReadAllText(Path.Combine(work, "update_6.1.0.txt")));
            Assert.False(File.Exists(Path.Combine(downloads, "MemWord_6.1.0.zip")));
            // One start per run: empty arguments after the refusal, and the new version after
            // patching.
            Assert.Equal(new[] { "", "6.1.0" }, ProgramStarts(2));
        }

        [Fact]
        public void An_old_major_version_runs_the_full_installer_silently()
        {
            // The old log is deleted so that the poll below waits only for this run's installer.
            string log = Path.Combine(downloads, "MemWordSetup.log");
            File.Delete(log);
            using (new Dialogs(DialogResult.OK))
            {
                Assert.Equal("准备安装新版本软件，老版本软件即将被卸载", RunUpdater("5.2.0*"));
            }
            for (int i = 0; i < 100 && !File.Exists(log); i++)
            {
                Thread.Sleep(100);
            }
            // The installer gets its silent switches, and MemWordPC is never started.
            Assert.Equal("/VERYSILENT /SP-", File.ReadAllText(log).Trim());
            Assert.False(File.Exists(Path.Combine(work, "MemWordPC.log")));
        }

        [Fact]
        public void A_refused_check_shows_the_service_message_and_starts_the_program()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // The service rejects the version; its error text is shown in a dialog, and the
                // program still starts once.
                Assert.Equal("检查升级失败", RunUpdater("abc*"));
                Assert.Equal(new[] { "发生错误，错误信息：无法识别的版本号：abc" }, dialogs.Texts);
            }
            Assert.Equal(new[] { "" }, ProgramStarts(1));
        }

        [Fact]
        public void A_download_reports_its_progress_and_a_failed_one_returns_non_zero()
        {
            CHttp http = new CHttp();
            long last = 0, total = -1;
            // Each DownStatus event overwrites last and total, so they hold the final report when
            // the download ends.
            http.DownStatus += (sender, e) => { last = e.m_CurrentPos; total = e.m_TotalByte; };
            string file = Path.Combine(work, "setup.exe");

            // A return of 0 means success; the final position must equal both the file's size and
            // the reported total.
            Assert.Equal(0, http.HttpGetData("http://localhost:8732/files/MemWordSetup.exe", file));
            Assert.Equal(new FileInfo(file).Length, last);
            Assert.Equal(last, total);
            // A file the server lacks must give a non-zero return.
            Assert.NotEqual(0, http.HttpGetData("http://localhost:8732/files/none.zip", Path.Combine(work, "none.zip")));
        }
    }
}
