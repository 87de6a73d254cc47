using System;

namespace CYLATRO.Keys
{
    /// <summary>
    /// Converts keys to and from the Guid under which the public API shows them.
    /// </summary>
    public interface ISimpleIdentityKeyConverter
    {
        /// <summary>
        /// The Guid of the key; null when there is no key.
        /// </summary>
        Guid? GetBaseGuidValue(ISimpleIdentityKey key);

        /// <summary>
        /// A key of the given key type from its Guid, given as Guid or as text; null for null input.
        /// </summary>
        object CreateKey(object input, Type keyType);
    }
}
