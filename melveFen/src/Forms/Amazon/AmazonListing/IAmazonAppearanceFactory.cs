/*
 * Creates the AmazonAppearance variants for plain, combo box and tree view controls.
 */
namespace melveFen.Forms.Amazon.AmazonListing {
    public interface IAmazonAppearanceFactory {
        AmazonAppearance CreateAmazonAppearance();
        AmazonAppearance CreateAmazonComboboxAppearance();
        AmazonAppearance CreateAmazonTreeViewAppearance();
    }
}
