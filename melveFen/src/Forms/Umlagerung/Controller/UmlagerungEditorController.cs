/*
 * Runs a modal editor for a transfer of positions from a source warehouse (QuellLager) to a target
 * warehouse (ZielLager). ShowDialog binds one model to a lazily created view, fires the model's
 * start-up actions, adjusts the GUI to the record's state, and subscribes handlers to view and
 * model actions. It then starts the stock calculation and blocks in the modal loop. Most handlers
 * confirm through the message service, delegate to the model, and close the view with OK on
 * success. For FBA targets, the plan dialog's created event runs CallAmazon, which turns the
 * positions into an inbound shipment plan request and hands the rows it gets back to
 * UmlagerungFBAController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.plattformen.calls.amazon;
using melveFen.Forms.Umlagerung.Resources;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Etikettenausgabe;
using melveFen.Models.MVCModels.Umlagerung;
using melveFen.WawiKern;
using prireTec;
using prireTec.Attributes;
using CYLATRO;
using CYLATRO.Database;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Forms.Umlagerung.Model;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelSelector;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain;
using CYLATRO.Wawi.Amazon.Contracts.FbaInventory.UI;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Editors.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Umlagerung;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Umlagerung;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Umlagerung;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Umlagerung;
using CYLATRO.Data.Contracts.Models.WarenLager;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts;
using CYLATRO.Data.Contracts.Keys;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Umlagerung.Controller;

/// <summary>
/// Owns the editor view and the plan dialog and disposes both. Every handler reads Model, so
/// handlers only work once ShowDialog(model) has assigned it.
/// </summary>
public class UmlagerungEditorController : IDisposable
{
    /// <summary>
    /// Assigned only in ShowDialog(model), before any helper or handler runs; until then it holds
    /// no model.
    /// </summary>
    private UmlagerungEditorModel Model { get; set; }
    /// <summary>
    /// Backing field for View. Only InitView and ShowDialog() replace it; after the using block in
    /// ShowDialog(model) disposes the view, the field still refers to that instance.
    /// </summary>
    private UmlagerungEditor? _umlagerungView;
    private AnlieferungsPlanErstellen? _anlieferungsPlanErstellen;
    private UmlagerungFBAController? _umlagerungFBAController;
    /// <summary>
    /// Creates the editor on first access, so clearing _umlagerungView makes the next read build a
    /// fresh one.
    /// </summary>
    private UmlagerungEditor View
    {
        get { return _umlagerungView ??= new(); }
    }

    [TesterVisible()]
    public static void Run()
    {
        // Opens the editor for a newly constructed model; the returned dialog result is discarded.
        UmlagerungEditorController umlagerungController = new();
        umlagerungController.ShowDialog();
    }

    public void InitView()
    {
        _umlagerungView = new();
    }

    public System.Windows.Forms.DialogResult ShowDialog()
    {
        // Clearing the field makes the View read inside ShowDialog(model) create a new editor
        // instead of reusing an earlier one.
        _umlagerungView = null;
        return ShowDialog(new());
    }

    public System.Windows.Forms.DialogResult ShowDialog(UmlagerungEditorModel model)
    {
        // The using disposes the view as soon as the modal dialog returns, including on the
        // early-close paths of the handlers.
        using (View)
        {
            Model = model;
            // The FBA plan check runs on Model and again through View.Model after the view
            // receives the model.
            Model.CheckForAnlieferungsplanFBA();
            View.Model = Model;
            View.Model.CheckForAnlieferungsplanFBA();
            // Fired so the view initialises itself for the current target warehouse before any
            // handler is attached.
            View.Model.ActionZiellagerChanged.Fire();
            // Must be created before RegisterActions, which subscribes to this dialog's created
            // event; a null here would fail in RegisterActions.
            _anlieferungsPlanErstellen = new();
            _anlieferungsPlanErstellen.Model = Model;

            // A positive key marks a stored record. For example, 0 (new) leaves type selection
            // enabled, while 17 locks it.
            SetGuiForNewOrAlterState(model.Umlagerung.kUmlagerung > 0);
            CheckAndResetRueckhaltegrund();
            SetArtikelStuecklistenModus();
            SetGuiFromUmlagerungStatus();

            // Subscriptions are made on this view instance for each call. The start-up actions
            // fired above therefore run before any controller handler is attached.
            RegisterActions(View);

            // Stock figures are computed once handlers are in place and before the modal loop
            // starts.
            View.Model.BerechneLagerbestandThread();

            // Blocks until the view closes; handlers that set DialogResult to OK make this return
            // OK.
            System.Windows.Forms.DialogResult returnValue = View.ShowDialog();
            // Only the two method-group sort handlers are removed here; the lambda subscriptions
            // stay on the view, which the using block disposes right after.
            UnregisterActions(View);

            return returnValue;
        }
    }

    /// <summary>
    /// Runs only for stored records; a new record keeps its type selectable.
    /// </summary>
    private void SetGuiForNewOrAlterState(bool bIsUmlagerungVorhanden)
    {
        if (bIsUmlagerungVorhanden)
        {
            Model.ActionDisableUmlagerungsTypSelection.Fire();
        }
    }

    /// <summary>
    /// The two checks are independent and can both apply. A record that is no longer changeable
    /// switches to the post-delivery GUI, and any status other than geschlossen turns the
    /// Bearbeiten button into a delete button.
    /// </summary>
    private void SetGuiFromUmlagerungStatus()
    {
        if (!Model.Umlagerung.IsEligibleForChanges())
        {
            Model.ActionSetGuiForPostDeliverStatus.Fire();
        }

        if (Model.Umlagerung.nStatus != cylatroUmlagerungBase.UmlagerungStatus.geschlossen)
        {
            View.Model.ActionChangeBearbeitenButtonToLoeschen.Fire();
        }
    }

    /// <summary>
    /// Does nothing until a target warehouse is set. For an FBA target it drops positions that have
    /// a nonzero kAuftragStueckliste but are not flagged IstStücklisteAngelegt. A null key counts
    /// as 0, so those positions are kept.
    /// </summary>
    private void SetArtikelStuecklistenModus()
    {
        if (Model.ZielLager is not null)
        {
            Model.ActionSetStuecklistenModusForArtikel.Fire(Model.ZielLager.IstFbaLager);
            if (Model.ZielLager.IstFbaLager)
            {
                // Iterates over a ToList copy, because removing from the live collection during
                // enumeration would break the loop.
                foreach (cylatroAuftragposition position in Model.UmlagerungAusgangPositionen.ToList())
                {
                    if (!position.IstStücklisteAngelegt && (position.kAuftragStueckliste ?? 0) > 0)
                    {
                        Model.UmlagerungAusgangPositionen.Remove(position);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A set hold reason marks the model as opened from an intermediate save and clears the key.
    /// For example, kRueckhaltegrund 3 becomes 0 with the flag set, while 0 leaves both untouched.
    /// </summary>
    private void CheckAndResetRueckhaltegrund()
    {
        if (Model.UmlagerungAusgang.kRueckhaltegrund > 0)
        {
            Model.OpenedFromZwischenSpeichern = true;
            Model.UmlagerungAusgang.kRueckhaltegrund = 0;
        }
    }

    private void CreateNewArtikelFreiPosition()
    {
        Model.AddPositionByFreiposition();
    }

    private void AddNewArtikelPositionFromBrowser(List<Tuple<jallaZa, double>> ArtikelMitMengeList)
    {
        Model.AddPositionsFromBrowser(ArtikelMitMengeList);
    }

    /// <summary>
    /// A null selection is ignored, so the previously chosen color id stays in the model.
    /// </summary>
    private void ActionSelectedColorChanged_Run(object? sender, cylatroActionRunEventArgs<cylatroBestellungcolor?> e)
    {
        if (e.SelectedItem is not null)
        {
            Model.SelectedUmlagerungColorId = e.SelectedItem.kColor;
        }
    }

    /// <summary>
    /// Wires view actions and View.Model actions to this controller. Most handlers are lambdas,
    /// which UnregisterActions cannot remove.
    /// </summary>
    private void RegisterActions(UmlagerungEditor umlagerungView)
    {
        umlagerungView.ActionAddNewArtikelPosition.Run += (_, _) => { CreateNewArtikelFreiPosition(); };
        umlagerungView.ActionDruckeArtikelEtiketten.Run += (_, _) => { ActionDruckeArtikelEtiketten(); };
        umlagerungView.ActionUnlockUmlagerung.Run += (_, _) => { ActionUnlockUmlagerung_Run(); };
        umlagerungView.ActionDeleteArtikelPosition.RunCompat += (_, args) => { Model.DeleteArtikelPositionen(args.SelectedItems); };
        umlagerungView.ActionRequestArtikelAssignDialog.Run += (_, _) => { AssignArtikelPositionenViaArtikelBrowser(); };
        umlagerungView.ActionPositionsListeIncreasePositionSort.RunCompat += ActionPositionsListeIncreasePositionSort_Run;
        umlagerungView.ActionPositionsListeDecreasePositionSort.RunCompat += ActionPositionsListeDecreasePositionSort_Run;
        // If the model rejects the new article number, CancelEdit tells the view to drop the edit
        // instead of keeping the typed value.
        umlagerungView.ActionBestellPositionChangedArtikelNr.RunCompat += (_, args) =>
        {
            if (!Model.ChangeArtikelNrOfPosition(args.SelectedItem.Bestellpos, args.SelectedItem.OldArtikelNr, args.SelectedItem.NewValue))
            {
                args.SelectedItem.CancelEdit = true;
            }
        };
        umlagerungView.ActionSelectedColorChanged.RunCompat += ActionSelectedColorChanged_Run;
        umlagerungView.ActionSearchArtikel.RunCompat += (_, args) => { Model.AddPositionByArtikelKeyword(args.SelectedItem); };
        umlagerungView.ActionOpenAnlieferungsPlanErstellen.Run += (_, _) => { ActionOpenAnlieferungsPlanErstellen(); };
        umlagerungView.ActionGenerateFBAVorschlaege.Run += (_, _) => { ActionGenerateFbaVorschlaege(); };
        umlagerungView.ActionStueckListeBeibehalten.RunCompat += (_, args) => { Model.ActionStueckListeBeibehalten(args.SelectedItem); };
        umlagerungView.ActionUmlagerungZwischenSpeichern.Run += (_, _) => { ActionUmlagerungZwischenSpeichern(); };
        umlagerungView.ActionUmlagerungSplitNachLagerbestand.Run += (_, _) => { ActionUmlagerungSplitNachLagerbestand(); };
        umlagerungView.ActionUmlagerungSplitNachFNSKU.Run += (_, _) => { ActionUmlagerungSplitNachFNSKU(); };
        umlagerungView.ActionOpenAmazonFBASKUAuswahl.RunCompat += ActionOpenAmazonFBASKUAuswahl_Run;
        umlagerungView.ActionUmlagerungSplit100.Run += (_, _) => { ActionUmlagerungSplit100_Run(); };
        umlagerungView.ActionUmlagerungFbaAnfragen.Run += (_, _) => { ActionUmlagerungFbaAnfragen(); };
        // Dereferences the plan dialog, so ShowDialog(model) must create it before this method
        // runs.
        _anlieferungsPlanErstellen.ActionAnlieferungsPlanErstellt.RunCompat += (_, args) => { ActionAnlieferungsPlanErstellt(args.SelectedItem); };
        // Saving calls SaveAll on the object carried in the action arguments, not on Model.
        umlagerungView.ActionSaveUmlagerung.RunCompat += (_, args) => { args.SelectedItem.SaveAll(); };
        // The subscriptions from here on sit on the model, which lets it request dialogs,
        // notifications and database work that only the controller performs.
        umlagerungView.Model.ActionRequestArtikelSearch.RunCompat += (_, args) => { AssignArtikelPositionenViaArtikelBrowser(args.SelectedItem); };
        umlagerungView.Model.ActionCloseUmlagerungsEditor.Run += (_, _) => { ActionCloseUmlagerungsEditorOnRun(); };
        umlagerungView.Model.ActionUmlagerungErstellenFBAError.Run += (_, _) => { ActionUmlagerungErstellenFBAError(); };
        umlagerungView.Model.ActionRequestShowNotificationError.RunCompat += (_, args) => { ShowNotificationError(args.SelectedItem); };
        umlagerungView.Model.ActionRequestShowNotificationHint.RunCompat += (_, args) => { ShowNotificationHint(args.SelectedItem); };
        umlagerungView.Model.ActionUpdateSortiernummernInDB.RunCompat += (_, args) => { ActionUpdateSortiernummernInDBOnRun(args.SelectedItem); };
        umlagerungView.Model.ActionNotifyArtikelChanged.RunCompat += (_, args) => { ActionNotifyArtikelChanged(args.SelectedItems); };
    }

    private void ActionNotifyArtikelChanged(ArtikelKey[] argsSelectedItems)
    {
        // Passes the changed article keys on as a list; an empty array still produces a call with
        // an empty list.
        WawiCoreConnector.ArtikelChanged(argsSelectedItems.ToList());
    }

    /// <summary>
    /// Renumbers nSort for every position of the given order key in ascending kAuftragPosition
    /// order, replacing any manual order. For example, positions 40, 12 and 25 receive 3, 1 and 2.
    /// </summary>
    private void ActionUpdateSortiernummernInDBOnRun(int kBestellung)
    {
        DB.executeCommandSQL(@" ;WITH SortedPos AS
                                                   (
                                                   	   SELECT tAuftragPosition.kAuftragPosition , ROW_NUMBER() OVER ( ORDER BY kAuftragPosition ) AS nSortNr
                                                   	   FROM Verkauf.tAuftragPosition AS tAuftragPosition 
                                                   	   WHERE tAuftragPosition.kAuftrag = @kBestellung
                                                   ) 
                                                   UPDATE tAuftragPosition
                                                   SET tAuftragPosition.nSort = SortedPos.nSortNr
                                                   FROM  Verkauf.tAuftragPosition AS tAuftragPosition
                                                   JOIN SortedPos ON tAuftragPosition.kAuftragPosition = SortedPos.kAuftragPosition", new pelriTix("@kBestellung", kBestellung));
    }

    /// <summary>
    /// Behaviour depends on status. For an open record, a Yes closes it through the stored
    /// procedure with the logged-in user and an empty comment, then closes the view without setting
    /// DialogResult. For a geschlossen record, a Yes unlocks the GUI and sets
    /// IsAfterUnlockUmlagerung. Both prompts share the same text but use separate auto-hide keys,
    /// so hiding one never hides the other.
    /// </summary>
    private void ActionUnlockUmlagerung_Run()
    {
        if (Model.Umlagerung.nStatus != cylatroUmlagerungBase.UmlagerungStatus.geschlossen)
        {
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(UmlagerungenResources.UmlagerungEditorController_ActionUnlockUmlagerung_Run_MessageBox_Content_SellerCentralWarning, Environment.NewLine), UmlagerungenResources.UmlagerungEditorController_ActionUnlockUmlagerung_Run_MessageBox_Title_UmlagerungAbschliessen, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.Yes, MessageBoxAutoHideMode.UntilDialogIsAccepted, new MessageBoxAutoHideKey(nameof(ActionUnlockUmlagerung_Run) + "UmlagerungAbschliessenHideKey")) == DialogResult.Yes)
            {
                DB.executeCommandSQL(@"EXEC [Streckenlager].[spUmlagerungAbschließen] @kUmlagerung = @kUmlagerung, @kBenutzer = @kBenutzer , @cKommentar = '' ", new pelriTix("@kUmlagerung", Model.Umlagerung.kUmlagerung), new pelriTix("@kBenutzer", BenutzerManager.Current.kAngemeldeterBenutzer));
                View.Close();
            }
        }
        else
        {
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(UmlagerungenResources.UmlagerungEditorController_ActionUnlockUmlagerung_Run_MessageBox_Content_SellerCentralWarning, Environment.NewLine), UmlagerungenResources.UmlagerungEditorController_ActionUnlockUmlagerung_Run_MessageBox_Title_AenderungenWerdenNichtAutomatischUebernommen, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.Yes, MessageBoxAutoHideMode.UntilDialogIsAccepted, new MessageBoxAutoHideKey(nameof(ActionUnlockUmlagerung_Run) + "AenderungenWerdenNichtAutomatischUebernommenHideKey")) == DialogResult.Yes)
            {
                View.ActionSetGuiAfterUnlockUmlagerung();
                Model.IsAfterUnlockUmlagerung = true;
            }
        }
    }

    /// <summary>
    /// Opens the SKU choice for the position key from the action, scoped to the target warehouse's
    /// user and warehouse. A null or empty result means nothing was chosen and the position is left
    /// as it is.
    /// </summary>
    private void ActionOpenAmazonFBASKUAuswahl_Run(object? sender, cylatroActionRunEventArgs<int> e)
    {
        UmlagerungFBA_SKUAuswahlController umlagerungFbaSKuAuswahlController = new(e.SelectedItem, Model.ZielLager.kUser, Model.ZielLager.kWarenLager);
        string sku = umlagerungFbaSKuAuswahlController.Run();
        if (!string.IsNullOrEmpty(sku))
        {
            Model.AktualisiereAmazonSKUundFNSKU(e.SelectedItem, sku);
        }
    }

    /// <summary>
    /// Confirm, then let the model save and split in chunks of 100. On success the view closes with
    /// OK so the caller can reload; on failure an error is shown and the editor stays open with its
    /// data.
    /// </summary>
    private void ActionUmlagerungSplit100_Run()
    {
        if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplit100_Run_MessageBox_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplit100_Run_MessageBox_Title_UmlagerungSplitten, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.Yes, MessageBoxAutoHideMode.UntilDialogIsAccepted, new MessageBoxAutoHideKey(nameof(ActionUmlagerungSplit100_Run) + "UmlagerungSplittenHideKey")) == DialogResult.Yes)
        {
            if (Model.ZwischenspeichernUndSplitJe100())
            {
                View.DialogResult = System.Windows.Forms.DialogResult.OK;
                View.Close();
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplit100_Run_MessageBox_Error_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplit100_Run_MessageBox_Error_Caption_FehlerBeimSplitten, icon: MessageBoxIcon.Error);
            }
        }
    }

    private void ActionUmlagerungFbaAnfragen()
    {
        // Returns silently when the core connector is unavailable or no inventory request
        // controller is registered, so the action then does nothing.
        if (!WawiCoreConnector.IsAvailable || !this.GetDependencyResolver().TryGetInstance<IRequestInventoryDialogController>(out var controller))
        {
            return;
        }

        // The request dialog works for the Amazon user of the target warehouse.
        controller.UserId = Model.ZielLager.kUser;

        this.GetDependencyResolver().GetInstance<IDialogWindowService>().ShowDialog(controller, controller.DefaultWindowSettings);
    }

    /// <summary>
    /// Same confirm, save-and-split, close-or-error pattern as the 100 split, grouped by FNSKU,
    /// with its own auto-hide key.
    /// </summary>
    private void ActionUmlagerungSplitNachFNSKU()
    {
        if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachFNSKU_MessageBox_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachFNSKU_MessageBox_Title_UmlagerungSplitten, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.Yes, MessageBoxAutoHideMode.UntilDialogIsAccepted, new MessageBoxAutoHideKey(nameof(ActionUmlagerungSplitNachFNSKU) + "UmlagerungSplittenHideKey")) == DialogResult.Yes)
        {
            if (Model.ZwischenspeichernUndSplitNachFNSKU())
            {
                View.DialogResult = System.Windows.Forms.DialogResult.OK;
                View.Close();
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachFNSKU_MessageBox_Error_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachFNSKU_MessageBox_Error_Caption, icon: MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Same pattern again, splitting by stock level, with its own auto-hide key.
    /// </summary>
    private void ActionUmlagerungSplitNachLagerbestand()
    {
        if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachLagerbestand_MessageBox_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachLagerbestand_MessageBox_Title_UmlagerungSplitten, MessageBoxButton.YesNo, MessageBoxIcon.Question, DialogResult.Yes, MessageBoxAutoHideMode.UntilDialogIsAccepted, new MessageBoxAutoHideKey(nameof(ActionUmlagerungSplitNachLagerbestand) + "UmlagerungSplittenHideKey")) == DialogResult.Yes)
        {
            if (Model.ZwischenspeichernUndSplitNachLagerbestand())
            {
                View.DialogResult = System.Windows.Forms.DialogResult.OK;
                View.Close();
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachLagerbestand_MessageBox_Error_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungSplitNachLagerbestand_MessageBox_Error_Caption, icon: MessageBoxIcon.Error);
            }
        }
    }

    private void ActionDruckeArtikelEtiketten()
    {
        // One label entry per position, with the quantity rounded up so fractional amounts still
        // get a full label. For example, Menge 2.3 prints 3 and 4.0 prints 4. Each position's
        // Artikel must be loaded for barcode and name.
        EtikettenausgabeController.Run(Model.UmlagerungAusgangPositionen.Select(pos => new EtikettenausgabeEtikett(pos.InterneArtikelnummer, pos.cArtNr, (int)Math.Ceiling(pos.Menge), pos.Artikel.cBarcode, "", pos.Artikel.cName)));
    }

    private void ShowNotificationError(string message)
    {
        // Shows the model's message with the fixed caption "Fehler".
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message, "Fehler", icon: MessageBoxIcon.Error);
    }

    private void ShowNotificationHint(string message)
    {
        // Shows the model's message with the fixed caption "Information".
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message, "Information", icon: MessageBoxIcon.Information);
    }

    private void ActionUmlagerungErstellenFBAError()
    {
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungErstellenFBAError_MessageBox_Error_Content, UmlagerungenResources.UmlagerungEditorController_ActionUmlagerungErstellenFBAError_MessageBox_Error_Caption_FehlerBeimErstellen, icon: MessageBoxIcon.Error);
    }

    /// <summary>
    /// Shows the proposal dialog for the target user with source and target warehouse keys; a
    /// cancelled dialog changes nothing.
    /// </summary>
    private void ActionGenerateFbaVorschlaege()
    {
        IAmazonUmlagerungvorschlaegeUiService umlagerungService = this.GetDependencyResolver().GetInstance<IAmazonUmlagerungvorschlaegeUiService>();
        if (!umlagerungService.ShowDialog(new AmazonUserKey(Model.ZielLager.kUser), new WarenlagerKey(Model.QuellLagerId), new WarenlagerKey(Model.ZielLagerId)))
        {
            return;
        }


        List<IAmazonUmlagerungVorschlagResultEntity> umlagerungen = umlagerungService.UmlagerungVorschlaege.ToList();


        // Asks before replacing only when proposals exist and positions are already present.
        // Answering No keeps the existing positions and appends the proposals to them.
        if (umlagerungen.Any() && Model.UmlagerungAusgangPositionen.Any())
        {
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionGenerateFBAVorschlaege_MessageBox_Message, null, MessageBoxButton.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Model.ClearArtikelPositionen();
            }
        }


        // An empty proposal list leaves positions untouched, even after a confirmed dialog.
        if (umlagerungen.Any())
        {
            Model.AddVorschläge(umlagerungen);
        }
    }

    private void ActionCloseUmlagerungsEditorOnRun()
    {
        View.DialogResult = System.Windows.Forms.DialogResult.OK;
        View.Close();
    }

    private void ActionUmlagerungZwischenSpeichern()
    {
        // The intermediate save runs before closing so the OK result reflects saved data; the
        // save's outcome is not checked here.
        Model.SaveAllZwischenSpeichern();
        View.DialogResult = System.Windows.Forms.DialogResult.OK;
        View.Close();
    }

    /// <summary>
    /// Runs when the plan dialog reports a chosen destination country. A null from CallAmazon
    /// (missing offer details, no country, or a cancelled call) leaves the plan dialog open.
    /// Otherwise the plan dialog closes and the FBA controller shows the rows, which may be error
    /// rows or an empty list.
    /// </summary>
    private void ActionAnlieferungsPlanErstellt(string cZielland)
    {
        List<UmlagerungenFBAModel> umlagerungenFba = CallAmazon(cZielland);
        if (umlagerungenFba == null)
        {
            return;
        }

        FillArtikelName(umlagerungenFba);

        _umlagerungFBAController = new(Model);
        _anlieferungsPlanErstellen.Close();

        _umlagerungFBAController.Run(umlagerungenFba);
    }

    /// <summary>
    /// Fills names by matching ArtikelNr, which CallAmazon sets from the Seller SKU, against each
    /// position's cArtNr. Names are filled only where SKU and article number are equal, and the
    /// last matching position wins. Rows without a match keep their name.
    /// </summary>
    private void FillArtikelName(List<UmlagerungenFBAModel> lUmlagerungenFba)
    {
        foreach (UmlagerungenFBAModel umlagerungenFbaModel in lUmlagerungenFba)
        {
            foreach (cylatroAuftragposition position in Model.UmlagerungAusgangPositionen)
            {
                if (umlagerungenFbaModel.ArtikelNr == position.cArtNr)
                {
                    umlagerungenFbaModel.ArtikelName = position.cName;
                }
            }
        }
    }

    /// <summary>
    /// Builds the sender address from the source warehouse, using the warehouse's country ISO code.
    /// It then collects one request item per eligible position, sends the plan request on a
    /// background task under a progress dialog, and maps the response to rows. It returns null when
    /// it stops early, and an empty or error-only list when the call fails.
    /// </summary>
    private List<UmlagerungenFBAModel> CallAmazon(string cZielland)
    {
        FbaFromAddress fromAddress = new()
        {
            Name = Model.QuellLagerAdresse.Firma,
            AddressLine1 = Model.QuellLagerAdresse.Strasse,
            AddressLine2 = Model.QuellLagerAdresse.AZusatz,
            City = Model.QuellLagerAdresse.Ort,
            CountryCode = Model.QuellLager.cLandISO,
            PostalCode = Model.QuellLagerAdresse.Plz,
            Phone = Model.QuellLagerAdresse.Telefon,
            StateOrProvinceCode = Model.QuellLagerAdresse.Bundesland,
        };

        List<FbaInboundShipmentPlanRequestItem> requestItems = new();

        // A single connection and batch serve the offer lookups of all positions.
        using (DatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection())
        using (var batch = connection.BeginBatch())
        {
            foreach (cylatroAuftragposition position in Model.UmlagerungAusgangPositionen)
            {
                // Skips positions with zero or negative quantity. It also skips positions whose
                // kAuftragStueckliste is non-null and nonzero but which are not IstStückliste
                // themselves. The pattern `is { } and not 0` matches only such keys.
                if (position.fAnzahl <= 0 || (position.kAuftragStueckliste is { } and not 0 && !position.IstStückliste))
                {
                    continue;
                }

                // A position without an AmazonSKU value queries with an empty SKU, finds no offer,
                // and so ends the method with null below.
                string sku = position.GetStringOrDefault("AmazonSKU", string.Empty);
                // The cast truncates the quantity, so 2.7 units are requested as 2.
                int quantity = (int)position.fAnzahl;
                // Looks up ASIN and condition for the SKU under the target warehouse's Amazon
                // user; if several rows match, the first one returned is used.
                UmlagerungAngebotDetails? asinCondition = batch.Query<UmlagerungAngebotDetails>(@"SELECT
    pf_amazon_angebot.cASIN1,
    pf_amazon_angebot_fba.cConditionType
FROM dbo.pf_amazon_angebot_fba
JOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_fba.cSellerSKU
    AND pf_amazon_angebot_fba.nPlattform = pf_amazon_angebot.nPlattform
WHERE pf_amazon_angebot_fba.kUser = @UserId
	AND pf_amazon_angebot_fba.cSellerSKU  = @Sku", new
            {
                UserId = Model.ZielLager.kUser,
                Sku = sku,
            }).FirstOrDefault();
                // Unset owner values fall back to -1 for label and 0 for prep before the inbound
                // service turns them into request strings.
                UmlagerungLabelOwnerType labelOwner = (UmlagerungLabelOwnerType)position.GetInt32OrDefault("nLabelOwner", -1);
                UmlagerungPrepOwnerType prepOwner = (UmlagerungPrepOwnerType)position.GetInt32OrDefault("nPrepOwner", 0);
                IAmazonInboundService dependencyResolver = this.GetDependencyResolver().GetInstance<IAmazonInboundService>();
                string labelOwnerValue = dependencyResolver.GetLabelOwnerValue(labelOwner);
                string prepOwnerValue = dependencyResolver.GetPrepOwnerValue(prepOwner);

                if (asinCondition is null)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(UmlagerungenResources.UmlagerungEditorController_CallAmazon_MessageBox_Error_Content, position.cArtNr), UmlagerungenResources.UmlagerungEditorController_CallAmazon_MessageBox_Error_Caption_ArtikelzustandNichGefunden, icon: MessageBoxIcon.Error);
                    // One position without offer details stops the whole plan. Returning null tells
                    // the caller to stop without opening the plan view.
                    return null;
                }

                // The Column attributes on UmlagerungAngebotDetails map cASIN1 and cConditionType
                // onto these two properties.
                string asin = asinCondition.ASIN;
                string condition = asinCondition.Condition;

                FbaInboundShipmentPlanRequestItem requestItem = new()
                {
                    SellerSku = sku,
                    Quantity = quantity,
                    ASIN = asin,
                    Condition = condition,
                    LabelOwner = labelOwnerValue,
                    PrepOwner = prepOwnerValue,
                };

                requestItems.Add(requestItem);
            }
        }

        // Checked only after all positions are processed, so an offer-detail error for a position
        // is reported before a missing country.
        if (string.IsNullOrEmpty(cZielland))
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_CallAmazon_MessageBox_Error_Content_ZiellandNichtFestgelegt, UmlagerungenResources.UmlagerungEditorController_CallAmazon_MessageBox_Error_Caption_ZiellandNichtFestgelegt, icon: MessageBoxIcon.Error);
            return null;
        }

        // The token source is shared by the call object, Task.Run and the progress dialog, so
        // cancelling in the dialog reaches the running call.
        CancellationTokenSource cancellationToken = new();

        CallAmazonSendeFbaInboundCreateShipmentPlan oCall = new(new()
        {
            UserKey = new(Model.ZielLager.kUser),
            FromAddress = fromAddress,
            RequestItems = requestItems,
            ShipToCountryCode = cZielland
        }, cancellationToken.Token);

        // Execute runs on the thread pool while HandleTask keeps the user in the progress dialog.
        Task<bool> task = Task.Run(() => oCall.Execute(), cancellationToken.Token);
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(task, "Umlagerung wird übermittelt", "Die Umlagerung wird an Amazon übermittelt. Dieser Vorgang kann einige Minuten dauern.", true, cancellationToken, null, true);

        // Stops only when cancellation was requested and the call returned false. Reading Result
        // waits for the task, and a cancelled call that still returned true is processed normally.
        if (cancellationToken.Token.IsCancellationRequested && !task.Result)
        {
            return null;
        }

        List<UmlagerungenFBAModel> umlagerungenFba = new();

        // On success the plans are flattened into one row per plan item, each carrying its plan's
        // shipment id, fulfillment center and address. For example, plans with 3 and 2 items give
        // 5 rows.
        if (oCall.oStdCallResponse.IsSuccessful)
        {
            foreach (var shipmentPlan in oCall.InboundShipmentPlan)
            {
                foreach (var item in shipmentPlan.InboundShipmentPlanItems)
                {
                    UmlagerungenFBAModel umlagerung = new()
                    {
                        oShipToAddress = shipmentPlan.ShipToAddress,
                        Ziellager = shipmentPlan.DestinationFulfillmentCenterId,
                        ShipmentID = shipmentPlan.ShipmentId,
                        ArtikelNr = item.SellerSku,
                        FNSSKU = item.FulfillmentNetworkSku,
                        Menge = item.Quantity
                    };
                    umlagerungenFba.Add(umlagerung);
                }
            }
        }
        else
        {
            // On failure each rejected article becomes a row with its SKU and reason, which the
            // FBA controller then displays.
            IList<FbaFehlerArtikel> fehlerArtikelLists = oCall.FehlerArtikel;
            foreach (FbaFehlerArtikel fehlerArtikel in fehlerArtikelLists)
            {
                UmlagerungenFBAModel umlagerungenFbaModel = new()
                {
                    ArtikelNr = fehlerArtikel.Sku,
                    Error = fehlerArtikel.Reason
                };
                umlagerungenFba.Add(umlagerungenFbaModel);
            }

            // Without article errors, a text is composed as ShowError + "--->" + Result. If both
            // parts add nothing, the text is the arrow alone and the generic interface error text
            // replaces it. The returned list is then empty, not null.
            if (fehlerArtikelLists.Count == 0)
            {
                const string pfeil = "--->";
                string failMessage = oCall.oStdCallResponse.ShowError + pfeil + oCall.oStdCallResponse.Result;
                if(failMessage.Equals(pfeil))
                {
                    failMessage = UmlagerungenResources.UmlagerungEditorController_CallAmazon_MessageBox_Error_Content_FehlerAmazonSchnittstelle;
                }

                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(failMessage, UmlagerungenResources.UmlagerungEditorController_CallAmazon_MessageBox_Error_Caption_FehlerAmazonSchnittstelle, icon: MessageBoxIcon.Error);
            }
        }

        return umlagerungenFba;
    }

    /// <summary>
    /// Removes only the handlers subscribed by method group; lambdas cannot be removed without a
    /// stored reference.
    /// </summary>
    private void UnregisterActions(UmlagerungEditor umlagerungView)
    {
        umlagerungView.ActionPositionsListeIncreasePositionSort.RunCompat -= ActionPositionsListeIncreasePositionSort_Run;
        umlagerungView.ActionPositionsListeDecreasePositionSort.RunCompat -= ActionPositionsListeDecreasePositionSort_Run;
    }

    /// <summary>
    /// Validates in order and stops at the first failure with its own message. The checks are:
    /// there are positions, at most 100 of them (101 fails), at least one positive quantity, and a
    /// source address with street and firm. The shipping method is checked only when Streckenlager
    /// is used, and every position needs a real SKU. Only then is the plan dialog opened.
    /// </summary>
    private void ActionOpenAnlieferungsPlanErstellen()
    {
        if (Model.UmlagerungAusgangPositionen.Any())
        {
            if (Model.UmlagerungAusgangPositionen.Count > 100)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Content_MengeArtikelpositionenUeberschritten, UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Caption_MengeArtikelpositionenUeberschritten, icon: MessageBoxIcon.Error);
                return;
            }

            if (!Model.UmlagerungAusgangPositionen.Any(o => o.fAnzahl > 0))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Content_KeineArtikelmenge, UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Caption_KeineArtikelmenge, icon: MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(Model.QuellLagerAdresse.Strasse) || string.IsNullOrWhiteSpace(Model.QuellLagerAdresse.Firma))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Content_FehlerhafteStartlagerAdresse, UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellenn_MessageBox_Error_Caption_FehlerhafteStartlagerAdresse, icon: MessageBoxIcon.Error);
                return;
            }

            // An invalid shipping method blocks the plan only when UseStreckenlager is set; the
            // model is also told to mark the field.
            if (!Model.ValidateVersandart() && Model.UseStreckenlager)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Content_VersandartNichtAusgewaehlt, UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Caption_VersandartNichtAusgewaehlt, icon: MessageBoxIcon.Error);
                Model.ActionVersandartError.Fire();
                return;
            }

            // Checks every position, including zero-quantity ones that CallAmazon would skip.
            // "Hinzufügen..." counts as missing because it is the placeholder text, not a SKU.
            if (Model.UmlagerungAusgangPositionen.Any(o => string.IsNullOrEmpty(o.GetStringOrDefault("AmazonSKU", "")) || o.GetStringOrDefault("AmazonSKU", "") == "Hinzufügen..."))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Content_AnlieferungsplanNichtErstellt, Environment.NewLine), false);
                return;
            }

            // Errors are cleared and the country list is filled before the reused plan dialog
            // opens; its created event leads to ActionAnlieferungsPlanErstellt.
            Model.ActionClearError.Fire();
            Model.SetLaenderAuswahl();
            _anlieferungsPlanErstellen.ShowDialog();
        }
        else
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Content_KeineArtikelVorhanden, UmlagerungenResources.UmlagerungEditorController_ActionOpenAnlieferungsPlanErstellen_MessageBox_Error_Caption_KeineArtikelVorhanden, icon: MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Applies the move to each selected position in selection order, one model call per position.
    /// </summary>
    private void ActionPositionsListeDecreasePositionSort_Run(object? sender, cylatroActionRunEventArgs<cylatroAuftragposition?> e)
    {
        foreach (cylatroAuftragposition position in e.SelectedItems)
        {
            Model.DecreaseBestellPositionSort(position);
        }
    }

    /// <summary>
    /// Same as the decrease handler, in the opposite direction.
    /// </summary>
    private void ActionPositionsListeIncreasePositionSort_Run(object? sender, cylatroActionRunEventArgs<cylatroAuftragposition?> e)
    {
        foreach (cylatroAuftragposition position in e.SelectedItems)
        {
            Model.IncreaseBestellPositionSort(position);
        }
    }

    private void AssignArtikelPositionenViaArtikelBrowser()
    {
        // An empty keyword opens the browser without an initial search, because the flag passed
        // below is then false.
        AssignArtikelPositionenViaArtikelBrowser(string.Empty);
    }

    private void AssignArtikelPositionenViaArtikelBrowser(string keyWord) {
        var artikelBrowserService = this.GetDependencyResolver().GetInstance<IArtikelNachschlagenService>();

        var quelllagerKey = new LagerKey(Model.QuellLagerId);
        var zielLagerKey = new LagerKey(Model.ZielLagerId);

        // A target key that is still new means no target warehouse is chosen; the browser is not
        // opened.
        if (zielLagerKey.IsNew())
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungEditorController_AssignArtikelPositionenViaArtikelBrowser_MessageBox_Error_Content_KeinZiellager, UmlagerungenResources.UmlagerungEditorController_AssignArtikelPositionenViaArtikelBrowser_MessageBox_Error_Caption_KeinZiellager, icon: MessageBoxIcon.Error);
            return;
        }

        var locationOptions = new UmlagerungsOptions(quelllagerKey, zielLagerKey);
        // The third argument tells the browser whether to start with a search; it is true only for
        // a non-empty keyword.
        var options = new ArtikelNachschlagenOptions(locationOptions, keyWord, !keyWord.IsNullOrEmpty());
        var result = artikelBrowserService.ShowDialogForUmlagerung(options);

        if (result.DialogConfirmed)
        {
            if (result.SelectedArtikel.Select(art => art.ArtikelKey).ToList().Any())
            {
                // Loads all selected articles in one call, then pairs each selection with its
                // loaded article and chosen quantity. First throws if a selected key is missing
                // from the loaded set.
                var articleIds = result.SelectedArtikel.Select(x => x.ArtikelKey.kArtikel);
                var articles = jallaZaList.FindByArtikel(articleIds);
                List<Tuple<jallaZa, double>> listWithSelectedArticles = result.SelectedArtikel
                    .Select(item => new Tuple<jallaZa, double>(
                        articles.Where(o => o.kArtikel == item.ArtikelKey.kArtikel).First(), item.Anzahl))
                    .ToList();
                AddNewArtikelPositionFromBrowser(listWithSelectedArticles);
            }
        }
    }

    /// <summary>
    /// Row shape for the offer lookup in CallAmazon; the Column attributes bind the query's column
    /// names to these properties.
    /// </summary>
    [Serializable]
    private sealed class UmlagerungAngebotDetails
    {
        [Column("cASIN1")]
        public string ASIN { get; set; }

        [Column("cConditionType")]
        public string Condition { get; set; }
    }

    /// <summary>
    /// Disposes the view and plan dialog when they exist; a field that is still null is skipped.
    /// </summary>
    public void Dispose()
    {
        _umlagerungView?.Dispose();
        _anlieferungsPlanErstellen?.Dispose();
    }
}
