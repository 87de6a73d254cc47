using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using melveFen.Classes.Retouren;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Commands;
using melveFen.Classes.Retouren.Repository;
using melveFen.Classes.Retouren.Services;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Retouren;
using melveFen.Workflows.Konfiguration;
using NUnit.Framework;
using privaNix;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Tests
{
    /// <summary>
    /// The returns on a faked record layer: the return statuses that the workflow settings offer, the return numbers, and
    /// the return service as the WMS books a returned article in.
    /// </summary>
    [TestFixture]
    public class RetourenTests
    {
        private FakeConnection _connection;

        private void Datenbank(Func<string, IDictionary<string, object>, DataTable> antwort)
        {
            _connection = new FakeConnection(antwort);
            DB.Verbindung = () => _connection;
        }

        [TearDown]
        public void Trennen()
        {
            DB.Verbindung = DB.ConnectionFactory;
            RetoureStatusWorkflowDataSoruce.Flush();
            Rechte.Instance.ClearRechte();
        }

        [Test]
        public void RetoureStatusWorkflowDataSoruce_OffersTheActiveStatusesAfterABlankChoice()
        {
            Datenbank((sql, p) =>
            {
                if (!sql.StartsWith("SELECT tRMStatus.*"))
                    return null;
                var table = new DataTable();
                table.Columns.Add("kRMStatus", typeof(int));
                table.Columns.Add("nAktiv", typeof(int));
                table.Columns.Add("cName", typeof(string));
                table.Rows.Add(1, 1, "Angemeldet");
                table.Rows.Add(2, 0, "Alt");
                table.Rows.Add(3, 1, "Eingetroffen");
                return table;
            });

            var states = new RetoureStatusWorkflowDataSoruce().GetAvailableStates();

            Assert.That(states.Select(s => s.kRMStatus), Is.EqualTo(new[] { 0, 1, 3 }));
            Assert.That(states[2].StandardBezeichnung, Is.EqualTo("Eingetroffen"));
        }

        [Test]
        public void DatabaseRetoureNumberGenerator_TakesTheCompanysNextNumberAndFailsWithoutOne()
        {
            string nummer = "R-1001";
            Datenbank((sql, p) => sql.Contains("spGetNextNummer") && nummer != null ? FakeConnection.Row("cNummer", nummer) : null);

            Assert.That(new DatabaseRetoureNumberGenerator().GenerateNumber(new FirmaKey(2)), Is.EqualTo("R-1001"));
            Assert.That(_connection.Statements.Last().Key, Does.Contain("@kFirma = 2"));

            nummer = null;
            Assert.Throws<Exception>(() => new DatabaseRetoureNumberGenerator().GenerateNumber(new FirmaKey(2)));
        }

        /// <summary>The tables' columns as the record layer reads them.</summary>
        private static readonly Dictionary<string, string[]> Spalten = new Dictionary<string, string[]>
        {
            ["tRMRetoure"] = new[] { "kRMRetoure", "cRetoureNr", "kKunde", "kFirma", "kWarenlager", "kBestellung", "kRMRetoureAbholAdresse", "nHerkunft", "cKommentarIntern", "cKommentarExtern", "fKorrekturBetrag", "cKorrekturBetragKommentar", "nVersandkostenerstatten", "nStuecklisteKomplettGutschreiben", "dErstellt" },
            ["tRMRetourePos"] = new[] { "kRMRetourePos", "kRMRetoure", "kArtikel", "kLieferscheinPos", "fAnzahl", "kRMGrund", "kZustand", "kRMStatus", "cKommentar", "cZustandKommentar" },
            ["tRMRetoureAbholAdresse"] = new[] { "kRMRetoureAbholAdresse", "kKunde", "cName", "cStrasse", "cPLZ", "cOrt" },
            ["tRMRetourenEtikett"] = new[] { "kRMRetourenEtikett", "kRMRetoure", "cVersandArtManuell", "cIdentCode", "kBenutzer", "dErstellt" },
        };

        /// <summary>A return 5 whose position 11 holds article 42 (in condition 1) from the order's delivery note.</summary>
        private static DataTable Retoure(string sql, IDictionary<string, object> p)
        {
            if (sql.StartsWith("SELECT TOP 0 * FROM "))
            {
                var table = new DataTable();
                foreach (string column in Spalten[sql.Substring(20)])
                    table.Columns.Add(column, column.StartsWith("c") ? typeof(string) : column.StartsWith("d") ? typeof(DateTime) : typeof(int));
                return table;
            }
            if (sql.Contains("spGetNextNummer"))
                return FakeConnection.Row("cNummer", "R-7");
            if (sql.StartsWith("INSERT INTO tRMRetoure "))
                return FakeConnection.Row("kRMRetoure", 5);
            if (sql.StartsWith("INSERT INTO tRMRetoureAbholAdresse "))
                return FakeConnection.Row("kRMRetoureAbholAdresse", 9);
            if (sql.StartsWith("INSERT INTO tRMRetourePos "))
                return FakeConnection.Row("kRMRetourePos", 11);
            if (sql.StartsWith("INSERT INTO tRMRetourenEtikett "))
                return FakeConnection.Row("kRMRetourenEtikett", 3);
            if (sql.Contains("FROM Verkauf.tAuftragAdresse"))
                return FakeConnection.Row("kRMRetoureAbholAdresse", 0, "cName", "Muster", "cStrasse", "Am Markt 1", "cPLZ", "12345", "cOrt", "Musterstadt");
            if (sql.StartsWith("SELECT kArtikel FROM tLieferscheinPos"))
                return FakeConnection.Row("kArtikel", 42);
            if (sql.StartsWith("SELECT * FROM tRMRetoure WHERE"))
                return FakeConnection.Row("kRMRetoure", 5, "kWarenlager", 1);
            if (sql.StartsWith("SELECT * FROM tRMRetourePos WHERE"))
                return FakeConnection.Row("kRMRetourePos", p["@pk0"], "kRMRetoure", 5, "kArtikel", 42, "fAnzahl", 1.0, "kRMStatus", 1);
            if (sql.StartsWith("SELECT kArtikel FROM tRMRetourePos"))
                return FakeConnection.Row("kArtikel", 42);
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                return FakeConnection.Row("kArtikel", 42, "kZustand", 1, "cArtNr", "A-42");
            if (sql.StartsWith("INSERT INTO tWarenLagerEingang"))
                return FakeConnection.Row("kWarenLagerEingang", 77);
            if (sql.StartsWith("SELECT tRMStatus.*"))
                return FakeConnection.Row("kRMStatus", 2, "nAktiv", 1, "cName", "Eingetroffen");
            return null;
        }

        [Test]
        public void RetoureService_CreatesTheReturnOfTheOrderAndBooksItsArticleInAsArrived()
        {
            Datenbank(Retoure);
            var einlagern = new PositionEinlagern(RetoureId.New, RetourePosId.New(), ArtikelZustandId.Create(1), 1, 30, "", DateTime.MinValue, new string[0]);
            var position = new AddRetourePositionAndEinlagern(RetoureId.New, new LieferscheinPositionId(8), RueckgabeGrundId.Create(4), 1, "kaputt",
                new RetoureRepository().PreDefinedStates.Angemeldet.Id, "", ArtikelId.Empty, einlagern);

            RetoureId retoure = RetoureServiceSingleton.Instance.CreateRetoure(new CreateRetoure(new KundenId(2), new RetoureAbholadresse(new BestellungId(6)),
                new WarenlagerId(1), new FirmenId(1), HerkunftId.Manuell, new BestellungId(6), new[] { position }));

            Assert.That(retoure.IntValue, Is.EqualTo(5));
            Assert.That(_connection.Inserted("tRMRetoure", "cRetoureNr"), Is.EqualTo("R-7"));
            Assert.That(_connection.Inserted("tRMRetoure", "kRMRetoureAbholAdresse"), Is.EqualTo(9));
            Assert.That(_connection.Inserted("tRMRetourePos", "kArtikel"), Is.EqualTo(42), "the article of the delivery note position");
            Assert.That(_connection.Inserted("tRMRetourePos", "kRMStatus"), Is.EqualTo(1), "announced");
            Assert.That(_connection.Sent("INSERT INTO tWarenLagerEingang").Single()["@kWarenLagerPlatz"], Is.EqualTo(30));
            Assert.That(_connection.Sent("UPDATE tWarenLagerEingang SET kRMRetourePos").Single()["@kRMRetourePos"], Is.EqualTo(11));
            Assert.That(_connection.Sent("UPDATE tRMRetourePos SET").Last().Values, Has.Member(2), "arrived once booked in");
        }

        [Test]
        public void RetoureService_RefusesAPositionWithoutArticleOrOfAnotherReturn()
        {
            Datenbank(Retoure);
            var ohneArtikel = new AddRetourePosition(RetoureId.New, LieferscheinPositionId.Empty, RueckgabeGrundId.Create(4), 1, "", new RetoureStatusId(1), "", ArtikelId.Empty);

            Assert.Throws<RetoureValidationException>(() => RetoureServiceSingleton.Instance.UpdateRetoure(new UpdateRetoure(new RetoureId(5), new[] { ohneArtikel })));
            Assert.Throws<RetoureValidationException>(() => RetoureServiceSingleton.Instance.UpdateRetoure(
                new UpdateRetoure(new RetoureId(6), new[] { new ChangeStatus(new RetoureId(6), new RetourePosId(11), new RetoureStatusId(2)) })));
            Assert.That(_connection.Sent("INSERT INTO tRMRetourePos"), Is.Empty);
            Assert.That(_connection.Sent("UPDATE tRMRetourePos"), Is.Empty);
        }

        [Test]
        public void RetoureService_RecordsALabelEnteredByHand()
        {
            Datenbank(Retoure);

            RetoureServiceSingleton.Instance.CreateLabel(new RetoureId(5), "00340434", "DHL");

            Assert.That(_connection.Inserted("tRMRetourenEtikett", "cIdentCode"), Is.EqualTo("00340434"));
            Assert.That(_connection.Inserted("tRMRetourenEtikett", "cVersandArtManuell"), Is.EqualTo("DHL"));
            Assert.That(_connection.Inserted("tRMRetourenEtikett", "kRMRetoure"), Is.EqualTo(5));
        }

        [Test]
        public void RetoureService_ChangesTheReturnsCommentsAndCorrectionAndAPositionsConditionComment()
        {
            Datenbank(Retoure);

            UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(new UpdateRetoure(new RetoureId(5), new RetoureServiceCommand[]
            {
                new ChangeComment(new RetoureId(5), "an den Kunden", "intern"),
                new ChangeKorrekturbetrag(new RetoureId(5), 4.5m, "Porto", true, false),
                new ChangeArtikelZustandKommentar(new RetoureId(5), new RetourePosId(11), "Kratzer")
            }));

            Assert.That(result.HasErrors, Is.False);
            var retoure = _connection.Sent("UPDATE tRMRetoure SET").Last().Values.ToList();
            Assert.That(retoure, Has.Member("an den Kunden").And.Member("intern").And.Member("Porto"));
            Assert.That(_connection.Sent("UPDATE tRMRetourePos SET").Single().Values, Has.Member("Kratzer"));
        }

        [Test]
        public void RetoureService_RemovesAPositionAndTheWorkflowsQueuedForIt()
        {
            Datenbank(Retoure);

            UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(
                new UpdateRetoure(new RetoureId(5), new[] { new RemovePosition(new RetoureId(5), new RetourePosId(11)) }));

            Assert.That(result.HasErrors, Is.False);
            Assert.That(_connection.Sent("DELETE FROM tRMRetourePos"), Has.Count.EqualTo(1));
            Assert.That(_connection.Statements.Single(s => s.Key.Contains("DELETE FROM tWorkflowQueue")).Value["@kObjektPk"], Is.EqualTo(11));
        }

        [Test]
        public void RetoureService_ReportsAReturnThatDoesNotExist()
        {
            Datenbank((sql, p) => sql.StartsWith("SELECT * FROM tRMRetoure WHERE") ? null : Retoure(sql, p));

            UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(
                new UpdateRetoure(new RetoureId(8), new[] { new ChangeComment(new RetoureId(8), "", "") }));

            Assert.That(result.HasErrors, Is.True);
            Assert.That(_connection.Sent("UPDATE tRMRetoure"), Is.Empty);
        }

        /// <summary>
        /// Order 6 of customer 2, whose delivery note LS-1 delivered articles 42 and 43 (lines 8 and 9), return reason 4, the statuses
        /// 1 and 2, condition 1, warehouse 1, and its saved return 5 with position 11; the user may book goods in.
        /// </summary>
        private static DataTable Bearbeiten(string sql, IDictionary<string, object> p)
        {
            if (sql.StartsWith("SELECT * FROM tRMGrund"))
                return FakeConnection.Row("kRMGrund", 4);
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE"))
                return FakeConnection.Row("kAuftrag", 6, "cAuftragsNr", "AU-6", "kKunde", 2, "kFirma", 1);
            if (sql.StartsWith("SELECT tLieferscheinPos.kLieferscheinPos"))
            {
                var table = FakeConnection.Row("kLieferscheinPos", 8, "kArtikel", 42, "fAnzahl", 2.0, "cLieferscheinNr", "LS-1", "cArtNr", "A-42", "cName", "Tasse");
                table.Rows.Add(9, 43, 1.0, "LS-1", "A-43", "Teller");
                return table;
            }
            if (sql.StartsWith("SELECT tRMGrund.kRMGrund"))
                return FakeConnection.Row("kRMGrund", 4, "cName", "defekt", "cFarbe", "", "nWmsSichtbar", 1);
            if (sql.StartsWith("SELECT tRMStatus.*"))
            {
                var table = FakeConnection.Row("kRMStatus", 1, "nAktiv", 1, "cName", "Angemeldet");
                table.Rows.Add(2, 1, "Eingetroffen");
                return table;
            }
            if (sql.StartsWith("SELECT tZustand.*"))
                return FakeConnection.Row("kZustand", 1, "cName", "B-Ware");
            if (sql.StartsWith("SELECT * FROM tWarenLager"))
                return FakeConnection.Row("kWarenLager", 1, "cName", "Lager1");
            if (sql.StartsWith("SELECT tRMRetourePos.*,") || sql.StartsWith("SELECT * FROM tRMRetourePos WHERE"))
                return FakeConnection.Row("kRMRetourePos", 11, "kRMRetoure", 5, "kArtikel", 42, "kLieferscheinPos", 8, "fAnzahl", 1.0, "kRMGrund", 4, "kRMStatus", 1,
                    "kZustand", 0, "cKommentar", "", "cZustandKommentar", "", "cArtNr", "A-42", "cName", "Tasse");
            if (sql.StartsWith("SELECT * FROM tRMRetoure WHERE"))
                return FakeConnection.Row("kRMRetoure", 5, "cRetoureNr", "R-7", "kBestellung", 6, "kWarenlager", 1, "kKunde", 2, "kFirma", 1,
                    "cKommentarIntern", "", "cKommentarExtern", "");
            if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                return FakeConnection.Row("kRecht", (int)BenutzerRecht.WARENEINGANG);
            return Retoure(sql, p);
        }

        /// <summary>Runs the action; each window that opens modally meanwhile is handed to the look once and closed. The windows' titles.</summary>
        private static List<string> Fenster(Action action, Action<Form> look)
        {
            var titel = new List<string>();
            var gesehen = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !gesehen.Contains(f)).ToList())
                {
                    gesehen.Add(form);
                    titel.Add(form.Text.Length > 0 ? form.Text : form.GetType().Name);
                    // Out of the tick: a window that the look opens runs its own loop, where the timer ticks again.
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (form is RetoureBearbeiten)
                                look(form);
                        }
                        finally
                        {
                            if (form.Visible)
                                form.Close();
                        }
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return titel;
        }

        private static DataGridView Positionen(Form form) => (DataGridView)form.Controls.Find("dgvPositionen", true).Single();

        private static Button Knopf(Form form, cylatroFooterType type) => ((cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(type);

        [Test]
        public void RetoureBearbeitenController_Run_CreatesTheOrdersReturnFromTheDeliveredLinesThatComeBack()
        {
            Datenbank(Bearbeiten);
            string[] artikel = null;

            List<string> titel = Fenster(() => RetoureBearbeitenController.Run(6), form =>
            {
                artikel = Positionen(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ArtNr"].Value + " " + r.Cells["AnzahlLieferschein"].Value).ToArray();
                Positionen(form).Rows[1].Cells["Anzahl"].Value = 1m;
                Knopf(form, cylatroFooterType.SpeichernSchliessen).PerformClick();
            });

            Assert.That(titel, Is.EqualTo(new[] { "neue Retoure anlegen" }));
            Assert.That(artikel, Is.EqualTo(new[] { "A-42 2", "A-43 1" }));
            Assert.That(_connection.Inserted("tRMRetoure", "kBestellung"), Is.EqualTo(6));
            Assert.That(_connection.Inserted("tRMRetoure", "kKunde"), Is.EqualTo(2));
            Assert.That(_connection.Inserted("tRMRetoure", "kWarenlager"), Is.EqualTo(1));
            Assert.That(_connection.Sent("INSERT INTO tRMRetourePos"), Has.Count.EqualTo(1), "only the line that comes back");
            Assert.That(_connection.Inserted("tRMRetourePos", "kLieferscheinPos"), Is.EqualTo(9));
            Assert.That(_connection.Inserted("tRMRetourePos", "kArtikel"), Is.EqualTo(43));
            Assert.That(_connection.Inserted("tRMRetourePos", "kRMGrund"), Is.EqualTo(4), "the article's first reason");
        }

        [Test]
        public void RetoureBearbeitenController_Run_RefusesWithoutReturnReasonsAndSavesNoReturnWithoutAQuantity()
        {
            Datenbank((sql, p) => sql.StartsWith("SELECT * FROM tRMGrund") ? null : Bearbeiten(sql, p));
            List<string> titel = Fenster(() => RetoureBearbeitenController.Run(6), form => { });
            Assert.That(titel, Is.EqualTo(new[] { "Fehler" }), "the set-up error instead of the window");

            Datenbank(Bearbeiten);
            bool offen = false;
            titel = Fenster(() => RetoureBearbeitenController.Run(6), form =>
            {
                Knopf(form, cylatroFooterType.Speichern).PerformClick();
                offen = form.Visible;
            });
            Assert.That(titel, Is.EqualTo(new[] { "neue Retoure anlegen", "Fehler" }));
            Assert.That(offen, Is.True);
            Assert.That(_connection.Sent("INSERT INTO tRMRetoure"), Is.Empty);
        }

        [Test]
        public void RetoureBearbeitenController_Run_ShowsTheWrittenReturnWhenALineCannotBeWritten_SoThatSavingAgainWritesNoSecond()
        {
            Datenbank((sql, p) => sql.StartsWith("SELECT tLieferscheinPos.kLieferscheinPos")
                ? FakeConnection.Row("kLieferscheinPos", 9, "kArtikel", 0, "fAnzahl", 1.0, "cLieferscheinNr", "LS-1", "cArtNr", "", "cName", "Text")
                : sql.StartsWith("SELECT kArtikel FROM tLieferscheinPos") ? null : Bearbeiten(sql, p));
            string danach = null;

            List<string> titel = Fenster(() => RetoureBearbeitenController.Run(6), form =>
            {
                Positionen(form).Rows[0].Cells["Anzahl"].Value = 1m;
                Knopf(form, cylatroFooterType.Speichern).PerformClick();
                danach = form.Text;
                Knopf(form, cylatroFooterType.Speichern).PerformClick();
            });

            Assert.That(titel, Is.EqualTo(new[] { "neue Retoure anlegen", "Fehler" }));
            Assert.That(danach, Is.EqualTo("Retoure: R-7 bearbeiten - AU-6"));
            Assert.That(_connection.Sent("INSERT INTO tRMRetoure "), Has.Count.EqualTo(1));
            Assert.That(_connection.Sent("INSERT INTO tRMRetourePos"), Is.Empty);
        }

        [Test]
        public void RetoureBearbeitenController_EditRetoure_SavesAnArrivedPositionsConditionAndBooksItInThroughTheGoodsIn()
        {
            bool gespeichert = false;
            Datenbank((sql, p) =>
            {
                gespeichert |= sql.StartsWith("UPDATE tRMRetourePos SET");
                return gespeichert && sql.StartsWith("SELECT tRMRetourePos.*,")
                    ? FakeConnection.Row("kRMRetourePos", 11, "kRMRetoure", 5, "kArtikel", 42, "kLieferscheinPos", 8, "fAnzahl", 1.0, "kRMGrund", 4, "kRMStatus", 2,
                        "kZustand", 1, "cKommentar", "", "cZustandKommentar", "Kratzer", "cArtNr", "A-42", "cName", "Tasse")
                    : Bearbeiten(sql, p);
            });
            Rechte.Instance.ClearRechte();

            List<string> titel = Fenster(() => RetoureBearbeitenController.EditRetoure(5, true), form =>
            {
                DataGridViewRow position = Positionen(form).Rows[0];
                position.Cells["kRMStatus"].Value = 2;
                position.Cells["kZustand"].Value = 1;
                position.Cells["ZustandKommentar"].Value = "Kratzer";
                form.Controls.Find("tbKommentarIntern", true).Single().Text = "geprüft";
                Knopf(form, cylatroFooterType.Speichern).PerformClick();
                ((Button)form.Controls.Find("btnWareneingang", true).Single()).PerformClick();
            });

            Assert.That(titel, Is.EqualTo(new[] { "Retoure: R-7 bearbeiten - AU-6", "Wareneingang" }));
            Assert.That(_connection.Updated("tRMRetoure", "cKommentarIntern"), Is.EqualTo("geprüft"));
            var positionen = _connection.Sent("UPDATE tRMRetourePos SET").SelectMany(u => u.Values).ToList();
            Assert.That(positionen, Has.Member(2).And.Member("Kratzer"), "arrived, with the condition's comment");
            Assert.That(_connection.Updated("tRMRetourePos", "kZustand"), Is.EqualTo(1));
            Assert.That(_connection.Statements.Where(s => s.Key.Contains("FROM tRMRetourePos") && s.Value.ContainsKey("@db0")).Select(s => s.Value["@db0"]),
                Has.Member(11), "the goods in loads the arrived position");
        }

        [Test]
        public void RetoureBearbeitenController_EditRetoure_RefusesAnArrivedPositionWithoutConditionAndAConditionBeforeArrival()
        {
            Datenbank(Bearbeiten);
            var fehler = new List<string>();

            foreach (var (kStatus, kZustand) in new[] { (2, 0), (1, 1) })
            {
                fehler.AddRange(Fenster(() => RetoureBearbeitenController.EditRetoure(5, true), form =>
                {
                    Positionen(form).Rows[0].Cells["kRMStatus"].Value = kStatus;
                    Positionen(form).Rows[0].Cells["kZustand"].Value = kZustand;
                    Knopf(form, cylatroFooterType.Speichern).PerformClick();
                }).Skip(1));
            }

            Assert.That(fehler, Is.EqualTo(new[] { "Fehler", "Fehler" }));
            Assert.That(_connection.Sent("UPDATE tRMRetourePos"), Is.Empty);
            Assert.That(_connection.Sent("UPDATE tRMRetoure "), Is.Empty);
        }
    }
}
