using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core;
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
public abstract class cylatroAktion : INotifyPropertyChanged, IHasServiceLocator<IWorkflowServiceLocator>
{
    [IgnoreDataMember]
    private WorkflowRenderer _renderer;

    [IgnoreDataMember]
    private IWorkflowServiceLocator _serviceLocator;

    [IgnoreDataMember]
    private string _displayName;

    /// <summary>The record of the action (tWorkflowAktion), which names its workflow.</summary>
    [IgnoreDataMember]
    public evneRelaktion WorkflowAktion { get; set; } = new evneRelaktion();

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>The services the action calls; the program's container unless another is handed in.</summary>
    [IgnoreDataMember]
    public IWorkflowServiceLocator ServiceLocator
    {
        get => _serviceLocator ??= new WorkflowServiceLocator();
        set => _serviceLocator = value;
    }

    /// <summary>Renders the action's templates against the object of the event.</summary>
    internal WorkflowRenderer Renderer => _renderer ??= new WorkflowRenderer();

    /// <summary>
    /// The action's name as the workflow editor shows it: its class's display name, unless the action names itself (a
    /// custom action by its procedure's).
    /// </summary>
    [IgnoreDataMember]
    public string DisplayName
    {
        get => _displayName ?? GetType().GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? GetType().Name;
        set => _displayName = value;
    }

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

    /// <summary>
    /// The setting's value, or where the action takes it from a template, the template rendered against the object and
    /// read as the setting's type; a template that can't be rendered or read fails the action.
    /// </summary>
    protected T RenderValue<T>(IDispatchableObjekt input, Func<T> value, Func<bool> useDotLiquid, Func<string> script)
    {
        if (!useDotLiquid())
        {
            return value();
        }

        string text = Renderer.Render(script(), new WorkflowRenderData(input));
        if (Renderer.RenderError)
        {
            throw new WorkflowException("Exception in RenderValue", input?.BrowsePK ?? 0, WorkflowAktion?.kWorkflowAktion ?? 0, nameof(RenderValue));
        }

        return (T)Convert.ChangeType(typeof(T) == typeof(string) ? text : text.Trim(), typeof(T), CultureInfo.CurrentCulture);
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
