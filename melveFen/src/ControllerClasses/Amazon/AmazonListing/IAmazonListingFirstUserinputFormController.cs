/*
 * Runs the first user input form for one IAmazonGroup and IJallaZa Artikel, returning the
 * DialogResult.
 */
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IAmazonListingFirstUserinputFormController
    {
        DialogResult RunFor(IAmazonGroup amazonGroup, IJallaZa artikel);
    }
}
