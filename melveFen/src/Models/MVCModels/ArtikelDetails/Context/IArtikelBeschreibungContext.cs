/*
 * Context for editing article descriptions. It combines the article, saving and both lists of
 * output channels with the languages in use. It also creates new descriptions for a given article,
 * output channel and language.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using JetBrains.Annotations;
    using prireTec.classes.Interfaces;
    using prireTec.classes.Models.Artikeldetails;
    using prireTec.classes.Models.Artikeldetails.ArtikeDetaillBeschreibung;
    using prireTec.classes.Models.Artikeldetails.AusgabeWege;
    using prireTec.classes.Models.Sprache.Interface;

    public interface IArtikelBeschreibungContext : IArtikelContainer, ICanSaveInDb, IAusgabewegeContainer
    {
        [NotNull]
        IList<ISpracheUsed> SprachenUsed { get; set; }

        IArtikelBeschreibung GetNewArtikelBeschreibung(
            IArtikel artikel,
            IAusgabeWeg ausgabeWeg,
            ISpracheUsed spracheUsed);

        /// <summary>
        /// Tells whether the language with key kSprache is active for the shop with key kShop.
        /// </summary>
        bool ShopSpracheAktiv(int kShop, int kSprache);
    }
}
