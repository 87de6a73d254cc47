namespace CYLATRO.Data.Contracts.Gateways.Benutzer
{
    /// <summary>
    /// The list layouts that the users saved.
    /// </summary>
    public interface ILayoutDataGateway
    {
        /// <summary>Forgets layouts read before, so that the next read takes them from the database again.</summary>
        void InvalidateCache();
    }
}
