/*
 * Holds SmallAndLight, the one flag shared by the Eco, EcoLetter and EcoZ option interfaces.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneEcoSharedViewModel
{
    bool SmallAndLight { get; set; }
}
