/*
 * Builds and wires the procurement management window. CreateForm first loads the stored query
 * overviews for the Einkauf area into the form, then attaches controllers for the supplier, order,
 * purchase, price request and incoming invoice lists to the matching members of DataSource. It
 * then attaches a controller to each custom list view, using data sources requested by that
 * overview's id. RefreshView forwards to the data source, and Dispose cleans up the form before
 * base disposal. SerializationIdentifier reuses UniqueName, so UniqueName also serves as the
 * serialization key.
 */
using System.Linq;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste;
using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste;
using melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Forms;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using log4net;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste;
using melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Models;
using melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste;

namespace melveFen.Forms.Beschaffungsverwaltung;

public partial class Beschaffungsverwaltung : VerwaltungBase<BeschaffungsverwaltungForm, BeschaffungsverwaltungDataSource>
{
    public const string UniqueName = "Beschaffungsverwaltung";
    private readonly ILog _logger;

    public Beschaffungsverwaltung()
    {
        _logger = LogManager.GetLogger(typeof(Beschaffungsverwaltung));
    }

    [TesterVisible]
    public static void Run()
    {
        // The using declaration disposes the instance, and with it the form through Dispose, once
        // RunTester returns.
        using var tester = new Beschaffungsverwaltung();
        tester.RunTester();
    }

    public override void RefreshView()
    {
        // DataSource may be null here, so the refresh is skipped rather than throwing.
        DataSource?.Refresh();
    }

    protected override BeschaffungsverwaltungForm CreateForm()
    {
        var tmpForm = new BeschaffungsverwaltungForm
        {
            WindowState = System.Windows.Forms.FormWindowState.Normal
        };

        // This must run before the loop below, because the loop reads tmpForm.CustomListViews.
        tmpForm.InitializeCustomListViews(CustomQueryOverviewRepository.GetCustomQueryOverviewsByBereich(CustomQueryOverviewBereich.Einkauf));

        // The returned controller references are discarded; CreateForm reads DataSource without a
        // null check, so it must be set before the form is created.
        new LieferantenlisteController(tmpForm.LieferantenlisteControl, _logger, DataSource.LieferantLieferantenliste, DataSource.LieferantBestellungsliste);
        new BestellungslisteController(tmpForm.BestellungslisteControl, _logger, DataSource.BestellungBestellungsliste, DataSource.BestellungPositionsliste);
        new EinkaufslisteController(tmpForm.EinkaufslisteControl, _logger, DataSource.Einkaufsliste);
        new PreisanfragenlisteController(tmpForm.PreisanfragenlisteControl, _logger, DataSource.Preisanfragenliste, DataSource.PreisanfragePositionslisteDataSource);
        // Unlike the other four controllers, this one is constructed without the logger.
        new EingangsrechnungslisteController(tmpForm.EingangsrechnungsListeControl, DataSource.EingangsrechnungListeDataSource, DataSource.EingangsrechnungPosListeDataSource, DataSource.EingangsrechnungBestellunglisteDataSource);

        // create custom listviews after basic
        foreach (var customListViewInternal in tmpForm.CustomListViews)
        {
            // The id keys every data source requested for this view, while the SQL text goes only
            // to the main list's source, not to the detail sources.
            var idCustomQueryOverview = customListViewInternal.Overview.Id;
            var overviewSql = customListViewInternal.Overview.SqlText;
            // A control matching none of the five cases gets no controller and is left unwired.
            switch (customListViewInternal.Control)
            {
                case LieferantenlisteControl lcontrol:
                    new LieferantenlisteController(lcontrol, _logger, DataSource.RequestLieferantenlisteDataSource(idCustomQueryOverview, overviewSql), DataSource.RequestLieferantBestellungslisteDataSource(idCustomQueryOverview));
                    break;
                case BestellungslisteControl lcontrol:
                    new BestellungslisteController(lcontrol, _logger, DataSource.RequestBestellungBestellungslisteDataSource(idCustomQueryOverview, overviewSql), DataSource.RequestBestellungPositionslisteDataSource(idCustomQueryOverview));
                    break;
                case EinkaufslisteControl lcontrol:
                    new EinkaufslisteController(lcontrol, _logger, DataSource.RequestEinkaufslisteDataSource(idCustomQueryOverview, overviewSql));
                    break;
                case PreisanfragenlisteControl lcontrol:
                    new PreisanfragenlisteController(lcontrol, _logger, DataSource.RequestPreisanfragelisteDataSource(idCustomQueryOverview, overviewSql), DataSource.RequestPreisanfragePositionslisteDataSource(idCustomQueryOverview));
                    break;
                case EingangsrechnungsListeControl lcontrol:
                    new EingangsrechnungslisteController(lcontrol, DataSource.RequestEingangsrechnungListeDataSource(idCustomQueryOverview, overviewSql), DataSource.RequestEingangsrechnungPoslisteDataSource(idCustomQueryOverview), DataSource.RequestEingangsrechnungBestellunglisteDataSource(idCustomQueryOverview));
                    break;
            }
        }

        return tmpForm;
    }

    protected override void Dispose(bool disposing)
    {
        // Cleanup runs whatever the disposing flag is, and before base disposal, so Form must
        // still be set at that point.
        this.Form.Cleanup();
        base.Dispose(disposing);
    }

    protected override string SerializationIdentifier => UniqueName;
}
