/*
 * Collects the modules' registrations as service descriptors that DiContainer builds its provider
 * from. The list keeps their order, and when one service is registered twice, a single resolve
 * gets the later one.
 */
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// The registrations the modules of the desktop program add to <see cref="DiContainer" />.
    /// </summary>
    public class TypeRegistrar : List<ServiceDescriptor>, ITypeRegistrar
    {
        public void RegisterType<TService>()
            where TService : class
        {
            // Transient: each resolve makes a new instance.
            Add(ServiceDescriptor.Transient<TService, TService>());
        }

        public void RegisterType<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService
        {
            Add(ServiceDescriptor.Transient<TService, TImplementation>());
        }

        public void RegisterTypeInstance<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService
        {
            // Singleton: the built provider makes one instance on first resolve and hands that one
            // out afterwards.
            Add(ServiceDescriptor.Singleton<TService, TImplementation>());
        }
    }
}
