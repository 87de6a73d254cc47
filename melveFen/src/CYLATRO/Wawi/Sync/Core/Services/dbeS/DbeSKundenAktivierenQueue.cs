using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Kunde;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// Activates new customers in the shop, each in its customer group: one document &lt;aktiviere_kunden&gt; with a
/// &lt;tkunde kKunde kKundenGruppe/&gt; a customer (the form in which the marketplace window's shop actions hand them to a
/// connector shop) to the shop's script ActivateCustomers.
/// </summary>
public class DbeSKundenAktivierenQueue : DbeSQueue
{
    private readonly List<DbeSKundeAktivierenEntity> _entities;

    public DbeSKundenAktivierenQueue(DbeSContext context, List<DbeSKundeAktivierenEntity> entities)
        : base(context, new DbeSSyncStep(SyncStepType.Customer, SyncStepMode.GESENDET))
    {
        _entities = entities;
        GetAllSyncSteps().Single().StepInformation.TotalSendItems = entities.Count;
    }

    public override Task RunStepAsync(ISyncStep step, CancellationToken cancellationToken)
    {
        if (_entities.Count > 0)
        {
            Senden("ActivateCustomers", new XElement("aktiviere_kunden",
                _entities.Select(item => new XElement("tkunde", new XAttribute("kKunde", item.InetKundeId), new XAttribute("kKundenGruppe", item.KundenGruppeId)))));
            Context.Logger.Information($"{_entities.Count} Kunden im Shop aktiviert.");
        }

        step.StepInformation.ProcessedSendItems = _entities.Count;
        return Task.CompletedTask;
    }
}
