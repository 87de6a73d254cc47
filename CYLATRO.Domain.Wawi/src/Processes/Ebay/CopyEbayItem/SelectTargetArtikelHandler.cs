namespace CYLATRO.Domain.Wawi.Processes.Ebay.CopyEbayItem
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Processes.Ebay.CopyEbayItem;

    /// <summary>
    /// class SelectTargetArtikelHandler.
    /// </summary>
    internal class SelectTargetArtikelHandler : ISelectTargetArtikelHandler
    {
        /// <summary>
        /// The artikel key.
        /// </summary>
        private readonly ArtikelKey _artikelKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectTargetArtikelHandler"/> class.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        public SelectTargetArtikelHandler(ArtikelKey artikelKey)
        {
            // The key is fixed at construction, so every call of GetArtikelKey on one instance
            // names the same target article.
            _artikelKey = artikelKey;
        }

        /// <summary>
        /// Gets the artikel key.
        /// </summary>
        /// <returns>ArtikelKey.</returns>
        public ArtikelKey GetArtikelKey()
        {
            return _artikelKey;
        }
    }
}
