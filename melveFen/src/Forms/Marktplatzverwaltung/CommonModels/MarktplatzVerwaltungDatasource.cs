using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Forms.Amazon.AmazonGutschriften;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Einzustellend;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Laufend;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.NichtLaufend;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Vorlagen;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Geschlossen;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Offen;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;

namespace melveFen.Forms.Marktplatzverwaltung.CommonModels
{
    /// <summary>
    /// The data source of the marketplace window (<c>MarktplatzVerwaltungForm</c>): one list data source for each list
    /// of the tree. The lists start suspended; the window suspends all of them when a node is chosen and resumes the
    /// chosen one. It holds the lists whose data sources are in the build (see README).
    /// </summary>
    [HasSettings("Marktplatzverwaltung")]
    public class MarktplatzVerwaltungDatasource
    {
        public MarktplatzVerwaltungDatasource()
        {
            AmazonAbrechnungsdaten = new AmazonAbrechnungsdatenDatasource();
            AmazonAbgleichAngebote = new AmazonAbgleichAngeboteDataSource();
            AmazonAbgleichBestellungen = new AmazonAbgleichBestellungenDatasource();
            AmazonBestellverwaltung = new AmazonBestellverwaltungDatasource();
            AmazonMultiChannelAuftraege = new AmazonMultiChannelAuftraegeDatasource();
            AmazonAufzuschaltendeAngebote = new AmazonAufzuschaltendeAngeboteDataSource();
            AmazonAngebotsverwaltung = new AmazonAngebotsverwaltungDataSource();
            AmazonGutschriften = new AmazonGutschriftenDataSource();
            // The fulfilment network's lists: the returns of orders Amazon shipped (AFN) and of those the merchant shipped (MFN).
            AmazonGutschriftenAFN = new AmazonGutschriftenDataSource { FulfillmentIdFilter = "AFN" };
            AmazonGutschriftenMFN = new AmazonGutschriftenDataSource { FulfillmentIdFilter = "MFN" };
            EbayKundenfeedback = new EbayKundenfeedbackDataSource();
            EbayLaufendeAngebote = new EbayLaufendeAngeboteDataSource();
            EbayMarketingAngebote = new EbayMarketingAngeboteDataSource();
            EbayEinzustellendeAngebote = new EbayEinzustellendeAngeboteDataSource();
            EbayNichtLaufendeAngebote = new EbayNichtLaufendeAngeboteDataSource();
            EbayZuAktualisierendeAngebote = new EbayZuAktualisierendeAngebotListeDatasource();
            EbayAngebotsvorlagen = new EbayAngebotsvorlagenDataSource();
            EbayPreisvorschlaege = new EbayPreisvorschlaegeDataSource();
            EbayKundenanfragen = new EbayKundenanfragenDataSource();
            EbayOffeneBestellungen = new EbayBestellungslisteOffenDatasource();
            EbayAbgeschlosseneBestellungen = new EbayAbgeschlosseneBestellungenDataSource();
        }

        [IsSetting("AmazonAbrechnungsdaten")]
        public AmazonAbrechnungsdatenDatasource AmazonAbrechnungsdaten { get; }

        [IsSetting("AmazonAbgleichAngebote")]
        public AmazonAbgleichAngeboteDataSource AmazonAbgleichAngebote { get; }

        [IsSetting("AmazonAbgleichBestellungen")]
        public AmazonAbgleichBestellungenDatasource AmazonAbgleichBestellungen { get; }

        [IsSetting("AmazonBestellverwaltung")]
        public AmazonBestellverwaltungDatasource AmazonBestellverwaltung { get; }

        [IsSetting("AmazonAufzuschaltendeAngebote")]
        public AmazonAufzuschaltendeAngeboteDataSource AmazonAufzuschaltendeAngebote { get; }

        [IsSetting("AmazonAngebotsverwaltung")]
        public AmazonAngebotsverwaltungDataSource AmazonAngebotsverwaltung { get; }

        [IsSetting("AmazonMultiChannelAuftraege")]
        public AmazonMultiChannelAuftraegeDatasource AmazonMultiChannelAuftraege { get; }

