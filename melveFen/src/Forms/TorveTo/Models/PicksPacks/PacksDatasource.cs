/*
 * Supplies PacksItem rows and their count for one supplier key and Versanddatum, both fixed at
 * construction. InitFilter builds the PacksFilter from those two values, and GetData and GetCount
 * both hand that Filter to TorveToRepository, so InitFilter has to run before either query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.TorveTo.PicksPacks;
using prireTec.DbaLayer.TorveTo.Repository;

namespace melveFen.Forms.TorveTo.Models.PicksPacks
{
    public class PacksDatasource : FulfillmentDatasource<PacksItem, PacksFilter>
    {
        readonly int _kLieferant;
        readonly DateTime _versanddatum;

        public PacksDatasource(int kLieferant, DateTime versanddatum)
        {
            _kLieferant = kLieferant;
            _versanddatum = versanddatum;
        }

        /// <inheritdoc />
        public override IEnumerable<PacksItem> GetData()
        {
            // ToList builds every PacksItem wrapper once here, so later enumerations reuse the
            // same objects instead of wrapping the entities again.
            return TorveToRepository.Instance.FindAllPackItems(Filter)
                .Select(item => new PacksItem(item)).ToList();
        }

        /// <inheritdoc />
        public override int GetCount()
        {
            return TorveToRepository.Instance.PacksCount(Filter);
        }

        /// <inheritdoc />
        public override void InitFilter()
        {
            Filter = new PacksFilter(_kLieferant, _versanddatum);
        }
    }
}
