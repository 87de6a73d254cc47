namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Gutschrift einer Retoure an einer Lieferscheinposition liest: ihre Auftragsposition als Stücklistenkopf und
    /// deren Rabatt.
    /// </summary>
    public partial class cylatroLieferscheinpos
    {
        /// <summary>Ob die Auftragsposition der Kopf einer Stückliste ist.</summary>
        public bool IstStückliste => Auftragsposition.IstStückliste;

        /// <summary>Der Anteil des Preises, der nach dem Rabatt der Auftragsposition (fRabatt, in Prozent) bleibt.</summary>
        public decimal RabattFaktor => 1 - Auftragsposition.fRabatt / 100;
    }
}
