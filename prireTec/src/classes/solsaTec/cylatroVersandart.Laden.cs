namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        public cylatroVersandart()
        {
        }

        /// <summary>Lädt die Versandart mit dem Schlüssel.</summary>
        public cylatroVersandart(int kVersandArt)
        {
            fillFromDB(kVersandArt);
        }
    }
}
