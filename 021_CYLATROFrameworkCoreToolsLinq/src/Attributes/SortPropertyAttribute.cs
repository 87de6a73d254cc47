using System;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
<<<<<<< HEAD
    /// The position of the property in the order of the properties shown.
=======
    /// The position (<see cref="Order"/>) of the property among the sorted properties of its class.
>>>>>>> main
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SortPropertyAttribute : Attribute
    {
<<<<<<< HEAD
        public SortPropertyAttribute(int sortIndex)
        {
            SortIndex = sortIndex;
        }

        public int SortIndex { get; }
=======
        public SortPropertyAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
>>>>>>> main
    }
}
