using CYLATRO.Statistik.Logik.Filter;

namespace melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;

/// <summary>
/// Eine Basisklasse für die AuswahlFilter, um sicher gehen zu können, dass die benötigten
/// Eigenschaften vorhanden sind.
/// </summary>
public interface IAuswahlFilter
{
    /// <summary>
    /// Der Typ des Filters
    /// </summary>
    public IStatistikfilter Typ { get; }

    /// <summary>
    /// Der Name des Filters
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Die Kategorie des Filters zur Gruppierung innerhalb der GUI `Statistik/Filter`
    /// </summary>
    public FilterGruppeTyp GruppeTyp { get; }
}
