using System.Security.Cryptography;
using System.Text;

namespace lanvaFen
{
    /// <summary>
    /// Einweg-Prüfsummen, z. B. um ein Passwort im Protokoll kenntlich zu machen, ohne es zu zeigen.
    /// </summary>
    public static class HashFactory
    {
        /// <summary>SHA-256 des Textes (UTF-8) als Hexadezimaltext; leer bei null.</summary>
        public static string GetHash(string cText)
        {
            if (cText == null)
                return "";
            using (SHA256 oSha = SHA256.Create())
            {
                var oHex = new StringBuilder();
                foreach (byte b in oSha.ComputeHash(Encoding.UTF8.GetBytes(cText)))
                    oHex.Append(b.ToString("x2"));
                return oHex.ToString();
            }
        }
    }
}
