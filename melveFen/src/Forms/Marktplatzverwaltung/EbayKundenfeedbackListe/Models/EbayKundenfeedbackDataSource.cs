/*
 * Supplies the list view with eBay customer feedback rows. The base class keeps the filter created
 * in the constructor, and GetDataInternal passes it to the repository and wraps each returned
 * record in a view model.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models
{
    public class EbayKundenfeedbackDataSource : CustomListViewDataSourceBase<EbayKundenfeedbackViewmodel, EbayKundenfeedbackFilter>
    {
        private readonly EbayKundenfeedbackRepository _repository = new EbayKundenfeedbackRepository();

        internal EbayKundenfeedbackDataSource()
            : base(new EbayKundenfeedbackFilter())
        {
        }

        protected override IEnumerable<EbayKundenfeedbackViewmodel> GetDataInternal()
        {
            // Enumerable.Select is deferred, so view models are built only when the caller
            // enumerates the result.
            return _repository.FindAll(Filter).Select((EbayKundenfeedbackBase ebayAngebot) => new EbayKundenfeedbackViewmodel(ebayAngebot));
        }
    }
}
