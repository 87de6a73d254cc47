using prireTec.BusinessLayer.Logging.Sync;

namespace prireTec.DbaLayer.Logging.Sync.Repository
{
    /// <summary>
    /// The entries of the Connector sync sessions (Sync.tLogeintrag).
    /// </summary>
    public class ConnectorLogeintragRepository : SyncLogeintragRepositoryBase<ConnectorLogeintrag>
    {
        public ConnectorLogeintragRepository()
            : base("Sync.tLogeintrag")
        {
        }
    }
}
