/*
 * Options for the BasicZ product: only transport insurance and package elimination, with change
 * notification for the bound view.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneBasicZViewModel: INotifyPropertyChanged
{
    bool TransportInsurance { get; set; }
    bool PackageElimination { get; set; }
}
