/*
 * Basic product options. They combine the inherited ReturnLabelEnabled and Express switches with
 * best choice, transport insurance and package elimination, and they raise change notification.
 */
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneBasicViewModel : IParcelOneReturnViewModel, IParcelOneExpressViewModel, INotifyPropertyChanged
{
    bool BestChoice { get; set; }
    bool TransportInsurance { get; set; }
    bool PackageElimination { get; set; }
}
