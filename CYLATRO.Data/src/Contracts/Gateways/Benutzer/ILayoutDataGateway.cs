using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.Gateways.Benutzer
{
    /// <summary>
    /// The list layouts of the users (dbo.tUserLayout), one a user and layout name.
    /// </summary>
    public interface ILayoutDataGateway
    {
        /// <summary>
        /// The layout <paramref name="layoutName" /> the user saved; null when there is none.
        /// </summary>
        string GetLayout(BenutzerKey benutzerKey, string layoutName);

        void SaveLayout(BenutzerKey benutzerKey, string layoutName, string layout);

        /// <summary>
        /// Forgets the layouts read so far, so that the next read finds what another writer stored.
        /// </summary>
        void InvalidateCache();
    }
}
