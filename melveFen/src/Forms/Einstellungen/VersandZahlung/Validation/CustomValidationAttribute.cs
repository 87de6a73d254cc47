#region Using Directives

using System.ComponentModel.DataAnnotations;
using System.Reflection;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// A validation rule that formats its own error message (in no file: written from NumericMaxValueValidationAttribute, which
/// overrides both formatters and reads the display name of the validated property).
/// </summary>
public abstract class CustomValidationAttribute : ValidationAttribute
{
    public virtual string GetFormatedErrorMessage(object value)
        => ErrorMessage;

    public virtual string GetFormatedErrorMessage(PropertyInfo propertyInfo, object value)
        => GetFormatedErrorMessage(value);

    /// <summary>
    /// The name that the property's Display attribute gives, as the settings' view models name their fields; else the property's name.
    /// </summary>
    protected string GetDisplayName(PropertyInfo propertyInfo)
        => propertyInfo.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? propertyInfo.Name;
}
