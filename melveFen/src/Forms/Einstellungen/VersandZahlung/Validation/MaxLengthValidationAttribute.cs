#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Validation rule that rejects a text longer than MaxLength characters; an empty or missing text passes.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class MaxLengthValidationAttribute : ValidationAttribute
{
    public int MaxLength { get; set; }

    public override bool IsValid(object value)
    {
        return value is not string text || text.Length <= MaxLength;
    }
}
