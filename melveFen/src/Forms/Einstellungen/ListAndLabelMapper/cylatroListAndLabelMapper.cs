using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace melveFen.Forms.Einstellungen.ListAndLabelMapper
{
    /// <summary>
    /// Benennt die Variablen einer List &amp; Label-Vorlage (.lst) nach einer Variablen-Datei um (not in the first commit,
    /// written from the mapper window that calls it). Each line of the variable file (CSV, ';') reads
    /// <c>Vorgangsart;alter Name;neuer Name</c> (a layout chosen here: no file gives it); the lines of the template's
    /// kind of operation apply, and each old name standing as a whole variable name in the template is replaced. The
    /// template is written back in its own encoding.
    /// </summary>
    public static class cylatroListAndLabelMapper
    {
        public static void startMapping(string cVariablenDatei, string cVorlage, string cVorgangsart)
        {
            var aZuordnungen = File.ReadAllLines(cVariablenDatei, Encoding.Default)
                .Select(cZeile => cZeile.Split(';'))
                .Where(aFelder => aFelder.Length >= 3 && aFelder[1].Trim().Length > 0
                                  && string.Equals(aFelder[0].Trim(), cVorgangsart, StringComparison.OrdinalIgnoreCase))
                .ToList();

            string cInhalt;
            Encoding oEncoding;
            using (var reader = new StreamReader(cVorlage, Encoding.Default, true))
            {
                cInhalt = reader.ReadToEnd();
                oEncoding = reader.CurrentEncoding;
            }

            foreach (var aFelder in aZuordnungen)
            {
                // A name counts only as a whole: "Kunde.Name" is not touched inside "Kunde.Name2" or "Lief.Kunde.Name".
                cInhalt = Regex.Replace(cInhalt, @"(?<![\w.])" + Regex.Escape(aFelder[1].Trim()) + @"(?![\w.])", aFelder[2].Trim().Replace("$", "$$"));
            }

            File.WriteAllText(cVorlage, cInhalt, oEncoding);
        }
    }
}
