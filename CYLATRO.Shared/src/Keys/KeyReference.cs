namespace CYLATRO.Keys
{
    /// <summary>
    /// A reference to another entity by its key.
    /// </summary>
    public class KeyReference<TKey>
    {
        public KeyReference(TKey reference)
        {
            Reference = reference;
        }

        public TKey Reference { get; }
    }
}
