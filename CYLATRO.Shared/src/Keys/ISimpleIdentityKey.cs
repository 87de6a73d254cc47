namespace CYLATRO.Keys
{
    /// <summary>
    /// A key that consists of one integer identifier.
    /// </summary>
    public interface ISimpleIdentityKey
    {
        int GetIdentifier();
    }
}
