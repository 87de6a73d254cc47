/*
 * Supplies the supplier list's rows. The base class holds a LieferantFilter, and GetDataInternal
 * queries the repository with that filter, wrapping each result in a LieferantViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Lieferantenliste;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;

public class LieferantenlisteDataSource : CustomListViewDataSourceBase<LieferantViewModel, LieferantFilter>
{
    #region Fields

    private readonly LieferantRepository _repository = new();

    #endregion

    #region Constructors

    /// <summary>
    /// Each data source creates its own fresh filter, so filter state is not shared between
    /// instances.
    /// </summary>
    public LieferantenlisteDataSource() : base(new LieferantFilter())
    { }

    #endregion

    #region Methods

    #region CustomListViewDataSourceBase<LieferantViewModel,LieferantFilter> Members

    protected override IEnumerable<LieferantViewModel> GetDataInternal()
    {
        // The repository gets the current Filter on every call. The wrapping into view models is
        // deferred until the result is enumerated.
        return _repository.FindAll(Filter)
                          .Select(lieferant => new LieferantViewModel(lieferant));
    }

    #endregion

    #endregion
}
