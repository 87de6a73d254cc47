/*
 * A user control that lists booking entries from an assigned data source and offers actions on
 * them: upload again, print and upload again, start printing the selected entries or all entries
 * (in the background or foreground), and open the Amazon overview. The constructor builds the
 * designer controls, wraps the list in a typed view whose selection feeds the selection-based
 * actions, subscribes to selection changes, and finally replaces the designer texts with localized
 * resources. Assigning DataSource connects the filter control and an async data manager that loads
 * the list and its count label. Selecting exactly one entry shows that entry's message in the
 * read-only text box.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ControllerClasses.Amazon;
using CYLATRO.Wawi.Contracts;
using Classes.ListView;
using CYLATRO.Common.Forms.ListView;
using talteNor;
using talteNor.Actions;
using privaNix;
using Models;
using Resources;

/// <inheritdoc cref="cylatroUserControl" />
/// <inheritdoc cref="ILocalizable" />
[ToolboxItem(false)]
public partial class IduBeleguploadControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// The predicate is true when any element's UiStatus passes CanUploadAgain. For example, a
    /// selection of three entries where only one may be uploaded again still satisfies it.
    /// </summary>
    private readonly ElementAction<IList<IduBeleguploadViewModel>> _actionUploadAgain = ActionFactory.ForAtLeastOneArgument<IduBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanUploadAgain(s.UiStatus)));
    private readonly ElementAction<IList<IduBeleguploadViewModel>> _actionPrintAndUploadAgain = ActionFactory.ForAtLeastOneArgument<IduBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanPrintAgain(s.UiStatus)));
    /// <summary>
    /// The background and foreground actions for selected entries share the same CanStartPrinting
    /// predicate. They differ only in which menu items they are bound to.
    /// </summary>
    private readonly ElementAction<IList<IduBeleguploadViewModel>> _actionStartPrintingAusgewaehlteBackground = ActionFactory.ForAtLeastOneArgument<IduBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanStartPrinting(s.UiStatus)));
    private readonly ElementAction<IList<IduBeleguploadViewModel>> _actionStartPrintingAusgewaehlteForeground = ActionFactory.ForAtLeastOneArgument<IduBeleguploadViewModel>(item => item.Any(s => AmazonBeleguploadService.CanStartPrinting(s.UiStatus)));
    /// <summary>
    /// The predicate item.Any() holds for every non-empty list, so this action does not check the
    /// entries' status.
    /// </summary>
    private readonly ElementAction<IList<IduBeleguploadViewModel>> _actionAmazonUebersichtOeffnen = ActionFactory.ForSingleArgument<IduBeleguploadViewModel>(item => item.Any());

    /// <summary>
    /// These "all entries" actions carry no element and are not tied to the list selection. They
    /// are only bound to their menu items, in InitializeListviewsAndButtonActions.
    /// </summary>
    private readonly SimpleAction _startPrintingAllBackgroundAction = new();
    private readonly SimpleAction _startPrintingAllForegroundAction = new();

    /// <summary>
    /// Assigned in InitializeListviewsAndButtonActions during construction. The data source stays
    /// null until the DataSource setter receives a value, which is why PositionsChanged checks it.
    /// </summary>
    private TypedDataListView<IduBeleguploadViewModel> _typedDataListViewBuchungsdaten = null!;
    private IduBeleguploadDatasource _dataSource = null!;

    /// <summary>
    /// A new manager is created for each non-null data source. The previous one is disposed when
    /// DataSource is replaced, and the current one is disposed in Dispose.
    /// </summary>
    private ListViewAsyncDataManager<IduBeleguploadViewModel>? _listViewAsyncDataManagerBuchungsdaten;

    /// <summary>Initializes a new instance of the <see cref="IduBeleguploadControl" /> class.</summary>
    public IduBeleguploadControl()
    {
        // InitializeComponent must run first, because the next call wraps dlvBuchungsdaten and
        // binds actions to the buttons and menu items created here.
        this.InitializeComponent();
        this.InitializeListviewsAndButtonActions();
        // Subscribed after the typed list view exists, since the handler reads its SelectedItems.
        this.dlvBuchungsdaten.SelectionChanged += this.PositionsChanged;
        this.InitializeLocalizations();
    }

    /// <summary>
    /// Gets an action which retransmits already submitted documents. 
    /// </summary>
    public IElementAction<IList<IduBeleguploadViewModel>> ActionUploadAgain => this._actionUploadAgain;

    /// <summary>
    /// Gets an action which reprints and retransmits already submitted documents.
    /// </summary>
    public IElementAction<IList<IduBeleguploadViewModel>> ActionPrintAndUploadAgain => this._actionPrintAndUploadAgain;

    /// <summary>
    /// Gets an action which starts printing the data belonging to the selected orders in the background.
    /// </summary>
    public IElementAction<IList<IduBeleguploadViewModel>> ActionStartPrintingAusgewaehlteBackground => this._actionStartPrintingAusgewaehlteBackground;

    /// <summary>
    /// Gets an action which starts printing the data belonging to the selected orders in the foreground.
    /// </summary>
    public IElementAction<IList<IduBeleguploadViewModel>> ActionStartPrintingAusgewaehlteForeground => this._actionStartPrintingAusgewaehlteForeground;

    /// <summary>
    /// Gets an action which switches to the Amazon order overview UI.
    /// </summary>
    public IElementAction<IList<IduBeleguploadViewModel>> ActionAmazonUebersichtOeffnen => this._actionAmazonUebersichtOeffnen;

    /// <summary>
    /// Gets an action which starts printing the data belonging to all orders in the background.
    /// </summary>
    public ISimpleAction ActionStartPrintingAllBackground => this._startPrintingAllBackgroundAction;

    /// <summary>
    /// Gets an action which starts printing the data belonging to all orders in the foreground.
    /// </summary>
    public ISimpleAction ActionStartPrintingAllForeground => this._startPrintingAllForegroundAction;

    /// <summary>
    /// Gets or sets the data source.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IduBeleguploadDatasource DataSource
    {
        get => this._dataSource;
        set
        {
            this._dataSource = value;
            // The old manager is disposed before any replacement, so it no longer drives the list.
            this._listViewAsyncDataManagerBuchungsdaten?.Dispose();

            if (value is not null)
            {
                // The filter control edits the data source's own Filter object. The new manager
                // links the list, the data source and the label that shows the entry count.
                this._iduBeleguploadFilterControl1.DataSource = value.Filter;
                this._listViewAsyncDataManagerBuchungsdaten = new ListViewAsyncDataManager<IduBeleguploadViewModel>(this.dlvBuchungsdaten, value, this.lblAnzahlBuchungsdaten);
            }
            else
            {
                // With no data source, the list and the filter control are both detached.
                this.dlvBuchungsdaten.DataSource = null;
                this._iduBeleguploadFilterControl1.DataSource = null;
            }
        }
    }

    #region ControlBinding

    private void PositionsChanged(object? sender, EventArgs e)
    {
        // The message is updated only when exactly one entry is selected. With zero or several
        // entries selected, or without a data source, the text box keeps its previous text.
        if (this._typedDataListViewBuchungsdaten.SelectedItems.Count != 1 || this._dataSource is null)
        {
            return;
        }

        // Single cannot throw here because the count was checked to be 1 just above.
        var selectedItem = this._typedDataListViewBuchungsdaten.SelectedItems.Single();

        // A null Meldung clears the box instead of leaving stale text.
        this.rtbMessage.Text = selectedItem?.Meldung ?? string.Empty;
    }

    private void InitializeListviewsAndButtonActions()
    {
        // Every selection-based action below gets the same SelectedItems collection as its
        // Element, so all of them evaluate their predicates against one shared selection.
        this._typedDataListViewBuchungsdaten = new TypedDataListView<IduBeleguploadViewModel>(this.dlvBuchungsdaten);

        this._actionUploadAgain.Element = this._typedDataListViewBuchungsdaten.SelectedItems;
        this._actionUploadAgain.Bind(this.btnUpload, this.tsmiUpload);

        this._actionPrintAndUploadAgain.Element = this._typedDataListViewBuchungsdaten.SelectedItems;
        this._actionPrintAndUploadAgain.Bind(this.btnPrintAndUpload, this.tsmiPrintAndUpload);

        this._actionStartPrintingAusgewaehlteBackground.Element = this._typedDataListViewBuchungsdaten.SelectedItems;
        // The background action is bound to both its own item and the parent "Ausgewaehlte" item,
        // while the foreground action is bound only to its own item.
        this._actionStartPrintingAusgewaehlteBackground.Bind(this.tsmiPrintingAusgewaehlteBackground, this.tsmiPrintingAusgewaehlte);
        this._actionStartPrintingAusgewaehlteForeground.Element = this._typedDataListViewBuchungsdaten.SelectedItems;
        this._actionStartPrintingAusgewaehlteForeground.Bind(this.tsmiPrintingAusgewaehlteForeground);

        this._actionAmazonUebersichtOeffnen.Element = this._typedDataListViewBuchungsdaten.SelectedItems;
        this._actionAmazonUebersichtOeffnen.Bind(this.btnAmazonUebersichtOeffnen, this.tsmiAmazonUebersichtOeffnen);

        // The split button sbtnStartPrinting is not bound to an action. It only opens cmsPrinting,
        // whose items are bound here.
        this._startPrintingAllBackgroundAction.Bind(this.tsmiPrintingAlleBackground);
        this._startPrintingAllForegroundAction.Bind(this.tsmiPrintingAlleForeground);
    }

    #endregion ControlBinding

    #region ILocalizable
    /// <inheritdoc cref="ILocalizable.InitializeLocalizations" />
    public void InitializeLocalizations()
    {
        // Runs last in the constructor and overwrites the fixed texts set in InitializeComponent.
        // It can also be called again to refresh the texts.
        this.dlvBuchungsdaten.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
        this.gbUpload.Text = MarktplatzAmazonResources.AmazonIduBelegupload_GroupBox_Upload;
        this.gbMessage.Text = MarktplatzAmazonResources.AmazonIduBelegupload_GroupBox_Meldung;
        this.tsmiPrintAndUpload.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_PrintAndUploadAgain;
        this.btnPrintAndUpload.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_PrintAndUploadAgain;
        this.btnUpload.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_UploadAgain;
        this.tsmiUpload.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_UploadAgain;
        this.tsmiStartPrinting.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting;
        this.sbtnStartPrinting.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting;
        this.tsmiPrintingAlle.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting_Alle;
        this.tsmiPrintingAusgewaehlte.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting_Ausgewaehlte;
        this.tsmiPrintingAlleBackground.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting_Alle_Hintergrund;
        this.tsmiPrintingAlleBackground.ToolTipText = MarktplatzAmazonResources.AmazonIduBelegupload_Button_Tooltip_StartPrinting_Hintergrund;
        this.tsmiPrintingAlleForeground.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting_Alle_Vordergrund;
        this.tsmiPrintingAlleForeground.ToolTipText = MarktplatzAmazonResources.AmazonIduBelegupload_Button_Tooltip_StartPrinting_Alle_Vordergrund;
        this.tsmiPrintingAusgewaehlteBackground.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting_Aausgewaehlte_Hintergrund;
        this.tsmiPrintingAusgewaehlteBackground.ToolTipText = MarktplatzAmazonResources.AmazonIduBelegupload_Button_Tooltip_StartPrinting_Hintergrund;
        this.tsmiPrintingAusgewaehlteForeground.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_StartPrinting_Aausgewaehlte_Vordergrund;
        this.tsmiPrintingAusgewaehlteForeground.ToolTipText = MarktplatzAmazonResources.AmazonIduBelegupload_Button_Tooltip_StartPrinting_Alle_Vordergrund;
        this.tsmiAmazonUebersichtOeffnen.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_AmazonUebersichtsDialog;
        this.btnAmazonUebersichtOeffnen.Text = MarktplatzAmazonResources.AmazonIduBelegupload_Button_AmazonUebersichtsDialog;
    }
    #endregion ILocalizable
}
