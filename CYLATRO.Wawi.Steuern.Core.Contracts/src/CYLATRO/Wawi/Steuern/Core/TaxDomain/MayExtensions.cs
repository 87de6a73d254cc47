using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain;

internal static class MayExtensions
{
    /// <summary>The value, or the type's default where none was given.</summary>
    public static T? OrDefault<T>(this May<T> may) => may.HasValue ? may.Value : default;
}
