namespace melveFen.Models.PropertyProxy
{
    /// <summary>
    /// Base of the property proxies of the output objects (a ticket, a fulfilment order, a storage bin): wraps one record
    /// as <see cref="PropertyProxyBaseClass{T}"/> does; its users read <c>_proxyObject</c> and override
    /// <see cref="PropertyProxyBaseClass{T}.BrowsePK"/> and <see cref="PropertyProxyBaseClass{T}.fillByBrowsePK"/>.
    /// </summary>
    /// <typeparam name="T">The wrapped record.</typeparam>
    public abstract class PropertyProxyAusgabeClass<T> : PropertyProxyBaseClass<T>
        where T : class
    {
    }
}
