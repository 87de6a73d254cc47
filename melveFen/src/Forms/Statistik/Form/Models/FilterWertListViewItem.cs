using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Statistik.Form.Models;

/// <summary>
/// One value of a statistics filter as a row of the filter's list: its name and what more the list shows about it.
/// </summary>
public class FilterWertListViewItem
{
    public FilterWertListViewItem(FilterWertViewModel wert)
    {
        Wert = wert;
    }

    public FilterWertViewModel Wert { get; }

    /// <summary>The key by which the evaluation filters.</summary>
    public object Id => Wert.Id;

    [ListViewColumn("Name", FillsFreeSpace = true)]
    public string Name => Wert.Name;

    [ListViewColumn("Beschreibung")]
    public string? Beschreibung => Wert.Beschreibung;

    /// <summary>The user checked the value in a list filter: the filter keeps (or leaves out) the checked values.</summary>
    public bool Ausgewaehlt { get; set; }
}
