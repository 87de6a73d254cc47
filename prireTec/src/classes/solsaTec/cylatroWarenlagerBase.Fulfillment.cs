namespace prireTec.classes.solsaTec
{
    public partial class cylatroWarenlagerBase
    {
        /// <summary>
        /// Die Arten der Fulfillment-Lager, wie <c>nFulfillment</c> sie hält (001 UmlagerungProxy vergleicht die Spalte damit).
        /// </summary>
        public static class FulfillmentTyp
        {
            /// <summary>Kein Fulfillment: ein Lager, das selbst ausliefert (nFulfillment 0, wie die Lagerart es liest, <see cref="cylatroWarenlager.GetWarenLagerTyp"/>).</summary>
            public const int Inaktiv = 0;
        }
    }
}
