/*
 * Copies only the Name of each source description onto the matching destination description and
 * leaves every other field as it is. Only replace is offered.
 */
using prireTec.classes.Models.Artikeldetails;
using static prireTec.Tools.ArtikelCloningHelper;
using System.Linq;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal class CopyNamenStrategy : CopyBeschreibungStrategyBase
    {
        /// <summary>
        /// Passes the serialization options unchanged to CopyBeschreibungStrategyBase.
        /// </summary>
        public CopyNamenStrategy(ArtikelSerializationOptions serializationOptions) : base(serializationOptions)
        {
        }
        public override string DisplayName => ArtikelDetailsKopierenModelResources.NameKopierstrategie_Anzeigenamen;
        public override System.Collections.Generic.List<CopyMode> AvailableModes => ReplaceOnlyModes;
        /// <summary>
        /// Append is unsupported and throws NotSupportedException, in line with AvailableModes
        /// returning ReplaceOnlyModes.
        /// </summary>
        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel) => throw new System.NotSupportedException(nameof(AppendToArtikel));
        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            clone.ArtikelBeschreibungen.ToList().ForEach(quellText =>
            {
                // As in the metadata copy, the target text with the same platform type, shop and
                // language gets the name; a shop the target has no text for is skipped.
                var zielText = destinationArtikel.ArtikelBeschreibungen.FirstOrDefault(beschreibung => beschreibung.AusgabeWeg is not null && beschreibung.AusgabeWeg.PlattformTyp == quellText.AusgabeWeg.PlattformTyp && beschreibung.AusgabeWeg.ShopPk == quellText.AusgabeWeg.ShopPk && beschreibung.SprachePK == quellText.SprachePK);
                // Destination descriptions with a null AusgabeWeg never match and keep their
                // names. When two source descriptions share one key, both write to the same target
                // and the later Name wins.
                if (zielText is not null)
                    zielText.Name = quellText.Name;
            });
        }
    }
}
