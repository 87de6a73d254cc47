using System.Collections.Generic;
using System.Linq;
using System.Threading;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models
{
    /// <summary>
    /// The positions of the chosen fulfilment order (in no file of the first commit; written from the window's selection handler,
    /// which sets the filter's order): the positions of the delivery note that the order sends, as the delivery note list shows them.
    /// </summary>
    public class FulfillmentauftragspositionslisteDataSource : VerwaltungPositionDataSourceBase<Lieferscheinposition, FulfillmentauftragspositionFilter>
    {
        private readonly LieferscheinpositionRepository _repository = new();

        public FulfillmentauftragspositionslisteDataSource() : base(new FulfillmentauftragspositionFilter())
        {
        }

        protected override IEnumerable<Lieferscheinposition> GetDataInternal(CancellationToken cancellationToken)
        {
            if (Filter.OrderId <= 0)
            {
                return Enumerable.Empty<Lieferscheinposition>();
            }

            var lieferscheinFilter = new LieferscheinpositionFilter { LieferscheinId = new cylatroFulfillmentauftrag(Filter.OrderId).kLieferschein };
            return _repository.FindAll(lieferscheinFilter, cancellationToken).SelectMany(Lieferscheinposition.Create);
        }
    }
}
