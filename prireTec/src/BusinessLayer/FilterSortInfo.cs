using System.ComponentModel;

namespace prireTec.BusinessLayer
{
    /// <summary>
    /// Sorting by one property in one direction; two are equal when both match.
    /// </summary>
    public sealed class FilterSortInfo
    {
        public FilterSortInfo(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; }

        public ListSortDirection Direction { get; }

        public override bool Equals(object obj)
        {
            return obj is FilterSortInfo other && other.PropertyName == PropertyName && other.Direction == Direction;
        }

        public override int GetHashCode()
        {
            return (PropertyName?.GetHashCode() ?? 0) ^ (int)Direction;
        }
    }
}
