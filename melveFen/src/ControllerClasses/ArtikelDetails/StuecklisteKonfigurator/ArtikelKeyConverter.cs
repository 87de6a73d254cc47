/*
 * Maps an ArtikelKey to its integer kArtikel value and back by overriding the two conversion hooks
 * of ValueConverterBase.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Converter;
using CYLATRO.Shared.Extensions;
using System.Runtime.CompilerServices;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    internal class ArtikelKeyConverter : ValueConverterBase<ArtikelKey, int>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int Convert(ArtikelKey artikelKey)
        {
            // A null key is rejected by the guard before kArtikel is read.
            CodeGuard.ArgumentNotNull(artikelKey, "artikelKey");
            return artikelKey.kArtikel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ArtikelKey ConvertBack(int kArtikel)
        {
            // The int goes unchanged to the ArtikelKey constructor, with no range check here.
            return new ArtikelKey(kArtikel);
        }
    }
}
