/*
 * Marks a shipment's package as delivered by hand. The input must be a shipment entity or its
 * proxy. The tracking service is then taken from the dependency resolver, and the input's BrowsePK
 * is passed to TryManuallySolvePackage. A wrong input type or an unresolvable service ends in a
 * WorkflowException. The action has no configurable settings.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Models.PropertyProxy.Versand;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.TrackAndTrace.Contracts;

#nullable enable
namespace melveFen.Workflows.Aktionen;

[DataContract]
[DisplayName("Paket als zugestellt markieren")]
public class cylatroAktionPaketStatus : cylatroAktion
{
    public override void AktionAusfuehren(
        IWorkflowLogger? logger,
        IDispatchableObjekt? input,
        CancellationToken cancellationToken)
    {
        EnsureValidInput(input);

        // If resolution fails, a WorkflowException is thrown instead of silently skipping the
        // update.
        if (this.GetDependencyResolver().TryGetInstance<ITrackingService>(out var trackingService))
        {
            trackingService.TryManuallySolvePackage(input!.BrowsePK);
        }
        else
        {
            throw new WorkflowException("Could not resolve 'ITrackingService'", nameof(AktionAusfuehren));
        }
    }

    private void EnsureValidInput(IDispatchableObjekt? input)
    {
        // Null matches neither case and reaches the default branch, which is why the later
        // BrowsePK access can assume a non-null input.
        switch (input)
        {
            case cylatroVersand:
            case VersandProxy:
                return;
            default:
                throw new WorkflowException("Invalid input for cylatroAktionPaketStatus", nameof(EnsureValidInput));
        }
    }

    public override string ToString()
    {
        return "Paket als zugestellt markieren.";
    }
}
