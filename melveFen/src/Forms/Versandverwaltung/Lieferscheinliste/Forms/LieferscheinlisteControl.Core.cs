using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using cyteVo.Core;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using melveFen.Models.MVCModels.Versand;
using melveFen.Workflows;
using prireTec.classes.Models.Shipping.Enum;
using prireTec.Collections;
using talteNor.Actions;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;

/// <summary>
/// The delivery note list's members that its other parts use and none declares (in no file of the first commit): the
/// typed views of its lists, the query tab's controller, its data sources, the actions that the shipping window
/// subscribes to, and the handlers that the constructor and the designer name. Laid out as the sales window's order list
/// (<c>AuftragslisteControl.Core</c>) holds them.
/// </summary>
public partial class LieferscheinlisteControl
{
    private readonly TypedDataListView<Lieferschein> _dlvLieferscheine;
    private readonly TypedDataTreeView<Lieferscheinposition> _dlvPositionen;
    private readonly TypedDataListView<Lieferscheinpaket> _dlvPakete;
    private readonly TypedDataListView<IVersandmeldungenViewModel> _dlvMeldungen;
    private readonly IQueryTabContainerController _containerController;

    private ListViewAsyncDataManager<Lieferschein> _lieferscheineDataManager;
    private LieferscheinlisteDataSource _lieferscheine;
    private TreeViewAsyncDataManager<Lieferscheinposition> _positionenDataManager;
    private LieferscheinpositionslisteDataSource _positionen;
    private ListViewAsyncDataManager<Lieferscheinpaket> _paketeDataManager;
    private LieferscheinpaketlisteDataSource _pakete;
    private ListViewAsyncDataManager<IVersandmeldungenViewModel> _meldungenDataManager;
    private IListViewDataSource<IVersandmeldungenViewModel> _meldungen;

    /// <summary>The delivery notes the list shows; its filter is bound to the filter bar. Null empties the list.</summary>
    internal LieferscheinlisteDataSource Lieferscheine
    {
        get => _lieferscheine;
        set
        {
            _lieferscheine = value;
            _lieferscheineDataManager?.Dispose();
            _lieferscheineDataManager = null;

            ctrlFilter.DataSource = value?.Filter;
            if (value != null)
            {
                _lieferscheineDataManager = new ListViewAsyncDataManager<Lieferschein>(lvLieferscheine, value, lblStatus);
            }
            else
            {
                lvLieferscheine.DataSource = null;
            }
        }
    }

    /// <summary>The positions of the chosen note, shown in the position tree. Null empties the tree.</summary>
    internal LieferscheinpositionslisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            _positionen = value;
            _positionenDataManager?.Dispose();
            _positionenDataManager = null;

