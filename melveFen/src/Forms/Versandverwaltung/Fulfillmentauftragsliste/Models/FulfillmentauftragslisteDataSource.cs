/*
 * Builds list rows by querying the repository with the base class's current filter and turning
 * each result into the form's own Fulfillmentauftrag model.
 */
using prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste;
using prireTec.DbaLayer.Versandverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;

public class FulfillmentauftragslisteDataSource() : VerwaltungDataSourceBase<Fulfillmentauftrag, FulfillmentauftragFilter>(new FulfillmentauftragFilter())
{
	private readonly FulfillmentauftragRepository _repository = new();

	protected override IEnumerable<Fulfillmentauftrag> GetDataInternal(CancellationToken cancellationToken)
	{
		// Select is deferred, so each model is only created when the caller enumerates the
		// returned sequence.
		return _repository
			.FindAll(Filter, cancellationToken)
			.Select(auftrag => new Models.Fulfillmentauftrag(auftrag));
	}
}
