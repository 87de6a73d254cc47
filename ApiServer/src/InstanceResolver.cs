using CYLATRO.Infrastructure.Ioc;

namespace ApiServer;

/// <summary>
/// The server's service provider as the modules' <see cref="IInstanceResolver"/>.
/// </summary>
internal sealed class InstanceResolver(IServiceProvider services) : IInstanceResolver
{
    public T GetInstance<T>() => services.GetRequiredService<T>();

    public bool TryGetInstance<T>(out T instance)
    {
        instance = services.GetService<T>()!;
        return instance is not null;
    }
}
