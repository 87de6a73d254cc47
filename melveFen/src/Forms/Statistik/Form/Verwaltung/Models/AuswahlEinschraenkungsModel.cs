using CYLATRO.Statistik.Oeffentlich.Models;

namespace melveFen.Forms.Statistik.Form.Verwaltung.Models;

/// <summary>
/// An entry of the settings' limit box: all rows, or the top or bottom ones, with its text.
/// </summary>
public class AuswahlEinschraenkungsModel
{
    public AuswahlEinschraenkungsModel(SortierungsTyp auswahlTyp, string name)
    {
        AuswahlTyp = auswahlTyp;
        Name = name;
    }

    public SortierungsTyp AuswahlTyp { get; }

    public string Name { get; }
}
