// Stand-in: the gateway of the saved list layouts; the program reads them from the database each time and keeps none in memory yet.
using CYLATRO.Data.Contracts.Gateways.Benutzer;

namespace CYLATRO.Data.DataGateway.Gateways.Benutzer
{
    /// <summary>
    /// The saved list layouts; nothing is kept in memory, so after a change (an update's layout migration) there is
    /// nothing to forget.
    /// </summary>
    public class LayoutDataGateway : ILayoutDataGateway
    {
        // Stand-in: no layout cache to drop.
        public void InvalidateCache()
        {
        }
    }
}
