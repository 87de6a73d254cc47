using System;
using System.Reflection;

namespace CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Attributes
{
    public static class MarketplaceExternalValueExtensions
    {
        /// <summary>
        /// The marketplace's value of the member (<see cref="MarketplaceExternalValueAttribute"/>); its name where it has none.
        /// </summary>
        public static string GetMarketplaceExternalValue(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<MarketplaceExternalValueAttribute>()?.Value ?? value.ToString();
        }
    }
}
