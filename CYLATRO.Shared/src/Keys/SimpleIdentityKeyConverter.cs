using System;

namespace CYLATRO.Keys
{
    /// <summary>
    /// Holds the identifier of a key in the first four bytes of its Guid; the other bytes are 0.
    /// </summary>
    public class SimpleIdentityKeyConverter : ISimpleIdentityKeyConverter
    {
        public Guid? GetBaseGuidValue(ISimpleIdentityKey key)
        {
            if (key == null)
            {
                return null;
            }

            return new Guid(key.GetIdentifier(), 0, 0, new byte[8]);
        }

        public object CreateKey(object input, Type keyType)
        {
            if (input == null)
            {
                return null;
            }

            // Guid.Parse throws FormatException for text that is no Guid.
            var guid = input is Guid value ? value : Guid.Parse(input.ToString());
            var identifier = BitConverter.ToInt32(guid.ToByteArray(), 0);
            return Activator.CreateInstance(keyType, identifier);
        }
    }
}
