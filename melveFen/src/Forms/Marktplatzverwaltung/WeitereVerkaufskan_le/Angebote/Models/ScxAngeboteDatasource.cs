/*
 * Feeds a list view with offer rows: the base class receives a fresh SCXAngeboteFilter, and rows
 * come from a repository on the given connection that is queried with that filter, each result
 * wrapped in a view model. Column names are mapped through the view model's static lookup.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using CYLATRO.Database;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;

public class SCXAngeboteDatasource : ListViewDataSourceBase<SCXAngeboteViewModel, SCXAngeboteFilter>
{
    private readonly SCXAngeboteRepository _scxAngeboteRepository;

    internal SCXAngeboteDatasource(IDatabaseConnection connection)
        : base(new SCXAngeboteFilter())
    {
        _scxAngeboteRepository = new SCXAngeboteRepository(connection);

        // The error source shares this connection, and its property carries the same settings key
        // as the error source's class attribute.
        ScxAngeboteFehlerDatasource = new ScxAngeboteFehlerDatasource(connection);
    }

    protected override IEnumerable<SCXAngeboteViewModel> GetDataInternal()
    {
        // Filter is the instance passed to the base constructor; Select is deferred, so view
        // models are built only as rows are enumerated.
        return _scxAngeboteRepository.FindAll(Filter)
            .Select((SCXAngeboteBase item) => new SCXAngeboteViewModel(item));
    }

    protected override string GetPropertyName(IListViewColumn column)
    {
        return SCXAngeboteViewModel.GetPropertyName(column);
    }

    [IsSetting("ScxAngeboteFehler")]
    public ScxAngeboteFehlerDatasource ScxAngeboteFehlerDatasource { get; set; }
}
