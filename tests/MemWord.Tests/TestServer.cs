extern alias updater;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using PcWeb;

namespace MemWord.Tests
{
    /// <summary>
    /// The web service stand-in, started afresh from its data on a port of the tests' own, and the
    /// programs' setting pointed at it (under Mono the settings come from the test runner's config).
    /// </summary>
    static class TestServer
    {
        const string Url = "http://localhost:8732/";
        static PcWebServer server;

        public static string Dir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static void Restart()
        {
            if (server != null)
            {
                server.Stop();
            }
            server = new PcWebServer(Url, Path.Combine(Dir, "pcweb.xml"), Path.Combine(Dir, "files"));
            server.Start();
            foreach (Assembly program in new[] { typeof(updater::MemWord_Update.mainForm).Assembly, typeof(MemWord.MainForm).Assembly })
            {
                SettingsBase settings = (SettingsBase)program.GetType("MemWord_Update.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["BeldeTia_PCweb_pcwebService"] = Url + "pcweb.php";
            }
        }
    }
}
