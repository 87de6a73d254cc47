/*
 * Holds the program's one service container. LoadModules collects each module's registrations into
 * the shared TypeRegistrar, builds the provider from them, and then starts the modules. The
 * resolve methods read only that built provider, so they throw until LoadModules has run.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Infrastructure.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// The container of the desktop program. Its host hands the modules to <see cref="LoadModules" />:
    /// every module registers its types (Configure, then Initialize), then the container is built and each module started.
    /// </summary>
    public sealed class DiContainer : IDependencyResolver
    {
        private readonly TypeRegistrar _typeRegistrar = new TypeRegistrar();

        private IServiceProvider _serviceProvider;

        public static DiContainer Instance { get; } = new DiContainer();

        public void LoadModules(IEnumerable<ModuleBase> modules)
        {
            // Copied once because the modules are walked twice, and a lazily produced sequence
            // would otherwise be enumerated again.
            var geladen = new List<ModuleBase>(modules);
            var context = new ModuleContext(_typeRegistrar);
            foreach (var module in geladen)
            {
                module.Configure(_typeRegistrar);
                module.Initialize(context);
            }

            // The provider takes the registrations present at this point, so registrations added
            // later, for example in Startup, are not in it.
            _serviceProvider = _typeRegistrar.BuildServiceProvider();

            foreach (var module in geladen)
            {
                module.Startup(this);
            }
        }

        /// <summary>
        /// Throws when T is not registered; TryGetInstance returns false with null instead.
        /// </summary>
        public T GetInstance<T>()
        {
            return ServiceProvider.GetRequiredService<T>();
        }

        public bool TryGetInstance<T>(out T instance)
        {
            instance = ServiceProvider.GetService<T>();
            return instance != null;
        }

        public object GetInstance(Type type)
        {
            return ServiceProvider.GetRequiredService(type);
        }

        private IServiceProvider ServiceProvider
        {
            get
            {
                if (_serviceProvider == null)
                {
                    throw new InvalidOperationException("The modules are not loaded yet.");
                }

                return _serviceProvider;
            }
        }
    }
}
