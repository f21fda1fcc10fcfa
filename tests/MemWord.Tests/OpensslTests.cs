/*
 * Checks the Openssl wrapper against the openssl command line tool. xUnit builds a new instance
 * for each test, so each test gets its own temp folder and a fresh 1024-bit RSA key pair. Text
 * encrypted with the public key must decrypt with the private key. A missing or oversized key must
 * give an empty string. Data signed with the private key must come back through a public-key
 * decrypt.
 */
using System;
using System.IO;
using System.Text;
using COpenssl;
using Xunit;

namespace MemWord.Tests
{
    public class OpensslTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance's key files stay
        /// apart from those of other runs.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "openssl-" + Guid.NewGuid().ToString("N"));

        public OpensslTests()
        {
            Directory.CreateDirectory(dir);
            // The tool runs inside dir, so the relative names land there; the public key is
            // derived from priv.pem, so this step must come first.
            Shell.Run("openssl", "genrsa -out priv.pem 1024", dir);
            Shell.Run("openssl", "rsa -in priv.pem -pubout -out pub.pem", dir);
        }

        [Fact]
        public void RsaPubEncryptX_ciphertext_decrypts_with_the_private_key()
        {
            // The second text is non-ASCII, so the round trip must keep the text's encoding as
            // well as its bytes.
            foreach (string text in new[] { "memword user 42", "你好世界" })
            {
                string cipher = new Openssl().RsaPubEncryptX(Path.Combine(dir, "pub.pem"), text);

                // The method returns Base64, and pkeyutl reads raw bytes, so the ciphertext is
                // decoded into c.bin, which each pass overwrites.
                File.WriteAllBytes(Path.Combine(dir, "c.bin"), Convert.FromBase64String(cipher));
                Assert.Equal(text, Shell.Run("openssl", "pkeyutl -decrypt -inkey priv.pem -in c.bin", dir));
            }
        }

        [Fact]
        public void RsaPubEncryptX_gives_empty_text_for_a_missing_key_file_or_a_key_too_large_for_its_buffer()
        {
            // The 2048-bit pair is made only here, keeping the shared setup quick.
            Shell.Run("openssl", "genrsa -out priv2048.pem 2048", dir);
            Shell.Run("openssl", "rsa -in priv2048.pem -pubout -out pub2048.pem", dir);

            Assert.Equal("", new Openssl().RsaPubEncryptX(Path.Combine(dir, "none.pem"), "text"));
            Assert.Equal("", new Openssl().RsaPubEncryptX(Path.Combine(dir, "pub2048.pem"), "text"));
        }

        [Fact]
        public void RsaPublicDecrypt_recovers_data_signed_with_the_private_key()
        {
            File.WriteAllText(Path.Combine(dir, "m.txt"), "signed words");
            // With an RSA key and no digest option, pkeyutl -sign pads and signs the raw bytes of
            // m.txt, so a public-key decrypt yields the message itself.
            Shell.Run("openssl", "pkeyutl -sign -inkey priv.pem -in m.txt -out s.bin", dir);
            string signature = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(dir, "s.bin")));
            var data = new StringBuilder(260);
            int len = 0;

            // The Base64 text is passed with its length in characters; len is set through ref to
            // the recovered length, 12 for "signed words".
            int ret = Openssl.RsaPublicDecrypt(Path.Combine(dir, "pub.pem"), signature, signature.Length, data, ref len);

            Assert.Equal(0, ret);
            Assert.Equal("signed words", data.ToString());
            Assert.Equal(12, len);
        }
    }
}
