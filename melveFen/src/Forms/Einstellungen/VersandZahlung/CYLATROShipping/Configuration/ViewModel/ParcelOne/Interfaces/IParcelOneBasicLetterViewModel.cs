/*
 * Option flags for the BasicLetter product. It inherits Certified and LetterInsuranceType from the
 * certified-letter interface and adds hub confirmation, best choice, country confirmation and
 * package elimination.
 */
#region Using Directives

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneBasicLetterViewModel : IParcelOneCertifiedViewModel
{
    bool HubConfirmation { get; set; }
    bool BestChoice { get; set; }
    bool CountryConfirmation { get; set; }
    bool PackageElimination { get; set; }
}
