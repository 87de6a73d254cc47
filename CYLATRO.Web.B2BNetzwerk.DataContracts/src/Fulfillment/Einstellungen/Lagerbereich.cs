namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A warehouse area (tWMSLagerBereich) offered to a storage cost rule: its key and short code; the empty one stands for none.
    /// </summary>
    public class Lagerbereich
    {
        public static readonly Lagerbereich EmptyLagerbereich = new Lagerbereich(0, string.Empty);

        public Lagerbereich(int value, string name)
        {
            Value = value;
            Name = name;
        }

        public int Value { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
