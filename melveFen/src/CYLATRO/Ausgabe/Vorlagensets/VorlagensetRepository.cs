using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using prireTec;

namespace CYLATRO.Ausgabe.Vorlagensets
{
    /// <summary>
    /// The template sets as the output reads them, read once from the database and again after <see cref="Refresh"/>
    /// (after the template management saved).
    /// </summary>
    public sealed class VorlagensetRepository
    {
        public static VorlagensetRepository ReadOnlyInstance { get; } = new VorlagensetRepository();

        private IList<IVorlagenset> _vorlagensets;

        private readonly IDatabaseConnection _connection;
        private readonly int _kVorlagenset;
        private readonly string _cName;

        private VorlagensetRepository()
        {
        }

        /// <summary>
        /// The template sets read through <paramref name="connection"/> (which stays open), only the set
        /// <paramref name="kVorlagenset"/> (0: all) and only those named <paramref name="cName"/> (empty: all).
        /// </summary>
        public VorlagensetRepository(int kVorlagenset, string cName, IDatabaseConnection connection)
        {
            _kVorlagenset = kVorlagenset;
            _cName = cName;
            _connection = connection;
        }

        public IList<IVorlagenset> FindAll()
        {
            if (_vorlagensets == null)
            {
                if (_connection != null)
                {
                    var repository = new CYLATRO.Database.Repositories.Report.VorlagensetRepository(_connection);
                    _vorlagensets = repository.FindAll().Select(entity => (IVorlagenset)new Vorlagenset(entity))
                        .Where(set => (_kVorlagenset == 0 || set.Id == _kVorlagenset) && (string.IsNullOrEmpty(_cName) || set.Name == _cName)).ToList();
                }
                else
                {
                    using (IDatabaseConnection connection = DB.DatabaseConnection())
                    using (var repository = new CYLATRO.Database.Repositories.Report.VorlagensetRepository(connection))
                    {
                        _vorlagensets = repository.FindAll().Select(entity => (IVorlagenset)new Vorlagenset(entity)).ToList();
                    }
                }
            }

            return _vorlagensets;
        }

        /// <summary>The sets of one type, for example the shipping notifications' mail templates.</summary>
        public IEnumerable<IVorlagenset> FindByVorlagensettyp(Vorlagensettyp vorlagensettyp)
        {
            return FindAll().Where(vorlagenset => vorlagenset.Vorlagensettyp == vorlagensettyp);
        }

        /// <summary>Drops the sets read, so that the next read sees the database's.</summary>
        public void Refresh()
        {
            _vorlagensets = null;
        }

        private sealed class Vorlagenset : IVorlagenset
        {
            private readonly VorlagensetEntity _entity;

            public Vorlagenset(VorlagensetEntity entity)
            {
                _entity = entity;
            }

            public int Id => _entity.Id;

            public string Name => _entity.Name;

            public Vorlagensettyp Vorlagensettyp => (Vorlagensettyp)_entity.Vorlagensettyp;

            public bool IstStandard => _entity.IstStandard;

            public override string ToString() => Name;
        }
    }
}
