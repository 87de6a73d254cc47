using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using cyteVo.Core;
using melveFen.Classes.ListView;
using melveFen.Classes.Retouren;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Workflows;
using prireTec;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

/// <summary>
/// The order list's members that its other parts use and none declares: its data sources, the actions that the sales
/// window subscribes to, and the handlers that the designer and the bindings name. Laid out as the subscription list
/// (<c>AbonnementlisteControl</c>) holds them.
/// </summary>
public partial class AuftragslisteControl
{
    private ListViewAsyncDataManager<AuftragViewModel> _auftraegeDataManager;
    private AuftragslisteDataSource _aufträge;
    private TreeViewAsyncDataManager<AuftragspositionViewModel> _positionenDataManager;
    private AuftragspositionenlisteDataSource _positionen;

    /// <summary>The orders the list shows; its filter is bound to the filter bar. Null empties the list.</summary>
    internal AuftragslisteDataSource Aufträge
    {
        get => _aufträge;
        set
        {
            _aufträge = value;

            // The old manager is unsubscribed before it is disposed, so a late load of the previous source cannot
            // update the sum for the new one.
            if (_auftraegeDataManager != null)
            {
                _auftraegeDataManager.ActionDataCompleted.Run -= ActionDataCompletedOnRunAsync;
                _auftraegeDataManager.Dispose();
                _auftraegeDataManager = null;
            }

            FilterControl.DataSource = null;
            if (value != null)
            {
                FilterControl.DataSource = value.Filter;
                _auftraegeDataManager = new ListViewAsyncDataManager<AuftragViewModel>(lvAufträge, value, lblStatus);
                _auftraegeDataManager.ActionDataCompleted.Run += ActionDataCompletedOnRunAsync;
            }
            else
            {
                lvAufträge.DataSource = null;
            }
        }
    }

    /// <summary>The positions of the chosen order, shown in the position tree. Null empties the tree.</summary>
    internal AuftragspositionenlisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            _positionen = value;
            _positionenDataManager?.Dispose();
            _positionenDataManager = null;

