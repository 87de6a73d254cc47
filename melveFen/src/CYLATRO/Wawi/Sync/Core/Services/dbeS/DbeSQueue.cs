using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using melveFen.Classes.dbeS;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// The steps of a shop sync run with the shop's sync interface (dbeS): each step sends its request to the shop's script
/// of that name (<see cref="WebSyncXml"/>: the address and login of the shop's record in tShop).
/// </summary>
public abstract class DbeSQueue : ISyncQueue
{
    private readonly List<ISyncStep> _steps;

    protected DbeSQueue(DbeSContext context, params ISyncStep[] steps)
    {
        Context = context;
        _steps = new List<ISyncStep>(steps);
    }

    public DbeSContext Context { get; }

    public IEnumerable<ISyncStep> GetAllSyncSteps() => _steps;

    /// <summary>Loads what the steps are to work on before the run (the queue's steps know theirs when it is built).</summary>
    public virtual void Preload()
    {
    }

    /// <summary>Checks before the run whether the shop may be synced; one that may not throws.</summary>
    public virtual void Validate()
    {
    }

    public abstract Task RunStepAsync(ISyncStep step, CancellationToken cancellationToken);

    /// <summary>Sends the XML document to the shop's script; a refusal or a failed exchange throws.</summary>
    protected void Senden(string skript, XElement xml)
    {
        new WebSyncXml(Context.Shop.kShop).SendeXml(skript, xml);
    }
}
