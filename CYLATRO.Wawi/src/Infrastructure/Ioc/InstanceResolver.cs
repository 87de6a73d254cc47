/*
 * Forwards every call to DiContainer.Instance, so all instances share that one container and
 * resolve nothing until its LoadModules has run.
 */
using System;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// Resolves from the container of the desktop program.
    /// </summary>
    public class InstanceResolver : IDependencyResolver
    {
        public T GetInstance<T>()
        {
            return DiContainer.Instance.GetInstance<T>();
        }

        public bool TryGetInstance<T>(out T instance)
        {
            return DiContainer.Instance.TryGetInstance(out instance);
        }

        public object GetInstance(Type type)
        {
            return DiContainer.Instance.GetInstance(type);
        }
    }
}
