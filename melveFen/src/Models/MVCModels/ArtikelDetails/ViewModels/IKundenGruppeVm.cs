/*
 * Bindable customer-group contract exposing Name, a Standard flag, Pk and the underlying
 * KundenGruppeEntity, all read-only.
 */
using CYLATRO.Entities.dbo.Table;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

public interface IKundenGruppeVm : INotifyPropertyChanged
{
    string Name { get; }

    bool Standard { get; }

    int Pk { get; }

    KundenGruppeEntity Model { get; }
}
