/*
 * Checks that the sync core's attribute rendering, taken from the container that
 * WawiKernStartup.Run fills, puts an article's fields into a template and throws for a template
 * that does not parse. SetUp points DB.Verbindung at a FakeConnection that answers only a tArtikel
 * select, with one row for article 7. TearDown restores the default connection factory.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Sync.Core.Services;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The SCX attribute templates, rendered as the SCX sync core asks the facade of the start's container
    /// (<c>ISyncCoreService.RenderScxAttributes</c>) for an article it loads from a faked database.
    /// </summary>
    [TestFixture]
    public class ScxAttributeTests
    {
        private ISyncCoreService _facade;
        private jallaZa _artikel;

        [SetUp]
        public void SetUp()
        {
            var fake = new FakeConnection((sql, p) => sql.StartsWith("SELECT * FROM tArtikel", StringComparison.Ordinal)
                ? FakeConnection.Row("kArtikel", 7, "cArtNr", "TB-300", "cBarcode", "4001234567890")
                : null);
            // Set before the article is built, so its reads reach this connection.
            DB.Verbindung = () => fake;
            WawiKernStartup.Run(0, false);
            _facade = DiContainer.Instance.GetInstance<ISyncCoreService>();
            _artikel = new jallaZa(7);
        }

        [TearDown]
        public void TearDown()
        {
            // Restores the default factory, so later fixtures do not get the one-row connection.
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void RenderScxAttributes_GivesTheValuesOfTheArticleThatTheTemplateReads()
        {
            Assert.That(_facade.RenderScxAttributes("{{ Artikel.cArtNr }}/{{ Artikel.cBarcode }}", _artikel).Text, Is.EqualTo("TB-300/4001234567890"));
        }

        [Test]
        public void RenderScxAttributes_ThrowsTheErrorsOfABrokenTemplate_InsteadOfRenderingIt()
        {
            // The unclosed if block must come back as an AggregateException that carries at least
            // one inner error, and no rendered text.
            var fehler = Assert.Throws<AggregateException>(() => _facade.RenderScxAttributes("{% if Artikel.cArtNr %}offen", _artikel));
            Assert.That(fehler.InnerExceptions, Is.Not.Empty);
        }
    }
}
