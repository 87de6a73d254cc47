namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models
{
    /// <summary>
    /// The invoice number by which a booking entry's document is looked up.
    /// </summary>
    public class AmazonInvoiceNumber
    {
        public AmazonInvoiceNumber(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override string ToString() => Value;
    }
}
