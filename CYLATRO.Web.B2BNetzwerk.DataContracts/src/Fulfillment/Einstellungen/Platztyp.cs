namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A bin type (tWarenLagerPlatzTyp) offered to a storage cost rule: its key and name; the empty one stands for none.
    /// </summary>
    public class Platztyp
    {
        public static readonly Platztyp EmptyPlatztyp = new Platztyp(0, string.Empty);

        public Platztyp(int value, string name)
        {
            Value = value;
            Name = name;
        }

        public int Value { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
