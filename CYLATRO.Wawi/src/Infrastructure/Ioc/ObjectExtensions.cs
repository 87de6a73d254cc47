namespace CYLATRO.Infrastructure.Ioc
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The container that resolves the services of <paramref name="obj" />.
        /// </summary>
        public static IInstanceResolver GetDependencyResolver(this object obj)
        {
            return DiContainer.Instance;
        }
    }
}
