/*
 * Feeds the Amazon settlement-data list view. The base class gets a new filter at construction.
 * Each data request queries the repository with that filter and wraps every record in a view
 * model.
 */
using System.Collections.Generic;
using System.Linq;

using melveFen.Classes.ListView;

using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models
{
    using CYLATRO.Common.Forms.ListView.Common;

    public class AmazonAbrechnungsdatenDatasource : CustomListViewDataSourceBase<AmazonAbrechnungsdatenViewModel, AmazonAbrechnungsdatenFilter>
    {
        private readonly AmazonAbrechnungsdatenRepository _repository = new AmazonAbrechnungsdatenRepository();

        public AmazonAbrechnungsdatenDatasource()
            : base(new AmazonAbrechnungsdatenFilter())
        {
        }

        protected override IEnumerable<AmazonAbrechnungsdatenViewModel> GetDataInternal()
        {
            // The projection is lazy, so one view model is created per repository record only as
            // the caller enumerates the result.
            return _repository.FindAll(this.Filter).Select(amazonAbrechnung => new AmazonAbrechnungsdatenViewModel(amazonAbrechnung));
        }
    }
}
