/*
 * Holds one customer delete step whose total is the number of ids. Running it sends all ids to the
 * shop in one document and then marks every one as processed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// Deletes new customers in the shop: one document &lt;loesche_kunden&gt; with a &lt;tkunde kKunde/&gt; a customer to the
/// shop's script DeleteCustomers.
/// </summary>
public class DbeSKundenLoeschenQueue : DbeSQueue
{
    private readonly List<int> _inetKundeIds;

    public DbeSKundenLoeschenQueue(DbeSContext context, List<int> inetKundeIds)
        : base(context, new DbeSSyncStep(SyncStepType.Customer, SyncStepMode.DELETE))
    {
        _inetKundeIds = inetKundeIds;
        // Single() holds because this constructor hands the base exactly one step.
        GetAllSyncSteps().Single().StepInformation.TotalDeleteItems = inetKundeIds.Count;
    }

    public override Task RunStepAsync(ISyncStep step, CancellationToken cancellationToken)
    {
        if (_inetKundeIds.Count > 0)
        {
            Senden("DeleteCustomers", new XElement("loesche_kunden", _inetKundeIds.Select(id => new XElement("tkunde", new XAttribute("kKunde", id)))));
            Context.Logger.Information($"{_inetKundeIds.Count} Kunden im Shop gelöscht.");
        }

        // This runs for an empty list too, giving 0 of 0. If Senden throws, this line is never
        // reached.
        step.StepInformation.ProcessedDeleteItems = _inetKundeIds.Count;
        return Task.CompletedTask;
    }
}
