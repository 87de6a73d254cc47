using CYLATRO.Shared.Extensions;

namespace CYLATRO.Framework.Core.Tools.Linq
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;

    /// <summary>
    /// Implements equality comparison using a specific reflection property.
    /// </summary>
    /// <typeparam name="T">The type of objects to compare.</typeparam>
    public class PropertyEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly PropertyInfo _propertyInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyEqualityComparer{T}" />.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <exception cref="ArgumentException"><paramref name="propertyName" /> is invalid.</exception>
        public PropertyEqualityComparer(string propertyName)
        {
            CodeGuard.ArgumentNotNullOrEmpty(propertyName, nameof(propertyName));
            // Only public instance properties are found, and the lookup is case-sensitive;
            // GetProperty throws AmbiguousMatchException if several properties share the name.
            this._propertyInfo = typeof(T).GetProperty(propertyName, BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance);

            if (this._propertyInfo == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0} is not a property of type {1}.", propertyName, typeof(T)));
            }
        }

        /// <inheritdoc />
        public bool Equals(T x, T y)
        {
            var xValue = this._propertyInfo.GetValue(x, null);
            var yValue = this._propertyInfo.GetValue(y, null);

            if (xValue == null)
            {
                // Two null property values count as equal; a null value never equals a non-null
                // one.
                return yValue == null;
            }

            // Uses the boxed value's own Equals, so value types compare by value; for values such
            // as 1 and 1L the types differ and the result is false.
            return xValue.Equals(yValue);
        }

        /// <inheritdoc />
        public int GetHashCode(T obj)
        {
            var value = this._propertyInfo.GetValue(obj, null);
            // A null value hashes to 0, in line with Equals treating two nulls as equal.
            return value == null ? 0 : value.GetHashCode();
        }
    }
}
