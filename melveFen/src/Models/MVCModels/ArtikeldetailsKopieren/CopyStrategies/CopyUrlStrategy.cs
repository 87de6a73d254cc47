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

        public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            throw new NotSupportedException();
        }

        protected override void ReplaceWithArtikel(
            IArtikel clone, IArtikel destinationArtikel)
        {
            // Only UrlPfad is copied, into the target text with the same platform type and
            // language.
            clone.ArtikelBeschreibungen.ToList().ForEach(quellText =>
            {
                // First throws when the target has no matching text, aborting the copy partway;
                // quellText.AusgabeWeg is read without a null check.
                destinationArtikel.ArtikelBeschreibungen.First(beschreibung =>
                        beschreibung.AusgabeWeg != null &&
                        beschreibung.AusgabeWeg.PlattformTyp == quellText.AusgabeWeg.PlattformTyp &&
                        beschreibung.SprachePK == quellText.SprachePK)
                    .UrlPfad = quellText.UrlPfad;
            });
        }
    }
}
