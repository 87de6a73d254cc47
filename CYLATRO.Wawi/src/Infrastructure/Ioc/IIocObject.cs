namespace CYLATRO.Infrastructure.Ioc
{
    /// <summary>
    /// An object whose services come from the program's container (<see cref="ObjectExtensions.GetDependencyResolver" />).
    /// </summary>
    public interface IIocObject
    {
    }
}
