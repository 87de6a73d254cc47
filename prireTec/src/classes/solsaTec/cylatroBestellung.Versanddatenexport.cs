namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        /// <summary>Die Summen des Auftrags (tBestellungEckdaten).</summary>
        public cylatroBestellungeckdaten BestellungEckdaten => new cylatroBestellungeckdaten(kBestellung);

        /// <summary>Die Lieferadresse des Auftrags (leer, wenn er keine hat); gesetzt wird ihr Schlüssel.</summary>
        public cylatroLieferadresse Lieferadresse
        {
            get
            {
                var oLieferadresse = new cylatroLieferadresse();
                if (kLieferAdresse > 0)
                    oLieferadresse.fillFromDB(kLieferAdresse);
                return oLieferadresse;
            }
            set { kLieferAdresse = value.kLieferAdresse; }
        }

        /// <summary>Die Währung des Auftrags.</summary>
        public string cWaehrung
        {
            get { return get("cWaehrung", true); }
            set { set("cWaehrung", value); }
        }
    }
}
