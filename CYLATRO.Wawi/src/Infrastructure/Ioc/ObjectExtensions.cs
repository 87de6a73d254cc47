namespace CYLATRO.Infrastructure.Ioc
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The container of the desktop program, for code that has no object at hand.
        /// </summary>
        public static IInstanceResolver DefaultDependencyResolver => DiContainer.Instance;

        /// <summary>
        /// The container that resolves the services of <paramref name="obj" />.
        /// </summary>
        public static IInstanceResolver GetDependencyResolver(this object obj)
        {
            return DiContainer.Instance;
        }

        /// <summary>
        /// Creates the services that <paramref name="obj" /> asks for, from the container of the desktop program.
        /// </summary>
        public static TypeFactory GetTypeFactory(this object obj)
        {
            return new TypeFactory(DiContainer.Instance);
        }

        /// <summary>
        /// The container of the desktop program, as <see cref="GetDependencyResolver"/>.
        /// </summary>
        public static IInstanceResolver GetInstanceResolver(this object obj)
        {
            return DiContainer.Instance;
        }
    }
}
