namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste
{
    /// <summary>
    /// The kinds of document a transaction's payment is assigned to, as <see cref="ZugeordneterBelegViewModel"/> numbers and
    /// names them.
    /// </summary>
    internal static class BelegTyp
    {
        public const int Bestellung = 0;
        public const int Rechnung = 1;
        public const int StornoGutschrift = 2;
        public const int StornoGutschriftNachRechnung = 3;
        public const int Eingangsrechnung = 4;
    }
}