            if (value != null)
            {
                _positionenDataManager = new TreeViewAsyncDataManager<AuftragspositionViewModel>(tvPositionen, new BindingCollection<AuftragspositionViewModel>(), value);
            }
            else
            {
                tvPositionen.DataSource = null;
            }
        }
    }

    /// <summary>One flag switches on both the remarks and the customer comment editing of the notes panel.</summary>
    internal bool DarfHinweiseBearbeiten
    {
        set
        {
            ctrlHinweise.AnmerkungenBearbeitenEnabled = value;
            ctrlHinweise.SonstigesBearbeitenEnabled = value;
        }
    }

    public IElementAction<HinweiseÄndernAction> ActionAuftragSonstigesBearbeiten => ctrlHinweise.HinweisBearbeitenAction;

    public IElementAction<HinweiseÄndernAction> ActionAuftragAnmerkungenBearbeiten => ctrlHinweise.AnmerkungenBearbeitenAction;

    public IElementAction<WorkflowItems> ActionAuftragWorkflowAusfuehren => _actionAuftragWorkflowAusfuehren;

    public IElementAction<IList<AuftragspositionViewModel>> ActionPositionArtikelÖffnen => _actionPositionArtikelÖffnen;

    public IElementAction<IList<AuftragspositionViewModel>> ActionPositionArtikelAufEinkaufsliste => _actionPositionArtikelAufEinkaufsliste;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragZusammenfassen => _actionAuftragZusammenfassen;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragGutscheineErneutAusgeben => _actionAuftragGutscheineErneutAusgeben;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragZahlungSetzen => _actionAuftragZahlungSetzen;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragWiederkehrenderAuftrag => _actionAuftragWiederkehrenderAuftrag;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragDuplizierenAlsAuftrag => _actionAuftragDuplizierenAlsAuftrag;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragDuplizierenAlsAbonnement => _actionAuftragDuplizierenAlsAbonnement;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragDuplizierenAlsAngebot => _actionAuftragDuplizierenAlsAngebot;

    public IElementAction<IList<AuftragViewModel>> ActionAufträgeSelectionChanged => _actionAufträgeSelectionChanged;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragVersandinfo => _actionAuftragVersandinfo;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragStornoRückgängig => _actionAuftragStornoRückgängig;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragStornieren => _actionAuftragStornieren;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragStornierenAusgangszahlung => _actionAuftragStornierenAusgangszahlung;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragRechnungErstellenMitVorschau => _actionAuftragRechnungErstellenMitVorschau;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragRechnungErstellenOhneAusgabe => _actionAuftragRechnungErstellenOhneAusgabe;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragRechnungErstellenMitAusgabe => _actionAuftragRechnungErstellenMitAusgabe;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragRechnungErstellenMitVorschauNurBeiEinzelElement => _actionAuftragRechnungErstellenMitVorschauNurBeiEinzelElement;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragNachrichtSenden => _actionAuftragNachrichtSenden;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragLöschen => _actionAuftragLöschen;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragRechnungsadresseKopieren => _actionAuftragRechnungsadresseKopieren;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragLieferadresseKopieren => _actionAuftragLieferadresseKopieren;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragKundenstatistik => _actionAuftragKundenstatistik;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragBearbeiterWechseln => _actionAuftragBearbeiterWechseln;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragBearbeiten => _actionAuftragBearbeiten;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragRechnungsadresseBearbeiten => _actionAuftragRechnungsadresseBearbeiten;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragLieferadresseBearbeiten => _actionAuftragLieferadresseBearbeiten;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragImSellerCentralÖffnen => _actionAuftragImSellerCentralÖffnen;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragAusliefern => _actionAuftragAusliefern;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragAufEinkaufslisteSetzen => _actionAuftragAufEinkaufslisteSetzen;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragAlleNachrichten => _actionAuftragAlleNachrichten;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragEckdatenBerechnen => _actionAuftragEckdatenBerechnen;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragSplittenOhneVersandposition => _actionAuftragSplittenOhneVersandposition;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragSplittenMitVersandposition => _actionAuftragSplittenMitVersandposition;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragSplittenManuell => _actionAuftragSplittenManuell;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragZurRechnungsErstellungFreigeben => _actionAuftragZurRechnungsErstellungFreigeben;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragWMSVorkommissionieren => _actionAuftragWMSVorkommissionieren;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragWMSTeilliefern => _actionAuftragWMSTeilliefern;

    public IElementAction<IList<AuftragViewModel>> ActionAuftragWMSSperren => _actionAuftragWMSSperren;

    /// <summary>
    /// Warehouse management runs with the WMS licence (as the shipping's order list asks it) when an active warehouse has
    /// bin management (a WMS warehouse).
    /// </summary>
    private static bool IsWmsAktiv => melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS)
        && cylatroWarenlagerList.FindByLagerplatzVerwaltung(true).Any();

    /// <summary>
    /// Orders can be delivered unless one of them is faulty or not yet confirmed by its sales channel.
    /// </summary>
    private static bool CanAuftragAusliefern(IList<AuftragViewModel> items)
    {
        return !items.Any(i => i.IstFehlerhaft || i.IstPending);
    }

    private void LvAufträgeOnSelectionChanged(object sender, EventArgs e)
    {
        // The workflow button needs its own CanExecute and at least one order.
        btnWorkflow.Enabled = btnWorkflow.CanExecute && _dlvAuftraege.SelectedItems.Any();

        // The notes show an order only when exactly one is chosen, so they are never edited for an unclear target.
        ctrlHinweise.DataSource = _dlvAuftraege.SelectedItems.Count == 1 ? _dlvAuftraege.SelectedItem : null;

        _actionAufträgeSelectionChanged.Fire();

        // The query tab follows the chosen orders, or is cleared without one.
        if (_dlvAuftraege.SelectedItems.Count > 0)
        {
            _containerController.RefreshGridAsync(_dlvAuftraege.SelectedItems.Select(x => x.kAuftrag).ToList()).ConfigureAwait(false);
            return;
        }

        _containerController.ClearGrid();
    }

    private void BtnWorkflowEventClicked(DispatcherEventInfo info)
    {
        // A workflow runs on the keys of all chosen orders with the event of the clicked entry.
        _actionAuftragWorkflowAusfuehren.Fire(new WorkflowItems(info.ID, _dlvAuftraege.SelectedItems.Select(x => x.kAuftrag).ToList()));
    }

    private void ActionRetoureBearbeitenOnRun(object sender, ActionRunEventArgs<int> e)
    {
        RetoureBearbeitenController.EditRetoure(e.Element, true);
    }

    /// <summary>
    /// Before the order menu opens, "open return" gets the return of the one chosen order (tRMRetoure by kBestellung);
    /// without one, or with several orders chosen, its key is 0 and the entry stays disabled.
    /// </summary>
    private async void cmsAuftrag_OpeningAsync(object sender, CancelEventArgs e)
    {
        _actionRetoureBearbeiten.Element = 0;
        if (_dlvAuftraege.SelectedItems.Count != 1)
        {
            return;
        }

        int kAuftrag = _dlvAuftraege.SelectedItem.kAuftrag;
        string kRetoure = await Task.Run(() => DB.getScalar("SELECT TOP 1 kRMRetoure FROM tRMRetoure WHERE kBestellung = @kBestellung ORDER BY kRMRetoure",
            new pelriTix("@kBestellung", kAuftrag)));
        _actionRetoureBearbeiten.Element = int.TryParse(kRetoure, out int key) ? key : 0;
    }

    /// <summary>
    /// The hold-back menu opens only with orders chosen; the reason that all of them share is ticked.
    /// </summary>
    private void cmsZurückhalten_Opening(object sender, CancelEventArgs e)
    {
        e.Cancel = !_dlvAuftraege.SelectedItems.Any();
        var gruende = _dlvAuftraege.SelectedItems.Select(a => Math.Max(a.kRueckhalteGrund, 0)).Distinct().ToList();
        foreach (var item in cmsZurueckhalten.Items.OfType<ZurückhaltenMenuItem>())
        {
            item.Checked = gruende.Count == 1 && item.Rückhaltegrund.kRueckhalteGrund == gruende[0];
        }
    }

    /// <summary>The priority menu opens only with orders chosen.</summary>
    private void cmsPrioritaet_Opening(object sender, CancelEventArgs e)
    {
        e.Cancel = !_dlvAuftraege.SelectedItems.Any();
    }

    /// <summary>The colour menu opens only with orders chosen.</summary>
    private void cmsFarbe_Opening(object sender, CancelEventArgs e)
    {
        e.Cancel = !_dlvAuftraege.SelectedItems.Any();
    }
}
