namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// Creates the services an object asks for, from the container of the desktop program.
    /// </summary>
    public class TypeFactory
    {
        private readonly IInstanceResolver _resolver;

        public TypeFactory(IInstanceResolver resolver)
        {
            _resolver = resolver;
        }

        /// <summary>The service registered for <typeparamref name="T"/>.</summary>
        public T CreateInstance<T>()
        {
            return _resolver.GetInstance<T>();
        }
    }
}
