/*
 * Declares P/Invoke entry points for RSA routines in openssl32.dll and wraps one of them so a
 * string can be encrypted with a PEM-named key.
 */
using System.Text;
using System.Runtime.InteropServices ;

namespace COpenssl
{
    public class Openssl
    {
        [DllImport("openssl32.dll")]
        public static extern int RsaPublicEncrypt(string szPemName, string szData, int nDataLen, StringBuilder szEnData, ref int nEnDataLen);
        [DllImport("openssl32.dll")]
        public static extern int RsaPublicDecrypt(string szPemName, string szEnData, int nEnDataLen, StringBuilder szData, ref int nDataLen);

        [DllImport("openssl32.dll")]
        public static extern int RsaPublicEncryptX(string szPemName, string szData, int nDataLen, StringBuilder szEnData, ref int nEnDataLen);

        public string RsaPubEncryptX(string strPemName, string strData)
        {
            // The native call writes into this 260-character buffer.
            StringBuilder strEnData = new StringBuilder(260);
            int nEnDataLen = 0;
            // The length passed is the string's byte count under Encoding.Default, not its
            // character count.
            int j = RsaPublicEncryptX(strPemName, strData, Encoding.Default.GetByteCount(strData), strEnData, ref nEnDataLen);
            // A result of zero gives the buffer text; any other result gives an empty string.
            if (j == 0)
            {
                return strEnData.ToString();
            }
            return "";
        }
    }
}
