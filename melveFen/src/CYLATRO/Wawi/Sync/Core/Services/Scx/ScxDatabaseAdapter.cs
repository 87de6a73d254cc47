using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx;

/// <summary>
/// The SCX sync services' way to the repositories of the run's connection (in no file, written from the order creation
/// that calls it): each call runs on the repositories, whose statements go into the shop's log.
/// </summary>
public class ScxDatabaseAdapter
{
    private readonly ScxRepositoryCollection _repositories;
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxDatabaseAdapter(ScxSqlLoggerAdapter sql)
    {
        _repositories = new ScxRepositoryCollection(sql);
        _sql = sql;
    }

    /// <summary>Writes the entities on the run's connection: a new one (key 0) is inserted, a known one updated.</summary>
    public void CreateOrUpdate<T>(List<T> entities)
    {
        _sql.CaptureCreateOrUpdate(entities);
    }

    /// <summary>Runs <paramref name="command"/> with its values on the run's connection, into the shop's log.</summary>
    public int NonQuery(string command, IEnumerable<IDbValue> values)
    {
        return _sql.CaptureSqlNonQuery(command, values.ToList());
    }

    public T Execute<T>(Func<ScxRepositoryCollection, T> call)
    {
        return call(_repositories);
    }

    public void Execute(Action<ScxRepositoryCollection> call)
    {
        call(_repositories);
    }
}
