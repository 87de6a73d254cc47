namespace prireTec.classes.Models.Shipping
{
    /// <summary>
    /// Ein Paket einer Retoure (kRmRetoure), für das ein Rücksendeetikett erstellt wird.
    /// </summary>
    public interface IShippingRetourenVersandPaket
    {
        int kRmRetoure { get; }

        bool AmazonPrime { get; }

        bool AmazonPrimeViaDraderio { get; }
    }
}
