/*
 * Lets a controller validate its view model and return success as a bool.
 */
namespace melveFen.ControllerClasses.MVCController.Interfaces;

public interface IHasViewModelValidation
{
    bool ValidateViewModel();
}
