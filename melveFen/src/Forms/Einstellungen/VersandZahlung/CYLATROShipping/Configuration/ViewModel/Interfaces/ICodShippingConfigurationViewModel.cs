/*
 * Contract for a view model holding a Cod amount distribution choice and a Cod reference string;
 * as an INotifyPropertyChanged, it lets bound views react to changes.
 */
using prireTec.classes.Models.Shipping.Enum.Shared;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
    public interface ICodShippingConfigurationViewModel
        : INotifyPropertyChanged
    {
        CodAmountDistributionType CodAmountDistributionType { get; set; }

        string CodReference { get; set; }
    }
}
