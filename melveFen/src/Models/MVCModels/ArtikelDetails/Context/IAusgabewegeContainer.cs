/*
 * Exposes two non-null, change-tracked lists of output channels: those in use and all of them.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using JetBrains.Annotations;
    using prireTec.Collections;
    using prireTec.classes.Models.Artikeldetails.AusgabeWege;

    public interface IAusgabewegeContainer
    {
        [NotNull]
        IDeltaList<IAusgabeWeg> UsedAusgabeWege { get; }

        [NotNull]
        IDeltaList<IAusgabeWeg> AllAusgabeWege { get; }
    }
}
