namespace CYLATRO.Domain.Contracts
{
    /// <summary>
    /// Provides methods to execute domain layer setup prodcedures
    /// </summary>
    public interface IDomainLayerStartup
    {
        /// <summary>
        /// Runs the domain layer's setup procedures. It is expected to run before domain services
        /// are used.
        /// </summary>
        void Bootup();
    }
}
