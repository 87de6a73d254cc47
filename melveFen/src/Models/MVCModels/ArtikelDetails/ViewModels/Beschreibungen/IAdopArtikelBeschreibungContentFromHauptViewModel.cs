/*
 * Bindable contract holding the current IAusgabeWegVm and ISpracheUsed selections, their
 * BindingList sources and a CanClose flag; every member has a setter.
 */
using melveFen.Models.MVCModels.ViewModels;
using prireTec.classes.Models.Sprache.Interface;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;

public interface IAdopArtikelBeschreibungContentFromHauptViewModel : INotifyPropertyChanged
{
    IAusgabeWegVm CurrentAusgabeWeg { get; set; }

    ISpracheUsed CurrentSprache { get; set; }

    BindingList<IAusgabeWegVm> AusgabeWege { get; set; }

    BindingList<ISpracheUsed> Sprachen { get; set; }

    bool CanClose { get; set; }
}
