/*
 * Letter settings that the BasicLetter and PlusLetter interfaces inherit: a certified flag plus a
 * LetterInsuranceType value from ParcelOneLetterInsuranceTypes.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneCertifiedViewModel : INotifyPropertyChanged
{
    bool Certified { get; set; }
    ParcelOneLetterInsuranceTypes LetterInsuranceType { get; set; }
}
