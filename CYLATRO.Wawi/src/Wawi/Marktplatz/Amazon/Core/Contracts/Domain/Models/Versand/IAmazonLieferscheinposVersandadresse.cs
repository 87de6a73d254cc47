namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Versand
{
    /// <summary>
    /// The ship-from address that a shipment confirmation to Amazon reports for one position of a delivery note.
    /// </summary>
    public interface IAmazonLieferscheinposVersandadresse
    {
        string Name { get; }

        string Line1 { get; }

        string Line2 { get; }

        string Line3 { get; }

        string City { get; }

        string County { get; }

        string StateOrRegion { get; }

        string Postalcode { get; }

        string Countrycode { get; }
    }
}
