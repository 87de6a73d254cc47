#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Validation rule that rejects a value below MinValue, comparing as decimal, double or int according to the type given
/// to the constructor.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class NumericMinValueValidationAttribute : ValidationAttribute
{
    private readonly Type _type;

    public NumericMinValueValidationAttribute(Type type)
    {
        _type = type;
    }

    public object MinValue { get; set; }

    public override bool IsValid(object value)
    {
        // Any other type matches none of the branches, so the value always passes.
        if (_type == typeof(decimal))
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture) >= Convert.ToDecimal(MinValue, CultureInfo.InvariantCulture);
        }

        if (_type == typeof(double))
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture) >= Convert.ToDouble(MinValue, CultureInfo.InvariantCulture);
        }

        if (_type == typeof(int))
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture) >= Convert.ToInt32(MinValue, CultureInfo.InvariantCulture);
        }

        return true;
    }
}
