/*
 * Stands in for a DbConnection without reaching a server. Each command it creates hands its text
 * and parameters to Run, which records them in Statements under a lock and returns the table from
 * the test's answer function, or an empty table when that function gives null. ExecuteNonQuery
 * reports one affected row, ExecuteScalar takes the first cell or null, and readers read the
 * answered table. Row builds one-row answers and Sent filters the record by leading text. The
 * connection always reports Open, and its transactions commit and roll back nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The record layer's connection (prireTec.DB.Verbindung) without SQL Server: every statement is kept with its parameters
    /// and answered by the test's function (a table; none answers with an empty one).
    /// </summary>
    internal sealed class FakeConnection : DbConnection
    {
        /// <summary>
        /// Called with the command text and a name-to-value map of its parameters.
        /// </summary>
        private readonly Func<string, IDictionary<string, object>, DataTable> answer;

        /// <summary>
        /// Each entry pairs the command text with its parameters in the order sent; Run and Sent
        /// lock on it, so commands on other threads can add entries while a test reads.
        /// </summary>
        public readonly drariLin.Tests.StatementList Statements = new drariLin.Tests.StatementList();

        public FakeConnection(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            this.answer = answer;
        }

        /// <summary>A table of one row with these columns and values.</summary>
        public static DataTable Row(params object[] namesAndValues)
        {
            var table = new DataTable();
            // Arguments alternate name and value, and each column's type is taken from its value.
            // For example, Row("kFirma", 4) gives one int column kFirma holding 4. A null value or
            // an odd count of arguments throws here.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                table.Columns.Add((string)namesAndValues[i], namesAndValues[i + 1].GetType());
            // Picks the values at the odd positions as the single row.
            table.Rows.Add(Enumerable.Range(0, namesAndValues.Length / 2).Select(i => namesAndValues[2 * i + 1]).ToArray());
            return table;
        }

        /// <summary>The parameters of the statements that begin with the text.</summary>
        public List<IDictionary<string, object>> Sent(string start)
        {
            // Ordinal prefix match; the maps come back in the order they were sent.
            lock (Statements)
                return Statements.Where(s => s.Key.StartsWith(start, StringComparison.Ordinal)).Select(s => s.Value).ToList();
        }

        private DataTable Run(DbCommand command)
        {
            // Parameter values are read at execution time; two parameters with the same name make
            // ToDictionary throw.
            IDictionary<string, object> parameters = command.Parameters.Cast<DbParameter>().ToDictionary(p => p.ParameterName, p => p.Value);
            lock (Statements)
                Statements.Add(new KeyValuePair<string, IDictionary<string, object>>(command.CommandText, parameters));
            // The answer function runs outside the lock.
            return answer(command.CommandText, parameters) ?? new DataTable();
        }

        public override string ConnectionString { get; set; } = "";
        public override string Database => "eazybusiness";
        public override string DataSource => "fake";
        public override string ServerVersion => "0";
        /// <summary>
        /// Always Open, so code that checks the state before opening carries on, and Open and Close
        /// do nothing.
        /// </summary>
        public override ConnectionState State => ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { }
        public override void Close() { }
        public override void Open() { }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new FakeTransaction(this, isolationLevel);
        protected override DbCommand CreateDbCommand() => new FakeCommand(this);

        /// <summary>A transaction on the fake: its statements are kept as they are sent, commit and rollback change nothing.</summary>
        private sealed class FakeTransaction : DbTransaction
        {
            private readonly FakeConnection connection;

            public FakeTransaction(FakeConnection connection, IsolationLevel isolationLevel)
            {
                this.connection = connection;
                IsolationLevel = isolationLevel;
            }

            public override IsolationLevel IsolationLevel { get; }
            protected override DbConnection DbConnection => connection;
            public override void Commit() { }
            public override void Rollback() { }
        }

        private sealed class FakeCommand : DbCommand
        {
            private readonly FakeConnection connection;
            /// <summary>
            /// Used only for its SqlParameterCollection, which accepts only SqlParameter; that is
            /// why CreateDbParameter makes SqlParameter.
            /// </summary>
            private readonly SqlCommand parameters = new SqlCommand();

            public FakeCommand(FakeConnection connection)
            {
                this.connection = connection;
            }

            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            /// <summary>
            /// The setter ignores its value, so a command stays bound to the fake that created it.
            /// </summary>
            protected override DbConnection DbConnection { get => connection; set { } }
            protected override DbParameterCollection DbParameterCollection => parameters.Parameters;
            protected override DbTransaction DbTransaction { get; set; }
            public override void Cancel() { }
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() => new SqlParameter();

            public override int ExecuteNonQuery()
            {
                connection.Run(this);
                // Reports one affected row whatever the answer.
                return 1;
            }

            public override object ExecuteScalar()
            {
                DataTable table = connection.Run(this);
                // For an empty answer this gives null, not DBNull.
                return table.Rows.Count > 0 ? table.Rows[0][0] : null;
            }

            /// <summary>
            /// The reader walks the answered table, or an empty one when the function gave null.
            /// </summary>
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => connection.Run(this).CreateDataReader();
        }
    }
}
