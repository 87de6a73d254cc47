/*
 * Lets modules register into the server's IServiceCollection. The RegisterType methods add
 * transient descriptors, RegisterTypeInstance adds a singleton, and the IList members pass
 * straight through. Any change therefore lands in the same collection the host builds from, so
 * calls must come before the container is built.
 */
using System.Collections;
using CYLATRO.Infrastructure.Ioc;

namespace ApiServer;

/// <summary>
/// The server's services as the modules' <see cref="ITypeRegistrar"/>.
/// </summary>
internal sealed class TypeRegistrar(IServiceCollection services) : ITypeRegistrar
{
    public int Count => services.Count;

    public bool IsReadOnly => services.IsReadOnly;

    public ServiceDescriptor this[int index] { get => services[index]; set => services[index] = value; }

    public void RegisterType<TService>()
        where TService : class
        => services.AddTransient<TService>();

    /// <summary>
    /// Adds another descriptor even when TService is already registered; for a single TService the
    /// container resolves the last one added.
    /// </summary>
    public void RegisterType<TService, TImplementation>()
        where TService : class
        where TImplementation : class, TService
        => services.AddTransient<TService, TImplementation>();

    /// <summary>
    /// Takes no instance: the container creates TImplementation once and shares it across
    /// resolutions.
    /// </summary>
    public void RegisterTypeInstance<TService, TImplementation>()
        where TService : class
        where TImplementation : class, TService
        => services.AddSingleton<TService, TImplementation>();

    public void Add(ServiceDescriptor item) => services.Add(item);

    public void Clear() => services.Clear();

    public bool Contains(ServiceDescriptor item) => services.Contains(item);

    public void CopyTo(ServiceDescriptor[] array, int arrayIndex) => services.CopyTo(array, arrayIndex);

    public IEnumerator<ServiceDescriptor> GetEnumerator() => services.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public int IndexOf(ServiceDescriptor item) => services.IndexOf(item);

    public void Insert(int index, ServiceDescriptor item) => services.Insert(index, item);

    public bool Remove(ServiceDescriptor item) => services.Remove(item);

    public void RemoveAt(int index) => services.RemoveAt(index);
}
