/*
 * Disposable, change-notifying context for an article's categories. It exposes the article, the
 * Warengruppe choices, the assigned categories and a separate count of them, and deletes a
 * category when given that category object rather than a key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Kategorie;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein.Interface
{
    public interface IArtikelAllgemeinKategorisierungContextVm : INotifyPropertyChanged, IDisposable
    {
        void DeleteCategory(IArtikelKategorie artikelKategorie);
        
        IArtikelVm Artikel { get; }
        IReadOnlyList<IWarengruppe> WarengruppeListe { get; }
        int KategorieCount { get; }
        IReadOnlyList<IArtikelKategorie> ArtikelKategorien { get; }
    }
}
