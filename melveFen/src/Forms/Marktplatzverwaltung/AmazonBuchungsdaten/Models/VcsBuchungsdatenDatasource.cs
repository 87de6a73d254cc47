/*
 * Supplies the filtered booking-data rows for a list view. The base class holds a filter built on
 * the same connection, and GetDataInternal runs the repository query with that filter and wraps
 * each entity in a view model. Two child sources, one for position rows and one for their history,
 * share the connection and are exposed for the settings serializer.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

public class VcsBuchungsdatenDatasource(IDatabaseConnection connection)
    : ListViewDataSourceBase<VcsBuchungsdatenViewModel, VcsBuchungsdatenFilter>(new VcsBuchungsdatenFilter(connection))
{
    private readonly VcsBuchungsdatenRepository _repository = new(connection);

    protected override IEnumerable<VcsBuchungsdatenViewModel> GetDataInternal()
    {
        return _repository.FindAll(Filter).Select(item => new VcsBuchungsdatenViewModel(item));
    }

    /// <summary>
    /// Ignores Filter and builds a list from the result, so the caller gets every failed entry at
    /// once rather than a lazily projected sequence.
    /// </summary>
    public IList<VcsBuchungsdatenViewModel> GetAllFailedData()
    {
        return _repository.FindAllFailed().Select(item => new VcsBuchungsdatenViewModel(item)).ToList();
    }

    protected override string GetPropertyName(IListViewColumn column)
    {
        return VcsBuchungsdatenViewModel.GetPropertyName(column);
    }

    [IsSetting("VcsBuchungsdatenPositionenDatasource")]
    public VcsBuchungsdatenPositionenDatasource VcsBuchungsdatenPositionenDatasource { get; } =
        new(connection);

    [IsSetting("VcsBuchungsdatenPositionenHistoryDatasource")]
    public VcsBuchungsdatenPositionenHistoryDatasource VcsBuchungsdatenPositionenHistoryDatasource { get; } =
        new(connection);
}
