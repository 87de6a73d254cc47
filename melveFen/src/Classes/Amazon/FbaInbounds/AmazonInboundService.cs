using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Umlagerung;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Umlagerung;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// Amazon's values of who labels and who prepares an FBA transfer's articles ("SELLER", "AMAZON"), as the inbound
    /// shipment requests of the transfer editor send them; an owner that is not set (no value) sends none, and Amazon's
    /// default applies.
    /// </summary>
    public class AmazonInboundService : IAmazonInboundService
    {
        public string GetLabelOwnerValue(UmlagerungLabelOwnerType labelOwner)
        {
            return labelOwner switch
            {
                UmlagerungLabelOwnerType.Seller => "SELLER",
                UmlagerungLabelOwnerType.Amazon => "AMAZON",
                _ => null
            };
        }

        public string GetPrepOwnerValue(UmlagerungPrepOwnerType prepOwner)
        {
            return prepOwner switch
            {
                UmlagerungPrepOwnerType.Seller => "SELLER",
                UmlagerungPrepOwnerType.Amazon => "AMAZON",
                _ => null
            };
        }
    }
}
