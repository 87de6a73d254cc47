/*
 * Checks that DatabaseConnection.CreateOrUpdate, given an entity whose key the caller sets, sends
 * an UPDATE first and adds an INSERT only when that UPDATE reports no affected rows. A hand-built
 * DbConnection records the first word of each statement it runs and answers every ExecuteNonQuery
 * with one fixed row count, so each test case picks the branch.
 * DbConnectionManager.ConnectionFactory is static state, so the test swaps it to hand out this
 * connection and puts the old factory back in a finally block.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Database;
using Microsoft.Data.SqlClient;
using NUnit.Framework;

namespace CYLATRO.Data.Tests;

[TestFixture]
public class DatabaseConnectionTests
{
    /// <summary>A row keyed by the caller (a mapping of a Wawi position), as the POS order creation writes it.</summary>
    [Table("tAuftragPositionMapping", Schema = "Pos")]
    public class PositionMappingEntity
    {
        /// <summary>
        /// DatabaseGeneratedOption.None marks the key as set by the caller, so the row for key 31
        /// must be matched or created under that exact value.
        /// </summary>
        [Key]
        [Column("kAuftragPosition")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int AuftragPositionId { get; set; }

        [Column("kPosAuftragPosition")]
        public int PosAuftragPositionId { get; set; }
    }

    /// <summary>A connection that keeps the first word of each statement and answers every one with the rows it is told.</summary>
    private sealed class Verbindung(int betroffen) : DbConnection
    {
        public readonly List<string> Gesendet = new();
        /// <summary>
        /// Returned by every ExecuteNonQuery whatever the statement; 0 makes the UPDATE look as if
        /// it matched no row.
        /// </summary>
        public readonly int Betroffen = betroffen;

        public override string ConnectionString { get; set; } = "";
        public override string Database => "eazybusiness";
        public override string DataSource => "fake";
        public override string ServerVersion => "0";
        /// <summary>
        /// State always reports Open, and Open and Close do nothing, so the connection never
        /// changes state.
        /// </summary>
        public override ConnectionState State => ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { }
        public override void Close() { }
        public override void Open() { }
        /// <summary>
        /// Any attempt to begin a transaction throws NotSupportedException, which would fail the
        /// test.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();
        protected override DbCommand CreateDbCommand() => new Befehl(this);

        private sealed class Befehl(Verbindung verbindung) : DbCommand
        {
            /// <summary>
            /// A SqlCommand is held only for its parameter collection, so parameters added through
            /// this command are SqlParameters, matching CreateDbParameter.
            /// </summary>
            private readonly SqlCommand _parameter = new();

            [AllowNull]
            public override string CommandText { get; set; } = "";
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            /// <summary>
            /// The setter is ignored, so the command stays bound to the connection that created it.
            /// </summary>
            protected override DbConnection? DbConnection { get => verbindung; set { } }
            protected override DbParameterCollection DbParameterCollection => _parameter.Parameters;
            protected override DbTransaction? DbTransaction { get; set; }
            public override void Cancel() { }
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() => new SqlParameter();
            /// <summary>
            /// Only ExecuteNonQuery is answered; a scalar or reader call throws and fails the test.
            /// </summary>
            public override object? ExecuteScalar() => throw new NotSupportedException();
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw new NotSupportedException();

            public override int ExecuteNonQuery()
            {
                // Only the text before the first space is kept, e.g. "UPDATE", so the assertion
                // compares the order of the statements without their columns.
                verbindung.Gesendet.Add(CommandText.Split(' ')[0]);
                return verbindung.Betroffen;
            }
        }
    }

    /// <summary>
    /// With 0 affected rows the UPDATE misses and an INSERT follows; with 1 the UPDATE alone is
    /// expected.
    /// </summary>
    [TestCase(0, new[] { "UPDATE", "INSERT" })]
    [TestCase(1, new[] { "UPDATE" })]
    public void CreateOrUpdate_InsertsARowOfTheCallersKey_WhereItsUpdateTouchesNone(int betroffen, string[] gesendet)
    {
        var verbindung = new Verbindung(betroffen);
        var factory = DbConnectionManager.ConnectionFactory;
        DbConnectionManager.ConnectionFactory = _ => verbindung;
        try
        {
            new DatabaseConnection((IDbConnection)verbindung, false).CreateOrUpdate(new[] { new PositionMappingEntity { AuftragPositionId = 31, PosAuftragPositionId = 801 } });
        }
        finally
        {
            // Restored even when CreateOrUpdate throws, so later tests get the previous factory.
            DbConnectionManager.ConnectionFactory = factory;
        }

        Assert.That(verbindung.Gesendet, Is.EqualTo(gesendet));
    }
}
