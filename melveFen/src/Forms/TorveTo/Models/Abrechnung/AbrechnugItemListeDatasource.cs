/*
 * Supplies a list view with billing items: InitFilter installs a fresh AbrechnungFilter, GetData
 * wraps each repository row in an AbrechnungItem and materializes the list, and GetCount asks the
 * repository for a total under that same Filter.
 */
using prireTec.BusinessLayer.TorveTo.Abrechnung;
using prireTec.DbaLayer.TorveTo.Entity;
using prireTec.DbaLayer.TorveTo.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.TorveTo.Models.Abrechnung;

public class AbrechnugItemListeDatasource : FulfillmentDatasource<AbrechnungItem, AbrechnungFilter>
{
    public override void InitFilter()
    {
        Filter = new AbrechnungFilter();
    }

    public override IEnumerable<AbrechnungItem> GetData()
    {
        return TorveToRepository.Instance.FindAllAbrechnungItems(Filter)
            .Select(logItem => new AbrechnungItem(logItem)).ToList();
    }

    public override int GetCount()
    {
        return TorveToRepository.Instance.AbrechnungItemCount(Filter);
    }
}
