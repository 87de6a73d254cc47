/*
 * Copies Hersteller, Warengruppe, SteuerKlasse and VersandKlasse from a cloned article onto a
 * destination article, offering only the modes in ReplaceOnlyModes; the append path throws.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models;
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyStammdatenStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.StammdatenKopierstrategie_Anzeigenamen;

        public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // Each of these properties holds one value, so there is nothing to merge; reaching
            // this path throws NotSupportedException.
            throw new NotSupportedException();
        }

        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // Destination values are overwritten unconditionally, even when the clone's value is
            // null.
            destinationArtikel.Hersteller = clone.Hersteller;
            destinationArtikel.Warengruppe = clone.Warengruppe;
            destinationArtikel.SteuerKlasse = clone.SteuerKlasse;
            destinationArtikel.VersandKlasse = clone.VersandKlasse;
        }
    }
}
