/*
 * Reads and writes three properties of one cylatroAktion through reflection: a typed value, a flag
 * saying whether a script is used, and the script text. The PropertyInfo objects are resolved once
 * in the constructor from the given lambda expressions. Each getter or setter then applies them to
 * the stored aktion, so each call reads or changes the live object.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.KonfigurationItems;

#nullable enable

namespace melveFen.Workflows.Binder;

/// <summary>
///     A class for getting and setting the concrete values for
///     a <see cref="DotLiquidDialogItem" /> in a cylatroAktion.
/// </summary>
/// <typeparam name="T">The type of the value property</typeparam>
internal class DotLiquidPropertyAccessor<T>
{
    private readonly PropertyInfo _isScript;
    private readonly PropertyInfo _script;
    private readonly PropertyInfo _value;
    private readonly cylatroAktion _aktion;

    //Constructors
    internal DotLiquidPropertyAccessor(cylatroAktion aktion, Expression<Func<T>> valueProperty,
        Expression<Func<bool>> isScriptProperty, Expression<Func<string?>> scriptValueProperty)
    {
        _aktion = aktion;
        var type = _aktion.GetType();

        ValuePropertyName = PropertyAccessHelper.GetPropertyName(valueProperty);
        // The value property is looked up by name on the runtime type of the aktion, not taken
        // from the expression, so a property declared on a subclass is also found; the name stays
        // available through ValuePropertyName.
        _value = type.GetProperty(ValuePropertyName)!;
        // The flag and script properties are taken directly from their expressions rather than
        // looked up by name.
        _isScript = PropertyAccessHelper.GetPropertyInfo(isScriptProperty);
        _script = PropertyAccessHelper.GetPropertyInfo(scriptValueProperty);
    }

    //Properties & methods
    public string ValuePropertyName { get; private set; }

    public void SetValue(T value)
    {
        _value.SetValue(_aktion, value);
    }

    public T GetValue()
    {
        return (T)_value.GetValue(_aktion, null)!;
    }

    public void SetIsScript(bool value)
    {
        _isScript.SetValue(_aktion, value);
    }

    public bool GetIsScript()
    {
        return (bool)_isScript.GetValue(_aktion, null)!;
    }

    public void SetScript(string? value)
    {
        _script.SetValue(_aktion, value);
    }

    public string GetScript()
    {
        return (string)_script.GetValue(_aktion, null)!;
    }
}
