using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Entities.Report;

namespace CYLATRO.Database.Repositories.Report
{
    /// <summary>
    /// Reads and writes the printer settings of the template sets per user and computer (Report.tVorlagensetEinstellung).
    /// </summary>
    public sealed class VorlagensetEinstellungRepository : IDisposable
    {
        private IDatabaseConnection _connection;

        public VorlagensetEinstellungRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The settings of the user on the computer.</summary>
        public IList<VorlagensetEinstellungEntity> FindAllByBenutzerIdUndRechner(int benutzerId, string rechnername)
        {
            return _connection.FindAllWhere<VorlagensetEinstellungEntity>("kBenutzer = @benutzerId AND cRechnername = @rechnername", new { benutzerId, rechnername });
        }

        /// <summary>
        /// Writes the settings of each set (the set saved first, so its key is known): new ones inserted, the others
        /// updated.
        /// </summary>
        public void SyncToDatabase<T>(IEnumerable<T> vorlagensets) where T : IVorlagensetEntities
        {
            List<VorlagensetEinstellungEntity> einstellungen = vorlagensets.Where(item => item.Einstellung != null).Select(item =>
            {
                item.Einstellung.VorlagensetId = item.Vorlagenset.Id;
                return item.Einstellung;
            }).ToList();
            _connection.CreateOrUpdate(einstellungen);
        }

        public void Dispose()
        {
            _connection = null;
        }
    }
}
