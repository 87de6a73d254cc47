using System.ComponentModel.DataAnnotations;

namespace CYLATRO.Framework.Api.Attributes
{
    /// <summary>
    /// Validates that a value is a defined member of its enum type; null passes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ValidateEnumValueAttribute : ValidationAttribute
    {
        /// <inheritdoc />
        public override bool IsValid(object? value)
            => value is null || !value.GetType().IsEnum || Enum.IsDefined(value.GetType(), value);
    }
}
