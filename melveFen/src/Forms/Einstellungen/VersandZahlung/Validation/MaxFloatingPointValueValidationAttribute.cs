#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Validation rule that rejects a number above the maximum given to the constructor (a weight in kg, for example).
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class MaxFloatingPointValueValidationAttribute : ValidationAttribute
{
    public MaxFloatingPointValueValidationAttribute(double maxValue)
    {
        MaxValue = maxValue;
    }

    public double MaxValue { get; }

    public override bool IsValid(object value)
    {
        return Convert.ToDouble(value, CultureInfo.InvariantCulture) <= MaxValue;
    }
}
