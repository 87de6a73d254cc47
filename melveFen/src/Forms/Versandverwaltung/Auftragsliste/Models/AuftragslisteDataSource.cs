using System.Collections.Generic;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Auftragsliste.Models;

/// <summary>
/// The shipping window's order list (in no file of the first commit; written from the window's uses): the orders of its
/// filter's warehouse and smart pick list.
/// </summary>
public class AuftragslisteDataSource : VerwaltungPositionDataSourceBase<Auftrag, AuftragFilter>
{
    private readonly AuftragRepository _repository = new();

    public AuftragslisteDataSource() : base(new AuftragFilter())
    {
    }

    protected override IEnumerable<Auftrag> GetDataInternal(CancellationToken cancellationToken)
    {
        return _repository.FindAll(Filter, cancellationToken);
    }
}
