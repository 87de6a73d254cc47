using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core.Interfaces;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Framework.Core.Tools.Attributes;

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

    /// <summary>Whether the engine may run the action in the background; an action that must run at once says no.</summary>
    public virtual bool IsAsyncAllowed => true;

    /// <summary>Whether every property marked <see cref="RequireAttribute"/> holds a value.</summary>
    public virtual bool Validated => string.IsNullOrEmpty(ErrorMsg);

    /// <summary>The message of the first required property that holds no value; empty when all do.</summary>
    public virtual string ErrorMsg
    {
        get
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(property => new { property, require = property.GetCustomAttribute<RequireAttribute>() })
                .Where(p => p.require != null && p.property.CanRead && !p.require.IsSatisfiedBy(p.property.GetValue(this)))
                .Select(p => p.require.Message)
                .FirstOrDefault() ?? string.Empty;
        }
    }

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
