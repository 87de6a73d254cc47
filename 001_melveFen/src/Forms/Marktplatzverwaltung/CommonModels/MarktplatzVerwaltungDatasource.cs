using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;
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

        /// <summary>Reloads the lists; a suspended list drops the request, so only the shown one loads.</summary>
        public void Refresh()
        {
            AmazonAbrechnungsdaten.Refresh();
            EbayKundenfeedback.Refresh();
        }

        /// <summary>Suspends every list, so only the one resumed next loads.</summary>
        public void Suspend()
        {
            AmazonAbrechnungsdaten.Suspend();
            EbayKundenfeedback.Suspend();
        }
    }
}
