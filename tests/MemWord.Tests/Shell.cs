/*
 * Starts a tool without the shell, with standard output redirected and in workDir or the current
 * folder, and returns everything it printed.
 */
using System.Diagnostics;
using System.IO;

namespace MemWord.Tests
{
    /// <summary>Runs a command line tool and returns what it printed.</summary>
    static class Shell
    {
        public static string Run(string file, string args, string workDir = null)
        {
            var psi = new ProcessStartInfo(file, args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = workDir ?? Directory.GetCurrentDirectory(),
            };
            using (var p = Process.Start(psi))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child
                // while the test waits.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
