/*
 * Supplies LagerItem rows and their count to the fulfillment base class, both queried through the
 * TorveToRepository singleton with the current Filter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec.BusinessLayer.TorveTo.Lager;
using prireTec.DbaLayer.TorveTo.Repository;

namespace melveFen.Forms.TorveTo.Models.Lager
{
    public class LagerDatasource : FulfillmentDatasource<LagerItem, LagerFilter>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEnumerable<LagerItem> GetData()
        {
            // ToList runs the query right away and returns a finished list of wrapped items.
            return TorveToRepository.Instance.FindAllLagerItems(Filter).Select((logItem) => new LagerItem(logItem)).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetCount()
        {
            return TorveToRepository.Instance.LagerItemCount(Filter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitFilter()
        {
            // Replaces any earlier filter, so later queries use a default LagerFilter.
            Filter = new LagerFilter();
        }
    }
}
