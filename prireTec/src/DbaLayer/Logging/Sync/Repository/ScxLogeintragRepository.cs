using prireTec.BusinessLayer.Logging.Sync;

namespace prireTec.DbaLayer.Logging.Sync.Repository
{
    /// <summary>
    /// The entries of the SCX sync sessions (SCX.tLogeintrag, as 016's log reads them).
    /// </summary>
    public class ScxLogeintragRepository : SyncLogeintragRepositoryBase<SyncLogeintrag>
    {
        public ScxLogeintragRepository()
            : base("SCX.tLogeintrag")
        {
        }
    }
}
