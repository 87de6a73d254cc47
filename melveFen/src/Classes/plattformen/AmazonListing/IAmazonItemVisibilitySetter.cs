namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Hides items of a group.
    /// </summary>
    public interface IAmazonItemVisibilitySetter
    {
        /// <summary>
        /// Setzt Items Unsichtbar welche nicht übermittelt werden dürfen.
        /// Einzeln verfügbare Option: Nicht übermittlungsfähige Items unsichtbar machen
        /// Siehe wh_amazon bzw. hideUnusedProducts
        /// </summary>
        void SetVisibilityOfItems(IAmazonGroup amazonGroup);
    }
}
