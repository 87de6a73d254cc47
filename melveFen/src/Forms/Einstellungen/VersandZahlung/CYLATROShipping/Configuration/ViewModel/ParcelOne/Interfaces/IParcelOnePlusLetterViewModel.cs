/*
 * PlusLetter options: the inherited certified and letter-insurance settings plus hub confirmation
 * and package elimination.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOnePlusLetterViewModel : IParcelOneCertifiedViewModel
{
    bool HubConfirmation { get; set; }
    bool PackageElimination { get; set; }
}
