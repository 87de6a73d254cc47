using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Entities.AuftragLöschen;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// Deletes orders in the shop that the user deleted by hand in the Wawi: one document &lt;loesche_bestellungen&gt; with a
/// &lt;tbestellung kBestellung/&gt; an order (the element and key under which the shop sync reads a shop's orders) to the
/// shop's script DeleteOrders.
/// </summary>
public class DbeSAufträgeManuellLoeschenQueue : DbeSQueue
{
    private readonly List<DbeSAuftragLoeschenEntity> _entities;

    public DbeSAufträgeManuellLoeschenQueue(DbeSContext context, List<DbeSAuftragLoeschenEntity> entities)
        : base(context, new DbeSSyncStep(SyncStepType.Order, SyncStepMode.DELETE))
    {
        _entities = entities;
        GetAllSyncSteps().Single().StepInformation.TotalDeleteItems = entities.Count;
    }

    public override Task RunStepAsync(ISyncStep step, CancellationToken cancellationToken)
    {
        if (_entities.Count > 0)
        {
            Senden("DeleteOrders", new XElement("loesche_bestellungen", _entities.Select(item => new XElement("tbestellung", new XAttribute("kBestellung", item.BestellungId)))));
            Context.Logger.Information($"{_entities.Count} Bestellungen im Shop gelöscht.");
        }

        step.StepInformation.ProcessedDeleteItems = _entities.Count;
        return Task.CompletedTask;
    }
}
