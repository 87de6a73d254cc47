/*
 * Wires the Einkaufsverwaltung window to its data source. CreateForm builds the form, hands it the
 * custom query overviews of the Einkauf area, and attaches a controller to each list control. The
 * five fixed list controls get their data sources from properties of DataSource. Each custom list
 * view instead gets data sources requested from DataSource by the overview's Id and, for its first
 * source, the overview's SQL text. Because CreateForm dereferences DataSource without a null
 * check, DataSource must exist before the form is created.
 */
using System.Windows.Forms;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Forms;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Forms;
using CYLATRO.Mvvm;
using prireTec.Attributes;
using log4net;

namespace melveFen.Forms.Einkaufsverwaltung
{
    /// <summary>
    /// MVVM-Wrapper für die Einkaufsverwaltung.
    /// </summary>
    public class Einkaufsverwaltung :
        VerwaltungBase<EinkaufsverwaltungForm, EinkaufsverwaltungDataSource>
    {
        /// <summary>
        /// Holds the same text as SerializationIdentifier below, but that property returns its own
        /// literal, so changing one does not change the other.
        /// </summary>
        public const string UniqueName = "Einkaufsverwaltung_1_5";

        private readonly ILog logger;

        public Einkaufsverwaltung()
        {
            // One logger is shared by all Lieferanten-, Bestellungs-, Einkaufs- and Preisanfragen
            // controllers built in CreateForm; the Eingangsrechnungsliste controllers receive
            // none.
            logger = LogManager.GetLogger(typeof(Einkaufsverwaltung));
        }

        /// <summary>
        /// Der Einstiegspunkt für Jenkins! Der Startpunkt für die Vollbildverwaltung muss zwingend diesen Namen haben!
        /// </summary>
        [JetBrains.Annotations.UsedImplicitly]
        [TesterVisible]
        public static void Run()
        {
            // The view model is disposed as soon as RunTester returns, even if it throws.
            using (var viewModel = new Einkaufsverwaltung())
            {
                viewModel.RunTester();
            }
        }

        /// <inheritdoc/>
        public override void RefreshView()
        {
            // With no data source yet, refreshing does nothing instead of throwing.
            DataSource?.Refresh();
        }

        /// <inheritdoc/>
        protected override EinkaufsverwaltungForm CreateForm()
        {
            var form = new EinkaufsverwaltungForm
            {
                WindowState = FormWindowState.Normal
            };

            // The custom overviews are passed to the form here, before the loop at the end of this
            // method reads form.CustomListViews.
            form.InitializeCustomListViews(
                CustomQueryOverviewRepository.GetCustomQueryOverviewsByBereich(
                    CustomQueryOverviewBereich.Einkauf));

            // Controller objects are created and discarded; this class keeps no reference to any
            // of them.
            new LieferantenlisteController(
                form.LieferantenlisteControl,
                logger,
                DataSource.LieferantLieferantenliste,
                DataSource.LieferantBestellungsliste);

            new BestellungslisteController(
                form.BestellungslisteControl,
                logger,
                DataSource.BestellungBestellungsliste,
                DataSource.BestellungPositionsliste);

            new EinkaufslisteController(
                form.EinkaufslisteControl,
                logger,
                DataSource.Einkaufsliste);

            new PreisanfragenlisteController(
                form.PreisanfragenlisteControl,
                logger,
                DataSource.Preisanfragenliste,
                DataSource.PreisanfragePositionslisteDataSource);

            // Unlike the other controllers, this one takes no logger and three data sources: the
            // Eingangsrechnung list, its positions and its Bestellung list.
            new EingangsrechnungslisteController(
                form.EingangsrechnungsListeControl,
                DataSource.EingangsrechnungListeDataSource,
                DataSource.EingangsrechnungPosListeDataSource,
                DataSource.EingangsrechnungBestellunglisteDataSource);

            foreach (var internalListView in form.CustomListViews)
            {
                // The overview Id acts as the uniqueName key for every data source requested for
                // this view, so two views with the same Id would request the same key.
                var uniqueName = internalListView.Overview.Id;
                var sqlText = internalListView.Overview.SqlText;

                // The type pattern chooses the controller from the control's runtime type; a
                // control of any type not listed matches no case and gets no controller.
                switch (internalListView.Control)
                {
                    // Lieferantenliste
                    case LieferantenlisteControl lieferantenlisteControl:
                        // Only the first request receives sqlText; any further source for the same
                        // view is requested with uniqueName alone, and this split holds in every
                        // case below.
                        new LieferantenlisteController(
                            lieferantenlisteControl,
                            logger,
                            DataSource.RequestLieferantenlisteDataSource(
                                uniqueName,
                                sqlText),
                            DataSource.RequestLieferantBestellungslisteDataSource(
                                uniqueName));
                        break;

                    // Bestellungsliste
                    case BestellungslisteControl bestellungslisteControl:
                        new BestellungslisteController(
                            bestellungslisteControl,
                            logger,
                            DataSource.RequestBestellungBestellungslisteDataSource(
                                uniqueName,
                                sqlText),
                            DataSource.RequestBestellungPositionslisteDataSource(uniqueName));
                        break;

                    // Einkaufsliste
                    case EinkaufslisteControl einkaufslisteControl:
                        // Einkaufsliste views need only one data source, so only one request is
                        // made.
                        new EinkaufslisteController(
                            einkaufslisteControl,
                            logger,
                            DataSource.RequestEinkaufslisteDataSource(
                                uniqueName,
                                sqlText));
                        break;

                    // Preisanfragenliste
                    case PreisanfragenlisteControl preisanfragenlisteControl:
                        new PreisanfragenlisteController(
                            preisanfragenlisteControl,
                            logger,
                            DataSource.RequestPreisanfragelisteDataSource(
                                uniqueName,
                                sqlText),
                            DataSource.RequestPreisanfragePositionslisteDataSource(uniqueName));
                        break;

                    // Eingangsrechnungsliste
                    case EingangsrechnungsListeControl eingangsrechnungsListeControl:
                        // The three requests mirror the three fixed Eingangsrechnung sources
                        // passed above, keyed by uniqueName instead of taken from DataSource
                        // properties.
                        new EingangsrechnungslisteController(
                            eingangsrechnungsListeControl,
                            DataSource.RequestEingangsrechnungListeDataSource(
                                uniqueName, sqlText),
                            DataSource.RequestEingangsrechnungPoslisteDataSource(
                                uniqueName),
                            DataSource.RequestEingangsrechnungBestellunglisteDataSource(
                                uniqueName));
                        break;
                }
            }

            return form;
        }

        /// <summary>
        /// Identifier under which this management view is serialized; it equals UniqueName by
        /// value.
        /// </summary>
        protected override string SerializationIdentifier => @"Einkaufsverwaltung_1_5";
    }
}
