using System.IO;

namespace lanvaFen
{
    /// <summary>
    /// Dateien im Dateisystem.
    /// </summary>
    public static class PathHelper
    {
        /// <summary>
        /// Löscht die Datei <paramref name="cPfad"/>, wenn es sie gibt.
        /// </summary>
        public static void LoescheDatei(string cPfad)
        {
            if (File.Exists(cPfad))
            {
                File.Delete(cPfad);
            }
        }
    }
}
