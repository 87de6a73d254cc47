/*
 * Contract for a disposable view listing an article's attributes, exposing get-only actions to
 * select, add, delete and change an IArtikelAttribut and to open attribute management, plus a
 * settable view model that the actions work alongside.
 */
using System;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute;
using talteNor.Actions;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.AttributeMerkmale;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Attribute
{
    public interface IArtikelAttributeView : IDisposable
    {
        ElementAction<IArtikelAttribut> ActionArtikelAttributSelected { get; }
        SimpleAction ActionAddNewArtikelAttribut { get; }
        ElementAction<IArtikelAttribut> ActionDeleteArtikelAttribut { get; }
        ElementAction<IArtikelAttribut> ActionChangeArtikelAttribut { get; }
        SimpleAction ActionOpenAttributVerwaltung { get; }

        IArtikelAttributeViewModel ViewModel { get; set; }
    }
}
