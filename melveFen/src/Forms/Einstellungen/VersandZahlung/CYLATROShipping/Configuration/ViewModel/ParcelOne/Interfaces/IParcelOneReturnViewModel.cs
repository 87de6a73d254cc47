/*
 * Holds the ReturnLabelEnabled flag, which the Basic, Eco and Plus option interfaces all inherit.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneReturnViewModel
{
    bool ReturnLabelEnabled { get; set; }
}
