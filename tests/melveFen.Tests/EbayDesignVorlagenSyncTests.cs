/*
 * Checks that the design template sync writes the service's templates into a faked Wawi database.
 * A FakeConnection answers each SQL statement by its prefix, Vorlage builds substitute downloaded
 * templates, and an IEACalls substitute hands them to the real EbayVorlagenSynchronisationService.
 * The global DB.Verbindung is pointed at the fake only while Synchronize runs. Afterwards the test
 * reads back, by SQL prefix, the statements and parameters the fake recorded.
 */
using System;
using System.Linq;
using melveFen.Staging.EbayVorlagen.EazyAuction;
using melveFen.Staging.EbayVorlagen.Services;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.Models.Ebay;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The design templates' sync with the eBay design service (CYLATRO_EbayDesignVorlagenSync runs
    /// EbayVorlagenSynchronisationService on EACalls, as the first commit's update task does), the service's client a
    /// substitute: the Wawi holds "Standard" (4) and "Gleich" (5); the service sends "Standard" changed and marked default,
    /// "Gleich" unchanged, a new "Neu" and "Kaputt" whose DotLiquid does not parse; account 1 is "verkaeufer" there.
    /// </summary>
    [TestFixture]
    public class EbayDesignVorlagenSyncTests
    {
        /// <summary>
        /// Every substitute reports the site "Germany", the same site the faked Wawi rows for
        /// templates 4 and 5 carry.
        /// </summary>
        private static IDownloadedEbayHtmlTemplate Vorlage(int id, string name, string html, bool standard = false)
        {
            var vorlage = Substitute.For<IDownloadedEbayHtmlTemplate>();
            vorlage.Id.Returns(id);
            vorlage.Name.Returns(name);
            vorlage.SiteName.Returns("Germany");
            vorlage.HtmlContent.Returns(html);
            vorlage.IsDefault.Returns(standard);
            return vorlage;
        }

        [Test]
        public void Synchronize_StoresTheServicesTemplatesAsUploaded_LeavesOutTheOneThatDoesNotParse_AndWritesListingsDefaultAndUserNames()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                // Template lookups know only ids 4 and 5, with their stored HTML and data rows 8
                // and 9; any other id gets null, i.e. no row.
                if (sql.StartsWith("SELECT v.kEbayHtmlTemplate", StringComparison.Ordinal))
                {
                    int kVorlage = Convert.ToInt32(p["@kEbayHtmlTemplate"]);
                    return kVorlage == 4 ? FakeConnection.Row("kEbayHtmlTemplate", 4, "cHtmlTemplateName", "Standard", "cTemplateSyteName", "Germany", "kEbayHtmlTemplateData", 8, "cHtml", "<p>alt</p>")
                        : kVorlage == 5 ? FakeConnection.Row("kEbayHtmlTemplate", 5, "cHtmlTemplateName", "Gleich", "cTemplateSyteName", "Germany", "kEbayHtmlTemplateData", 9, "cHtml", "<p>gleich</p>")
                        : null;
                }
                // New keys come back as 21 for the HTML data row and 12 for the template row; 12
                // reappears in the nUploaded assertion.
                if (sql.StartsWith("INSERT INTO dbo.tEbayHTMLTemplateData", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 21);
                // The trailing space keeps this prefix from matching the tEbayHTMLTemplateData
                // insert, which is also tested first.
                if (sql.StartsWith("INSERT INTO dbo.tEbayHTMLTemplate ", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 12);
                // Account 1 is stored as "Konto 1", so a name update to "verkaeufer" shows the
                // service wrote the name it fetched.
                if (sql.StartsWith("SELECT * FROM ebay_user", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayuser", 1, "Name", "Konto 1");
                return null;
            });
            // "Standard" differs from the stored "<p>alt</p>" and is the default, "Gleich" equals
            // its stored HTML, "Neu" has id 0, and "Kaputt" opens an if tag it never closes.
            var vorlagen = new[]
            {
                Vorlage(4, "Standard", "<p>{{ Vorgang.Titel }}</p>", standard: true),
                Vorlage(5, "Gleich", "<p>gleich</p>"),
                Vorlage(0, "Neu", "<p>{{ Garantie }}</p>"),
                Vorlage(0, "Kaputt", "<p>{% if Vorgang.Titel %}</p>"),
            };
            var eaCalls = Substitute.For<IEACalls>();
            eaCalls.ReceiveEbayHtmlTemplates().Returns(vorlagen);
            // The name stub answers only for the account whose kEbayuser is 1.
            eaCalls.GetEbayUsername(Arg.Is<cylatroEbay_user>(konto => konto.kEbayuser == 1)).Returns("verkaeufer");
            var service = new EbayVorlagenSynchronisationService(eaCalls);

            // The swap is global, so the finally block restores the real factory even when
            // Synchronize throws.
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Wait blocks until the task ends; a failure inside it surfaces here as an
                // AggregateException.
                service.Synchronize().Wait();
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            Assert.That(service.FehlerhafteVorlagen, Is.EqualTo(new[] { "Kaputt" }));
            // Exactly one HTML rewrite, for data row 8 of "Standard"; the unchanged "Gleich" (row
            // 9) is left alone.
            var html = fake.Sent("UPDATE dbo.tEbayHTMLTemplateData SET cHtml").Single();
            Assert.That((html["@cHtml"], html["@kEbayHtmlTemplateData"]), Is.EqualTo(("<p>{{ Vorgang.Titel }}</p>", 8)), "only the changed one is rewritten");
            Assert.That(fake.Sent("INSERT INTO dbo.tEbayHTMLTemplate (").Select(w => w["@Name"]), Is.EqualTo(new[] { "Neu" }));
            // Template 4 and the newly inserted 12 are marked uploaded; "Gleich" (5) is not.
            Assert.That(fake.Sent("UPDATE dbo.tEbayHTMLTemplate SET nUploaded = 1").Select(w => w["@kEbayHtmlTemplate"]), Is.EqualTo(new[] { 4, 12 }));
            // Listings are updated for the three templates that parse, in the service's order;
            // "Kaputt" is absent.
            Assert.That(fake.Sent("UPDATE i SET htmlTemplate").Select(w => w["@cName"]), Is.EqualTo(new[] { "Standard", "Gleich", "Neu" }));
            Assert.That(fake.Sent("UPDATE dbo.tEbayHTMLTemplate SET nStandard").Single()["@cName"], Is.EqualTo("Standard"));
            var name = fake.Sent("UPDATE dbo.ebay_user SET cName").Single();
            Assert.That((name["@cName"], name["@kEbayuser"]), Is.EqualTo(("verkaeufer", 1)));
        }
    }
}