        [IsSetting("AmazonGutschriften")]
        public AmazonGutschriftenDataSource AmazonGutschriften { get; }

        [IsSetting("AmazonGutschriftenAFN")]
        public AmazonGutschriftenDataSource AmazonGutschriftenAFN { get; }

        [IsSetting("AmazonGutschriftenMFN")]
        public AmazonGutschriftenDataSource AmazonGutschriftenMFN { get; }

        [IsSetting("EbayKundenfeedback")]
        public EbayKundenfeedbackDataSource EbayKundenfeedback { get; }

        [IsSetting("EbayLaufendeAngebote")]
        internal EbayLaufendeAngeboteDataSource EbayLaufendeAngebote { get; }

        [IsSetting("EbayMarketingAngebote")]
        internal EbayMarketingAngeboteDataSource EbayMarketingAngebote { get; }

        [IsSetting("EbayEinzustellendeAngebote")]
        internal EbayEinzustellendeAngeboteDataSource EbayEinzustellendeAngebote { get; }

        [IsSetting("EbayNichtLaufendeAngebote")]
        internal EbayNichtLaufendeAngeboteDataSource EbayNichtLaufendeAngebote { get; }

        [IsSetting("EbayZuAktualisierendeAngebote")]
        public EbayZuAktualisierendeAngebotListeDatasource EbayZuAktualisierendeAngebote { get; }

        [IsSetting("EbayAngebotsvorlagen")]
        internal EbayAngebotsvorlagenDataSource EbayAngebotsvorlagen { get; }

        [IsSetting("EbayPreisvorschlaege")]
        public EbayPreisvorschlaegeDataSource EbayPreisvorschlaege { get; }

        [IsSetting("EbayKundenanfragen")]
        public EbayKundenanfragenDataSource EbayKundenanfragen { get; }

        [IsSetting("EbayOffeneBestellungen")]
        public EbayBestellungslisteOffenDatasource EbayOffeneBestellungen { get; }

        [IsSetting("EbayAbgeschlosseneBestellungen")]
        public EbayAbgeschlosseneBestellungenDataSource EbayAbgeschlosseneBestellungen { get; }

        private VcsLiteBeleguploadDatasource _amazonVcsLiteBeleguploadDatasource;

        /// <summary>
        /// The VCS-Lite upload queue, on a connection to the logged-in database made when the list is first used; the
        /// controller's print and upload actions run on the same connection.
        /// </summary>
        [IsSetting("AmazonVcsLiteBelegupload")]
        public VcsLiteBeleguploadDatasource AmazonVcsLiteBeleguploadDatasource =>
            _amazonVcsLiteBeleguploadDatasource ??= new VcsLiteBeleguploadDatasource(prireTec.DB.DatabaseConnection());

        private IduBeleguploadDatasource _amazonIduBeleguploadDatasource;

        /// <summary>
        /// The IDU upload queue, on a connection to the logged-in database made when the list is first used; the
        /// controller's print and upload actions run on the same connection.
        /// </summary>
        [IsSetting("AmazonIduBelegupload")]
        public IduBeleguploadDatasource AmazonIduBeleguploadDatasource =>
            _amazonIduBeleguploadDatasource ??= new IduBeleguploadDatasource(prireTec.DB.DatabaseConnection());

        private AmazonBuchungsdatenDatasource _amazonBuchungsdatenDatasource;

        /// <summary>
        /// The VCS and VCS Lite bookings lists, on a connection to the logged-in database made when they are first used;
        /// the controller's booking actions and corrections run on the same connection.
        /// </summary>
        [IsSetting("AmazonBuchungsdaten")]
        public AmazonBuchungsdatenDatasource AmazonBuchungsdatenDatasource =>
            _amazonBuchungsdatenDatasource ??= new AmazonBuchungsdatenDatasource(prireTec.DB.DatabaseConnection());

        private ScxVerwaltungDatasource _scxDatasource;

        /// <summary>
        /// The further channels' lists, on a connection to the logged-in database made when they are first used; the
        /// controller's further channels' actions and the platform reconcile run on the same connection.
        /// </summary>
        [IsSetting("Scx")]
        public ScxVerwaltungDatasource ScxDatasource =>
            _scxDatasource ??= new ScxVerwaltungDatasource(prireTec.DB.DatabaseConnection());

