using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Templates.Renderer;
using NUnit.Framework;
using prireTec.Templates;
using prireTec.Templates.Renderer;

namespace melveFen.Tests
{
    /// <summary>
    /// The texts of an output's templates (mail subject and body, file names) as the template management's dialogs render
    /// them: with the fields of the output's design object, and the fields its type names for the mail's standard values.
    /// </summary>
    [TestFixture]
    public class AusgabeTemplateTests
    {
        public class Kunde
        {
            public string cMail { get; set; }
        }

        [AusgabeDefaultParameter(AusgabeStandardParameter.Empfaenger, "Kunde.cMail")]
        public class Rechnung
        {
            public string cRechnungsnummer { get; set; }

            public Kunde Kunde { get; set; }
        }

        [Test]
        public void Template_RendersTheDesignObjectsFields_AndAFaultyTemplateReportsItsErrors()
        {
            IRenderData renderData = AusgabeRenderDataFactory.GetRenderData(new Rechnung { cRechnungsnummer = "RE-17", Kunde = new Kunde { cMail = "kunde@example.org" } }, false);

            var template = new Template("Rechnung {{ cRechnungsnummer }} an {{ Kunde.cMail }}");
            var faulty = new Template("{% if cRechnungsnummer %}ohne Ende");

            Assert.That(template.Render(renderData, out string text), Is.True);
            Assert.That(text, Is.EqualTo("Rechnung RE-17 an kunde@example.org"));
            Assert.That(faulty.Render(renderData, out string nichts), Is.False);
            Assert.That(nichts, Is.Null);
            Assert.That(faulty.Errors, Is.Not.Empty);
            Assert.That(renderData.GetReportDefaultParameter(AusgabeStandardParameter.Empfaenger), Is.EqualTo("Kunde.cMail"));
            Assert.That(renderData.GetReportStandardParameter(AusgabeStandardParameter.Empfaenger)["Kunde.cMail"].Name, Is.EqualTo("cMail"));
            Assert.That(renderData.GetReportStandardParameter(AusgabeStandardParameter.Kopie), Is.Empty);
        }
    }
}
