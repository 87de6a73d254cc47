/*
 * Options for the EcoZ product: SmallAndLight from the Eco shared interface plus package
 * elimination only.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneEcoZViewModel : IParcelOneEcoSharedViewModel, INotifyPropertyChanged
{
    bool PackageElimination { get; set; }
}
