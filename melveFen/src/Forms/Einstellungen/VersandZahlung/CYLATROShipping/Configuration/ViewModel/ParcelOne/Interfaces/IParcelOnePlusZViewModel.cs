/*
 * Options for the PlusZ product: package elimination, transport insurance and bulky goods, without
 * the return, express or best choice switches.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOnePlusZViewModel: INotifyPropertyChanged
{
    bool PackageElimination { get; set; }
    bool TransportInsurance { get; set; }
    bool BulkyGoods { get; set; }
}
