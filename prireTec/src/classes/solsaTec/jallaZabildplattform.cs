namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelbildPlattform: ein Bild (tBild) eines Artikels auf einer Plattform an seiner Stelle (nNr).
    /// </summary>
    public class jallaZabildplattform : cylatroObject
    {
        public jallaZabildplattform()
            : base("tArtikelbildPlattform", "kArtikelbildPlattform")
        {
        }

        /// <summary>Der Schlüssel des Bildes in tBild (kBild).</summary>
        public int InterneBildNummer
        {
            get { return getInt("kBild"); }
        }
    }
}
