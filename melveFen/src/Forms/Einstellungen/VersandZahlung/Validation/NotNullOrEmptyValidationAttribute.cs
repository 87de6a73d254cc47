#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Validation rule that rejects a missing or empty text.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class NotNullOrEmptyValidationAttribute : ValidationAttribute
{
    public override bool IsValid(object value)
    {
        return !string.IsNullOrEmpty(value as string);
    }
}
