using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Retouren.Business;
using melveFen.Workflows.Konfiguration;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The returns on a faked record layer: the return statuses that the workflow settings offer, and the return numbers.
    /// </summary>
    [TestFixture]
    public class RetourenTests
    {
        private FakeConnection _connection;

        private void Datenbank(Func<string, IDictionary<string, object>, DataTable> antwort)
        {
            _connection = new FakeConnection(antwort);
            DB.Verbindung = () => _connection;
        }

        [TearDown]
        public void Trennen()
        {
            DB.Verbindung = DB.ConnectionFactory;
            RetoureStatusWorkflowDataSoruce.Flush();
        }

        [Test]
        public void RetoureStatusWorkflowDataSoruce_OffersTheActiveStatusesAfterABlankChoice()
        {
            Datenbank((sql, p) =>
            {
                if (!sql.StartsWith("SELECT tRMStatus.*"))
                    return null;
                var table = new DataTable();
                table.Columns.Add("kRMStatus", typeof(int));
                table.Columns.Add("nAktiv", typeof(int));
                table.Columns.Add("cName", typeof(string));
                table.Rows.Add(1, 1, "Angemeldet");
                table.Rows.Add(2, 0, "Alt");
                table.Rows.Add(3, 1, "Eingetroffen");
                return table;
            });

            var states = new RetoureStatusWorkflowDataSoruce().GetAvailableStates();

            Assert.That(states.Select(s => s.kRMStatus), Is.EqualTo(new[] { 0, 1, 3 }));
            Assert.That(states[2].StandardBezeichnung, Is.EqualTo("Eingetroffen"));
        }

        [Test]
        public void DatabaseRetoureNumberGenerator_TakesTheCompanysNextNumberAndFailsWithoutOne()
        {
            string nummer = "R-1001";
            Datenbank((sql, p) => sql.Contains("spGetNextNummer") && nummer != null ? FakeConnection.Row("cNummer", nummer) : null);

            Assert.That(new DatabaseRetoureNumberGenerator().GenerateNumber(new FirmaKey(2)), Is.EqualTo("R-1001"));
            Assert.That(_connection.Statements.Last().Key, Does.Contain("@kFirma = 2"));

            nummer = null;
            Assert.Throws<Exception>(() => new DatabaseRetoureNumberGenerator().GenerateNumber(new FirmaKey(2)));
        }
    }
}
