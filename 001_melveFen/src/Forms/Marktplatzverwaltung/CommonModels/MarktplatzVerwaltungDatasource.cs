using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;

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
            EbayKundenfeedback = new EbayKundenfeedbackDataSource();
        }

        [IsSetting("AmazonAbrechnungsdaten")]
        public AmazonAbrechnungsdatenDatasource AmazonAbrechnungsdaten { get; }

        [IsSetting("EbayKundenfeedback")]
        public EbayKundenfeedbackDataSource EbayKundenfeedback { get; }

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

        /// <summary>Reloads the lists; a suspended list drops the request, so only the shown one loads (a list not yet used has nothing to reload).</summary>
        public void Refresh()
        {
            AmazonAbrechnungsdaten.Refresh();
            EbayKundenfeedback.Refresh();
            _amazonVcsLiteBeleguploadDatasource?.Refresh();
            _amazonIduBeleguploadDatasource?.Refresh();
        }

        /// <summary>Suspends every list, so only the one resumed next loads.</summary>
        public void Suspend()
        {
            AmazonAbrechnungsdaten.Suspend();
            EbayKundenfeedback.Suspend();
            _amazonVcsLiteBeleguploadDatasource?.Suspend();
            _amazonIduBeleguploadDatasource?.Suspend();
        }
    }
}
