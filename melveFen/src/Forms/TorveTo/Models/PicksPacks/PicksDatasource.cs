/*
 * Supplies PicksItem rows and their count for one order key given at construction, following the
 * same pattern as PacksDatasource. InitFilter builds a PicksFilter from that key, and GetData and
 * GetCount both query TorveToRepository with it.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.TorveTo.PicksPacks;
using prireTec.DbaLayer.TorveTo.Repository;

namespace melveFen.Forms.TorveTo.Models.PicksPacks
{
    public class PicksDatasource : FulfillmentDatasource<PicksItem, PicksFilter>
    {
        readonly int _kBestellung;

        public PicksDatasource(int kBestellung)
        {
            _kBestellung = kBestellung;
        }

        /// <inheritdoc />
        public override IEnumerable<PicksItem> GetData()
        {
            // ToList builds the PicksItem wrappers once, rather than again on each enumeration.
            return TorveToRepository.Instance.FindAllPickItems(Filter)
                .Select(item => new PicksItem(item)).ToList();
        }

        /// <inheritdoc />
        public override int GetCount()
        {
            return TorveToRepository.Instance.PicksCount(Filter);
        }

        /// <inheritdoc />
        public override void InitFilter()
        {
            Filter = new PicksFilter(_kBestellung);
        }
    }
}
