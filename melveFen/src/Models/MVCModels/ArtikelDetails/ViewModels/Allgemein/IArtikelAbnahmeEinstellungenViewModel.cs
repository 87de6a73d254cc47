/*
 * Bindable view model contract with an IDeltaList of ArtikelAbnahmeColumnDefinition rows, two
 * settable global double values, a read-only IstArtikelTypTeilbar flag and a parameterless
 * LoadData.
 */
using melveFen.Forms.ArtikelVerwaltung.Resources;
using prireTec.Collections;
using CYLATRO.Framework.Core.Tools;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

public interface IArtikelAbnahmeEinstellungenViewModel : INotifyPropertyChanged
{
    IDeltaList<ArtikelAbnahmeColumnDefinition> ArtikelAbnahmen { get; }

    double AbnahmeIntervallGlobal { get; set; }

    double MindestAbnahmeMengeGlobal { get; set; }

    bool IstArtikelTypTeilbar { get; }

    void LoadData();
}
