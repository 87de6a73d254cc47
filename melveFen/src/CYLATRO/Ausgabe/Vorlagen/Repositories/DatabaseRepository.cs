/*
 * Maps repository items onto rows of Report.tVorlage through the connection's Query and
 * ExecuteNonQuery, one row per item id. Listings leave out the data column; only GetItem reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// The items of the template repository in the database (Report.tVorlage).
    /// </summary>
    public sealed class DatabaseRepository : IRepositoryStorage
    {
        /// <summary>
        /// Each alias matches a RepositoryItem property, so result rows map onto items by name;
        /// bData is absent here, which keeps listings without data.
        /// </summary>
        private const string Spalten = "kVorlage AS Id, nTyp AS Typ, kVorlagensettyp AS VorlagensettypId, cDescriptor AS Descriptor, dGeaendert AS Geaendert";

        private readonly IDatabaseConnection _connection;

        public DatabaseRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IList<RepositoryItem> GetAllItems()
        {
            return _connection.Query<RepositoryItem>($"SELECT {Spalten} FROM Report.tVorlage");
        }

        public RepositoryItem GetItem(Guid id)
        {
            // FirstOrDefault yields null when no row has the id, as the interface asks of a
            // missing item.
            return _connection.Query<RepositoryItem>($"SELECT {Spalten}, bData AS Data FROM Report.tVorlage WHERE kVorlage = @id", new { id }).FirstOrDefault();
        }

        public void CreateOrUpdateItem(RepositoryItem item)
        {
            // Update first and insert only when @@ROWCOUNT shows that no row matched, so one call
            // both creates and updates. Typ is sent as its int value, and null data is stored as
            // an empty byte array.
            _connection.ExecuteNonQuery(
                "UPDATE Report.tVorlage SET nTyp = @Typ, kVorlagensettyp = @VorlagensettypId, cDescriptor = @Descriptor, bData = @Data, dGeaendert = @Geaendert WHERE kVorlage = @Id; "
                + "IF @@ROWCOUNT = 0 INSERT INTO Report.tVorlage (kVorlage, nTyp, kVorlagensettyp, cDescriptor, bData, dGeaendert) VALUES (@Id, @Typ, @VorlagensettypId, @Descriptor, @Data, @Geaendert)",
                new { item.Id, Typ = (int)item.Typ, item.VorlagensettypId, item.Descriptor, Data = item.Data ?? new byte[0], item.Geaendert });
        }

        public void DeleteItem(Guid id)
        {
            _connection.ExecuteNonQuery("DELETE FROM Report.tVorlage WHERE kVorlage = @id", new { id });
        }
    }
}
