using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core.Interfaces;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// An action of a workflow: its settings are kept as XML in its record (<see cref="WorkflowAktion"/>), and it runs on
/// the object whose event started the workflow.
/// </summary>
[DataContract]
public abstract class cylatroAktion : INotifyPropertyChanged
{
    /// <summary>The record of the action (tWorkflowAktion), which names its workflow.</summary>
    [IgnoreDataMember]
    public evneRelaktion WorkflowAktion { get; set; } = new evneRelaktion();

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>Runs the action on the object; the base does nothing the actions need to undo.</summary>
    public virtual void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>Sets the field and reports the change; false when the value is the same.</summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        RaisePropertyChanged(propertyName);
        return true;
    }
}
