using System;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// The position (<see cref="Order"/>) of the property among the sorted properties of its class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SortPropertyAttribute : Attribute
    {
        public SortPropertyAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }
}
