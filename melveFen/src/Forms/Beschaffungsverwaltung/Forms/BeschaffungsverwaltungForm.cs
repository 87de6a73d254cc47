/*
 * Hosts the procurement area as a two-pane form: a category tree in the left panel of a split
 * container chooses which list control fills the right panel. The constructor builds one fixed
 * list control per area. InitializeCustomListViews adds extra list controls built from query
 * overviews, keyed by overview Id. The DataSource setter hands every fixed and custom control its
 * data sources from a single BeschaffungsverwaltungDataSource. Custom views only get data sources
 * if they exist when DataSource is assigned. On each category change, the handler suspends the
 * data, swaps the right-hand control, sets a filter mode and resumes only the shown source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Beschaffungsverwaltung.Bestellvorschlagsliste;
using melveFen.Forms.Beschaffungsverwaltung.Models;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Bestellungsliste;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Bestellvorschlaege.Contracts;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;

namespace melveFen.Forms.Beschaffungsverwaltung.Forms
{
    /// <summary>
    /// Exposes its fixed and custom list controls through ILayoutSerializableChildren, so their
    /// layouts can be serialized even while they are not on screen.
    /// </summary>
    public class BeschaffungsverwaltungForm
        : Form, IVerwaltungForm<BeschaffungsverwaltungDataSource>, ILayoutSerializableChildren
    {
        /// <summary>
        /// Pairs a custom query overview with the list control built for it, so the data source
        /// setter can read the overview's SqlText for that control.
        /// </summary>
        internal struct CustomListViewInternal
        {
            public CustomListViewInternal(ICustomQueryOverview overview, Control detailsControl)
            {
                Overview = overview;
                Control = detailsControl;
            }

            public ICustomQueryOverview Overview { get; }
            public Control Control { get; }
        }

        /// <summary>
        /// Holds the seven fixed list controls. Only one of them sits in the right panel at a time,
        /// so this array is what keeps the rest reachable for layout serialization and disposal.
        /// </summary>
        private readonly Control[] _allListControls;
        private BeschaffungsverwaltungDataSource _dataSource;
        /// <summary>
        /// Resolved once in InitBestellvorschlagListe. It loads the suggestion list, saves its
        /// layout when the user leaves that category, and is disposed by Cleanup.
        /// </summary>
        private IBestellvorschlaegeController _bestellvorschlaegeController;

        /// <summary>
        /// Keyed by overview Id, which is also used as the control Name and as the argument to
        /// ResumeCustom and the Request… methods. A duplicate Id makes Dictionary.Add throw while
        /// the views are being built.
        /// </summary>
        private readonly Dictionary<string, CustomListViewInternal>
            _customListViews = new Dictionary<string, CustomListViewInternal>();

        public BeschaffungsverwaltungForm()
        {
            // Must run first because einkaufskategorienControl1 and scMain are created here, and
            // the event subscription at the end of the constructor depends on them.
            InitializeComponent();

            LieferantenlisteControl = new Beschaffungsverwaltung.Lieferantenliste.Forms.LieferantenlisteControl
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Lieferantenliste"
            };
            EinkaufslisteControl = new Beschaffungsverwaltung.Einkaufsliste.Forms.EinkaufslisteControl
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Einkaufliste"
            };
            BestellvorschlagslisteControl = new BestellvorschlagNeuView
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Bestellvorschlagsliste"
            };
            // Runs directly after BestellvorschlagslisteControl is created, because it assigns
            // that control's ViewModel and would otherwise act on a null property.
            InitBestellvorschlagListe();
            BestellungslisteControl = new Beschaffungsverwaltung.Bestellungsliste.Forms.BestellungslisteControl
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Bestellungsliste"
            };
            PreisanfragenlisteControl = new Beschaffungsverwaltung.Preisanfragenliste.Forms.PreisanfragenlisteControl
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Preisanfragenliste"
            };
            EingangsrechnungsListeControl = new Beschaffungsverwaltung.Eingangsrechnungsliste.Forms
                .EingangsrechnungsListeControl
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Eingangsrechnungenliste"
            };
            RückstandserinnerungenControl = new Beschaffungsverwaltung.Rückstandserinnerungen.Forms
                .RückstandserinnerungenControl
            {
                Dock = DockStyle.Fill, AutoSize = true, Name = "Rückstandserinnerungenliste"
            };
            // Order here has no effect on behaviour. The array serves Children and Dispose, not
            // display.
            _allListControls =
            [
                LieferantenlisteControl,
                EinkaufslisteControl,
                BestellvorschlagslisteControl,
                BestellungslisteControl,
                PreisanfragenlisteControl,
                EingangsrechnungsListeControl,
                RückstandserinnerungenControl,
            ];

            // Subscribed last, after every list control exists, because the handler assigns these
            // controls to the right panel.
            einkaufskategorienControl1.SelectionChanged += EinkaufskategorieChanged;
        }

        private void InitBestellvorschlagListe()
        {
            _bestellvorschlaegeController = this.GetInstanceResolver().GetInstance<IBestellvorschlaegeController>();
            // The view shows the controller's ContentViewModel, so loading data through the
            // controller fills this view.
            BestellvorschlagslisteControl.ViewModel = _bestellvorschlaegeController.ContentViewModel;
        }

        /// <summary>
        /// Rebuilds the custom views from scratch, each call. Gruppe codes map to control types: -1
        /// supplier list, -2 purchase list, -3 price inquiries, -4 orders, -5 backlog reminders, -6
        /// incoming invoices. For example, an overview with Gruppe -4 and Id "A" yields an orders
        /// list control named "A" stored under key "A". An overview with Gruppe 0 only writes a
        /// trace line and produces no control.
        /// </summary>
        public void InitializeCustomListViews(IList<ICustomQueryOverview> customQueryOverviews)
        {
            // The old controls are disposed before the dictionary drops its references. Nothing
            // else in this form keeps them for later disposal.
            _customListViews.ForEach(x => x.Value.Control.Dispose());
            _customListViews.Clear();
            foreach (ICustomQueryOverview overview in customQueryOverviews)
            {
                Control newControl = null;
                switch (overview.Gruppe)
                {
                    case -1:
                        newControl =
                            new Beschaffungsverwaltung.Lieferantenliste.Forms.LieferantenlisteControl()
                                .EnableCustomListView();
                        break;
                    case -2:
                        newControl = new Beschaffungsverwaltung.Einkaufsliste.Forms.EinkaufslisteControl()
                            .EnableCustomListView();
                        break;
                    case -3:
                        newControl =
                            new Beschaffungsverwaltung.Preisanfragenliste.Forms.PreisanfragenlisteControl()
                                .EnableCustomListView();
                        break;
                    case -4:
                        newControl =
                            new Beschaffungsverwaltung.Bestellungsliste.Forms.BestellungslisteControl()
                                .EnableCustomListView();
                        break;
                    case -5:
                        newControl =
                            new Beschaffungsverwaltung.Rückstandserinnerungen.Forms.RückstandserinnerungenControl()
                                .EnableCustomListView();
                        break;
                    case -6:
                        newControl =
                            new Beschaffungsverwaltung.Eingangsrechnungsliste.Forms.EingangsrechnungsListeControl()
                                .EnableCustomListView();
                        break;
                    // Unknown groups are skipped rather than rejected, so one bad overview does
                    // not stop the others from being built.
                    default:
                        System.Diagnostics.Trace.WriteLine(
                            $"CustomQuery \"{overview.Name}\": Gruppe \"{overview.Gruppe}\" konnte im Bereich Einkauf kein Steuerelement zugeordnet werden.");
                        break;
                }

                // Only mapped overviews reach the dictionary. Overviews with an unknown Gruppe
                // have no entry, so selecting them later shows an empty panel.
                if (newControl is not null)
                {
                    newControl.Dock = DockStyle.Fill;
                    newControl.AutoSize = true;
                    // Naming the control with the overview Id keeps its name in line with the
                    // dictionary key and with the Id used for its data sources.
                    newControl.Name = overview.Id;
                    _customListViews.Add(overview.Id, new CustomListViewInternal(overview, newControl));
                }
            }

            // The category tree receives the full list, including overviews that got no control
            // here.
            einkaufskategorienControl1.InitializeCustomListViews(customQueryOverviews);
        }

        private void EinkaufskategorieChanged(object sender, EventArgs eventArgs)
        {
            // The data is suspended up front, and each branch below resumes only the source it
            // shows with Resume(true). Other sources stay suspended while their list is hidden.
            DataSource?.Suspend();
            // Checked before the switch, while DetailsControl still returns the previous view.
            // When leaving the order-suggestion view, its popup is closed and its list layout
            // saved.
            if (DetailsControl is BestellvorschlagNeuView &&
                einkaufskategorienControl1.Kategorie != Beschaffungskategorie.Bestellvorschlaege)
            {
                BestellvorschlagslisteControl.CloseAccordionPopup();
                _bestellvorschlaegeController?.SaveListLayout();
            }

            DetailsControl?.SuspendLayout();
            switch (einkaufskategorienControl1.Kategorie)
            {
                case Beschaffungskategorie.Lieferanten:
                    DetailsControl = LieferantenlisteControl;
                    DataSource?.LieferantLieferantenliste.Resume(true);
                    break;
                case Beschaffungskategorie.Bestellvorschlaege:
                    // Fire-and-forget: the view is placed at once while the controller keeps
                    // initializing asynchronously. Reselecting this category starts another
                    // initialization.
                    LoadBestellvorschlaegeAsync();
                    DetailsControl = BestellvorschlagslisteControl;
                    break;
                case Beschaffungskategorie.BestellungenAlle:
                    DetailsControl = BestellungslisteControl;
                    // Without a DataSource the orders list is still shown, but no filter is set
                    // and nothing is resumed.
                    if (DataSource != null)
                    {
                        // The shared CollectiveFilterMode.All value is cast to the order filter
                        // enum by its underlying value.
                        DataSource.BestellungBestellungsliste.Filter.Modus =
                            (BestellungFilter.FilterModus)CollectiveFilterMode.All;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenOffen:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.Offen;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenFreigegeben:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.Freigegeben;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenInBearbeitung:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus =
                            BestellungFilter.FilterModus.Bearbeitung;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenTeilgeliefert:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus =
                            BestellungFilter.FilterModus.Teilgeliefert;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenAbgeschlossen:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.Abgeschlossen;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenUeberfaellig:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.Ueberfaellig;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.BestellungenRueckstandserinnerungen:
                    // The backlog reminder list has its own data source. It is resumed without any
                    // filter mode.
                    DetailsControl = RückstandserinnerungenControl;
                    DataSource?.RückstandserinnerungDataSource.Resume(true);
                    break;
                case Beschaffungskategorie.BestellungenDropshippingOffen:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.DropshippingOffen;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }
                    break;
                case Beschaffungskategorie.BestellungenDropshippingGesendet:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.DropshippingGesendet;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }
                    break;
                case Beschaffungskategorie.BestellungenDropshippingAbgeschlossen:
                    DetailsControl = BestellungslisteControl;
                    if (DataSource != null)
                    {
                        DataSource.BestellungBestellungsliste.Filter.Modus = BestellungFilter.FilterModus.DropshippingAbgeschlossen;
                        DataSource.BestellungBestellungsliste.Resume(true);
                    }
                    break;
                case Beschaffungskategorie.Einkaufsliste:
                    DetailsControl = EinkaufslisteControl;
                    if (DataSource != null)
                    {
                        // Supplier and warehouse choices are loaded again on every selection of
                        // this category and passed to the filter as (Id, Name) pairs before the
                        // list resumes.
                        var lieferanten = DataSource.Einkaufsliste.GetLieferanten(0)
                            .Select(l => (l.Id, l.Name));
                        var warenlager = DataSource.Einkaufsliste.GetWarenlager().Select(l => (l.Id, l.Name));
                        DataSource.Einkaufsliste.Filter.SetLieferanten(lieferanten);
                        DataSource.Einkaufsliste.Filter.SetWarenlager(warenlager);
                        DataSource.Einkaufsliste.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.Preisanfragen:
                    DetailsControl = PreisanfragenlisteControl;
                    DataSource?.Preisanfragenliste.Resume(true);
                    break;
                case Beschaffungskategorie.EingangsrechnungenAlle:
                    DetailsControl = EingangsrechnungsListeControl;
                    if (DataSource != null)
                    {
                        // Same pattern as the orders list: a shared StandardFilterMode.All value
                        // is cast by its underlying value to the incoming-invoice filter enum.
                        DataSource.EingangsrechnungListeDataSource.Filter.Modus =
                            (EingangsrechnungFilter.FilterModus)StandardFilterMode.All;
                        DataSource.EingangsrechnungListeDataSource.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.EingangsrechnungenOffen:
                    DetailsControl = EingangsrechnungsListeControl;
                    if (DataSource != null)
                    {
                        DataSource.EingangsrechnungListeDataSource.Filter.Modus = EingangsrechnungFilter.FilterModus.Open;
                        DataSource.EingangsrechnungListeDataSource.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.EingangsrechnungenGebucht:
                    DetailsControl = EingangsrechnungsListeControl;
                    if (DataSource != null)
                    {
                        DataSource.EingangsrechnungListeDataSource.Filter.Modus =
                            EingangsrechnungFilter.FilterModus.Gebucht;
                        DataSource.EingangsrechnungListeDataSource.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.EingangsrechnungenAbgeschlossen:
                    DetailsControl = EingangsrechnungsListeControl;
                    if (DataSource != null)
                    {
                        DataSource.EingangsrechnungListeDataSource.Filter.Modus =
                            EingangsrechnungFilter.FilterModus.Abgeschlossen;
                        DataSource.EingangsrechnungListeDataSource.Resume(true);
                    }

                    break;
                case Beschaffungskategorie.CustomListView:
                    // Looked up by the selected custom view's Id. An Id with no built control
                    // clears the panel, yet ResumeCustom below is still called with that Id.
                    DetailsControl = _customListViews.TryGetValue(einkaufskategorienControl1.CustomListView.Id, out var value)
                        ? value.Control
                        : null;
                    DataSource?.ResumeCustom(einkaufskategorienControl1.CustomListView.Id);
                    break;
                default:
                    // Unhandled categories leave the right panel empty.
                    DetailsControl = null;
                    break;
            }

            DetailsControl?.ResumeLayout();
        }

        /// <summary>
        /// Closes the suggestion view's popup and disposes its controller. Dispose does neither, so
        /// the owner has to call this separately.
        /// </summary>
        internal void Cleanup()
        {
            BestellvorschlagslisteControl.CloseAccordionPopup();
            _bestellvorschlaegeController?.Dispose();
        }

        /// <summary>
        /// async void, so the caller gets no task to await. ConfigureAwait(true) resumes on the
        /// captured context, which is the UI thread when called from the selection handler.
        /// </summary>
        private async void LoadBestellvorschlaegeAsync()
        {
            await _bestellvorschlaegeController.InitializeAsync().ConfigureAwait(true);
        }

        #region Property

        public Beschaffungsverwaltung.Lieferantenliste.Forms.LieferantenlisteControl LieferantenlisteControl { get; }
        public BestellvorschlagNeuView BestellvorschlagslisteControl { get; }

        public Beschaffungsverwaltung.Preisanfragenliste.Forms.PreisanfragenlisteControl PreisanfragenlisteControl
        {
            get;
        }

        public Beschaffungsverwaltung.Einkaufsliste.Forms.EinkaufslisteControl EinkaufslisteControl { get; }
        public Beschaffungsverwaltung.Bestellungsliste.Forms.BestellungslisteControl BestellungslisteControl { get; }

        public Beschaffungsverwaltung.Eingangsrechnungsliste.Forms.EingangsrechnungsListeControl
            EingangsrechnungsListeControl { get; }

        public Beschaffungsverwaltung.Rückstandserinnerungen.Forms.RückstandserinnerungenControl
            RückstandserinnerungenControl { get; }

        /// <summary>
        /// Read-only view of the built custom list views with their overviews.
        /// </summary>
        internal IEnumerable<CustomListViewInternal> CustomListViews => _customListViews.Values;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public BeschaffungsverwaltungDataSource DataSource
        {
            get => _dataSource;
            set
            {
                // The field is set before SelectFirst runs, so anything reached from it that reads
                // DataSource sees the new value. The list controls only receive their sources in
                // the lines after it.
                _dataSource = value;
                // Assigning null skips the reselection but still runs the assignments below, which
                // clear every control's sources.
                if (DataSource != null)
                    einkaufskategorienControl1.SelectFirst();

                // Each null-conditional hands null to the control when the form loses its data
                // source.
                LieferantenlisteControl.Lieferanten = value?.LieferantLieferantenliste;
                LieferantenlisteControl.Ansprechpartner = value?.LieferantAnsprechpartnerliste;
                LieferantenlisteControl.Bestellungen = value?.LieferantBestellungsliste;

                BestellungslisteControl.Bestellungen = value?.BestellungBestellungsliste;
                BestellungslisteControl.Positionen = value?.BestellungPositionsliste;

                EinkaufslisteControl.DataSource = value?.Einkaufsliste;

                PreisanfragenlisteControl.Preisanfragen = value?.Preisanfragenliste;
                PreisanfragenlisteControl.Positionen = value?.PreisanfragePositionslisteDataSource;

                EingangsrechnungsListeControl.Eingangsrechnungen = value?.EingangsrechnungListeDataSource;
                EingangsrechnungsListeControl.Posliste = value?.EingangsrechnungPosListeDataSource;
                EingangsrechnungsListeControl.Bestellungliste = value?.EingangsrechnungBestellunglisteDataSource;

                RückstandserinnerungenControl.DataSource = value?.RückstandserinnerungDataSource;
                RückstandserinnerungenControl.Positionen = value?.RückstandserinnerungspositionDataSource;

                // Each custom view asks the data source for its own sources by overview Id. Only
                // the main list also gets the overview's SQL text, and detail lists take just the
                // Id. Views built after this assignment get no sources until DataSource is set
                // again.
                foreach (KeyValuePair<string, CustomListViewInternal> entry in _customListViews)
                {
                    string id = entry.Key;
                    string sqlText = entry.Value.Overview.SqlText;
                    switch (entry.Value.Control)
                    {
                        case Beschaffungsverwaltung.Lieferantenliste.Forms.LieferantenlisteControl
                            lieferantenlisteControl:
                            lieferantenlisteControl.Lieferanten =
                                value?.RequestLieferantenlisteDataSource(id, sqlText);
                            lieferantenlisteControl.Ansprechpartner = value?.RequestLieferantAnsprechpartnerlisteDataSource(id);
                            lieferantenlisteControl.Bestellungen = value?.RequestLieferantBestellungslisteDataSource(id);
                            break;
                        case Beschaffungsverwaltung.Bestellungsliste.Forms.BestellungslisteControl
                            bestellungslisteControl:
                            bestellungslisteControl.Bestellungen =
                                value?.RequestBestellungBestellungslisteDataSource(id, sqlText);
                            bestellungslisteControl.Positionen = value?.RequestBestellungPositionslisteDataSource(id);
                            break;
                        case Beschaffungsverwaltung.Einkaufsliste.Forms.EinkaufslisteControl einkaufslisteControl:
                            einkaufslisteControl.DataSource = value?.RequestEinkaufslisteDataSource(id, sqlText);
                            break;
                        case Beschaffungsverwaltung.Preisanfragenliste.Forms.PreisanfragenlisteControl
                            preisanfragenlisteControl:
                            preisanfragenlisteControl.Preisanfragen =
                                value?.RequestPreisanfragelisteDataSource(id, sqlText);
                            preisanfragenlisteControl.Positionen = value?.RequestPreisanfragePositionslisteDataSource(id);
                            break;
                        case Beschaffungsverwaltung.Eingangsrechnungsliste.Forms.EingangsrechnungsListeControl eingangsrechnungsListeControl:
                            eingangsrechnungsListeControl.Eingangsrechnungen = value?.RequestEingangsrechnungListeDataSource(id, sqlText);
                            eingangsrechnungsListeControl.Posliste = value?.RequestEingangsrechnungPoslisteDataSource(id);
                            eingangsrechnungsListeControl.Bestellungliste = value?.RequestEingangsrechnungBestellunglisteDataSource(id);
                            break;
                        case Beschaffungsverwaltung.Rückstandserinnerungen.Forms.RückstandserinnerungenControl
                            rückstandserinnerungenControl:
                            rückstandserinnerungenControl.DataSource =
                                value?.RequestRückstandserinnerungDataSource(id, sqlText);
                            rückstandserinnerungenControl.Positionen =
                                value?.RequestRückstandserinnerungspositionDataSource(id);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// No backing field: the shown control is whatever sits first in the right panel, or null
        /// when it is empty.
        /// </summary>
        private Control DetailsControl
        {
            get => scMain.Panel2.Controls.Cast<Control>().FirstOrDefault();
            set
            {
                // Returns early when the same control is assigned again, so it is not removed and
                // re-added.
                if (DetailsControl == value) return;

                // Controls.Clear only detaches the control. It stays alive, owned by
                // _allListControls or _customListViews, and is disposed in Dispose.
                scMain.Panel2.Controls.Clear();
                if (value is not null)
                    scMain.Panel2.Controls.Add(value);
            }
        }

        /// <summary>
        /// Joins the fixed list controls, the custom views and the form's own direct controls.
        /// Distinct keeps each object once.
        /// </summary>
        IEnumerable<object> ILayoutSerializableChildren.Children =>
            _allListControls
                .Concat(_customListViews.Values.Select(clv => clv.Control))
                .Concat(Controls.Cast<Control>())
                .Distinct();

        #endregion Property

        #region Dispose

        /// <summary>
        /// Fixed and custom list controls are disposed explicitly. Those not in the right panel
        /// have no parent, so the base disposal of the control tree would not reach them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_customListViews != null)
                    _customListViews.ForEach(c => c.Value.Control.Dispose());
                if (_allListControls != null)
                    _allListControls.ForEach(c => c.Dispose());
                // components is never assigned in the shown designer code, so the null-conditional
                // covers the case where it is null.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            scMain = new SplitContainer();
            einkaufskategorienControl1 = new BeschaffungskategorienControl();
            ((System.ComponentModel.ISupportInitialize)scMain).BeginInit();
            scMain.Panel1.SuspendLayout();
            scMain.SuspendLayout();
            SuspendLayout();
            // 
            // einkaufskategorienControl1
            //
            this.einkaufskategorienControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.einkaufskategorienControl1.Location = new System.Drawing.Point(0, 0);
            this.einkaufskategorienControl1.Name = "einkaufskategorienControl1";
            this.einkaufskategorienControl1.Size = new System.Drawing.Size(213, 501);
            this.einkaufskategorienControl1.TabIndex = 0;

            // 
            // scMain
            // 
            scMain.Dock = DockStyle.Fill;
            scMain.FixedPanel = FixedPanel.Panel1;
            scMain.Location = new System.Drawing.Point(3, 0);
            scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            scMain.Panel1.Controls.Add(einkaufskategorienControl1);
            scMain.Size = new System.Drawing.Size(962, 501);
            scMain.SplitterDistance = 213;
            scMain.TabIndex = 0;
            // 
            // BeschaffungsverwaltungForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(968, 504);
            Controls.Add(scMain);
            FormBorderStyle = FormBorderStyle.None;
            Name = "BeschaffungsverwaltungForm";
            Padding = new Padding(3, 0, 3, 3);
            Text = "EinkaufsverwaltungForm";
            scMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scMain).EndInit();
            scMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Left panel holds the category tree at a fixed width of 213. The right panel shows the
        /// single active list control.
        /// </summary>
        private SplitContainer scMain;
        /// <summary>
        /// Its Kategorie and CustomListView values decide, in the selection handler, which list
        /// fills the right panel.
        /// </summary>
        private BeschaffungskategorienControl einkaufskategorienControl1;
    }
}
