/*
 * Lets the sync log base class read through a database connection passed in from outside instead
 * of through DB. The SQL and the parameter list that the base class builds are forwarded
 * unchanged, with the parameters turned into a name-to-value dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Logging.Sync;

namespace prireTec.DbaLayer.Logging.Sync.Repository
{
    /// <summary>
    /// The entries of the shop sync sessions (DBES; Sync.tLogeintrag), read through the connection its data source hands in.
    /// </summary>
    public class DbesLogeintragRepository : SyncLogeintragRepositoryBase<DbesLogeintrag>
    {
        /// <summary>
        /// Used by both overrides for every read and count.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public DbesLogeintragRepository(IDatabaseConnection connection)
            : base("Sync.tLogeintrag")
        {
            _connection = connection;
        }

        /// <summary>
        /// The base class fills the parameter list while building sql, so the values match the
        /// query text.
        /// </summary>
        protected override IEnumerable<DbesLogeintrag> Lesen(string sql, List<pelriTix> parameter) =>
            _connection.Query<DbesLogeintrag>(sql, Werte(parameter));

        protected override int Zaehlen(string sql, List<pelriTix> parameter) => _connection.ExecuteScalar<int>(sql, Werte(parameter));

        /// <summary>
        /// ToDictionary would throw on a repeated name, but the base class adds each parameter name
        /// at most once.
        /// </summary>
        private static Dictionary<string, object> Werte(List<pelriTix> parameter) => parameter.ToDictionary(p => p.ParameterName, p => p.Wert);
    }
}
