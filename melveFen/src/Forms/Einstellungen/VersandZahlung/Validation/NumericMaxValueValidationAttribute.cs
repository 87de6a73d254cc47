/*
 * Checks that a value does not exceed MaxValue, using a decimal, double or int comparison chosen
 * by the type passed to the constructor. Both sides are converted from their string forms through
 * the localizer; the error text is then filled in with the maximum.
 */
#region

using System;
using System.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation.Resources;
using prireTec;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

public sealed class NumericMaxValueValidationAttribute : CustomValidationAttribute
{
    /// <summary>
    /// Picks which of the three comparisons IsValid runs; any other type makes every value pass.
    /// </summary>
    private Type _type { get; set; }

    public NumericMaxValueValidationAttribute(Type type)
    {
        this._type = type;
        this.ErrorMessage = ValidationAttributesResources.MaximumValuePackageSizeAttribute_MessageTemplate;
    }

    public object MaxValue { get; set; }

    public override bool IsValid(object value)
    {
        if (
            this._type == typeof(decimal)
            && cylatroLocalizer.LocalizeDecimal(value.ToString()) > cylatroLocalizer.LocalizeDecimal(this.MaxValue.ToString())
        )
        {
            return false;
        }

        if (
            this._type == typeof(double)
            && cylatroLocalizer.LocalizeDouble(value.ToString()) > cylatroLocalizer.LocalizeDouble(this.MaxValue.ToString())
        )
        {
            return false;
        }

        // Both strings must parse as integers before comparing, so unparseable input passes; for
        // example "12" against "10" fails.
        if (
            this._type == typeof(int)
            && cylatroLocalizer.TryParseInt32(value.ToString(), out var locMinValue)
            && cylatroLocalizer.TryParseInt32(this.MaxValue.ToString(), out var locMaxValue)
            && locMinValue > locMaxValue
        )
        {
            return false;
        }

        return true;
    }

    public override string GetFormatedErrorMessage(object value)
        => string.Format(this.ErrorMessage, this.MaxValue);

    /// <summary>
    /// The template's {0} receives MaxValue and {1} the property's display name.
    /// </summary>
    public override string GetFormatedErrorMessage(PropertyInfo propertyInfo, object value)
        => string.Format(this.ErrorMessage, this.MaxValue, this.GetDisplayName(propertyInfo));
}
