using System.Linq;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Models;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The statistics' template store (README: the statistics engine): a broken template (its formula not in the catalogue),
    /// as the template manager shows it, keeps what is stored of it when its description is saved.
    /// </summary>
    [TestFixture]
    public class StatistikVorlagenspeicherTests
    {
        [Test]
        public void SaveVorlage_OfABrokenTemplate_StoresOnlyItsNameAndDescription()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                EigeneVorlagenVerwaltung.Instance.SaveVorlage(new StatistikAuswertungsVorlage(7) { Name = "Alt", EigeneBeschreibung = "aus der alten Statistik" });
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            var befehl = fake.Statements.Single();
            Assert.That(befehl.Key, Does.StartWith("UPDATE dbo.tStatistikvorlagenserialisierung SET cName = @cName, cBeschreibung = @cBeschreibung WHERE"));
            Assert.That(befehl.Value.Values, Is.EqualTo(new object[] { "Alt", "aus der alten Statistik", 7 }));
        }
    }
}
