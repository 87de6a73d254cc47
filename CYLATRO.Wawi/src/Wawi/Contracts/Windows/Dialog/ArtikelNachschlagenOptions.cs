using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelSelector;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// How the article lookup starts: the text it searches for first.
    /// </summary>
    public class ArtikelNachschlagenOptions
    {
        public ArtikelNachschlagenOptions(string suchbegriff)
        {
            Suchbegriff = suchbegriff;
        }

        /// <summary>The lookup of a transfer: its warehouses, the text it searches for first, and whether it searches at once.</summary>
        public ArtikelNachschlagenOptions(UmlagerungsOptions umlagerung, string suchbegriff, bool sucheSofort)
            : this(suchbegriff)
        {
            Umlagerung = umlagerung;
            SucheSofort = sucheSofort;
        }

        public string Suchbegriff { get; }

        /// <summary>The warehouses of the transfer; none outside a transfer.</summary>
        public UmlagerungsOptions Umlagerung { get; }

        public bool SucheSofort { get; }
    }
}
