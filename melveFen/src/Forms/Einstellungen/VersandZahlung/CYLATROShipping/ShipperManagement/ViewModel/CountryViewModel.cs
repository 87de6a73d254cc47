namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// A country that a sender address can lie in (tLand): its ISO code is stored, its name is shown.
/// </summary>
public class CountryViewModel
{
    public CountryViewModel(string iso, string name)
    {
        Iso = iso;
        Name = name;
    }

    public string Iso { get; }

    public string Name { get; }

    public override string ToString() => Name;
}
