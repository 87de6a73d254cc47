namespace CYLATRO.Data.Contracts
{
    /// <summary>
    /// The database a gateway works on.
    /// </summary>
    public interface IDatabaseContext
    {
        string DatenbankName { get; }
    }
}
