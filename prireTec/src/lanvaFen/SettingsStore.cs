using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace lanvaFen
{
    /// <summary>
    /// Einstellungen in einer Datei je Bereich (Zeilen "Name=Wert") im Anwendungsdatenordner des Benutzers.
    /// </summary>
    public static class SettingsStore
    {
        private static string Datei(NodePath eBereich)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "lanvaFen", eBereich + ".settings");
        }

        private static Dictionary<string, string> Lies(NodePath eBereich)
        {
            string cDatei = Datei(eBereich);
            if (!File.Exists(cDatei))
                return new Dictionary<string, string>();
            return File.ReadAllLines(cDatei).Where(z => z.Contains("="))
                .Select(z => z.Split(new[] { '=' }, 2))
                .GroupBy(t => t[0]).ToDictionary(g => g.Key, g => g.Last()[1]);
        }

        /// <summary>Der Wert unter dem Namen; leer, wenn es ihn nicht gibt.</summary>
        public static string Read(string cName, NodePath eBereich)
        {
            string cWert;
            return Lies(eBereich).TryGetValue(cName, out cWert) ? cWert : "";
        }

        /// <summary>Alle Werte des Bereichs nach Name.</summary>
        public static Dictionary<string, string> ReadAll(NodePath eBereich)
        {
            return Lies(eBereich);
        }

        /// <summary>Löscht alle Werte des Bereichs.</summary>
        public static void ClearAll(NodePath eBereich)
        {
            File.Delete(Datei(eBereich));
        }

        /// <summary>Speichert den Wert unter dem Namen.</summary>
        public static void Write(string cName, string cWert, NodePath eBereich)
        {
            Dictionary<string, string> dWerte = Lies(eBereich);
            dWerte[cName] = (cWert ?? "").Replace("\r", "").Replace("\n", "");
            string cDatei = Datei(eBereich);
            Directory.CreateDirectory(Path.GetDirectoryName(cDatei));
            File.WriteAllLines(cDatei, dWerte.Select(w => w.Key + "=" + w.Value));
        }
    }
}
