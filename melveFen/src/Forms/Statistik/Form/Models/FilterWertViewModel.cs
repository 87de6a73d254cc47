using CYLATRO.Statistik.Logik.Filter;

namespace melveFen.Forms.Statistik.Form.Models;

/// <summary>
/// One value of a statistics filter as the filter lists show it: its key and its name.
/// </summary>
public class FilterWertViewModel
{
    public FilterWertViewModel(IStatistikFilterwert wert)
        : this(wert.Id, wert.DisplayValue)
    {
    }

    /// <param name="id">The key by which the evaluation filters.</param>
    /// <param name="name">The name to show.</param>
    /// <param name="beschreibung">What more the list shows about the value.</param>
    /// <param name="direktGewaehlt">False for a value that comes with another one the user chose (the children of a
    /// chosen parent article).</param>
    public FilterWertViewModel(object id, string name, string? beschreibung = null, bool direktGewaehlt = true)
    {
        Id = id;
        Name = name;
        Beschreibung = beschreibung;
        DirektGewaehlt = direktGewaehlt;
    }

    public object Id { get; }

    public string Name { get; }

    public string? Beschreibung { get; }

    public bool DirektGewaehlt { get; }
}
