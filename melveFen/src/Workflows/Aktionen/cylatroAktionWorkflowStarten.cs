using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Models.PropertyProxy;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using CYLATRO.Framework.Core.Tools.Attributes;
using cyteVo;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// Starts the workflows of a manual event (<see cref="WorkflowEvent"/>) on the reference object that its path
/// (<see cref="NodePath"/>, ending at the object's Bezugsobjekt) names at the object of the event: on the object, or on
/// each object of a list.
/// </summary>
[DisplayName("Workflow starten")]
[Configurator(ConfiguratorType = typeof(cylatroAktionWorkflowStartenKonfigurator))]
[DataContract]
public class cylatroAktionWorkflowStarten : cylatroAktion
{
    [DataMember]
    [Require("Bitte wählen Sie ein Bezugsobjekt aus.")]
    public string NodePath { get; set; }

    [DataMember]
    public int WorkflowEvent { get; set; }

    public override string ErrorMsg => WorkflowEvent <= 0 ? "Bitte wählen Sie ein Ereignis aus." : base.ErrorMsg;

    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);
        var pfad = WorkflowEigenschaftList.FromXml(NodePath);
        var bezugsobjekt = new WorkflowEigenschaftList(pfad.Take(pfad.Count - 1)).Wert(input, false);
        foreach (var objekt in Objekte(bezugsobjekt))
        {
            cyteVo.cyteVo.NotifyReceiver(objekt, WorkflowEvent, NotifyArguments.None);
        }
    }

    private static IEnumerable<IDispatchableObjekt> Objekte(object bezugsobjekt)
    {
        switch (bezugsobjekt)
        {
            case IWorkflowDispatchableObjektList liste:
                return liste.GetDispatchableObjektList();
            case IWorkflowDispatchableObjekt objekt:
                return new[] { objekt.GetDispatchableObjekt() };
            case IDispatchableObjekt objekt:
                return new[] { objekt };
            default:
                return Enumerable.Empty<IDispatchableObjekt>();
        }
    }
}
