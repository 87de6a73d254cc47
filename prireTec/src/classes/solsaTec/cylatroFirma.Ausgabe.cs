namespace prireTec.classes.solsaTec
{
    public partial class cylatroFirma
    {
        /// <summary>Lädt die Firma mit dem Schlüssel.</summary>
        public cylatroFirma(int kFirma)
            : this()
        {
            fillFromDB(kFirma);
        }
    }
}
