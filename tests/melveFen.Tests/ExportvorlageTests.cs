using System.Xml.Linq;
using melveFen.Classes.Database;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// An export template written to its file and read back (ctrlExportvorlage); a file of another layout is refused.
    /// </summary>
    [TestFixture]
    public class ExportvorlageTests
    {
        [Test]
        public void ToXmlAndImport_GiveTheTemplateBack_AnotherFileIsRefused()
        {
            var vorlage = cylatroExportvorlage.CreateNew(cylatroExportvorlage.ExportVorlagenTyp.Versanddaten);
            vorlage.cName = "DHL Versanddaten";
            vorlage.cBeschreibung = "Tagesexport";
            vorlage.cFilenameTemplate = "versand_{{ datum }}.csv";
            vorlage.nExistingFileAction = cylatroExportvorlage.ExistingFileActions.Append;
            vorlage.cContentXml = "<xsl:stylesheet xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" version=\"1.0\" />";

            cylatroExportvorlage gelesen = ctrlExportvorlage.Import(XDocument.Parse(ctrlExportvorlage.ToXml(vorlage).ToString()));

            Assert.That(new[] { gelesen.cName, gelesen.cBeschreibung, gelesen.cFilenameTemplate }, Is.EqualTo(new[] { "DHL Versanddaten", "Tagesexport", "versand_{{ datum }}.csv" }));
            Assert.That(gelesen.nExistingFileAction, Is.EqualTo(cylatroExportvorlage.ExistingFileActions.Append));
            Assert.That(gelesen.nType, Is.EqualTo(cylatroExportvorlage.ExportVorlagenTyp.Versanddaten));
            Assert.That(XElement.Parse(gelesen.cContentXml).Name.LocalName, Is.EqualTo("XsltVorlage"));
            Assert.That(() => ctrlExportvorlage.Import(XDocument.Parse("<Andere />")), Throws.InstanceOf<CYLATRO.Shared.Exceptions.SolvableException>());
        }
    }
}
