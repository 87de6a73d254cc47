using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders
{
    /// <summary>
    /// The customer groups that the take-over of Amazon orders gives its customers.
    /// </summary>
    public interface IAmazonKundengruppenService
    {
        /// <summary>The customer group of business (B2B) buyers of the marketplace and account; a new key where none is set.</summary>
        KundenGruppeKey GetB2BKundengruppe(PlattformKey plattform, AmazonUserKey amazonUser);
    }
}
