using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Module
{
    /// <summary>
    /// A formula of a module's category: what an evaluation computes per group and series, over the module's rows
    /// (<c>Werte.Beleg</c>, the document, and <c>Werte.Wert</c>, the position's value).
    /// </summary>
    public sealed class BausteinStatistikFormel
    {
        public BausteinStatistikFormel(int id, BausteinModulKategorie kategorie, string name, string aggregat, SpaltenDatenTyp datentyp)
        {
            Id = id;
            Kategorie = kategorie;
            Name = name;
            Aggregat = aggregat;
            Datentyp = datentyp;
        }

        /// <summary>The formula's key, which a stored template keeps (tStatistikvorlagenserialisierung.kStatistikAuswertungstyp).</summary>
        public int Id { get; }

        public BausteinModulKategorie Kategorie { get; }

        public BausteinAuswertungsModul Modul => Kategorie.Modul;

        public string Name { get; }

        public string Aggregat { get; }

        public SpaltenDatenTyp Datentyp { get; }
    }
}
