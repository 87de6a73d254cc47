using System.Collections.Generic;
using System.Linq;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// The fields an evaluation can be grouped (its rows) or fanned out (its series) by.
    /// </summary>
    public static class BaukastenAuswaehlbareFelder
    {
        public static BausteinAuswahlFeld Keine { get; } = new BausteinAuswahlFeld(Gruppierungsspalte.Keine, "Keine");

        public static BausteinAuswahlFeld Tag { get; } = new BausteinAuswahlFeld(Gruppierungsspalte.Tag, "Tag");

        public static BausteinAuswahlFeld Monat { get; } = new BausteinAuswahlFeld(Gruppierungsspalte.Monat, "Monat");

        public static BausteinAuswahlFeld Jahr { get; } = new BausteinAuswahlFeld(Gruppierungsspalte.Jahr, "Jahr");

        public static BausteinAuswahlFeld Firma { get; } = new BausteinAuswahlFeld(Gruppierungsspalte.Firma, "Firma");

        public static BausteinAuswahlFeld StandardGruppierungBausteinAuswahl => Monat;

        public static BausteinAuswahlFeld StandardAuffaecherungBausteinAuswahl => Keine;

        /// <summary>What the rows can be grouped by.</summary>
        public static List<BausteinAuswahlFeld> Gruppierungen => new List<BausteinAuswahlFeld> { Tag, Monat, Jahr, Firma };

        /// <summary>What the series can be formed by: none (one series), or a field.</summary>
        public static List<BausteinAuswahlFeld> Auffaecherungen => new List<BausteinAuswahlFeld> { Keine, Tag, Monat, Jahr, Firma };

        /// <summary>The field of the column (Gruppierungsspalte), the standard grouping where none matches.</summary>
        public static BausteinAuswahlFeld Finde(Gruppierungsspalte spalte)
        {
            return Auffaecherungen.FirstOrDefault(feld => feld.Gruppierungsspalte == spalte) ?? StandardGruppierungBausteinAuswahl;
        }
    }
}
