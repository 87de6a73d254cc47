/*
 * Runs a listing for an Artikel key, either with a new group, with a predefined IAmazonGroup, or
 * without GUI.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing {
    public interface IAmazonListingExecuter
    {
        int Execute(int kArtikel);
        int ExecuteWithPredefinedAmazonGroup(int kArtikel, IAmazonGroup amazonGroup);
        void ExecuteWithoutGui(int kArtikel);
    }
}
