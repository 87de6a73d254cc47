namespace prireTec.BusinessLayer
{
    /// <summary>
    /// A row of a list's business layer whose key is of type <typeparamref name="TKey"/>.
    /// </summary>
    public abstract class BusinessBase<TKey> : IBusinessBase
    {
        /// <summary>The key of the row.</summary>
        public TKey Id { get; set; }
    }
}
