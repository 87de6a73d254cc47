using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;

namespace melveFen.Classes.Auftragsimport;

/// <summary>
/// The reads and writes of the order import's repository on records of the old core (<see cref="cylatroObject"/>): the
/// records keep themselves on the record layer's connection (<see cref="DB"/>), on the database of the connection the
/// repository is given. A row read becomes a record filled from the database; a record written counts as filled from it.
/// Values go in as parameters: <see cref="IDbDataParameter"/>s or an object whose properties name them.
/// </summary>
internal static class RecordConnectionExtensions
{
    /// <summary>The rows of <paramref name="sql"/> as records.</summary>
    public static IList<T> Query<T>(this IDbConnection connection, string sql, object? parameters = null) where T : cylatroObject, new()
    {
        return DB.getDataRows(sql, Parameters(parameters)).Rows.Cast<DataRow>().Select(row =>
        {
            T record = new T();
            record.fillFromDataRow(row);
            record.FilledFromDB = true;
            return record;
        }).ToList();
    }

    /// <summary>All rows of the record's table.</summary>
    public static IList<T> FindAll<T>(this IDbConnection connection) where T : cylatroObject, new()
    {
        return connection.Query<T>("SELECT * FROM " + new T().Tabelle);
    }

    /// <summary>The rows of the record's table that match the WHERE clause (the word WHERE may lead).</summary>
    public static IList<T> FindAllWhere<T>(this IDbConnection connection, string where, object? parameters = null) where T : cylatroObject, new()
    {
        string clause = where.TrimStart().StartsWith("WHERE", StringComparison.OrdinalIgnoreCase) ? where : "WHERE " + where;
        return connection.Query<T>("SELECT * FROM " + new T().Tabelle + " " + clause, parameters);
    }

    /// <summary>Writes each record as a new row; a key the server gives is written back into it.</summary>
    public static void Create<T>(this IDbConnection connection, IEnumerable<T> records) where T : cylatroObject
    {
        foreach (T record in records.ToList())
        {
            record.insertInDB();
            record.FilledFromDB = true;
        }
    }

    /// <summary>Writes each record into its row.</summary>
    public static void Update<T>(this IDbConnection connection, IEnumerable<T> records) where T : cylatroObject
    {
        foreach (T record in records.ToList())
        {
            record.updateInDB();
        }
    }

    /// <summary>Writes each record into its row, as <see cref="Update{T}(IDbConnection, IEnumerable{T})"/>: the record layer keeps its own time-out, and nothing is logged.</summary>
    public static void Update<T>(this IDbConnection connection, IEnumerable<T> records, int? commandTimeout, CYLATRO.Database.DbLoggingOptions loggingOptions) where T : cylatroObject
    {
        connection.Update(records);
    }

    /// <summary>Writes each record: as a new row while its key is unset or has no row, else into its row.</summary>
    public static void CreateOrUpdate<T>(this IDbConnection connection, IEnumerable<T> records) where T : cylatroObject
    {
        foreach (T record in records.ToList())
        {
            record.saveInDB();
            record.FilledFromDB = true;
        }
    }

    /// <summary>Deletes the row of each record.</summary>
    public static void Delete<T>(this IDbConnection connection, IEnumerable<T> records) where T : cylatroObject
    {
        foreach (T record in records.ToList())
        {
            record.deleteInDB();
            record.FilledFromDB = false;
        }
    }

    /// <summary>The first column of the first row of <paramref name="sql"/>; the type's default where there is none or it is NULL.</summary>
    public static T ExecuteScalar<T>(this IDbConnection connection, string sql, object? parameters = null)
    {
        DataTable rows = DB.getDataRows(sql, Parameters(parameters));
        object? value = rows.Rows.Count > 0 ? rows.Rows[0][0] : null;
        if (value is null || value is DBNull)
        {
            return default!;
        }
        return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), System.Globalization.CultureInfo.InvariantCulture);
    }

    private static pelriTix[] Parameters(object? parameters)
    {
        switch (parameters)
        {
            case null:
                return [];
            case IEnumerable<IDbDataParameter> dataParameters:
                return dataParameters.Select(parameter => new pelriTix(parameter.ParameterName, parameter.Value ?? DBNull.Value)).ToArray();
            default:
                return parameters.GetType().GetProperties()
                    .Select(property => new pelriTix("@" + property.Name, property.GetValue(parameters) ?? DBNull.Value)).ToArray();
        }
    }
}
