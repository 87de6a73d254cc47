using System;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// The position of the property in the order of the properties shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SortPropertyAttribute : Attribute
    {
        public SortPropertyAttribute(int sortIndex)
        {
            SortIndex = sortIndex;
        }

        public int SortIndex { get; }
    }
}
