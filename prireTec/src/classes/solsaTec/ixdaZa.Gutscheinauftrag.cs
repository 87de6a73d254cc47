namespace prireTec.classes.solsaTec
{
    public partial class ixdaZa
    {
        /// <summary>Der Schlüssel der Zahlungsart (kZahlungsart), wie eine Zahlung ihn übernimmt.</summary>
        public int BrowsePK => kZahlungsart;
    }
}
