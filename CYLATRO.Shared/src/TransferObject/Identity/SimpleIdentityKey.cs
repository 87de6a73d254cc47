using System.Runtime.Serialization;
using CYLATRO.Keys;

namespace CYLATRO.Shared.TransferObject.Identity
{
    /// <summary>
    /// Base of the keys that consist of one integer identifier, the primary key of one table.
    /// The identifier 0 marks a new key; negative identifiers mark fixed, non-new keys.
    /// </summary>
    [DataContract]
    public abstract class SimpleIdentityKey : IdentityKey, ISimpleIdentityKey
    {
        public abstract int GetIdentifier();

        public override bool IsNew()
        {
            return this.GetIdentifier() == 0;
        }
    }
}
