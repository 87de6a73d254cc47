/*
 * Ties the group selector view and its view model to a base controller typed on the selector model
 * interface.
 */
using melveFen.ControllerClasses.MVCController;
using prireTec.classes.Models.Merkmale.MerkmalGruppenSelector;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector;

/// <summary>
/// Both constructor arguments go straight to the base controller, and the class adds no members.
/// </summary>
public class MerkmalGruppenSelectorControllerBase(
    MerkmalGruppenSelectorViewWithViewModel viewWithViewModel,
    MerkmalGruppenSelectorViewModel viewModel)
    : ViewModelControllerBase<MerkmalGruppenSelectorViewModel, IMerkmalGruppenSelectorModel>(viewWithViewModel,
        viewModel);
