// Part of the stand-in for the product's web service (see PcWebServer.cs), which can't be had.
using System;
using System.IO;

namespace PcWeb
{
    static class Program
    {
        /// <summary>pcweb.exe [port]: serves on http://localhost:port/ (8731 by default) until stopped.</summary>
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8731";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            PcWebServer server = new PcWebServer("http://localhost:" + port + "/", Path.Combine(dir, "pcweb.xml"), Path.Combine(dir, "files"));
            server.Start();
            Console.WriteLine("pcweb stand-in listening on http://localhost:" + port + "/");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