            if (value != null)
            {
                _positionenDataManager = new TreeViewAsyncDataManager<Lieferscheinposition>(lvPositionen, new BindingCollection<Lieferscheinposition>(), value);
            }
            else
            {
                lvPositionen.DataSource = null;
            }
        }
    }

    /// <summary>
    /// The packages of the chosen note. Each load tells the window the package chosen, or the first one without a choice
    /// (<see cref="ActionLieferscheinPaketSelectionOrDataChanged"/>). Null empties the list.
    /// </summary>
    internal LieferscheinpaketlisteDataSource Pakete
    {
        get => _pakete;
        set
        {
            _pakete = value;
            if (_paketeDataManager != null)
            {
                _paketeDataManager.ActionDataCompleted.Run -= PaketeDataCompleted;
                _paketeDataManager.Dispose();
                _paketeDataManager = null;
            }

            if (value != null)
            {
                _paketeDataManager = new ListViewAsyncDataManager<Lieferscheinpaket>(lvPakete, value);
                _paketeDataManager.ActionDataCompleted.Run += PaketeDataCompleted;
            }
            else
            {
                lvPakete.DataSource = null;
            }
        }
    }

    /// <summary>The shipping messages of the chosen package. Null empties the list.</summary>
    internal IListViewDataSource<IVersandmeldungenViewModel> Meldungen
    {
        get => _meldungen;
        set
        {
            _meldungen = value;
            _meldungenDataManager?.Dispose();
            _meldungenDataManager = null;

            if (value != null)
            {
                _meldungenDataManager = new ListViewAsyncDataManager<IVersandmeldungenViewModel>(lvPaketMeldungen, value);
            }
            else
            {
                lvPaketMeldungen.DataSource = null;
            }
        }
    }

    public IElementAction<IList<Lieferschein>> ActionLieferscheinLoeschen => _actionLieferscheinLoeschen;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersanddatenExportieren => _actionLieferscheinVersanddatenExportieren;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersandstatusSenden => _actionLieferscheinVersandstatusSenden;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersandmailSenden => _actionLieferscheinVersandmailSenden;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersandmailSendenErzwingen => _actionLieferscheinVersandmailSendenErzwingen;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersanddatenNachdruck => _actionLieferscheinVersanddatenNachdruck;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersanddatenStornieren => _actionLieferscheinVersanddatenStornieren;

    public IElementAction<IList<Lieferschein>> ActionLieferscheinVersanddatenImportieren => _actionLieferscheinVersanddatenImportieren;

    public IElementAction<IList<Lieferschein>> ActionLieferscheineSelectionChanged => _actionLieferscheineSelectionChanged;

    public IElementAction<int> ActionLieferscheinKundeOeffnen => _actionLieferscheinKundeOeffnen;

    /// <summary>A manual workflow event chosen at the notes' workflow button, with the keys of the chosen notes.</summary>
    public IElementAction<WorkflowItems> ActionLieferscheinWorkflowAusfuehren => _actionLieferscheinWorkflowAusfuehren;

    /// <summary>A manual workflow event chosen at the packages' workflow button or menu item, with the keys of the chosen packages.</summary>
    public IElementAction<WorkflowItems> ActionPaketWorkflowAusfuehren => _actionPaketWorkflowAusfuehren;

    public IElementAction<IList<Lieferscheinpaket>> ActionPaketBearbeiten => _actionPaketBearbeiten;

    public IElementAction<IList<Lieferscheinpaket>> ActionPaketOnlineAufrufen => _actionPaketOnlineAufrufen;

    public IElementAction<IList<IVersandmeldungenViewModel>> ActionCopyMessageToClipboard => _actionCopyMessageToClipboard;

    public IElementAction<IList<IVersandmeldungenViewModel>> ActionBuyPrimeLabel => _actionBuyPrimeLabel;

    public IElementAction<IList<Lieferscheinpaket>> ActionPaketEntfernen => _actionPaketEntfernen;

    public IElementAction<IList<Lieferschein>> ActionPaketHinzufuegen => _actionPaketHinzufuegen;

    public IElementAction<IList<Lieferscheinpaket>> ActionVersandmeldungenAufrufen => _actionVersandmeldungenAufrufen;

    public IElementAction<IList<Lieferscheinpaket>> ActionPaketExport => _actionPaketExport;

    public IElementAction<IList<Lieferscheinpaket>> ActionPaketStornieren => _actionPaketStornieren;

    public IElementAction<Lieferscheinpaket> ActionRegisterPaketForTracking => _actionRegisterPaketForTracking;

    public IElementAction<Nachdruck> ActionPaketNachdruck => _actionPaketNachdruck;

    public IElementAction<Lieferscheinpaket> ActionLieferscheinPaketSelectionOrDataChanged => _actionLieferscheinPaketSelectionOrDataChanged;

    /// <summary>
    /// A label is bought for exactly one message that names the two amounts the purchase's warning reads (the configured
    /// maximum and the label's price, <c>GetBuyPrimeLabelWarning</c>).
    /// </summary>
    private static bool BuyPrimeLabelCondition(IList<IVersandmeldungenViewModel> meldungen)
    {
        return meldungen is { Count: 1 }
            && meldungen[0].MessageContent != null
            && Regex.Matches(meldungen[0].MessageContent, @"[0-9]+.{1}[0-9]+").Count >= 2;
    }

    /// <summary>The captions whose resource keys name their control.</summary>
    private void Localization()
    {
        btnPaketEntfernen.Text = VersandverwaltungResources.Button_btnPaketEntfernen;
        btnPaketHinzufuegen.Text = VersandverwaltungResources.Button_btnPaketHinzufuegen;
        btnPaketMeldungenAnzeigen.Text = VersandverwaltungResources.Button_btnPaketMeldungenAnzeigen;
        btnPaketVersanddaten.Text = VersandverwaltungResources.Button_btnPaketVersanddaten;
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        tsmiVersanddatenstornieren.Text = VersandverwaltungResources.LieferscheinlisteControl_InitializeLocalizations_Versanddaten_stornieren;
    }

    private void LieferscheineSelectionChanged(object sender, EventArgs e)
    {
        // The workflow button needs its own CanExecute and at least one note.
        btnWorkflow.Enabled = btnWorkflow.CanExecute && _dlvLieferscheine.SelectedItems.Any();

        _actionLieferscheineSelectionChanged.Fire();

        // The query tab follows the chosen notes, or is cleared without one.
        if (_dlvLieferscheine.SelectedItems.Count > 0)
        {
            _containerController.RefreshGridAsync(_dlvLieferscheine.SelectedItems.Select(x => x.Id).ToList()).ConfigureAwait(false);
            return;
        }

        _containerController.ClearGrid();
    }

    private void PositionenSelectionChanged(object sender, EventArgs e)
    {
        _actionPositionenSelectionChanged.Fire();
    }

    private void PaketeSelectionChanged(object sender, EventArgs e)
    {
        btnPaketWorkflow.Enabled = btnPaketWorkflow.CanExecute && _dlvPakete.SelectedItems.Any();
        _actionLieferscheinPaketSelectionOrDataChanged.Fire();
    }

    private void PaketeDataCompleted(object sender, EventArgs e)
    {
        _actionLieferscheinPaketSelectionOrDataChanged.Fire();
    }

    private void BtnWorkflowEventClicked(DispatcherEventInfo info)
    {
        // A workflow runs on the keys of all chosen notes with the event of the clicked entry.
        _actionLieferscheinWorkflowAusfuehren.Fire(new WorkflowItems(info.ID, _dlvLieferscheine.SelectedItems.Select(x => x.Id).ToList()));
    }

    private void BtnPaketWorkflowEventClicked(DispatcherEventInfo info)
    {
        // A package's key is its kVersand (Lieferscheinpaket.Id).
        _actionPaketWorkflowAusfuehren.Fire(new WorkflowItems(info.ID, _dlvPakete.SelectedItems.Select(x => x.Id).ToList()));
    }

    private void LieferscheinVersanddatenExportierenToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The export is bound to no control: both menu entries run it with the chosen notes.
        _actionLieferscheinVersanddatenExportieren.Fire(_dlvLieferscheine.SelectedItems);
    }

    private void cmsLieferscheinExport_Opening(object sender, CancelEventArgs e)
    {
        // Stand-in: no file says what the note menus do before they open; they open as they are.
    }

    private void cmsPakete_Opening(object sender, CancelEventArgs e)
    {
        // Stand-in: no file says what the package menu does before it opens; it opens as it is.
    }

    private void cmsPaketeVersanddaten_Opening(object sender, CancelEventArgs e)
    {
        // Stand-in: no file says what the package's shipping data menu does before it opens; it opens as it is.
    }

    private void tsmiRegsiterTrackingPackage_Click(object sender, EventArgs e)
    {
        if (_dlvPakete.SelectedItem != null)
        {
            _actionRegisterPaketForTracking.Fire(_dlvPakete.SelectedItem);
        }
    }

    private void tsmiPaketeNachdruckToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(null);

    private void tsmiShippingLabelToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.ShippingLabel);

    /// <summary>The Warenpost entries show the shipping document's caption: they reprint the shipping label (chosen).</summary>
    private void tsmiWarenpostToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.ShippingLabel);

    private void tsmiWarenpostInternationalToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.ShippingLabel);

    private void tsmiReturnLabelToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.ReturnLabel);

    private void tsmiExportLabelToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.CustomsDocument);

    /// <summary>The order slip is the package's transaction document (chosen).</summary>
    private void tsmiAuftragsbelegLabelToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.Transaction);

    /// <summary>The cash-on-delivery document is the package's parcel card (chosen).</summary>
    private void tsmiCodDocumentLabelToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.ParcelCard);

    private void tsmiEnclosedReturnLabelToolStripMenuItem_Click(object sender, EventArgs e) => PaketNachdruck(ShippingDocumentType.Retouren);

    /// <summary>Reprints the chosen package's documents of the type (null: all of them).</summary>
    private void PaketNachdruck(ShippingDocumentType? typ)
    {
        var paket = _dlvPakete.SelectedItem;
        if (paket == null)
        {
            return;
        }

        _actionPaketNachdruck.Fire(new Nachdruck { kVersand = paket.Id, nType = typ });
    }
}