        private OnlineshopDataSource _onlineshopDatasource;

        /// <summary>
        /// The shops' lists (the first commit's <see cref="OnlineshopDataSource"/>: faulty orders and new customers), on
        /// the connection it makes when they are first used; the controller's shop actions run on the same connection.
        /// </summary>
        [IsSetting("Onlineshop")]
        public OnlineshopDataSource OnlineshopDatasource => _onlineshopDatasource ??= new OnlineshopDataSource();

        internal OnlineshopFehlerhafteBestellungenDataSource OnlineShopFehlerhafteBestellungen => OnlineshopDatasource.OnlineShopFehlerhafteBestellungen;

        internal OnlineshopKundenDataSource OnlineshopKunden => OnlineshopDatasource.OnlineshopKunden;

        /// <summary>Reloads the lists; a suspended list drops the request, so only the shown one loads (a list not yet used has nothing to reload).</summary>
        public void Refresh()
        {
            AmazonAbrechnungsdaten.Refresh();
            AmazonAbgleichAngebote.Refresh();
            AmazonAbgleichBestellungen.Refresh();
            AmazonBestellverwaltung.Refresh();
            AmazonMultiChannelAuftraege.Refresh();
            AmazonAufzuschaltendeAngebote.Refresh();
            AmazonAngebotsverwaltung.Refresh();
            EbayKundenfeedback.Refresh();
            EbayLaufendeAngebote.Refresh();
            EbayMarketingAngebote.Refresh();
            EbayEinzustellendeAngebote.Refresh();
            EbayNichtLaufendeAngebote.Refresh();
            EbayZuAktualisierendeAngebote.Refresh();
            EbayAngebotsvorlagen.Refresh();
            EbayPreisvorschlaege.Refresh();
            EbayKundenanfragen.Refresh();
            EbayOffeneBestellungen.Refresh();
            EbayAbgeschlosseneBestellungen.Refresh();
            _amazonVcsLiteBeleguploadDatasource?.Refresh();
            _amazonIduBeleguploadDatasource?.Refresh();
            _amazonBuchungsdatenDatasource?.Refresh();
            _scxDatasource?.Refresh();
            _onlineshopDatasource?.OnlineShopFehlerhafteBestellungen.Refresh();
            _onlineshopDatasource?.OnlineshopKunden.Refresh();
        }

        /// <summary>
        /// Resumes the custom list of the id. The window creates no custom list (no line adds one to its custom lists), so
        /// no id names one here and nothing resumes, as the other areas' data sources do for an unknown id.
        /// </summary>
        public void ResumeCustom(string id)
        {
        }

        /// <summary>Suspends every list, so only the one resumed next loads.</summary>
        public void Suspend()
        {
            AmazonAbrechnungsdaten.Suspend();
            AmazonAbgleichAngebote.Suspend();
            AmazonAbgleichBestellungen.Suspend();
            AmazonBestellverwaltung.Suspend();
            AmazonMultiChannelAuftraege.Suspend();
            AmazonAufzuschaltendeAngebote.Suspend();
            AmazonAngebotsverwaltung.Suspend();
            EbayKundenfeedback.Suspend();
            EbayLaufendeAngebote.Suspend();
            EbayMarketingAngebote.Suspend();
            EbayEinzustellendeAngebote.Suspend();
            EbayNichtLaufendeAngebote.Suspend();
            EbayZuAktualisierendeAngebote.Suspend();
            EbayAngebotsvorlagen.Suspend();
            EbayPreisvorschlaege.Suspend();
            EbayKundenanfragen.Suspend();
            EbayOffeneBestellungen.Suspend();
            EbayAbgeschlosseneBestellungen.Suspend();
            _amazonVcsLiteBeleguploadDatasource?.Suspend();
            _amazonIduBeleguploadDatasource?.Suspend();
            _amazonBuchungsdatenDatasource?.Suspend();
            _scxDatasource?.Suspend();
            _onlineshopDatasource?.OnlineShopFehlerhafteBestellungen.Suspend();
            _onlineshopDatasource?.OnlineshopKunden.Suspend();
        }
    }
}
