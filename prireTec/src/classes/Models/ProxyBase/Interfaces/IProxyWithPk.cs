namespace prireTec.classes.Models.ProxyBase.Interfaces
{
    /// <summary>
    /// A record's proxy that knows the primary key of its record.
    /// </summary>
    public interface IProxyWithPk<T>
    {
        int Pk { get; }
    }
}
