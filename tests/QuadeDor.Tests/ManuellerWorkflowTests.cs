using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using melveFen.Workflows.Services;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// A manual workflow as the main program's context menu starts it: CYLATRO_ExecuteCustomWorkflow offers the manual
    /// events of the object kind (read through the workflow service's gateway), and the event picked runs its stored
    /// workflows on each object named. Both databases are fakes.
    /// </summary>
    [TestFixture]
    public class ManuellerWorkflowTests
    {
        private sealed class Datenbank : ModuleBase
        {
            private readonly IDatabaseConnection _connection;

            public Datenbank(IDatabaseConnection connection)
            {
                _connection = connection;
            }

            public override void Configure(ITypeRegistrar typeRegistrar) =>
                typeRegistrar.AddSingleton<Func<IDatabaseConnection>>(_connection == null ? () => DbConnectionManager.Current.GetDatabaseConnection() : () => _connection);
        }

        [TearDown]
        public void TearDown()
        {
            // The program's own connections again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Datenbank(null) });
        }

        [Test]
        public void ExecuteCustomWorkflow_ThePickedManualEventRunsItsWorkflowsOnEachOrder()
        {
            WawiKernStartup.Run(0, false);
            // Workers and workflows that earlier tests started in the background end first: they would read through this test's connection.
            new CQuadeDor().CYLATRO_ValidateClosing("127.0.0.1,1", "eazybusiness", "sa", "x", 3);
            var connection = Substitute.For<IDatabaseConnection>();
            DiContainer.Instance.LoadModules(new[] { new Datenbank(connection) });
            connection.Query<WorkflowEventDto>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new WorkflowEventDto { Id = 501, Name = "Prüfen" }, new WorkflowEventDto { Id = 502, Name = "Versenden" } });
            var fake = new drariLin.Tests.FakeConnection((sql, p) =>
            {
                if (sql.Contains("tRechte"))
                    return drariLin.Tests.FakeConnection.Row("kRecht", 106);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag"))
                    return drariLin.Tests.FakeConnection.Row("kAuftrag", p["@pk0"], "cAuftragsNr", "A-" + p["@pk0"]);
                if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)p["@nEvent"] == 502)
                    return drariLin.Tests.FakeConnection.Row("kWorkflow", 3, "cName", "Versenden", "nObjekt", 6, "nEvent", 502, "nPos", 1);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            var angeboten = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var selector = Application.OpenForms.OfType<CustomWorkflowEventSelector>().FirstOrDefault();
                if (selector == null)
                {
                    // Anything else that opens (an error) is closed, so that the test ends.
                    foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        angeboten.Add(offen.GetType().Name + ": " + string.Join(" ", offen.Controls.Cast<Control>().Select(c => c.Text)));
                        offen.Close();
                    }
                    return;
                }
                var liste = selector.Controls.OfType<ListBox>().Single();
                angeboten.AddRange(liste.Items.Cast<WorkflowEventDto>().Select(x => x.Name));
                liste.SelectedItem = liste.Items.Cast<WorkflowEventDto>().Single(x => x.Name == "Versenden");
                ((Button)selector.AcceptButton).PerformClick();
            };
            timer.Start();
            try
            {
                var result = new CQuadeDor().CYLATRO_ExecuteCustomWorkflow("127.0.0.1,1", "eazybusiness", "sa", "x", 3, "42;x;43", 6);
                new CQuadeDor().CYLATRO_ValidateClosing("127.0.0.1,1", "eazybusiness", "sa", "x", 3);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(angeboten, Is.EqualTo(new[] { "Prüfen", "Versenden" }));
                connection.Received().Query<WorkflowEventDto>(
                    "SELECT nEvent AS Id, cDisplayName AS Name FROM dbo.tWorkflowEvent WHERE nObjekt = @nObjekt ORDER BY cDisplayName",
                    Arg.Is<object>(p => (int)p.GetType().GetProperty("nObjekt").GetValue(p) == 6), null);
                Assert.That(fake.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Select(p => p["@nEvent"]), Is.EqualTo(new[] { 502, 502 }));
                Assert.That(fake.Sent("SELECT * FROM tWorkflowAktion").Select(p => p["@kWorkflow"]), Is.EqualTo(new[] { 3, 3 }));
            }
            finally
            {
                timer.Dispose();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                // The rights read for the user stay until cleared; the next test's user 3 has others.
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }
    }
}
