using System;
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

    public ScxDatabaseAdapter(ScxSqlLoggerAdapter sql)
    {
        _repositories = new ScxRepositoryCollection(sql);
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
