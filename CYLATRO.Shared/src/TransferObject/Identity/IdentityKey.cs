using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace CYLATRO.Shared.TransferObject.Identity
{
    /// <summary>
    /// Base of the typed keys. Two keys are equal when they are of the same type and their
    /// members marked with <see cref="KeyAttribute"/> hold the same values.
    /// </summary>
    [DataContract]
    public abstract class IdentityKey : IEquatable<IdentityKey>
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> KeyProperties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        /// <summary>
        /// True while the key names no stored entity yet.
        /// </summary>
        public abstract bool IsNew();

        /// <summary>
        /// True while the key names no stored entity yet, as <see cref="IsNew"/>.
        /// </summary>
        public bool IsEmpty()
        {
            return this.IsNew();
        }

        /// <summary>
        /// True for a missing key and for a new one.
        /// </summary>
        public static bool IsNullOrNew(IdentityKey key)
        {
            return ReferenceEquals(key, null) || key.IsNew();
        }

        public bool Equals(IdentityKey other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != this.GetType())
            {
                return false;
            }

            return GetKeyProperties(this.GetType()).All(property => Equals(property.GetValue(this), property.GetValue(other)));
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as IdentityKey);
        }

        public override int GetHashCode()
        {
            var hash = this.GetType().GetHashCode();
            foreach (var property in GetKeyProperties(this.GetType()))
            {
                hash = (hash * 397) ^ (property.GetValue(this)?.GetHashCode() ?? 0);
            }

            return hash;
        }

        public static bool operator ==(IdentityKey left, IdentityKey right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(IdentityKey left, IdentityKey right)
        {
            return !(left == right);
        }

        private static PropertyInfo[] GetKeyProperties(Type type)
        {
            return KeyProperties.GetOrAdd(
                type,
                keyType => keyType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                                  .Where(property => property.IsDefined(typeof(KeyAttribute), true))
                                  .OrderBy(property => property.Name, StringComparer.Ordinal)
                                  .ToArray());
        }
    }
}
