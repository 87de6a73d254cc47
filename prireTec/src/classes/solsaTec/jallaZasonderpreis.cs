namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelSonderpreis: der Sonderpreis eines Artikels (Zeitraum, Bestandsgrenze, aktiv);
    /// seine Preise je Kundengruppe und Shop stehen in tSonderpreise.
    /// </summary>
    public class jallaZasonderpreis : cylatroObject
    {
        public jallaZasonderpreis()
            : base("tArtikelSonderpreis", "kArtikelSonderpreis")
        {
        }

        public int kArtikelSonderpreis
        {
            get { return getInt("kArtikelSonderpreis"); }
            set { set("kArtikelSonderpreis", value); }
        }

        /// <summary>1, wenn der Sonderpreis gilt.</summary>
        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }
    }
}
