namespace CYLATRO.Data.Contracts.Exceptions
{
    /// <summary>
    /// An entity looked up by its key does not exist.
    /// </summary>
    public class EntityNotFoundException<TKey> : EntityNotFoundException
    {
        public EntityNotFoundException(TKey key, string message) : base(message)
        {
        }
    }
}
