using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec;
using cyteVo;
using static prireTec.classes.solsaTec.evneRellogBase;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// Writes a value into the property at a path (<see cref="NodePath"/>, the property picker's XML) of the object of the
/// event and saves the record that holds it; custom fields save themselves. The web request action writes its answer
/// through it.
/// </summary>
[DisplayName("Wert setzen")]
[DataContract]
public class cylatroAktionWertSetzen : cylatroAktion
{
    [DataMember]
    public string NodePath { get; set; }

    [DataMember]
    public string Wert { get; set; }

    /// <summary>Whether a value that can't be written fails the action (and so ends the workflow); else it is logged.</summary>
    [DataMember]
    public bool CancelOnError { get; set; }

    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);
        try
        {
            if (WorkflowEigenschaftList.FromXml(NodePath).SetWert(input, Wert) is cylatroObject datensatz)
            {
                datensatz.Save();
            }
        }
        catch (Exception ex) when (!CancelOnError)
        {
            logger.Log(LogLevel.Error, ex.Message, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
        }
    }
}
