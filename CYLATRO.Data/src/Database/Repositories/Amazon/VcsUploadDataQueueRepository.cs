using System.Collections.Generic;
using CYLATRO.Database.Entities.Amazon;

namespace CYLATRO.Database.Repositories.Amazon
{
    /// <summary>
    /// The VCS upload queue (Amazon.tVcsUploadDataQueue), on a connection of the factory its caller hands in.
    /// </summary>
    public class VcsUploadDataQueueRepository : RepositoryBase
    {
        public VcsUploadDataQueueRepository(DbConnectionFactory factory)
            : base(factory)
        {
        }

        /// <summary>Writes the entries back, one row a key.</summary>
        public void Update(IEnumerable<VcsUploadDataQueueEntity> entities)
        {
            GetConnection().Update(entities);
        }
    }
}
