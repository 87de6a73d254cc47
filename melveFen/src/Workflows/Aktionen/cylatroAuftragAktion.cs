using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using cyteVo;
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.evneRellogBase;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// An action that runs on an order: it reads the order (tBestellung) behind the object whose event started the
/// workflow.
/// </summary>
[DataContract]
public abstract class cylatroAuftragAktion : cylatroAktion
{
    /// <summary>
    /// The order with the object's key, or null when the object is none or no order has that key.
    /// </summary>
    protected cylatroBestellung GetAuftrag(IDispatchableObjekt input)
    {
        if (input == null || input.BrowsePK <= 0)
        {
            return null;
        }

        var auftrag = new cylatroBestellung();
        return auftrag.fillFromDB(input.BrowsePK) ? auftrag : null;
    }

    /// <summary>
    /// The order behind the object as the sales core edits it, or null when the object is none or no order has its key.
    /// </summary>
    protected IAuftragModel GetAuftragModel(IDispatchableObjekt input, IVerkaufAuftragService auftragService)
    {
        return input == null || input.BrowsePK <= 0 ? null : auftragService.Load(new VerkaufAuftragKey(input.BrowsePK));
    }

    /// <summary>
    /// The key of the order behind the object: of the order given where it was read already, else of the one read here;
    /// fails the action where there is none.
    /// </summary>
    protected AuftragKey GetAuftragKey(IDispatchableObjekt input, cylatroBestellung auftrag)
    {
        auftrag ??= GetAuftrag(input);
        if (auftrag == null)
        {
            throw new WorkflowException("Kein Auftrag gefunden.", input?.BrowsePK ?? 0, WorkflowAktion?.kWorkflowAktion ?? 0, nameof(GetAuftragKey));
        }

        return new AuftragKey(auftrag.kBestellung);
    }

    /// <summary>Logs what the service did; a service that failed fails the action with its message.</summary>
    protected void AktionAusfuehrenResult(IWorkflowLogger logger, IDispatchableObjekt input, WorkflowServiceResult result)
    {
        logger.Log(result.Success ? LogLevel.Info : LogLevel.Error, result.Message, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
        if (!result.Success)
        {
            throw new WorkflowException(result.Message, input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof(AktionAusfuehrenResult));
        }
    }
}
