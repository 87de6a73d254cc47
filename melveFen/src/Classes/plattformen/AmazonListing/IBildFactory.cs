/*
 * Creates an IBild from an image key.
 */
using prireTec.classes.Models.Bilder;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IBildFactory
    {
        IBild Create(int bildKey);
    }
}
