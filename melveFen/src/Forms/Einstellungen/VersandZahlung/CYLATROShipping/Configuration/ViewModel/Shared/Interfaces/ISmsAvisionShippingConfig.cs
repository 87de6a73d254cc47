/*
 * SMS notice setting: a switch, the sender phone and an IdentCode string. The sender phone has its
 * own validation method.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

using System.ComponentModel;

public interface ISmsAvisionShippingConfig : INotifyPropertyChanged
{
    string ValidateSenderPhone();
    bool UseSmsAvisio { get; set; }
    
    string SenderPhone { get; set; }
    
    string IdentCode { get; set; }
}
