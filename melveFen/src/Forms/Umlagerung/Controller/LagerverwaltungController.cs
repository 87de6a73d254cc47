/*
 * Runs the stock transfer overview form: it creates the form, subscribes handlers to its actions
 * and swaps the overview model when the user picks a view mode. Most handlers take an id, tuple or
 * object from the event, load the transfer, order, pick list or warehouse it names, call booking,
 * shipping, picking or dialog services, and refresh the form. The Model property attaches each new
 * model: it detaches the dialog handlers of the old model, binds the new one to the form and hooks
 * its requests. Several handlers require an incoming or an outgoing model and throw
 * NotSupportedException when another kind is active. CreateForm registers the form with
 * TorveToController, and Dispose removes that registration.
 */
using talteNor.Actions;
using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.FbaInbounds;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.MessageBox;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Attributes;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Umlagerung.Resources;
using melveFen.Forms.Umlagerung.Uebersicht;
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using melveFen.Models.MVCModels.Umlagerung;

namespace melveFen.Forms.Umlagerung.Controller;

/// <summary>
/// Controller of the transfer overview, built on VerwaltungBase with the overview form and data
/// source types; it holds both the form instance and the current overview model.
/// </summary>
public class LagerverwaltungController : VerwaltungBase<UmlagerungsÜbersichtForm, UmlagerungDataSource>
{
    /// <summary>
    /// Backing field of Model; replaced on each mode switch and reset to null at the start of
    /// CreateForm.
    /// </summary>
    private IUmlagerungUebersichtModel _umlagerungUebersichtModel;

    /// <summary>
    /// Backing field of View, created lazily on first access and reset to null in CreateForm so
    /// that a new form gets built.
    /// </summary>
    private UmlagerungsÜbersichtForm _umlagerungÜbersichtFormView;

    /// <summary>
    /// Tester entry point: the using declaration disposes the controller when RunTester returns,
    /// which runs Dispose and so unregisters the form from TorveToController.
    /// </summary>
    [TesterVisible]
    public static void Run()
    {
        using var umlagerungController = new LagerverwaltungController();

        umlagerungController.RunTester();
    }

    /// <summary>
    /// Refreshes the form first, then asks TorveToController to refresh its selection; the
    /// null-conditional call skips that second step when no instance exists.
    /// </summary>
    public override void RefreshView()
    {
        View.RefreshView();
        TorveTo.Contoller.TorveToController.Instance?.RefreshSelected();
    }

    protected override UmlagerungsÜbersichtForm CreateForm()
    {
        // Both fields are cleared so that the Model assignment below reaches View, which then
        // builds a fresh form; because the model field is null, the setter finds no previous model
        // to unregister.
        _umlagerungÜbersichtFormView = null;
        _umlagerungUebersichtModel = null;

        // The outgoing, fully deliverable mode is the starting view; assigning through the
        // property binds it to the form and hooks its dialog requests.
        Model = new UmlagerungUebersichtAusgangModel(UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar);

        // This subscription is how later mode switches replace the model set above.
        View.ActionSwitchUmlagerungUebersichtMode.RunCompat += ActionSwitchUmlagerungUebersichtModeOnRun;
        // Copies each parent row selection from the form into the model's
        // CurrentSelectedParentItem.
        View.ActionCurrentParentItemChanged.RunCompat += (sender, args) =>
        {
            Model.CurrentSelectedParentItem = args.SelectedItem;
        };
        // ActionWarenlagerEingang and ActionRequestDeleteUmlagerung subscribe through Run with
        // plain EventArgs; every other action here uses RunCompat with typed event args.
        View.ActionWarenlagerEingang.Run += ActionWarenlagerEingangOnRun;
        View.ActionRequestOpenUmlagerung.RunCompat += ActionRequestOpenUmlagerungOnRun;
        View.ActionFbaUmlagerungStatusUpdateOnRun.RunCompat += ActionFbaUmlagerungStatusUpdateOnRun;
        View.ActionRequestChangePrioUmlagerung.RunCompat += ActionRequestChangePrioUmlagerung;
        View.ActionRequestDeleteUmlagerung.Run += ActionRequestDeleteUmlagerungOnRun;
        View.ActionRequestAbschließenUmlagerung.RunCompat += ActionRequestAbschließenUmlagerungOnRun;
        View.ActionRequestAbschließenWarenausgang.RunCompat += ActionRequestAbschließenWarenausgangOnRun;
        View.ActionAuftragPicken.RunCompat += ActionAuftragPickenOnRun;
        View.ActionAuftragAusliefern.RunCompat += ActionAuftragAusliefernOnRun;
        View.ActionPicklisteAusliefern.RunCompat += ActionPicklisteAusliefernOnRun;
        View.ActionPicklistePacktisch.RunCompat += ActionPicklistePacktischOnRun;
        View.ActionRequestOpenVersandinfo.RunCompat += ActionRequestOpenVersandinfoOnRun;
        View.ActionAufEinkaufslisteSetzen.RunCompat += ActionAufEinkaufslisteSetzenOnRun;
        View.ActionRequestSperrenUmlagerung.RunCompat += ActionRequestSperrenUmlagerungOnRun;
        View.ActionRequestVorkommUmlagerung.RunCompat += ActionRequestVorkommUmlagerungOnRun;
        View.ActionRequestTeilliefernUmlagerung.RunCompat += ActionRequestTeilliefernUmlagerungOnRun;
        View.ActionRequestKorrekturbuchungSelected.RunCompat += ActionRequestKorrekturbuchungSelectedOnRun;
        View.ActionRequestKorrekturbuchungSelectedPos.RunCompat += ActionRequestKorrekturbuchungSelectedPosOnRun;
        View.ActionExecuteWorkflow.RunCompat += ActionExecuteWorkflowOnRun;
        // This registration is paired with UnregisterDraderioLagerUi in Dispose. Here the instance is
        // dereferenced directly, while RefreshView tolerates a null instance.
        TorveTo.Contoller.TorveToController.Instance.RegisterDraderioLagerUi(View);

        // Returns the same cached instance the subscriptions were attached to.
        return View;
    }

