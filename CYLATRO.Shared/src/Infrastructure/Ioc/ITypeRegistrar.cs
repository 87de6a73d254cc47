using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// The service registrations that a module adds while it is configured. Being an
    /// <see cref="IServiceCollection"/>, it also takes the framework's Add… registrations.
    /// </summary>
    public interface ITypeRegistrar : IServiceCollection
    {
        /// <summary>
        /// Registers the type as itself, created anew for each request.
        /// </summary>
        void RegisterType<TService>()
            where TService : class;

        /// <summary>
        /// Registers the implementation for the service, created anew for each request.
        /// </summary>
        void RegisterType<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService;

        /// <summary>
        /// Registers the implementation for the service as one shared instance.
        /// </summary>
        void RegisterTypeInstance<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService;
    }
}
