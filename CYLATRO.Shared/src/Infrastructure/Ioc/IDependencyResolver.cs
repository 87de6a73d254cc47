using System;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// The resolver of the desktop program's container as its callers cast it: the services also by a type known only at run time.
    /// </summary>
    public interface IDependencyResolver : IInstanceResolver
    {
        /// <summary>
        /// The registered instance of <paramref name="type" />; throws when none is registered.
        /// </summary>
        object GetInstance(Type type);
    }
}
