namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tlieferadresse: die Lieferadresse eines Auftrags.
    /// </summary>
    public partial class cylatroLieferadresse : cylatroObject
    {
        public cylatroLieferadresse()
            : base("tlieferadresse", "kLieferAdresse")
        {
        }

        public int kLieferAdresse
        {
            get { return getInt("kLieferAdresse"); }
            set { set("kLieferAdresse", value); }
        }

        /// <summary>Übernimmt die Anschrift des Warenlagers (Name als Firma, Ansprechpartner, Straße, PLZ, Ort, Land).</summary>
        public void FillFromWarenlager(int kWarenLager)
        {
            var oLager = new cylatroWarenlager(kWarenLager);
            set("cFirma", oLager.cName);
            set("cAnrede", oLager.cAnsprechpartnerAnrede);
            set("cVorname", oLager.cAnsprechpartnerVorname);
            set("cName", oLager.cAnsprechpartnerName);
            set("cStrasse", oLager.cStrasse);
            set("cPLZ", oLager.cPLZ);
            set("cOrt", oLager.cOrt);
            set("cLand", oLager.cLand);
        }
    }
}
