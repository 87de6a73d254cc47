using System;
using System.Linq.Expressions;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared.Extensions;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.KonfigurationItems;

#nullable enable

namespace melveFen.Workflows.Binder;

/// <summary>
///     A simple helper class for binding data from and to DotLiquidDialogItems and cylatroAktion objects 
/// </summary>
internal class DotLiquidDialogBinder
{
    private FormControlAccessorFactory _controlFactory = new();
    
    /// <summary>
    /// Throws InvalidOperationException when the named property does not exist on the concrete
    /// aktion type.
    /// </summary>
    public void SetDialogProperty<T>(DotLiquidDialogItem dialog, cylatroAktion aktion, Expression<Func<T>> valueProperty)
    {
        var propertyName = PropertyAccessHelper.GetPropertyName(valueProperty);
        var targetPropertyInfo = aktion.GetType().GetProperty(propertyName);
        
        if (targetPropertyInfo == null)
        {
            throw new InvalidOperationException($"Could not find property '{propertyName}' on DataSource for binding.");
        }
        
        dialog.PropertyInfo = new NamedPropertyInfo(targetPropertyInfo);
    }

    /// <summary>
    /// In script mode only the script text is loaded and the control keeps its current value;
    /// otherwise the control shows the stored value.
    /// </summary>
    public void Bind<T>(DotLiquidDialogItem dialog, cylatroAktion aktion, Expression<Func<T>> valueProperty, 
        Expression<Func<bool>> isScriptProperty, Expression<Func<string?>> scriptValueProperty, T defaultValue = default)
    {
        var control = _controlFactory.ForControl(dialog.SelectedInputBox);
        var source = new DotLiquidPropertyAccessor<T>(aktion, valueProperty, isScriptProperty, scriptValueProperty);
        
        if (source.GetIsScript())
        {
            dialog.IsLiquidProperty = source.GetIsScript();
            dialog.stringTextBox.Text = source.GetScript();
        }
        else
        {
            control.SetValue(source.GetValue());
        }

        // Every control change is written straight back to the aktion, including while in script
        // mode.
        control.AddChangedHandler((s, e) => 
        {
            var value = control.GetValue();
            // The cast requires the control's value type to match T, e.g. DecimalValue for a
            // decimal property.
            source.SetValue((T)value);
        });
        
        //Handles the radio buttons that activate property / script mode
        dialog.IsLiquidChanged += (s, e) => 
        {
            // Changes inside this block raise no PropertyChanged; a single notification is sent
            // after it for the value property.
            using (aktion.SuppressPropertyChanged()) // Do not trigger the PropertyChanged event
            {
                if (dialog.IsLiquidProperty)
                {
                    // Captured before the value and control are reset below.
                    var script = dialog.Text;
                    source.SetIsScript(true);
                    
                    // It is important to use SetValue() for the default 
                    // value in order to reset an active GUI binding, which
                    // is done in the CurrentPropertyChanged event
                    source.SetValue(default);
                    
                    control.SetValue(default(T));
                    
                    source.SetScript(script);
                    dialog.stringTextBox.Text = script;
                }
                else
                {
                    source.SetIsScript(false);
                    
                    // It is important to set the the script to null here, 
                    // as it is otherwise impossible to call the default
                    // value getter to retrieve the dialog control's
                    // original value in case of a default value
                    // provided by the cylatroAktion class, while 
                    // IsScript is set to true
                    source.SetScript(null);
                    // Switching back to value mode restores defaultValue, not the value held
                    // before script mode was chosen.
                    source.SetValue(defaultValue);
                    control.SetValue(defaultValue);
                }
            }
            aktion.TriggerPropertyChanged(source.ValuePropertyName);
        };
    }
}
