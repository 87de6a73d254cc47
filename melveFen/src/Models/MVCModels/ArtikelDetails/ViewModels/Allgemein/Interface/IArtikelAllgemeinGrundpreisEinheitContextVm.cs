/*
 * Change-notifying context for an article's unit and base price settings, exposing the article and
 * three binding lists: two of measure units and one of general units.
 */
using System.ComponentModel;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;
using prireTec.classes.Models.Einheit.Mass;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein.Interface
{
    public interface IArtikelAllgemeinGrundpreisEinheitContextVm : INotifyPropertyChanged
    {
        BindingList<IMassEinheit> MassEinheiten { get; }
        BindingList<IMassEinheit> GrundpreisEinheiten { get; }
        BindingList<IEinheit> Einheiten { get; }
        IArtikelVm Artikel { get; }
    }
}
