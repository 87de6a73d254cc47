/*
 * Context for custom fields: a change-tracked field list, the article key and an event that
 * implementations raise to ask for pending field edits to be committed.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System;
    using prireTec.Collections;
    using CYLATRO.Data.Contracts.Keys;
    using prireTec.classes.Models.Artikeldetails.ArtikelFreifeld;

    public interface IArtikelFreifelderContext
    {
        IDeltaList<IArtikelFreifeld> FreifelderList { get; }
        ArtikelKey ArtikelKey { get; }

        event EventHandler RequestCommitEigeneFelderChanges;
    }
}
