/*
 * Tests a report-engine wrapper against one shared sample object, an Auftrag holding a single
 * Position, which each call to Engine() gives a new engine. SetUp gives every test its own temp
 * folder and sets LISTLABEL_DRUCKORDNER to a "drucker" subfolder of it. TearDown clears the
 * variable and deletes the folder. The tests call the wrapper's entry points and check what lands
 * in files, in the Variables dictionary or in the returned XML. Designer functions are looked up
 * by their FunctionName on the wrapped instance, and their OnEvaluateFunction is invoked with
 * hand-made EvaluateFunctionEventArgs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using evrilix.ListLabel22.DesignerExtensions;
using JalteVan.LL;
using JalteVan.TypeDescriptor;
using NUnit.Framework;

namespace JalteVan.Tests
{
    /// <summary>
    /// Sample data for the engine. Summe carries a Description, which BuildStructure writes as the
    /// quoted third column. Betrag is Obsolete, which the type descriptor lists under a
    /// "_Veraltet_." prefix. Positionen is a list, which BuildStructure writes as a relation and
    /// the descriptor flags as enumerable.
    /// </summary>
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
        /// <summary>
        /// Every call builds a new engine, so no test sees variables set by another. Nummer "A-1"
        /// is the value the debug XML and the export tests look for, and the single Position gives
        /// the Position table one row.
        /// </summary>
        private static ListLabelEngine Engine() => new ListLabelEngine
        {
            PrintObject = new Auftrag { Nummer = "A-1", Summe = 12.5m, Positionen = { new Position { Artikel = "Tisch", Menge = 2 } } }
        };

        /// <summary>Each test's own folder for what it writes and prints, removed after it.</summary>
        private string ordner;

        [SetUp]
        public void Ordner()
        {
            // A new Guid per test keeps repeated or parallel runs from sharing or deleting each
            // other's files.
            ordner = Path.Combine(Path.GetTempPath(), "JalteVanTests-" + Guid.NewGuid());
            Directory.CreateDirectory(ordner);
            // Only the variable is set here; the "drucker" subfolder itself is not created.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", Path.Combine(ordner, "drucker"));
        }

        [TearDown]
        public void Aufraeumen()
        {
            // The variable is cleared before the folder is deleted, so no later code in the
            // process reads a path that no longer exists.
            Environment.SetEnvironmentVariable("LISTLABEL_DRUCKORDNER", null);
            Directory.Delete(ordner, true);
        }

        [Test]
        public void BuildStructure_WritesTablesRelationsAndVariables()
        {
            // BuildStructure writes into the given folder: one "j"-prefixed csv per type,
            // Beziehungen.csv for the relations and Variablen.txt.
            Engine().BuildStructure(ordner);

            // Each field line has the form name;CLR type;"description". Menge has no Description,
            // so its third column is an empty quoted string.
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "jAuftrag.csv")), Does.Contain("Summe;System.Decimal;\"Summe brutto\""));
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "jPosition.csv")), Does.Contain("Menge;System.Int32;\"\""));
            // Positionen is the only list property, so the relation file holds exactly one line:
            // the property path, the owning type and the element type.
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "Beziehungen.csv")), Is.EqualTo(new[] { "Auftrag.Positionen;Auftrag;Position" }));
            // Ausgabe.DeviceType is listed with an empty value even though no export has run.
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "Variablen.txt")), Does.Contain("Ausgabe.DeviceType;\"\""));
        }

        [Test]
        public void GetDebugInformation_HoldsTheRowsOfThePrintObject()
        {
            string xml = Engine().GetDebugInformation();

            Assert.That(xml, Does.Contain("<Table Name=\"Position\">"));
            // Nummer is a string, so its column is typed Text and holds the print object's value.
            Assert.That(xml, Does.Contain("FieldType=\"Text\">A-1</Column>"));
        }

        [Test]
        public void Export_TellsTheTemplateTheExportTarget_AndWritesTheFile()
        {
            var engine = Engine();
            string datei = Path.Combine(ordner, "Export.html");

            engine.Export(new ExportSettings(FileTypes.Html, datei));

            // For FileTypes.Html the template sees the device type "HTML", and the fax flag is
            // false because this output is not a fax.
            Assert.That(engine.Variables["Ausgabe.DeviceType"], Is.EqualTo("HTML"));
            Assert.That(engine.Variables["Ausgabe.FaxSendung.IstFax"], Is.EqualTo(false));
            // The HTML holds the variable next to the data field with its new value, so the
            // variables are set before the file is rendered.
            Assert.That(File.ReadAllText(datei), Does.Contain("<td>Auftrag.Nummer</td><td>A-1</td>").And.Contain("<td>Ausgabe.DeviceType</td><td>HTML</td>"));
        }

        /// <summary>With FixMissingVariables, the variables that the project names (the V__ line after V1.0) are added empty.</summary>
        [TestCase("V1.0\r\nX\r\nV__Kunde.Name;Kunde.Ort\r\n", new[] { "Kunde.Name", "Kunde.Ort" })]
        [TestCase("Kopf\r\nV1.0\r\nX", new string[0])]
        public void Print_FixMissingVariables_AddsTheProjectsVariables(string projekt, string[] erwartet)
        {
            string datei = Path.Combine(ordner, "Projekt.lst");
            // Written as UTF-16 (Encoding.Unicode) bytes, the encoding in which the engine reads
            // the project file. In the first case the V__ line after V1.0 lists two names
            // separated by ';'. The second case has no V__ line, so nothing is added.
            File.WriteAllBytes(datei, System.Text.Encoding.Unicode.GetBytes(projekt));
            var engine = Engine();
            engine.ProjectFile = datei;
            engine.FixMissingVariables = true;

            // Print runs with FixMissingVariables on, which fills in the project's named variables
            // before printing.
            engine.Print(null, 1, 0);

            foreach (string name in erwartet)
                Assert.That(engine.Variables[name], Is.EqualTo(""));
            // Four variables are registered on the wrapped instance in any case, and each added
            // name makes one more: 6 for the first case, 4 for the second.
            Assert.That(engine._listLabelInstance.Variables.Cast<evrilix.ListLabel22.Variable>().Count(), Is.EqualTo(4 + erwartet.Length));
        }

        /// <summary>A new project: the designer opens on a project file that does not exist yet, also with FixMissingVariables.</summary>
        [Test]
        public void Design_OfANewProject_OpensWithFixMissingVariables()
        {
            var engine = Engine();
            engine.ProjectFile = Path.Combine(ordner, "Neu.lst");
            engine.FixMissingVariables = true;

            // The designer call returns false here; the test only needs it to finish for a project
            // file that does not exist.
            Assert.That(engine.Design(), Is.False);
        }

        /// <summary>jSet keeps a value for the print under its key (any case), jGet reads it back or its default.</summary>
        [Test]
        public void DesignerFunctions_JSetKeepsAValue_ThatJGetReadsBack_ElseItsDefault()
        {
            var engine = new ListLabelEngine();
            // Single throws unless exactly one function has that exact name, so the test also
            // fails if a registration is missing or doubled.
            DesignerFunction Funktion(string name) => engine._listLabelInstance.DesignerFunctions.Single(f => f.FunctionName == name);
            object Aufruf(string name, object parameter1, object parameter2)
            {
                var aufruf = new EvaluateFunctionEventArgs { Parameter1 = parameter1, Parameter2 = parameter2 };
                Funktion(name).OnEvaluateFunction(aufruf);
                return aufruf.ResultValue;
            }

            // The key is given with spaces around it and read back below in upper case, so it is
            // trimmed as well as matched without regard to case. jSet returns the value it stores.
            Assert.That(Aufruf("jSet()", " Seitensumme ", 12.5), Is.EqualTo(12.5));
            Assert.That(Aufruf("jGet()", "SEITENSUMME", 0), Is.EqualTo(12.5));
            // A key that jSet never stored yields Parameter2, here "keiner".
            Assert.That(Aufruf("jGet()", "Übertrag", "keiner"), Is.EqualTo("keiner"));
        }

        /// <summary>
        /// CYLATRO_IstDatum and CYLATRO_DatumAlsText take a date only after the empty date (30.12.1899); the empty date and a
        /// value that is no date (the designer's sample text) give false and no text.
        /// </summary>
        [Test]
        public void DesignerFunctions_TakeOnlyADateAfterTheEmptyDate()
        {
            var engine = new ListLabelEngine();
            object Aufruf(string name, object wert)
            {
                var aufruf = new EvaluateFunctionEventArgs { Parameter1 = wert };
                engine._listLabelInstance.DesignerFunctions.Single(f => f.FunctionName == name).OnEvaluateFunction(aufruf);
                return aufruf.ResultValue;
            }

            var datum = new DateTime(2024, 3, 1);
            Assert.That(Aufruf("CYLATRO_IstDatum(mCellvalue)", datum), Is.True);
            // The text uses ToShortDateString, so it follows the current culture.
            Assert.That(Aufruf("CYLATRO_DatumAlsText(mCellvalue)", datum), Is.EqualTo(datum.ToShortDateString()));
            // The second value is a string, not a DateTime; both it and the empty date must give
            // false and "".
            foreach (object leer in new object[] { new DateTime(1899, 12, 30), "0.0" })
            {
                Assert.That(Aufruf("CYLATRO_IstDatum(mCellvalue)", leer), Is.False);
                Assert.That(Aufruf("CYLATRO_DatumAlsText(mCellvalue)", leer), Is.EqualTo(""));
            }
        }

        /// <summary>The designer functions run only SELECTs: other statements are refused before any connection is opened.</summary>
        [TestCase("CYLATRO_DirectQuery(sql)", "UPDATE tArtikel SET cName = ''", "CYLATRO_DirectQuery() Unerlaubtes SQL", 0)]
        [TestCase("CYLATRO_DirectTableQuery(sql,spalte,trenner)", "insert into tArtikel (cName) values ('x')", "CYLATRO_DirectTableQuery() Unerlaubtes SQL", 0)]
        [TestCase("CYLATRO_DirectQuery(sql)", "SELECT cName FROM tArtikel", "CYLATRO_DirectQuery() keine Datenbank", 1)]
        public void DesignerFunctions_RefuseWritingSql(string funktion, string sql, string ergebnis, int verbindungen)
        {
            int geoeffnet = 0;
            // The factory counts each call and then throws, so a permitted SELECT reaches it once
            // and returns the exception message appended to the function name. A refused statement
            // never calls it, which leaves the count at 0.
            var engine = new ListLabelEngine { ConnectionFactory = () => { geoeffnet++; throw new InvalidOperationException("keine Datenbank"); } };
            // Parameter2 and Parameter3 (column and separator) matter only to the table query; the
            // single-value query ignores them.
            var aufruf = new EvaluateFunctionEventArgs { Parameter1 = sql, Parameter2 = "cName", Parameter3 = ", " };

            engine._listLabelInstance.DesignerFunctions.Single(f => f.FunctionName == funktion).OnEvaluateFunction(aufruf);

            Assert.That(aufruf.ResultValue, Is.EqualTo(ergebnis));
            Assert.That(geoeffnet, Is.EqualTo(verbindungen));
        }

        [Test]
        public void Fax_PassesTheRecipientToTheTemplate()
        {
            var engine = Engine();

            engine.Fax(null, "0221 123", "Muster GmbH");

            // The fax number and the IstFax flag are set as template variables, the opposite of
            // the Export case, where IstFax is false.
            Assert.That(engine.Variables["Ausgabe.FaxSendung.Faxnummer"], Is.EqualTo("0221 123"));
            Assert.That(engine.Variables["Ausgabe.FaxSendung.IstFax"], Is.EqualTo(true));
        }

        [Test]
        public void TypeDescriptor_FlattensFieldsAndMarksObsoleteOnes()
        {
            var descriptor = new cylatroTypeDescriptor(typeof(Auftrag));

            // An obsolete property is renamed with the "_Veraltet_." prefix, and its Description
            // begins with "Veraltet: " followed by the Obsolete message.
            Assert.That(descriptor.GetProperty("_Veraltet_.Betrag").Description, Does.StartWith("Veraltet: Bitte Summe verwenden"));
            Assert.That(descriptor.GetProperty("Positionen").IsEnumerable, Is.True);
            // Evaluate reads the property from whatever instance it is handed, not from one bound
            // when the descriptor was built.
            Assert.That(descriptor.GetProperty("Nummer").Evaluate<string>(new Auftrag { Nummer = "A-2" }), Is.EqualTo("A-2"));
        }
    }
}
