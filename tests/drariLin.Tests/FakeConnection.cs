/*
 * Replaces the ADO.NET connection with one that records every command and answers it from a test
 * function. FakeCommand hands its text and parameters to Run. Run stores them in Statements under
 * its lock, then turns the function's table, or an empty table for null, into a reader, a scalar
 * or a row count of 1. Tests read the record through Sent and Inserted. State is always Open, and
 * Open, Close, Commit and Rollback do nothing, so a rollback leaves recorded statements in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace drariLin.Tests
{
    /// <summary>
    /// The record layer's connection (prireTec.DB.Verbindung) without SQL Server: every statement is kept with its parameters
    /// and answered by the test's function (a table; none answers with an empty one).
    /// </summary>
    internal sealed class FakeConnection : DbConnection
    {
        /// <summary>
        /// Test function from SQL text and parameters to a result table; null stands for an empty
        /// result.
        /// </summary>
        private readonly Func<string, IDictionary<string, object>, DataTable> answer;

        /// <summary>
        /// Every command in send order, as its text and parameter dictionary. Locking on this
        /// object uses the same monitor that StatementList's own members lock.
        /// </summary>
        public readonly StatementList Statements = new StatementList();

        public FakeConnection(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            this.answer = answer;
        }

        /// <summary>A table of one row with these columns and values.</summary>
        public static DataTable Row(params object[] namesAndValues)
        {
            var table = new DataTable();
            // Arguments alternate name and value, and each column's type comes from its value, so
            // values cannot be null and the count must be even. E.g. Row("k", 41) gives one int
            // column k holding 41.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                table.Columns.Add((string)namesAndValues[i], namesAndValues[i + 1].GetType());
            // Every second argument, starting at index 1, becomes the row's values.
            table.Rows.Add(Enumerable.Range(0, namesAndValues.Length / 2).Select(i => namesAndValues[2 * i + 1]).ToArray());
            return table;
        }

        /// <summary>The parameters of the statements that begin with the text.</summary>
        public List<IDictionary<string, object>> Sent(string start)
        {
            // Ordinal prefix match. The dictionaries come back in send order, so Last() is the
            // latest call.
            lock (Statements)
                return Statements.Where(s => s.Key.StartsWith(start, StringComparison.Ordinal)).Select(s => s.Value).ToList();
        }

        /// <summary>The value that the last INSERT INTO the table (its columns listed, values as @p0, @p1, …) wrote into the column.</summary>
        public object Inserted(string table, string column)
        {
            lock (Statements)
            {
                // Throws if the table got no INSERT with a column list.
                string insert = Statements.Last(s => s.Key.StartsWith("INSERT INTO " + table + " (", StringComparison.Ordinal)).Key;
                // The text between the first pair of parentheses is the column list, and the
                // bracketed column's position in it names the parameter. E.g. "INSERT INTO
                // tPickliste ([kPickliste], [kWarenLager], [kPicklistenVorlage], …" gives index 2
                // and @p2. A missing column gives -1, and the lookup of @p-1 then fails.
                int index = insert.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf("[" + column + "]");
                return Statements.Last(s => s.Key == insert).Value["@p" + index];
            }
        }

        private DataTable Run(DbCommand command)
        {
            // Values are keyed by parameter name; a name sent twice makes ToDictionary throw.
            IDictionary<string, object> parameters = command.Parameters.Cast<DbParameter>().ToDictionary(p => p.ParameterName, p => p.Value);
            // Workflows and start-up hooks run in the background: their statements come from other threads.
            lock (Statements)
                Statements.Add(new KeyValuePair<string, IDictionary<string, object>>(command.CommandText, parameters));
            // The answer function runs outside the lock; null becomes an empty table.
            return answer(command.CommandText, parameters) ?? new DataTable();
        }

        public override string ConnectionString { get; set; } = "";
        public override string Database => "eazybusiness";
        public override string DataSource => "fake";
        public override string ServerVersion => "0";
        public override ConnectionState State => ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { }
        public override void Close() { }
        public override void Open() { }
        /// <summary>
        /// Transactions do nothing, so both commit and rollback keep whatever was recorded.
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

        private sealed class FakeCommand : DbCommand
        {
            private readonly FakeConnection connection;
            /// <summary>
            /// SqlCommand supplies a working parameter collection; CreateDbParameter makes
            /// SqlParameter objects to match it.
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
            /// The setter ignores its value, so a command stays bound to the connection that
            /// created it.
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
                // First cell of the first row, or null for an empty answer.
                return table.Rows.Count > 0 ? table.Rows[0][0] : null;
            }

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => connection.Run(this).CreateDataReader();
        }
    }

    /// <summary>
    /// The statements sent. Lists load, workflows and start-up hooks run on background threads while a test reads: every
    /// change and every read of the whole list (LINQ, foreach, ToArray, ToList) holds the list's lock, reads take a copy.
    /// </summary>
    internal sealed class StatementList : System.Collections.ObjectModel.Collection<KeyValuePair<string, IDictionary<string, object>>>, IEnumerable<KeyValuePair<string, IDictionary<string, object>>>
    {
        /// <summary>
        /// Collection&lt;T&gt; without a list passed in keeps a List&lt;T&gt; as Items, so the cast
        /// holds, and the search runs under the same lock as writes.
        /// </summary>
        public int FindIndex(Predicate<KeyValuePair<string, IDictionary<string, object>>> match)
        {
            lock (this)
                return ((List<KeyValuePair<string, IDictionary<string, object>>>)Items).FindIndex(match);
        }

        public int FindLastIndex(Predicate<KeyValuePair<string, IDictionary<string, object>>> match)
        {
            lock (this)
                return ((List<KeyValuePair<string, IDictionary<string, object>>>)Items).FindLastIndex(match);
        }

        /// <summary>
        /// The copy that every whole-list read works on.
        /// </summary>
        public KeyValuePair<string, IDictionary<string, object>>[] ToArray()
        {
            lock (this)
                return ((List<KeyValuePair<string, IDictionary<string, object>>>)Items).ToArray();
        }

        public List<KeyValuePair<string, IDictionary<string, object>>> ToList() => new List<KeyValuePair<string, IDictionary<string, object>>>(ToArray());

        /// <summary>
        /// Enumerates a snapshot, so rows added from another thread during a loop cannot break it.
        /// </summary>
        public new IEnumerator<KeyValuePair<string, IDictionary<string, object>>> GetEnumerator() => ((IEnumerable<KeyValuePair<string, IDictionary<string, object>>>)ToArray()).GetEnumerator();

        /// <summary>
        /// Because the class lists IEnumerable&lt;T&gt; again, this explicit implementation
        /// replaces Collection's, so LINQ also gets the snapshot.
        /// </summary>
        IEnumerator<KeyValuePair<string, IDictionary<string, object>>> IEnumerable<KeyValuePair<string, IDictionary<string, object>>>.GetEnumerator() => GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Add goes through InsertItem, so every append takes the lock. Monitor locks are
        /// reentrant, so a caller that already holds the lock, as Run does, is not blocked.
        /// </summary>
        protected override void InsertItem(int index, KeyValuePair<string, IDictionary<string, object>> item)
        {
            lock (this)
                base.InsertItem(index, item);
        }

        /// <summary>
        /// Clear takes the same lock as appends.
        /// </summary>
        protected override void ClearItems()
        {
            lock (this)
                base.ClearItems();
        }
    }
}
