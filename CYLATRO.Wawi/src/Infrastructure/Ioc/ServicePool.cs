namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// Hands out the services registered in the container of the desktop program (<see cref="DiContainer.Instance" />).
    /// </summary>
    public class ServicePool : IInstanceResolver
    {
        public T GetInstance<T>()
        {
            return DiContainer.Instance.GetInstance<T>();
        }

        public bool TryGetInstance<T>(out T instance)
        {
            return DiContainer.Instance.TryGetInstance(out instance);
        }
    }
}
