using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using NSubstitute;
using NUnit.Framework;
using Microsoft.Extensions.DependencyInjection;

namespace QuadeDor.Tests
{
    /// <summary>
    /// Stock transfers between warehouses: the first commit's transfer editor (UmlagerungEditorController) as the transfer
    /// list's "new transfer" button runs it, on the container that the start builds and the record layer's faked connection.
    /// The warehouse area (CYLATRO_Lagerverwaltung, the first commit's LagerverwaltungController) cannot be created under mono:
    /// its transfer list holds the WPF query tab in an ElementHost, and mono has no WindowsFormsIntegration to load it from.
    /// </summary>
    [TestFixture]
    public class UmlagerungTests
    {
        private static readonly string[] Tabellen = { "Verkauf.tAuftrag", "Verkauf.tAuftragPosition", "tLieferantenBestellung", "tLieferantenBestellungPos", "tUmlagerung" };

        private IMessageWindowService meldungen;
        private melveFen.Tests.Verbindungsstand verbindungsstand;
        private EventHandler idle;
        private Func<string, CYLATRO.Database.IDatabaseConnection> datenschicht;

        /// <summary>Puts one service of the start's container in place (the message windows, the dialog windows).</summary>
        private sealed class Dienst<T> : ModuleBase
            where T : class
        {
            private readonly T _dienst;

            public Dienst(T dienst) => _dienst = dienst;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_dienst);
        }

