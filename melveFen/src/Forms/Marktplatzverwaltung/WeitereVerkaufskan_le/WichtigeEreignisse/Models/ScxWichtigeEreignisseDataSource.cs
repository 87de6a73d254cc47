using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;

/// <summary>
/// The further channels' events list's data (in no file; written from the events control's uses): the events,
/// narrowed by the filter its filter bar binds.
/// </summary>
public class ScxWichtigeEreignisseDataSource : ListViewDataSourceBase<ScxWichtigeEreignisseViewModel, ScxWichtigeEreignisseFilter>
{
    private readonly ScxWichtigeEreignisseRepository _repository;

    public ScxWichtigeEreignisseDataSource(IDatabaseConnection connection) : base(new ScxWichtigeEreignisseFilter(connection))
    {
        _repository = new ScxWichtigeEreignisseRepository(connection);
    }

    protected override IEnumerable<ScxWichtigeEreignisseViewModel> GetDataInternal()
    {
        return _repository.FindAll(Filter).Select(item => new ScxWichtigeEreignisseViewModel(item)).ToList();
    }

    protected override string GetPropertyName(IListViewColumn column)
    {
        return ScxWichtigeEreignisseViewModel.GetPropertyName(column);
    }
}
