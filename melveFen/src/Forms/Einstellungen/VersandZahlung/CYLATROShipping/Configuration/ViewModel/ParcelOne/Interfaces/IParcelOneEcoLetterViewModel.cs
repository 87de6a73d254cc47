/*
 * EcoLetter options. SmallAndLight comes from the Eco shared interface, and this adds hub and
 * country confirmation, package elimination, Grossbrief and Warensendung flags.
 */
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneEcoLetterViewModel : IParcelOneEcoSharedViewModel, INotifyPropertyChanged
{
    bool HubConfirmation { get; set; }
    bool CountryConfirmation { get; set; }
    bool PackageElimination { get; set; }
    bool Grossbrief { get; set; }
    bool Warensendung { get; set; }
}
