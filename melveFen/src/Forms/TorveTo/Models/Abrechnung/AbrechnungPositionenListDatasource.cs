/*
 * Feeds settlement positions to a list: InitFilter sets a default filter, and GetData and GetCount
 * both query the repository singleton with the current Filter, so the rows and the total come from
 * the same criteria.
 */
using prireTec.BusinessLayer.TorveTo.Abrechnung;
using prireTec.DbaLayer.TorveTo.Repository;

namespace melveFen.Forms.TorveTo.Models.Abrechnung;
public class AbrechnungPositionenListDatasource : FulfillmentDatasource<AbrechnungPositionItem, AbrechnungPositionenFilter>
{
    public override void InitFilter()
    {
        Filter = new AbrechnungPositionenFilter(0);
    }

    public override IEnumerable<AbrechnungPositionItem> GetData()
    {
        return TorveToRepository.Instance.FindAllAbrechunAbrechnungPositionenItems(Filter)
                                                       .Select(logItem => new AbrechnungPositionItem(logItem)).ToList();
    }

    public override int GetCount()
    {
        return TorveToRepository.Instance.AbrechnugPositionenItemCount(Filter);
    }
}
