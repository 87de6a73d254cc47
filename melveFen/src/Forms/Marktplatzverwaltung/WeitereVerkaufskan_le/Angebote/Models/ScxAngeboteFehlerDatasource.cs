/*
 * Supplies offer error rows to a list view through a repository on the given connection, passing
 * its own Filter to both the count and the row query. Any property change on that filter raises
 * DataChanged with empty event args, so a listening view knows to query again.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Linq;
using melveFen.Classes.ListView;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;

[HasSettings("ScxAngeboteFehler")]
public class ScxAngeboteFehlerDatasource : IListViewDataSource<ScxAngeboteFehlerViewModel>
{
    private readonly ScxAngeboteFehlerRepository _scxAngeboteFehlerRepository;

    public ScxAngeboteFehlerFilter Filter { get; } = new();

    public ScxAngeboteFehlerDatasource(IDatabaseConnection connection)
    {
        _scxAngeboteFehlerRepository = new ScxAngeboteFehlerRepository(connection);

        // Subscribed in the constructor, so filter edits signal listeners from the moment the
        // source exists.
        Filter.PropertyChanged += (sender, args) =>
        {
            RaiseDataChanged();
        };
    }

    public event EventHandler<EventArgs> DataChanged;

    private void OnDataChanged(EventArgs args)
    {
        // With no subscribers the event is null, and the null-conditional call makes raising a
        // no-op.
        DataChanged?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    public int GetCount()
    {
        return _scxAngeboteFehlerRepository.Count(Filter);
    }

    /// <summary>
    /// Select is deferred, so each enumeration wraps the repository results anew in view models.
    /// </summary>
    public IEnumerable<ScxAngeboteFehlerViewModel> GetData()
    {
        return _scxAngeboteFehlerRepository.FindAll(Filter)
            .Select(item => new ScxAngeboteFehlerViewModel(item));
    }
}
