using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Keys
{
    public static class KeyExtensions
    {
        /// <summary>
        /// True for a missing key and for a new one.
        /// </summary>
        public static bool IsNullOrNew(this IdentityKey key)
        {
            return IdentityKey.IsNullOrNew(key);
        }
    }
}
