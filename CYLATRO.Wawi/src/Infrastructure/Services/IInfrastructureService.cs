namespace CYLATRO.Infrastructure.Services
{
    /// <summary>
    /// Marks a service of the program's infrastructure, registered by its module.
    /// </summary>
    public interface IInfrastructureService
    {
    }
}
