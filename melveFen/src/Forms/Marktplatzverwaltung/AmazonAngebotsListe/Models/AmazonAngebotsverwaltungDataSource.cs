using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Models
{
    /// <summary>
    /// Supplies the Amazon offers list (in no file of the first commit; written as the window's other Amazon lists' data
    /// sources): the offers the repository reads with the current filter, each in its view model.
    /// </summary>
    public class AmazonAngebotsverwaltungDataSource : CustomListViewDataSourceBase<AmazonAngebotViewmodel, AmazonAngebotsFilter>
    {
        private readonly AmazonAngebotsRepository _amazonAngebotsRepository = new AmazonAngebotsRepository();

        internal AmazonAngebotsverwaltungDataSource() : base(new AmazonAngebotsFilter())
        {
        }

        protected override IEnumerable<AmazonAngebotViewmodel> GetDataInternal()
        {
            return _amazonAngebotsRepository
                .FindAll(Filter)
                .Select(amazonAngebot => new AmazonAngebotViewmodel(amazonAngebot));
        }
    }
}
