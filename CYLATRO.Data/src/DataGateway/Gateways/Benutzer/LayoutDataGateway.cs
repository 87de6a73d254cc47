/*
 * Keeps one in-memory copy per user and layout name in front of the table. GetLayout reads the
 * table on a miss and caches even a missing layout as null. SaveLayout writes through to the table
 * and then updates the cache, and InvalidateCache drops every entry. One lock on the dictionary
 * guards all three methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Benutzer
{
    /// <summary>
    /// Reads and writes the users' list layouts in dbo.tUserLayout (sql/dbo.tUserLayout.sql); a layout read once is
    /// kept until it is saved anew or the cache is invalidated.
    /// </summary>
    public class LayoutDataGateway : DataGatewayBase, ILayoutDataGateway
    {
        private const string SelectSql = "SELECT cWert FROM dbo.tUserLayout WHERE kBenutzer = @kBenutzer AND cName = @cName";

        /// <summary>
        /// Acts as an upsert: the UPDATE runs first, and only where it touched no row does the
        /// INSERT add one.
        /// </summary>
        private const string SaveSql = "UPDATE dbo.tUserLayout SET cWert = @cWert WHERE kBenutzer = @kBenutzer AND cName = @cName;"
                                       + " IF @@ROWCOUNT = 0 INSERT INTO dbo.tUserLayout (kBenutzer, cName, cWert) VALUES (@kBenutzer, @cName, @cWert);";

        /// <summary>
        /// Keys are the user id and the layout name. The name is compared with ordinal,
        /// case-sensitive string equality, so names that differ only in case are separate entries.
        /// </summary>
        private readonly Dictionary<(int, string), string> _cache = new Dictionary<(int, string), string>();

        public LayoutDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public string GetLayout(BenutzerKey benutzerKey, string layoutName)
        {
            var key = (benutzerKey.kBenutzer, layoutName);
            // The query runs inside the lock, so other callers wait until it finishes.
            lock (_cache)
            {
                // A null result is stored too, so a missing layout is not queried again until it
                // is saved or the cache is cleared.
                if (!_cache.TryGetValue(key, out var layout))
                {
                    layout = Query<string>(SelectSql, new { kBenutzer = benutzerKey.kBenutzer, cName = layoutName }).FirstOrDefault();
                    _cache[key] = layout;
                }

                return layout;
            }
        }

        public void SaveLayout(BenutzerKey benutzerKey, string layoutName, string layout)
        {
            // The table is written before the cache. If the write throws, the cache keeps its old
            // value.
            Execute(SaveSql, new { kBenutzer = benutzerKey.kBenutzer, cName = layoutName, cWert = layout });
            lock (_cache)
            {
                _cache[(benutzerKey.kBenutzer, layoutName)] = layout;
            }
        }

        public void InvalidateCache()
        {
            lock (_cache)
            {
                _cache.Clear();
            }
        }
    }
}
