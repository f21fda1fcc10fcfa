using System;
using COpenssl;

namespace COpensslExample
{
    /// <summary>
    /// Encrypts one line read from standard input with the PEM public key named on the command
    /// line and prints the ciphertext (Base64).
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: COpensslExample.exe public.pem < text");
                return 2;
            }
            string text = Console.ReadLine() ?? "";
            string cipher = new Openssl().RsaPubEncryptX(args[0], text);
            Console.WriteLine(cipher);
            return cipher == "" ? 1 : 0;
        }
    }
}
