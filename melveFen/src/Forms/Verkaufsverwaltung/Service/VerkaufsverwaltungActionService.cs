/*
 * Groups the sales-management actions behind one facade: VerkaufsverwaltungActionService builds
 * each per-area service with the same logger and dialog facade and exposes them as properties. The
 * area services check user rights, read records through the legacy data classes, and open dialogs
 * or call application services obtained from the dependency resolver. They report failures either
 * through the dialog facade or as a VersandinfoResult for the caller to show. The WMS and merge
 * actions notify other views of changed orders after writing. The facade constructor creates the
 * shared helpers once and hands them to the services that need them, so the construction order
 * matters.
 */
using melveFen.Models.MVCModels.Versand;
using prireTec.classes.Models.Versand;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Verkaufsverwaltung.Service.Model;
using System;
using System.Collections;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Data.Contracts.TransferObjects.Versandinfo;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Shared.Exceptions;
using melveFen.Classes.CylatroShippingService;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Versand.VersanddatenUebersicht;
using melveFen.Forms.Versandverwaltung.Resources;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Configuration.Exception;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.License.Core.Contracts.Exceptions;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.ZusammenfassenKonfigurieren;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Storno;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Zusammenfassen;

namespace melveFen.Forms.Verkaufsverwaltung.Service;

    public class VerkaufsverwaltungActionService : ServiceBase
    {
        public AuftragActionService Auftrag { get; }
        public AngebotActionService Angebot { get; }
        public StornoActionService Storno { get; }
        public EinkaufslisteActionService Einkaufsliste { get; }
        public WmsActionService Wms { get; }
        public RechnungActionService Rechnung { get; }
        public RetoureActionService Retoure { get; }
        public RechnungskorrekturActionService Rechnungskorrektur { get; }
        public VersandActionService Versand { get; }
        public ExterneRechnungActionService ExterneRechnungActionService { get; }

        /// <summary>
        /// The construction order is required: Storno must exist before the order deletion helper
        /// receives it, Auftrag before Angebot, and Rechnungskorrektur before the invoice deletion
        /// helper. Passing a property before it is assigned would hand over null.
        /// </summary>
        public VerkaufsverwaltungActionService(
            ILoggingFacade logger, 
            IDialogMessageFacade dialogMessage) 
            : base(logger, dialogMessage)
        {
            // The order service and the quote service share this one merge helper instance.
            var zusammenfassenService = new ZusammenfassenService(logger, dialogMessage);
            Storno = new StornoActionService(logger, dialogMessage);
            var auftragLoeschenService = new AuftragLoeschenService(logger, dialogMessage, Storno);
            Auftrag = new AuftragActionService(logger, dialogMessage, zusammenfassenService, auftragLoeschenService);
            Angebot = new AngebotActionService(logger, dialogMessage, Auftrag, zusammenfassenService);
            Einkaufsliste = new EinkaufslisteActionService(logger, dialogMessage);
            Wms = new WmsActionService(logger, dialogMessage);
            Rechnungskorrektur = new RechnungskorrekturActionService(logger, dialogMessage);
            var rechnungLoeschenService = new RechnungLoeschenService(logger, dialogMessage, Rechnungskorrektur);
            Rechnung = new RechnungActionService(logger, dialogMessage, rechnungLoeschenService);
            Retoure = new RetoureActionService(logger, dialogMessage);
            Versand = new VersandActionService(logger, dialogMessage);
            ExterneRechnungActionService = new ExterneRechnungActionService(logger, dialogMessage);
        }

        /// <summary>
        /// Builds a facade that logs through a log4net logger named after
        /// VerkaufsverwaltungController and uses WPF message boxes as the dialog facade; each call
        /// returns a new instance with new area services.
        /// </summary>
        public static VerkaufsverwaltungActionService GetDefaultInstance()
        {
            var logger = new Log4NetFacade(log4net.LogManager.GetLogger(typeof(VerkaufsverwaltungController)));
            var wpfMessageBoxService = new WpfMessageBoxFacade();

            var controller = new VerkaufsverwaltungActionService(
                logger,
                wpfMessageBoxService);

            return controller;
        }
    }

    public class VersandActionService : ServiceBase
    {
        public VersandActionService(
            ILoggingFacade logger,
            IDialogMessageFacade dialogMessage) 
            : base(logger, dialogMessage)
        {
            ServiceName = "VersandActionService";
        }

        /// <summary>
        /// Loads the shipping messages for the shipment's kVersand, wraps each in a view model and
        /// shows them in a modal form that is disposed on close; the result is true in every case,
        /// including when no messages exist.
        /// </summary>
        public bool VersandmeldungenAnzeigen(VersandKey versandKey)
        {
            var list = new List<IVersandmeldungenViewModel>(new VersandmeldungenRepository()
                .GetByKVersand(versandKey.kVersand).Select(model => new VersandmeldungenViewModel(model)));

            using (var form = new VersandmeldungenForm())
            {
                form.DataSource = list;
                form.VersandKey = versandKey;
                form.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Requests the labels of a delivery note again. A null or new key, or a delivery note that
        /// was not filled from the database, yields an empty result without calling any connector.
        /// Otherwise the packages are split into Amazon-managed ones and all others, and each group
        /// goes to its own connector.
        /// </summary>
        public VersandinfoResult VersandetikettErneutAnfordern(LieferscheinKey lieferscheinKey)
        {
            if (lieferscheinKey.IsNullOrNew() == false)
            {
                var tempLieferschein = new cylatroLieferschein(lieferscheinKey.kLieferschein);
                if (tempLieferschein.FilledFromDB)
                {
                    try
                    {
                        var shippingPackages = tempLieferschein.Versand.Cast<IShippingVersandPaket>().ToList();

                        var cylatroShippingConnector = new CylatroShippingConnector();
                        var amazonResult = new AmazonSfpConnector();
                        var amazonManagedShippingPackages = amazonResult.FilterAmazonShippingPackages(shippingPackages);

                        // Except removes the Amazon-managed packages so that no package goes to
                        // both connectors; for example, packages P1, P2 and P3 with P2
                        // Amazon-managed give P1 and P3 here and P2 below.
                        var standardShippingPackages = shippingPackages.Except(amazonManagedShippingPackages).ToList();
                        cylatroShippingConnector.CreateAndPrintLabel(standardShippingPackages, false);

                        // Runs only after the standard labels succeed; an exception from the first
                        // connector skips this call and goes to the catch blocks.
                        amazonResult.CreateAndPrintLabel(amazonManagedShippingPackages, true);

                        return VersandinfoResult.CreateEmpty();
                    }
                    catch (AggregateException ex)
                    {

                        // Each inner exception contributes one line, joined with a plain line feed
                        // rather than Environment.NewLine as in the other handlers.
                        return VersandinfoResult.CreateError(
                            VerkaufsverwaltungResources.VersandinfoResult_Error_Titel,
                            string.Join("\n", ex.InnerExceptions.Select(a => a.Message)));
                    }
                    catch (LicenseExceptionBase ex)
                    {
                        return VersandinfoResult.CreateError(
                            VerkaufsverwaltungResources.VersandinfoResult_Error_Titel,
                            string.Join(Environment.NewLine, ex.GetMessageForGUI()));
                    }
                    catch (ShipperAccountNotFoundException ex)
                    {
                        // Unlike VersandetikettStornieren, this handler takes the title and the
                        // description from the exception itself.
                        return VersandinfoResult.CreateError(ex.Title,
                            string.Join(Environment.NewLine, ex.Description));
                    }
                }
            }

            return VersandinfoResult.CreateEmpty();
        }

        /// <summary>
        /// Cancels a shipment's label through the connector that matches the shipment's stored
        /// shipping interface. A null or new key returns an empty result; the record is loaded with
        /// fillFromDB before the switch reads its interface.
        /// </summary>
        public VersandinfoResult VersandetikettStornieren(VersandKey versandKey)
        {
            if (versandKey.IsNullOrNew() == false)
            {
                var tempVersand = new cylatroVersand();
                tempVersand.fillFromDB(versandKey.kVersand);
                try
                {
                    // For an interface other than the two handled cases, no connector is called
                    // and this freshly constructed response supplies the messages for the info
                    // result.
                    var result = new DeleteShipmentResponse();
                    switch (tempVersand.VersandSchnittstelle)
                    {
                        case cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING:
                            var cylatroShippingResult = new CylatroShippingConnector();
                            result = cylatroShippingResult.DeleteLabel(tempVersand);
                            break;
                        case cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON:
                            var amazonResult = new AmazonSfpConnector();
                            result = amazonResult.DeleteLabel(tempVersand);
                            break;
                    }

                    // Success is reported as an info result whose text is the connector's
                    // messages, one per line.
                    return VersandinfoResult.CreateInfo(VerkaufsverwaltungResources.VersandinfoResult_Info_Titel,
                        string.Join(Environment.NewLine, result.Messages));
                }
                catch (AggregateException ex)
                {
                    
                    return VersandinfoResult.CreateError(VerkaufsverwaltungResources. VersandinfoResult_Error_Titel,
                        string.Join(Environment.NewLine, ex.InnerExceptions.Select(a => a.Message)));
                }
                catch (LicenseExceptionBase ex)
                {
                    return VersandinfoResult.CreateError(VerkaufsverwaltungResources. VersandinfoResult_Error_Titel,
                        string.Join(Environment.NewLine, ex.GetMessageForGUI()));
                }
                catch (ShipperAccountNotFoundException ex)
                {
                    // This handler uses the generic error title and the exception's Message
                    // instead of the exception's own title and description.
                    return VersandinfoResult.CreateError(VerkaufsverwaltungResources. VersandinfoResult_Error_Titel,
                        string.Join(Environment.NewLine, ex.Message));
                }
            }

            return VersandinfoResult.CreateEmpty();
        }
    }

    public class StornoActionService : ServiceBase
    {
        public StornoActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
            : base(logger, dialogMessage)
        {
            ServiceName = "StornoActionService";
        }

        /// <summary>
        /// Converts the ids into order keys eagerly, then lets the cancel dialog service resolved
        /// from the dependency resolver handle them with the plain cancel setting; no rights check
        /// is made here.
        /// </summary>
        public void Stornieren(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Stornieren));
            var keys = auftragsIds.Select(id => new VerkaufAuftragKey(id)).ToList();
            this.GetDependencyResolver().GetInstance<IStornoDialogService>().AuftragStornieren(keys, AuftragStornoEinstellungen.Storno);
        }

        /// <summary>
        /// Takes the same path as Stornieren but passes
        /// AuftragStornoEinstellungen.StornoMitAusgangszahlung.
        /// </summary>
        public void StornierenMitAusgangszahlung(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(StornierenMitAusgangszahlung));
            var keys = auftragsIds.Select(id => new VerkaufAuftragKey(id)).ToList();
            this.GetDependencyResolver().GetInstance<IStornoDialogService>().AuftragStornieren(
                keys, AuftragStornoEinstellungen.StornoMitAusgangszahlung);
        }

        /// <summary>
        /// Reverses the cancellation only when the user holds Update_AB_StorniereTaetigen;
        /// otherwise a rights error is shown and nothing changes. Failures reported by the
        /// application service are shown as one message, and success shows nothing.
        /// </summary>
        public void StornoRueckgaengig(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(StornoRueckgaengig));
            if (Rechte.Instance.CheckRecht(BenutzerRecht.Update_AB_StorniereTaetigen))
            {
                var storneByList = this.GetDependencyResolver()
                    .GetInstance<IVerkaufAuftragActionService>()
                    .StornierenRueckgaengig(auftragsIds.Select(id => new VerkaufAuftragKey(id)));
                if (!storneByList.KeineErrors)
                {
                    DialogMessage.Show(storneByList.GetErrorMessage());
                }
            }
            else
            {
                DialogMessage.ShowRightsError(BenutzerRecht.Update_AB_StorniereTaetigen);
            }
        }
    }

    public class WmsActionService : ServiceBase
    {
        public WmsActionService(
            ILoggingFacade logger,
            IDialogMessageFacade dialogMessage)
            : base(logger, dialogMessage)
        {
            ServiceName = "WmsActionService";
        }

        /// <summary>
        /// Toggles the WMS lock of each selected order: it reads the current Sperre flag and writes
        /// its negation, so a mixed selection flips each order separately (locked orders unlock,
        /// unlocked ones lock). An empty selection returns false before the rights check and shows
        /// nothing; a missing Update_WMS_Tabelle right shows an error and returns false.
        /// </summary>
        public bool Sperren(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Sperren));
            // The ids are materialized once so that Any and the loop do not enumerate the source
            // twice.
            var ids = auftragsIds.ToList();
            if (ids.Any() == false)
                return false;

            if (Rechte.Instance.CheckRecht(BenutzerRecht.Update_WMS_Tabelle))
            {
                foreach (var auftragsId in ids)
                {
                    var auftrag = new DispatchableAuftrag(auftragsId);
                    var bestellungwmsfreigabe = cylatroBestellungwmsfreigabe.GetWmsFreigabe(auftrag.kBestellung);
                    cylatroBestellungwmsfreigabe.SetzeSperre(
                        !bestellungwmsfreigabe.Sperre,
                        auftrag.kBestellung,
                        auftrag.cAuftragsNr);

                    // Receivers are notified for each order right after its flag is written, so
                    // views refresh every changed order.
                    cyteVo.cyteVo.NotifyReceiver(auftrag, 3, NotifyArguments.Geaendert);
                }

                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.Update_WMS_Tabelle);
            return false;
        }

        /// <summary>
        /// Uses the same toggle pattern as Sperren, applied to the Vorkommissionieren flag.
        /// </summary>
        public bool Vorkommissionieren(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Vorkommissionieren));
            var ids = auftragsIds.ToList();
            if (ids.Any() == false)
                return false;

            if (Rechte.Instance.CheckRecht(BenutzerRecht.Update_WMS_Tabelle))
            {
                foreach (var auftragsId in ids)
                {
                    var auftrag = new DispatchableAuftrag(auftragsId);
                    var bestellungwmsfreigabe = cylatroBestellungwmsfreigabe.GetWmsFreigabe(auftrag.kBestellung);
                    cylatroBestellungwmsfreigabe.SetzeVorkommissionierung(
                        !bestellungwmsfreigabe.Vorkommissionieren,
                        auftrag.kBestellung,
                        auftrag.cAuftragsNr);

                    cyteVo.cyteVo.NotifyReceiver(auftrag, 3, NotifyArguments.Geaendert);
                }

                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.Update_WMS_Tabelle);
            return false;
        }

        /// <summary>
        /// Uses the same toggle pattern as Sperren, applied to the TeillieferungErlaubt flag; for
        /// example, selecting two orders where one allows partial delivery and one does not leaves
        /// the first disallowed and the second allowed.
        /// </summary>
        public bool Teilliefern(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Teilliefern));
            var ids = auftragsIds.ToList();
            if (ids.Any() == false)
                return false;

            if (Rechte.Instance.CheckRecht(BenutzerRecht.Update_WMS_Tabelle))
            {
                foreach (var auftragsId in ids)
                {
                    var auftrag = new DispatchableAuftrag(auftragsId);
                    var bestellungwmsfreigabe = cylatroBestellungwmsfreigabe.GetWmsFreigabe(auftrag.kBestellung);
                    cylatroBestellungwmsfreigabe.SetzeTeillieferungErlaubt(
                        !bestellungwmsfreigabe.TeillieferungErlaubt,
                        auftrag.kBestellung,
                        auftrag.cAuftragsNr);

                    cyteVo.cyteVo.NotifyReceiver(auftrag, 3, NotifyArguments.Geaendert);
                }

                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.Update_WMS_Tabelle);
            return false;
        }
    }

    /// <summary>
    /// Merges several orders or subscriptions into the first selected one after the user confirms
    /// the settings in a configuration dialog.
    /// </summary>
    public class ZusammenfassenService : ServiceBase
    {
        internal ZusammenfassenService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
            : base(logger, dialogMessage)
        {
            ServiceName = "ZusammenfassenService";
        }

        public bool AuftraegeZusammenfassen(IEnumerable<VerkaufAuftragKey> auftragsKeys)
        {
            LogDebug(nameof(AuftraegeZusammenfassen));
            return ZusammenfassenInternal(auftragsKeys.ToList(), Auftragstyp.Auftrag);
        }

        public bool AbonnementZusammenfassen(IEnumerable<VerkaufAuftragKey> auftragsKeys)
        {
            LogDebug(nameof(AbonnementZusammenfassen));
            return ZusammenfassenInternal(auftragsKeys.ToList(), Auftragstyp.Subscription);
        }

        /// <summary>
        /// Needs at least two keys; with fewer it returns false without opening a dialog. The first
        /// key becomes the merge target and every key that compares unequal to it via != forms the
        /// rest, so keys A, B and C give target A and rest B, C. A cancelled dialog, or no orders
        /// found for the keys, returns false before any merge runs.
        /// </summary>
        private bool ZusammenfassenInternal(IReadOnlyList<VerkaufAuftragKey> auftragKeys,
            Auftragstyp typ)
        {
            if (auftragKeys.Count < 2)
            {
                return false;
            }

            var firstKey = auftragKeys.First();
            var restKeys = auftragKeys.Where(key => key != firstKey).ToList();

            var settings = new ZusammenfassenSettings(firstKey, restKeys);
            var dlg = this.GetDependencyResolver().GetInstance<IZusammenfassenKonfigurierenDialogService>();

            if (dlg.OpenDialog(settings) == false)
            {
                return false;
            }

            // Looked up only to confirm that at least one of the orders exists; the list itself is
            // not passed on.
            var auftraege = prireTec.classes.solsaTec.Verkauf.cylatroAuftragList.FindByAuftrag(auftragKeys.Select(i => i.kAuftrag));

            if (auftraege.Any() == false)
            {
                return false;
            }

            return Execute(settings, typ, firstKey);
        }

        /// <summary>
        /// Runs the merge through the resolved dialog service and returns true only when
        /// TryZusammenfassen succeeds. Any exception, including one from resolving the service, is
        /// shown in the message window and yields false.
        /// </summary>
        private bool Execute(
            ZusammenfassenSettings zusammenfassenSettings, 
            Auftragstyp typ, 
            VerkaufAuftragKey firstKey)
        {
            try
            {
                var zusammenfassenService = this.GetDependencyResolver().GetInstance<IZusammenfassenDialogService>();
                if (zusammenfassenService.TryZusammenfassen(zusammenfassenSettings))
                {
                    // Only a merge of orders sends a change notification for the target order; no
                    // notification is sent here after a subscription merge.
                    if (typ == Auftragstyp.Auftrag)
                    {
                        cyteVo.cyteVo.NotifyReceiver(
                            new DispatchableAuftrag(firstKey.kAuftrag),
                            6,
                            NotifyArguments.Geaendert);
                    }

                    return true;
                }
            }
            catch (Exception e)
            {
                var messageService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
                messageService.ShowError(e);
            }

            return false;
        }
    }
