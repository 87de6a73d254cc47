/*
 * Copies the weights and dimensions of one article onto a destination article by plain property
 * assignment.
 */
using prireTec.classes.Models.Artikeldetails;
using System.Collections.Generic;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyMassGewichtStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.MasseGewichteKopierstrategie_Anzeigenamen;
        public override List<CopyMode> AvailableModes => ReplaceOnlyModes;
        /// <summary>
        /// Append is not implemented. Calling it throws NotSupportedException, and AvailableModes
        /// offers only ReplaceOnlyModes.
        /// </summary>
        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel) => throw new System.NotSupportedException(nameof(AppendToArtikel));
        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // Overwrites ArtikelGewicht, VersandGewicht, Breite, Hoehe and Laenge without any
            // check, so the source's values always replace the destination's.
            destinationArtikel.ArtikelGewicht = clone.ArtikelGewicht;
            destinationArtikel.VersandGewicht = clone.VersandGewicht;
            destinationArtikel.Breite = clone.Breite;
            destinationArtikel.Hoehe = clone.Hoehe;
            destinationArtikel.Laenge = clone.Laenge;
        }
    }
}
