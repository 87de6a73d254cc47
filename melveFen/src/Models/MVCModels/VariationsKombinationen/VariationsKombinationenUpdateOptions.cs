/*
 * Holds four settings for updating variation combinations: the article-name suffix length, how
 * article numbers are created, the preview update options and the image options. All are set once
 * in the constructor and can only be read afterwards, so an instance can be passed on without
 * being changed. Two of the option types are nested in VariationsKombinationenBuilder.
 */
using prireTec.classes.Models.Artikeldetails.Variationen;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// Options
    /// </summary>
    internal class VariationsKombinationenUpdateOptions
    {
        /// <summary>
        /// Readonly fields, so the values cannot change after construction.
        /// </summary>
        private readonly int _artikelNameSuffixLength;
        private readonly VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp _artikelNummerErstellungsTyp;
        private readonly VariationsKombinationPreviewUpdateOptions _updateOptions;
        private readonly VariationsKombinationenBuilder.BilderOptions _bilderOptions;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="artikelNameSuffixLength">The artikelNameSuffixLength.</param>
        /// <param name="artikelNummerErstellungsTyp">The artikelNummerErstellungsTyp.</param>
        /// <param name="updateOptions">The updateOptions.</param>
        /// <param name="bilderOptions">The bilderOptions.</param>
        internal VariationsKombinationenUpdateOptions(int artikelNameSuffixLength, VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp artikelNummerErstellungsTyp, VariationsKombinationPreviewUpdateOptions updateOptions, VariationsKombinationenBuilder.BilderOptions bilderOptions)
        {
            // The arguments are stored as given with no checks; null option objects or a negative
            // length are kept unchanged.
            _artikelNameSuffixLength = artikelNameSuffixLength;
            _artikelNummerErstellungsTyp = artikelNummerErstellungsTyp;
            _updateOptions = updateOptions;
            _bilderOptions = bilderOptions;
        }

        /// <summary>
        /// Gets ArtikelNameSuffixLength.
        /// </summary>
        internal int ArtikelNameSuffixLength
        {
            get
            {
                // Returns the length exactly as passed to the constructor.
                return _artikelNameSuffixLength;
            }
        }

        /// <summary>
        /// Gets ArtikelNummerErstellungsTyp.
        /// </summary>
        internal VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp ArtikelNummerErstellungsTyp
        {
            get
            {
                return _artikelNummerErstellungsTyp;
            }
        }

        /// <summary>
        /// Gets UpdateOptions.
        /// </summary>
        internal VariationsKombinationPreviewUpdateOptions UpdateOptions
        {
            get
            {
                // Returns the same object reference that was passed in, not a copy.
                return _updateOptions;
            }
        }

        /// <summary>
        /// Gets BilderOptions.
        /// </summary>
        internal VariationsKombinationenBuilder.BilderOptions BilderOptions
        {
            get
            {
                return _bilderOptions;
            }
        }
    }
}
