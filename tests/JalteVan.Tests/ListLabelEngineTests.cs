using System;
using System.Collections.Generic;
using System.IO;
using JalteVan.LL;
using JalteVan.TypeDescriptor;
using NUnit.Framework;

namespace JalteVan.Tests
{
    public class Auftrag
    {
        public string Nummer { get; set; }

        [System.ComponentModel.Description("Summe brutto")]
        public decimal Summe { get; set; }

        [Obsolete("Bitte Summe verwenden")]
        public decimal Betrag { get; set; }

        public List<Position> Positionen { get; set; } = new List<Position>();
    }

    public class Position
    {
        public string Artikel { get; set; }

        public int Menge { get; set; }
    }

    public class ListLabelEngineTests
    {
        private static ListLabelEngine Engine() => new ListLabelEngine
        {
            PrintObject = new Auftrag { Nummer = "A-1", Summe = 12.5m, Positionen = { new Position { Artikel = "Tisch", Menge = 2 } } }
        };

        [Test]
        public void BuildStructure_WritesTablesRelationsAndVariables()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "JalteVanTests", Guid.NewGuid().ToString());

            Engine().BuildStructure(ordner);

            Assert.That(File.ReadAllLines(Path.Combine(ordner, "jAuftrag.csv")), Does.Contain("Summe;System.Decimal;\"Summe brutto\""));
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "jPosition.csv")), Does.Contain("Menge;System.Int32;\"\""));
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "Beziehungen.csv")), Is.EqualTo(new[] { "Auftrag.Positionen;Auftrag;Position" }));
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "Variablen.txt")), Does.Contain("Ausgabe.DeviceType;\"\""));
        }

        [Test]
        public void GetDebugInformation_HoldsTheRowsOfThePrintObject()
        {
            string xml = Engine().GetDebugInformation();

            Assert.That(xml, Does.Contain("<Table Name=\"Position\">"));
            Assert.That(xml, Does.Contain("FieldType=\"Text\">A-1</Column>"));
        }

        [Test]
        public void Export_TellsTheTemplateTheExportTarget()
        {
            var engine = Engine();

            engine.Export(new ExportSettings(FileTypes.Pdf, Path.Combine(Path.GetTempPath(), "rechnung.pdf")));

            Assert.That(engine.Variables["Ausgabe.DeviceType"], Is.EqualTo("PDF"));
            Assert.That(engine.Variables["Ausgabe.FaxSendung.IstFax"], Is.EqualTo(false));
        }

        [Test]
        public void Fax_PassesTheRecipientToTheTemplate()
        {
            var engine = Engine();

            engine.Fax(null, "0221 123", "Muster GmbH");

            Assert.That(engine.Variables["Ausgabe.FaxSendung.Faxnummer"], Is.EqualTo("0221 123"));
            Assert.That(engine.Variables["Ausgabe.FaxSendung.IstFax"], Is.EqualTo(true));
        }

        [Test]
        public void TypeDescriptor_FlattensFieldsAndMarksObsoleteOnes()
        {
            var descriptor = new cylatroTypeDescriptor(typeof(Auftrag));

            Assert.That(descriptor.GetProperty("_Veraltet_.Betrag").Description, Does.StartWith("Veraltet: Bitte Summe verwenden"));
            Assert.That(descriptor.GetProperty("Positionen").IsEnumerable, Is.True);
            Assert.That(descriptor.GetProperty("Nummer").Evaluate<string>(new Auftrag { Nummer = "A-2" }), Is.EqualTo("A-2"));
        }
    }
}