    /// <summary>
    /// Base disposal runs first; the TorveToController registration is removed only on explicit
    /// disposal, not on the finalizer path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);

        if (disposing)
        {
            TorveTo.Contoller.TorveToController.Instance.UnregisterDraderioLagerUi();
        }
    }

    /// <summary>
    /// The manual workflow event chosen at the transfer list's workflow button runs on each chosen transfer (as the sales
    /// area runs those of its lists); without the right to run workflows by hand the user is told so and nothing runs.
    /// </summary>
    private void ActionExecuteWorkflowOnRun(object sender, cylatroActionRunEventArgs<melveFen.Workflows.WorkflowItems> e)
    {
        // The service is bound to the transfer workflow object type; the event info id and the
        // object keys both come from the selected WorkflowItems.
        var workflowService = new melveFen.Workflows.Services.CustomWorkflowService(CYLATRO.Data.Contracts.TransferObjects.Workflow.WorkflowObjectId.Umlagerung);
        if (!workflowService.CheckRecht())
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Workflows_ausvorgang);
            return;
        }

        // The form is refreshed only after the workflow call returns; the missing-right path
        // returns without a refresh.
        workflowService.ExecuteCustomWorkflow(e.SelectedItem.DispatcherEventInfoId, e.SelectedItem.ObjektPks);
        RefreshView();
    }

    /// <summary>
    /// Puts the given article ids on the shopping list for missing warehouse stock by reusing the
    /// sales area's action service; an empty list does nothing.
    /// </summary>
    private void ActionAufEinkaufslisteSetzenOnRun(object sender, cylatroActionRunEventArgs<List<int>> e)
    {
        var artikelIdList = e.SelectedItem;
        if (artikelIdList.Any())
        {
            // The logger is taken for the VerkaufsverwaltungController type, so entries are filed
            // under that logger name.
            var log = new Log4NetFacade(log4net.LogManager.GetLogger(typeof(VerkaufsverwaltungController)));
            var messageBox = new WpfMessageBoxFacade();
            var actionService = new VerkaufsverwaltungActionService(log, messageBox);
            actionService.Einkaufsliste.FehlBestandWarenLagerSetzen(artikelIdList);
        }
    }

    /// <summary>
    /// Mirrors the two interface checks in RegisterModelActions, so a model implementing both
    /// interfaces loses both dialog handlers.
    /// </summary>
    private void UnregisterModelActions(IUmlagerungUebersichtModel umlagerungUebersichtModel)
    {
        if (umlagerungUebersichtModel is IUmlagerungUebersichtAusgangModel umlagerungUebersichtAusgangModel)
        {
            umlagerungUebersichtAusgangModel.ActionRequestWarenausgangDialog.RunCompat -= ActionRequestWarenausgangDialogOnRun;
        }

        if (umlagerungUebersichtModel is IUmlagerungUebersichtEingangModel umlagerungUebersichtEingangModel)
        {
            umlagerungUebersichtEingangModel.ActionRequestWareneingangDialog.RunCompat -= ActionRequestWareneingangDialogOnRun;
        }
    }

    /// <summary>
    /// Every model forwards notification requests to ShowNotification; outgoing models also route
    /// goods issue dialog requests, and incoming models goods receipt dialog requests, to this
    /// controller. The two checks are independent, so a model implementing both interfaces gets
    /// both handlers.
    /// </summary>
    private void RegisterModelActions(IUmlagerungUebersichtModel umlagerungUebersichtModel)
    {
        umlagerungUebersichtModel.ActionRequestShowNotification.RunCompat += (sender, args) =>
        {
            ShowNotification(args.SelectedItem);
        };

        if (umlagerungUebersichtModel is IUmlagerungUebersichtAusgangModel umlagerungUebersichtAusgangModel)
        {
            umlagerungUebersichtAusgangModel.ActionRequestWarenausgangDialog.RunCompat += ActionRequestWarenausgangDialogOnRun;
        }

        if (umlagerungUebersichtModel is IUmlagerungUebersichtEingangModel umlagerungUebersichtEingangModel)
        {
            umlagerungUebersichtEingangModel.ActionRequestWareneingangDialog.RunCompat += ActionRequestWareneingangDialogOnRun;
        }
    }

    /// <summary>
    /// Opens the goods receipt dialog for the order number carried in the event. The static right
    /// check runs first and short-circuits, so a user without the right never sees the dialog; only
    /// an OK result refreshes the form, and the using declaration disposes the dialog either way.
    /// </summary>
    private void ActionRequestWareneingangDialogOnRun(object sender, cylatroActionRunEventArgs<string> actionRunEventArgs)
    {
        using var wareneingang = new Wareneingang { Bestellnummer = actionRunEventArgs.SelectedItem };

        if (Wareneingang.HatBenutzerRecht() && wareneingang.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            View.RefreshView();
        }
    }

    /// <summary>
    /// Acts only while an outgoing model is active and uses that model's selected transfer id, not
    /// the string from the event. Both the order key and the source warehouse key must be positive;
    /// a transfer with kBestellung 0, for example, returns without any message.
    /// </summary>
    private void ActionRequestWarenausgangDialogOnRun(object sender, cylatroActionRunEventArgs<string> actionRunEventArgs)
    {
        if (Model is IUmlagerungUebersichtAusgangModel umlagerungUebersichtAusgangModel)
        {
            var umlagerung = new cylatroUmlagerung(umlagerungUebersichtAusgangModel.CurrentSelectedUmlagerungId);
            if (umlagerung.kBestellung > 0 && umlagerung.kQuellLager > 0)
            {
                // For a WMS source warehouse only a message is shown; no dialog opens here.
                if (umlagerung.QuellLager.IstWMSLager)
                {
                    this.GetDependencyResolver()
                        .GetInstance<IMessageWindowService>()
                        .ShowMessage(UmlagerungenResources.LagerverwaltungController_ActionRequestWarenausgangDialogOnRun_MessageBox_Text_UmlagerungNurWMS);
                }
                else
                {
                    throw new NotImplementedException("Versand 2.0 fehlt noch");
                }
            }
        }
    }

    /// <summary>
    /// Shows a model-supplied text through the resolved message window service.
    /// </summary>
    private void ShowNotification(string message)
    {
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message);
    }

    /// <summary>
    /// Opens the shipping info for an order id; zero or negative ids are ignored.
    /// </summary>
    private void ActionRequestOpenVersandinfoOnRun(object sender, cylatroActionRunEventArgs<int> e)
    {
        var auftragId = e.SelectedItem;
        if (auftragId > 0)
        {
            this.GetDependencyResolver().GetInstance<IVersandinfoDialogService>().LoadData(new VerkaufAuftragKey(auftragId));
        }
    }

    /// <summary>
    /// Books out the drop-shipment stock found for the item and target warehouse through the
    /// transfer-based lookup, one FIFO correction booking per goods receipt. An empty result books
    /// nothing, and the form is not refreshed afterwards.
    /// </summary>
    private void ActionRequestKorrekturbuchungSelectedPosOnRun(object sender, cylatroActionRunEventArgs<Tuple<int, int>> e)
    {
        // The tuple order is (item id, target warehouse id), matching the lookup's argument order.
        var (itemId, targetWarenlager) = e.SelectedItem;

        var listWarenlagerEingang = new cylatroWarenlagereingangList();
        listWarenlagerEingang.GetInAllStreckenLagerFromUmlagerung(targetWarenlager, itemId);

        foreach (var warenlagereingang in listWarenlagerEingang)
        {
            // Each call passes the receipt's article, storage place, its whole current quantity
            // fAnzahlAktuell and its receipt key, with a logical booking type and the correction
            // out-booking kind.
            prireTec.classes.WarenLagerBestandsBuchung.ausbuchenFiFo(
                warenlagereingang.kArtikel,
                warenlagereingang.kWarenLagerPlatz,
                null,
                warenlagereingang.fAnzahlAktuell,
                prireTec.classes.WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.AbbuchungLogisch,
                "Streckenlager Korrekturbuchung",
                cylatroBuchungsart.Buchungsart.KorrekturbuchungAuslagern,
                null,
                warenlagereingang.kWarenLagerEingang
            );
        }
    }

    /// <summary>
    /// Same booking loop as the position handler; it differs only in loading receipts through
    /// GetInAllStreckenLager instead of GetInAllStreckenLagerFromUmlagerung.
    /// </summary>
    private void ActionRequestKorrekturbuchungSelectedOnRun(object sender, cylatroActionRunEventArgs<Tuple<int, int>> e)
    {
        var (itemId, targetWarenlager) = e.SelectedItem;

        var listWarenlagerEingang = new cylatroWarenlagereingangList();
        listWarenlagerEingang.GetInAllStreckenLager(targetWarenlager, itemId);

        foreach (var warenlagereingang in listWarenlagerEingang)
        {
            prireTec.classes.WarenLagerBestandsBuchung.ausbuchenFiFo(
                warenlagereingang.kArtikel,
                warenlagereingang.kWarenLagerPlatz,
                null,
                warenlagereingang.fAnzahlAktuell,
                prireTec.classes.WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.AbbuchungLogisch,
                "Streckenlager Korrekturbuchung",
                cylatroBuchungsart.Buchungsart.KorrekturbuchungAuslagern,
                null,
                warenlagereingang.kWarenLagerEingang
            );
        }
    }

    /// <summary>
    /// The tuple is (transfer id, flag). For a positive id the transfer is loaded and the flag is
    /// written through SetzeTeillieferungErlaubt for its order key and order number; ids of zero or
    /// less do nothing.
    /// </summary>
    private void ActionRequestTeilliefernUmlagerungOnRun(object sender, cylatroActionRunEventArgs<Tuple<int, bool>> e)
    {
        var (umlagerungId, value) = e.SelectedItem;

        if (umlagerungId > 0)
        {
            var umlagerung = new cylatroUmlagerung(umlagerungId);
            cylatroBestellungwmsfreigabe.SetzeTeillieferungErlaubt(value, umlagerung.kBestellung, umlagerung.Auftrag.cAuftragsNr);
        }
    }

    /// <summary>
    /// Same pattern as the handler above, writing the flag through SetzeVorkommissionierung.
    /// </summary>
    private void ActionRequestVorkommUmlagerungOnRun(object sender, cylatroActionRunEventArgs<Tuple<int, bool>> e)
    {
        var (umlagerungId, value) = e.SelectedItem;

        if (umlagerungId > 0)
        {
            var umlagerung = new cylatroUmlagerung(umlagerungId);
            cylatroBestellungwmsfreigabe.SetzeVorkommissionierung(value, umlagerung.kBestellung, umlagerung.Auftrag.cAuftragsNr);
        }
    }

    /// <summary>
    /// Same pattern again, writing the flag through SetzeSperre.
    /// </summary>
    private void ActionRequestSperrenUmlagerungOnRun(object sender, cylatroActionRunEventArgs<Tuple<int, bool>> e)
    {
        var (umlagerungId, value) = e.SelectedItem;

        if (umlagerungId > 0)
        {
            var umlagerung = new cylatroUmlagerung(umlagerungId);
            cylatroBestellungwmsfreigabe.SetzeSperre(value, umlagerung.kBestellung, umlagerung.Auftrag.cAuftragsNr);
        }
    }

    /// <summary>
    /// The tuple is (transfer id, priority). The priority goes to the transfer's sales order as a
    /// one-element key list with type Auftrag, and only when the transfer was actually loaded from
    /// the database.
    /// </summary>
    private void ActionRequestChangePrioUmlagerung(object sender, cylatroActionRunEventArgs<Tuple<int, int>> e)
    {
        var (umlagerungId, prioritaet) = e.SelectedItem;

        if (umlagerungId > 0)
        {
            var umlagerung = new cylatroUmlagerung(umlagerungId);
            if (umlagerung.FilledFromDB)
            {
                this.GetDependencyResolver()
                    .GetInstance<IVerkaufAuftragActionService>()
                    .SetPrioritaet(new List<VerkaufAuftragKey> { umlagerung.Auftrag.AuftragKey }, Auftragstyp.Auftrag, prioritaet);
            }
        }
    }

    /// <summary>
    /// The tuple is (packing table key, pick list warehouse key); a packing table key of zero or
    /// less leaves the start context unset.
    /// </summary>
    private void ActionPicklistePacktischOnRun(object sender, cylatroActionRunEventArgs<Tuple<int, int>> e)
    {
        var (kPacktisch, kPicklistenlager) = e.SelectedItem;
        var packtisch = new Classes.Versand.WMSPacktisch.WMSPacktisch();
        var warenLager = new cylatroWarenlager(kPicklistenlager);

        if (kPacktisch > 0)
        {
            packtisch.setStartKontextKey(kPacktisch);
        }

        // A warehouse that did not load (key 0 or less) is replaced by the first active standard
        // warehouse.
        if (warenLager.kWarenLager <= 0)
        {
            warenLager = cylatroWarenlagerList.FindAllAktivStandardLager().FirstOrEmpty();
        }

        // Only a standard warehouse starts the packing table and refreshes the form; any other
        // warehouse gets the message below instead.
        if (warenLager.IstStandardLager)
        {
            packtisch.init(warenLager.kWarenLager);
            packtisch.StartPacktisch();
            View.RefreshView();
            return;
        }

        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.LagerverwaltungController_ActionPicklistePacktischOnRun_MessageBox_Text_KeinPacktischFuerWmsDradeRio);
    }

    /// <summary>
    /// Refuses a pick list that has WMS shipping locks and names its key in the message. Otherwise
    /// the delivery context is created and its stocks are loaded inside HandleTask, which shows the
    /// two task texts while the work runs.
    /// </summary>
    private void ActionPicklisteAusliefernOnRun(object sender, cylatroActionRunEventArgs<int> actionRunEventArgs)
    {
        var oPickliste = new cylatroPickliste(actionRunEventArgs.SelectedItem);
        if (cylatroWmsversandlockList.FindByPickliste(oPickliste.kPickliste).Any())
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                string.Format(UmlagerungenResources.LagerverwaltungController_ActionPicklisteAusliefernOnRun_MessageBox_Text_PicklisteWirdBearbeitet_, oPickliste.kPickliste));

            return;
        }

        AuslieferungAusliefernContext context = null;
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
        {
            context = AuslieferungAusliefernContext.CreateForPickliste(
                oPickliste.kPickliste,
                AuslieferungContextSerializationContext.Umlagerung);

            context.LadeBestände();
        }, UmlagerungenResources.LagerverwaltungController_ActionPicklisteAusliefernOnRun_TaskDialog_Instruction_Text_AuslieferungWirdVorbereitet,
        UmlagerungenResources.LagerverwaltungController_ActionPicklisteAusliefernOnRun_TaskDialog_Content_Text);

        // The context stays null if the task lambda did not assign it; then nothing opens and the
        // form is not refreshed.
        if (context == null)
        {
            return;
        }

        // The using block disposes the context once the delivery controller returns.
        using (context)
        {
            Forms.Versand.Auslieferung.AuslieferungPicklisteAusliefernController.Run(context);
        }

        View.RefreshView();
    }

    /// <summary>
    /// Passes the selected order ids and warehouse straight to the interactive delivery in
    /// Versandverwaltung with the Umlagerung serialization context, then refreshes the form.
    /// </summary>
    private void ActionAuftragAusliefernOnRun(object sender, cylatroActionRunEventArgs<UmlagerungAuslieferungsObjekt> e)
    {
        var auftragIds = e.SelectedItem.Auftraege;
        var warenLagerId = e.SelectedItem.Warenlager;

        Forms.Versandverwaltung.Versandverwaltung.AuftragAusliefernInteractive(auftragIds, warenLagerId, AuslieferungContextSerializationContext.Umlagerung);

        View.RefreshView();
    }

    /// <summary>
    /// Builds a picking context for the selected orders inside a task dialog, opens the picking
    /// controller with it and refreshes the form afterwards.
    /// </summary>
    private void ActionAuftragPickenOnRun(object sender, cylatroActionRunEventArgs<UmlagerungAuslieferungsObjekt> e)
    {
        var umlagerungAuslieferungsObjekt = e.SelectedItem;
        var auftragIds = umlagerungAuslieferungsObjekt.Auftraege;
        var warenLagerId = umlagerungAuslieferungsObjekt.Warenlager;

        IList<cylatroAuftrag> gesperrteBestellungen = cylatroAuftragList.FindGesperrteBestellungen(auftragIds);
        // Locked orders are listed by order number. The handler does not return here, so the
        // preparation below still runs with every passed order id.
        if (gesperrteBestellungen.Any())
        {
            this.GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMessage(UmlagerungenResources.LagerverwaltungController_ActionAuftragPickenOnRun_MessageBox_Text_AuftraegeGesperrt +
                             string.Join(", ", gesperrteBestellungen.Select(a => a.cAuftragsNr)));
        }

        AuslieferungPickenContext context = null;
        var warenLagerIdToUse = warenLagerId;
        this.GetDependencyResolver()
            .GetInstance<IMessageWindowService>()
            .HandleTask(() =>
                {
                    // A warehouse id of 0 takes every warehouse offered for picking; any other id
                    // takes only the picking entries for that warehouse. For example, 0 with three
                    // pickable warehouses yields a list of three.
                    List<AuslieferungWarenlagerBase> warenlager = warenLagerIdToUse == 0
                        ? AuslieferungWarenlagerFactory.Instance.GetAllFuerPicken().ToList()
                        : AuslieferungWarenlagerFactory.Instance.GetFuerPicken(warenLagerIdToUse).ToList();

                    // The object's PicklisteProAuftrag flag is passed to the context unchanged,
                    // together with the order ids and the Umlagerung serialization context.
                    context = AuslieferungPickenContext.CreateForAufträge(
                        warenlager,
                        auftragIds,
                        AuslieferungContextSerializationContext.Umlagerung,
                        umlagerungAuslieferungsObjekt.PicklisteProAuftrag);
                    return;
                },
                UmlagerungenResources.LagerverwaltungController_ActionAuftragPickenOnRun_TaskDialog_Instruction_Text_PickprozessWirdVorbereitet,
                UmlagerungenResources.LagerverwaltungController_ActionAuftragPickenOnRun_TaskDialog_Content_Text_DatenWurdenUebergeben);

        // As with delivery, an unassigned context ends the handler without opening anything or
        // refreshing.
        if (context == null)
        {
            return;
        }

        using (context)
        {
            Forms.Versand.Auslieferung.AuslieferungAuftragPickenController.Run(context);
        }

        View.RefreshView();
    }

    /// <summary>
    /// Maps the chosen mode to a model type: the six outgoing modes share the outgoing model, the
    /// five incoming modes share the incoming one, and Streckenlager goods and pick lists each have
    /// their own. The mode itself goes into the constructor, and assigning Model rebinds the form.
    /// </summary>
    private void ActionSwitchUmlagerungUebersichtModeOnRun(object sender, cylatroActionRunEventArgs<UmlagerungUebersichtMode> actionRunEventArgs)
    {
        switch (actionRunEventArgs.SelectedItem)
        {
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar:
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar:
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenNichtLieferbar:
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet:
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenAlle:
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenAufPickliste:
                Model = new UmlagerungUebersichtAusgangModel(actionRunEventArgs.SelectedItem);
                break;
            case UmlagerungUebersichtMode.EingehendeUmlagerungenOffen:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAlle:
                Model = new UmlagerungUebersichtEingangModel(actionRunEventArgs.SelectedItem);
                break;
            case UmlagerungUebersichtMode.StreckenlagerWare:
                Model = new UmlagerungUebersichtStreckeModel(actionRunEventArgs.SelectedItem);
                break;
            case UmlagerungUebersichtMode.Picklisten:
                Model = new UmlagerungUebersichtPicklistenModel(actionRunEventArgs.SelectedItem);
                break;
            // CylatroFulfillmentLog leaves the current model and its bindings in place.
            case UmlagerungUebersichtMode.CylatroFulfillmentLog:
                // Hier passiert nichts!
                break;
            // Any other mode value raises ArgumentOutOfRangeException.
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Receipt booking needs an incoming model; with any other model NotSupportedException leaves
    /// the handler.
    /// </summary>
    private void ActionWarenlagerEingangOnRun(object sender, EventArgs eventArgs)
    {
        if (Model is IUmlagerungUebersichtEingangModel umlagerungUebersichtEingangModel)
        {
            umlagerungUebersichtEingangModel.Wareneingang();
        }
        else
        {
            throw new NotSupportedException("Wrong Model");
        }
    }

    /// <summary>
    /// Deletion is delegated to the outgoing model; the call takes no id, so the model decides what
    /// is deleted. Other models throw.
    /// </summary>
    private void ActionRequestDeleteUmlagerungOnRun(object sender, EventArgs eventArgs)
    {
        if (Model is IUmlagerungUebersichtAusgangModel umlagerungUebersichtAusgangModel)
        {
            umlagerungUebersichtAusgangModel.DeleteUmlagerung();
        }
        else
        {
            throw new NotSupportedException("Wrong Model");
        }
    }

    /// <summary>
    /// The transfer is loaded first, and an id that does not resolve (key 0 or less) is ignored
    /// before the model type is checked, so an unknown id never throws, whatever model is active.
    /// </summary>
    private void ActionRequestAbschließenUmlagerungOnRun(object sender, cylatroActionRunEventArgs<int> actionRunEventArgs)
    {
        var umlagerung = new cylatroUmlagerung(actionRunEventArgs.SelectedItem);
        if (umlagerung.kUmlagerung > 0)
        {
            if (Model is IUmlagerungUebersichtEingangModel umlagerungUebersichtEingangModel)
            {
                umlagerungUebersichtEingangModel.AbschließenUmlagerung(umlagerung.kUmlagerung);
            }
            else
            {
                throw new NotSupportedException("Wrong Model");
            }
        }
    }

    /// <summary>
    /// Closes an outgoing transfer after two gates: no pick positions of its order may have a
    /// status in the checked range, and the user must answer Yes to the confirmation.
    /// </summary>
    private void ActionRequestAbschließenWarenausgangOnRun(object sender, cylatroActionRunEventArgs<int> actionRunEventArgs)
    {
        var umlagerung = new cylatroUmlagerung(actionRunEventArgs.SelectedItem);
        if (umlagerung.kUmlagerung > 0)
        {
            if (Model is IUmlagerungUebersichtAusgangModel umlagerungAusgangModel)
            {
                // The connection is disposed at the end of this block, before the confirmation
                // dialog opens.
                using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    // Counts the order's pick list positions whose nStatus lies in the inclusive
                    // range 20 to 30; for example, positions with status 20, 25 and 40 give a
                    // count of 2 and block the close.
                    const string sql = """
                                        SELECT COUNT(tPicklistePos.kPicklistePos) AS nAnzahl
                                        FROM dbo.tPicklistePos
                                        JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tPicklistePos.kBestellung
                                        WHERE tAuftrag.kAuftrag = @kAuftrag
                                        AND tPicklistePos.nStatus BETWEEN 20 AND 30; 
                                       """;
                    // The transfer's sales order key binds @kAuftrag through an anonymous object,
                    // keeping the value out of the SQL text.
                    var parameter = new { kAuftrag = umlagerung.Auftrag.AuftragKey.kAuftrag };

                    var positionCount = dbConnection.ExecuteScalar<int>(sql, parameter);
                    if (positionCount > 0)
                    {
                        this.GetDependencyResolver()
                            .GetInstance<IMessageWindowService>()
                            .ShowMessage(
                                UmlagerungenResources.LagerverwaltungController_ActionRequestAbschließenWarenausgangOnRun_Es_gibt_noch_offene_Pickpositionen_die_gepickt_oder_in_Box_sind__Bitte_erst_die_Pickliste_löschen_bevor_Sie_die_Umlagerung_abschließen_,
                                UmlagerungenResources.LagerverwaltungController_ActionRequestAbschließenWarenausgangOnRun_Umlagerung_kann_nicht_abgeschloßen_werden,
                                MessageBoxButton.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                string headerText,
                       messageText;

                headerText = UmlagerungenResources.LagerverwaltungController_ActionRequestAbschließenWarenausgangOnRun_MessageBox_Header_UmlagerungAbschliessen;
                // The body starts empty and gets text only for a registered FBA transfer, so for
                // other transfers the question shows the header with an empty body.
                messageText = "";

                if (umlagerungAusgangModel.IsAngemeldeteFBAUmlagerung())
                {
                    messageText += UmlagerungenResources.LagerverwaltungController_ActionRequestAbschließenWarenausgangOnRun_MessageBox_ErrorBodyText_AmazonSellerCentralBearbeiten;
                }

                var result =
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        messageText,
                        headerText,
                        MessageBoxButton.YesNo,
                        MessageBoxIcon.Question);

                // Only Yes closes the transfer; any other answer leaves it unchanged.
                if (result == DialogResult.Yes)
                {
                    umlagerungAusgangModel.AbschließenUmlagerung(umlagerung.kUmlagerung);
                }
            }
            else
            {
                throw new NotSupportedException("Wrong Model");
            }
        }
    }

    /// <summary>
    /// Async void event handler: with the FBA transfer feature on and a positive id that has an FBA
    /// inbound, the FBA dialog opens instead of the classic editor; in every other case it falls
    /// through to the classic editor.
    /// </summary>
    private async void ActionRequestOpenUmlagerungOnRun(object sender, cylatroActionRunEventArgs<int> actionRunEventArgs)
    {
        if (this.GetDependencyResolver()
                .GetInstance<IFeatureFlagService>()
                .IsFeatureActivated(AmazonUiFeatureFlags.AmazonUiFbaUmlagerungen))
        {
            if (actionRunEventArgs.SelectedItem > 0)
            {
                IFbaInboundService fbaInboundService = this.GetDependencyResolver()
                                                           .GetInstance<IFbaInboundService>();
                var umlagerungKey = new UmlagerungKey(actionRunEventArgs.SelectedItem);

                if (fbaInboundService.FbaInboundExists(umlagerungKey))
                {
                    // ConfigureAwait(true) resumes on the captured context, so View.RefreshView
                    // runs back on the UI thread.
                    bool dialogResult = await this
                                               .GetDependencyResolver()
                                               .GetInstance<IFbaInboundUiService>()
                                               .ShowDialogAsync(umlagerungKey)
                                               .ConfigureAwait(true);

                    if (dialogResult)
                    {
                        View.RefreshView();
                    }

                    // Returns whatever the dialog result was, so the classic editor never opens
                    // for a transfer that has an FBA inbound.
                    return;
                }
            }
        }

        // Fallback path: the transfer is loaded and the editor opens only if it exists; the form
        // is refreshed only after an OK result.
        var umlagerung = new cylatroUmlagerung(actionRunEventArgs.SelectedItem);
        if (umlagerung.kUmlagerung > 0)
        {
            var umlagerungEditorController = new UmlagerungEditorController();
            // InitView runs before ShowDialog receives the editor model for the selected id.
            umlagerungEditorController.InitView();
            if (umlagerungEditorController.ShowDialog(new UmlagerungEditorModel(actionRunEventArgs.SelectedItem)) == System.Windows.Forms.DialogResult.OK)
            {
                View.RefreshView();
            }
        }
    }

    /// <summary>
    /// Runs the status query as a step inside the marketplace message box, which passes in a
    /// cancellation token and returns the step's bool. True means the plan was fetched and its
    /// status imported; any false leads to the generic error box at the end.
    /// </summary>
    private void ActionFbaUmlagerungStatusUpdateOnRun(object sender, cylatroActionRunEventArgs<int> actionRunEventArgs)
    {
        var stepResult = this.GetDependencyResolver()
                             .GetInstance<IMarktplatzMessageBoxService>()
                             .ShowMessageBox(
                                  async (cancellationToken) =>
                                  {
                                      // If any of the three services cannot be resolved, the step
                                      // returns false without contacting the marketplace.
                                      if (!this.GetDependencyResolver()
                                               .TryGetInstance(out IAmazonFbaInboundCallService fbaInboundCallService) 
                                          || !this.GetDependencyResolver()
                                                  .TryGetInstance(out IFbaInboundService fbaInboundService)
                                          || !this.GetDependencyResolver().TryGetInstance(out IMessageWindowService messageWindowService))
                                      {
                                          return false;
                                      }

                                      var inboundData = fbaInboundService
                                          .FindInboundDataByUmlagerungKey(new UmlagerungKey(actionRunEventArgs.SelectedItem));

                                      // Missing inbound data or an empty plan id leaves nothing to
                                      // fetch, so the step returns false.
                                      if (inboundData is null || String.IsNullOrEmpty(inboundData.PlanId))
                                      {
                                          return false;
                                      }
                                      
                                      try
                                      {
                                          // The plan is fetched with the inbound's account key,
                                          // plan id and the box's cancellation token, and its
                                          // status is imported before the user sees any result.
                                          var result = await fbaInboundCallService.GetShipmentPlanAsync(
                                                               inboundData.AmazonUserKey,
                                                               inboundData.PlanId,
                                                               cancellationToken)
                                                           .ConfigureAwait(true);
                                          
                                          await fbaInboundService.FbaInboundSyncService.ImportStatusAsync(
                                                  new List<AmazonShipmentPlanEntry>
                                                      { result.Data.Plan })
                                              .ConfigureAwait(true);

                                          // The status is compared as an ordinal string with each
                                          // known status's marketplace external value, and each
                                          // match shows its own information box; a status matching
                                          // none still returns true, with no message.
                                          if (string.Equals(
                                                   result.Data.Plan.Status,
                                                   FbaInboundStatus.Open.GetMarketplaceExternalValue()))
                                          {
                                              messageWindowService.ShowMessage(
                                                  UmlagerungenResources
                                                      .FbaUmlagerung_StatusUpdate_Offen_Result,
                                                  UmlagerungenResources
                                                      .FbaUmlagerung_StatusUpdate_Result_Title,
                                                  MessageBoxButton.OK,
                                                  MessageBoxIcon.Information);
                                          }
                                          
                                          if (string.Equals(
                                                   result.Data.Plan.Status,
                                                   FbaInboundStatus.Successfully.GetMarketplaceExternalValue()))
                                          {
                                              messageWindowService.ShowMessage(
                                                  UmlagerungenResources
                                                      .FbaUmlagerung_StatusUpdate_Erfolgreich_Result,
                                                  UmlagerungenResources
                                                      .FbaUmlagerung_StatusUpdate_Result_Title,
                                                  MessageBoxButton.OK,
                                                  MessageBoxIcon.Information);
                                          }
                                          
                                          if (string.Equals(
                                                   result.Data.Plan.Status,
                                                   FbaInboundStatus.Finished.GetMarketplaceExternalValue()))
                                          {
                                              messageWindowService.ShowMessage(
                                                  UmlagerungenResources
                                                      .FbaUmlagerung_StatusUpdate_Beendet_Result,
                                                  UmlagerungenResources
                                                      .FbaUmlagerung_StatusUpdate_Result_Title,
                                                  MessageBoxButton.OK,
                                                  MessageBoxIcon.Information);
                                          }
                                          
                                          return true;
                                      }
                                      catch (Exception exception)
                                      {
                                          // On failure the exception message is written to the
                                          // logbook under the inbound's user key, and the step
                                          // then falls through to return false.
                                          prireTec.classes.solsaTecOLD.dbPf_logbuch.doLog(
                                              inboundData.AmazonUserKey.kUser,
                                              UmlagerungenResources.FbaUmlagerung_StatusUpdate_Result_Title,
                                              UmlagerungenResources
                                                  .FbaUmlagerung_StatusUpdate_Error_Logbuch_Betreff,
                                              exception.Message);
                                      }

                                      return false;
                                  },
                                  UmlagerungenResources.FbaUmlagerung_StatusUpdate_MessageBox_HeaderTitle,
                                  UmlagerungenResources
                                  .FbaUmlagerung_StatusUpdate_MessageBox_HeaderSubTitle,
                                  UmlagerungenResources
                                      .FbaUmlagerung_StatusUpdate_MessageBox_InfoText);

        // A true result ends here; every false, from missing services, missing plan data or a
        // caught exception, shows the generic error box if a message service resolves.
        if (stepResult)
        {
            return;
        }

        if (this.GetDependencyResolver().TryGetInstance(out IMessageWindowService messageWindowService))
        {
            messageWindowService.ShowMessage(
                UmlagerungenResources.FbaUmlagerung_StatusUpdate_Error_Result_Message,
                UmlagerungenResources.FbaUmlagerung_StatusUpdate_Result_Error_Title,
                MessageBoxButton.OK,
                MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// The setter ignores null and the instance already attached; otherwise it detaches the old
    /// model's dialog handlers, stores the new model, hands it to the form and registers its
    /// handlers, in that order.
    /// </summary>
    private IUmlagerungUebersichtModel Model
    {
        get => _umlagerungUebersichtModel;
        set
        {
            if (value != null && !ReferenceEquals(_umlagerungUebersichtModel, value))
            {
                if (_umlagerungUebersichtModel != null)
                {
                    UnregisterModelActions(_umlagerungUebersichtModel);
                }

                _umlagerungUebersichtModel = value;
                View.Model = value;
                RegisterModelActions(value);
            }
        }
    }

    /// <summary>
    /// Lazy: the first access after construction or after the reset in CreateForm creates the form,
    /// and later accesses return the cached instance.
    /// </summary>
    private UmlagerungsÜbersichtForm View => _umlagerungÜbersichtFormView ?? (_umlagerungÜbersichtFormView = new UmlagerungsÜbersichtForm());

    /// <summary>
    /// Identifier this controller returns to the base class for serialization.
    /// </summary>
    protected override string SerializationIdentifier => "Lagerverwaltung";
}
