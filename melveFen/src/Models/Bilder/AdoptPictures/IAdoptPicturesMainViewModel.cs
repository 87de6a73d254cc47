/*
 * Contract for a parent view model holding a settable list of picture-adoption sub view models.
 */
namespace melveFen.Models.Bilder.AdoptPictures
{
    using System.Collections.Generic;

    public interface IAdoptPicturesMainViewModel
    {
        IList<IAdoptPicturesViewModel> SubViewModels { get; set; }
    }
}
