/*
 * Context for editing variations. Besides the article and saving, it offers the languages in use
 * and settable lists of customer groups, shop customer groups and shops.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using JetBrains.Annotations;
    using prireTec.classes.Interfaces;
    using prireTec.classes.Models.Artikeldetails;
    using prireTec.classes.Models.Kategorie.Allgemein;
    using prireTec.classes.Models.KundenGruppe;
    using prireTec.classes.Models.Shop;
    using prireTec.classes.Models.Sprache.Interface;

    public interface IArtikelVariationenContext : IArtikelContainer, ICanSaveInDb
    {
        IList<ISpracheUsed> SprachenUsed { get; }

        /// <summary>
        /// These three lists are marked NotNull, so an empty list stands for none, never null.
        /// </summary>
        [NotNull]
        IList<IKundenGruppe> KundenGruppen { get; set; }

        [NotNull]
        IList<IShopKundenGruppe> ShopKundenGruppeList { get; set; }

        [NotNull]
        IList<IShop> ShopListe { get; set; }
    }
}
