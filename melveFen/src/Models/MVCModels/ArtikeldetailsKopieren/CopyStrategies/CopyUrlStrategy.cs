/*
 * Copies only the URL path of each source description text onto the target text with the same
 * platform type, shop and language. All other description fields, and target texts with no
 * matching source, stay unchanged. Serialization options pass through the constructor to the
 * description-copy base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models;
using prireTec.classes.Models.Artikeldetails;
using static prireTec.Tools.ArtikelCloningHelper;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyUrlStrategy : CopyBeschreibungStrategyBase
    {
        public CopyUrlStrategy(ArtikelSerializationOptions serializationOptions) : base(serializationOptions)
        {
        }

        public override string DisplayName => ArtikelDetailsKopierenModelResources.UrlKopierstrategie_Anzeigenamen;

        /// <summary>
        /// Offering only the replace modes keeps callers from reaching AppendToArtikel, which
        /// throws.
        /// </summary>
        public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            throw new NotSupportedException();
        }

        protected override void ReplaceWithArtikel(
            IArtikel clone, IArtikel destinationArtikel)
        {
            // Only UrlPfad is copied, into the target text with the same platform type, shop and
            // language.
            clone.ArtikelBeschreibungen.ToList().ForEach(quellText =>
            {
                // A shop the target has no text for is skipped; quellText.AusgabeWeg is read
                // without a null check.
                var zielText = destinationArtikel.ArtikelBeschreibungen.FirstOrDefault(beschreibung =>
                        beschreibung.AusgabeWeg != null &&
                        beschreibung.AusgabeWeg.PlattformTyp == quellText.AusgabeWeg.PlattformTyp &&
                        beschreibung.AusgabeWeg.ShopPk == quellText.AusgabeWeg.ShopPk &&
                        beschreibung.SprachePK == quellText.SprachePK);
                // If several target texts share platform type, shop and language, only the first
                // one found gets the path; a null source path is copied as it is.
                if (zielText != null)
                    zielText.UrlPfad = quellText.UrlPfad;
            });
        }
    }
}
