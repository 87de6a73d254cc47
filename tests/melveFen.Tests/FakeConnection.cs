/*
 * A DbConnection whose commands never reach a server. Every executed command goes through Run,
 * which records its text and parameters in Statements and asks the test's answer function for a
 * DataTable; a null answer becomes an empty table. Readers read that table, scalars take its first
 * cell, and ExecuteNonQuery copies the first row into matching output parameters. Row builds the
 * one-row answers, while Sent, Inserted and Updated search the recorded statements afterwards.
 * Transactions and opening or closing do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace melveFen.Tests
{
    /// <summary>
    /// The record layer's connection (prireTec.DB.Verbindung) without SQL Server: every statement is kept with its parameters
    /// and answered by the test's function (a table; none answers with an empty one).
    /// </summary>
    internal sealed class FakeConnection : DbConnection
    {
        /// <summary>
        /// Called with each statement's text and its parameters by name; whatever it returns is the
        /// statement's only result.
        /// </summary>
        private readonly Func<string, IDictionary<string, object>, DataTable> answer;

        /// <summary>
        /// Pairs of command text and parameter dictionary, in the order executed; every access
        /// locks the list itself.
        /// </summary>
        public readonly drariLin.Tests.StatementList Statements = new drariLin.Tests.StatementList();

        public FakeConnection(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            this.answer = answer;
        }

        /// <summary>A table of one row with these columns and values.</summary>
        public static DataTable Row(params object[] namesAndValues)
        {
            // Names sit at even indexes and values at the odd index after each name, so Row("k",
            // 9) gives one int column k holding 9.
            var table = new DataTable();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                table.Columns.Add((string)namesAndValues[i], namesAndValues[i + 1].GetType());
            // The values at the odd indexes, in order, make up the single row.
            table.Rows.Add(Enumerable.Range(0, namesAndValues.Length / 2).Select(i => namesAndValues[2 * i + 1]).ToArray());
            return table;
        }

        /// <summary>The parameters of the statements that begin with the text.</summary>
        public List<IDictionary<string, object>> Sent(string start)
        {
            lock (Statements)
                return Statements.Where(s => s.Key.StartsWith(start, StringComparison.Ordinal)).Select(s => s.Value).ToList();
        }

        /// <summary>The value that the last INSERT INTO the table (its columns listed, values as @p0, @p1, …) wrote into the column.</summary>
        public object Inserted(string table, string column)
        {
            lock (Statements)
            {
                string insert = Statements.Last(s => s.Key.StartsWith("INSERT INTO " + table + " (", StringComparison.Ordinal)).Key;
                // Splitting on both brackets leaves the column list at index 1; the position of
                // "[column]" in it is the parameter's number. For example, "INSERT INTO t ([a],
                // [b]) VALUES (@p0, @p1)" gives index 1 for b, so @p1 is read.
                int index = insert.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf("[" + column + "]");
                // The parameters are taken from the last statement with exactly that text.
                return Statements.Last(s => s.Key == insert).Value["@p" + index];
            }
        }

        /// <summary>The value that the last UPDATE of the table (its columns set as [column] = @p0, …) wrote into the column.</summary>
        public object Updated(string table, string column)
        {
            KeyValuePair<string, IDictionary<string, object>> update;
            lock (Statements)
                update = Statements.Last(s => s.Key.StartsWith("UPDATE " + table + " SET ", StringComparison.Ordinal));
            // The text between " SET " and " WHERE " is split into assignments, and Single
            // requires the column to be set exactly once.
            string assignment = update.Key.Split(new[] { " SET ", " WHERE " }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None)
                .Single(a => a.StartsWith("[" + column + "] = ", StringComparison.Ordinal));
            // The parameter name starts at the '@'; for example "[b] = @p1" reads @p1.
            return update.Value[assignment.Substring(assignment.IndexOf('@'))];
        }

        private DataTable Run(DbCommand command)
        {
            // Parameters are keyed by their names as given, so two parameters with the same name
            // would make ToDictionary throw.
            IDictionary<string, object> parameters = command.Parameters.Cast<DbParameter>().ToDictionary(p => p.ParameterName, p => p.Value);
            // Lists load on background threads: two statements at once must both be kept.
            lock (Statements)
                Statements.Add(new KeyValuePair<string, IDictionary<string, object>>(command.CommandText, parameters));
            // A null answer becomes an empty table, so readers see no rows and ExecuteScalar
            // returns null.
            return answer(command.CommandText, parameters) ?? new DataTable();
        }

        public override string ConnectionString { get; set; } = "";
        public override string Database => "eazybusiness";
        public override string DataSource => "fake";
        public override string ServerVersion => "0";
        /// <summary>
        /// The connection always reports Open, so code that checks the state before opening goes
        /// straight on.
        /// </summary>
        public override ConnectionState State => ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { }
        public override void Close() { }
        public override void Open() { }
        /// <summary>
        /// Commit and Rollback do nothing, so statements inside a rolled-back transaction stay
        /// recorded.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new FakeTransaction(this);
        protected override DbCommand CreateDbCommand() => new FakeCommand(this);

        private sealed class FakeTransaction : DbTransaction
        {
            private readonly FakeConnection connection;

            public FakeTransaction(FakeConnection connection)
            {
                this.connection = connection;
            }

            public override IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
            protected override DbConnection DbConnection => connection;
            public override void Commit() { }
            public override void Rollback() { }
        }

        /// <summary>A command's parameters of either SQL client (System.Data.SqlClient's and Microsoft.Data.SqlClient's), found by name with or without the @.</summary>
        private sealed class FakeParameters : DbParameterCollection
        {
            private readonly List<DbParameter> list = new List<DbParameter>();

            public override int Count => list.Count;
            public override object SyncRoot => list;
            public override int Add(object value) { list.Add((DbParameter)value); return list.Count - 1; }
            public override void AddRange(Array values) { foreach (object value in values) Add(value); }
            public override void Clear() => list.Clear();
            public override bool Contains(object value) => list.Contains((DbParameter)value);
            public override bool Contains(string value) => IndexOf(value) >= 0;
            public override void CopyTo(Array array, int index) => ((System.Collections.ICollection)list).CopyTo(array, index);
            public override System.Collections.IEnumerator GetEnumerator() => list.GetEnumerator();
            protected override DbParameter GetParameter(int index) => list[index];
            protected override DbParameter GetParameter(string parameterName) => list[IndexOf(parameterName)];
            public override int IndexOf(object value) => list.IndexOf((DbParameter)value);
            public override int IndexOf(string parameterName) => list.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            public override void Insert(int index, object value) => list.Insert(index, (DbParameter)value);
            public override void Remove(object value) => list.Remove((DbParameter)value);
            public override void RemoveAt(int index) => list.RemoveAt(index);
            public override void RemoveAt(string parameterName) => list.RemoveAt(IndexOf(parameterName));
            protected override void SetParameter(int index, DbParameter value) => list[index] = value;
            protected override void SetParameter(string parameterName, DbParameter value) => list[IndexOf(parameterName)] = value;
        }

        private sealed class FakeCommand : DbCommand
        {
            private readonly FakeConnection connection;
            private readonly FakeParameters parameters = new FakeParameters();

            public FakeCommand(FakeConnection connection)
            {
                this.connection = connection;
            }

            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection DbConnection { get => connection; set { } }
            protected override DbParameterCollection DbParameterCollection => parameters;
            protected override DbTransaction DbTransaction { get; set; }
            public override void Cancel() { }
            public override void Prepare() { }
            /// <summary>
            /// New parameters are System.Data.SqlClient parameters, whatever client the caller
            /// uses.
            /// </summary>
            protected override DbParameter CreateDbParameter() => new SqlParameter();

            /// <summary>An output parameter takes the answer's column of its name (without the @).</summary>
            public override int ExecuteNonQuery()
            {
                // The statement is recorded and answered first; only after that are output values
                // copied.
                DataTable table = connection.Run(this);
                foreach (DbParameter parameter in Parameters)
                {
                    string column = parameter.ParameterName.TrimStart('@');
                    // Only non-input parameters are filled, and only when the answer has a row and
                    // a column of the name without @; the others keep their values.
                    if (parameter.Direction != ParameterDirection.Input && table.Rows.Count > 0 && table.Columns.Contains(column))
                        parameter.Value = table.Rows[0][column];
                }
                // Always reports one affected row, whatever was answered.
                return 1;
            }

            public override object ExecuteScalar()
            {
                DataTable table = connection.Run(this);
                return table.Rows.Count > 0 ? table.Rows[0][0] : null;
            }

            /// <summary>
            /// The command behaviour is ignored; the reader walks the answered table.
            /// </summary>
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => connection.Run(this).CreateDataReader();
        }
    }
}
