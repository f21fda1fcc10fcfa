using System;
using System.IO;
using System.Text;
using COpenssl;
using Xunit;

namespace MemWord.Tests
{
    public class OpensslTests
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "openssl-" + Guid.NewGuid().ToString("N"));

        public OpensslTests()
        {
            Directory.CreateDirectory(dir);
            Shell.Run("openssl", "genrsa -out priv.pem 1024", dir);
            Shell.Run("openssl", "rsa -in priv.pem -pubout -out pub.pem", dir);
        }

        [Fact]
        public void RsaPubEncryptX_ciphertext_decrypts_with_the_private_key()
        {
            string cipher = new Openssl().RsaPubEncryptX(Path.Combine(dir, "pub.pem"), "memword user 42");

            File.WriteAllBytes(Path.Combine(dir, "c.bin"), Convert.FromBase64String(cipher));
            Assert.Equal("memword user 42", Shell.Run("openssl", "pkeyutl -decrypt -inkey priv.pem -in c.bin", dir));
        }

        [Fact]
        public void RsaPubEncryptX_with_a_missing_key_file_gives_empty_text()
        {
            Assert.Equal("", new Openssl().RsaPubEncryptX(Path.Combine(dir, "none.pem"), "text"));
        }

        [Fact]
        public void RsaPublicDecrypt_recovers_data_signed_with_the_private_key()
        {
            File.WriteAllText(Path.Combine(dir, "m.txt"), "signed words");
            Shell.Run("openssl", "pkeyutl -sign -inkey priv.pem -in m.txt -out s.bin", dir);
            string signature = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(dir, "s.bin")));
            var data = new StringBuilder(260);
            int len = 0;

            int ret = Openssl.RsaPublicDecrypt(Path.Combine(dir, "pub.pem"), signature, signature.Length, data, ref len);

            Assert.Equal(0, ret);
            Assert.Equal("signed words", data.ToString());
            Assert.Equal(12, len);
        }
    }
}
