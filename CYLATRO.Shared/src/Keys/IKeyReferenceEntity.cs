namespace CYLATRO.Keys
{
    /// <summary>
    /// An entity known by its key.
    /// </summary>
    public interface IKeyReferenceEntity<TKey>
    {
        TKey Key { get; }
    }
}
