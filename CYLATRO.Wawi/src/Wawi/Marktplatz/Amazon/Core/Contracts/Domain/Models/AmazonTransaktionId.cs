namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models
{
    /// <summary>
    /// The transaction id by which a booking entry's document is looked up where it has no invoice number.
    /// </summary>
    public class AmazonTransaktionId
    {
        public AmazonTransaktionId(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override string ToString() => Value;
    }
}
