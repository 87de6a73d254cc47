namespace CYLATRO.Domain.Contracts
{
    /// <summary>
    /// An object told apart from others of its kind by its Id.
    /// </summary>
    public interface IIdentifiable
    {
        int Id { get; }
    }
}
