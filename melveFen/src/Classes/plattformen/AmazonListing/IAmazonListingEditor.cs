/*
 * Edits an IAmazonGroup for an Artikel, with or without GUI, returning dialog result and cancel
 * flag.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonListingEditor
    {
        AmazonListingEditorReturnValues EditAmazonGroup(IAmazonGroup amazonGroup, IJallaZa artikel,
            bool executeWithGui);
    }
}
