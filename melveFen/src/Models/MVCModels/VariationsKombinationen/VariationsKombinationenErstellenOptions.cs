/*
 * Bundles three settings fixed at construction: a suffix length for the article name, an
 * `ArtikelNummerErstellungsTyp` and a `BilderOptions` value, both of these types nested in
 * `VariationsKombinationenBuilder`. The fields are readonly and each is exposed through a get-only
 * property, so an instance cannot change after it is built.
 */
namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    using global::System.Runtime.CompilerServices;

    internal class VariationsKombinationenErstellenOptions
    {
        /// <summary>
        /// Stored exactly as passed in, because the constructor does no range check, so zero or
        /// negative values reach callers unchanged.
        /// </summary>
        private readonly int _artikelNameSuffixLength;
        private readonly VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp _artikelNummerErstellungsTyp;
        private readonly VariationsKombinationenBuilder.BilderOptions _bilderOptions;

        /// <summary>
        /// All three values must be given here, since there are no setters. A different combination
        /// needs a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VariationsKombinationenErstellenOptions(int artikelNameSuffixLength,
                                                        VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp
                                                        artikelNummerErstellungsTyp,
                                                        VariationsKombinationenBuilder.BilderOptions bilderOptions)
        {
            _artikelNameSuffixLength = artikelNameSuffixLength;
            _artikelNummerErstellungsTyp = artikelNummerErstellungsTyp;
            _bilderOptions = bilderOptions;
        }

        internal int ArtikelNameSuffixLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _artikelNameSuffixLength;
            }
        }

        internal VariationsKombinationenBuilder.ArtikelNummerErstellungsTyp ArtikelNummerErstellungsTyp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _artikelNummerErstellungsTyp;
            }
        }

        internal VariationsKombinationenBuilder.BilderOptions BilderOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bilderOptions;
            }
        }
    }
}
