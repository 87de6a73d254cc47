/*
 * Gives the attribute editor an article together with its change-tracked attribute list, the
 * languages in use and the output channels in use. It also supplies a repository factory and
 * saving through ICanSaveInDb.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using prireTec.classes.Interfaces;
    using prireTec.Collections;
    using prireTec.classes.Models.Artikeldetails;
    using prireTec.classes.Models.Artikeldetails.ArtikelAttribut;
    using prireTec.classes.Models.Artikeldetails.AusgabeWege;
    using prireTec.classes.Models.Sprache.Interface;

    public interface IArtikelAttributeContext : IArtikelContainer, ICanSaveInDb
    {
        IArtikelRepositoryFactory RepositoryFactory { get; }
        IDeltaChildList<IArtikelAttribut> ArtikelAttributList { get; }
        IList<ISpracheUsed> SprachenUsed { get; }
        IDeltaList<IAusgabeWeg> UsedAusgabeWege { get; }
    }
}
