namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Anschrift des Kunden als Adresse, wie die manuelle Lieferantenbestellung sie als Lieferadresse anbietet.
    /// </summary>
    public partial class cylatroKunde
    {
        /// <summary>Die Anschrift des Kunden (seine Werte) als Adresse.</summary>
        public cylatroAdresse AdresseAlsCylatroAdresse
        {
            get
            {
                var oAdresse = new cylatroAdresse();
                oAdresse.fillFromCylatroObject(this);
                return oAdresse;
            }
        }
    }
}
