using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Artikeldetails.Lieferantenzuordnung
{
    /// <summary>
    /// Die Zuordnung eines Artikels zu einem Lieferanten über ihre Zeile in tLiefArtikel.
    /// </summary>
    public class LiefArtikel : ILiefArtikel
    {
        public LiefArtikel(cylatroLiefartikel datensatz)
        {
            Datensatz = datensatz;
        }

        /// <summary>Die Zeile in tLiefArtikel mit Lieferant, Preisen und Lieferzeit.</summary>
        public cylatroLiefartikel Datensatz { get; }

        public string LiefArtNr
        {
            get => Datensatz.cLiefArtNr;
            set => Datensatz.cLiefArtNr = value;
        }

        public string Name
        {
            get => Datensatz.cName;
            set => Datensatz.cName = value;
        }
    }
}
