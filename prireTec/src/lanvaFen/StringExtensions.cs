using System;
using System.Security.Cryptography;
using System.Text;

namespace lanvaFen
{
    /// <summary>
    /// Erweiterungen für Texte.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Eine 32-Bit-Prüfsumme des Textes, die in jedem Lauf und auf jedem Rechner gleich ist (die ersten vier Bytes des
        /// SHA-256 über UTF-8), z. B. als gespeicherte Kennung einer Listenansicht; anders als <see cref="string.GetHashCode"/>.
        /// </summary>
        public static int GetHash32(this string cText)
        {
            using (SHA256 oSha = SHA256.Create())
            {
                return BitConverter.ToInt32(oSha.ComputeHash(Encoding.UTF8.GetBytes(cText ?? "")), 0);
            }
        }
    }
}
