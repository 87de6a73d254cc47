using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using melveFen.Classes.Ausgabe.Mailen.Factories;
using NUnit.Framework;
using prireTec.classes.Models.Ausgabe.EMail;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping mail of a delivery note (the first commit's <see cref="VersandMailFactory"/>): the mail template of the
    /// order's language and platform (tMailvorlage) with its variables filled from the delivery note, its order's delivery
    /// address and the customer, to the delivery address's mail; once sent, the delivery note keeps the time.
    /// </summary>
    [TestFixture]
    public class VersandMailFactoryTests
    {
        private FakeConnection _fake;
        private string _mail;

        private static DataTable Tabelle(params object[] spaltenUndWerte) => FakeConnection.Row(spaltenUndWerte);

        [SetUp]
        public void SetUp()
        {
            _mail = "eva@beispiel.de";
            _fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tLieferschein WHERE") || sql == "SELECT TOP 0 * FROM tLieferschein")
                    return Tabelle("kLieferschein", 7, "kBestellung", 3, "cLieferscheinNr", "L-7", "dErstellt", new DateTime(2026, 3, 1), "dMailVersand", DateTime.MinValue);
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE"))
                    return Tabelle("kBestellung", 3, "tKunde_kKunde", 5, "kFirma", 1, "kSprache", 2, "nPlatform", 1, "kLieferAdresse", 9);
                if (sql.StartsWith("SELECT * FROM tlieferadresse WHERE"))
                    return Tabelle("kLieferAdresse", 9, "cVorname", "Eva", "cName", "Muster", "cMail", _mail);
                if (sql.StartsWith("SELECT * FROM tKunde WHERE"))
                    return Tabelle("kKunde", 5, "cKundenNr", "K-5");
                if (sql.StartsWith("SELECT * FROM tVersand WHERE kLieferschein"))
                    return Tabelle("kVersand", 11, "kLieferschein", 7, "dVersendet", new DateTime(2026, 3, 2));
                if (sql.StartsWith("SELECT TOP 1 * FROM tMailvorlage WHERE kMailTyp = @kMailTyp AND kSprache = @kSprache")
                    && Equals(p["@kMailTyp"], 2) && Equals(p["@kSprache"], 2) && Equals(p["@nAKTIV"], 1))
                    return Tabelle("kMailVorlage", 4, "cSubject", "Ihre Sendung $#Lieferschein_Nummer#$", "cText", "Hallo $#Kunde_Liefer_VornameName#$,$#Zeilenumbruch#$Kunde $#Kunde_KdNr#$ $#Unbekannt#$",
                        "cHTML", "<p>$#Kunde_Liefer_Nachname#$</p>");
                if (sql.StartsWith("SELECT COUNT(*) FROM tLieferschein"))
                    return Tabelle("n", 1);
                return null;
            });
            prireTec.DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Create_FillsTheTemplateOfTheOrdersLanguageAndPlatform_AndTheSentMailMarksTheDeliveryNote()
        {
            IMailMessage mail = new VersandMailFactory(new cylatroLieferschein(7)).Create();

            Assert.That(mail.Nachricht.To.Single().Address, Is.EqualTo("eva@beispiel.de"));
            Assert.That(mail.Nachricht.Subject, Is.EqualTo("Ihre Sendung L-7"));
            Assert.That(mail.Nachricht.Body, Is.EqualTo("Hallo Eva Muster," + Environment.NewLine + "Kunde K-5 $#Unbekannt#$"));
            Assert.That(new System.IO.StreamReader(mail.Nachricht.AlternateViews.Single().ContentStream).ReadToEnd(), Does.Contain("<p>Muster</p>"));

            mail.OnSent(new InvalidOperationException("SMTP"));
            Assert.That(_fake.Sent("UPDATE tLieferschein"), Is.Empty);
            mail.OnSent(null);
            KeyValuePair<string, IDictionary<string, object>> update = _fake.Statements.Single(s => s.Key.StartsWith("UPDATE tLieferschein"));
            string parameter = System.Text.RegularExpressions.Regex.Match(update.Key, @"\[dMailVersand\] = (@p\d+)").Groups[1].Value;
            Assert.That(((DateTime)update.Value[parameter]).Date, Is.EqualTo(DateTime.Today));
        }

        [Test]
        public void Create_WithoutTheDeliveryAddressesMail_BuildsNoMail()
        {
            _mail = "";

            Assert.That(new VersandMailFactory(new cylatroLieferschein(7)).Create(), Is.Null);
        }
    }
}
