namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// Hands out the registered services.
    /// </summary>
    public interface IInstanceResolver
    {
        /// <summary>
        /// The registered instance; throws when none is registered.
        /// </summary>
        T GetInstance<T>();

        /// <summary>
        /// The registered instance, if one is registered.
        /// </summary>
        bool TryGetInstance<T>(out T instance);
    }
}
