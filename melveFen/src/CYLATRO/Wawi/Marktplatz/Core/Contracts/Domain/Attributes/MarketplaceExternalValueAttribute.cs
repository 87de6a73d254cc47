using System;

namespace CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Attributes
{
    /// <summary>
    /// The value under which a marketplace names an enum member in its own interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MarketplaceExternalValueAttribute : Attribute
    {
        public MarketplaceExternalValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
