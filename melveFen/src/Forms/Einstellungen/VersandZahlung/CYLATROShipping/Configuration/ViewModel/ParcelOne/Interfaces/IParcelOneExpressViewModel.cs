/*
 * Holds the Express flag, which the Basic, Eco and Plus option interfaces all inherit.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;

public interface IParcelOneExpressViewModel
{
    bool Express { get; set; }
}
