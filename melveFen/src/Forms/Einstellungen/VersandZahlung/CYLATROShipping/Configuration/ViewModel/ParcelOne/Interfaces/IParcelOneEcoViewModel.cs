/*
 * Eco product options. The interface merges SmallAndLight, ReturnLabelEnabled and Express from
 * three small interfaces and adds best choice and package elimination.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneEcoViewModel : IParcelOneEcoSharedViewModel, IParcelOneReturnViewModel, IParcelOneExpressViewModel, INotifyPropertyChanged
{
    bool BestChoice { get; set; }
    bool PackageElimination { get; set; }
}
