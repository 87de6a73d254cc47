using CYLATRO.Domain.Base;

namespace melveFen.Forms.Statistik.Form.Verwaltung.Models;

/// <summary>
/// What the settings' tabs show: the general settings' choices and the filters of the chosen template's module.
/// </summary>
public class FilterControlerDatasource : NotificationObject
{
    private VerfuegbareVorlagenFilterList _filterGruppierungen;

    public AllgemeineEinstellungenDatasource AllgemeineEinstellungen { get; } = new AllgemeineEinstellungenDatasource();

    public VerfuegbareVorlagenFilterList FilterGruppierungen { get => _filterGruppierungen; set => Set(ref _filterGruppierungen, value); }
}
