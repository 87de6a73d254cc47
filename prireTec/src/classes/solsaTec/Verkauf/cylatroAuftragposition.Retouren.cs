namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Was der Wert einer Retoure an der Auftragsposition ihrer Lieferscheinposition liest.
    /// </summary>
    public partial class cylatroAuftragposition
    {
        /// <summary>Der Nettopreis einer Einheit, wie <see cref="BruttopreisEinzel"/> ohne den Rabatt.</summary>
        public decimal NettopreisEinzel
        {
            get { return fVkNetto; }
        }
    }
}
