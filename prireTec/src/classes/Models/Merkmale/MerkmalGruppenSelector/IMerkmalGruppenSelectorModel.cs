using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;

namespace prireTec.classes.Models.Merkmale.MerkmalGruppenSelector
{
    /// <summary>
    /// Das Merkmal, dessen Merkmalgruppen gewählt werden; über seinen Schlüssel nehmen die Gruppen es auf.
    /// </summary>
    public interface IMerkmalGruppenSelectorModel : IMerkmalWerteSelectorModel
    {
    }
}
