using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Domain.Base.Collections;

namespace CYLATRO.Database.Repositories.Report
{
    /// <summary>
    /// Reads and writes the template sets (Report.tVorlagenset) through one connection.
    /// </summary>
    public sealed class VorlagensetRepository : IDisposable
    {
        private IDatabaseConnection _connection;

        public VorlagensetRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>All template sets.</summary>
        public IList<VorlagensetEntity> FindAll()
        {
            return _connection.FindAll<VorlagensetEntity>();
        }

        /// <summary>
        /// Writes what changed in the list: removed sets are deleted with their printer settings, added ones inserted
        /// (their new key written back), changed ones updated.
        /// </summary>
        public void SmartSync<T>(IChangeTrackingList<T> vorlagensets) where T : IVorlagensetEntities
        {
            List<VorlagensetEntity> deleted = vorlagensets.GetDeletedItems().Select(item => item.Vorlagenset).Where(entity => entity.Id != 0).ToList();
            foreach (VorlagensetEntity entity in deleted)
            {
                _connection.ExecuteNonQuery("DELETE FROM Report.tVorlagensetEinstellung WHERE kVorlagenset = @Id", new { entity.Id });
            }

            _connection.Delete(deleted);
            _connection.Create(vorlagensets.GetAddedItems().Select(item => item.Vorlagenset).ToList());
            _connection.Update(vorlagensets.GetModifiedItems().Select(item => item.Vorlagenset).Where(entity => entity.Id != 0).ToList());
        }

        public void Dispose()
        {
            _connection = null;
        }
    }
}
