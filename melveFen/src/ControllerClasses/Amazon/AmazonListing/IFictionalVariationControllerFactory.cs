/*
 * Creates an IFictionalVariationController from its user control view, an IJallaZa Artikel, and
 * the first user input form.
 */
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IFictionalVariationControllerFactory
    {
        IFictionalVariationController CreateWith(IFictionalVariationUserControl view, IJallaZa artikel, IAmazonListingFirstUserinputForm firstUserinputForm);
    }
}
