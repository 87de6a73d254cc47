/*
 * Plus product options, the widest parcel set. It has return label and express through
 * inheritance, plus best choice, package elimination, transport insurance, bulky goods and
 * selected bulk recipients.
 */
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOnePlusViewModel : IParcelOneReturnViewModel, IParcelOneExpressViewModel, INotifyPropertyChanged
{
    bool BestChoice { get; set; }
    bool PackageElimination { get; set; }
    bool TransportInsurance { get; set; }
    bool BulkyGoods { get; set; }
    bool SelectedBulkRecipients { get; set; }
}
