using melveFen.Forms.Einstellungen.Globale;
using melveFen.WawiKern;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The global settings dialog as its controller creates it: every tab is built, and the maintenance actions the
    /// controller subscribes to exist before the dialog is shown.
    /// </summary>
    [TestFixture]
    public class GlobaleEinstellungenFormTests
    {
        [Test]
        public void Constructor_BuildsAllTabsAndTheirActions()
        {
            WawiKernStartup.Run(0, false);

            using (var form = new GlobaleEinstellungenForm())
            {
                Assert.That(form.SyncSperreLoeschenAction, Is.Not.Null);
                Assert.That(form.DurchsuchenLlAllgemeineEinstellungen, Is.Not.Null);
                Assert.That(form.DurchsuchenLlPdfEinstellungen, Is.Not.Null);
                Assert.That(form.FbaRechnungskorrekturAction, Is.Not.Null);
                Assert.That(form.ResetUserMessageBoxesAction, Is.Not.Null);
                Assert.That(form.AmazonPromotionKorrekturAction, Is.Not.Null);
                Assert.That(form.ShowUsageStatisticsConsent, Is.Not.Null);
            }
        }
    }
}
