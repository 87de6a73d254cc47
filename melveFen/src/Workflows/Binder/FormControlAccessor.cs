using System;
using System.Reflection;
using System.Windows.Forms;

#nullable enable

namespace melveFen.Workflows.Binder;

/// <summary>
///     A a class to provide a unified access to specific WinForms controls
///     that are usually completely incompatible.
/// </summary>
internal class FormControlAccessor
{
    /// <summary>
    /// Wraps one control with a single value property and a registration callback for its change
    /// event.
    /// </summary>
    private readonly Control _control;
    private readonly Action<EventHandler> _handlerRegistration;
    private readonly PropertyInfo _prop;
        
    internal FormControlAccessor(Control control, PropertyInfo pi, Action<EventHandler> handler)
    {
        _control = control;
        _prop = pi;
        _handlerRegistration = handler;
    }
        
    /// <summary>
    /// The value must be assignable to the wrapped property's type, or reflection throws.
    /// </summary>
    public void SetValue(object? value)
    {
        _prop.SetValue(_control, value);
    }

    public object? GetValue()
    {
        return _prop.GetValue(_control, null);
    }

    /// <summary>
    /// Each call adds another handler; nothing here removes them.
    /// </summary>
    public void AddChangedHandler(EventHandler handler)
    {
        _handlerRegistration(handler);
    }
}
