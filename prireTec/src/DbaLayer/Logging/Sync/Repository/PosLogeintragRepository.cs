using prireTec.BusinessLayer.Logging.Sync;

namespace prireTec.DbaLayer.Logging.Sync.Repository
{
    /// <summary>
    /// The entries of the Pos sync sessions (Sync.tLogeintrag).
    /// </summary>
    public class PosLogeintragRepository : SyncLogeintragRepositoryBase<PosLogeintrag>
    {
        public PosLogeintragRepository()
            : base("Sync.tLogeintrag")
        {
        }
    }
}
