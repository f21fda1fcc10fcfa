// Stand-in for the product's full installer, a host program that is not rebuilt here. It only
// records the arguments it was started with, one line per start, in <its name>.log beside it.
using System;
using System.IO;
using System.Reflection;

namespace MemWordSetup
{
    static class Program
    {
        static void Main(string[] args)
        {
            string exe = Assembly.GetExecutingAssembly().Location;
            File.AppendAllText(Path.ChangeExtension(exe, ".log"), string.Join(" ", args) + Environment.NewLine);
        }
    }
}
