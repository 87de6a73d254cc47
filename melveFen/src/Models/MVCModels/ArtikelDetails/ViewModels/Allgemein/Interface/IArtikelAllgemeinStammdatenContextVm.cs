/*
 * Disposable, validating context for an article's master data, offering manufacturer, shipping
 * class and tax class lists. The manufacturer list is reloaded with a key for the manufacturer to
 * select, while the tax class list is built by a method call rather than held in a property.
 */
using System;
using System.ComponentModel;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;
using melveFen.Models.MVCModels.ViewModels.Interfaces;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein.Interface
{
    public interface IArtikelAllgemeinStammdatenContextVm : IViewModelSupportsValidation, IDisposable
    {        
        void ReloadHersteller(HerstellerKey selectedHersteller);
        BindingList<ISteuerKlasse> CreateSteuerKlasseListe();

        BindingList<IHersteller> HerstellerListe { get; }
        BindingList<IVersandKlasse> VersandKlasseListe { get; }
        IArtikelVm Artikel { get; }
    }
}
