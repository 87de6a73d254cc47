using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Entities.Pos;

namespace CYLATRO.Database.Repositories.Pos
{
    /// <summary>
    /// The POS sync's queue (Pos.tQueue, <see cref="QueueEntity"/>): the POS orders whose steps are still to run, on the
    /// connection its caller hands in.
    /// </summary>
    public class QueueRepository
    {
        private readonly IDatabaseConnection _connection;

        public QueueRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// The entries that no run has taken and that were tried at most <paramref name="maxCount"/> times (a disabled
        /// entry is counted past it), oldest first.
        /// </summary>
        public IList<QueueEntity> FindAllByMaxCount(int maxCount)
        {
            return _connection.Select<QueueEntity>()
                .Where("nCount <= @MaxCount AND nInBearbeitung = 0", new { MaxCount = maxCount })
                .OrderBy(item => item.Id)
                .FindAll();
        }

        /// <summary>Marks the entries as taken by this run, so that no other run takes them.</summary>
        public void MarkAsInBearbeitung(IEnumerable<QueueEntity> queueEntities)
        {
            _connection.ExecuteNonQuery("UPDATE Pos.tQueue SET nInBearbeitung = 1 WHERE kQueue IN @Ids", new { Ids = queueEntities.Select(item => item.Id).ToList() });
        }
    }
}
