/*
 * Internal controller contract that holds the Merkmal value selector's nullable view model and
 * view.
 */
namespace melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector
{
    internal interface IMerkmalWerteSelectorController
    {
        IMerkmalWerteSelectorViewModel? ViewModel { get; set; }
        IMerkmalWerteSelectorView? View { get; set; }
    }
}
