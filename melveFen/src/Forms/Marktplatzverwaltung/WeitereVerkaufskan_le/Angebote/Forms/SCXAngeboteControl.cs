/*
 * Shows marketplace offers in a filterable list. Buttons and context menu items are enabled or
 * disabled from the current list selection, and a detail area below shows the selected offer's
 * price details and errors. A data source assigned through DataSource feeds both lists through
 * async data managers and hands its filter to the filter control. On each offer selection change,
 * the errors are queried at once and the first one is remembered for the long-text box. The price
 * panel is then cleared and a cancellable background lookup fetches price details from a lazily
 * resolved price service; its results are added on the UI thread unless a newer selection
 * cancelled them. No action handler is attached here; the actions are exposed through public
 * properties.
 */
namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.Utils.Extensions;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Infrastructure.Ioc;
    using melveFen.Classes.ListView;
    using melveFen.Forms.Marktplatzverwaltung.Resources;
    using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
    using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.DataSource;
    using CYLATRO.Database.Entities.SCX;
    using CYLATRO.Wawi.Contracts;
    using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
    using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer.Prices;
    using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
    using talteNor.Actions;
    using privaNix;

    /// <summary>
    /// Keeps this control out of the designer toolbox; it is placed by code instead.
    /// </summary>
    [ToolboxItem(false)]
    public class SCXAngeboteControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Has no condition of its own beyond the factory's single-argument form, and it also
        /// becomes the offer list's edit command.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionBearbeiten = ActionFactory.ForSingleArgument<SCXAngeboteViewModel>();

        /// <summary>
        /// Requires exactly one selected offer that has a non-blank listing URL.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionAufrufen =
            ActionFactory.ForSingleArgument<SCXAngeboteViewModel>(item => !string.IsNullOrWhiteSpace(item.FirstOrDefault()?.ListingUrl));

        /// <summary>
        /// Requires a single selected offer that is external.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionArtikelZuweisen = ActionFactory
            .ForSingleArgument<SCXAngeboteViewModel>(item => item.FirstOrDefault(i => i.IsExtern) != null);

        /// <summary>
        /// Enabled when at least one selected offer is external and has an item id above zero, that
        /// is, an assignment that can be removed.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionRemoveItemFromOffer = ActionFactory
            .ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item.FirstOrDefault(i => i.IsExtern && i.ArtikelId > 0) != null);

        /// <summary>
        /// Enabled when at least one selected offer has a key above zero.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionDeleteOffer =
            ActionFactory.ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item.FirstOrDefault(i => i.kOffer > 0) != null);

        /// <summary>
        /// Ending is offered only when every selected offer is listed and in the list, active error
        /// or partial error state; one offer in any other state disables it.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionAngebotBeenden = ActionFactory
            .ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item.All(a => a.IsListed && (a.AngebotStatus == ScxAngebotStatus.Liste
                                                                                              || a.AngebotStatus == ScxAngebotStatus.AktiverFehler
                                                                                              || a.AngebotStatus ==
                                                                                              ScxAngebotStatus.PartialError)));

        /// <summary>
        /// Refreshing needs at least one selected offer of type 0 that is not sold out; other
        /// selected offers do not block it.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionAngebotAktualisieren = ActionFactory.ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item
                                                                                                                                                              .Any(a => a
                                                                                                                                                                            .nType == 0
                                                                                                                                                                        && a.AngebotStatus != ScxAngebotStatus.Ausverkauft));

        /// <summary>
        /// Like the offer refresh, but the offer must also have stock updates enabled.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionBestandAktualisieren = ActionFactory
            .ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item
                .Any(a => a.BestandsaktualisierungEnabled
                          && a.nType == 0
                          && a.AngebotStatus != ScxAngebotStatus.Ausverkauft));

        /// <summary>
        /// Needs only one selected offer that is not sold out; unlike the refresh actions, type and
        /// stock-update flag do not matter. For example, two sold-out offers plus one listed offer
        /// still enable it.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionAngebotMaxBestandSetzen = ActionFactory
            .ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item
                .Any(a => a.AngebotStatus != ScxAngebotStatus.Ausverkauft));

        /// <summary>
        /// Same rule as the maximum-stock action, checked independently.
        /// </summary>
        private readonly ElementAction<IList<SCXAngeboteViewModel>> _actionAngebotMinBestandSetzen = ActionFactory
            .ForAtLeastOneArgument<SCXAngeboteViewModel>(item => item
                .Any(a => a.AngebotStatus != ScxAngebotStatus.Ausverkauft));

        /// <summary>
        /// Typed wrapper over the offer list; its SelectedItems collection is the element every
        /// action watches.
        /// </summary>
        private TypedDataListView<SCXAngeboteViewModel> _typedlvAngebote;
        /// <summary>
        /// Feeds the offer list from the data source and writes its summary into labelSummary;
        /// replaced whenever DataSource is set.
        /// </summary>
        private ListViewAsyncDataManager<SCXAngeboteViewModel> _listViewAsyncDataManager;
        /// <summary>
        /// Feeds the error list from the data source's error source, with no summary label.
        /// </summary>
        private ListViewAsyncDataManager<ScxAngeboteFehlerViewModel> _angeboteFehlerAsyncDataManager;

        /// <summary>
        /// Null until DataSource is set, and OfferChanged returns early while it is null.
        /// </summary>
        private SCXAngeboteDatasource _dataSource;

        /// <summary>
        /// The most recent price lookup; only OfferChanged writes it.
        /// </summary>
        private Task<System.Collections.Generic.List<OfferPriceDetailEntity>> _task;

        /// <summary>
        /// Belongs to the most recent lookup and is cancelled by the next selection change, or when
        /// nothing with a key is selected.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Token of the current source, copied into a local before each lookup starts.
        /// </summary>
        private CancellationToken _cancellationToken;

        /// <summary>
        /// Cache filled by GetPriceService on first use.
        /// </summary>
        private IScxPriceService _scxPriceService;

        /// <summary>
        /// First error of the latest offer change, read and then cleared by FailureChanged.
        /// </summary>
        private ScxAngeboteFehlerViewModel _selectedFehler;

        /// <summary>
        /// Owns the context menus and split buttons created with it, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Label lblQuantity;
        private Label lblEmpty;
        private Label lblCurrentPrice;
        private Label lblLastPrice;
        private Label lblLastPriceDate;
        private TableLayoutPanel tlpPreisDetailLabels;
        private GroupBox grpPriceDetails;
        private TableLayoutPanel tlpDetails;
        private ContextMenuStrip cmsAngebot;
        private ToolStripMenuItem tsmiBearbeiten;
        private ToolStripMenuItem tsmiAufrufen;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private Label labelSummary;
        private Button btnBearbeiten;
        private Button btnAufrufen;
        /// <summary>
        /// Multi-select offer list whose selection drives every action and the detail area.
        /// </summary>
        private DataListView lvAngebote;
        private SCXAngeboteFilterControl _scxAngeboteFilterControl;
        private ToolStripMenuItem tsmiArtikelZuweisen;
        private Button btnArtikelZuweisen;
        private ToolStripMenuItem tsmiAngebotBeenden;
        private Button btnAngebotBeenden;
        private SplitContainer splitContainer1;
        private GroupBox gbFehler;
        private TableLayoutPanel tlpFehler;
        private TextBox tbFehlerLang;
        private DataListView lvFehler;
        private Button btnAngebotLoeschen;
        private ToolStripMenuItem tsmiAngebotLoeschen;
        /// <summary>
        /// Cleared on every offer change and filled only by the lookup continuation.
        /// </summary>
        private FlowLayoutPanelPriceDetails flpPricedetails;
        private ToolStripMenuItem tsmiBestand;
        /// <summary>
        /// Opens cmsBestand, the same menu that the context menu item tsmiBestand shows as its
        /// submenu.
        /// </summary>
        private SplitButton sbtnBestand;
        private ContextMenuStrip cmsBestand;
        private ToolStripMenuItem tsmiMaxBestand;
        private ToolStripMenuItem tsmiMinBestand;
        /// <summary>
        /// Opens cmsAufMarktplatzAktualisieren with the offer-refresh and stock-refresh items.
        /// </summary>
        private SplitButton sbtnAufMarktplaztAktualisieren;
        private ContextMenuStrip cmsAufMarktplatzAktualisieren;
        private ToolStripMenuItem tsmiAngebotAktualisieren;
        private ToolStripMenuItem tsmiBestandAktualisieren;
        private ToolStripMenuItem tsmiAufMarktplatzAktualisieren;
        private ToolStripMenuItem tsmiRemoveItemFromExternalOffer;
        private Button btnRemoveItemFromExternalOffer;

        /// <summary>
        /// Bindings need the typed list view, and the selection handlers are attached only after
        /// setup so the layout steps do not trigger them.
        /// </summary>
        public SCXAngeboteControl()
        {
            this.InitializeComponent();
            // The actions bound in the next step keep the SelectedItems collection of this
            // instance.
            this._typedlvAngebote = new TypedDataListView<SCXAngeboteViewModel>(this.lvAngebote);

            this.InitializeBindings();

            // Replaces _typedlvAngebote with a new wrapper over the same list view. The actions
            // already hold the collection taken from the earlier wrapper.
            this.InitializeListviewsAndDatasources();

            // Overwrites the designer texts with resource strings.
            this.InitializeLocalizations();
            this.lvAngebote.SelectionChanged += this.OfferChanged;
            this.lvFehler.SelectionChanged += this.FailureChanged;

            // Add Spacer
            this.tlpPreisDetailLabels.Controls.Add(new Label { Size = new System.Drawing.Size(10, SystemInformation.HorizontalScrollBarHeight + 3) },
                                                   0,
                                                   this.tlpPreisDetailLabels.RowCount - 1);
        }
        private IScxPriceService GetPriceService()
        {
            // The price service is resolved lazily on first use and then kept for the life of the
            // control.
            return this._scxPriceService ?? (this._scxPriceService = this.GetDependencyResolver().GetInstance<IScxPriceService>());
        }

        /// <summary>
        /// Prefers the error remembered by the offer change over the list selection and consumes
        /// it, so only the first selection change after an offer change uses it; afterwards the
        /// list selection rules. No error shows an empty text.
        /// </summary>
        private void FailureChanged(object sender, System.EventArgs e)
        {
            // A null selected item casts to null, so with no error the long text falls back to
            // empty.
            var fehler = this._selectedFehler ?? (ScxAngeboteFehlerViewModel)this.lvFehler.SelectedItem;
            this.tbFehlerLang.Text = fehler?.MessageLong ?? string.Empty;
            // Cleared after use, so a later error selection by the user is shown instead of the
            // remembered error.
            this._selectedFehler = null;
        }

        /// <summary>
        /// Reloads the error list and the price details whenever the offer selection changes. With
        /// no data source nothing happens. With no offer or an offer key of zero or less, the
        /// errors are queried with offer id 0, the price panel is cleared and no lookup starts.
        /// </summary>
        private void OfferChanged(object sender, System.EventArgs e)
        {
            // The selection handler is attached in the constructor, before any data source can be
            // assigned, so early selection changes end here.
            if (this._dataSource == null)
            {
                return;
            }

            var selectedAngebot = (SCXAngeboteViewModel)this.lvAngebote.SelectedItem;
            // The filter must hold the offer key before GetData runs, because the query depends on
            // it; with no selection it is 0.
            this._dataSource.ScxAngeboteFehlerDatasource.Filter.OfferId = selectedAngebot?.kOffer ?? 0;
            // Runs synchronously on the UI thread; ToList lets Any and First work on one result.
            var fehler = this._dataSource.ScxAngeboteFehlerDatasource.GetData().ToList();
            if (fehler.Any())
            {
                // The first error is remembered so the following error selection change shows its
                // long text even when the error list reports no selected item yet.
                this._selectedFehler = fehler.First();
            }

            // Cleared before the key check so that selecting nothing, or an offer without a key,
            // leaves no prices of the previous offer visible.
            this.flpPricedetails.Clear();

            // The lifted comparison makes a null selection fail too. For example, no offer gives
            // null > 0, which is false, and kOffer 0 gives 0 > 0, which is also false; both return
            // here.
            if (!(selectedAngebot?.kOffer > 0))
            {
                // Stops a lookup for the previous offer from filling the panel that was just
                // cleared.
                this._cancellationTokenSource?.Cancel();
                return;
            }

            // A price lookup for the previously selected offer is cancelled, whether still running
            // or finished with its results not yet shown, so a quick change of selection does not
            // let older results fill the panel for the new offer.
            if (this._cancellationTokenSource != null)
            {
                this._cancellationTokenSource.Cancel();
            }

            this._cancellationTokenSource = new CancellationTokenSource();
            this._cancellationToken = this._cancellationTokenSource.Token;
            // Each lambda and its continuation check this local copy, so a later selection that
            // replaces the field cannot change which token they observe.
            var cancellationToken = this._cancellationToken;
            // If the token is cancelled before the task starts, the delegate never runs and the
            // task ends cancelled.
            this._task = Task.Run(
                                  () =>
                                  {
                                      // The short delay lets a burst of selection changes cancel
                                      // this lookup before the price service is called; only the
                                      // last selection within about 100 ms reaches the service.
                                      Thread.Sleep(100);
                                      // The exception carries the same token that was passed to
                                      // Task.Run, so the task ends Canceled rather than Faulted.
                                      cancellationToken.ThrowIfCancellationRequested();
                                      // On the first lookup, the price service is resolved on this
                                      // background thread.
                                      return this.GetPriceService().GetOfferPriceDetails(new ScxOfferKey(selectedAngebot.kOffer)).ToList();
                                  },
                                  this._cancellationToken);

            // Runs only when the lookup completed normally and on the UI synchronization context,
            // since controls are added to the panel here; a faulted or cancelled lookup adds
            // nothing.
            this._task.ContinueWith(
                                    t =>
                                    {
                                        // Checked again on the UI thread because the token may be
                                        // cancelled after the lookup finished but before this
                                        // continuation ran; without it the details of an offer no
                                        // longer selected would be appended.
                                        cancellationToken.ThrowIfCancellationRequested();
                                        // Result does not block here, since the continuation only
                                        // runs after the task completed successfully.
                                        foreach (var preisdetail in t.Result)
                                        {
                                            // Each price detail gets its own control, paired with
                                            // the selected offer's currency.
                                            var preisdetailControl = new ScxPreisdetailControl
                                                                     {
                                                                         DataSource = new OfferPriceDetailDataSource
                                                                                      {
                                                                                          Waehrung = selectedAngebot.Waehrung,
                                                                                          PriceDetailEntity = preisdetail
                                                                                      }
                                                                     };

                                            // Controls are appended in the order the service
                                            // returned the details.
                                            this.flpPricedetails.AddControl(preisdetailControl);
                                        }
                                    },
                                    this._cancellationToken,
                                    TaskContinuationOptions.OnlyOnRanToCompletion,
                                    TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Every action watches the same selection collection of the offer list, so its enabled
        /// state follows the list selection; the edit action also serves as the list's double-click
        /// command.
        /// </summary>
        private void InitializeBindings()
        {
            // Double-clicking an offer then runs the same action as the edit button and menu item.
            this.lvAngebote.EditCommand = this._actionBearbeiten;
            this._actionBearbeiten.Element = this._typedlvAngebote.SelectedItems;
            this._actionBearbeiten.Bind(this.btnBearbeiten, this.tsmiBearbeiten);

            this._actionAufrufen.Element = this._typedlvAngebote.SelectedItems;
            this._actionAufrufen.Bind(this.btnAufrufen, this.tsmiAufrufen);

            this._actionArtikelZuweisen.Element = this._typedlvAngebote.SelectedItems;
            this._actionArtikelZuweisen.Bind(this.btnArtikelZuweisen, this.tsmiArtikelZuweisen);

            this._actionRemoveItemFromOffer.Element = this._typedlvAngebote.SelectedItems;
            this._actionRemoveItemFromOffer.Bind(this.btnRemoveItemFromExternalOffer, this.tsmiRemoveItemFromExternalOffer);

            // The two refresh actions bind only to submenu items; the split button that opens
            // their menu is not bound to any action.
            this._actionAngebotAktualisieren.Element = this._typedlvAngebote.SelectedItems;
            this._actionAngebotAktualisieren.Bind(this.tsmiAngebotAktualisieren);

            this._actionBestandAktualisieren.Element = this._typedlvAngebote.SelectedItems;
            this._actionBestandAktualisieren.Bind(this.tsmiBestandAktualisieren);

            this._actionAngebotBeenden.Element = this._typedlvAngebote.SelectedItems;
            this._actionAngebotBeenden.Bind(this.btnAngebotBeenden, this.tsmiAngebotBeenden);

            this._actionDeleteOffer.Element = this._typedlvAngebote.SelectedItems;
            this._actionDeleteOffer.Bind(this.btnAngebotLoeschen, this.tsmiAngebotLoeschen);

            // The stock actions likewise bind only to the items of cmsBestand, not to sbtnBestand.
            this._actionAngebotMaxBestandSetzen.Element = this._typedlvAngebote.SelectedItems;
            this._actionAngebotMaxBestandSetzen.Bind(this.tsmiMaxBestand);

            this._actionAngebotMinBestandSetzen.Element = this._typedlvAngebote.SelectedItems;
            this._actionAngebotMinBestandSetzen.Bind(this.tsmiMinBestand);
        }

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes a data source into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SCXAngeboteDatasource DataSource
        {
            get
            {
                return this._dataSource;
            }

            // Both async data managers are disposed before new ones are created so the old source
            // no longer drives the lists. Setting null only clears the offer list and the filter;
            // the error list keeps its last content.
            set
            {
                // Assigned first, so OfferChanged sees the new source once the new managers raise
                // selection changes.
                this._dataSource = value;
                this._listViewAsyncDataManager?.Dispose();
                this._angeboteFehlerAsyncDataManager?.Dispose();
                if (value != null)
                {
                    this._listViewAsyncDataManager = new ListViewAsyncDataManager<SCXAngeboteViewModel>(this.lvAngebote, value, this.labelSummary);
                    this._angeboteFehlerAsyncDataManager = new ListViewAsyncDataManager<ScxAngeboteFehlerViewModel>(this.lvFehler, value.ScxAngeboteFehlerDatasource, null);
                    // The filter control edits the filter object of the new source directly.
                    this._scxAngeboteFilterControl.DataSource = value.Filter;
                }
                else
                {
                    ((DataListView)this.lvAngebote).DataSource = null;
                    // Without a source the filter control gets nothing to edit.
                    this._scxAngeboteFilterControl.DataSource = null;
                }
            }
        }

        /// <summary>
        /// These ten properties return the same instances bound in InitializeBindings, so their
        /// enabled state matches the bound buttons and menu items.
        /// </summary>
        public IElementAction<IList<SCXAngeboteViewModel>> ActionAngebotBearbeiten => this._actionBearbeiten;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionAngebotAufrufen => this._actionAufrufen;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionAngebotBeenden => this._actionAngebotBeenden;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionArtikelZuweisen => this._actionArtikelZuweisen;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionRemoveItemFromOffer => this._actionRemoveItemFromOffer;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionDeleteOffer => this._actionDeleteOffer;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionAngebotAktualisieren => this._actionAngebotAktualisieren;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionBestandAktualisieren => this._actionBestandAktualisieren;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionAngebotMaxBestandSetzen => this._actionAngebotMaxBestandSetzen;

        public IElementAction<IList<SCXAngeboteViewModel>> ActionAngebotMinBestandSetzen => this._actionAngebotMinBestandSetzen;

        private void InitializeListviewsAndDatasources()
        {
            // Only ever assigns a new wrapper; the action bindings are not touched.
            this._typedlvAngebote = new TypedDataListView<SCXAngeboteViewModel>(this.lvAngebote);
        }

        /// <summary>
        /// Public through ILocalizable and safe to call again, since it only assigns texts.
        /// </summary>
        public void InitializeLocalizations()
        {
            // DataListViews
            this.lvAngebote.EmptyListMessage = MarktplatzScxResources.DataListView_EmptyListMessage;
            this.lvFehler.EmptyListMessage = MarktplatzScxResources.DataListView_EmptyListMessage;

            // Buttons
            this.btnAufrufen.Text = MarktplatzScxResources.Button_Angebot_Aufrufen;
            this.btnBearbeiten.Text = MarktplatzScxResources.Button_Artikel_Oeffnen;
            this.btnArtikelZuweisen.Text = MarktplatzScxResources.Button_Artikel_Zuweisen;
            this.btnAngebotBeenden.Text = MarktplatzScxResources.Button_Angebot_Beenden;
            this.btnAngebotLoeschen.Text = MarktplatzScxResources.Button_Angebot_Loeschen;
            // The split button and the context menu item tsmiBestand share the same resource text.
            this.sbtnBestand.Text = MarktplatzScxResources.Button_ToolStripMenuItem_Bestand;
            this.btnRemoveItemFromExternalOffer.Text = MarktplatzScxResources.MarktplatzScxResources_Button_RemoveItemFromExternalOffer;

            // ToolStripMenuItem
            this.tsmiAufrufen.Text = MarktplatzScxResources.ToolStripMenuItem_Angebot_Aufrufen;
            this.tsmiBearbeiten.Text = MarktplatzScxResources.ToolStripMenuItem_Artikel_Oeffnen;
            this.tsmiArtikelZuweisen.Text = MarktplatzScxResources.ToolStripMenuItem_Artikel_Zuweisen;
            this.tsmiAngebotBeenden.Text = MarktplatzScxResources.ToolStripMenuItem_Angebot_Beenden;
            this.tsmiAngebotLoeschen.Text = MarktplatzScxResources.ToolStripMenuItem_Angebot_Loeschen;
            this.tsmiBestand.Text = MarktplatzScxResources.Button_ToolStripMenuItem_Bestand;
            this.tsmiMaxBestand.Text = MarktplatzScxResources.MarktplatzScxResources_ToolStripMenuItem_Max_Bestand;
            this.tsmiMinBestand.Text = MarktplatzScxResources.MarktplatzScxResources_ToolStripMenuItem_Min_Bestand;
            this.tsmiRemoveItemFromExternalOffer.Text = MarktplatzScxResources.MarktplatzScxResources_ToolStripMenuItem_RemoveItemFromExternalOffer;

            // SplittButton
            this.sbtnAufMarktplaztAktualisieren.Text = MarktplatzScxResources.Button_Auf_Marktplatz_Aktualisieren;

            // ToolStripMenuItem
            this.tsmiAngebotAktualisieren.Text = MarktplatzScxResources.ToolStripMenuItem_Aktualisieren_Angebot;
            // Sets the texts of the two submenu entries that the refresh split button opens.
            this.tsmiBestandAktualisieren.Text = MarktplatzScxResources.ToolStripMenuItem_Aktualisieren_Bestand;

            // Groupbox
            this.gbFehler.Text = MarktplatzScxResources.Groupbox_Angebotsfehler;
        }

        /// <summary>
        /// Disposes the designer container and the async data managers; the cancellation source
        /// is not released by this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when called with disposing true.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (disposing)
            {
                // The null-conditional calls cover a control whose DataSource was never set.
                this._listViewAsyncDataManager?.Dispose();
                this._angeboteFehlerAsyncDataManager?.Dispose();
            }

            // Base disposal comes last, after this control's own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: the filter control on top, then a horizontal split with the
        /// offer list above a detail area, then a row of eleven button columns. In that row, column
        /// 9 takes the free width, so the summary label in column 10 sits at the right edge. The
        /// detail area stacks the price group above the error group. The price group puts a six-row
        /// label column beside a non-wrapping, auto-scrolling flow panel. The spacer added by the
        /// constructor fills row 5 of the label column, at the height of a horizontal scroll bar
        /// plus 3 pixels. Layout is suspended while building and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tlpPreisDetailLabels = new TableLayoutPanel();
            this.lblLastPriceDate = new Label();
            this.lblLastPrice = new Label();
            this.lblCurrentPrice = new Label();
            this.lblEmpty = new Label();
            this.lblQuantity = new Label();
            this.flpPricedetails = new FlowLayoutPanelPriceDetails();
            this.cmsAngebot = new ContextMenuStrip(this.components);
            this.tsmiBearbeiten = new ToolStripMenuItem();
            this.tsmiAufrufen = new ToolStripMenuItem();
            this.tsmiArtikelZuweisen = new ToolStripMenuItem();
            this.tsmiAufMarktplatzAktualisieren = new ToolStripMenuItem();
            this.cmsAufMarktplatzAktualisieren = new ContextMenuStrip(this.components);
            this.tsmiAngebotAktualisieren = new ToolStripMenuItem();
            this.tsmiBestandAktualisieren = new ToolStripMenuItem();
            this.tsmiAngebotBeenden = new ToolStripMenuItem();
            this.tsmiAngebotLoeschen = new ToolStripMenuItem();
            this.tsmiBestand = new ToolStripMenuItem();
            this.cmsBestand = new ContextMenuStrip(this.components);
            this.tsmiMaxBestand = new ToolStripMenuItem();
            this.tsmiMinBestand = new ToolStripMenuItem();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.labelSummary = new Label();
            this.btnBearbeiten = new Button();
            this.btnAufrufen = new Button();
            this.btnArtikelZuweisen = new Button();
            this.btnAngebotBeenden = new Button();
            this.btnAngebotLoeschen = new Button();
            this.sbtnBestand = new SplitButton(this.components);
            this._scxAngeboteFilterControl = new SCXAngeboteFilterControl();
            this.sbtnAufMarktplaztAktualisieren = new SplitButton(this.components);
            this.splitContainer1 = new SplitContainer();
            this.lvAngebote = new DataListView();
            this.tlpDetails = new TableLayoutPanel();
            this.gbFehler = new GroupBox();
            this.tlpFehler = new TableLayoutPanel();
            this.lvFehler = new DataListView();
            this.tbFehlerLang = new TextBox();
            this.grpPriceDetails = new GroupBox();
            this.tsmiRemoveItemFromExternalOffer = new ToolStripMenuItem();
            this.btnRemoveItemFromExternalOffer = new Button();
            var tlpPreisdetails = new TableLayoutPanel();
            tlpPreisdetails.SuspendLayout();
            this.tlpPreisDetailLabels.SuspendLayout();
            this.cmsAngebot.SuspendLayout();
            this.cmsAufMarktplatzAktualisieren.SuspendLayout();
            this.cmsBestand.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tlpDetails.SuspendLayout();
            this.gbFehler.SuspendLayout();
            this.tlpFehler.SuspendLayout();
            this.grpPriceDetails.SuspendLayout();
            this.SuspendLayout();

            // tlpPreisdetails
            tlpPreisdetails.AutoSize = true;
            tlpPreisdetails.ColumnCount = 2;
            tlpPreisdetails.ColumnStyles.Add(new ColumnStyle());
            tlpPreisdetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPreisdetails.Controls.Add(this.tlpPreisDetailLabels, 0, 0);
            tlpPreisdetails.Controls.Add(this.flpPricedetails, 1, 0);
            tlpPreisdetails.Dock = DockStyle.Fill;
            tlpPreisdetails.Location = new Point(3, 16);
            tlpPreisdetails.Name = "tlpPreisdetails";
            tlpPreisdetails.RowCount = 1;
            tlpPreisdetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPreisdetails.Size = new Size(978, 74);
            tlpPreisdetails.TabIndex = 0;

            // tlpPreisDetailLabels
            this.tlpPreisDetailLabels.AutoSize = true;
            this.tlpPreisDetailLabels.ColumnCount = 1;
            this.tlpPreisDetailLabels.ColumnStyles.Add(new ColumnStyle());
            this.tlpPreisDetailLabels.Controls.Add(this.lblLastPriceDate, 0, 4);
            this.tlpPreisDetailLabels.Controls.Add(this.lblLastPrice, 0, 2);
            this.tlpPreisDetailLabels.Controls.Add(this.lblCurrentPrice, 0, 1);
            this.tlpPreisDetailLabels.Controls.Add(this.lblEmpty, 0, 0);
            this.tlpPreisDetailLabels.Controls.Add(this.lblQuantity, 0, 3);
            this.tlpPreisDetailLabels.Dock = DockStyle.Fill;
            this.tlpPreisDetailLabels.Location = new Point(3, 3);
            this.tlpPreisDetailLabels.Name = "tlpPreisDetailLabels";
            this.tlpPreisDetailLabels.RowCount = 6;
            this.tlpPreisDetailLabels.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpPreisDetailLabels.RowStyles.Add(new RowStyle());
            this.tlpPreisDetailLabels.RowStyles.Add(new RowStyle());
            this.tlpPreisDetailLabels.RowStyles.Add(new RowStyle());
            this.tlpPreisDetailLabels.RowStyles.Add(new RowStyle());
            this.tlpPreisDetailLabels.RowStyles.Add(new RowStyle());
            this.tlpPreisDetailLabels.Size = new Size(180, 68);
            this.tlpPreisDetailLabels.TabIndex = 1;

            // lblLastPriceDate
            this.lblLastPriceDate.AutoSize = true;
            this.lblLastPriceDate.Dock = DockStyle.Fill;
            this.lblLastPriceDate.Location = new Point(3, 55);
            this.lblLastPriceDate.Name = "lblLastPriceDate";
            this.lblLastPriceDate.Size = new Size(174, 13);
            this.lblLastPriceDate.TabIndex = 3;
            this.lblLastPriceDate.Text = "Letzte Preisübermittlung erfolgte am";
            this.lblLastPriceDate.TextAlign = ContentAlignment.MiddleLeft;

            // lblLastPrice
            this.lblLastPrice.AutoSize = true;
            this.lblLastPrice.Dock = DockStyle.Fill;
            this.lblLastPrice.Location = new Point(3, 29);
            this.lblLastPrice.Name = "lblLastPrice";
            this.lblLastPrice.Size = new Size(174, 13);
            this.lblLastPrice.TabIndex = 2;
            this.lblLastPrice.Text = "Zuletzt übermittelter Preis";
            this.lblLastPrice.TextAlign = ContentAlignment.MiddleLeft;

            // lblCurrentPrice
            this.lblCurrentPrice.AutoSize = true;
            this.lblCurrentPrice.Dock = DockStyle.Fill;
            this.lblCurrentPrice.Location = new Point(3, 16);
            this.lblCurrentPrice.Margin = new Padding(3, 3, 3, 0);
            this.lblCurrentPrice.Name = "lblCurrentPrice";
            this.lblCurrentPrice.Size = new Size(174, 13);
            this.lblCurrentPrice.TabIndex = 1;
            this.lblCurrentPrice.Text = "Aktueller Preis";
            this.lblCurrentPrice.TextAlign = ContentAlignment.MiddleLeft;

            // lblEmpty
            this.lblEmpty.AutoSize = true;
            this.lblEmpty.Dock = DockStyle.Fill;
            this.lblEmpty.Location = new Point(3, 0);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new Size(174, 13);
            this.lblEmpty.TabIndex = 0;
            this.lblEmpty.Text = "  ";
            this.lblEmpty.TextAlign = ContentAlignment.MiddleLeft;

            // lblQuantity
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Dock = DockStyle.Fill;
            this.lblQuantity.Location = new Point(3, 42);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new Size(174, 13);
            this.lblQuantity.TabIndex = 4;
            this.lblQuantity.Text = "Menge";
            this.lblQuantity.TextAlign = ContentAlignment.MiddleLeft;

            // flpPricedetails
            this.flpPricedetails.AutoScroll = true;
            this.flpPricedetails.AutoSize = true;
            this.flpPricedetails.Dock = DockStyle.Fill;
            this.flpPricedetails.Location = new Point(189, 3);
            this.flpPricedetails.Name = "flpPricedetails";
            this.flpPricedetails.Size = new Size(786, 68);
            this.flpPricedetails.TabIndex = 2;
            this.flpPricedetails.WrapContents = false;

            // cmsAngebot
            this.cmsAngebot.ImageScalingSize = new Size(20, 20);
            this.cmsAngebot.Items.AddRange(new ToolStripItem[]
                                           {
                                               this.tsmiBearbeiten,
                                               this.tsmiAufrufen,
                                               this.tsmiArtikelZuweisen,
                                               this.tsmiAufMarktplatzAktualisieren,
                                               this.tsmiAngebotBeenden,
                                               this.tsmiAngebotLoeschen,
                                               this.tsmiBestand,
                                               this.tsmiRemoveItemFromExternalOffer
                                           });
            this.cmsAngebot.Name = "cmsAngebot";
            this.cmsAngebot.Size = new Size(222, 180);

            // tsmiBearbeiten
            this.tsmiBearbeiten.Name = "tsmiBearbeiten";
            this.tsmiBearbeiten.Size = new Size(221, 22);
            this.tsmiBearbeiten.Text = "Artikel öffnen...";

            // tsmiAufrufen
            this.tsmiAufrufen.Name = "tsmiAufrufen";
            this.tsmiAufrufen.Size = new Size(221, 22);
            this.tsmiAufrufen.Text = "Angebot aufrufen...";

            // tsmiArtikelZuweisen
            this.tsmiArtikelZuweisen.Name = "tsmiArtikelZuweisen";
            this.tsmiArtikelZuweisen.Size = new Size(221, 22);
            this.tsmiArtikelZuweisen.Text = "Artikel zuweisen...";

            // tsmiAufMarktplatzAktualisieren
            this.tsmiAufMarktplatzAktualisieren.DropDown = this.cmsAufMarktplatzAktualisieren;
            this.tsmiAufMarktplatzAktualisieren.Name = "tsmiAufMarktplatzAktualisieren";
            this.tsmiAufMarktplatzAktualisieren.Size = new Size(221, 22);
            this.tsmiAufMarktplatzAktualisieren.Text = "Auf Marktplatz aktualisieren";

            // cmsAufMarktplatzAktualisieren
            this.cmsAufMarktplatzAktualisieren.ImageScalingSize = new Size(20, 20);
            this.cmsAufMarktplatzAktualisieren.Items.AddRange(new ToolStripItem[]
                                                              {
                                                                  this.tsmiAngebotAktualisieren,
                                                                  this.tsmiBestandAktualisieren
                                                              });
            this.cmsAufMarktplatzAktualisieren.Name = "cmsAngebot";
            this.cmsAufMarktplatzAktualisieren.OwnerItem = this.tsmiAufMarktplatzAktualisieren;
            this.cmsAufMarktplatzAktualisieren.Size = new Size(121, 48);

            // tsmiAngebotAktualisieren
            this.tsmiAngebotAktualisieren.Name = "tsmiAngebotAktualisieren";
            this.tsmiAngebotAktualisieren.Size = new Size(120, 22);
            this.tsmiAngebotAktualisieren.Text = "Angebot";

            // tsmiBestandAktualisieren
            this.tsmiBestandAktualisieren.Name = "tsmiBestandAktualisieren";
            this.tsmiBestandAktualisieren.Size = new Size(120, 22);
            this.tsmiBestandAktualisieren.Text = "Bestand";

            // tsmiAngebotBeenden
            this.tsmiAngebotBeenden.Name = "tsmiAngebotBeenden";
            this.tsmiAngebotBeenden.Size = new Size(221, 22);
            this.tsmiAngebotBeenden.Text = "Angebot beenden";

            // tsmiAngebotLoeschen
            this.tsmiAngebotLoeschen.Name = "tsmiAngebotLoeschen";
            this.tsmiAngebotLoeschen.Size = new Size(221, 22);
            this.tsmiAngebotLoeschen.Text = "Angebot löschen";

            // tsmiBestand
            this.tsmiBestand.DropDown = this.cmsBestand;
            this.tsmiBestand.Name = "tsmiBestand";
            this.tsmiBestand.Size = new Size(221, 22);
            this.tsmiBestand.Text = "Bestand";

            // cmsBestand
            this.cmsBestand.ImageScalingSize = new Size(20, 20);
            this.cmsBestand.Items.AddRange(new ToolStripItem[]
                                           {
                                               this.tsmiMaxBestand,
                                               this.tsmiMinBestand
                                           });
            this.cmsBestand.Name = "cmsAngebot";
            this.cmsBestand.OwnerItem = this.tsmiBestand;
            this.cmsBestand.Size = new Size(214, 48);

            // tsmiMaxBestand
            this.tsmiMaxBestand.Name = "tsmiMaxBestand";
            this.tsmiMaxBestand.Size = new Size(213, 22);
            this.tsmiMaxBestand.Text = "Maximalen Bestand setzen";

            // tsmiMinBestand
            this.tsmiMinBestand.Name = "tsmiMinBestand";
            this.tsmiMinBestand.Size = new Size(213, 22);
            this.tsmiMinBestand.Text = "Mindest Bestand setzen";

            // tableLayoutPanel2
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this._scxAngeboteFilterControl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(996, 744);
            this.tableLayoutPanel2.TabIndex = 1;

            // tableLayoutPanel4
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 11;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.btnRemoveItemFromExternalOffer, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelSummary, 10, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnBearbeiten, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAufrufen, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnArtikelZuweisen, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAngebotBeenden, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAngebotLoeschen, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.sbtnBestand, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.sbtnAufMarktplaztAktualisieren, 3, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 710);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.Size = new Size(990, 31);
            this.tableLayoutPanel4.TabIndex = 2;

            // labelSummary
            this.labelSummary.AutoSize = true;
            this.labelSummary.Location = new Point(987, 0);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Size = new Size(0, 13);
            this.labelSummary.TabIndex = 4;

            // btnBearbeiten
            this.btnBearbeiten.AutoSize = true;
            this.btnBearbeiten.Dock = DockStyle.Fill;
            this.btnBearbeiten.Location = new Point(2, 2);
            this.btnBearbeiten.Margin = new Padding(2);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new Size(101, 27);
            this.btnBearbeiten.TabIndex = 5;
            this.btnBearbeiten.Text = "Artikel öffnen";
            this.btnBearbeiten.UseVisualStyleBackColor = true;

            // btnAufrufen
            this.btnAufrufen.AutoSize = true;
            this.btnAufrufen.Dock = DockStyle.Fill;
            this.btnAufrufen.Location = new Point(107, 2);
            this.btnAufrufen.Margin = new Padding(2);
            this.btnAufrufen.Name = "btnAufrufen";
            this.btnAufrufen.Size = new Size(128, 27);
            this.btnAufrufen.TabIndex = 6;
            this.btnAufrufen.Text = "Angebot aufrufen";
            this.btnAufrufen.UseVisualStyleBackColor = true;

            // btnArtikelZuweisen
            this.btnArtikelZuweisen.AutoSize = true;
            this.btnArtikelZuweisen.Dock = DockStyle.Fill;
            this.btnArtikelZuweisen.Location = new Point(239, 2);
            this.btnArtikelZuweisen.Margin = new Padding(2);
            this.btnArtikelZuweisen.Name = "btnArtikelZuweisen";
            this.btnArtikelZuweisen.Size = new Size(93, 27);
            this.btnArtikelZuweisen.TabIndex = 7;
            this.btnArtikelZuweisen.Text = "Artikel zuweisen";
            this.btnArtikelZuweisen.UseVisualStyleBackColor = true;

            // btnAngebotBeenden
            this.btnAngebotBeenden.AutoSize = true;
            this.btnAngebotBeenden.Dock = DockStyle.Fill;
            this.btnAngebotBeenden.Location = new Point(515, 2);
            this.btnAngebotBeenden.Margin = new Padding(2);
            this.btnAngebotBeenden.Name = "btnAngebotBeenden";
            this.btnAngebotBeenden.Size = new Size(103, 27);
            this.btnAngebotBeenden.TabIndex = 8;
            this.btnAngebotBeenden.Text = "Angebot Beenden";
            this.btnAngebotBeenden.UseVisualStyleBackColor = true;

            // btnAngebotLoeschen
            this.btnAngebotLoeschen.AutoSize = true;
            this.btnAngebotLoeschen.Dock = DockStyle.Fill;
            this.btnAngebotLoeschen.Location = new Point(623, 3);
            this.btnAngebotLoeschen.Name = "btnAngebotLoeschen";
            this.btnAngebotLoeschen.Size = new Size(97, 25);
            this.btnAngebotLoeschen.TabIndex = 10;
            this.btnAngebotLoeschen.Text = "Angebot löschen";
            this.btnAngebotLoeschen.UseVisualStyleBackColor = true;

            // sbtnBestand
            this.sbtnBestand.AutoSize = true;
            this.sbtnBestand.ContextMenuStrip = this.cmsBestand;
            this.sbtnBestand.Dock = DockStyle.Fill;
            this.sbtnBestand.Location = new Point(726, 3);
            this.sbtnBestand.Name = "sbtnBestand";
            this.sbtnBestand.Size = new Size(75, 25);
            this.sbtnBestand.SplitMenuStrip = this.cmsBestand;
            this.sbtnBestand.TabIndex = 11;
            this.sbtnBestand.Text = "Bestand";
            this.sbtnBestand.UseVisualStyleBackColor = true;

            // sbtnAufMarktplaztAktualisieren
            this.sbtnAufMarktplaztAktualisieren.AutoSize = true;
            this.sbtnAufMarktplaztAktualisieren.ContextMenuStrip = this.cmsAufMarktplatzAktualisieren;
            this.sbtnAufMarktplaztAktualisieren.Dock = DockStyle.Fill;
            this.sbtnAufMarktplaztAktualisieren.Location = new Point(337, 3);
            this.sbtnAufMarktplaztAktualisieren.Name = "sbtnAufMarktplaztAktualisieren";
            this.sbtnAufMarktplaztAktualisieren.Size = new Size(173, 25);
            this.sbtnAufMarktplaztAktualisieren.SplitMenuStrip = this.cmsAufMarktplatzAktualisieren;
            this.sbtnAufMarktplaztAktualisieren.TabIndex = 12;
            this.sbtnAufMarktplaztAktualisieren.Text = "Auf Marktplatz aktualisieren";
            this.sbtnAufMarktplaztAktualisieren.UseVisualStyleBackColor = true;

            // _scxAngeboteFilterControl
            this._scxAngeboteFilterControl.Angebotstyp = default(ScxAngebotType);
            this._scxAngeboteFilterControl.AngebotTypes = null;
            this._scxAngeboteFilterControl.AutoSize = true;
            this._scxAngeboteFilterControl.Channel = null;
            this._scxAngeboteFilterControl.ChannelList = null;
            this._scxAngeboteFilterControl.DataSource = null;
            this._scxAngeboteFilterControl.Dock = DockStyle.Fill;
            this._scxAngeboteFilterControl.Location = new Point(4, 4);
            this._scxAngeboteFilterControl.Margin = new Padding(4);
            this._scxAngeboteFilterControl.Name = "_scxAngeboteFilterControl";
            this._scxAngeboteFilterControl.Seller = null;
            this._scxAngeboteFilterControl.SellerList = null;
            this._scxAngeboteFilterControl.Size = new Size(988, 53);
            this._scxAngeboteFilterControl.Status = default(ScxAngebotStatus);
            this._scxAngeboteFilterControl.StatusList = null;
            this._scxAngeboteFilterControl.TabIndex = 0;

            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lvAngebote);
            this.splitContainer1.Panel2.Controls.Add(this.tlpDetails);
            this.splitContainer1.Size = new Size(990, 701);
            this.splitContainer1.SplitterDistance = 438;
            this.splitContainer1.TabIndex = 3;

            // lvAngebote
            this.lvAngebote.AllowRearrangingDragAndDrop = false;
            this.lvAngebote.AllowSerialization = true;
            this.lvAngebote.AutoSelectAddedItem = true;
            this.lvAngebote.AutoSelectFirstItem = true;
            this.lvAngebote.AutoSelectNextItemAfterRemoval = true;
            this.lvAngebote.CheckBoxes = false;
            this.lvAngebote.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.lvAngebote.ContextMenuStrip = this.cmsAngebot;
            this.lvAngebote.DataMember = "";
            this.lvAngebote.DataSource = null;
            this.lvAngebote.Dock = DockStyle.Fill;
            this.lvAngebote.EditCommand = null;
            this.lvAngebote.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvAngebote.Filter = null;
            this.lvAngebote.InfoText = null;
            this.lvAngebote.IsLoading = false;
            this.lvAngebote.Location = new Point(0, 0);
            this.lvAngebote.Margin = new Padding(4);
            this.lvAngebote.MultiSelect = true;
            this.lvAngebote.Name = "lvAngebote";
            this.lvAngebote.RemoveCommand = null;
            this.lvAngebote.SelectedItem = null;
            this.lvAngebote.Size = new Size(990, 438);
            this.lvAngebote.TabIndex = 1;

            // tlpDetails
            this.tlpDetails.AutoSize = true;
            this.tlpDetails.ColumnCount = 1;
            this.tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDetails.Controls.Add(this.gbFehler, 0, 1);
            this.tlpDetails.Controls.Add(this.grpPriceDetails, 0, 0);
            this.tlpDetails.Dock = DockStyle.Fill;
            this.tlpDetails.Location = new Point(0, 0);
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 2;
            this.tlpDetails.RowStyles.Add(new RowStyle());
            this.tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpDetails.RowStyles.Add(new RowStyle());
            this.tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpDetails.Size = new Size(990, 259);
            this.tlpDetails.TabIndex = 1;

            // gbFehler
            this.gbFehler.AutoSize = true;
            this.gbFehler.Controls.Add(this.tlpFehler);
            this.gbFehler.Dock = DockStyle.Fill;
            this.gbFehler.Location = new Point(3, 102);
            this.gbFehler.Name = "gbFehler";
            this.gbFehler.Size = new Size(984, 154);
            this.gbFehler.TabIndex = 0;
            this.gbFehler.TabStop = false;

            // tlpFehler
            this.tlpFehler.AutoSize = true;
            this.tlpFehler.ColumnCount = 2;
            this.tlpFehler.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFehler.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFehler.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFehler.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFehler.Controls.Add(this.lvFehler, 0, 0);
            this.tlpFehler.Controls.Add(this.tbFehlerLang, 1, 0);
            this.tlpFehler.Dock = DockStyle.Fill;
            this.tlpFehler.Location = new Point(3, 16);
            this.tlpFehler.Name = "tlpFehler";
            this.tlpFehler.RowCount = 1;
            this.tlpFehler.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFehler.RowStyles.Add(new RowStyle(SizeType.Absolute, 135F));
            this.tlpFehler.Size = new Size(978, 135);
            this.tlpFehler.TabIndex = 0;

            // lvFehler
            this.lvFehler.AllowRearrangingDragAndDrop = false;
            this.lvFehler.AutoSelectAddedItem = true;
            this.lvFehler.AutoSelectFirstItem = true;
            this.lvFehler.AutoSelectNextItemAfterRemoval = true;
            this.lvFehler.AutoSize = true;
            this.lvFehler.CheckBoxes = false;
            this.lvFehler.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.lvFehler.DataMember = "";
            this.lvFehler.DataSource = null;
            this.lvFehler.Dock = DockStyle.Fill;
            this.lvFehler.EditCommand = null;
            this.lvFehler.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvFehler.Filter = null;
            this.lvFehler.InfoText = null;
            this.lvFehler.IsLoading = false;
            this.lvFehler.Location = new Point(4, 4);
            this.lvFehler.Margin = new Padding(4);
            this.lvFehler.MultiSelect = true;
            this.lvFehler.Name = "lvFehler";
            this.lvFehler.RemoveCommand = null;
            this.lvFehler.SelectedItem = null;
            this.lvFehler.Size = new Size(481, 127);
            this.lvFehler.TabIndex = 4;

            // tbFehlerLang
            this.tbFehlerLang.BackColor = SystemColors.ControlLightLight;
            this.tbFehlerLang.Dock = DockStyle.Fill;
            this.tbFehlerLang.Location = new Point(492, 3);
            this.tbFehlerLang.Multiline = true;
            this.tbFehlerLang.Name = "tbFehlerLang";
            this.tbFehlerLang.ReadOnly = true;
            this.tbFehlerLang.ScrollBars = ScrollBars.Vertical;
            this.tbFehlerLang.Size = new Size(483, 129);
            this.tbFehlerLang.TabIndex = 3;

            // grpPriceDetails
            this.grpPriceDetails.AutoSize = true;
            this.grpPriceDetails.BackColor = SystemColors.Control;
            this.grpPriceDetails.Controls.Add(tlpPreisdetails);
            this.grpPriceDetails.Dock = DockStyle.Fill;
            this.grpPriceDetails.Location = new Point(3, 3);
            this.grpPriceDetails.Name = "grpPriceDetails";
            this.grpPriceDetails.Size = new Size(984, 93);
            this.grpPriceDetails.TabIndex = 1;
            this.grpPriceDetails.TabStop = false;
            this.grpPriceDetails.Text = "Angebotsinformationen - Detail";

            // tsmiRemoveItemFromExternalOffer
            this.tsmiRemoveItemFromExternalOffer.Name = "tsmiRemoveItemFromExternalOffer";
            this.tsmiRemoveItemFromExternalOffer.Size = new Size(221, 22);
            this.tsmiRemoveItemFromExternalOffer.Text = "Zuordnung entfernen";

            // btnRemoveItemFromExternalOffer
            this.btnRemoveItemFromExternalOffer.AutoSize = true;
            this.btnRemoveItemFromExternalOffer.Dock = DockStyle.Fill;
            this.btnRemoveItemFromExternalOffer.Location = new Point(807, 3);
            this.btnRemoveItemFromExternalOffer.Name = "btnRemoveItemFromExternalOffer";
            this.btnRemoveItemFromExternalOffer.Size = new Size(117, 25);
            this.btnRemoveItemFromExternalOffer.TabIndex = 13;
            this.btnRemoveItemFromExternalOffer.Text = "Zuordnung entfernen";
            this.btnRemoveItemFromExternalOffer.UseVisualStyleBackColor = true;

            // SCXAngeboteControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Location = new Point(15, 15);
            this.Name = "SCXAngeboteControl";
            this.Size = new Size(996, 744);
            tlpPreisdetails.ResumeLayout(false);
            tlpPreisdetails.PerformLayout();
            this.tlpPreisDetailLabels.ResumeLayout(false);
            this.tlpPreisDetailLabels.PerformLayout();
            this.cmsAngebot.ResumeLayout(false);
            this.cmsAufMarktplatzAktualisieren.ResumeLayout(false);
            this.cmsBestand.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tlpDetails.ResumeLayout(false);
            this.tlpDetails.PerformLayout();
            this.gbFehler.ResumeLayout(false);
            this.gbFehler.PerformLayout();
            this.tlpFehler.ResumeLayout(false);
            this.tlpFehler.PerformLayout();
            this.grpPriceDetails.ResumeLayout(false);
            this.grpPriceDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
