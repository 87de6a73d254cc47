namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// How a storage cost rule reckons its quantity, offered to the rule: its number and name; the empty one stands for none.
    /// </summary>
    public class BerechnungType
    {
        public static readonly BerechnungType EmptyLagerbereich = new BerechnungType(0, string.Empty);

        public BerechnungType(int value, string name)
        {
            Value = value;
            Name = name;
        }

        public int Value { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