        [SetUp]
        public void Start()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new Dienst<IMessageWindowService>(meldungen) });
            verbindungsstand = new melveFen.Tests.Verbindungsstand();
            // Signed in as the entry points sign in; the settings (tOptions) are read on the data layer's connection.
            prireTec.DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 0);
            datenschicht = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            VergissSpalten();
        }

        [TearDown]
        public void Reset()
        {
            Application.Idle -= idle;
            VergissSpalten();
            prireTec.DB.DatabaseConnectionFactory = datenschicht;
            verbindungsstand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            DiContainer.Instance.LoadModules(new[] { new Dienst<IMessageWindowService>(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        [Test]
        public void NeueUmlagerung_FromTheSourceIntoTheTargetWarehouse_SavesItsOrderSupplierOrderPositionsAndTheTransfer()
        {
            var fake = Datenbank();
            idle = Bearbeite(editor =>
            {
                Waehle(editor, "cbQuellLager", "Hauptlager");
                Waehle(editor, "cbZielLager", "Filiale");
                Suche(editor, "A-5");
                Klicke(editor, "btnOk");
            });
            Application.Idle += idle;

            melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

            // The order ships the goods out under the next transfer number, its position is the article with its quantity.
            Assert.That(fake.Inserted("Verkauf.tAuftrag", "cAuftragsNr"), Is.EqualTo("UM-8"));
            Assert.That(new[] { fake.Inserted("Verkauf.tAuftragPosition", "kAuftrag"), fake.Inserted("Verkauf.tAuftragPosition", "kArtikel"), fake.Inserted("Verkauf.tAuftragPosition", "cArtNr") },
                Is.EqualTo(new object[] { 30, 5, "A-5" }));
            // The supplier order books them into the target warehouse, its position mirrors the order's.
            Assert.That(new[] { fake.Inserted("tLieferantenBestellung", "kLager"), fake.Inserted("tLieferantenBestellung", "cEigeneBestellnummer") }, Is.EqualTo(new object[] { 2, "UM-8" }));
            Assert.That(new[] { fake.Inserted("tLieferantenBestellungPos", "kLieferantenBestellung"), fake.Inserted("tLieferantenBestellungPos", "kArtikel") }, Is.EqualTo(new object[] { 40, 5 }));
            // The transfer joins both, from warehouse 1 through the drop-ship warehouse 9 into warehouse 2.
            Assert.That(new[] { "kBestellung", "kLieferantenBestellung", "kQuellLager", "kZielLager", "kStreckenLager" }.Select(spalte => fake.Inserted("tUmlagerung", spalte)),
                Is.EqualTo(new object[] { 30, 40, 1, 2, 9 }));
        }

        [Test]
        public void FbaUmlagerungErstellen_OpensTheTransferEditor_AndReportsTheSavedTransferSoTheListReloads()
        {
            var fake = Datenbank();
            idle = Bearbeite(editor =>
            {
                Waehle(editor, "cbQuellLager", "Hauptlager");
                Waehle(editor, "cbZielLager", "Filiale");
                Suche(editor, "A-5");
                Klicke(editor, "btnOk");
            });
            Application.Idle += idle;

            // The transfer list's button "FBA-Umlagerung erstellen" asks the start's container for the FBA dialogs.
            bool erstellt = new object().GetDependencyResolver()
                .GetInstance<CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds.IFbaInboundUiService>().ShowDialogAsync().Result;

            Assert.That(erstellt, Is.True);
            Assert.That(fake.Inserted("tUmlagerung", "kZielLager"), Is.EqualTo(2));
        }

        [Test]
        public void NeueUmlagerung_IntoTheSameWarehouse_IsRefusedAndSavesNothing()
        {
            var fake = Datenbank();
            idle = Bearbeite(editor =>
            {
                Waehle(editor, "cbQuellLager", "Hauptlager");
                Waehle(editor, "cbZielLager", "Hauptlager");
                Suche(editor, "A-5");
                Klicke(editor, "btnOk");
                Klicke(editor, "btnAbbrechen");
            });
            Application.Idle += idle;

            melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

            meldungen.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("zwei verschiedene Warenlager")), "Fehler", icon: CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error);
            Assert.That(fake.Statements.Select(s => s.Key), Has.None.StartsWith("INSERT INTO"));
        }

        [Test]
        public void UmlagerungBearbeiten_AChangedQuantity_IsSavedOnTheOrderPositionAndItsSupplierOrderPosition()
        {
            var fake = Datenbank(vorhanden: true);
            idle = Bearbeite(editor =>
            {
                var positionen = editor.Controls.Find("lvPositionen", true).OfType<ListView>().Single();
                _ = positionen.Handle;
                positionen.Items[0].Selected = true;
                editor.Controls.Find("nudMenge", true).OfType<NumericUpDown>().Single().Value = 7;
                Klicke(editor, "btnOk");
            });
            Application.Idle += idle;

            Oeffne(50);

            // The stored position keeps its key; the supplier order's position that mirrors it takes the new quantity.
            var auftragsposition = fake.Sent("UPDATE Verkauf.tAuftragPosition SET").Last();
            Assert.That(new[] { auftragsposition["@pk0"], Convert.ToDecimal(auftragsposition.Single(w => w.Key != "@pk0" && Convert.ToString(w.Value) == "7").Value) }, Is.EqualTo(new object[] { 31, 7m }));
            var eingang = fake.Sent("UPDATE tLieferantenBestellungPos SET").Single();
            Assert.That(eingang["@pk0"], Is.EqualTo(41));
            Assert.That(eingang.Values.Select(Convert.ToString), Has.Some.EqualTo("7"));
            Assert.That(fake.Statements.Select(s => s.Key), Has.None.StartsWith("INSERT INTO tUmlagerung").And.None.StartsWith("INSERT INTO tLieferantenBestellungPos"));
        }

        [Test]
        public void UmlagerungAbschliessen_OfATransferNotClosed_RunsTheClosingProcedureForItAndTheUser_OnceConfirmed()
        {
            var fake = Datenbank(vorhanden: true);
            meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(),
                Arg.Any<CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxAutoHideMode>(), Arg.Any<CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey>(), Arg.Any<bool>())
                .Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            idle = Bearbeite(editor => Klicke(editor, "btnEntsperren"));
            Application.Idle += idle;

            Oeffne(50);

            var abschluss = fake.Sent("EXEC [Streckenlager].[spUmlagerungAbschließen]").Single();
            Assert.That(new[] { abschluss["@kUmlagerung"], abschluss["@kBenutzer"] }, Is.EqualTo(new object[] { 50, 1 }));
        }

        [Test]
        public void AmazonSku_OfAPositionForAnFbaWarehouse_IsChosenFromTheAccountsOffersMappedToTheWarehouse()
        {
            var fake = Datenbank(fbaZiel: true);
            string[] zeile = null;
            bool editorErledigt = false;
            idle = (sender, e) =>
            {
                var auswahl = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "UmlagerungFBA_SKUAuswahl");
                if (auswahl != null)
                {
                    var liste = auswahl.Controls.Find("lvAmazonSKU", true).OfType<ListView>().Single();
                    _ = liste.Handle;
                    liste.Items[0].Selected = true;
                    auswahl.DialogResult = DialogResult.OK;
                    return;
                }

                var editor = Application.OpenForms.OfType<melveFen.Forms.Umlagerung.UmlagerungEditor>().FirstOrDefault(f => f.Visible);
                if (editor == null)
                    return;
                if (!editorErledigt)
                {
                    editorErledigt = true;
                    Waehle(editor, "cbQuellLager", "Hauptlager");
                    Waehle(editor, "cbZielLager", "Amazon FBA");
                    Suche(editor, "A-5");
                    var positionen = editor.Controls.Find("lvPositionen", true).OfType<ListView>().Single();
                    _ = positionen.Handle;
                    positionen.Items[0].Selected = true;
                    Klicke(editor, "btnAmazonSku");
                    zeile = positionen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(z => z.Text).ToArray();
                    Klicke(editor, "btnAbbrechen");
                }
            };
            Application.Idle += idle;

            melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

            Assert.That(zeile.Skip(5), Is.EqualTo(new[] { "SKU-5", "X00-5" }));
            // The offers of the article (5) for the target warehouse's account (3) mapped to its region, as the first commit reads them.
            Assert.That(fake.Statements.Select(s => s.Key), Has.Some.Contains("pf_amazon_angebot_mapping.kArtikel = 5").And.Contains("pf_amazon_angebot_mapping.kUser = 3").And.Contains("WarenlagerMarktplatzMapping.kWarenlager = 2"));
        }

        [Test]
        public void FbaVorschlaege_ForTheTargetWarehousesAccount_AreTakenOverAsPositionsWithTheQuantityToTransfer()
        {
            var fake = Datenbank(fbaZiel: true);
            string[] zeile = null;
            bool editorErledigt = false, dialogErledigt = false;
            idle = (sender, e) =>
            {
                var offen = Application.OpenForms.OfType<Form>().Where(f => f.Visible).ToList();
                var dialog = offen.FirstOrDefault(f => f.GetType().Name == "UmlagerungFBAVorschlaege");
                var editor = offen.OfType<melveFen.Forms.Umlagerung.UmlagerungEditor>().FirstOrDefault();
                if (dialog != null && !dialogErledigt)
                {
                    dialogErledigt = true;
                    Klicke(dialog, "btVorschlaegeGenerieren");
                    Klicke(dialog, "btnUebernehmen");
                }
                else if (editor != null && !editorErledigt)
                {
                    editorErledigt = true;
                    Waehle(editor, "cbQuellLager", "Hauptlager");
                    Waehle(editor, "cbZielLager", "Amazon FBA");
                    Klicke(editor, "btnFbaVorschlaege");
                    var positionen = editor.Controls.Find("lvPositionen", true).OfType<ListView>().Single();
                    zeile = positionen.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(z => z.Text).ToArray();
                    Klicke(editor, "btnAbbrechen");
                }
            };
            Application.Idle += idle;

            melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

            // 20 sold in the last 30 days make a demand of 20 for the next 30; Amazon holds 2, 1 is on its way: 17, but the source has only 8.
            Assert.That(zeile.Take(3), Is.EqualTo(new[] { "A-5", "Schraube", "8" }));
            var abfrage = fake.Statements.Single(s => s.Key.Contains("AS fBestandUmlauf")).Value;
            Assert.That(new[] { "@kUser", "@kQuellLager", "@kZielLager" }.Select(name => abfrage[name]), Is.EqualTo(new object[] { 3, 1, 2 }));
        }

        [Test]
        public void FbaInventardaten_OfTheTargetWarehousesAccount_AreFetchedPerRegion_AndBookedIntoTheFbaStock()
        {
            var fake = Datenbank(fbaZiel: true);

            var anfragen = FordereFbaInventardatenAn("{\"iventory\":[{\"sku\":\"SKU-5\",\"fnsku\":\"X00-5\",\"conditionType\":\"NewItem\",\"quantity\":7,\"quantityTotal\":9}]}");

            // The account of the target warehouse (3) in its mapped region; the region's rows replaced by Amazon's, the time noted, the FBA warehouses' stock booked.
            Assert.That(anfragen.Select(anfrage => anfrage.Split('|')[0]), Is.EqualTo(new[] { "/ea/amazon/fba-inventory" }));
            StringAssert.Contains("name=\"kUser\";\r\n\r\n3\r\n", anfragen[0]);
            StringAssert.Contains("name=\"cRegion\";\r\n\r\nDE\r\n", anfragen[0]);
            Assert.That(fake.Sent("DELETE FROM dbo.pf_amazon_angebot_fba").Single().Values, Is.EquivalentTo(new object[] { 3, "DE" }));
            var zeile = fake.Sent("INSERT INTO dbo.pf_amazon_angebot_fba").Single();
            Assert.That(new[] { zeile["@cSellerSKU"], zeile["@cFNSKU"], zeile["@nQuantity"], zeile["@nQtyTotal"], zeile["@nQtyReserved"] }, Is.EqualTo(new object[] { "SKU-5", "X00-5", 7, 9, 0 }));
            Assert.That(fake.Sent("UPDATE dbo.pf_user SET dInventardatenFBA").Single()["@kUser"], Is.EqualTo(3));
            Assert.That(fake.Sent("EXEC Amazon.spFBABestandAbgleichen"), Has.Count.EqualTo(1));
        }

        [Test]
        public void FbaInventardaten_RefusedByAmazon_LeaveTheStoredFbaStockAsItIs_AndSayWhy()
        {
            var fake = Datenbank(fbaZiel: true);

            FordereFbaInventardatenAn("{\"cResult\":\"FAILURE\",\"cShowError\":\"Token abgelaufen\"}");

            meldungen.Received().ShowMessage("Token abgelaufen", Arg.Any<string>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(),
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, Arg.Any<bool>());
            Assert.That(fake.Statements.Select(s => s.Key), Has.None.Contains("pf_amazon_angebot_fba").And.None.Contains("dInventardatenFBA").And.None.Contains("spFBABestandAbgleichen"));
        }

        /// <summary>
        /// Presses the editor's "FBA Inventardaten direkt anfordern" for a transfer into the FBA warehouse, with Amazon's service on this
        /// machine answering <paramref name="antwort" />; the requests it got. The dialog window is WPF, which mono cannot show: the
        /// window's own logic runs the dialog and presses "Anfordern".
        /// </summary>
        private List<string> FordereFbaInventardatenAn(string antwort)
        {
            var dialoge = Substitute.For<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogWindowService>();
            dialoge.When(d => d.ShowDialog(Arg.Any<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogController>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.Dialog.WindowSettings>(), Arg.Any<object>()))
                .Do(aufruf =>
                {
                    var dialog = (CYLATRO.Wawi.Amazon.Contracts.FbaInventory.UI.IRequestInventoryDialogController)aufruf[0];
                    var fenster = new CYLATRO.Wawi.Windows.Dialoge.DialogWindowViewModel(dialog);
                    dialog.Initialize();
                    fenster.Press(fenster.Commands[0]);
                });
            DiContainer.Instance.LoadModules(new[] { new Dienst<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogWindowService>(dialoge) });
            idle = Bearbeite(editor =>
            {
                Waehle(editor, "cbQuellLager", "Hauptlager");
                Waehle(editor, "cbZielLager", "Amazon FBA");
                Klicke(editor, "btnFbaInventar");
                Klicke(editor, "btnAbbrechen");
            });
            Application.Idle += idle;
            try
            {
                using (var dienst = new melveFen.Tests.AmazonDienst(antwort))
                {
                    melveFen.Classes.Amazon.AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

                    return dienst.Anfragen.ToList();
                }
            }
            finally
            {
                melveFen.Classes.Amazon.AmazonCalls.RenvenixDomainAmazon = null;
                DiContainer.Instance.LoadModules(new[] { new Dienst<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogWindowService>(new CYLATRO.Wawi.Windows.Dialoge.DialogWindowService()) });
            }
        }

        [Test]
        public void FbaUmlagerung_AsksAmazonForTheShipmentPlan_AndCreatesItsShipment_BeforeTheTransferIsSaved()
        {
            var fake = Datenbank(fbaZiel: true);
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // The offers' ASIN and condition are read on the data layer's connection.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            // The waiting window waits for the call, as the program's does.
            meldungen.When(m => m.HandleTask(Arg.Any<System.Threading.Tasks.Task>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<System.Threading.CancellationTokenSource>(),
                Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>())).Do(aufruf => ((System.Threading.Tasks.Task)aufruf[0]).Wait());
            bool editorErledigt = false, planErledigt = false, ansichtErledigt = false;
            idle = (sender, e) =>
            {
                var offen = Application.OpenForms.OfType<Form>().Where(f => f.Visible).ToList();
                var auswahl = offen.FirstOrDefault(f => f.GetType().Name == "UmlagerungFBA_SKUAuswahl");
                var plan = offen.FirstOrDefault(f => f.GetType().Name == "AnlieferungsPlanErstellen");
                var ansicht = offen.FirstOrDefault(f => f.GetType().Name == "UmlagerungFBAView");
                var editor = offen.OfType<melveFen.Forms.Umlagerung.UmlagerungEditor>().FirstOrDefault();
                if (auswahl != null)
                {
                    var liste = auswahl.Controls.Find("lvAmazonSKU", true).OfType<ListView>().Single();
                    _ = liste.Handle;
                    liste.Items[0].Selected = true;
                    auswahl.DialogResult = DialogResult.OK;
                }
                else if (ansicht != null && !ansichtErledigt)
                {
                    ansichtErledigt = true;
                    Klicke(ansicht, "btnOk");
                }
                else if (plan != null && !planErledigt)
                {
                    planErledigt = true;
                    var land = plan.Controls.Find("cbZielland", true).OfType<ComboBox>().Single();
                    land.SelectedItem = "DE";
                    Klicke(plan, "btnErstellen");
                }
                else if (editor != null && !editorErledigt)
                {
                    editorErledigt = true;
                    Waehle(editor, "cbQuellLager", "Hauptlager");
                    Waehle(editor, "cbZielLager", "Amazon FBA");
                    var versandart = editor.Controls.Find("cbVersandart", true).OfType<ComboBox>().Single();
                    versandart.SelectedIndex = 0;
                    Suche(editor, "A-5");
                    var positionen = editor.Controls.Find("lvPositionen", true).OfType<ListView>().Single();
                    _ = positionen.Handle;
                    positionen.Items[0].Selected = true;
                    Klicke(editor, "btnAmazonSku");
                    Klicke(editor, "btnAnlieferungsplan");
                }
            };
            Application.Idle += idle;
            string planAntwort = "{\"cResult\":\"SUCCESS\",\"oData\":{\"InboundShipmentPlan_arr\":\"[{\\\"ShipmentId\\\":\\\"FBA15\\\",\\\"DestinationFulfillmentCenterId\\\":\\\"LEJ1\\\","
                + "\\\"ShipToAddress\\\":{\\\"Name\\\":\\\"Amazon LEJ1\\\",\\\"City\\\":\\\"Leipzig\\\"},\\\"InboundShipmentPlanItems\\\":[{\\\"SellerSku\\\":\\\"SKU-5\\\","
                + "\\\"FulfillmentNetworkSku\\\":\\\"X00-5\\\",\\\"Quantity\\\":1}]}]\"}}";
            string anlieferung = "{\"cResult\":\"SUCCESS\",\"oData\":{\"ShipmentConfirmationId\":\"FBA15\"}}";
            try
            {
                using (var dienst = new melveFen.Tests.AmazonDienst(pfad => System.Text.Encoding.UTF8.GetBytes(pfad.EndsWith("Plan.php") ? planAntwort : anlieferung)))
                {
                    melveFen.Classes.Amazon.AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;

                    melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

                    Assert.That(dienst.Anfragen.Select(anfrage => anfrage.Split('|')[0]), Is.EqualTo(new[] { "/setzeFBAInboundCreateShipmentPlan.php", "/setzeFBAInboundCreateShipment.php" }));
                    StringAssert.Contains("FBA15", dienst.Anfragen[1]);
                }
            }
            finally
            {
                melveFen.Classes.Amazon.AmazonCalls.RenvenixDomainAmazon = null;
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // The transfer into the FBA warehouse carries the shipment's id; Amazon's warehouse takes no supplier order.
            Assert.That(fake.Inserted("Verkauf.tAuftrag", "cExterneAuftragsnummer"), Is.EqualTo("FBA15"));
            Assert.That(new[] { fake.Inserted("tUmlagerung", "kZielLager"), fake.Inserted("tUmlagerung", "kLieferantenBestellung") }, Is.EqualTo(new object[] { 2, 0 }));
            Assert.That(fake.Statements.Select(s => s.Key), Has.None.StartsWith("INSERT INTO tLieferantenBestellung"));
        }

        [Test]
        public void UmlagerungSplittenNachLagerbestand_SavesWhatTheSourceStockCovers_AndMovesTheRestIntoASecondTransfer()
        {
            var fake = Datenbank();
            meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(),
                Arg.Any<CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxAutoHideMode>(), Arg.Any<CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey>(), Arg.Any<bool>())
                .Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            idle = Bearbeite(editor =>
            {
                Waehle(editor, "cbQuellLager", "Hauptlager");
                Waehle(editor, "cbZielLager", "Filiale");
                Suche(editor, "A-5");
                Suche(editor, "A-6");
                // The split button's menu entry "by stock" fires this action.
                editor.Controls.Find("sbUmlagerungTeilenMain", true).Single().ContextMenuStrip.Items["miSplitLagerbestand"].PerformClick();
            });
            Application.Idle += idle;

            melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController.Run();

            // Two transfers from 1 into 2: A-5 (10 in stock) in the first order, A-6 (none) in the second.
            Assert.That(fake.Sent("INSERT INTO tUmlagerung ").Count, Is.EqualTo(2));
            var positionen = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO Verkauf.tAuftragPosition ")).Select(s => s.Value.Values.ToList()).ToList();
            Assert.That(positionen.Select(werte => new[] { werte.Contains(30) ? 30 : werte.Contains(130) ? 130 : 0, werte.Contains(5) ? 5 : werte.Contains(6) ? 6 : 0 }),
                Is.EqualTo(new[] { new[] { 30, 5 }, new[] { 130, 6 } }));
        }

        /// <summary>Opens a stored transfer in the editor as the warehouse area's open action does.</summary>
        private static void Oeffne(int kUmlagerung)
        {
            using var editor = new melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController();
            editor.InitView();
            editor.ShowDialog(new melveFen.Models.MVCModels.Umlagerung.UmlagerungEditorModel(kUmlagerung));
        }

        /// <summary>Works the editor once it is shown: the step runs on the first idle moment the editor is visible.</summary>
        private static EventHandler Bearbeite(Action<Form> schritt)
        {
            bool erledigt = false;
            return (sender, e) =>
            {
                var editor = Application.OpenForms.OfType<melveFen.Forms.Umlagerung.UmlagerungEditor>().FirstOrDefault(f => f.Visible);
                if (editor == null || erledigt)
                    return;
                erledigt = true;
                schritt(editor);
            };
        }

        private static void Waehle(Form editor, string name, string lager)
        {
            var auswahl = editor.Controls.Find(name, true).OfType<ComboBox>().Single();
            auswahl.SelectedItem = auswahl.Items.Cast<prireTec.classes.solsaTec.cylatroWarenlager>().Single(l => l.cName == lager);
        }

        private static void Suche(Form editor, string artikelNr)
        {
            editor.Controls.Find("txtArtikelSuche", true).OfType<TextBox>().Single().Text = artikelNr;
            Klicke(editor, "btnArtikelSuchen");
        }

        private static void Klicke(Form editor, string name) => editor.Controls.Find(name, true).OfType<Button>().Single().PerformClick();

        /// <summary>
        /// Two warehouses (1 Hauptlager, 2 Filiale) with the drop-ship warehouse 9 between them, article 5, the transfer
        /// numbers at UM-7, and the keys SQL Server gives the new rows (order 30, supplier order 40); with
        /// <paramref name="vorhanden" />, transfer 50 from 1 into 2 (not sent) is stored with them and 2 pieces of A-5.
        /// </summary>
        private static drariLin.Tests.FakeConnection Datenbank(bool vorhanden = false, bool fbaZiel = false)
        {
            int auftraege = 0;
            var fake = new drariLin.Tests.FakeConnection((sql, p) =>
            {
                if (fbaZiel && sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1 ORDER BY cName"))
                    return Lager(Tuple.Create(2, "Amazon FBA"), Tuple.Create(1, "Hauptlager"));
                if (fbaZiel && sql.StartsWith("SELECT * FROM tWarenLager WHERE [kWarenLager]") && (int)p["@pk0"] == 2)
                    return drariLin.Tests.FakeConnection.Row("kWarenLager", 2, "cName", "Amazon FBA", "nAktiv", 1, "nFulfillment", 2, "kUser", 3);
                if (fbaZiel && sql.Contains("AS fBestandUmlauf"))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "cBarcode", "400", "fVerkauft", 20.0, "fBestandZiel", 2.0, "fBestandUmlauf", 1.0, "fBestandQuelle", 8.0);
                if (fbaZiel && sql.Contains("FROM dbo.pf_amazon_angebot_mapping"))
                    return drariLin.Tests.FakeConnection.Row("cSellerSKU", "SKU-5", "cFNSKU", "X00-5", "fAnzahl", 12.0);
                if (fbaZiel && sql.StartsWith("SELECT * FROM tWarenLager WHERE [kWarenLager]") && (int)p["@pk0"] == 1)
                    return drariLin.Tests.FakeConnection.Row("kWarenLager", 1, "cName", "Hauptlager", "nAktiv", 1, "nFulfillment", 0, "cStrasse", "Am Markt 1", "cPLZ", "12345",
                        "cOrt", "Musterstadt", "cLand", "Deutschland");
                if (fbaZiel && sql.StartsWith("SELECT * FROM tLand"))
                    return drariLin.Tests.FakeConnection.Row("cISO", "DE", "cName", "Deutschland");
                if (fbaZiel && sql.StartsWith("SELECT kVersandArt, cName FROM dbo.tVersandArt"))
                    return drariLin.Tests.FakeConnection.Row("kVersandArt", 4, "cName", "DHL");
                if (fbaZiel && sql.StartsWith("SELECT DISTINCT WarenlagerMarktplatzMapping.cRegion"))
                    return (int)p["@kUser"] == 3 ? drariLin.Tests.FakeConnection.Row("cRegion", "DE") : null;
                if (fbaZiel && sql.StartsWith("SELECT * FROM pf_user WHERE [kUser]"))
                    return drariLin.Tests.FakeConnection.Row("kUser", 3, "cName", "Konto", "cAuthToken", "geheim");
                if (fbaZiel && sql.Contains("pf_amazon_angebot_fba.cConditionType"))
                    return drariLin.Tests.FakeConnection.Row("cASIN1", "B00X", "cConditionType", "NewItem");
                if (fbaZiel && sql.StartsWith("SELECT TOP 1 cFNSKU FROM dbo.pf_amazon_angebot_fba"))
                    return (string)p["@cSellerSKU"] == "SKU-5" && (int)p["@kUser"] == 3 ? drariLin.Tests.FakeConnection.Row("cFNSKU", "X00-5") : null;
                if (vorhanden && sql.StartsWith("SELECT * FROM tUmlagerung WHERE [kUmlagerung]"))
                    return drariLin.Tests.FakeConnection.Row("kUmlagerung", 50, "kBestellung", 30, "kLieferantenBestellung", 40, "kQuellLager", 1, "kZielLager", 2, "kStreckenLager", 9, "nStatus", 0);
                if (vorhanden && sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]"))
                    return drariLin.Tests.FakeConnection.Row("kAuftrag", 30, "cAuftragsNr", "UM-8");
                if (vorhanden && sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE [kLieferantenBestellung]"))
                    return drariLin.Tests.FakeConnection.Row("kLieferantenBestellung", 40, "kLager", 2, "cEigeneBestellnummer", "UM-8");
                if (vorhanden && sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag"))
                    return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 30, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "fAnzahl", 2m, "nType", 1, "nSort", 1);
                if (vorhanden && sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung"))
                    return drariLin.Tests.FakeConnection.Row("kLieferantenBestellungPos", 41, "kLieferantenBestellung", 40, "kArtikel", 5, "cArtNr", "A-5", "fMenge", 2.0, "nPosTyp", 1, "nSort", 1);
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1 ORDER BY cName"))
                    return Lager(Tuple.Create(2, "Filiale"), Tuple.Create(1, "Hauptlager"));
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE [kWarenLager]"))
                    return (int)p["@pk0"] == 1 ? Lager(Tuple.Create(1, "Hauptlager")) : Lager(Tuple.Create(2, "Filiale"));
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE kQuellLager = @kQuellLager AND kZielLager = @kZielLager"))
                    return Lager(Tuple.Create(9, "Strecke Hauptlager - Filiale"));
                if (sql.StartsWith("SELECT TOP 1 kArtikel FROM dbo.tArtikel WHERE cArtNr = @cArtNr"))
                    return (string)p["@cArtNr"] == "A-5" ? drariLin.Tests.FakeConnection.Row("kArtikel", 5) : (string)p["@cArtNr"] == "A-6" ? drariLin.Tests.FakeConnection.Row("kArtikel", 6) : null;
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE") && p.Values.Contains(6))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 6, "cArtNr", "A-6", "cName", "Mutter", "kStueckliste", 0);
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "kStueckliste", 0);
                if (sql.Contains("dbo.vLagerbestandProLager AS Quelle"))
                {
                    // The source warehouse has 10 of A-5 and none of A-6.
                    var bestand = new DataTable();
                    bestand.Columns.Add("kArtikel", typeof(int));
                    bestand.Columns.Add("fBestandQuelle", typeof(double));
                    bestand.Columns.Add("fBestandZiel", typeof(double));
                    foreach (int kArtikel in p.Where(w => w.Key.StartsWith("@kArtikel")).Select(w => (int)w.Value))
                        bestand.Rows.Add(kArtikel, kArtikel == 5 ? 10.0 : 0.0, 0.0);
                    return bestand;
                }
                if (sql.StartsWith("UPDATE tLaufendeNummern SET nNummer = nNummer + 1"))
                    return (string)p["@cName"] == "Umlagerung" ? drariLin.Tests.FakeConnection.Row("cNummer", "UM-8") : null;
                if (sql == "SELECT TOP 0 * FROM Verkauf.tAuftrag")
                    return Spalten("kAuftrag", "cAuftragsNr", "cExterneAuftragsnummer", "kBenutzer", "kFirma", "kSprache", "dErstellt", "kVersandArt", "kRueckhaltegrund");
                if (sql == "SELECT TOP 0 * FROM Verkauf.tAuftragPosition")
                    return Spalten("kAuftragPosition", "kAuftrag", "kArtikel", "cArtNr", "cName", "fAnzahl", "nType", "nSort", "kAuftragStueckliste");
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellung")
                    return Spalten("kLieferantenBestellung", "kLager", "nStatus", "cEigeneBestellnummer", "kBenutzer", "dErstellt", "dLieferdatum");
                if (sql == "SELECT TOP 0 * FROM tLieferantenBestellungPos")
                    return Spalten("kLieferantenBestellungPos", "kLieferantenBestellung", "kArtikel", "cArtNr", "cName", "fMenge", "nPosTyp", "nSort");
                if (sql == "SELECT TOP 0 * FROM tUmlagerung")
                    return Spalten("kUmlagerung", "kBestellung", "kLieferantenBestellung", "kQuellLager", "kZielLager", "kStreckenLager", "nStatus");
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag "))
                    return drariLin.Tests.FakeConnection.Row("kAuftrag", 30 + 100 * auftraege++);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition "))
                    return drariLin.Tests.FakeConnection.Row("kAuftragPosition", 31);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellung "))
                    return drariLin.Tests.FakeConnection.Row("kLieferantenBestellung", 40);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungPos "))
                    return drariLin.Tests.FakeConnection.Row("kLieferantenBestellungPos", 41);
                if (sql.StartsWith("INSERT INTO tUmlagerung "))
                    return drariLin.Tests.FakeConnection.Row("kUmlagerung", 50);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            return fake;
        }

        private static DataTable Lager(params Tuple<int, string>[] lager)
        {
            var table = new DataTable();
            table.Columns.Add("kWarenLager", typeof(int));
            table.Columns.Add("cName", typeof(string));
            table.Columns.Add("nAktiv", typeof(int));
            table.Columns.Add("nFulfillment", typeof(int));
            foreach (var eintrag in lager)
                table.Rows.Add(eintrag.Item1, eintrag.Item2, 1, 0);
            return table;
        }

        private static DataTable Spalten(params string[] spalten)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte, spalte.StartsWith("c") ? typeof(string) : typeof(int));
            return table;
        }

        /// <summary>The record layer keeps a table's columns for the whole run: this fixture's tables are read from its connection.</summary>
        private static void VergissSpalten()
        {
            var spalten = (IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
            {
                foreach (string tabelle in Tabellen)
                    spalten.Remove(tabelle);
            }
        }
    }
}
