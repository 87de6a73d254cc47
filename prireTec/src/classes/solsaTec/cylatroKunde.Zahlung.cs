namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die SEPA-Angaben eines Auftrags am Kunden lesen (001 SepaService).
    /// </summary>
    public partial class cylatroKunde
    {
        /// <summary>Die Bankverbindungen des Kunden, wie <see cref="cylatroLieferant.Banken"/> die des Lieferanten.</summary>
        public cylatroKontodatenList Banken => cylatroKontodatenList.FindByKunde(kKunde);
    }
}
