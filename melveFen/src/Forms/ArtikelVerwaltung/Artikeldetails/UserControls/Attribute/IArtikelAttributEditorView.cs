/*
 * Contract for a disposable attribute editor view that pairs a settable editor view model with a
 * control generator for IArtikelAttributValueViewModel items.
 */
using System;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Attribute;
using melveFen.Forms.Einstellungen.Freifelder;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Attribute
{
    public interface IArtikelAttributEditorView : IDisposable
    {
        IControlGenerator<IArtikelAttributValueViewModel> AttributControlGenerator { get; }
        IArtikelAttributEditorViewModel ViewModel { get; set; }
    }
}
