/*
 * Drives the database-check form of the DB tools as a user would: it presses its buttons and reads
 * the log box. The form runs against a fake connection that returns three collations for the
 * collation query. For the one quoted table, the fake returns that table's columns as the record
 * class dbPreiskalkulationlogbuchdetails declares them; every other table gets null. One test
 * changes a single column's type so the table counts as corrupt. The other returns nvarchar
 * columns a second time as sysname, as a join by xtype would. Both tests restore the connection
 * factory in finally.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.Forms.DBTools;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The database check of the DB tools: it compares the collations in use and each table class of the record layer
    /// with the table's columns on the server; a column whose type differs marks the table as corrupt and is listed.
    /// </summary>
    [TestFixture]
    public class DBConsistencyCheckTests
    {
        [Test]
        public void Check_ATypeThatDiffersFromTheServer_MarksTheTableCorruptAndListsTheColumn()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("collation_name"))
                    return Table(new[] { "collation_name" }, new object[] { "Latin1_General_CI_AS" }, new object[] { "Latin1_General_CI_AS_KS_WS" }, new object[] { "Latin1_General_BIN" });
                // Only statements naming this table, quoted as the form writes it, get column
                // rows. Every other table's query gets null.
                if (!sql.Contains("'tPreiskalkulationLogbuchDetails'"))
                    return null;
                var spalten = new prireTec.classes.solsaTecOLD.dbPreiskalkulationlogbuchdetails().getRows();
                return Table(new[] { "ColumnName", "DataType", "Length" },
                    spalten.Select(s => new object[] { s.getName(), s.getName() == "cWaehrung" ? "varchar" : s.getTyp(), (short)s.getLaenge() }).ToArray());
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new DBConsistencyCheck())
                {
                    form.Show();
                    ((Button)form.Controls.Find("btnCheck", true)[0]).PerformClick();
                    string cLog = ((RichTextBox)form.Controls.Find("rtbLog", true)[0]).Text;
                    var btnErrors = (Button)form.Controls.Find("btnErrors", true)[0];

                    Assert.That(cLog, Does.Contain("Kollationen der Datenbank...\r\nStatus:  Alles OK"));
                    Assert.That(cLog, Does.Contain("Aktuelle Datenbanktabelle: tPreiskalkulationLogbuchDetails\r\nStatus:  Korrupt"));
                    // The errors button shows only after a corrupt table. Clicking it appends the
                    // column detail to the same log box.
                    Assert.That(btnErrors.Visible, Is.True);

                    btnErrors.PerformClick();
                    Assert.That(((RichTextBox)form.Controls.Find("rtbLog", true)[0]).Text,
                        Does.Contain("Die Spalte cWaehrung in der Tabelle tPreiskalkulationLogbuchDetails hat den Datentyp nvarchar aber in der Datenbank ist der Datentyp varchar"));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Check_ATableWithNvarcharColumns_ReadsEachColumnOnceAndIsOk()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("collation_name"))
                    return Table(new[] { "collation_name" }, new object[] { "Latin1_General_CI_AS" }, new object[] { "Latin1_General_CI_AS_KS_WS" }, new object[] { "Latin1_General_BIN" });
                if (!sql.Contains("'tPreiskalkulationLogbuchDetails'"))
                    return null;
                // As SQL Server joins systypes by xtype: an nvarchar column comes back once more as sysname (the same xtype).
                bool nachXtype = sql.Contains("syscolumns.xtype=systypes.xtype");
                // In the xtype join, each nvarchar column gives two rows with the same name and
                // length, nvarchar then sysname. The status stays OK only if the form takes each
                // column once.
                return Table(new[] { "ColumnName", "DataType", "Length" }, new prireTec.classes.solsaTecOLD.dbPreiskalkulationlogbuchdetails().getRows()
                    .SelectMany(s => nachXtype && s.getTyp() == "nvarchar" ? new[] { "nvarchar", "sysname" } : new[] { s.getTyp() }, (s, typ) => new object[] { s.getName(), typ, (short)s.getLaenge() }).ToArray());
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new DBConsistencyCheck())
                {
                    form.Show();
                    ((Button)form.Controls.Find("btnCheck", true)[0]).PerformClick();

                    Assert.That(((RichTextBox)form.Controls.Find("rtbLog", true)[0]).Text, Does.Contain("Aktuelle Datenbanktabelle: tPreiskalkulationLogbuchDetails\r\nStatus:  OK"));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Builds a DataTable whose column types come from the first row's values; with no rows,
        /// every column is a string. Each row must have exactly as many values as there are column
        /// names, or Rows.Add throws.
        /// </summary>
        private static DataTable Table(string[] spalten, params object[][] zeilen)
        {
            var table = new DataTable();
            for (int i = 0; i < spalten.Length; i++)
                table.Columns.Add(spalten[i], zeilen.Length > 0 ? zeilen[0][i].GetType() : typeof(string));
            foreach (var zeile in zeilen)
                table.Rows.Add(zeile);
            return table;
        }
    }
}
