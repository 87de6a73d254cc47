using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Umlagerung;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Umlagerung
{
    /// <summary>
    /// Amazon's values of an FBA transfer position's label and prep owner, as an inbound shipment request takes them.
    /// </summary>
    public interface IAmazonInboundService
    {
        string GetLabelOwnerValue(UmlagerungLabelOwnerType labelOwner);

        string GetPrepOwnerValue(UmlagerungPrepOwnerType prepOwner);
    }
}
