/*
 * For each source description, copies TitleTag, MetaKeywords and MetaDescription onto the
 * destination description with the same platform type, shop and language. Only replace is offered.
 */
using prireTec.classes.Models.Artikeldetails;
using static prireTec.Tools.ArtikelCloningHelper;
using System.Linq;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyMetadatenStrategy : CopyBeschreibungStrategyBase
    {
        /// <summary>
        /// Passes the serialization options unchanged to CopyBeschreibungStrategyBase.
        /// </summary>
        public CopyMetadatenStrategy(ArtikelSerializationOptions serializationOptions) : base(serializationOptions)
        {
        }
        public override string DisplayName => ArtikelDetailsKopierenModelResources.MetadatenKopierstrategie_Anzeigenamen;
        public override System.Collections.Generic.List<CopyMode> AvailableModes => ReplaceOnlyModes;
        protected override void AppendToArtikel(prireTec.classes.Models.Artikeldetails.IArtikel clone, prireTec.classes.Models.Artikeldetails.IArtikel destinationArtikel) => throw new System.NotSupportedException(nameof(AppendToArtikel));
        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            clone.ArtikelBeschreibungen.ToList().ForEach(quellText =>
            {
                // First throws InvalidOperationException when no destination description matches
                // PlattformTyp, ShopPk and SprachePK, which stops the loop with earlier copies
                // kept. Destination descriptions with a null AusgabeWeg are never matched.
                var zielText = destinationArtikel.ArtikelBeschreibungen.First(beschreibung => beschreibung.AusgabeWeg is not null && beschreibung.AusgabeWeg.PlattformTyp == quellText.AusgabeWeg.PlattformTyp && beschreibung.AusgabeWeg.ShopPk == quellText.AusgabeWeg.ShopPk && beschreibung.SprachePK == quellText.SprachePK);
                // Name and every other description field stay untouched.
                zielText.TitleTag = quellText.TitleTag;
                zielText.MetaKeywords = quellText.MetaKeywords;
                zielText.MetaDescription = quellText.MetaDescription;
            });
        }
    }
}
