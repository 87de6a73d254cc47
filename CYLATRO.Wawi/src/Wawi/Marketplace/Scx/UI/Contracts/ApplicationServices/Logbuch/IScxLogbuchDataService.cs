/*
 * Turns SCX log entries and sessions into collections of the view model types TLog and TSitzung.
 * Each method can be narrowed by optional expression filters over the entity types.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch
{
    /// <summary>
    /// Reads the SCX log's sessions and entries as item view models.
    /// </summary>
    public interface IScxLogbuchDataService<TLog, TSitzung>
    {
        ObservableCollection<TLog> GetLogbuch(int sitzungsId, Expression<Func<ScxLogbuchEntity, bool>> filter = null);

        /// <summary>
        /// Selects entries through a condition on their sessions, optionally narrowed further by a
        /// condition on the entries themselves.
        /// </summary>
        ObservableCollection<TLog> GetLogbuchBySitzungFilter(Expression<Func<ScxLogbuchSitzungEntity, bool>> sitzungFilter, Expression<Func<ScxLogbuchEntity, bool>> logFilter = null);

        ObservableCollection<TSitzung> GetScxLogbuchSitzungen(Expression<Func<ScxLogbuchSitzungEntity, bool>> filter = null);
    }
}
