using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Preisanfragenliste;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models
{
    /// <summary>
    /// Datenquelle fuer die Preisanfrageliste. Holt die Preisanfragen ueber ein Repository,
    /// mappt sie auf <see cref="PreisanfrageViewModel"/> und stellt sie dem ListView bereit.
    /// </summary>
    public class PreisanfragelisteDataSource : CustomListViewDataSourceBase<PreisanfrageViewModel, PreisanfrageFilter>
    {
        /// <summary>
        /// Each data source creates its own repository instance, and every GetDataInternal call
        /// queries through it using the current Filter.
        /// </summary>
        private readonly PreisanfrageRespository _repository = new PreisanfrageRespository();

        /// <summary>
        /// The data source starts with an empty default filter; the list controls the filter
        /// through the base class.
        /// </summary>
        public PreisanfragelisteDataSource()
            : base(new PreisanfrageFilter())
        {
        }

        /// <summary>
        /// Projection is deferred, so a view model is built for each row only when the list
        /// enumerates the result, and again on every enumeration.
        /// </summary>
        protected override IEnumerable<PreisanfrageViewModel> GetDataInternal()
        {
            return _repository.FindAll(Filter)
                .Select(preisanfrage => new PreisanfrageViewModel(preisanfrage));
        }
    }
}
