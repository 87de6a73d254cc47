using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dapper;

namespace CYLATRO.Database.QueryTools
{
    /// <summary>
    /// Puts a list of entities into a temporary table (#…) on the connection, so that statements on the same connection
    /// can join it. Its columns are the entity's mapped properties (by [Column] name, else the property name).
    /// </summary>
    public static class SqlTempTableCreator
    {
        /// <summary>At most this many parameters a statement (SQL Server allows 2100).</summary>
        private const int MaxParameter = 2000;

        /// <summary>Creates the table, fills it with <paramref name="entities"/> and returns its name.</summary>
        public static string CreateTemporarySqlTable<T>(IDatabaseConnection connection, IEnumerable<T> entities)
        {
            PropertyInfo[] properties = EntityMap.Get(typeof(T)).Properties;
            string table = "#tmp" + Guid.NewGuid().ToString("N");
            string columns = string.Join(", ", properties.Select(p => $"[{EntityMap.Column(p)}]"));
            connection.ExecuteNonQuery($"CREATE TABLE {table} ({string.Join(", ", properties.Select(p => $"[{EntityMap.Column(p)}] {SqlType(p.PropertyType)} NULL"))})");

            // SQL Server takes at most 1000 rows a VALUES list.
            int rowsPerStatement = Math.Max(1, Math.Min(1000, MaxParameter / Math.Max(1, properties.Length)));
            List<T> rows = entities.ToList();
            for (int start = 0; start < rows.Count; start += rowsPerStatement)
            {
                var parameters = new DynamicParameters();
                var values = new List<string>();
                for (int row = start; row < Math.Min(rows.Count, start + rowsPerStatement); row++)
                {
                    values.Add("(" + string.Join(", ", properties.Select((p, column) =>
                    {
                        string name = $"@r{row - start}c{column}";
                        parameters.Add(name, p.GetValue(rows[row]));
                        return name;
                    })) + ")");
                }

                connection.ExecuteNonQuery($"INSERT INTO {table} ({columns}) VALUES {string.Join(", ", values)}", parameters);
            }

            return table;
        }

        /// <summary>
        /// <see cref="CreateTemporarySqlTable{T}(IDatabaseConnection, IEnumerable{T})"/> with an index on the column of
        /// <paramref name="key"/>, unique where <paramref name="unique"/> is set.
        /// </summary>
        public static string CreateTemporarySqlTable<T, TKey>(this IDatabaseConnection connection, IEnumerable<T> entities, bool unique, Expression<Func<T, TKey>> key)
        {
            string table = CreateTemporarySqlTable(connection, entities);
            string column = EntityMap.Column((PropertyInfo)((MemberExpression)key.Body).Member);
            connection.ExecuteNonQuery($"CREATE {(unique ? "UNIQUE " : "")}CLUSTERED INDEX [IX_{table.TrimStart('#')}] ON {table} ([{column}])");
            return table;
        }

        /// <summary>
        /// Drops a table that <see cref="CreateTemporarySqlTable{T}(IDatabaseConnection, IEnumerable{T})"/> made.
        /// </summary>
        public static void DropTemporarySqlTable(this IDatabaseConnection connection, string table)
        {
            connection.ExecuteNonQuery($"IF OBJECT_ID(N'tempdb..{table}') IS NOT NULL DROP TABLE {table}");
        }

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type == typeof(int)) return "INT";
            if (type == typeof(long)) return "BIGINT";
            if (type == typeof(short)) return "SMALLINT";
            if (type == typeof(byte)) return "TINYINT";
            if (type == typeof(bool)) return "BIT";
            if (type == typeof(decimal)) return "DECIMAL(25,13)";
            if (type == typeof(double)) return "FLOAT";
            if (type == typeof(float)) return "REAL";
            if (type == typeof(DateTime)) return "DATETIME2";
            if (type == typeof(Guid)) return "UNIQUEIDENTIFIER";
            if (type == typeof(byte[])) return "VARBINARY(MAX)";
            return "NVARCHAR(MAX)";
        }
    }
}
