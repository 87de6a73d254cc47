using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// Runs the SCX sync services' statements on the run's connection and writes each one, with its time, into the shop's
/// SCX log (in no file, written from its callers).
/// </summary>
public class ScxSqlLoggerAdapter
{
    private readonly ScxLogger _logger;
    private readonly IDbConnection _connection;

    public ScxSqlLoggerAdapter(ScxLogger logger, IDbConnection connection)
    {
        _logger = logger;
        _connection = connection;
    }

    public ScxSqlLoggerAdapter(ScxLogger logger, SyncCallType callType, Type modul, IDbConnection connection)
        : this(logger.CreateProxy(callType, modul), connection)
    {
    }

    /// <summary>The rows of <paramref name="sql"/> as <typeparamref name="T"/>, columns matched to properties by name or [Column].</summary>
    public IList<T> CaptureSqlQuery<T>(string sql, object parameters = null)
    {
        return Capture(sql, database => database.Query<T>(sql, parameters));
    }

    /// <summary>The first column of the first row of <paramref name="sql"/>.</summary>
    public T CaptureSqlScalar<T>(string sql, object parameters = null)
    {
        return Capture(sql, database => database.ExecuteScalar<T>(sql, parameters));
    }

    /// <summary>Runs <paramref name="sql"/>; the number of rows changed.</summary>
    public int CaptureSqlNonQuery(string sql, object parameters = null)
    {
        return Capture(sql, database => database.ExecuteNonQuery(sql, parameters));
    }

    /// <summary>Writes the entities (by their [Table] and [Key]): a new one is inserted, a known one updated.</summary>
    public void CaptureCreateOrUpdate<T>(IEnumerable<T> entities)
    {
        Capture("CreateOrUpdate " + typeof(T).Name, database =>
        {
            database.CreateOrUpdate(entities);
            return 0;
        });
    }

    private TResult Capture<TResult>(string sql, Func<IDatabaseConnection, TResult> run)
    {
        var stopwatch = Stopwatch.StartNew();
        try
        {
            // A SqlConnection runs as the record layer runs it; another client's connection through one of its own.
            if (_connection is SqlConnection sqlConnection)
            {
                return run(DbConnectionExtensionsType.DatabaseConnectionFactory(sqlConnection));
            }

            using (var database = new DatabaseConnection(_connection, true))
            {
                return run(database);
            }
        }
        finally
        {
            _logger.Debug($"SQL ({stopwatch.ElapsedMilliseconds} ms): {sql}");
        }
    }
}
